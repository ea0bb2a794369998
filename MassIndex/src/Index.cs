/*
 * Declares an empty class whose constructor takes no arguments and does nothing.
 */
namespace MassIndex
{
    class Index
    {
        public Index()
        {
        }
    }

}
