/*
 * Holds the data for one cluster: its inverter and battery models, the inverter and battery
 * counts, and a display name. The constructor fills every member, so none starts out null.
 */
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models
{
    public class ClusterModelData
    {
        #region Properties
        public BatteryInverterOffGridModel BatteryInverterOffGridModel { get; set; }

        public BatteryOffGridModel BatteryOffGridModel { get; set; }

        public ValueForGui<int> AnzahlBatt { get; set; }

        public int AnzahlBattReihe { get; set; }

        public ValueForGui<int> AnzahlWR { get; set; }

        public string ClusterName { get; set; }
        #endregion

        #region Constructor
        internal ClusterModelData(string idx)
        {
            BatteryOffGridModel = new BatteryOffGridModel();
            BatteryInverterOffGridModel = new BatteryInverterOffGridModel();
            AnzahlWR = new ValueForGui<int> { Min = 1, Max = 12, Value = 3 };
            AnzahlBatt = new ValueForGui<int> { Min = 1, Max = 99, Value = 24};
            // This is a plain int that starts at the same value as AnzahlBatt. The two are not
            // linked, so changing one leaves the other unchanged.
            AnzahlBattReihe = 24;
            // The name is the cluster resource text plus a space and the index. For example, idx
            // "2" gives the resource text followed by " 2".
            ClusterName = Resources.RS_Cluster + " " + idx;
        }
        #endregion
    }
}
