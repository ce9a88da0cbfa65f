/*
 * Code-behind for a user control that shows a list of Notification objects. It receives them
 * through the NotificationsToDisplay dependency property and has no logic beyond loading its XAML.
 */
using BravoMex.PV.Main.MVVM.Models;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace BravoMex.PV.Desktop.WPF2D.Views.UserControls
{
    /// <summary>
    /// Interaction logic for NotificationStatusListUserControl.xaml
    /// </summary>
    public partial class NotificationStatusListUserControl : UserControl
    {
        /// <summary>
        /// The default collection is built once, when the metadata is created, so every instance
        /// left without its own value shares this one collection.
        /// </summary>
        public static readonly DependencyProperty NotificationsToDisplayProperty =
            DependencyProperty.Register(NOTIFICATIONSTODISPLAY_PROPERTY_NAME, typeof(ObservableCollection<Notification>), typeof(NotificationStatusListUserControl),
                new FrameworkPropertyMetadata(new ObservableCollection<Notification>()));


        #region Properties
        public ObservableCollection<Notification> NotificationsToDisplay
        {
            get { return (ObservableCollection<Notification>)GetValue(NotificationsToDisplayProperty); }
            // Binding updates go straight to SetValue, so this setter runs only for assignments
            // made in code.
            set { SetValue(NotificationsToDisplayProperty, value); }
        }
        #endregion Properties


        #region Constructor
        public NotificationStatusListUserControl()
        {
            InitializeComponent();
        }
        #endregion Constructor
        
        #region DependencyProperties
        /// <summary>
        /// This must stay equal to the CLR property name so that XAML bindings to
        /// NotificationsToDisplay resolve to the registered property.
        /// </summary>
        private const string NOTIFICATIONSTODISPLAY_PROPERTY_NAME = "NotificationsToDisplay";
        #endregion DependencyProperties
    }
}
