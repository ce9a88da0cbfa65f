/*
 * A one-way binding converter that turns a System.Drawing.Color into a WPF media Color with the
 * same alpha, red, green and blue bytes.
 */
using System;
using System.Windows.Data;

namespace BravoMex.PV.Desktop
{
    public class ColorConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is System.Drawing.Color)
            {
                var drawingColor = (System.Drawing.Color)value;
                return System.Windows.Media.Color.FromArgb(drawingColor.A, drawingColor.R, drawingColor.G, drawingColor.B);
            }

            // Any other input, including null, gives the default media Color instead of an error.
            return default(System.Windows.Media.Color);
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
