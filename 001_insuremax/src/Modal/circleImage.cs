/*
 * Declares an empty class that has only a parameterless constructor.
 */
namespace insuremax.Modal
{
    class circleImage
    {
        public circleImage()
        {
        }
    }
}
