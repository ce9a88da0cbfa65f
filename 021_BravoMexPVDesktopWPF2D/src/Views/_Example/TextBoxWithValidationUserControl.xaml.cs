/*
 * Sample text input control that checks the bound MyE0 value through IDataErrorInfo. WPF binding
 * validation asks the indexer about a property. For MyE0, the indexer pulls a fresh ErrorMSG from
 * its binding, raises a change for ErrorMSG, and turns a non-empty message into the error text
 * shown in the input. HasError records the result of that latest check.
 */
using System.ComponentModel;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace BravoMex.PV.Desktop.WPF2D.Views._Example
{
    /// <summary>
    /// Beispiel-Texteingabefeld mit Validierung
    ///    * http://www.codeproject.com/Tips/556154/WPF-TextBox-with-Validation
    ///    * WPF: How Do I Implement the IDataErrorInfo Interface to Provide Validation Cues
    ///           http://www.codeproject.com/Articles/79763/WPF-How-Do-I-Implement-the-IDataErrorInfo-Interf?msg=4309641
    ///    * Validation in .NET 3.5 Using the IDataErrorInfo Interface
    ///           http://www.codeproject.com/Articles/28359/Validation-in-NET-3-5-Using-the-IDataErrorInfo-Int
    ///    * WPF IDataErrorInfo Validation / Placing your validaton in the model
    ///           http://www.codeproject.com/Articles/140042/WPF-IDataErrorInfo-Validation-Placing-your-validat
    /// </summary>
    public partial class TextBoxWithValidationUserControl : INotifyPropertyChanged, IDataErrorInfo
    {
        /// <summary>
        /// This is the value under validation, and it defaults to 0.0. The indexer only produces an
        /// error for this property's name.
        /// </summary>
        public static readonly DependencyProperty MyE0Property =
           DependencyProperty.Register(MYE0_PROPERTY_NAME,
                                       typeof(double),
                                       typeof(TextBoxWithValidationUserControl),
                                       new PropertyMetadata(0.0));

        /// <summary>
        /// The error text defaults to empty, which the indexer reads as valid.
        /// </summary>
        public static readonly DependencyProperty ErrorMSGProperty =
           DependencyProperty.Register(ERRORMSG_PROPERTY_NAME,
                                       typeof(string),
                                       typeof(TextBoxWithValidationUserControl),
                                       new PropertyMetadata(string.Empty));


        #region Properties

        public double MyE0
        {
            get { return (double)GetValue(MyE0Property); }
            set { SetValue(MyE0Property, value); }
        }

        public string ErrorMSG
        {
            get { return (string)GetValue(ErrorMSGProperty); }
            set { SetValue(ErrorMSGProperty, value); }
        }


        #endregion Properties


        #region Constructor

        public TextBoxWithValidationUserControl()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region IDataErrorInfo

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propName)
        {
            // Resetting HasError here means that raising any change clears the flag until the
            // indexer computes it again.
            HasError = false;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
        }

        /// <summary>
        /// WPF calls this with a property name and treats an empty result as valid.
        /// </summary>
        public string this[string property]
        {
            get
            {
                var stringBuilder = new StringBuilder();

                switch (property)
                {
                    case MYE0_PROPERTY_NAME:
                        // ErrorMSG must have a binding here, because GetBindingExpression returns
                        // null when the property is not bound.
                        this.GetBindingExpression(ErrorMSGProperty).UpdateTarget(); // update ErrorMSG

                        NotifyPropertyChanged(ERRORMSG_PROPERTY_NAME);

                        // A null ErrorMSG also counts as an error, since only the exact empty
                        // string passes.
                        HasError = ErrorMSG != string.Empty;
                        if (HasError)
                        {
                            stringBuilder.AppendLine("FEHLER:");
                            // For example, ErrorMSG "too large" gives "FEHLER:" and "too large",
                            // each followed by a line break.
                            stringBuilder.AppendLine(ErrorMSG);
                        }
                        break;
                    default:
                        break;
                }

                // Unknown property names, and a valid MyE0, both give an empty string.
                return stringBuilder.ToString();
            }
        }

        public string Error { get; set; }

        /// <summary>
        /// This is a plain property with no change notification. The indexer sets it, and
        /// NotifyPropertyChanged clears it.
        /// </summary>
        public bool HasError { get; set; }

        #endregion IDataErrorInfo

        #region DependencyProperties
        /// <summary>
        /// The indexer's switch relies on these names matching the registered dependency
        /// properties.
        /// </summary>
        private const string MYE0_PROPERTY_NAME = "MyE0";
        private const string ERRORMSG_PROPERTY_NAME = "ErrorMSG";
        #endregion DependencyProperties
    }
}
