/*
 * Yields true while a notification list holds no entry of type Error. Despite its name it returns
 * a bool, not a Visibility, so it suits IsEnabled-style bindings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Desktop.WPF2D.Converter
{
    internal class ErrorToVisibiltyLogMessages : IValueConverter
    {
        public object Convert(object value, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is List<Notification> list)
            {
                // Only an actual List<Notification> is inspected. Null or any other collection
                // type falls through to true, and so does an empty list, because Any is false.
                return !list.Any(message => message.ErrorType == ErrorType.Error);
            }

            return true;
        }

        public object ConvertBack(object value, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
