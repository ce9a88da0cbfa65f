/*
 * Extension helpers for ProductsBattery. They check life-cycle data, store capacity values keyed
 * by discharge current, and compute string voltage and battery counts per string. They also sort a
 * battery into the lead-acid, lithium or saltwater families by its BatteryType. GetVoltage and
 * GetCountBatteriesPerString use the same per-battery voltage, RatedVoltage times
 * NumberOfCellsSerie. The family checks do not all cover the same BatteryType members, and an
 * unlisted value throws.
 */
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models
{
    using System;
    using QuareTix.Common;

    public static class ProductsBatteryExtensions
    {
        public static bool AreLifeCyclesValid(this ProductsBattery productsBattery)
        {
            // A value of -1 counts as a missing life-cycle figure; the result is true only when
            // none of the four depth values equals -1. A NaN value also passes, because
            // NaN.Equals(-1d) is false.
            if (!productsBattery.LifeCycles20.Equals(-1d))
            {
                if (!productsBattery.LifeCycles40.Equals(-1d))
                {
                    if (!productsBattery.LifeCycles60.Equals(-1d))
                    {
                        if (!productsBattery.LifeCycles80.Equals(-1d))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        public static void SetCapacityPoint(this ProductsBattery productsBattery, double? capacity, double? current)
        {
            // A null capacity or current stores nothing.
            if (!capacity.HasValue || !current.HasValue)
            {
                return;
            }

            // The when guards are tried in order. Any current below 0.2 (for example 0.167) goes
            // to CapacityAt0167. Every other current must match a listed value exactly: 2.0, or
            // 0.5000001, matches no case and nothing is stored.
            switch (true)
            {
                case var _ when current < 0.2d:
                    productsBattery.CapacityAt0167 = capacity.Value;
                    break;
                case var _ when current == 0.5d:
                    productsBattery.CapacityAt05 = capacity.Value;
                    break;
                case var _ when current == 1.0d:
                    productsBattery.CapacityAt1 = capacity.Value;
                    break;
                case var _ when current == 5.0d:
                    productsBattery.CapacityAt5 = capacity.Value;
                    break;
                case var _ when current == 10.0d:
                    productsBattery.CapacityAt10 = capacity.Value;
                    break;
                case var _ when current == 100.0d:
                    productsBattery.CapacityAt100 = capacity.Value;
                    break;
            }
        }

        public static int GetCountBatteriesPerString(this ProductsBattery productsBattery, double batteryVoltage)
        {
            // Target voltage divided by one battery's voltage, rounded to a whole count; for
            // example 48 / (2 × 12) = 2. Math.Round here uses banker's rounding, so 2.5 becomes 2.
            return Math.Round(batteryVoltage / (productsBattery.RatedVoltage * productsBattery.NumberOfCellsSerie), 0).ToInt();
        }

        public static double GetVoltage(this ProductsBattery productsBattery)
        {
            return productsBattery.RatedVoltage * productsBattery.NumberOfCellsSerie;
        }

        public static bool IsLeadAcid(this ProductsBattery productsBattery)
        {
            // The value goes through its string form and is parsed back. If parsing fails,
            // batteryType is left at the enum's zero value.
            Enum.TryParse(productsBattery.BatteryType.ToString(), out BatteryType batteryType);

            switch (batteryType)
            {
                case BatteryType.LeadAcidVentedType:
                case BatteryType.LeadAcidEnclosedGel:
                case BatteryType.LeadAcidEnclosedAGM:
                    return true;
                case BatteryType.LithiumIonsLithiumIronPhosphate:
                case BatteryType.LithiumIonsLithiumNickelOxide:
                case BatteryType.LithiumIonsLithiumNickelCobaltOxide:
                case BatteryType.LithiumIonsLithiumTitanate:
                case BatteryType.LithiumIonsLithiumNickelCobaltOxideTitanate:
                case BatteryType.LithiumIonsLithiumNickelManganeseCobaltOxideGraphite:
                case BatteryType.SaltwaterAquionAspen:
                // MobileSystem is handled here but has no case in IsLithium or IsSaltwater; there
                // it reaches the default branch and throws.
                case BatteryType.MobileSystem:
                    return false;
                default:
                    // Any BatteryType value not listed above throws ArgumentOutOfRangeException
                    // instead of returning false.
                    throw new ArgumentOutOfRangeException();
            }
        }

        public static bool IsLithium(this ProductsBattery productsBattery)
        {
            var batteryType = productsBattery.BatteryType;

            switch (batteryType)
            {
                case BatteryType.LithiumIonsLithiumIronPhosphate:
                case BatteryType.LithiumIonsLithiumNickelOxide:
                case BatteryType.LithiumIonsLithiumNickelCobaltOxide:
                case BatteryType.LithiumIonsLithiumTitanate:
                case BatteryType.LithiumIonsLithiumNickelCobaltOxideTitanate:
                case BatteryType.LithiumIonsLithiumNickelManganeseCobaltOxideGraphite:
                    return true;
                case BatteryType.LeadAcidVentedType:
                case BatteryType.LeadAcidEnclosedGel:
                case BatteryType.LeadAcidEnclosedAGM:
                case BatteryType.SaltwaterAquionAspen:
                    return false;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public static bool IsSaltwater(this ProductsBattery productsBattery)
        {
            var batteryType = productsBattery.BatteryType;

            switch (batteryType)
            {
                case BatteryType.SaltwaterAquionAspen:
                    return true;
                case BatteryType.LeadAcidVentedType:
                case BatteryType.LeadAcidEnclosedGel:
                case BatteryType.LeadAcidEnclosedAGM:
                case BatteryType.LithiumIonsLithiumIronPhosphate:
                case BatteryType.LithiumIonsLithiumNickelOxide:
                case BatteryType.LithiumIonsLithiumNickelCobaltOxide:
                case BatteryType.LithiumIonsLithiumTitanate:
                case BatteryType.LithiumIonsLithiumNickelCobaltOxideTitanate:
                case BatteryType.LithiumIonsLithiumNickelManganeseCobaltOxideGraphite:
                    return false;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
