/*
 * Carries three voltage results, U0, UMax and UMin, as unvalidated doubles; Area refers to one of
 * these through its PruefstellenResult field.
 */
namespace BravoMex.PV.Models
{
    public class PruefstellenResultsDTO
    {
        private double _u0;
        public double U0
        {
            get
            {
                return _u0;
            }
            set
            {
                _u0 = value;
            }
        }

        private double _uMax;
        public double UMax
        {
            get
            {
                return _uMax;
            }
            set
            {
                _uMax = value;
            }
        }

        private double _uMin;
        public double UMin
        {
            get
            {
                return _uMin;
            }
            set
            {
                _uMin = value;
            }
        }

        /// <summary>
        /// Leaves all three voltages at 0 until a caller sets them.
        /// </summary>
        public PruefstellenResultsDTO()
        {
        }
    }
}
