/*
 * Chooses a cell type icon from image paths that the multi-binding supplies. The values hold the
 * cell type, an active flag, then inactive and active paths for one group of types, and inactive
 * and active paths for a second group.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using BravoMex.PV.Models.Enums;

namespace DraneRo.WpfGUI.User_Interface.Converter
{
    internal class CellTypeToImageConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type type, object parameter, CultureInfo culture)
        {
            // Both casts throw if a binding slot holds an unset or differently typed value, which
            // can happen before all bindings resolve.
            var cellType = (CellType)values[0];
            var isActive = (bool)values[1];

            string source;
            switch (cellType)
            {
                case CellType.Monocrystalline:
                case CellType.Polycrystalline:
                case CellType.Ribbon:
                case CellType.Hit:
                case CellType.Other:
                    // The first five types read slot 2 when inactive and slot 3 when active. For
                    // example, Ribbon with isActive false loads values[2].
                    source = isActive ? values[3].ToString() : values[2].ToString();
                    break;
                case CellType.AmorphousSilicon:
                case CellType.CdTe:
                case CellType.Cis:
                case CellType.Cigs:
                case CellType.MicromorphSilicon:
                case CellType.TripleJunction:
                case CellType.Tandem:
                    // The remaining listed types use slots 4 and 5 the same way; for example, Cigs
                    // with isActive true loads values[5].
                    source = isActive ? values[5].ToString() : values[4].ToString();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Each path must form an absolute URI, and a new BitmapImage is created on every
            // evaluation.
            return new BitmapImage(new Uri(source));
        }

        public object[] ConvertBack(object value, Type[] types, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
