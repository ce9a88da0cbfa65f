/*
 * Limits typing in a TextBox to digits, dots and commas. When focus leaves, every dot is turned
 * into a comma.
 */
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BravoMex.PV.Desktop.Controls
{
    /// <summary>
    /// Логика взаимодействия для TextBoxForDouble.xaml
    /// </summary>
    public partial class TextBoxForDouble : TextBox
    {
        /// <summary>
        /// Matches any run of characters other than a digit, a dot or a comma; a match means the
        /// typed text is rejected.
        /// </summary>
        private static readonly Regex NumberValidationRegex = new Regex(@"[^0-9.,]+");

        public TextBoxForDouble()
        {
            InitializeComponent();
            PreviewTextInput += OnPreviewTextInput;
            LostFocus += OnLostFocus;
        }

        private void OnLostFocus(object sender, RoutedEventArgs e)
        {
            // For example, 3.5 becomes 3,5 on losing focus, and every dot is replaced, so 1.2.3
            // becomes 1,2,3.
            Text = Text.Replace(".", ",");
        }

        private void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Setting Handled cancels the input: '5' or ',' gets through, while 'a' or '-' is
            // dropped.
            e.Handled = NumberValidationRegex.IsMatch(e.Text);
        }
    }
}
