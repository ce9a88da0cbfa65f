
/*
 * Holds the inputs MppGrenzen reads, as plain settable properties with no checks, so callers must
 * fill the wrappers and voltages before use.
 */
namespace BravoMex.PV.Models
{
    public class MppGrenzenDTO
    {
        public MppWrapper MppWrapper { get; set; }

        /// <summary>
        /// Zero means no module limit; MppGrenzen uses the smaller of this and MaxSystemspannung
        /// when both are set.
        /// </summary>
        public double ModulMaxSystemspannung { get; set; }

        public double NennleistungInKw { get; set; }

        public double ErhoehungU0 { get; set; }

        public double StromImMpp { get; set; }

        public double Strom_Kurzschluss { get; set; }

        public double SpannungImMpp { get; set; }

        public InverterWrapper Inverter { get; set; }

        public PruefstellenResultsDTO spannungen { get; set; }

        public double VerschiebeFaktor { get; set; }

        /// <summary>
        /// Multiplies the tracker's max power when computing the maximum module count.
        /// </summary>
        public double AbsMaxFaktor { get; set; }

        public double RelMaxFaktor { get; set; }

        public double AbsMinFaktor { get; set; }

        /// <summary>
        /// Voltage factors are fractions: the Max ones are added to 1 and the Min ones subtracted
        /// from 1.
        /// </summary>
        public double AbsMaxMppUFaktor { get; set; }

        public double RelMaxMppUFaktor { get; set; }

        public double AbsMinMppUFaktor { get; set; }

        public double RelMinMppUFaktor { get; set; }

        /// <summary>
        /// Fractional current allowance; MppGrenzen multiplies the current limit by 1 plus this
        /// value.
        /// </summary>
        public double AbsMaxIwr { get; set; }

        public double RelMaxIwr { get; set; }

        public double MaxSystemspannung { get; set; }

        public int NumberOfModulesEvenlyDistributed { get; set; }

        public double Iec60364K1 { get; set; }
    }
}
