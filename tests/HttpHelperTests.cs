/*
 * Runs HttpHelper.Post against a local HTTP listener that answers one request, and records which
 * callback fired. Code 0 yields the parsed elements; a non-zero code or an unreachable service
 * yields the error message.
 */
using DalviTra;
using DalviTra.CourseWareService.Manager;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace ChemistryTable.Tests
{
    public class HttpHelperTests
    {
        private static string FreeAddress()
        {
            // Port 0 lets the system pick a free loopback port, which is read back and then
            // released so the listener can use it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return $"http://127.0.0.1:{port}/";
        }

        /// <summary>
        /// Answers one request: the elements' path with answer, any other path with code 1.
        /// </summary>
        private static string Serve(string answer)
        {
            var address = FreeAddress();
            var listener = new HttpListener();
            listener.Prefixes.Add(address);
            listener.Start();
            Task.Run(() =>
            {
                var context = listener.GetContext();
                // The address ends in a slash, so appending Path yields exactly this absolute
                // path. Any other path gets code 1, which lands in the error callback.
                var body = Encoding.UTF8.GetBytes(context.Request.Url.AbsolutePath == "/ChemistryElement/GetChemistryElements" ? answer : "{\"code\":1}");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
                listener.Stop();
            });
            return address;
        }

        private static (List<ChemistryElementModel> elements, string error) Post(string address)
        {
            // ServiceAddress is static, so each call overwrites it for every later Post.
            HttpHelper.ServiceAddress = address;
            List<ChemistryElementModel> elements = null;
            string error = null;
            // With showTips false no message box appears, and with onUIThread false the callback
            // runs before Post returns, so elements and error are already set.
            HttpHelper.Post(HttpParam.GetChemistryElements(), (text, resultData) => elements = resultData.GetListData<ChemistryElementModel>(), e => error = e, false, false);
            return (elements, error);
        }

        [Fact]
        public void ElementsOfTheAnswerComeThroughGetListData()
        {
            var (elements, error) = Post(Serve("{\"code\":0,\"msg\":\"\",\"data\":[{\"elemental_number\":8,\"elemental_symbol\":\"O\",\"chinese_name\":\"氧\",\"electronic_number\":8}]}"));

            Assert.Null(error);
            var oxygen = Assert.Single(elements);
            Assert.Equal((8, "O", "氧", 8), (oxygen.elemental_number, oxygen.elemental_symbol, oxygen.chinese_name, oxygen.electronic_number));
        }

        [Fact]
        public void NonZeroCodeAndNoServiceReachTheErrorCallback()
        {
            var (elements, error) = Post(Serve("{\"code\":2,\"msg\":\"busy\"}"));
            Assert.Equal("busy", error);
            Assert.Null(elements);

            (elements, error) = Post(FreeAddress());
            Assert.NotNull(error);
            Assert.Null(elements);
        }
    }
}
