/*
 * Converts numbers between user units and SI values using a linear mapping (SI = user × Factor +
 * Offset) and formats the results as strings with fixed decimals or a set number of significant
 * digits. All methods share the static Repository, CurrentSystem, WithGroupSeparator and
 * WithAutomaticUnit settings. String overloads parse their input with the given provider (or the
 * current culture) and then delegate to the double overloads. Overloads taking a unit name need
 * Repository set first, and those taking a Quantity also need CurrentSystem set, since it starts
 * out null.
 */
using System;
using System.Globalization;

namespace QuareTix.Common.UnitConversion
{
    public static class UnitConvert
    {
        /// <summary>
        /// Looked up by every overload that takes a unit name or a Quantity; nothing assigns it
        /// here, so callers must set it before using those overloads.
        /// </summary>
        public static Internal.IUnitConverterRepository Repository
        {
            get;
            set;
        }


        /// <summary>
        /// Selects whose standard unit the Quantity overloads use, through its ID; it starts null,
        /// so it must be set before any Quantity-based call.
        /// </summary>
        public static UnitSystem CurrentSystem
        {
            get;
            set;
        }

        /// <summary>
        /// When true, every string-producing method passes its formatted number through
        /// AddGroupSeparator before returning it.
        /// </summary>
        public static bool WithGroupSeparator
        {
            get;
            set;
        }

        /// <summary>
        /// When true, every Quantity-based method throws NotImplementedException, either directly
        /// or through ToUserValue(double, Quantity).
        /// </summary>
        public static bool WithAutomaticUnit
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults: grouping on, automatic unit off, no unit system selected.
        /// </summary>
        static UnitConvert()
        {
            WithGroupSeparator = true;
            WithAutomaticUnit = false;
            CurrentSystem = null;
        }

        public static double ToSIvalue(double userValue, Unit userUnit)
        {
            // Linear mapping into SI; for example, Factor 1 and Offset 273.15 turn 20 into 293.15.
            return userValue * userUnit.Factor + userUnit.Offset;
        }

        public static double ToSIvalue(string userValue, Unit userUnit, IFormatProvider provider = null)
        {
            if (provider == null)
                provider = CultureInfo.CurrentCulture;

            double doubleValue;
            // NumberStyles.Any also accepts group separators, currency symbols, exponents and
            // parentheses; under a culture whose group separator is '.' and decimal separator is
            // ',', "1.234,5" parses as 1234.5.
            bool isDouble = double.TryParse(userValue, NumberStyles.Any, provider, out doubleValue);

            if (!isDouble)
                throw new ArgumentException(string.Format("The User value is not a valid number: {0}", userValue));

            return ToSIvalue(doubleValue, userUnit);
        }

        public static double ToSIvalue(double userValue, string userUnit)
        {
            Unit unit = Repository.GetUnit(userUnit);

            // An unknown unit name comes back from GetUnit as null and is reported here rather
            // than failing later on a null Unit.
            if (unit == null)
                throw new ArgumentOutOfRangeException(String.Format("The user unit is not a valid Unit entry: {0}", userUnit));

            return ToSIvalue(userValue, unit);
        }

        public static double ToSIvalue(string userValue, string userUnit, IFormatProvider provider = null)
        {
            Unit unit = Repository.GetUnit(userUnit);

            if (unit == null)
                throw new ArgumentOutOfRangeException(String.Format("The user unit is not a valid Unit entry: {0}", userUnit));

            return ToSIvalue(userValue, unit, provider);
        }


        public static double ToUserValue(double SIvalue, Unit userUnit)
        {
            // Exact inverse of ToSIvalue: with Factor 1 and Offset 273.15, 293.15 maps back to 20.
            // A Factor of zero gives infinity or NaN from the double division instead of an
            // exception.
            return (SIvalue - userUnit.Offset) / userUnit.Factor;
        }

        public static double ToUserValue(string SIvalue, Unit userUnit, IFormatProvider provider = null)
        {
            if (provider == null)
                provider = CultureInfo.CurrentCulture;

            double doubleValue;
            bool isDouble = double.TryParse(SIvalue, NumberStyles.Any, provider, out doubleValue);

            if (!isDouble)
                throw new ArgumentException(String.Format("The user value is not a valid number: {0}", SIvalue));

            return ToUserValue(doubleValue, userUnit);
        }

        public static double ToUserValue(double SIvalue, Quantity quantity)
        {
            if (WithAutomaticUnit)
                throw new NotImplementedException("Automatic unit is not supported by this method...");

            // The display unit is the repository's standard unit for the current system and this
            // quantity, so this requires both Repository and CurrentSystem.
            return ToUserValue(SIvalue, Repository.GetStandardUnit(CurrentSystem.ID, quantity.ID));
        }

        public static double ToUserValue(string SIvalue, Quantity quantity, IFormatProvider provider = null)
        {
            if (WithAutomaticUnit)
                throw new NotImplementedException("Automatic unit is not supported by this method...");

            return ToUserValue(SIvalue, Repository.GetStandardUnit(CurrentSystem.ID, quantity.ID), provider);
        }


        public static string ToUserValueWithDecimalPlaces(double SIvalue, Unit userUnit, int places, IFormatProvider provider = null)
        {
            if (provider == null)
                provider = CultureInfo.CurrentCulture;

            // "F" plus places gives fixed-point rounding; with places 2, 1234.5678 becomes
            // "1234.57" before any grouping.
            string userValue = ToUserValue(SIvalue, userUnit).ToString(string.Format("F{0}", places), provider);

            return WithGroupSeparator ? AddGroupSeparator(userValue, provider) : userValue;
        }

        public static string ToUserValueWithDecimalPlaces(string SIvalue, Unit userUnit, int places, IFormatProvider provider = null)
        {
            if (provider == null)
                provider = CultureInfo.CurrentCulture;

            double doubleValue;
            bool isDouble = double.TryParse(SIvalue, NumberStyles.Any, provider, out doubleValue);

            if (!isDouble)
                throw new ArgumentException(string.Format("The User value is not a valid number: {0}", SIvalue));

            return ToUserValueWithDecimalPlaces(doubleValue, userUnit, places, provider);
        }

        public static string ToUserValueWithDecimalPlaces(double SIvalue, Quantity quantity, int places, IFormatProvider provider = null)
        {
            if (provider == null)
                provider = CultureInfo.CurrentCulture;

            string userValue = ToUserValue(SIvalue, quantity).ToString(String.Format("F{0}", places), provider);

            return WithGroupSeparator ? AddGroupSeparator(userValue, provider) : userValue;
        }

        public static string ToUserValueWithDecimalPlaces(string SIvalue, Quantity quantity, int places, IFormatProvider provider = null)
        {
            if (provider == null)
                provider = CultureInfo.CurrentCulture;

            double doubleValue;
            bool isDouble = double.TryParse(SIvalue, NumberStyles.Any, provider, out doubleValue);

            if (!isDouble)
                throw new ArgumentException(string.Format("The User value is not a valid number: {0}", SIvalue));

            return ToUserValueWithDecimalPlaces(doubleValue, quantity, places, provider);
        }


        public static string ToUserValueWithSignificantPlaces(double SIvalue, Unit userUnit, int places, IFormatProvider provider = null)
        {
            if (provider == null)
                provider = CultureInfo.CurrentCulture;

            // Rounds to a count of significant digits rather than decimals; see
            // BuildSignifiantString.
            string userValue = BuildSignifiantString(ToUserValue(SIvalue, userUnit), places, provider);

            return WithGroupSeparator ? AddGroupSeparator(userValue, provider) : userValue;
        }

        public static string ToUserValueWithSignificantPlaces(string SIvalue, Unit userUnit, int places, IFormatProvider provider = null)
        {
            if (provider == null)
                provider = CultureInfo.CurrentCulture;

            double doubleValue;
            bool isDouble = double.TryParse(SIvalue, NumberStyles.Any, provider, out doubleValue);

            if (!isDouble)
                throw new ArgumentException(string.Format("The User value is not a valid number: {0}", SIvalue));

            return ToUserValueWithSignificantPlaces(doubleValue, userUnit, places, provider);
        }

        public static string ToUserValueWithSignificantPlaces(double SIvalue, Quantity quantity, int places, IFormatProvider provider = null)
        {
            if (provider == null)
                provider = CultureInfo.CurrentCulture;

            string userValue = BuildSignifiantString(ToUserValue(SIvalue, quantity), places, provider);

            return WithGroupSeparator ? AddGroupSeparator(userValue, provider) : userValue;
        }

        public static string ToUserValueWithSignificantPlaces(string SIvalue, Quantity quantity, int places, IFormatProvider provider = null)
        {
            if (provider == null)
                provider = CultureInfo.CurrentCulture;

            double doubleValue;
            bool isDouble = double.TryParse(SIvalue, NumberStyles.Any, provider, out doubleValue);

            if (!isDouble)
                throw new ArgumentException(string.Format("The User value is not a valid number: {0}", SIvalue));

            return ToUserValueWithSignificantPlaces(doubleValue, quantity, places, provider);
        }




        /// <summary>
        /// Returns number and unit symbol separately; stellen is the decimal count, used as in
        /// ToUserValueWithDecimalPlaces.
        /// </summary>
        public static void ToUserValueAndUnitWithDecimalPlaces(double SIvalue, Quantity quantity, int stellen, out string userValue, out string userUnit, IFormatProvider provider = null)
        {
            if (WithAutomaticUnit)
                throw new NotImplementedException("Automatic unit is not supported by this method...");

            if (provider == null)
                provider = CultureInfo.CurrentCulture;

            userValue = ToUserValue(SIvalue, quantity).ToString(String.Format("F{0}", stellen), provider);
            // Repeats the standard-unit lookup that ToUserValue already made so the symbol matches
            // the unit used for the conversion.
            userUnit = Repository.GetStandardUnit(CurrentSystem.ID, quantity.ID).Symbol;

            userValue = WithGroupSeparator ? AddGroupSeparator(userValue, provider) : userValue;
        }

        public static void ToUserValueAndUnitWithSignificantPlaces(double SIvalue, Quantity quantity, int stellen, out string userValue, out string userUnit, IFormatProvider provider = null)
        {
            if (WithAutomaticUnit)
                throw new NotImplementedException("Automatic unit is not supported by this method...");

            if (provider == null)
                provider = CultureInfo.CurrentCulture;


            userValue = BuildSignifiantString(ToUserValue(SIvalue, quantity), stellen, provider);
            userUnit = Repository.GetStandardUnit(CurrentSystem.ID, quantity.ID).Symbol;

            userValue = WithGroupSeparator ? AddGroupSeparator(userValue, provider) : userValue;
        }



        public static string ToUserValueAndUnitWithDecimalPlaces(double SIvalue, Quantity quantity, int stellen, IFormatProvider provider = null)
        {
            if (WithAutomaticUnit)
                throw new NotImplementedException("Automatic unit is not supported by this method...");

            if (provider == null)
                provider = CultureInfo.CurrentCulture;


            string userValue = ToUserValue(SIvalue, quantity).ToString(String.Format("F{0}", stellen), provider);
            string userUnit = Repository.GetStandardUnit(CurrentSystem.ID, quantity.ID).Symbol;

            userValue = WithGroupSeparator ? AddGroupSeparator(userValue, provider) : userValue;
            // Value and symbol are joined by one space, e.g. "1,234.57 m" if the symbol is "m".
            return userValue + " " + userUnit;
        }

        public static string ToUserValueAndUnitWithSignificantPlaces(double SIvalue, Quantity quantity, int stellen, IFormatProvider provider = null)
        {
            if (WithAutomaticUnit)
                throw new NotImplementedException("Automatic unit is not supported by this method...");

            if (provider == null)
                provider = CultureInfo.CurrentCulture;


            string userValue = BuildSignifiantString(ToUserValue(SIvalue, quantity), stellen, provider);
            string userUnit = Repository.GetStandardUnit(CurrentSystem.ID, quantity.ID).Symbol;

            userValue = WithGroupSeparator ? AddGroupSeparator(userValue, provider) : userValue;
            return userValue + " " + userUnit;
        }



        /// <summary>
        /// Formatiert einen Wert je nach Größe
        /// z.B. 4025.33684 -> 4025
        /// oder 0.74514566748 -> 0,7451
        /// </summary>
        private static string BuildSignifiantString(double value, int stellen, IFormatProvider provider)
        {
            string fstring = "F";
            // Zero has no logarithm, so it gets stellen - 1 decimals, giving stellen digits in
            // total: stellen 4 yields "0.000".
            if (value == 0)
            {
                fstring += (stellen - 1).ToString();
                return value.ToString(fstring, provider);
            }


            // exp becomes the count of digits before the decimal point: 4025.33684 gives log10 ≈
            // 3.6, floor 3, plus one = 4; 0.745 gives log10 ≈ -0.13, floor -1, plus one = 0.
            int exp = (int)Math.Round(Math.Floor(Math.Log10(Math.Abs(value))));
            exp = exp + 1;
            // Decimals still available after the integer digits: stellen 4 leaves 0 for 4025.33684
            // ("4025") and 4 for 0.74514566748 ("0.7451").
            int nachkomma = stellen - exp;

            // More integer digits than stellen: the value is rounded to the matching power of ten.
            // With stellen 2, 4025.33684 → 40.25 → 40 → 4000, printed with "F0". Math.Round rounds
            // midpoints to even, so 4050 → 40.5 → 40 → 4000.
            if (nachkomma < 0)
            {
                value = Math.Round((value / Pow(-nachkomma))) * Pow(-nachkomma);
                fstring += "0";
            }
            else
            {
                fstring += nachkomma.ToString();
            }

            return value.ToString(fstring, provider);
        }

        private static double Pow(int exp)
        {
            // Computes 10^exp by repeated multiplication, returning the reciprocal for negative
            // exponents; Pow(2) is 100, Pow(-2) is 0.01 and Pow(0) is 1.
            bool invert = false;
            if (exp < 0)
            {
                invert = true;
                exp *= -1;
            }

            double result = 1d;
            while (exp-- > 0)
            {
                result *= 10;
            }

            if (invert)
            {
                return 1.0d / result;
            }
            else
            {
                return result;
            }
        }



        private static string AddGroupSeparator(string value, IFormatProvider provider)
        {
            // Input comes from numeric ToString calls here, so after trimming it holds at least
            // one character.
            string formattedText = value.Trim();
            bool isNegativ = false;
            string groupseparator, decimalSeparator;

            // Any provider that is not a CultureInfo takes its separators from the number format
            // it supplies, or from the current culture if it supplies none.
            if (provider is CultureInfo)
            {
                // A CultureInfo supplies its separators directly through its NumberFormat.
                decimalSeparator = ((CultureInfo)provider).NumberFormat.NumberDecimalSeparator;
                groupseparator = ((CultureInfo)provider).NumberFormat.NumberGroupSeparator;
            }
            else
            {
                decimalSeparator = NumberFormatInfo.GetInstance(provider).NumberDecimalSeparator;
                groupseparator = NumberFormatInfo.GetInstance(provider).NumberGroupSeparator;
            }



            // The sign is removed so it is not counted as a digit while grouping, and is put back
            // at the end.
            if (formattedText[0] == '-')
            {
                isNegativ = true;
                formattedText = formattedText.Substring(1);
            }

            // Grouping applies only to the integer part, so counting starts at the decimal
            // separator or, if there is none, at the end of the text.
            int decPoint = formattedText.IndexOf(decimalSeparator);

            int idx;
            if (decPoint >= 0)
                idx = decPoint - 3;
            else
                idx = formattedText.Length - 3;

            // Separators go in from right to left, so each insert shifts only text to its right
            // and idx - 3 still points at the next digit boundary. For "1234567.89", idx 4 gives
            // "1234,567.89", then idx 1 gives "1,234,567.89". idx > 0 keeps a separator off the
            // front, so "123.45" stays unchanged.
            while (idx > 0)
            {
                formattedText = formattedText.Insert(idx, groupseparator);

                idx = idx - 3;
            }

            // Restores the sign stripped earlier, in front of the first group.
            if (isNegativ)
                formattedText = formattedText.Insert(0, "-");

            return formattedText;
        }
    }
}
