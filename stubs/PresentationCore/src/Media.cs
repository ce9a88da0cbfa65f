// Stand-in for WPF's PresentationCore (System.Windows.Media) under Mono, which has no WPF: the
// brushes and colours the program builds at start (ProgramManagement's colour controller).
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows.Media
{
    public abstract class Brush
    {
    }

    public sealed class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromRgb(byte r, byte g, byte b)
        {
            return new Color { A = 255, R = r, G = g, B = b };
        }
    }
}

namespace System.Windows
{
    // Types of the view models' fields: the IoC container scans the main library and the program,
    // which loads their classes.
    public enum Visibility
    {
        Visible,
        Hidden,
        Collapsed
    }

    public enum TextDataFormat { }

    public class UIElement { public bool IsVisible => false; }
}

namespace System.Windows.Media.Imaging
{
    public abstract class BitmapSource { }
}
