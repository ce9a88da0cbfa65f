/*
 * Turns product-related values into display text and tests their types in a fixed order. Company,
 * ProductsBattery and ProductsPowerOptimizer objects use their own ToString. Enums use
 * GetDisplayName. Doubles, bools and dates are formatted. Any other value, including null, is
 * returned unchanged, so the binding falls back to its default string conversion.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Extensions;

namespace BravoMex.PV.Desktop.WPF2D.Converter
{
    public class DbProductMembersToStringFormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var company = value as Company;
            if (company != null)
                return company.ToString();

            var productsBatterie = value as ProductsBattery;
            if (productsBatterie != null)
                return productsBatterie.ToString();
            
            var productsPowerOptimizer = value as ProductsPowerOptimizer;
            if (productsPowerOptimizer != null)
                return productsPowerOptimizer.ToString();

            // Any enum type reaches this branch, not just one specific enum, so every enum shown
            // through this converter needs a display name that GetDisplayName can resolve.
            var enm = value as Enum;
            if (enm != null)
                return enm.GetDisplayName();

            // Doubles are formatted with CurrentUICulture, but dates below use CurrentCulture. For
            // example, 1.5 under a German UI culture becomes "1,5".
            if (value is double)
                return ((double)value).ToString(CultureInfo.CurrentUICulture);

            if (value is bool)
            {
                if (!(bool)value)
                    return Resources.RS_Nein;
                else
                    return Resources.RS_Ja;
            }

            if (value is DateTime)
            {
                return ((DateTime)value).ToString("d");
            }

            // Null and unhandled types go back to the binding as they are, with no conversion.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

}
