/*
 * Converts a PlanElementType into a WPF image. It asks PlanElementMapper for the element's image,
 * copies it into a GDI+ Bitmap, and builds a BitmapSource from that bitmap's HBITMAP handle.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.PV.GUI.Compositors.Plans;

namespace BravoMex.PV.Desktop.WPF2D.Converter
{
    public class PlanElementToImageConverter : IValueConverter
    {
        private readonly PlanElementMapper _elementMapper;

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        public PlanElementToImageConverter()
        {
            _elementMapper = new PlanElementMapper();
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed PlanElementType; anything else throws on this cast.
            var type = (PlanElementType)value;
            using (var bmp = new Bitmap(_elementMapper.GetImage(type)))
            {
                // GetHbitmap allocates a GDI object that the caller owns, so the finally block
                // frees it with DeleteObject whether or not creating the BitmapSource succeeds.
                var hBitmap = bmp.GetHbitmap();
                try
                {
                    return Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                }
                finally
                {
                    DeleteObject(hBitmap);
                }
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
