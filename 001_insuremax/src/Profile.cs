/*
 * Holds a profile as plain strings: name, designation, agcode, contact details and social links,
 * plus watermark, signature, license_key and the logo, dlogo and hlogo values. Every property
 * stays null until it is set.
 */
namespace insuremax
{
    public class Profile
    {
        public string id { get; set; }
        public string name { get; set; }
        public string designation { get; set; }
        public string agcode { get; set; }
        public string mobile { get; set; }
        public string email { get; set; }
        public string website { get; set; }
        public string address { get; set; }
        public string whatsapp { get; set; }
        public string facebook { get; set; }
        public string twitter { get; set; }
        public string youtube { get; set; }
        public string instagram { get; set; }
        public string watermark { get; set; }
        public string signature { get; set; }
        public string license_key { get; set; }
        public string logo { get; set; }
        public string dlogo { get; set; }
        public string hlogo { get; set; }
    }
}
