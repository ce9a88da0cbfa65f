/*
 * Shows a user id as "Name (Id)" by looking it up in the user list of the loaded program settings.
 * A null, empty or non-string value shows nothing, and an id with no matching user shows the
 * hidden label.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.WpfGUI.Converter;

internal class DbUserIdConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		string userId = value as string;
		if (string.IsNullOrEmpty(userId))
			return string.Empty;

		// This is a linear search on every conversion, comparing ids by exact string equality.
		var user = ProgramManagement.Ini.Db.Users.FirstOrDefault(x => x.Id == userId);
		return user == null
			? Resources.RS_Verborgen
			: $"{user.Name} ({user.Id})";
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}
