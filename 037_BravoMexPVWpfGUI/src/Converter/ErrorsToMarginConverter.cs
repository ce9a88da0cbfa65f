/*
 * Computes a bottom margin that leaves room for the first validation error's text under an
 * element. The message is laid out in a throwaway TextBlock at the element's width, and its
 * wrapped height is added to a base margin of 5. The values arrive as the error collection, an
 * error count and the actual width, in that order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace BravoMex.PV.WpfGUI.Converter
{
    public class ErrorsToMarginConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var defaultThickness  = new Thickness(5);
            var storedErrors      = values[0] as ICollection<ValidationError>;
            if (storedErrors == null)
            {
                return defaultThickness;
            }

            var    errorCount  = 0;
            double actualWidth = 0;
            try
            {
                // A missing or wrongly typed count or width makes the unboxing throw, which falls
                // back to the default margin.
                errorCount  = (int)values[1];
                actualWidth = (double)values[2];
            }
            catch (Exception)
            {
                return defaultThickness;
            }

            // A zero width, as before first layout, would wrap nothing meaningfully, so the
            // default margin is used.
            if (actualWidth <= 0)
            {
                return defaultThickness;
            }

            var firstValidationError = storedErrors.FirstOrDefault();
            if (firstValidationError == null)
            {
                return defaultThickness;
            }

            var errorAsString = firstValidationError.ErrorContent.ToString();

            var measureTextBlock = new TextBlock
            {
                Text         = errorAsString,
                Width        = actualWidth,
                TextWrapping = TextWrapping.Wrap
            };
            // Arrange on a never-measured element measures it with the given size first, so 1000
            // acts as the height limit and DesiredSize then holds the wrapped text height.
            measureTextBlock.Arrange(new Rect(0, 0, actualWidth, 1000));
            // The height is truncated to whole units; for example, text about 31.9 units tall
            // gives 31 and a margin of 5,5,5,36.
            var height = (int)measureTextBlock.DesiredSize.Height;

            return new Thickness(5, 5, 5, 5 + height);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
