/*
 * Picks an image for a product info cell from bound values. values[0] is the CellType and
 * values[1] selects the full-width variant. values[2] and values[3] are the narrow and full-width
 * paths for the first group of cell types, and values[4] and values[5] are the same for the second
 * group.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Desktop.WPF2D.Converter
{
    internal class ProductInfoCellImageConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var type = (CellType)values[0];
            var allWidth = (bool)values[1];

            string imagePath;

            switch (type)
            {
                case CellType.Default:
                case CellType.Label:
                case CellType.LabelSpecial:
                case CellType.SuBtypeContainer:
                case CellType.BtypeAmount:
                    imagePath = allWidth
                        ? values[3].ToString()
                        : values[2].ToString();
                    break;

                case CellType.Special:
                case CellType.Btype:
                case CellType.Atype:
                case CellType.AtypeBand:
                case CellType.AtypeRangeFrom:
                case CellType.AtypeRangeTo:
                case CellType.BtypeBand:
                    // For example, CellType.Atype with values[1] true loads the path in values[5].
                    imagePath = allWidth
                        ? values[5].ToString()
                        : values[4].ToString();
                    break;

                default:
                    // Any CellType not listed in either group throws.
                    throw new ArgumentOutOfRangeException();
            }

            // new Uri(string) needs an absolute URI, so a relative path throws UriFormatException.
            return new BitmapImage(new Uri(imagePath));
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
