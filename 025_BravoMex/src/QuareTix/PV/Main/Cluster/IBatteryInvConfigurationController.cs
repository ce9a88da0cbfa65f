/*
 * Builds battery inverter wirings as lists of Cluster lists. GetVerschaltung takes autonomieZeit,
 * auslegungsfenster, the battery list and batterieWR. GetnumberInv takes no input. Both return
 * extra text through an out string, next to three read-only string properties.
 */
using System.Collections.Generic;
using BravoMex.PV.Models;

namespace QuareTix.PV.Main.Cluster
{
    public interface IBatteryInvConfigurationController
    {
        #region Eigenschaften

        public string Phasen { get; }
        public string Leistung { get; }
        public string Spannung { get; }

        #endregion
        #region Methoden

        /// <summary>
        /// Erstellen die Verschaltung depend von der anzahl der batterienentradeingänge und
        /// vom wrtyp
        /// </summary>
        public List<List<Cluster>> GetVerschaltung(double autonomieZeit, int auslegungsfenster, List<ProductsBattery> batterieListe, List<Cluster> batterieWR, out string infos);

        public List<List<Cluster>> GetnumberInv(out string info);
        #endregion
    }
}
