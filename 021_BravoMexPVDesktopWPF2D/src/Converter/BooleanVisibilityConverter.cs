/*
 * Turns a bool bound value into a WPF Visibility for one-way bindings: true shows the element, and
 * false collapses it so it takes no layout space.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace BravoMex.PV.Desktop.WPF2D.Converter
{
    public class BooleanVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool boolValue)
            {
                return boolValue ? Visibility.Visible : Visibility.Collapsed;
            }

            // Input that is not a bool, including null, is handed back unchanged rather than
            // mapped to a visibility.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
