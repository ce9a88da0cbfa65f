/*
 * Holds six named coefficients and an extrapolation point (x1, y1) as plain read-write properties.
 * It computes nothing and checks no values, and every value stays 0 until a caller sets it.
 */
namespace BravoMex.Simulation.Core
{
    public class Polynom
    {
        // richtige Polynomdarstellung
        private double _m0, _m1, _a, _b, _c, _k;

        public double m0
        {
            get { return _m0; }
            set { _m0 = value; }
        }
        public double m1
        { 
            get { return _m1; }
            set { _m1 = value; }
        }
        public double a
        {
            get { return _a; }
            set { _a = value; }
        }
        public double b
        { 
            get { return _b; }
            set { _b = value; }
        }
        public double c
        { 
            get { return _c; }
            set { _c = value; }
        }
        public double k
        { 
            get { return _k; }
            set { _k = value; }
        }

        // x1 ist der x-Wert von dem aus extrapoliert (ACHTUNG!! aber y1... ?!?!)
        // und die Diodenkennlinie unbedingt ab 0A anlaufen soll 
        private double _y1, _x1;
        /// <summary>
        /// x1 and y1 are stored independently; nothing here ties y1 to x1 or to the coefficients.
        /// </summary>
        public double x1
        { 
            get { return _x1; }
            set { _x1 = value; }
        }
        public double y1
        {
            get { return _y1; }
            set { _y1 = value; }
        }
    }
}
