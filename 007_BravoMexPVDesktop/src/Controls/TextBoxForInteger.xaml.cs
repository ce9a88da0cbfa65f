/*
 * Lets only digit characters be typed into a TextBox by cancelling any text input that contains
 * anything else.
 */
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows.Input;

namespace BravoMex.PV.Desktop.Controls
{
    /// <summary>
    /// Логика взаимодействия для TextBoxForInteger.xaml
    /// </summary>
    public partial class TextBoxForInteger : TextBox
    {
        /// <summary>
        /// Matches any non-digit run, so minus signs and decimal separators count as invalid.
        /// </summary>
        private static readonly Regex NumberValidationRegex = new Regex("[^0-9]+");

        public TextBoxForInteger()
        {
            InitializeComponent();
            PreviewTextInput += OnPreviewTextInput;
        }

        private void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Handled set to true drops the whole input: '7' passes, while '-' or '7.' do not.
            e.Handled = NumberValidationRegex.IsMatch(e.Text);
        }
    }
}
