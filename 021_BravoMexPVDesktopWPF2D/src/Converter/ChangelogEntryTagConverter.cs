using System;
using System.Globalization;
using System.Windows.Data;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WPF2D.Converter;

public class ChangelogEntryTagConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		// Only Created and NewVersion have a label; any other tag, or a non-tag value, throws instead of
		// showing an empty cell.
		return (ChangelogEntry.ChangelogEntryTag)value switch
		{
			ChangelogEntry.ChangelogEntryTag.Created => Resources.RS_Neu, 
			ChangelogEntry.ChangelogEntryTag.NewVersion => Resources.RS_Aktualisiert, 
			_ => throw new ArgumentOutOfRangeException(), 
		};
        }

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}
