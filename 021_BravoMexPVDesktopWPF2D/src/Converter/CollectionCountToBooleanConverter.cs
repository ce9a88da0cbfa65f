/*
 * Turns a notification list into a boolean for binding: true unless the list holds a Loading
 * error.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Desktop.WPF2D.Converter
{
    internal class CollectionCountToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any other value, null included, yields true; a list with one Loading notification
            // among others yields false.
            if (!(value is List<Notification> notifications))
            {
                return true;
            }

            return !notifications.Any(x => x.ErrorType == ErrorType.Loading);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
