namespace insuremax
{
    /// <summary>
    /// One lead search: its id, its search term and how many leads it holds.
    /// </summary>
    public class Leads
    {
        public string id { get; set; }
        public string search_term { get; set; }
        public int total { get; set; }
    }
}
