/*
 * Tells a binding whether the bound entry is a manufacturer entry by casting it to DbEntryMinimal
 * and returning that entry's IsManufacturerEntry result. Converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WPF2D.Converter;

public class DbEntryIsManufacturerEntryToBoolConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		return (value as DbEntryMinimal).IsManufacturerEntry();
        }

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}
