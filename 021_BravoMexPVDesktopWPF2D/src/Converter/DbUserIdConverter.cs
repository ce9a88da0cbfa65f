/*
 * Turns a stored user id string into "Name (Id)" by searching the user list in
 * ProgramManagement.Ini.Db.Users. An id that is not in the list shows a resource placeholder
 * string. Null, empty or non-string values show nothing.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WPF2D.Converter
{
    class DbUserIdConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string userId = value as string;

            if (string.IsNullOrEmpty(userId))
                return string.Empty;

            // The id comparison is an exact, case-sensitive string match. If the same id appears
            // more than once, the first entry wins.
            DbUserIdEntry userIdEntry = ProgramManagement.Ini.Db.Users.FirstOrDefault(e => e.Id == userId);
            if (userIdEntry == null)
                return Resources.RS_Verborgen;

            // For example, a user named Admin with id A1 is shown as "Admin (A1)".
            return userIdEntry.Name + " (" + userIdEntry.Id + ")";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
