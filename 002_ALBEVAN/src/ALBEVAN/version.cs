/*
 * Holds the library's version text in the static field Major.
 */
namespace ALBEVAN
{
    public class version
    {
        static public string Major = "0.4";

        public version()
        {
        }
    }
}
