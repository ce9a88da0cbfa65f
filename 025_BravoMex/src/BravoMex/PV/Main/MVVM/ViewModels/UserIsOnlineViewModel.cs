/*
 * Supplies the window shown when the user is online. It reports whether the software maintenance
 * date has passed and gives the matching message text and the welcome image path. The checkbox
 * command stores the inverse of its checked state in ShowUserIsOnlineWindow.
 */
using GalaSoft.MvvmLight.CommandWpf;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class UserIsOnlineViewModel : AlsavexViewModelBase
    {
        public UserIsOnlineViewModel() : base(PublicViewId.UserIsOnlineWindow, true)
        {}

        public bool MaintenanceExpired
        {
            get
            {
                // Only date parts are compared, against today's UTC date. The maintenance day
                // itself still counts as valid, and expiry starts on the next UTC day.
                bool expired = ProgramManagement.ProgramManagement.Lm.MaintenanceDate.Date < System.DateTime.UtcNow.Date;
                return expired;
            }
        }

        public bool MaintenanceValid
        {
            get { return !MaintenanceExpired; }
        }

        public string MaintenanceExpiredText
        {
            // The date is passed with its time cut to midnight, and the resource string decides
            // how it is formatted.
            get { return string.Format(Resources.RS_IhreSoftwareWartungIstSeitDem_abgelaufen, ProgramManagement.ProgramManagement.Lm.MaintenanceDate.Date); }
        }

        public string ImageSource
        {
            get { return ProgramManagement.ProgramManagement.Paths.ImageLeftWelcomePagePath; }
        }

        public System.Windows.Input.ICommand CheckBoxClickedCommand
        {
            // Ticking the box stores false in ShowUserIsOnlineWindow, and clearing it stores true.
            get { return new RelayCommand<bool>(@checked => ProgramManagement.ProgramManagement.Ini.GuiProperties.ShowUserIsOnlineWindow = !@checked); }
        }
    }
}
