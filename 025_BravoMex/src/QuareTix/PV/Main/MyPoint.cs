/*
 * Pairs an integer with a string value through plain get/set properties.
 */
namespace QuareTix.PV.Main
{
    public class MyPoint
    {
        private int _int;
        private string _wert;

        public int Int
        {
            get { return _int; }
            set { _int = value; }
        }

        public string Wert
        {
            get { return _wert; }
            set { _wert = value; }
        }
    }
}
