/*
 * Declares an empty class that has only a parameterless constructor.
 */
namespace insuremax.helper
{
    class syncService
    {
        public syncService()
        {
        }
    }
}
