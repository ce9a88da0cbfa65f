/*
 * Derives sizing figures for an on-grid battery system from its battery and string layout: nominal
 * voltage, C10 capacity and energy, usable energy between two SOC limits, and the power needed to
 * recharge within a boost duration. The methods build on each other: voltage and capacity feed
 * CalculateEnergyC10, which in turn feeds the usable-energy, Ws and end-charge figures. A system
 * with no Battery yields 0 from each method that checks for one or builds on a method that does.
 */
using System;
using System.Linq;

namespace BravoMex.PV.Calculation.Services
{
    public class BatterySystemCalculator
    {
        public double CalculateBatteryVoltage(BravoMex.PV.Models.ProductsBatterySystemOngrid batterySystem)
        {
            if(batterySystem.Battery == null)
            {
                return 0;
            }

            // Rated voltage times cells in series gives one battery's voltage, and times batteries
            // per string gives the string voltage; e.g. 2 V × 1 × 24 = 48 V.
            double cellVoltage = batterySystem.Battery.RatedVoltage * batterySystem.Battery.NumberOfCellsSerie;
            return batterySystem.NumberOfBatteriesPerString * cellVoltage;
        }
        public double CalculateCapacityC10(BravoMex.PV.Models.ProductsBatterySystemOngrid batterySystem)
        {
            if (batterySystem.Battery == null)
            {
                return 0;
            }

            double capacity = batterySystem.Battery.CapacityAt10;
            int strings = batterySystem.NumberOfBatteryStrings;
            // Capacity is multiplied by the string count while voltage is not: 200 Ah × 2 strings
            // = 400 Ah.
            return capacity * strings;
        }

        public double CalculateEnergyC10(BravoMex.PV.Models.ProductsBatterySystemOngrid batterySystem)
        {
            if (batterySystem.Battery == null)
            {
                return 0;
            }

            double capacity = CalculateCapacityC10(batterySystem);//in amperestunden
            double batteryVoltage = CalculateBatteryVoltage(batterySystem);
            // Ah × V gives Wh, and dividing by 1000 gives kWh, e.g. 400 Ah × 48 V / 1000 = 19.2.
            return capacity * batteryVoltage / 1000;
        }

        public double CalculateBatteryEnergyInKwh(BravoMex.PV.Models.ProductsBatterySystemOngrid batterySystem)
        {
            if (batterySystem.Battery == null)
            {
                return 0;
            }

            double energyC10 = CalculateEnergyC10(batterySystem);
            // Only the share between SocMin and SocBoostEnd counts as usable; with 0.3 and 0.9,
            // 19.2 × 0.6 = 11.52, rounded to 11.5.
            double result = energyC10 * (batterySystem.SocBoostEnd - batterySystem.SocMin);
            return RoundTo1Decimal(result);
        }

        public double CalculateBatteryEnergyInWs(Models.ProductsBatterySystemOngrid batterySystem)
        {
            if (batterySystem.Battery == null)
            {
                return 0;
            }

            // Converts the already rounded kWh figure, so 11.5 kWh becomes 41,400,000 Ws.
            return CalculateBatteryEnergyInKwh(batterySystem) * 1000 * 3600;
        }

        public double CalculateDimensioningPercentConsumption(BravoMex.PV.Models.ProductsBatterySystemOngrid batterySystem, double consumption)
        {
            double batteryEnergy = CalculateBatteryEnergyInKwh(batterySystem);
            // This is double division: a consumption of 0 gives infinity or NaN rather than an
            // exception.
            double result = 100 * (batteryEnergy / consumption);
            return RoundTo1Decimal(result);
        }

        /// <summary>
        /// Berechnung der Ladung am Ende der Entladung.
        /// </summary>
        public double CalculateChargeAtEnd(BravoMex.PV.Models.ProductsBatterySystemOngrid batterySystem, double socEnd)
        {
            // There is no Battery check here, but a missing battery still gives 0 through
            // CalculateEnergyC10. The result is in Ws. A socEnd below SocMin would make it
            // negative, so it is clamped to 0.
            var chargeAtEnd = CalculateEnergyC10(batterySystem) * (socEnd - batterySystem.SocMin) * 1000 * 3600;
            return Math.Max(0, RoundTo1Decimal(chargeAtEnd));
        }

        public double CalculateMinimumBoostLoadPower(BravoMex.PV.Models.ProductsBatterySystemOngrid batterySystem)
        {
            if (batterySystem.Battery == null)
            {
                return 0;
            }
            var tEnd = batterySystem.BoostDuration;
            // Returning early on a zero duration keeps the formula below from dividing 0 by 0.
            if (tEnd == 0)
            {
                return 0;
            }
            var ln2 = Math.Log(2);
            int c = 1;
            // Charge to restore, in C10 capacity units: e.g. (0.9 - 0.4) × 200 × 2 = 200.
            double chargeStampH = (batterySystem.SocBoostEnd - batterySystem.SocBoostStart) * batterySystem.Battery.CapacityAt10 * batterySystem.NumberOfBatteryStrings;
            double voltage = CalculateBatteryVoltage(batterySystem) * 2.45 / 2;

            // With c = 1 this is Q · ln2 / (1 − 2^(−t)) · U. For t = 1 the factor is 2·ln2 ≈
            // 1.386, so 200 × 1.386 × 58.8 (48 V × 2.45 / 2) ≈ 16,300. Longer durations push the
            // denominator toward 1 and the result toward Q · ln2 · U.
            var averageConstancePower = chargeStampH * ln2 / c / (1 - Math.Exp(-ln2 / c * tEnd)) * voltage;

            return averageConstancePower;
        }

        private double RoundTo1Decimal(double value)
        {
            // Midpoints round away from zero, so 11.25 becomes 11.3 rather than the 11.2 that
            // Math.Round gives by default.
            return Math.Round(value, 1, MidpointRounding.AwayFromZero);
        }
    }
}
