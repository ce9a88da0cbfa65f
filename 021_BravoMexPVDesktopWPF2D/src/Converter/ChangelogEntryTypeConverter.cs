/*
 * Turns a changelog entry, or a bare DbEntryType, into that type's plural name for display. An
 * entry is first reduced to its DbEntryTypeEnum, and any other value is cast straight to
 * DbEntryType.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Desktop.WPF2D.Converter;

public class ChangelogEntryTypeConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		if (value is ChangelogEntry changelogEntry)
		{
			value = changelogEntry.DbEntryTypeEnum;
		}
		return DbEntryTypeHelper.GetNamePlural((DbEntryType)value);
        }

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}
