/*
 * Works out a margin for a control that has validation errors, so the wrapped text of the first
 * error message fits below it. values[0] must be the error collection, values[1] an int and
 * values[2] the available text width as a double. Any missing or wrongly typed input, a width of
 * zero or less, or an empty error list gives the default uniform margin of 5.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace BravoMex.PV.Desktop.WPF2D.Converter
{
    public class ErrorsToMarginConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            Thickness thickness = new Thickness(5);

            var errors = values[0] as ICollection<ValidationError>;
            if (errors is null)
                return thickness;

            double textWithForMultiLine = 0;
            try
            {
                // values[1] is only unboxed to check that it is an int; its value is thrown away.
                // A null, a non-int, or an array with too few items throws, and the catch returns
                // the default margin.
                _ = (int)values[1];
                textWithForMultiLine = (double)values[2];
            }
            catch (Exception)
            {
                return thickness;
            }
            if (textWithForMultiLine <= 0)
                return thickness;

            var error = errors.FirstOrDefault();
            if (error is null)
                return thickness;

            var strMessage = error.ErrorContent.ToString();
            // The message is laid out in a throwaway TextBlock at the given width so its wrapped
            // height can be measured. The height limit of 1000 is only the arrange bound.
            TextBlock textBlock = new TextBlock() { Text = strMessage, Width = textWithForMultiLine, TextWrapping = TextWrapping.Wrap };
            textBlock.Arrange(new Rect(0, 0, textWithForMultiLine, 1000));
            // The height is truncated to an int. For example, a measured height of 31.9 becomes
            // 31, which gives a bottom margin of 36.
            var h = (int)textBlock.DesiredSize.Height;

            thickness = new Thickness(5, 5, 5, h + 5);

            return thickness;
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
