/*
 * Shows an element only when the bound DbProductListAccessMode is non-zero: a non-zero mode gives
 * Visible and zero gives Collapsed. Values of any other type pass through unchanged.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using BravoMex.PV.Main.MVVM.Models;

namespace BravoMex.PV.Desktop.WPF2D.Converter;

public class DbAccessModeVisibilityConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		if (value is DbProductListAccessMode)
		{
			if ((DbProductListAccessMode)value != 0)
			{
				return Visibility.Visible;
			}
			return Visibility.Collapsed;
		}
		return value;
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}
