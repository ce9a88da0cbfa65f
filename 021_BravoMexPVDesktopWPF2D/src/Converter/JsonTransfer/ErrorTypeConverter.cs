/*
 * Maps an ErrorType value to a BitmapImage, loaded from one of four image paths in
 * ProgramManagement.Paths, so a status icon can be shown. NoSimulationWithoutFile, Simulated and
 * NoMonthsGraph share one image. Any other value throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Desktop.WPF2D.Converter.JsonTransfer
{
    class ErrorTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This is an unboxing cast. A null value or a value of a different type throws here
            // instead of falling back to an image.
            var errorType = (ErrorType)value;
            string uri;
            switch (errorType)
            {
                case ErrorType.NoSimulationButFile: uri = ProgramManagement.Paths.ImageInfoPath; break;
                case ErrorType.NoSimulationWarning: uri = ProgramManagement.Paths.ImageWarnungPath; break;
                case ErrorType.NoSimulation: uri = ProgramManagement.Paths.ImageFehlerPath; break;
                case ErrorType.NoSimulationWithoutFile:
                case ErrorType.Simulated:
                case ErrorType.NoMonthsGraph: uri = ProgramManagement.Paths.ImageKeineSimulationPath; break;
                // A new ErrorType member must get a case here, or it throws at bind time.
                default: throw new ArgumentOutOfRangeException();
            }

            // new Uri(string) accepts only an absolute URI, so each configured path must be
            // absolute or the constructor throws.
            return new System.Windows.Media.Imaging.BitmapImage(new Uri(uri));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
