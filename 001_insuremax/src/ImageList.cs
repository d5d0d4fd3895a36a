/*
 * Holds one image's file path, which SpinnerAdapter shows and decodes.
 */
namespace insuremax
{
    public class ImageList
    {
        public string ImageID { get; set; }
    }
}
