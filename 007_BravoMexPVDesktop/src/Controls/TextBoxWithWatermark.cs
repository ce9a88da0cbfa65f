/*
 * Adds two dependency properties to a TextBox, a watermark text and the brush to draw it with, so
 * a control template can bind to them. The static constructor makes the control look up its
 * default style by this type rather than by TextBox.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BravoMex.PV.Desktop.Controls
{
    public class TextBoxWithWatermark : TextBox
    {
        /// <summary>
        /// The default is an empty string, so no watermark text is shown until one is set.
        /// </summary>
        public static readonly DependencyProperty WatermarkTextProperty =
            DependencyProperty.Register("WatermarkText", typeof(string), typeof(TextBoxWithWatermark), new UIPropertyMetadata(string.Empty));

        /// <summary>
        /// The default is the shared gray brush from Brushes.
        /// </summary>
        public static readonly DependencyProperty WatermarkForegroundProperty =
            DependencyProperty.Register("WatermarkForeground", typeof(Brush), typeof(TextBoxWithWatermark), new UIPropertyMetadata(Brushes.Gray));

        static TextBoxWithWatermark()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TextBoxWithWatermark), new FrameworkPropertyMetadata(typeof(TextBoxWithWatermark)));
        }

        public TextBoxWithWatermark() { }

        /// <summary>
        /// The wrapper goes through GetValue and SetValue, so styles and bindings that target the
        /// dependency property apply.
        /// </summary>
        public string WatermarkText
        {
            get => (string)GetValue(WatermarkTextProperty);
            set => SetValue(WatermarkTextProperty, value);
        }

        public Brush WatermarkForeground
        {
            get => (Brush)GetValue(WatermarkForegroundProperty);
            set => SetValue(WatermarkForegroundProperty, value);
        }
    }
}
