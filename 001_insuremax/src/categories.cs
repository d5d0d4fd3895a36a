/*
 * Holds an event's name and its date, both as strings.
 */
namespace insuremax
{
    public class categories
    {
        public string event_name { get; set; }
        public string event_date { get; set; }
    }
}
