/*
 * Holds three string values named CAT, VID and PID. Each starts empty and can be read or replaced
 * freely, with no checks between them.
 */
namespace ALBEVAN
{
    public class IDPair
    {
        private string _CAT = "";
        private string _VID = "";
        private string _PID = "";
        public string CAT
        {
            get {return _CAT;}
            set { _CAT = value; }
        }
        public string VID
        {
            get { return _VID; }
            set { _VID = value; }
        }
        public string PID
        {
            get { return _PID; }
            set { _PID = value; }
        }
    }
}
