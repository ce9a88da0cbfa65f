/*
 * Turns a bound value into display text. A DbEntry gives the name that DbEntryTypeHelper returns
 * for its entry type. A bool gives one of two resource strings. A DateTime gives a short date.
 * Null and any other type give an empty string.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Desktop.WPF2D.Converter
{
    class DbEntryTypeToDisplayNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return String.Empty;

            // The DbEntry check runs before the bool and DateTime checks, so an entry object is
            // never treated as a bool or a date.
            var dbEntry = value as DbEntry;
            if (dbEntry != null)
                return DbEntryTypeHelper.GetName(dbEntry.DbEntryType);

            if (value is bool)
            {
                if (!(bool)value)
                    return Resources.RS_Nein;
                else
                    return Resources.RS_Ja;
            }

            if (value is DateTime)
            {
                // The "d" format uses the thread's current culture, not the culture argument
                // passed to Convert.
                return ((DateTime)value).ToString("d");
            }

            return String.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
