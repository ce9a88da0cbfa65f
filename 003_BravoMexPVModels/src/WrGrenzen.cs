/*
 * Derives inverter limits from a WRGrenzenDTO: power limits multiply Wirkleistung by a factor,
 * current limits multiply MaxCurrentDC by one plus a tolerance, and the short-circuit limit passes
 * through unchanged. All are computed on each read, so changes to the held DTO show up.
 */
namespace BravoMex.PV.Models
{
    public class WrGrenzen
    {
        private readonly WRGrenzenDTO _input;

        public WrGrenzen(WRGrenzenDTO input)
        {
            _input = input;
        }

        public double AbsMaxLeistung => GetGrenzeLeistungFaktor(_input.AbsMaxFaktor);

        public double AbsMinLeistung => GetGrenzeLeistungFaktor(_input.AbsMinFaktor);

        public double RelMaxLeistung => GetGrenzeLeistungFaktor(_input.RelMaxFaktor);

        public double RelMinLeistung => GetGrenzeLeistungFaktor(_input.RelMinFaktor);

        public WRGrenzenDTO GetWRGrenzenDTO => _input;

        /// <summary>
        /// A tolerance of 0.1 with MaxCurrentDC 20 gives 20 * 1.1 = 22.
        /// </summary>
        public double AbsMaxStromWR => MaxStromWr(1 + _input.AbsMaxIWr);

        public double AbsMaxKurzschlussStromWR => _input.MaxShortCircuitCurrentDC;

        public double RelMaxStromWR => MaxStromWr(1 + _input.RelMaxIWr);

        /// <summary>
        /// Takes the whole multiplier, not the tolerance alone; passing 1 returns MaxCurrentDC
        /// itself.
        /// </summary>
        public double MaxStromWr(double toleranz)
        {
            return _input.MaxCurrentDC * toleranz;
        }

        private double GetGrenzeLeistungFaktor(double faktor)
        {
            return _input.Wirkleistung * faktor;
        }
    }
}
