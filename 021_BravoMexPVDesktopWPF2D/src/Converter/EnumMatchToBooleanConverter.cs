/*
 * Compares an enum value with a member name passed as a plain string parameter, ignoring case.
 * Writing back parses that name into the target enum type.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace BravoMex.PV.Desktop.WPF2D.Converter
{
    public class EnumMatchToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || parameter == null)
            {
                return false;
            }
            string checkValue      = value.ToString();
            string targetValueTyep = parameter.ToString();
            // Both sides are compared as strings, so the value Mode.Fast and the parameter "fast"
            // match.
            return checkValue.Equals(targetValueTyep, StringComparison.InvariantCultureIgnoreCase);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || parameter == null)
            {
                return null;
            }
            bool   useValue        = (bool)value;
            string targetValueTyep = parameter.ToString();
            // False returns Binding.DoNothing, so the source keeps its value. Enum.Parse throws if
            // the parameter names no member of targetType.
            return useValue ? Enum.Parse(targetType, targetValueTyep) : Binding.DoNothing;
        }
    }
}
