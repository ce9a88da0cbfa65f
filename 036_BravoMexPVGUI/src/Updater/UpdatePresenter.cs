/*
 * Runs one program update pass and reports its outcome through the event handler passed to the
 * constructor. DoUpdate builds a web-client updater, wires its progress callback to
 * FormUpdateProgress, reads the update information and, with a valid licence, first checks the
 * maintenance contract, which can end the pass early. If a new version or release is available,
 * the updater performs it and its result replaces the stored one before ShowUpdateResults builds
 * the messages. IsStartUp changes behaviour throughout: at start-up the "already up to date"
 * message is suppressed and the info dialogs depend on a stored setting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuareTix.PV.Contracts;
using QuareTix.PV.Main.Updater;
using BravoMex.PV.GUI.Update;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.Infrastructure.Common.Helper;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.GUI.Updater
{
    /// <summary>
    /// Class for program updates
    /// </summary>
    class UpdatePresenter
    {
        #region Private members

        /// <summary>
        /// Form for progress information
        /// </summary>
        private FormUpdateProgress m_FormUpdateProgress = null;

        /// <summary>
        /// When true, the "no update" message is skipped and ShowInfoDialog follows the stored
        /// ShowRegistrationInfo setting.
        /// </summary>
        private bool m_IsStartUp;
        /// <summary>
        /// Event handler
        /// </summary>
        private readonly AlsavexEventHandler m_EventHandler = null;

        /// <summary>
        /// A new updater is created on each DoUpdate call.
        /// </summary>
        private UpdaterWithWebClient m_updater = null;

        #endregion Private members

        #region Public properties

        /// <summary>
        /// Gets or sets the FormUploadProgress.
        /// </summary>
        /// <value>
        /// The FormUploadProgress.
        /// </value>
        public FormUpdateProgress FormUpdateProgress
        {
            // Must be assigned before DoUpdate runs, because the progress handler calls Invoke on
            // this form.
            get { return m_FormUpdateProgress; }
            set { m_FormUpdateProgress = value; }
        }

        public bool IsStartUp
        {
            get { return m_IsStartUp; }
            set { m_IsStartUp = value; }
        }
        #endregion Public properties

        #region Private properties
        /// <summary>
        /// Passed to the maintenance info dialog as its shop link.
        /// </summary>
        private string OnlineShopUrl
        {
            get { return Resources.RS_OnlineshopUrl; }
        }
        #endregion Private properties

        #region Public methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="alsavex_EventHandler">The alsavex_ event handler.</param>
        /// <param name="isStartUp">if set to <c>true</c> [is start up].</param>
        public UpdatePresenter(AlsavexEventHandler alsavex_EventHandler, bool isStartUp)
        {
            IsStartUp = isStartUp;
            m_EventHandler = alsavex_EventHandler;

        }

        /// <summary>
        /// Shows the update results.
        /// </summary>
        /// <param name="updateInfo">The update info.</param>
        public void ShowUpdateResults(UpdateInfo updateInfo)
        {
            // Check if update information could not be downloaded
            if (updateInfo.Result == UpdateResult.NOT_POSSIBLE_NO_CONNECTION)
            {
                var lstInfos = new List<string>();

                // With no connection, exactly two lines are reported: no internet and update not
                // possible.
                lstInfos.Add(Resources.RS_KeineVerbindungZumInternetVorhanden + TextHelper.NewLine);
                lstInfos.Add(Resources.RS_ProgrammUpdateNichtMoeglich + TextHelper.NewLine);

                // Messages reach the GUI only through the event handler given to the constructor.
                m_EventHandler(this, new AlsavexEventArgs(lstInfos));
            }
            else
            {
                if (!updateInfo.Success)
                {
                    // A failed check reports a single line holding the updater's MessageUrl.
                    m_EventHandler(this, new AlsavexEventArgs(new List<String>() { updateInfo.MessageUrl }));
                }
                else
                {
                    //Update was sucessfull

                    #region Kein Update notwendig
                    if (updateInfo.Result == UpdateResult.MAINTENANCE_OVER || updateInfo.Result == UpdateResult.LISCENCE_EXCEEDED)
                    {
                        // Keine Update erforderlich
                    }
                    else if (updateInfo.Result == UpdateResult.NO_UPDATE && updateInfo.Result != UpdateResult.USER_CANCEL
                    && !IsStartUp)
                    {
                        // Reached only when the result is NO_UPDATE and this is not a start-up
                        // check. Other successful results produce no message here.
                        var lstInfos = new List<string>();

                        // Puts the product name in place of the placeholder token in the resource
                        // text.
                        var message = Resources.RS_DieInstallierteVersionVonPVSOLIstAufDemNeuestesStand.Replace("cpvsol_innovation", ProgramManagement.AppInfo.ProductName);
                        lstInfos.Add(message);

                        m_EventHandler(this, new AlsavexEventArgs(lstInfos));
                    }
                }
                #endregion Kein Update notwendig
            }
        }

        private void ShowInfoDialog(UpdateInfo updateInfo, string message, bool isCritical)
        {
            // At start-up the stored setting decides whether to show the dialog. A check the user
            // started always shows it.
            bool showRegInfo = ProgramManagement.Ini.GuiProperties.ShowRegistrationInfo;
            if (!IsStartUp)
                showRegInfo = true;

            if (showRegInfo)
            {
                var frm = new FormLmMaintainInfos(message, OnlineShopUrl, updateInfo.MessageUrl, IsStartUp, isCritical, !ProgramManagement.Lm.IsTimeversion);
                frm.ShowDialog();

                // The stored setting is overwritten after every shown dialog, including ones the
                // user started, so ticking "do not show again" also affects later start-up checks.
                ProgramManagement.Ini.GuiProperties.ShowRegistrationInfo = !frm.DoNotShowAgain;

                frm.Dispose();
            }
        }

        /// <summary>
        /// Returns false only when maintenance has expired, and then sets the result to
        /// MAINTENANCE_OVER so that DoUpdate stops. Otherwise it may show warnings and returns
        /// true.
        /// </summary>
        private bool InformMaintenance(UpdateInfo c)
        {
            var maintenanceDate = ProgramManagement.Lm.MaintenanceDate;

            //Wartungsvertragsablauf auslesen
            //(-1) wenn date1 < date2     (0) wenn  date1 = date2      (+1) wenn date1 > date2 
            if (DateTime.Compare(maintenanceDate.Date, DateTime.Now.Date) <= 0)
            {
                // Maintenance expired to date
                ShowInfoDialog(c, string.Format(Resources.RS_UpdateMsgWartung1, maintenanceDate.ToShortDateString()), true);

                //Wenn das Wartungsvertrag abgelaufen ist, wird ein Programm-Update verhindert
                c.Result = UpdateResult.MAINTENANCE_OVER;
                // Returning here skips the time-licence warning below.
                return false;
            }
            else
            {
                //Warntungsvertrag wird regelmäßig wenn 30 Tage vorher abgelaufen ist|
                TimeSpan span = maintenanceDate.Date - DateTime.Now.Date;
                // Here span.Days is at least 1, because dates on or before today are handled
                // above. Example: a contract ending in 12 days shows 12 with the plural word.
                if (span.Days <= 30)
                {
                    // The singular word is used only when exactly one day is left.
                    string text = (span.Days == 1) ? Resources.RS_Tag : Resources.RS_Tagen;

                    ShowInfoDialog(c, String.Format(Resources.rs_UpdatePresenterWartung2, span.Days, text), false);
                }
            }

            // Zeitversion: 5 - 1 Tag/e vor Ende der Zeitlizenz
            if (!ProgramManagement.Lm.IsNetworkVersion && ProgramManagement.Lm.IsTimeversion)
            {
                // Only for non-network time licences, and only when fewer than 30 days remain.
                if (ProgramManagement.Lm.TimeVersionTime < 30)
                {
                    // Zeitversion: 5 - 1 Tag/e vor Ende der Zeitlizenz
                    int nDays = ProgramManagement.Lm.TimeVersionTime;
                    ShowInfoDialog(c, String.Format(Resources.RS_Zeitversion1, nDays), false);
                }
            }

            return true;
        }

        /// <summary>
        /// Update the PV*SOL program
        /// </summary>
        public void DoUpdate()
        {
            // Uses the current time and the start-up flag for this pass.
            m_updater = new UpdaterWithWebClient(DateTime.Now, IsStartUp);

            // Progress messages from the updater are shown through x_UpdateProgress.
            m_updater.UpdateProgressEvent = x_UpdateProgress;

            m_updater.FormUpdateDialog = new FormUpdateDialog();
            m_updater.formUpdateProgress = FormUpdateProgress;
            m_updater.FormDownloadProgress = new FormDownloadProgress();

            // The update information is read before the maintenance check, so InformMaintenance
            // can pass its MessageUrl to the dialog.
            UpdateInfo updateInfo = m_updater.ReadUpdateInformation();

            #region Wartungsvertrag
            //Only check for maintenace if valid lisence
            if (ProgramManagement.Lm.IsValidLisence)
            {
                // When maintenance has expired, DoUpdate returns without calling
                // ShowUpdateResults, so the event handler gets no message for this pass.
                if (!InformMaintenance(updateInfo)) return;
            }
            #endregion Wartungsvertrag

            #region Wartungsvertrag prüfen und anzeigen

            if (updateInfo.NewVersionAvailable || updateInfo.NewReleaseAvailable)
            {
                // The outcome of the actual update replaces the result read earlier, and
                // ShowUpdateResults then reports on it.
                updateInfo.Result = m_updater.UpdateReleaseOrNewVersion();
            }

            ShowUpdateResults(updateInfo);
            #endregion Infotest bereit
        }

        #endregion Public methods

        #region Ereignisse

        /// <summary> 
        /// Shows the progress messages of the update in the progress dialog
        /// </summary>
        private void x_UpdateProgress(object sender, AlsavexUpdateEventArgs e)
        {
            // Invoke runs the block on the form's UI thread and waits for it to finish. The first
            // progress message opens the dialog if it is not visible yet.
            FormUpdateProgress.Invoke(
                     new MethodInvoker(() =>
                     {
                         if (!FormUpdateProgress.IsDialogVisible)
                             FormUpdateProgress._ShowDialog();

                         FormUpdateProgress.AddUpdateInfos(e.Messages);
                     }));

            // Lets pending window messages be processed so the progress dialog can repaint while
            // the update continues.
            System.Windows.Forms.Application.DoEvents();
        }

        #endregion Ereignisse
    }
}
