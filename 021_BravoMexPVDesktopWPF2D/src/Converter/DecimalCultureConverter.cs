/*
 * Shows a double as text in the binding's culture and leaves other values as they are. On the way
 * back, each period in a string becomes a comma, and non-strings return unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace BravoMex.PV.Desktop.WPF2D.Converter;

public class DecimalCultureConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		if (value is double)
		{
			return ((double)value).ToString(culture);
		}
		return value;
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		if (value is string)
		{
			return value.ToString().Replace(".", ",");
		}
		return value;
	}
}
