/*
 * Maps the severity of a log entry to its icon. Each ErrorType picks an image path from the shared
 * program path settings, and the converter loads that path as a bitmap for display beside the
 * entry.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Desktop.WPF2D.Converter
{
    /// <summary>
    /// Picks the log icon path for each ErrorType; the no-simulation kind gets the no-simulation icon.
    /// </summary>
    internal class ErrorTypeToLogImageConverter : IValueConverter
    {
        public object Convert(object value, Type type, object parameter, CultureInfo culture)
        {
            string source;
            // The cast throws if the bound value is null or not an ErrorType, and a value outside
            // the four cases below raises ArgumentOutOfRangeException.
            switch ((ErrorType)value)
            {
                case ErrorType.Message:
                    // ProgramManagement.Paths is read and cast to IPathProperties on every
                    // conversion, so the icon follows whichever path set is current when the
                    // binding evaluates.
                    source = ((IPathProperties)ProgramManagement.Paths).ImageInfoPath;
                    break;
                case ErrorType.Warning:
                    source = ((IPathProperties)ProgramManagement.Paths).ImageWarnungPath;
                    break;
                case ErrorType.Error:
                    source = ((IPathProperties)ProgramManagement.Paths).ImageFehlerPath;
                    break;
                case ErrorType.KeineSimulation:
                    source = ((IPathProperties)ProgramManagement.Paths).ImageKeineSimulationPath;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // new Uri needs an absolute path or URI, and a relative string throws
            // UriFormatException. A fresh BitmapImage is built on every conversion; nothing is
            // cached.
            return new BitmapImage(new Uri(source));
        }

        public object ConvertBack(object value, Type type, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
