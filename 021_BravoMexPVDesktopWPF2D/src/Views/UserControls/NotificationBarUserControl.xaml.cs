/*
 * Code-behind for a notification bar that takes its list of message strings through the
 * Notifications dependency property. The XAML can bind to that property, and the collection can be
 * swapped by setting the property or by a binding.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace BravoMex.PV.Desktop.WPF2D.Views.UserControls
{
    /// <summary>
    /// Interaction logic for NotificationBarUserControl.xaml
    /// </summary>
    public partial class NotificationBarUserControl : UserControl
    {
        /// <summary>
        /// The default collection is created once, when the metadata is built, so every instance
        /// with no value of its own reads that same collection.
        /// </summary>
        public static readonly DependencyProperty NotificationsProperty =
            DependencyProperty.Register(NOTIFICATIONS_PROPERTY_NAME, typeof(ObservableCollection<string>), typeof(NotificationBarUserControl), new PropertyMetadata(new ObservableCollection<string>()));

        #region Properties
        public ObservableCollection<string> Notifications
        {
            get { return (ObservableCollection<string>)GetValue(NotificationsProperty); }
            set
            {
                // Bindings and XAML call SetValue directly and skip this wrapper, so any logic
                // added here would not run for them.
                SetValue(NotificationsProperty, value);
            }
        }
        #endregion Properties


        #region Constructor
        public NotificationBarUserControl()
        {
            InitializeComponent();
        }
        #endregion Constructor


        #region DependencyProperties

        /// <summary>
        /// A const is a compile-time value, so the registration above can use it even though it is
        /// declared later. It must match the wrapper property's name.
        /// </summary>
        private const string NOTIFICATIONS_PROPERTY_NAME = "Notifications";
        #endregion DependencyProperties
    }
}
