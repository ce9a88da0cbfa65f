using System;
using System.Globalization;
using System.Windows;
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
			// Any conversion failure, such as unparsable text, yields UnsetValue: the source keeps
			// its value and the binding shows a validation error.
			return System.Convert.ToDouble(value);
		}
		catch (Exception)
		{
			return DependencyProperty.UnsetValue;
		}
	}
}
