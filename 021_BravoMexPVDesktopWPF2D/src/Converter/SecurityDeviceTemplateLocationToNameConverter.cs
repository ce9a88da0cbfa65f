/*
 * Shows a SecurityDeviceTemplateLocation as text by unboxing the bound value and asking a
 * SecurityDeviceTemplateLocationHelper, created once per converter instance, for its name.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WPF2D.Converter
{
    public class SecurityDeviceTemplateLocationToNameConverter : IValueConverter
    {
        private readonly SecurityDeviceTemplateLocationHelper _helper;

        public SecurityDeviceTemplateLocationToNameConverter()
        {
            _helper = new SecurityDeviceTemplateLocationHelper();
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-enum value throws on this cast instead of returning a fallback.
            var locationType = (SecurityDeviceTemplateLocation)value;
            return _helper.GetName(locationType);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
