/*
 * Extension helpers for ProductsBatteryInverterOffgrid. They fill the efficiency curve E0–E100
 * from a map keyed by load fraction and fill any point still at zero with a fallback. They also
 * report which phase configurations the inverter supports, based on its parallel-unit limits.
 */
namespace BravoMex.PV.Models
{
    using System.Collections.Generic;

    public static class ProductsBatteryInverterOffgridExtensions
    {
        public static void SetEfficiencyCurveValues(this ProductsBatteryInverterOffgrid batteryInverterOffgrid, Dictionary<double, double> efficiencyPoints)
        {
            // Only E0 is reset before the loop. E5–E100 keep any earlier non-zero value if the map
            // does not supply that point.
            batteryInverterOffgrid.E0 = 0.0d;

            foreach (KeyValuePair<double, double> item in efficiencyPoints)
            {
                // Keys must equal one of the listed fractions exactly; a key such as 0.25 or
                // 0.0500001 is ignored.
                double p = item.Key;

                switch (p)
                {
                    case 0.0d:
                        batteryInverterOffgrid.E0 = item.Value;

                        break;
                    case 0.05d:
                        batteryInverterOffgrid.E5 = item.Value;

                        break;
                    case 0.1d:
                        batteryInverterOffgrid.E10 = item.Value;

                        break;
                    case 0.2d:
                        batteryInverterOffgrid.E20 = item.Value;

                        break;
                    case 0.3d:
                        batteryInverterOffgrid.E30 = item.Value;

                        break;
                    case 0.5d:
                        batteryInverterOffgrid.E50 = item.Value;


                        break;
                    case 0.75d:
                        batteryInverterOffgrid.E75 = item.Value;

                        break;
                    case 1.0d:
                        batteryInverterOffgrid.E100 = item.Value;

                        break;
                }
            }

            // Any point still zero gets a fallback, whether it was missing or supplied as 0. E0
            // has no fallback and can stay 0.
            if (batteryInverterOffgrid.E5 == 0.0d)
            {
                batteryInverterOffgrid.E5 = 0.8d;
            }

            if (batteryInverterOffgrid.E10 == 0.0d)
            {
                batteryInverterOffgrid.E10 = 0.871d;
            }

            if (batteryInverterOffgrid.E30 == 0.0d)
            {
                batteryInverterOffgrid.E30 = 0.924d;
            }

            // E20 is derived only after E10 and E30 are final. With both at their fallbacks it is
            // (0.871 + 0.924) / 2 = 0.8975.
            if (batteryInverterOffgrid.E20 == 0.0d)
            {
                batteryInverterOffgrid.E20 = (batteryInverterOffgrid.E30 + batteryInverterOffgrid.E10) / 2;
            }

            if (batteryInverterOffgrid.E50 == 0.0d)
            {
                batteryInverterOffgrid.E50 = 0.93d;
            }

            if (batteryInverterOffgrid.E100 == 0.0d)
            {
                batteryInverterOffgrid.E100 = 0.919d;
            }

            if (batteryInverterOffgrid.E75 == 0.0d)
            {
                // E75 comes last because it needs the final E50 and E100. With both at their
                // fallbacks it is (0.93 + 0.919) / 2 = 0.9245.
                batteryInverterOffgrid.E75 = (batteryInverterOffgrid.E50 + batteryInverterOffgrid.E100) / 2d;
            }
        }

        public static bool Can1PhaseSystems(this ProductsBatteryInverterOffgrid batteryInverterOffgrid)
        {
            // Any positive parallel count for that phase setup means it is supported; zero or
            // negative means it is not.
            return batteryInverterOffgrid.MaxNumberParallel1Phase > 0;
        }

        public static bool Can2PhaseSystems(this ProductsBatteryInverterOffgrid batteryInverterOffgrid)
        {
            return batteryInverterOffgrid.MaxNumberParallel2Phase > 0;
        }

        public static bool Can3PhaseSystems(this ProductsBatteryInverterOffgrid batteryInverterOffgrid)
        {
            return batteryInverterOffgrid.MaxNumberParallel3Phase > 0;
        }
    }
}
