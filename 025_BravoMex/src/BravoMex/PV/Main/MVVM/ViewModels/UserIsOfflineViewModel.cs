/*
 * Supplies the window shown when the user is offline. It provides the welcome image path, the
 * database API URL and readable publish dates for the online and offline databases. It also
 * reports whether those two dates differ. Each getter reads its source again on every access, so
 * no value is cached. The checkbox command stores the inverse of the checked state in
 * ShowUserIsOfflineWindow.
 */
using System;
using System.Globalization;
using GalaSoft.MvvmLight.CommandWpf;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main.ProgramManagement;
using static BravoMex.PV.Main.Controller.Database;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class UserIsOfflineViewModel : AlsavexViewModelBase
    {
        public UserIsOfflineViewModel() : base(PublicViewId.UserIsOfflineWindow, true)
        {
        }

        public string ImageSource
        {
            get { return ProgramManagement.ProgramManagement.Paths.ImageLeftWelcomePagePath; }
        }

        public string PublishDateOnline
        {
            get { return CreateReadablePublishDate(ProgramManagement.ProgramManagement.Ini.Db.OnlineDb.LastUpdated); }
        }

        public string PublishDateOffline
        {
            // The null-conditional yields null when no offline metadata exists, and
            // CreateReadablePublishDate then shows "-".
            get { return CreateReadablePublishDate(Controller.Database.Controller.GetLatestPublishMetadataOfflineDb()?.PublishDate); }
        }

        public string DbApiUrl
        {
            get { return ProgramManagement.ProgramManagement.AppInfo.DbApiUrl; }
        }

        /// <summary>
        /// Returns true when either date is missing.
        /// </summary>
        public bool DeviationOnlineOffline
        {
            get
            {
                DateTime? onlineDbDateTime = ProgramManagement.ProgramManagement.Ini.Db.OnlineDb.LastUpdated;
                DateTime? offlineDbDateTime = Controller.Database.Controller.GetLatestPublishMetadataOfflineDb()?.PublishDate;
                if (offlineDbDateTime.HasValue && onlineDbDateTime.HasValue)
                {
                    
                    // Rebuilding each value from year to second drops fractional seconds before
                    // comparing. Example: 10:15:30.700 and 10:15:30.200 count as equal, while
                    // 10:15:30 and 10:15:31 differ.
                    DateTime offlineDbDateTimeClear = new DateTime(offlineDbDateTime.Value.Year,offlineDbDateTime.Value.Month,offlineDbDateTime.Value.Day,offlineDbDateTime.Value.Hour,offlineDbDateTime.Value.Minute,offlineDbDateTime.Value.Second);
                    DateTime onlineDbDateTimeClear = new DateTime(onlineDbDateTime.Value.Year,onlineDbDateTime.Value.Month,onlineDbDateTime.Value.Day,onlineDbDateTime.Value.Hour,onlineDbDateTime.Value.Minute,onlineDbDateTime.Value.Second);

                    bool isDifferent = !offlineDbDateTimeClear.Equals(onlineDbDateTimeClear);
                    return isDifferent;
                }

                return true;
            }
        }


        public System.Windows.Input.ICommand CheckBoxClickedCommand
        {
            // Ticking the box stores false in ShowUserIsOfflineWindow, and clearing it stores
            // true.
            get { return new RelayCommand<bool>(@checked => ProgramManagement.ProgramManagement.Ini.GuiProperties.ShowUserIsOfflineWindow = !@checked); }
        }

        private string CreateReadablePublishDate(DateTime? publishDate)
        {
            if (!publishDate.HasValue)
            {
                return "-";
            }

            DateTime dateTime = publishDate.Value;
            // ToLocalTime treats a value with Unspecified kind as UTC and leaves a Local one
            // unchanged. The result is then formatted with the current UI culture.
            dateTime = dateTime.ToLocalTime();
            return dateTime.ToString(CultureInfo.CurrentUICulture);
        }
    }
}
