/*
 * Declares an empty public class with a parameterless constructor that does nothing.
 */
namespace SelvoLin
{
    public class PlaceholderClass
    {
        public PlaceholderClass()
        {

        }
    }
}
