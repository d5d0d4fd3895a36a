/*
 * One downloaded lead, filled from a leads row joined with its search term.
 */
namespace insuremax
{
    public class LeadsList
    {
        public string id { get; set; }
        public string name { get; set; }
        public string mobile { get; set; }
        public string address { get; set; }
        public string search_term { get; set; }
    }
}
