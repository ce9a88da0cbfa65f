/*
 * Holds one inverter layout: how many inverters of one off-grid type, and, once a battery is
 * chosen, its series and parallel counts, the share of peak demand covered, the total capacity and
 * how many identical groups it stands for.
 */
using BravoMex.PV.Models;

namespace QuareTix.PV.Main.Cluster
{
    public class Cluster
    {
        public double BatterieCapacity { get; set; }

        /// <summary>
        /// number of inverters
        /// </summary>
        public int AnzahlWR { get; set; }

        public ProductsBatteryInverterOffgrid WRType { get; set; }
        public int Battnumber_Serie { get; set; }
        public int Battnumber_Parallel { get; set; }
        public ProductsBattery BattType { get; set; }
        public double PercentigeUse { get; set; }
        public int Haeufigkeit { get; set; }

        /// <summary>
        /// NumberSameClusters becomes Haeufigkeit. BatterieCapacity is not set here and stays 0
        /// until assigned.
        /// </summary>
        public Cluster(int WRnumber,ProductsBatteryInverterOffgrid WRType,
        int Battnumber_Serie,
        int Battnumber_Parallel,
       ProductsBattery BattType
        , double PercentigeUse,
        int NumberSameClusters)
        {
            AnzahlWR = WRnumber;
            this.WRType = WRType;
            this.Battnumber_Serie = Battnumber_Serie;
            this.Battnumber_Parallel = Battnumber_Parallel;
            this.BattType = BattType;
            this.PercentigeUse = PercentigeUse;
            Haeufigkeit = NumberSameClusters;
        }
    }
}
