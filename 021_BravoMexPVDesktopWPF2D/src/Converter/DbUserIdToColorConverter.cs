/*
 * Gives true only for a non-empty string. Null, an empty string or any non-string value gives
 * false, so the binding receives a bool.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace BravoMex.PV.Desktop.WPF2D.Converter;

public class DbUserIdToColorConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		if (value is string)
		{
			return !string.IsNullOrEmpty(value as string);
		}
		return false;
        }

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}
