/*
 * Supplies an info dialog with application data and handles license registration. Most properties
 * read straight from the program's settings, while the credits text is built from localized
 * prefixes and fixed lines. FileList assembles version rows: the executable, the newest online
 * database or an offline placeholder, the newest local database, then files found in the startup
 * folder and the Dlls subfolders. Activate and ChangeRegistration re-register the program. The
 * view passed to the constructor is the owner handle for the mail window and receives the
 * refreshed license data.
 */
namespace QuareTix.PV.Main
{
    using BravoMex.Infrastructure.Messenger;

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using BravoMex.Infrastructure.Common.Interfaces;
    using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
    using BravoMex.Infrastructure.Messenger.Tokens;
    using BravoMex.Infrastructure.Resources.Properties;
    using BravoMex.PV.Main.MVVM.Models;
    using BravoMex.PV.Main.ProgramManagement;
    using BravoMex.PV.Models;

    using ICompany = QuareTix.Common.ICompany;
    using ProgrammFileInfo = QuareTix.Common.ProgrammFileInfo;

    public class InfoPresenter : QuareTix.Common.IInfoPresenter
    {
        /// <summary>
        /// Used as owner handle for the mail window and to show registration values after
        /// re-registering.
        /// </summary>
        private QuareTix.Common.IInfoView view;

        /// <summary>
        /// Holds the tab index given to the constructor, stored without any range check.
        /// </summary>
        private int activeTab;

        public InfoPresenter(int tab, QuareTix.Common.IInfoView view)
        {
            this.ActiveTab = tab;
            this.view = view;
        }

        public Bitmap AppIcon
        {
            // Converts the icon to a new bitmap on every read.
            get { return ProgramManagement.AppInfo.ApplicationIcon.ToBitmap(); }
        }

        public ICompany CompanyInfo
        {
            get { return ProgramManagement.AppInfo.CompanyInfo; }
        }

        public string CopyRightOtherModules
        {
            get
            {
                // Each entry is a localized prefix followed by fixed lines joined with CRLF; blank
                // lines separate the groups.
                var res = Resources.RS_MeteodatenVon + "Ernst-Schmidt GmbH\r\n";
                res += " (www.meteoschmidt.de)\r\n";
                res += "Portfolio Meteo Consult GmbH (www.pmc-gmbh.com)\r\n";
                res += "Photoplan (www.photoplan.de)\r\n";
                res += "\r\n";
                res += Resources.RS_PLZSucheVon + "Ernst-Schmidt GmbH\r\n";
                res += "(www.meteoschmidt.de)\r\n";
                res += "\r\n";
                res += Resources.RS_PhotoplanVon + "Photoplan GmbH\r\n";
                res += "(www.photoplan.de)\r\n";
                res += "\r\n" + Resources.RS_Lizenz + "Ernst-Schmidt GmbH\r\n";

                return res;
            }
        }

        public string ImageCompanyPath => ProgramManagement.Paths.ImageCompanyPath;

        public string LicensePath => ProgramManagement.Paths.LizenzPath;

        public string ProductName => ProgramManagement.AppInfo.ProductName;

        public string ProgrammNameVersionRelease => ProgramManagement.AppInfo.ProgrammNameVersionRelease;

        public int ActiveTab
        {
            get { return this.activeTab; }
            set { this.activeTab = value; }
        }

        #region interface methods

        /// <summary>
        /// Rows come in a fixed order: executable, online database, local database, then every file
        /// found on disk.
        /// </summary>
        public List<ProgrammFileInfo> FileList()
        {
            // The version comes from the file's version resource; the date uses the current
            // culture's default format.
            var exeProgram = new ProgrammFileInfo()
            {
                Name = ProgramManagement.AppInfo.ExeName,
                Version = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion,
                ChangedDate =
                    string.Format("{0}", new FileInfo(Application.ExecutablePath).LastWriteTime)
            };

            var liste = new List<ProgrammFileInfo> { exeProgram };

            BravoMex.PV.Main.Controller.Database.Controller.GetDatabaseVersions();
            var dbVersionsFromOnlineDB = BravoMex.PV.Main.Controller.Database.Controller.GetDatabaseVersionsOnlineDb();
            // An empty online list yields a placeholder row marked offline instead of a version.
            if (dbVersionsFromOnlineDB.Any())
            {
                // With several entries sharing the highest version, First picks the earliest of
                // them.
                var newestVersionDbOnline = dbVersionsFromOnlineDB.Max(x => x.Version);
                var newestDbOnline = dbVersionsFromOnlineDB.First(x => x.Version == newestVersionDbOnline);

                liste.Add(new ProgrammFileInfo
                {
                    ChangedDate = string.Format("{0}", newestDbOnline.VersionChangedAt),
                    Version = newestDbOnline.Version.ToString(),
                    Name = BravoMex.Infrastructure.Resources.Properties.Resources.RS_OnlineDatenbanken
                });
            }
            else
            {
                liste.Add(new ProgrammFileInfo
                {
                    ChangedDate = "Offline",
                    Version = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Offline,
                    Name = BravoMex.Infrastructure.Resources.Properties.Resources.RS_OnlineDatenbanken
                });
            }

            var dbVersionsFromOfflineDB = BravoMex.PV.Main.Controller.Database.Controller.GetDatabaseVersionsOfflineDb();
            // Unlike the online branch there is no empty check, so an empty local list throws
            // InvalidOperationException here.
            var newestVersionDbOffline = dbVersionsFromOfflineDB.Max(x => x.Version);
            var newestDbOffline = dbVersionsFromOfflineDB.First(x => x.Version == newestVersionDbOffline);

            liste.Add(new ProgrammFileInfo
            {
                ChangedDate =
                    $"{newestDbOffline.VersionChangedAt}",
                Version = newestDbOffline.Version.ToString(),
                Name = "Lokale Datenbank/Local database"
            });

            // Select turns the array into a sequence so that the later Concat results can be
            // assigned to the same variable.
            var fileList = Directory.GetFiles(ProgramManagement.Paths.StartUpDir, "*.exe")
                .Select(s => s);
            fileList = fileList.Concat(Directory.GetFiles(ProgramManagement.Paths.StartUpDir, "*.dll"));
            fileList = fileList.Concat(Directory.GetFiles(ProgramManagement.Paths.StartUpDir, "*.xml"));
            var dllsDir = Path.Combine(ProgramManagement.Paths.StartUpDir, "Dlls");
            fileList = fileList.Concat(Directory.GetFiles(dllsDir, "*.dll"));
            // Only direct subfolders of Dlls are visited, and GetFiles does not descend further.
            var dirsInDllDir = Directory.GetDirectories(dllsDir);
            foreach (var dir in dirsInDllDir)
            {
                // The test matches anywhere in the full path; a path containing both words takes
                // this branch, which keeps only DLLs.
                if (dir.Contains("contour"))
                {
                    fileList = fileList.Concat(Directory.GetFiles(dir, "*.dll"));
                    continue;
                }

                if (dir.Contains("chart"))
                {
                    continue;
                }

                // Subfolders matching neither word contribute all their files, whatever the
                // extension.
                fileList = fileList.Concat(Directory.GetFiles(dir, "*.*"));
            }

            foreach (var file in fileList)
            {
                var fi = new FileInfo(file);
                var fiw = new ProgrammFileInfo
                {
                    Name = fi.Name,
                    Version = FileVersionInfo.GetVersionInfo(file).FileVersion,
                    ChangedDate = $"{fi.LastWriteTime}"
                };
                liste.Add(fiw);
            }

            return liste;
        }

        /// <summary>
        ///   Aktiviert Programm
        /// </summary>
        public void Activate()
        {
            // Validity is read before registering, so the mail window opens only when a valid
            // license becomes invalid; an already invalid one never triggers it.
            var isRegistered = ProgramManagement.Lm.IsValidLisence;

            ProgramManagement.Lm.RegisterProgram();

            // Check if program's successfully registered
            if (isRegistered && !ProgramManagement.Lm.IsValidLisence)
            {
                this.ShowSendMailWindow();
            }
        }

        private void ShowSendMailWindow()
        {
            var model = new DbUserIdsSendMailWindowModel
            {
                DbUserIds = ProgramManagement.Ini.Db.Users.ToList()
            };
            // The window is requested through the messenger with the view's handle as owner; a
            // null response shows nothing.
            var window = MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage<DbUserIdsSendMailWindowModel>(PublicViewId.DbUserIdsSendMailWindow, model, this.view.Handle));
            window?.ShowDialog();
        }

        #region IProjectInfoPresenter Members

        /// <summary>
        ///   Erneute Registrierung von der Öberfläche aufgerufen
        /// </summary>
        public void ChangeRegistration()
        {
            // Unlike Activate, this does not check validity; it always refreshes the view with the
            // new license data.
            ProgramManagement.Lm.RegisterProgram();
            this.view.SetRegistrationValues(ProgramManagement.Lm.LicenseInfo);
        }

        #endregion
        #endregion

        #region IInfoDialog Members

        /// <summary>
        /// Implemented explicitly, so it is reachable only through the interface type.
        /// </summary>
        ILmInfo QuareTix.Common.IInfoPresenter.RegistrationInfo => ProgramManagement.Lm.LicenseInfo;

        #endregion
    }
}
