/*
 * Splits an inverter count into full groups of three and a remainder. It seeds each of the three
 * phases with the number of full groups. Phase count and AC rating are filled in afterwards.
 */
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    public class WrSchieflast
    {
        public WrSchieflast(int haeufigkeitWr)
        {
            HaeufigkeitWr = haeufigkeitWr;
            // For 7 inverters, the remainder is 1 and the full-group count is 2, so each phase
            // starts at 2.
            HaeufigkeitMod3 = haeufigkeitWr % 3;
            HaeufigkeitDiv3 = haeufigkeitWr / 3;
            resultPhasen = new Phasen(HaeufigkeitDiv3);
        }

        public Phasen resultPhasen { get; set; }
        public int AnzahlPhasenInv { get; set; }
        public int HaeufigkeitWr { get; set; }
        public int HaeufigkeitMod3 { get; set; }
        public int HaeufigkeitDiv3 { get; set; }
        public double ACNennleistung { get; set; }

        public bool Has3Phasen => AnzahlPhasenInv == 3;

        public bool Has2Phasen => AnzahlPhasenInv == 2;

        /// <summary>
        /// AnzahlPhasenInv must be set to a nonzero value first, since it defaults to 0.
        /// </summary>
        public double RestACLeistung => ACNennleistung / AnzahlPhasenInv;
    }

    public class Phasen
    {
        public int Phase1 { get; set; }
        public int Phase2 { get; set; }
        public int Phase3 { get; set; }

        public Phasen(int firstValue)
        {
            Phase2 = Phase3 = firstValue;
            Phase1 = Phase2;
        }
    }
}
