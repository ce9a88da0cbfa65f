/*
 * Holds one simulation quantity in SI units as twelve monthly values, a yearly total and an hourly
 * series, and converts these to the user's unit system through the Quantity. The hourly series is
 * loaded lazily from the results file by signal name the first time it is requested with fewer
 * than 8760 entries. The arithmetic operators combine two results month by month and in the yearly
 * value, but leave the hourly series empty and SignalName null. DifferenzMitStunden also subtracts
 * the hourly series.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.PV.Common;
using QuareTix.Common;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Aufgrund der Einheitsprobleme und der Darstellung in unterschiedlicher Quantities ist für die Berechnungsergebnisse von Strom, Leistung, Einstrahlung, Temperatur eine Klasse nötig.
    /// Ziel dieser Klasse ist es, auf einfach Weise Monatswerte, Jahreswerte, Stundenwerte als SI-Wert kapseln zu können.
    /// Die Klasse ist vorhanden, um die Ergebnisse der Simulationsmanager abzulegen. Hierbei werden die Ergebnisse während der Simulation im MonatlichenArray abgetragen. Am Ende der Simulation
    /// wird das Jahresergebnis errechnet. Im NachlaufStep wird noch das Array der Stundenwerte abgelegt.
    /// </summary>
    public class SimulationResult
    {
        #region Constructors

        /// <summary>
        /// Starts with an empty hourly list, twelve zero monthly values and a zero yearly value.
        /// </summary>
        public SimulationResult()
        {
            this.HourlyValuesSI = new List<double>();
            MonthlyValuesSI = new double[12];
            for (int i = 0; i < 12; i++)
            {
                MonthlyValuesSI[i] = 0;
            }

            YearlyValueSI = 0;
        }

        /// <summary>
        /// The Quantity chooses the unit used by every conversion and formatting method.
        /// </summary>
        public SimulationResult(BravoMex.Common.UnitConversion.Quantity id)
            : this()
        {
            this.Quantity = id;
        }

        #endregion Constructors

        #region Properties

        public double[] MonthlyValuesSI { get; set; }

        public List<double> HourlyValuesSI { get; set; }

        public int Nachkommastellen { get; set; }

        public BravoMex.Common.UnitConversion.Quantity Quantity { get; set; }

        public double YearlyValueSI { get; set; }

        public string SignalName { get; set; }

        public string Unit
        {
            get { return this.Quantity.GetUnitSymbol(); }
        }
        public string UnitPerYear
        {
            get { return this.Quantity.GetUnitSymbol() + "/" + BravoMex.Infrastructure.Resources.Properties.Resources.RS_Jahr; }
        }

        #endregion Properties

        public double YearlyValueCurrentUnitSystem(int nachkommastellen)
        {
            return YearlyValueSI.ToUserValue(nachkommastellen, this.Quantity);
        }

        /// <summary>
        /// With negativ set, each SI value has its sign flipped before conversion, e.g. 120 becomes
        /// -120. Returns one converted element per month.
        /// </summary>
        public object[] MonthlyValuesInCurrentUnitSystem(int nachkommastellen = 1, bool negativ = false)
        {
            int negative = 1;

            if (negativ)
                negative = -1;

            object[] returnValue = new object[this.MonthlyValuesSI.Length];

            for (int i = 0; i < this.MonthlyValuesSI.Length; i++)
            {
                returnValue[i] = (negative * this.MonthlyValuesSI[i]).ToUserValue(nachkommastellen, this.Quantity);
            }

            return returnValue;
        }

        public List<double> HourlyValuesInSI(int nachkommastellen, string simResultsHourlyPath, bool isIrradianceInOneMinuteResolution)
        {

            // A result without a signal name cannot be looked up, so it yields 8760 zeros, one per
            // hour of a 365-day year.
            if (this.SignalName == null)
                return new List<double>(new double[8760]);

            // Replaces the cached list with values read for one full year. The returned list is
            // the stored instance, so callers that change it also change the cache.
            if (this.HourlyValuesSI.Count < 8760)
                this.HourlyValuesSI = ResultsToFileWriteController.GetSimulationValues(this.SignalName, new DateTime(2014, 1, 1), new DateTime(2015, 1, 1), true, simResultsHourlyPath, isIrradianceInOneMinuteResolution); 

            return this.HourlyValuesSI;
        }

        /// <summary>
        /// Reads the first 8760 entries of HourlyValuesSI directly, so the hourly series must
        /// already be loaded, e.g. through HourlyValuesInSI. Otherwise the indexing fails.
        /// </summary>
        public double[] NegativeHourlyValuesInCurrentUnitSystem(int nachkommastellen)
        {
            double[] returnValue = new double[8760];

            for (int i = 0; i < 8760; i++)
            {
                returnValue[i] = (-this.HourlyValuesSI[i]).ToUserValue(nachkommastellen, this.Quantity);
            }

            return returnValue;

        }

        #region Format to String methods

        public string ValueAndUnit(int nachkommastellen)
        {
            return this.YearlyValueSI.ToUserValueAndUnitWithDecimalPlaces(nachkommastellen, this.Quantity);
        }
        public string ValueAndUnitPerYear(int nachkommastellen = 0, bool negativ = false)
        {
            // Infinite yearly values, e.g. from dividing by zero, are shown as the text
            // "unendlich" instead of being formatted. NaN is not caught here.
            if (double.IsPositiveInfinity(YearlyValueSI) || double.IsNegativeInfinity(YearlyValueSI))
                return "unendlich";

            int negative = 1;
            if (negativ)
                negative = -1;

            return (negative * this.YearlyValueSI).ToUserValueAndUnitWithDecimalPlaces(nachkommastellen, this.Quantity) + "/" + BravoMex.Infrastructure.Resources.Properties.Resources.RS_Jahr;
        }

        public double ValueInCurrentUnitAsDouble(int nachkommastellen)
        {
            // Converts the unrounded value first and then rounds to the given number of decimals.
            return (this.YearlyValueSI.ToUserValue(this.Quantity)).Round(nachkommastellen);
        }
        public string ValueInCurrentUnit(int nachkommastellen, bool negativ = false)
        {
            int negative = 1;
            if (negativ)
                negative = -1;

            return (negative * this.YearlyValueSI).ToUserValueWithDecimalPlaces(nachkommastellen, this.Quantity);
        }

        #endregion Format to String methods

        #region Operatoren

        /// <summary>
        /// The result is always of Quantity Energie, whatever the inputs are. The loop length comes
        /// from r1, so r2 needs at least as many monthly entries.
        /// </summary>
        public static SimulationResult operator +(SimulationResult r1, SimulationResult r2)
        {
            SimulationResult sr = new SimulationResult(BravoMex.Common.UnitConversion.Quantity.Energie);
            sr.YearlyValueSI = r1.YearlyValueSI + r2.YearlyValueSI;

            for (int i = 0; i < r1.MonthlyValuesSI.Length; i++)
            {
                sr.MonthlyValuesSI[i] = r1.MonthlyValuesSI[i] + r2.MonthlyValuesSI[i];
            }

            return sr;
        }

        public static SimulationResult operator -(SimulationResult r1, SimulationResult minus)
        {
            SimulationResult sr = new SimulationResult(BravoMex.Common.UnitConversion.Quantity.Energie);
            sr.YearlyValueSI = r1.YearlyValueSI - minus.YearlyValueSI;

            for (int i = 0; i < r1.MonthlyValuesSI.Length; i++)
            {
                sr.MonthlyValuesSI[i] = r1.MonthlyValuesSI[i] - minus.MonthlyValuesSI[i];
            }

            return sr;
        }

        /// <summary>
        /// Same as subtraction, but it also subtracts the hourly series. When
        /// ResultsToFileWriteController.LogNames is null, only the yearly difference is set and the
        /// monthly values stay zero.
        /// </summary>
        public static SimulationResult DifferenzMitStunden(SimulationResult r1, SimulationResult minus, string simResultsHourlyPath, bool isIrradianceInOneMinuteResolution)
        {
            SimulationResult sr = new SimulationResult(BravoMex.Common.UnitConversion.Quantity.Energie);
            sr.YearlyValueSI = r1.YearlyValueSI - minus.YearlyValueSI;

            if (ResultsToFileWriteController.LogNames == null)
                return sr;

            for (int i = 0; i < r1.MonthlyValuesSI.Length; i++)
            {
                sr.MonthlyValuesSI[i] = r1.MonthlyValuesSI[i] - minus.MonthlyValuesSI[i];
            }
            List<double> r1Stunden = new List<double>();
            // Copies r1's hourly list so that subtracting in place does not overwrite r1's cached
            // values. r2's list is only read.
            r1Stunden = new List<double>(r1.HourlyValuesInSI(5, simResultsHourlyPath, isIrradianceInOneMinuteResolution));
            List<double> r2Stunden = new List<double>();
            r2Stunden = minus.HourlyValuesInSI(5, simResultsHourlyPath, isIrradianceInOneMinuteResolution);
            // The loop runs over r1's hour count, so r2's series must be at least as long.
            for (int i = 0; i < r1Stunden.Count; i++)
            {
                r1Stunden[i] = r1Stunden[i] - r2Stunden[i];
            }
            sr.HourlyValuesSI = r1Stunden;
            return sr;
        }

        /// <summary>
        /// Produces a ratio tagged as Prozent, e.g. 500 / 1000 gives 0.5. A zero divisor yields
        /// infinity or NaN under floating-point rules.
        /// </summary>
        public static SimulationResult operator /(SimulationResult r1, SimulationResult durch)
        {
            SimulationResult sr = new SimulationResult(BravoMex.Common.UnitConversion.Quantity.Prozent);
            sr.YearlyValueSI = r1.YearlyValueSI / durch.YearlyValueSI;

            for (int i = 0; i < r1.MonthlyValuesSI.Length; i++)
            {
                sr.MonthlyValuesSI[i] = r1.MonthlyValuesSI[i] / durch.MonthlyValuesSI[i];
            }

            return sr;
        }

        /// <summary>
        /// Keeps p1's Quantity for the product.
        /// </summary>
        public static SimulationResult operator *(SimulationResult p1, SimulationResult p2)
        {
            SimulationResult sr = new SimulationResult(p1.Quantity);
            sr.YearlyValueSI = p1.YearlyValueSI * p2.YearlyValueSI;

            for (int i = 0; i < p1.MonthlyValuesSI.Length; i++)
            {
                sr.MonthlyValuesSI[i] = p1.MonthlyValuesSI[i] * p2.MonthlyValuesSI[i];
            }

            return sr;
        }

        #endregion Operatoren

        public override string ToString()
        {
            // For example, "SimulationResult PV.E=1234.5".
            return string.Format("{0} {1}={2}", this.GetType().Name, SignalName, YearlyValueSI);
        }
    }
}
