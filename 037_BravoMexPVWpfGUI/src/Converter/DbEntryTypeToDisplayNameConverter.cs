/*
 * Picks a display label by checking the value's kind in a fixed order: an exact Company, a Tariff
 * subclass, a ProductsBase subclass, a bool, then a DateTime as a short date. Null and every other
 * value show as an empty string.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;

namespace BravoMex.PV.WpfGUI.Converter;

internal class DbEntryTypeToDisplayNameConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		if (value == null)
		{
			return string.Empty;
		}
		Type type = value.GetType();
		// This is an exact type match, so a class derived from Company falls through to the later
		// checks.
		if (type == typeof(Company))
		{
			return Resources.RS_Unternehmen;
		}
		// IsSubclassOf is false for Tariff itself, so only derived tariff types reach this branch.
		if (type.IsSubclassOf(typeof(Tariff)))
		{
			return value.GetTariffType().GetDisplayName();
		}
		if (type.IsSubclassOf(typeof(ProductsBase)))
		{
			return value.GetProductType().GetName();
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
		return string.Empty;
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}
