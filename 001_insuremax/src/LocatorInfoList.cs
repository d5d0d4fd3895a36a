/*
 * One office in a locator reply: its type and code, its name, three address lines, mobile and
 * email, timings, coordinates kept as strings, and the meCode and doctorName fields.
 */
namespace insuremax
{
    public class LocatorInfoList
    {
        public string officeType { get; set; }
        public string branchCode { get; set; }
        public string branchName { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string address3 { get; set; }
        public string mobileNo { get; set; }
        public string emailId { get; set; }
        public string timings { get; set; }
        public string latitude { get; set; }
        public string longitude { get; set; }
        public string meCode { get; set; }
        public string doctorName { get; set; }
    }
}
