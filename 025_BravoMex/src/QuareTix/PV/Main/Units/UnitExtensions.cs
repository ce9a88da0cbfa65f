namespace QuareTix.PV.Main.Units
{
    using System;

    using QuareTix.Common;

    using BravoMex.Common.UnitConversion;
    using BravoMex.Infrastructure.Resources.Properties;

    /// <summary>
    ///   quantity and unit handling
    /// </summary>
    public static class UnitExtension_verschoben
    {
        /// <summary>
        ///   konvertiert SI-value in wert nach conversionsEinheit
        /// </summary>
        /// <param name="v"> SI-wert </param>
        /// <param name="unit"> Einheit </param>
        /// <returns> konvertierter wert </returns>
        public static double ConvertSIValueToCustomValue(double v, Unit unit)
        {
           return UnitConvert.ToUserValue(v, unit);
        }

        /// <summary>
        ///   Liefert das Symbol der StandardUnit des aktuell eingestellten Einheitensystems
        /// </summary>
        /// <param name="quantity"> Größenart </param>
        /// <returns> Symbol </returns>
        public static string GetUnitSymbol(Quantity quantity)
        {
            return UnitConvert.Repository.GetStandardUnit(UnitConvert.CurrentSystem.Id, quantity.ID).Symbol;
        }

        /// <summary>
        ///   Konvertiert den Wert ins SI System
        /// </summary>
        /// <param name="value"> UserValue </param>
        /// <param name="unit"> UserUnit </param>
        /// <returns> SI value </returns>
        public static double ToSIValue(double value, Unit unit)
        {
            return UnitConvert.ToSIvalue(value, unit);
        }

        /// <summary>
        ///   Konvertiert den Wert aus der aktuell eingestellten Einheit ins SI System
        /// </summary>
        /// <param name="value"> UserValue </param>
        /// <param name="quantity"> Size </param>
        /// <returns> SI value </returns>
        public static double ToSIValueForQuantity(double value, Quantity quantity)
        {
            // The standard unit of the current unit system for this quantity is looked up first,
            // then its full Unit by ID before conversion.
            var unit = UnitConvert.Repository.GetStandardUnit(UnitConvert.CurrentSystem.Id, quantity.ID);
            return UnitConvert.ToSIvalue(value, UnitConvert.Repository.GetUnit(unit.ID));
        }

        /// <summary>
        /// Konvertiert den Wert einheiten
        /// </summary>
        /// <param name="value">Wert</param>
        /// <param name="unitTo">Einheit</param>
        /// <param name="quantity">Größe</param>
        /// <returns>Wert mit anderer Einheit</returns>
        public static double ToUnitValueFromUserValue(double value, Unit unitTo, Quantity quantity)
        {
            // Converting through SI: the value is taken to be in the current system's standard
            // unit, turned to SI, then expressed in unitTo.
            var uUnit = UnitConvert.Repository.GetStandardUnit(UnitConvert.CurrentSystem.Id, quantity.ID);
            var si = UnitConvert.ToSIvalue(value, UnitConvert.Repository.GetUnit(uUnit.ID));
            return UnitConvert.ToUserValue(si, unitTo);
        }

        /// <summary>
        ///   Konvertiert den Wert von SI zu StandardEinheit für die Größe
        /// </summary>
        /// <param name="v"> SI-Wert </param>
        /// <param name="quantity"> Größe </param>
        /// <returns> Wert in Standardeinheit </returns>
        public static double ToUserValue(double v, Quantity quantity)
        {
            return UnitConvert.ToUserValue(v, quantity);
        }

        /// <summary>
        ///   Konvertiert den Wert von SI zu StandardEinheit für die Größe
        /// </summary>
        /// <param name="v"> SI-Wert </param>
        /// <param name="nachkommastellen"> Nachkommastellen </param>
        /// <param name="quantity"> Größe </param>
        /// <returns> Wert in Standardeinheit </returns>
        public static double ToUserValue(double v, int nachkommastellen, Quantity quantity)
        {
            // Rounding is applied after conversion, so the digit count refers to the user unit,
            // not to SI.
            return UnitConvert.ToUserValue(v, quantity).Round(nachkommastellen);
        }

        /// <summary>
        /// Liefert den Wert als String.
        /// </summary>
        /// <param name="v">Si Wert.</param>
        /// <param name="nachkommastellen">Nachkommastellen.</param>
        /// <param name="quantity">The Quantity.</param>
        /// <returns>System.String.</returns>
        public static string ToUserValueWithDecimalPlaces(double v, int nachkommastellen, Quantity quantity)
        {
            return UnitConvert.ToUserValueWithDecimalPlaces(v, quantity, nachkommastellen);
        }

        /// <summary>
        /// Liefert Wert und Einheit als String.
        /// </summary>
        /// <param name="v">Si Wert.</param>
        /// <param name="nachkommastellen">Nachkommastellen.</param>
        /// <param name="quantity">The Quantity.</param>
        /// <returns>System.String.</returns>
        public static string ToUserValueAndUnitWithDecimalPlaces(double v, int nachkommastellen, Quantity quantity)
        {
            // Infinite input returns the resource text without a unit and never reaches the
            // converter; NaN input is still passed on.
            if (double.IsPositiveInfinity(v) || double.IsNegativeInfinity(v))
            {
                return Resources.RS_NaN;
            }

            return UnitConvert.ToUserValueAndUnitWithDecimalPlaces(v, quantity, nachkommastellen);
        }

        /// <summary>
        ///   Konvertiert den Wert von der angegebenen Einheit zur StandardEinheit für die Größe
        /// </summary>
        /// <param name="value"> Wert in der angegebenen Einheit </param>
        /// <param name="unit"> Einheit des Werts </param>
        /// <param name="quantity"> Größe </param>
        /// <returns> Wert in Standardeinheit </returns>
        public static double ToUserValueFromUnitValue(double value, Unit unit, Quantity quantity)
        {
            // The source unit is given explicitly, while the target is the current system's
            // standard unit for the quantity.
            var si = UnitConvert.ToSIvalue(value, unit);
            return UnitConvert.ToUserValue(si, quantity);
        }
    }

    /// <summary>
    /// Pairs a unit system enum value with its ID, and gives a localised display name.
    /// </summary>
    public class UnitSystem
    {
        private readonly Guid id;
        private readonly UnitEnum system;

        public UnitSystem(UnitEnum system, Guid id)
        {
            this.system = system;
            this.id = id;
        }

        public UnitEnum System
        {
            get { return this.system; }
        }

        public string Name
        {
            get
            {
                // The PVexpress value is shown under the metric name.
                switch (this.System)
                {
                    case UnitEnum.US:
                        return Resources.RS_UnitSystem_US;

                    case UnitEnum.USmetric:
                        return Resources.RS_UnitSystem_USmetric;

                    case UnitEnum.PVexpress:
                        return Resources.RS_UnitSystem_Metric;
                }

                // Enum values without a case yield an empty name rather than an exception.
                return string.Empty;
            }
        }

        public Guid ID
        {
            get { return this.id; }
        }
    }
}
