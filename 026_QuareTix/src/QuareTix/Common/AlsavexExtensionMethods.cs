#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;

#endregion

namespace QuareTix.Common
{
    public static class AlsavexExtensionMethods
    {
        public static string FieldName<TValue, T>(this TValue obj, Expression<Func<TValue, T>> selector)
        {
            // Accepts the selector itself or its lambda body, so both shapes reach the
            // member-access check below.
            Expression body = selector;
            if (body is LambdaExpression) {
                body = ((LambdaExpression)body).Body;
            }
            switch (body.NodeType) {
                case ExpressionType.MemberAccess:
                    // The cast assumes the member is a property; a field selector throws
                    // InvalidCastException here rather than returning a name.
                    return ((PropertyInfo)((MemberExpression)body).Member).Name;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Retrieves the referenced property name from a lambda path value. Path is a path to a property relative to the given class.
        /// </summary>
        /// <typeparam name="T">Type of the class in which The attribute resides.</typeparam>
        /// <param name="path">The path to the property relative to the giving class</param>
        /// <returns>Name of the property.</returns>
        /// <example>
        /// RefName&lt;ActuarialCasePhase>(p => p.ActuarialCasePhaseDates.CreatedDate);
        /// will return the string "CreatedDate".
        /// </example>
        public static string RefName<T>(Expression<Func<T, object>> path)
        {

            if (path == null) {
                throw new ArgumentNullException("path");
            }
            var memExpr = (path.Body is UnaryExpression ? ((UnaryExpression)path.Body).Operand : path.Body) as MemberExpression;
            // Only a single step off the lambda parameter passes, so p => p.Name works but a
            // nested path like p => p.A.B is rejected. Value-type properties get boxed into a
            // Convert node, which is unwrapped first.
            if (memExpr == null ||
                !memExpr.Member.DeclaringType.IsAssignableFrom(typeof(T)) ||
                memExpr.Expression.NodeType != ExpressionType.Parameter) {
                throw new ArgumentException(@"Invalid property path expression");
            }
            return memExpr.Member.Name;
        }

        /// <summary>
        /// Converts a float to a string using InvariantCulture.
        /// </summary>
        /// <param name="value">The value which should be converted from</param>
        /// <returns>The converted value</returns>
        public static string ToInvString(this float value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a double to a string using CurrentCulture
        /// Three decimal places will always be on show.
        /// </summary>
        /// <param name="value">The value which should be converted from</param>
        /// <returns>The converted value</returns>
        public static string ToCurrencyString(this double value)
        {
            // The "0.000" format pads or rounds to exactly three decimals, e.g. 2.5 gives "2.500"
            // and 1.23456 gives "1.235", with the current culture's decimal separator.
            return value.ToString("0.000", CultureInfo.CurrentCulture.NumberFormat);
        }

        /// <summary>
        /// Converts a float to a string using CurrentCulture
        /// Three decimal places will always be on show.
        /// </summary>
        /// <param name="value">The value which should be converted from</param>
        /// <returns>The converted value</returns>
        public static string ToCurrencyString(this float value)
        {
            return value.ToString("0.000", CultureInfo.CurrentCulture.NumberFormat);
        }

        /// <summary>
        /// Converts a nullable float to a string using InvariantCulture.
        /// </summary>
        /// <param name="value">The value which should be converted from</param>
        /// <returns>The converted value</returns>
        public static string ToInvString(this float? value)
        {
            // Convert.ToSingle maps a null nullable to 0, so a null value returns "0" rather than
            // "null", unlike the double? overload.
            return Convert.ToString(Convert.ToSingle(value), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a string to a DateTime using InvariantCulture.
        /// </summary>
        /// <param name="value">The value which should be converted from</param>
        /// <returns>The converted value</returns>
        public static DateTime ToDateTime(this string value)
        {
            return Convert.ToDateTime(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a value to a Int32 using InvariantCulture.
        /// </summary>
        /// <param name="value">The value which should be converted from</param>
        /// <returns>The converted value</returns>
        public static int ToInt(this string value)
        {
            return Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a decimal to a Int32 using InvariantCulture.
        /// </summary>
        /// <param name="value">The value which should be converted from</param>
        /// <returns>The converted value</returns>
        public static int ToInt(this decimal value)
        {
            return Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a value to a Int32 using InvariantCulture.
        /// </summary>
        /// <param name="value">The value which should be converted from</param>
        /// <returns>The converted value</returns>
        public static int ToInt(this double value)
        {
            // Convert.ToInt32 rounds to the nearest even integer at midpoints, so 2.5 gives 2 and
            // 3.5 gives 4. Values outside the Int32 range throw OverflowException.
            return Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a value to a Int32 using InvariantCulture.
        /// </summary>
        /// <param name="value">The value which should be converted from</param>
        /// <returns>The converted value</returns>
        public static int ToInt(this float value)
        {
            return Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a value to a Int32 using InvariantCulture.
        /// </summary>
        /// <param name="value">The value which should be converted from</param>
        /// <returns>The converted value</returns>
        public static int ToInt(this object value)
        {
            // A null object yields 0. A string is parsed with the invariant culture, so "1,5" is
            // not read as one and a half.
            return Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a value to a Int64 using InvariantCulture.
        /// </summary>
        /// <param name="value">The value which should be converted from</param>
        /// <returns>The converted value</returns>
        public static long ToLong(this object value)
        {
            return Convert.ToInt64(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a value to a double using InvariantCulture.
        /// </summary>
        /// <param name="value">The value which should be converted from</param>
        /// <returns>The converted value</returns>
        public static double ToDouble(this string value)
        {
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        public static double RoundToDouble(this string val)
        {
            // Math.Round with no mode rounds midpoints to even, e.g. 1.125 gives 1.12, unlike the
            // Round extension below, which rounds away from zero.
            return (Math.Round(ToDouble(val), 2));
        }

        public static double RoundToDouble(this object val)
        {
            return (Math.Round(ToDouble(val), 2));
        }

        /// <summary>
        /// Converts a value to a double using InvariantCulture.
        /// </summary>
        /// <param name="value">The value which should be converted from</param>
        /// <returns>The converted value</returns>
        public static double ToDouble(this object value)
        {
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a value to a float using InvariantCulture.
        /// </summary>
        /// <param name="value">The value which should be converted from</param>
        /// <returns>The converted value</returns>
        public static float ToFloat(this string value)
        {
            return Convert.ToSingle(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a value to a float using InvariantCulture.
        /// </summary>
        /// <param name="value">The value which should be converted from</param>
        /// <returns>The converted value</returns>
        public static float ToFloat(this object value)
        {
            return Convert.ToSingle(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a value to a bool using InvariantCulture.
        /// </summary>
        /// <param name="value">The value which should be converted from</param>
        /// <returns>The converted value if this is possible otherwise false</returns>
        public static bool ToBool(this object value)
        {
            bool convertedValue;

            if (value is string) {

                // Numeric strings are tried first, so "0" gives false and any other number, such
                // as "2" or "-1", gives true.
                double convertToNullableInt = 0;
                // This TryParse uses the current culture, unlike the invariant parsing elsewhere
                // in this class.
                if (double.TryParse(value.ToString(), out convertToNullableInt)) {
                    convertedValue = Convert.ToBoolean(convertToNullableInt, CultureInfo.InvariantCulture);
                } else {
                    try {
                        // Non-numeric strings must be "True" or "False", in any letter case.
                        // Anything else throws and is reported as false.
                        convertedValue = Convert.ToBoolean(value.ToString());
                    } catch (Exception) {
                        convertedValue = false;
                    }
                }
            } else {
                try {
                    // Null converts to false. Types with no boolean conversion throw
                    // InvalidCastException, which is reported as false rather than passed on.
                    convertedValue = Convert.ToBoolean(value, CultureInfo.InvariantCulture);
                } catch (Exception) {
                    convertedValue = false;
                }
            }

            return convertedValue;
        }

        /// <summary>
        /// Converts a DateTime to a string using InvariantCulture.
        /// </summary>
        /// <param name="value">The value which should be converted </param>
        /// <returns>The converted value</returns>
        public static string ToInvString(this DateTime value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a bool to a string using InvariantCulture.
        /// </summary>
        /// <param name="value">The value which should be converted from</param>
        /// <returns>The converted value</returns>
        public static string ToInvString(this bool value)
        {
            // Lowercase literals are used on purpose, whereas bool.ToString gives "True" and
            // "False".
            return value ? "true" : "false";
        }

        /// <summary>
        /// Converts a int to a string using InvariantCulture.
        /// </summary>
        /// <param name="value">The value which should be converted from</param>
        /// <returns>The converted value</returns>
        public static string ToInvString(this int value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a double to a string using InvariantCulture.
        /// </summary>
        /// <param name="value">The value which should be converted from</param>
        /// <returns>The converted value</returns>
        public static string ToInvString(this double value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a nullable double to a string using InvariantCulture.
        /// </summary>
        /// <param name="value">The value which should be converted from</param>
        /// <returns>The converted value, or "null" if the value is null</returns>
        public static string ToInvString(this double? value)
        {
            if (value != null) {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            } else {
                // A null value is written as the literal text "null", so callers can tell it apart
                // from zero.
                return "null";
            }
        }

        /// <summary>
        /// Checks if the value is empty.
        /// </summary>
        /// <param name="value">The value which should be checked</param>
        /// <returns>True if the value is empty otherwise false</returns>
        public static bool IsEmpty(this string value)
        {
            // Only "" counts as empty. A null string returns false here rather than throwing.
            return string.Empty.Equals(value);
        }

        /// <summary>
        /// Checks if text contains substring (case insensitive).
        /// </summary>
        /// <param name="text">The text to search in</param>
        /// <param name="value">The value to search</param>
        /// <returns>True if the text contains the value otherwise false</returns>
        public static bool Contains_CaseInsensitive(this string text, string value)
        {
            // A null text throws NullReferenceException and a null value throws
            // ArgumentNullException. An empty value always matches at index 0.
            return (text.IndexOf(value, StringComparison.InvariantCultureIgnoreCase) >= 0);
        }

        /// <summary>
        /// Converts a bool to a string using the resources values for yes and no
        /// </summary>
        /// <param name="value">The value which should be converted from</param>
        /// <returns>The converted value</returns>
        public static string ToYesNoString(this bool value)
        {
            return value ? Resources.RS_Ja : Resources.RS_Nein;
        }

        /// <summary>
        /// Find all occurances of subStringToFind in StringToSearchIn.
        /// </summary>
        /// <param name="stringToSearchIn">The string to search in</param>
        /// <param name="subStringToFind">The substring to Find</param>
        /// <returns>The start indexes of all occurances of subStringToFind</returns>
        public static List<int> AllIndexesOf(this string stringToSearchIn, string subStringToFind)
        {
            var startIndexes = new List<int>();

            // A null or empty string or substring gives an empty list, which also keeps an empty
            // substring from looping forever.
            if (!String.IsNullOrEmpty(stringToSearchIn) && !String.IsNullOrEmpty(subStringToFind)) {

                var startIndex = 0;
                while (true) {
                    // Ordinal comparison, so matching is exact and does not depend on culture.
                    startIndex = stringToSearchIn.IndexOf(subStringToFind, startIndex, StringComparison.Ordinal);
                    if (startIndex == -1) {
                        break;
                    }
                    startIndexes.Add(startIndex);

                    // The search resumes after the whole match, so matches never overlap. For
                    // "aaaa" and "aa" the result is 0 and 2, not 0, 1 and 2.
                    startIndex = startIndex + subStringToFind.Length;
                }
            }

            return startIndexes;
        }

        /// <summary>
        /// Converts a value to a time string (hour:minute).
        /// </summary>
        /// <param name="timeToConvert">The value which should be converted from</param>
        /// <returns>The converted value</returns>
        public static string ToInvariantTime(this object timeToConvert)
        {
            // This conversion uses the current culture, despite the method name.
            var timeToConvert2 = Convert.ToDateTime(timeToConvert);
            // Hours are not zero-padded, so 09:05 comes out as "9:05". Minutes always have two
            // digits.
            return timeToConvert2.Hour + ":" + timeToConvert2.Minute.ToString("00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a value to a DateTime using InvariantCulture.
        /// </summary>
        /// <param name="timeToConvert">The value which should be converted from</param>
        /// <returns>The converted value</returns>
        public static DateTime ToInvariantDate(this object timeToConvert)
        {
            return Convert.ToDateTime(timeToConvert, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a string to DateTime using InvariantCulture.
        /// </summary>
        /// <param name="value">The value which should be converted from</param>
        /// <returns>The converted value</returns>
        public static DateTime ToInvDateTime(this string value)
        {
            return DateTime.Parse(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Rounds a double to the specifed amount of decimals
        /// </summary>
        /// <param name="value">The value to round.</param>
        /// <param name="nachkommastellen">The amount of decimalplaces to round to.</param>
        /// <returns>The rounded value</returns>
        public static double Round(this double value, int nachkommastellen)
        {
            // AwayFromZero makes midpoints round outward, e.g. 2.345 at two places gives 2.35 when
            // the binary value is exactly a midpoint.
            return Math.Round(value, nachkommastellen, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Limits an integervalue to a certain range.
        /// </summary>
        /// <param name="value">The value which should be limited.</param>
        /// <param name="min">The minimal value allowed.</param>
        /// <param name="max">The maximum value allowed.</param>
        public static int LimitToRange(this int value, int min, int max)
        {
            // Assumes min is not greater than max. If it is, any value below min returns min, even
            // though min is greater than max.
            if (value < min) return min;
            if (value > max) return max;
            return value;
        }

        /// <summary>
        /// Helper for Execution of methods on the correct thread.
        /// Executes a MethodInvoker action on the same thread the control belongs to.
        /// </summary>
        /// <param name="control">The control the methodinvoker action belongs to.</param>
        /// <param name="action">the methodinvoker action to execute</param>
        public static void InvokeIfRequired(this Control control, MethodInvoker action)
        {
            if (control.InvokeRequired) {
                try {
                    // Invoke blocks until the action has run on the control's UI thread.
                    // Exceptions from the action other than disposal are passed on to the caller.
                    control.Invoke(action);
                } catch (ObjectDisposedException) {
                    // Exception thrown if the form behind the control is already disposed
                }
            } else {
                action();
            }
        }
        /// <summary>
        /// Remove diacritics from characters in a string.
        /// </summary>
        public static string RemoveDiacritics(this string text)
        {
            // FormD splits accented letters into a base letter plus combining marks, so dropping
            // the marks turns "é" into "e". Letters with no decomposition, such as "ß", stay
            // unchanged.
            var normalizedString = text.Normalize(NormalizationForm.FormD);
            var stringBuilder = new StringBuilder(normalizedString.Length);

            foreach (var c in normalizedString) {
                if (CharUnicodeInfo.GetUnicodeCategory(c) !=
                    UnicodeCategory.NonSpacingMark) {
                    stringBuilder.Append(c);
                }
            }

            // The result is left in decomposed form, not re-normalised to FormC.
            return stringBuilder.ToString();
        }
    }
}
