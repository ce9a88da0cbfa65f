/*
 * Extension methods that convert doubles between SI values, user values and explicit units by
 * delegating to UnitConvert. The standard unit here is the one UnitConvert.Repository returns for
 * a quantity in UnitConvert.CurrentSystem, so the results of the quantity-based methods change
 * with the current unit system.
 */
using System;
using System.Windows.Forms;
using QuareTix.Common;
using BravoMex.Common.UnitConversion;

namespace QuareTix.PV.Common
{
    public static class UnitExtension
    {
        public static double ConvertSIValueToCustomValue(this double v, Unit unit)
        {
            return UnitConvert.ToUserValue(v, unit);
        }

        public static string GetUnitSymbol(this Quantity quantity)
        {
            var @unit = UnitConvert.Repository.GetStandardUnit(UnitConvert.CurrentSystem.Id, quantity.ID);
            return @unit.Symbol;
        }

        public static double ToSIValue(this double value, Unit unit)
        {
            return UnitConvert.ToSIvalue(value, unit);
        }

        public static double ToSIValueForQuantity(this double value, Quantity quantity)
        {
            // The standard-unit lookup returns an entry whose ID is resolved to a full Unit
            // through GetUnit before converting.
            var standardUnitId = UnitConvert.Repository.GetStandardUnit(UnitConvert.CurrentSystem.Id, quantity.ID);
            var standardUnit = UnitConvert.Repository.GetUnit(standardUnitId.ID);

            return UnitConvert.ToSIvalue(value, standardUnit);
        }

        /// <summary>
        /// Converts from standard unit to specified unit
        /// </summary>
        public static double ToUnitValueFromUserValue(this double value, Unit unitTo, Quantity quantity)
        {
            // SI value for quantity

            var standardUnitId = UnitConvert.Repository.GetStandardUnit(UnitConvert.CurrentSystem.Id, quantity.ID);
            var standardUnit = UnitConvert.Repository.GetUnit(standardUnitId.ID);

            // valueInResultUnit holds the SI value, and the following valueInSIUnit holds the
            // value expressed in unitTo, which is what is returned.
            var valueInResultUnit = UnitConvert.ToSIvalue(value, standardUnit);

            // destination value
            var valueInSIUnit = UnitConvert.ToUserValue(valueInResultUnit, unitTo);

            return valueInSIUnit;
        }

        public static double ToUserValue(this double v, Quantity quantity)
        {
            return UnitConvert.ToUserValue(v, quantity);
        }

        public static double ToUserValue(this double v, int nachkommastellen, Quantity quantity)
        {
            // Converts to the user value first, then rounds to nachkommastellen places.
            return UnitConvert.ToUserValue(v, quantity).Round(nachkommastellen);
        }

        public static string ToUserValueWithDecimalPlaces(this double v, int nachkommastellen, Quantity quantity)
        {
            return UnitConvert.ToUserValueWithDecimalPlaces(v, quantity, nachkommastellen, null);
        }

        public static string ToUserValueAndUnitWithDecimalPlaces(this double v, int nachkommastellen, Quantity quantity)
        {
            // Either infinity yields a dash instead of a formatted number; NaN is passed on to
            // UnitConvert.
            if (Double.IsPositiveInfinity(v) || Double.IsNegativeInfinity(v))
                return "—";

            return UnitConvert.ToUserValueAndUnitWithDecimalPlaces(v, quantity, nachkommastellen, null);
        }

        /// <summary>
        /// Two steps: value in unit is converted to SI, then from SI to the user value for
        /// quantity.
        /// </summary>
        public static double ToUserValueFromUnitValue(this double value, Unit unit, Quantity quantity)
        {
            return UnitConvert.ToUserValue(UnitConvert.ToSIvalue(value, unit), quantity);
        }
    }
}
