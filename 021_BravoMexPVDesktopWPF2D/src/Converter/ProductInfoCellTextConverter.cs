/*
 * Builds a product's display text: just its Name when it has no Company, otherwise Company.Name,
 * ENV.SPACE, ENV.SLASH, ENV.SPACE and Name joined in that order.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WPF2D.Converter
{
    internal class ProductInfoCellTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Values that are not ProductsBase, null included, pass through unchanged.
            if (value is not ProductsBase productsBase)
            {
                return value;
            }

            return productsBase.Company is null
                ? productsBase.Name
                : productsBase.Company.Name + ENV.SPACE + ENV.SLASH + ENV.SPACE + productsBase.Name;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
