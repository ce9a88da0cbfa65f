/*
 * Formats a bound product member as text. Company, battery and power optimizer objects use their
 * own ToString, an enum uses its display name, a bool uses the yes or no label and a DateTime uses
 * the short date pattern. Any other value, including strings, is returned unchanged for the
 * binding to format.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Extensions;

namespace BravoMex.PV.WpfGUI.Converter;

public class DbProductMembersToStringFormatConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		if (value is Company company)
		{
			return company.ToString();
		}
		if (value is ProductsBattery productsBattery)
		{
			return productsBattery.ToString();
		}
		if (value is ProductsPowerOptimizer productsPowerOptimizer)
		{
			return productsPowerOptimizer.ToString();
		}
		if (value is Enum @enum)
		{
			return @enum.GetDisplayName();
		}
		if (value is double)
		{
			// This uses the current UI culture rather than the culture passed in, so 2.5 appears
			// as "2,5" under a UI culture with a decimal comma.
			return ((double)value).ToString(CultureInfo.CurrentUICulture);
		}
		if (value is bool)
		{
			if (!(bool)value)
			{
				return Resources.RS_Nein;
			}
			return Resources.RS_Ja;
		}
		if (value is DateTime)
		{
			return ((DateTime)value).ToString("d");
		}
		return value;
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}
