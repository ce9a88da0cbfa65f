namespace BravoMex.PV.Main.MVVM.Models
{
    /// <summary>
    /// Represents the properties of a message box with an optional hyperlink.
    /// </summary>
    public class MessageBoxWithHyperLinkModel
    {
        private readonly string _text;
        private readonly string _caption;
        private readonly System.Windows.MessageBoxButton _button;
        private readonly System.Windows.MessageBoxImage _image;
        private readonly System.Windows.MessageBoxResult _defaultResult;
        private readonly System.Windows.MessageBoxOptions _options;
        private readonly MessageBoxHyperLink _hyperLink;
        private System.Windows.MessageBoxResult _result;

        /// <summary>
        /// Gets the text of the message box.
        /// </summary>
        public string Text
        {
            get { return _text; }
        }

        /// <summary>
        /// Gets the caption of the message box.
        /// </summary>
        public string Caption
        {
            get { return _caption; }
        }

        /// <summary>
        /// Gets the button of the message box.
        /// </summary>
        public System.Windows.MessageBoxButton Button
        {
            get { return _button; }
        }

        /// <summary>
        /// Gets the image of the message box.
        /// </summary>
        public System.Windows.MessageBoxImage Image
        {
            get { return _image; }
        }

        /// <summary>
        /// Gets the default result of the message box.
        /// </summary>
        public System.Windows.MessageBoxResult DefaultResult
        {
            get { return _defaultResult; }
        }

        /// <summary>
        /// Gets the options of the message box.
        /// </summary>
        public System.Windows.MessageBoxOptions Options
        {
            get { return _options; }
        }

        /// <summary>
        /// Gets the hyperlink of the message box.
        /// </summary>
        public MessageBoxHyperLink HyperLink
        {
            get { return _hyperLink; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageBoxWithHyperLinkModel"/> class.
        /// </summary>
        /// <param name="text">The text of the message box.</param>
        /// <param name="caption">The caption of the message box.</param>
        /// <param name="button">The button of the message box.</param>
        /// <param name="image">The image of the message box.</param>
        /// <param name="defaultResult">The default result of the message box.</param>
        /// <param name="options">The options of the message box.</param>
        /// <param name="hyperLink">The hyperlink of the message box.</param>
        public MessageBoxWithHyperLinkModel(
            string text,
            string caption,
            System.Windows.MessageBoxButton button,
            System.Windows.MessageBoxImage image,
            System.Windows.MessageBoxResult defaultResult,
            System.Windows.MessageBoxOptions options,
            MessageBoxHyperLink hyperLink)
        {
            // Result starts as Cancel, so a dialog that is closed without any button being pressed
            // reports Cancel rather than the enum's default value of None.
            _result = System.Windows.MessageBoxResult.Cancel;

            // All fields except the result are readonly and are set only here, so the message box
            // content cannot change after construction.
            _text = text;
            _caption = caption;
            _button = button;
            _image = image;
            _defaultResult = defaultResult;
            _options = options;
            // The hyperlink is stored as given, with no null check, so any consumer that reads
            // HyperLink has to handle a null value itself.
            _hyperLink = hyperLink;
        }

        /// <summary>
        /// Gets or sets the result of the message box.
        /// </summary>
        public System.Windows.MessageBoxResult Result
        {
            // Result is the only mutable member, which lets the dialog write back the button the
            // user chose.
            get { return _result; }
            set { _result = value; }
        }
    }
}
