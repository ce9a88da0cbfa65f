/*
 * Holds seven public double fields that the parameterless constructor fills with preset values;
 * nothing here reads or checks them, so callers may overwrite any of them afterwards.
 */
namespace Plantbuilder.Model
{
    public class MppTracker
    {
        public double Umin;
        public double Umax;
        public double EtaMpp20;
        public double EtaMpp100;
        public double PdcNenn;
        public double IdcMax;
        public double PdcMax;
        public MppTracker() 
        {
            Umin = 100;
            Umax = 850;
            EtaMpp20 = 0.999;
            EtaMpp100 = 1;
            PdcNenn = 1800;
            IdcMax = 7.5;
            PdcMax = 2100;
        }
    }
}
