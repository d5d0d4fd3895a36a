/*
 * A named entry with an image id, a colour string and a date.
 */
using System;

namespace insuremax
{
    public class ListValues
    {
        public string Name { get; set; }
        public int ImageID { get; set; }
        public string color { get; set; }
        public DateTime dt { get; set; }
    }
}
