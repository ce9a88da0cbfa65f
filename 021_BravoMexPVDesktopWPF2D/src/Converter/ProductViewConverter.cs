/*
 * Builds the display text for a product and prefixes the company name when one is set; for
 * example, company "C" and product "P" give "C / P".
 */
using System;
using System.Globalization;
using System.Windows.Data;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WPF2D.Converter
{
    internal class ProductViewConverter : IValueConverter
    {
        public object Convert(object value, Type type, object parameter, CultureInfo culture)
        {
            if (value is ProductsBase productsBase)
            {
                if (productsBase.Company == null)
                {
                    return productsBase.Name;
                }

                return $"{productsBase.Company.Name} / {productsBase.Name}";
            }

            // Anything that is not a ProductsBase passes through unchanged, and the binding shows
            // its usual text.
            return value;
        }

        public object ConvertBack(object value, Type type, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
