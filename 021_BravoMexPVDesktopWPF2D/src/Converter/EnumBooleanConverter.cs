/*
 * Lets an enum property drive a checked state, as in a radio button group, where each control gets
 * its own enum member as the converter parameter.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace BravoMex.PV.Desktop.WPF2D.Converter
{
    public class EnumBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && value.GetType().IsEnum)
            {
                // Equals on the boxed enum needs the parameter to be the same enum type, so a
                // plain string parameter never matches.
                return value.Equals(parameter);
            }

            return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only true writes the parameter back, so unchecking one option returns UnsetValue and
            // the source is not written.
            return value is bool boolValue && boolValue ? parameter : DependencyProperty.UnsetValue;
        }
    }
}
