using System;
using System.Globalization;
using System.Windows.Data;

namespace BravoMex.PV.Desktop.WPF2D.Converter;

public class DoubleToStringConverter : IValueConverter
{
	object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		// Throws on a null value.
		return value.ToString();
	}

	object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		try
		{
			// Any conversion failure, such as unparsable text, silently writes 0.0 back to the
			// source.
			return System.Convert.ToDouble(value);
		}
		catch (Exception)
		{
			return 0.0;
		}
	}
}
