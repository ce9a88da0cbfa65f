/*
 * Right-aligns text that reads as a number or a date and left-aligns everything else, deciding
 * from the value's string form rather than its type.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace BravoMex.PV.Desktop.WPF2D.Converter
{
    internal class TypeToTextAlignmentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both parses use the current thread culture, not the culture argument, so the same
            // text can align differently on another locale. Null fails both parses and aligns
            // left.
            if (double.TryParse(value?.ToString(), out _))
            {
                return TextAlignment.Right;
            }
            else if (DateTime.TryParse(value?.ToString(), out _))
            {
                return TextAlignment.Right;
            }
            else
            {
                return TextAlignment.Left;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
