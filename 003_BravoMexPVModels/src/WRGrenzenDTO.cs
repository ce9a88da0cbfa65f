namespace BravoMex.PV.Models
{
    /// <summary>
    /// Inverter limits as entered; no value is checked, so zero or negative inputs pass straight
    /// into the derived limits.
    /// </summary>
    public class WRGrenzenDTO
    {
        /// <summary>
        /// Maximale statische Leistung des WR, die er an seinem AC-Ausgang ausgeben kann.
        /// </summary>
        public double Wirkleistung { get; set; }

        /// <summary>
        /// Maximaler Gleichstrom am DC-Eingang.
        /// </summary>
        public double MaxCurrentDC { get; set; }

        /// <summary>
        /// Maximale dynamische Leistung des WR, die er an seinem DC-Eingang aktzeptiert.
        /// </summary>
        public double MaxDCPower { get; set; }

        /// <summary>
        /// Maximaler Gleichstrom am DC-Eingang bei einem Kurzschluss am DC-Eingang.
        /// </summary>
        public double MaxShortCircuitCurrentDC { get; set; }

        /// <summary>
        /// abs. stat. Leistungsbegrenzung; Maximaler Überstrom am WR (+-%, absolut)
        /// </summary>
        public double AbsMaxIWr { get; set; }

        /// <summary>
        /// rel. stat. Leistungsbegrenzung; Maximaler Überstrom am WR (+-%, relativ)
        /// </summary>
        public double RelMaxIWr { get; set; }

        /// <summary>
        /// abs. stat. Leistungsbegrenzung; max Faktor zur WR Leistung nach oben
        /// </summary>
        public double AbsMaxFaktor { get; set; }

        /// <summary>
        /// rel. stat. Leistungsbegrenzung; max Faktor zur WR Leistung nach oben
        /// </summary>
        public double RelMaxFaktor { get; set; }

        /// <summary>
        /// abs. stat. Leistungsbegrenzung; min Faktor zur WR Leistung nach unten
        /// </summary>
        public double AbsMinFaktor { get; set; }

        /// <summary>
        /// rel. stat. Leistungsbegrenzung; min Faktor zur WR Leistung nach unten
        /// </summary>
        public double RelMinFaktor { get; set; }
    }
}
