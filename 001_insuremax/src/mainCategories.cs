/*
 * Holds one record: an integer insuremax_id and four strings, name, zipname, latest_version and
 * status.
 */
namespace insuremax
{
    public class mainCategories
    {
        public int insuremax_id { get; set; }
        public string name { get; set; }
        public string zipname { get; set; }
        public string latest_version { get; set; }
        public string status { get; set; }
    }
}
