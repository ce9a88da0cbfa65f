/*
 * Checks for program updates and reports the outcome in modal dialogs owned by the window passed
 * to the constructor. DoUpdate creates an updater and reads the update information; for a valid
 * license, CheckMaintainance runs first and can show maintenance notices and stop the run. If a
 * new version or release is offered, the updater performs the update and its result replaces the
 * stored result. ShowUpdateResults then turns that result into a message. IsStartUp marks a check
 * made at program start; it hides the "up to date" notice and lets the saved ShowRegistrationInfo
 * setting decide whether maintenance notices appear.
 */
using BravoMex.Infrastructure.Shared;

namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    using BravoMex.Infrastructure.Resources.Properties;
    using BravoMex.PV.Main.ProgramManagement;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using QuareTix.PV.Main.Updater;
    using Program = BravoMex.PV.Main.ProgramManagement.ProgramManagement;


    internal class UpdatePresenter
    {
        /// <summary>
        /// Owner window for every modal dialog opened here, so each dialog stays in front of it.
        /// </summary>
        private readonly IWin32Window updateDialogOwner;

        private bool m_isStartUp;

        public bool IsStartUp
        {
            get { return m_isStartUp; }
            set { m_isStartUp = value; }
        }

        /// <summary>
        /// Replaced by a new instance on every DoUpdate call.
        /// </summary>
        private UpdaterWithWebClient m_updater;

        private string OnlineStoreUrl => Resources.RS_OnlineshopUrl;

        public UpdatePresenter(bool isStartUp, IWin32Window updateDialogOwner)
        {
            this.updateDialogOwner = updateDialogOwner;
            this.IsStartUp = isStartUp;
        }
        /// <summary>
        /// Zeigt die Updateinformationen an. 
        /// </summary>
        /// <param name="updateInfo"></param>
        public void ShowUpdateResults(UpdateInfo updateInfo)
        {

            // Checked before Success, so a missing connection gets its own two-line notice
            // whatever Success holds.
            if (updateInfo.Result == UpdateResult.UD_NoInternetConnection)
            {
                // Es besteht keine Internetverbindung;
                var message = new List<string>
                {
                    Resources.RS_KeineVerbindungZumInternetVorhanden +  "!",
                    Resources.RS_ProgrammUpdateNichtMoeglich + "!"
                };

                ShowMessages(message);

                return;
            }
            // On failure, MessageUrl carries the error text rather than a link.
            if (!updateInfo.Success)
            {
                //Fehler das normale MessageUrl wird benutzt um die Fehlermeldung mit..anzuzeigen
                ShowMessages(new List<string> { updateInfo.MessageUrl });
                return;
            }

            // Aborted or cancelled runs end without any message.
            if (updateInfo.Result == UpdateResult.UD_ABORT || updateInfo.Result == UpdateResult.UD_CANCEL)
            {
                return;
            }

            // The notice is only shown for a manual check; its placeholder token is replaced by
            // the product name.
            if (updateInfo.Result == UpdateResult.UD_DATABASE_IS_UPTODATE && updateInfo.Result != UpdateResult.UD_INSTALL &&
                !IsStartUp)
            {
                string installedVersionErrorMessage = Resources.RS_DieInstallierteVersionVonPVSOLIstAufDemNeuestesStand;
                installedVersionErrorMessage = installedVersionErrorMessage.Replace(Resources.RS_LPPNEDLLPPPN, Program.AppInfo.ProductName);

                ShowMessages(new List<string> { installedVersionErrorMessage });
            }

        }

        /// <summary>
        /// Joins all messages with '|' into one string for the form, e.g. ["A!", "B!"] becomes
        /// "A!|B!"; an empty collection opens no dialog, because Aggregate needs at least one
        /// element.
        /// </summary>
        private void ShowMessages(IReadOnlyCollection<string> messages)
        {
            if (messages.Count > 0)
            {
                var f = new FormSimpleMessage();
                f.SetMessages(messages.Aggregate((i, j) => i + "|" + j));
                f.ShowDialog(updateDialogOwner);
                f.Dispose();
            }
        }

        /// <summary>
        /// Outside startup the dialog is always shown; at startup it is shown only if the saved
        /// setting allows it. The shop/update option is enabled only for a non-time license when
        /// updateAllowed is true.
        /// </summary>
        private void ShowMaintainInfos(UpdateInfo updateInfo, string maintenanceText, bool messageBeforMaintenance, bool updateAllowed)
        {
            //Infos mit LicenseInfos update 
            var showRegistrationInfo = Program.Ini.GuiProperties.ShowRegistrationInfo;
            if (!IsStartUp)
            {
                showRegistrationInfo = true;
            }

            if (showRegistrationInfo)
            {
                var f = new FormLmMaintainInfos(maintenanceText,

                     OnlineStoreUrl,

                     updateInfo.MessageUrl,

                     IsStartUp,

                     messageBeforMaintenance,

                     !Program.Lm.IsTimeversion && updateAllowed);

                f.ShowDialog(updateDialogOwner);
                // The checkbox result is written back inverted, even when the dialog was forced
                // open by a manual check.
                Program.Ini.GuiProperties.ShowRegistrationInfo = !f.DoNotShowAgain;

                f.Dispose();
            }
        }

        /// <summary>
        /// Returns false when maintenance has expired, after showing the notice and setting
        /// UD_ABORT, so DoUpdate stops before any download; otherwise it may warn about upcoming
        /// expiry and returns true.
        /// </summary>
        private bool CheckMaintainance(UpdateInfo updateInfo)
        {

            var maintenancDate = Program.Lm.MaintenanceDate;
            var maintenanceInfoLink = updateInfo.MessageUrl.Equals(string.Empty); ;

            // A result of zero or less means the maintenance date is today or earlier, which
            // counts as expired.
            if (System.DateTime.Compare(maintenancDate.Date, System.DateTime.Now.Date) <= 0)
            {
                //Wartung ist abgelaufen
                var updateAllowed = true;

                var message = new System.Text.StringBuilder();

                message.Append(
                    Resources.RS_Spaces + string.Format(
                        Resources.RS_IhreSoftwareWartungIstSeitDem_abgelaufen, maintenancDate.ToShortDateString()) +
                    Resources.RS_GreaterSign);
                message.Append("\n\n");

                message.Append("\n");
                if (!updateInfo.NewReleaseAvailable && !updateInfo.NewVersionAvailable)
                {
                    //software Pakets sind am neusten
                    message.Append(Resources.RS_EinUpdateDerDatenbankOderDesProgrammsIstLeiderNichtMehrMoeglich + " " +
                                   Resources.RS_SieKoennenDieWartungFuerIhreLizenzInUnseremOnlineShopVerlaengern);
                    message.Append("\n\n");
                    message.Append(Resources.RS_DieSoftwareWartungUmfasstSaemtlicheProgrammUndDatenbankupdates_soArbeitenSieKuenftig);
                }
                else if (updateInfo.ReleaseOrNewVersionDownloadUrl.Contains(Program.AppInfo.Major))
                {
                    //Die wartung ist abgelaufen, es liegt jedoch ein Soft Paket mit der gleichen Major Version vor.
                    message.Append(Resources.RS_EinUpdateDerDatenbankOderDesProgrammsIstLeiderNichtMehrMoeglich + " " +
                                   Resources.RS_SieKoennenDieWartungFuerIhreLizenzInUnseremOnlineShopVerlaengern);
                    message.Append("\n\n");
                    message.Append(Resources.RS_DieSoftwareWartungUmfasstSaemtlicheProgrammUndDatenbankupdates_soArbeitenSieKuenftig);
                }
                else
                {
                    //updates aus älteren Versionen sind nicht installierbar

                    bool isCurrentMinorUpdateReleased = true;

                    // The file name of the download URL is split at underscores and its
                    // second-to-last part is read as the next version number, e.g. "Setup_12_3"
                    // gives ["Setup", "12", "3"] and 12.
                    string[] urlParts = System.IO.Path.GetFileNameWithoutExtension(updateInfo.ReleaseOrNewVersionDownloadUrl)
                        .Split(new[] { '_' });

                    if (urlParts.Length > 1)
                    {
                        int nextMinorVersion;
                        // The installed major counts as upgradable if it is one to four below that
                        // number: for 12, majors 11, 10, 9 and 8 qualify. With fewer than two
                        // parts or a non-numeric part, the flag stays true.
                        if (int.TryParse(urlParts[urlParts.Length - 2], out nextMinorVersion))
                        {
                            isCurrentMinorUpdateReleased = new[]
                                    {nextMinorVersion - 1, nextMinorVersion - 2, nextMinorVersion - 3, nextMinorVersion - 4}
                                    .Any(v => v == int.Parse(Program.AppInfo.Major));
                        }
                    }

                    if (isCurrentMinorUpdateReleased)
                    {
                        message.Append(Resources.RS_EinUpdateDerDatenbankOderDesProgrammsIstLeiderNichtMehrMoeglich + " " +
                                   Resources.RS_ImOnlineshopKoennenSieEinUpdateVonIhrerJetzigenVersionAufDieAktuelleProgrammversionBestellen_umIhreLizenzZuAktualisieren);
                    }
                    else
                    {
                        message.Append(Resources.RS_LeiderIstIhreLizenzNichtMehrUpdatefaehig + " " +
                       Resources.RS_BitteKontaktierenSieUnserVertriebsteamUnter_sales_bravomex_com_umEinAngebotFuerDieAktuelleProgrammversionZuErhalten);

                        // Disables the shop/update option in the maintenance dialog.
                        updateAllowed = false;
                    }
                }
                
                ShowMaintainInfos(updateInfo, message.ToString(), true, updateAllowed);
                // Marks the run as aborted; returning false makes DoUpdate return before updating
                // or reporting.
                updateInfo.Result = UpdateResult.UD_ABORT;
                return false;
            }

            // The expired case has already returned here, so this is at least 1.
            int dayUntilExpire = (maintenancDate.Date - System.DateTime.Now.Date).Days;
            
            // Warns from 30 days down to 1; exactly one day uses the singular word, e.g. 1 gives
            // RS_Tag and 5 gives RS_Tagen.
            if (dayUntilExpire <= 30)
            {
                string days = (dayUntilExpire == 1
                    ? Resources.RS_Tag
                    : Resources.RS_Tagen);

                var message = new System.Text.StringBuilder();

                message.Append(Resources.RS_Spaces + string.Format(
                                   Resources.RS_IhreSoftwareWartungLaeuftIn__ab, dayUntilExpire, days) +
                               Resources.RS_GreaterSign);

                message.Append("\n\n");

                message.Append("\n");
                message.Append(Resources.RS_SieKoennenDieWartungFuerIhreLizenzInUnseremOnlineShopVerlaengern);

                ShowMaintainInfos(updateInfo, message.ToString(), false, true);

            }

            // Only for time-limited licenses that are not network versions; fewer than 30
            // remaining days triggers a notice with the update option turned off.
            if (Program.Lm.IsNetworkVersion == false && Program.Lm.IsTimeversion)
            {
                if (Program.Lm.TimeVersionTime < 30)
                {
                    //Läuft bald ab

                    dayUntilExpire = Program.Lm.TimeVersionTime;

                    ShowMaintainInfos(updateInfo, string.Format(Resources.RS_Zeitversion1,dayUntilExpire), false, false);
                }
            }

            // Warnings do not block the update; the run continues.
            return true;
        }


        public void DoUpdate()
        {
            // Each call builds a fresh updater with the current time, the startup flag and new
            // dialog forms.
            m_updater = new UpdaterWithWebClient(System.DateTime.Now, IsStartUp)
            {
                FormUpdateDialog = new FormUpdateDialog(),
                FormDownloadProgress = new FormDownloadProgress()
            };

            UpdateInfo updateInfo = m_updater.ReadUpdateInformation();

            // Maintenance is checked only for a valid license; otherwise the flow goes straight to
            // the update.
            if (Program.Lm.IsValidLisence)
            {
               
                if (!CheckMaintainance(updateInfo))
                {
                    return;
                }
            }
             
            if (updateInfo.NewVersionAvailable || updateInfo.NewReleaseAvailable)
            {
                // The updater's result overwrites the read result, so ShowUpdateResults reports
                // the outcome of the update itself.
                updateInfo.Result = m_updater.UpdateReleaseOrNewVersion(updateDialogOwner);
            }

            ShowUpdateResults(updateInfo);
        }
    }
}
