// Stand-in for the courseware web service: answers the chemistry elements' path with the elements
// of the JSON file it is given, {"code":0,"data":[...]}, and any other path with a non-zero code.
// Usage: dotnet run --project stubs -- stubs/elements.json http://localhost:5080/
using System.Net;
using System.Text;

var elements = File.ReadAllText(args[0]);
var listener = new HttpListener();
listener.Prefixes.Add(args[1]);
listener.Start();
Console.WriteLine($"Courseware service stand-in listening on {args[1]}");
while (true)
{
    var context = listener.GetContext();
    var answer = context.Request.Url!.AbsolutePath.EndsWith("/ChemistryElement/GetChemistryElements")
        ? "{\"code\":0,\"msg\":\"\",\"data\":" + elements + "}"
        : "{\"code\":404,\"msg\":\"unknown path\"}";
    var bytes = Encoding.UTF8.GetBytes(answer);
    try
    {
        context.Response.ContentType = "application/json; charset=utf-8";
        context.Response.OutputStream.Write(bytes);
        context.Response.Close();
    }
    catch (ObjectDisposedException)
    {
        // A POST without Content-Length has already been answered 411 by the listener.
    }
}
