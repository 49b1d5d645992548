namespace DalviTra.CourseWareService.Manager
{
    /// <summary>
    /// A request to the courseware web service: its path on the service.
    /// </summary>
    public class HttpParam
    {
        public string Path { get; set; }

        public static HttpParam GetChemistryElements()
        {
            return new HttpParam { Path = "ChemistryElement/GetChemistryElements" };
        }
    }
}
