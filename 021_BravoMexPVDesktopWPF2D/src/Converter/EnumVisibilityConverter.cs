/*
 * Shows an element only while a bound enum equals the enum member passed as parameter, and
 * collapses it otherwise; the conversion runs one way only.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace BravoMex.PV.Desktop.WPF2D.Converter
{
    public class EnumVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && value.GetType().IsEnum)
            {
                // The parameter must be a value of the same enum type, not its name as a string;
                // otherwise Equals is false and the element stays collapsed.
                return value.Equals(parameter) ? Visibility.Visible : Visibility.Collapsed;
            }
            else
            {
                return DependencyProperty.UnsetValue;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
