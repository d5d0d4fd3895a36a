/*
 * Holds one client's record as plain properties: an integer clientid and nine string fields such
 * as Name, mobileno, email and policy.
 */
namespace insuremax
{
    public class clientList
    {
        public int clientid { get; set; }
        public string Name { get; set; }
        public string familycode { get; set; }
        public string perscode { get; set; }
        public string mobileno { get; set; }
        public string email { get; set; }
        public string sex { get; set; }
        public string policy { get; set; }
        public string DOB { get; set; }
        public string DOW { get; set; }
    }
}
