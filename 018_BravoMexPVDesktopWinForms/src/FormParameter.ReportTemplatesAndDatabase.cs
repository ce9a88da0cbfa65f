/*
 * Partial form code that manages report document templates and database user IDs, plus several
 * option-page handlers. Renaming or importing a template writes the result into three places: the
 * dialog's working report model, the project's report model and the ini template collection.
 * Exports serialize either the working config or a copy of the ini template to JSON. User-ID edits
 * read the grid into a list with GetUsersFromUi, change that list and rebuild the grid with
 * FillUserIdTable. Direct row moves instead set _isRearrangingUserIdRows so that
 * dgvDbUserIds_DataChanged ignores the remove and insert in between.
 */
using QuareTix.Common.Forms;
using QuareTix.Common.Forms.Helper;
using QuareTix.Common.Logger;
using QuareTix.PV.Main;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.Infrastructure;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.DB.Core.Exceptions;
using BravoMex.PV.Main;
using BravoMex.PV.Main._oldStructure;
using static BravoMex.PV.Main.Controller.Database;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Desktop.WinForms
{
    using static QuareTix.PV.Main.ProjectController;
    /// <summary>
    /// Fenster um Programmeinstellungen zu ändern
    /// </summary>
    public partial class FormParameter : Form
    {
        #region _doc_config

        private void cbEditDocumentConfig_Click(object sender, EventArgs e)
        {
            // Nothing is renamed unless the selected template also exists in the ini collection,
            // so a config that lives only in the project cannot be renamed here.
            if (ProgramManagement.Ini.Report.Templates[_getIdOfSelectedDocumentTemplate()] == null)
            {
                return;
            }

            string textBeforeChange = workingReportModel.SelectedDocumentConfig.GuiText;
            // The dialog model runs in Edit mode and is pre-filled with the current GUI text, so
            // an untouched dialog returns the same name.
            ReportTemplateEditNameWindowModel reportTemplateEditNameWindowModel = new ReportTemplateEditNameWindowModel(ReportTemplateEditNameWindowModel.ReportTemplateNameEditMode.Edit) { Name = textBeforeChange };
            var responseGetView = MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage<ReportTemplateEditNameWindowModel>(PublicViewId.ReportTemplateEditNameWindow, reportTemplateEditNameWindowModel, Handle));
            var dialogResult = responseGetView.ShowDialog();

            // A cancelled dialog or an unchanged name leaves every copy as it is.
            if (dialogResult == true)
            {
                if (textBeforeChange == reportTemplateEditNameWindowModel.Name)
                {
                    return;
                }

                // The new name is written to the dialog's report model, to the same config in the
                // project's report model and to the ini template, so all three copies show the same
                // name.
                workingReportModel.SelectedDocumentConfig.Data.Name = reportTemplateEditNameWindowModel.Name;
                // The project copy is looked up by the working model's selected id and may be
                // missing, hence the null check.
                var projectConfig = ProjectModel.ReportModel.Data.DocumentConfigCollection.FirstOrDefault(c => c.Data.Id == workingReportModel.Data.SelectedDocumentConfigId);
                if (projectConfig != null)
                {
                    projectConfig.Data.Name = reportTemplateEditNameWindowModel.Name;
                }

                var sourceTemplate = ProgramManagement.Ini.Report.Templates[_getIdOfSelectedDocumentTemplate()];

                if (sourceTemplate != null)
                {
                    sourceTemplate.Name = reportTemplateEditNameWindowModel.Name;
                }

                // The selection control is re-initialised so that it shows the new name.
                documentConfigSelection.Init(workingReportModel);
            }
        }

        private void cbImportFromFile_Click(object sender, EventArgs e)
        {
            // The file dialog is limited to JSON files; a cancelled dialog imports nothing.
            var openFileDialog = FileDialogFactory.GetOpenFileDialog(FileDialogFilter.JsonFile);

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string json = System.IO.File.ReadAllText(openFileDialog.FileName);

                try
                {
                    // Every failure below, including the validation throw, reaches the catch
                    // block, which logs the error and shows a "file could not be loaded" message.
                    var importModel = JsonConvert.DeserializeObject<ReportDocumentConfigModel>(json);

                    if (importModel != null)
                    {
                        // A template with Guid.Empty as its id, or with no content items, is
                        // rejected, because the id is the key that matches it with ini and project
                        // entries. For example, a file whose Id is all zeros with 5 items still
                        // fails.
                        if (importModel.Data.Id == Guid.Empty || !importModel.Data.ReportContentItems.Any())
                        {
                            throw new Exception($"Can't import this Template, because the imported Template Id is empty or the ReportContentItems Collection is empty ({importModel.Data.Id}, {importModel.Data.ReportContentItems.Count}).");
                        }

                        Guid id = importModel.Data.Id;

                        // A non-null result means a template with the same id is already
                        // installed, so the user has to confirm overwriting it.
                        IReportDocumentConfig? currentTemplateInIni = ProgramManagement.Ini.Report.Templates[id];
                        if (currentTemplateInIni != null)
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.AppendLine(Resources.RS_DieZuImportierendeVorlageIstBereitsInIhrenVorlagenEnthalten);
                            sb.AppendLine(Resources.RS_Vorlage + ": " + currentTemplateInIni.GuiText);
                            sb.AppendLine();
                            sb.AppendLine(Resources.RS_MoechtenSieDieVorhandeneVorlageUeberschreiben);

                            var result = AlsavexMessageBox.Show(this, sb.ToString(), Resources.RS_VorlageAusDateiImportieren, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (result == DialogResult.No)
                            {
                                return;
                            }

                            // When overwriting, the installed template keeps its current name,
                            // even if the file carries a different one.
                            if (importModel.Data.Name != currentTemplateInIni.Name)
                            {
                                importModel.Data.Name = currentTemplateInIni.Name;
                            }
                        }

                        // A fresh ini config is built from the default content items and then
                        // overlaid with the imported data. That merged result is copied into a new
                        // project model, and all three targets are filled from that model.
                        IReportDocumentConfig newIniConfig = ProgramManagement.Ini.Report.Templates.CreateNewWithDefaultContentItems(id);
                        newIniConfig.AssignFrom(importModel);

                        ReportDocumentConfigModel newProjectConfigModel = new ReportDocumentConfigModel();
                        newIniConfig.CopyTo(newProjectConfigModel);

                        if (currentTemplateInIni != null)
                        {
                            // Overwrite path: the existing ini entry is updated in place instead
                            // of being replaced.
                            ProgramManagement.Ini.Report.Templates[id].AssignFrom(newProjectConfigModel);
                            // Add or replace config in project data
                            if (workingReportModel.Data.DocumentConfigCollection.Contains(id))
                            {
                                // DeepCopyTo writes into the existing entry, so any other holder
                                // of that object sees the new content.
                                newProjectConfigModel.DeepCopyTo(workingReportModel.Data.DocumentConfigCollection[id]);
                            }
                            else
                            {
                                workingReportModel.Data.DocumentConfigCollection.Add(newProjectConfigModel);
                            }

                            var projectReport = ProjectModel.ReportModel;

                            if (projectReport.Data.DocumentConfigCollection.Contains(id))
                            {
                                newProjectConfigModel.DeepCopyTo(projectReport.Data.DocumentConfigCollection[id]);
                            }
                            else
                            {
                                // The project report gets its own copy because
                                // newProjectConfigModel may already have been added to the working
                                // collection just above; adding it here too would let both models
                                // share one instance.
                                ReportDocumentConfigModel temporaryTemplate = new ReportDocumentConfigModel();
                                newProjectConfigModel.DeepCopyTo(temporaryTemplate);
                                projectReport.Data.DocumentConfigCollection.Add(temporaryTemplate);
                            }
                        }
                        else
                        {
                            // New-template path: the merged config is added as a new ini entry.
                            // The project updates that follow are the same as in the overwrite
                            // path.
                            ProgramManagement.Ini.Report.Templates.Add(newIniConfig);
                            // Add or replace before config in project data and select
                            if (workingReportModel.Data.DocumentConfigCollection.Contains(id))
                            {
                                newProjectConfigModel.DeepCopyTo(workingReportModel.Data.DocumentConfigCollection[id]);
                            }
                            else
                            {
                                workingReportModel.Data.DocumentConfigCollection.Add(newProjectConfigModel);
                            }

                            var projectReport = ProjectModel.ReportModel;

                            if (projectReport.Data.DocumentConfigCollection.Contains(id))
                            {
                                newProjectConfigModel.DeepCopyTo(projectReport.Data.DocumentConfigCollection[id]);
                            }
                            else
                            {
                                ReportDocumentConfigModel temporaryTemplate = new ReportDocumentConfigModel();
                                newProjectConfigModel.DeepCopyTo(temporaryTemplate);
                                projectReport.Data.DocumentConfigCollection.Add(temporaryTemplate);
                            }
                        }

                        // The imported template becomes the selected one, and the selection
                        // control is rebuilt to show it.
                        workingReportModel.Data.SelectedDocumentConfigId = id;
                        documentConfigSelection.Init(workingReportModel);
                    }
                }
                catch (Exception ex)
                {
                    dialogLogger.Error("Error when importing the Report Template", ex);
                    AlsavexMessageBox.Show(string.Format(Resources.RS_DieDatei_KonnteNichtGeladenWerden, (object)openFileDialog.FileName), Resources.RS_Fehler);
                }
            }
        }

        /// <summary>
        /// Exports the config as it is currently edited in this dialog, including changes that are
        /// not saved yet.
        /// </summary>
        private void _onBtnExportThisDocumentConfigSelected_Click(object sender, EventArgs e)
        {
            string savePath = _getSaveDocConfigPath();

            if (string.IsNullOrEmpty(savePath))
            {
                return;
            }

            // A null or empty path means the user cancelled the save dialog.
            _exportDocConfig(workingReportModel.SelectedDocumentConfig, savePath);
        }

        private void _onBtnExportThisDocumentConfigInProject_Click(object sender, EventArgs e)
        {
            // Exports the installed ini template for the selected id instead of the working copy.
            // If no ini template exists, only a warning is logged.
            IReportDocumentConfig? iniTemplate = ProgramManagement.Ini.Report.Templates[_getIdOfSelectedDocumentTemplate()];

            if (iniTemplate == null)
            {
                dialogLogger.Warn($"Can export report document config, because there is no selected report document config in project");
                return;
            }

            string savePath = _getSaveDocConfigPath();

            if (string.IsNullOrEmpty(savePath))
            {
                return;
            }

            // The ini template is copied into a plain ReportDocumentConfigModel so that it
            // serializes in the same shape as the other export and can be read back by the import.
            ReportDocumentConfigModel docConfig = new ReportDocumentConfigModel();
            iniTemplate.CopyTo(docConfig);

            _exportDocConfig(docConfig, savePath);
        }

        /// <summary>
        /// Returns null when the save dialog is not confirmed. The suggested file name combines a
        /// resource label with the selected config's GUI text.
        /// </summary>
        private string? _getSaveDocConfigPath()
        {
            string name = Resources.RS_Dokumentvorlage + ": " + workingReportModel.SelectedDocumentConfig.GuiText;
            var sfd = FileDialogFactory.GetSaveFileDialog(FileDialogFilter.JsonFile, name);

            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            return sfd.FileName;
        }

        /// <summary>
        /// Writes the model as JSON to the given path. A failed write is logged and reported to the
        /// user with the path, and it is not thrown on to the caller.
        /// </summary>
        private void _exportDocConfig(ReportDocumentConfigModel modelToSerialize, string? savePath)
        {
            if (string.IsNullOrEmpty(savePath))
            {
                dialogLogger.Error("Can't export docConfig Json, because given destination is null/empty");
                return;
            }

            string json = JsonConvert.SerializeObject(modelToSerialize);

            try
            {
                File.WriteAllText(savePath, json);
            }
            catch (Exception ex)
            {
                dialogLogger.Error("Error when writing the exported file for Report Template", ex);

                AlsavexMessageBox.Show(this, string.Format(Resources.RS_KonnteDateiNichtSpeichern, (object)savePath), Resources.RS_Fehler);
            }
        }

        #endregion _doc_config

        #region _structure_tool_methods

        private bool _isAtLeastOneOptionGroupChecked()
        {
            bool mindEinEintragAusgewählt = false;

            for (int i = 0; i < reportContentTree.Nodes.Count; i++)
            {
                mindEinEintragAusgewählt = mindEinEintragAusgewählt || reportContentTree.Nodes[i].Checked;
            }

            if (!mindEinEintragAusgewählt)
            {
                AlsavexMessageBox.Show(Resources.RS_MindEinEintragAnwaehlen, Resources.RS_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }

            return false;
        }

        #endregion _structure_tool_methods

        #region _mitMarketplaceDB

        /// <summary>
        /// Showing the module-area tabs when no module areas exist only produces a notice; the tabs
        /// are still switched to match the checkbox.
        /// </summary>
        private void cb_changedYourData_hint_MitWithMarketplaceDatabase(object sender, EventArgs e)
        {
            if (checkBoxShowModuleAreaTabs.Checked
                && ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Count == 0)
            {
                MessageBox.Show(Resources.Rs_KeineFlaechenVorhanden);
            }

            tabModuleArea_Visible(checkBoxShowModuleAreaTabs.Checked);
        }

        private void linkLabelDatenschutzerklaerung_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            // Any failure to start the browser is ignored, so a click has no effect instead of
            // raising an error.
            try
            {
                Process.Start("https://www.meteosyn.com/ihre-daten-bei-meteosyn/datenschutzerklarung.html");
            }
            catch
            {
            }
        }

        private void _onControlValueChanged(object sender, EventArgs e)
        {
            _ = (sender as Control).Focused;
        }

        private void _onControlCheckedChanged(object sender, EventArgs e)
        {
            _ = (sender as Control).Focused;
        }

        private void cmbBoxLossMM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the third entry (index 2) shows the extra panel; every other choice hides it.
            bool visible = cmbBoxLossMM.SelectedIndex == 2;
            panelLossMM.Visible = visible;
        }

        private void comboBox_Temp_Setting_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 2 shows the setting panel. Index 1 also forces the "set" checkbox on and the
            // "cleared" checkbox off.
            bool visible = comboBox_Temp_Setting.SelectedIndex == 2;
            panel_Temp_Setting.Visible = visible;

            if (comboBox_Temp_Setting.SelectedIndex == 1)
            {
                checkBoxClearedByTempSetting.Checked = false;
                checkBoxSetByTempSetting.Checked = true;
            }
        }

        private void treeStructureTool_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only selections made while the tree has focus are handled, so selections set from
            // code do not switch pages.
            if (!((Control)sender).Focused)
            {
                return;
            }

            if (!e.Node.IsSelected)
            {
                return;
            }

            TreeNode actualNode = optionsTree.SelectedNode;

            // Root nodes are group headers and have no page of their own.
            if (actualNode.Level == 0)
            {
                return;
            }

            bool checkLevelIfChilds = actualNode.Level == 1;
            bool checkLevelIfGrandChild = actualNode.Level == 2;

            optionPageTabs.Visible = checkLevelIfChilds;
            optionSubPageTabs.Visible = checkLevelIfGrandChild;

            // For a child node, the parent index and the child index are mapped through
            // OptionsGroup to a page tab index, because tab order does not follow tree order.
            if (checkLevelIfChilds)
            {
                int index = actualNode.Parent.Index;
                int index_1 = actualNode.Index;
                int optionTabIdx = OptionsGroup.Inst.GetOptionTabIdx(index, index_1);
                optionPageTabs.Tabs[optionTabIdx].Selected = true;
            }

            // For a grandchild node, the node index is used directly as the sub-page tab index.
            if (checkLevelIfGrandChild)
            {
                int index_2 = actualNode.Index;
                optionSubPageTabs.Tabs[index_2].Selected = true;
            }
        }

        private void tabControl_Tabs_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            StatisticsTracker tracker = new StatisticsTracker();
            // The tracked view name is looked up by the selected tab's visible index, so hidden
            // tabs shift which name is used.
            tracker.TrackView($"FormParameterView/{OptionsGroup.IndexToTrackStringDictionary[optionPageTabs.SelectedTab.VisibleIndex]}");
        }

        private void linkLabelPrivacyPolicy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WebFunctions.OpenUrl(Resources.RS_DatenschutzerklaerungLink);
        }

        private void cbx_UserData1_CheckedChanged(object sender, EventArgs e)
        {
            panel_UserData1.Enabled = cbx_UserData1.Checked;
        }

        private void ucpToolHost_OnDatabaseModeChanged(object sender, bool databaseSuccessfulOnline)
        {
            UpdateDatabaseModeUI(databaseSuccessfulOnline);
        }

        private void UpdateDatabaseModeUI(bool databaseSuccessfulOnline)
        {
            // Online controls are enabled only if the mode change succeeded and the status also
            // reports access to the online database.
            databaseSuccessfulOnline = databaseSuccessfulOnline && Status.IsAccessingOnlineDatabase;

            onlineDatabaseControl1.Enabled = databaseSuccessfulOnline;
            onlineDatabaseControl2.Enabled = databaseSuccessfulOnline;
            onlineDatabaseControl3.Enabled = databaseSuccessfulOnline;
            offlineDatabaseControl1.Visible = !databaseSuccessfulOnline;
            offlineDatabaseControl2.Visible = !databaseSuccessfulOnline;

            // read DbUserIds, if the window is opened
            // and DbUserIds are not already in the list (when users not revert unsaved changes by switching of mode)
            if (databaseSuccessfulOnline && userIdGrid.Rows.Count == 0)
            {
                var dbUserIdsIni = ProgramManagement.Ini.Db.Users;
                FillUserIdTable(dbUserIdsIni);
            }
        }

        private void btnDbCacheReset_Click(object sender, EventArgs e)
        {
            // The confirmation is shown only when the reset reports success; on failure the method
            // stays silent.
            if (Controller.ResetUserAgentIdentifierForCacheControlVary())
            {
                System.Windows.Forms.MessageBox.Show(Resources.RS_DerCacheWurdeErfolgreichGeleert, Resources.RS_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Uses the field <see cref="currentDatabaseMode"/>
        /// </summary>
        private void SetDatabaseMode()
        {
            // Automatic and Online both select the automatic radio button, and Offline selects the
            // offline one. Any other value throws.
            switch (currentDatabaseMode)
            {
                case DatabaseMode.Automatic:
                case DatabaseMode.Online:
                    SetRadioButtons_WithDbMode(true);
                    break;

                case DatabaseMode.Offline:
                    SetRadioButtons_WithDbMode(false);
                    break;

                default:
                    throw new ArgumentOutOfRangeException("_databaseMode", currentDatabaseMode, null);
            }
        }

        private void SetRadioButtons_WithDbMode(bool onlineActive)
        {
            radioDatabaseAutomatic.Checked = onlineActive;
            // Derived from the button set on the line before, so exactly one of the two radio
            // buttons ends up checked.
            radioDatabaseOffline.Checked = !radioDatabaseAutomatic.Checked;
        }

        private void btCopy_MitMarketplace_Click(object sender, EventArgs e)
        {
            // Moves the single selected row up by one. With zero or several rows selected, nothing
            // happens.
            if (userIdGrid.SelectedRows.Count == 1)
            {
                DataGridViewRow row = userIdGrid.SelectedRows[0];
                MetDbUserToRow_Up(row, -1);
            }
        }

        private void btPaste_MitMarketplace_Click(object sender, EventArgs e)
        {
            // Moves the single selected row down by one.
            if (userIdGrid.SelectedRows.Count == 1)
            {
                DataGridViewRow row = userIdGrid.SelectedRows[0];
                MetDbUserToRow_Up(row, 1);
            }
        }

        /// <summary>
        /// Moves a row by value positions. A move past either end is ignored. For example, with 4
        /// rows and value +1, row 2 is removed and inserted at 3; row 3 with +1 stays put because 4
        /// is not less than 4.
        /// </summary>
        private void MetDbUserToRow_Up(DataGridViewRow row, int value)
        {
            int index = row.Index;
            if (index + value < 0 || index + value >= userIdGrid.Rows.Count)
            {
                return;
            }
            // The flag stops dgvDbUserIds_DataChanged from reacting to the temporary remove and
            // insert.
            _isRearrangingUserIdRows = true;
            userIdGrid.Rows.RemoveAt(index);
            userIdGrid.Rows.Insert(index + value, row);
            userIdGrid.ClearSelection();
            _isRearrangingUserIdRows = false;
            // The row is selected only after the flag is cleared, so this selection change does
            // run the change handler.
            row.Selected = true;
        }

        private void dgvDbUserIds_DataChanged(object sender, EventArgs e)
        {
            // The handler skips its work while any of the three flags is set; otherwise it
            // refreshes the enabled state of the position buttons.
            if (zvqBN7Tdy6 || q0SBMjJ75A || _isRearrangingUserIdRows)
            {
                return;
            }
            UpdatePositionButtons();
        }

        private void btnDatabaseId_openContextMenu_Click(object sender, EventArgs e)
        {
            databaseIdContextMenu.Show(System.Windows.Forms.Cursor.Position);
        }

        private bool ShowDbUserIdEditDialog(DbUserIdEditWindowModel dbUserIdEditWindowModel)
        {
            var responseGetView = MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage<DbUserIdEditWindowModel>(PublicViewId.DbUserIdEditWindow, dbUserIdEditWindowModel, Handle));
            var dialogResult = responseGetView.ShowDialog();

            // A dialog closed without a result (null) counts as cancelled.
            return dialogResult.GetValueOrDefault();
        }

        /// <summary>
        /// Creates a new dbUserId or a new Entry in the dataGridView dgvDbUserIds
        /// </summary>
        private void btnAddDbUserIdManually_Click(object sender, EventArgs e)
        {
            // AddExisting mode lets the user enter an existing ID and name; the model starts
            // empty.
            var dbUserIdEditWindowModel = new DbUserIdEditWindowModel(DbUserIdEditWindowModel.DbUserIdEditMode.AddExisting);

            // With two or more IDs already listed, the user must confirm before going on.
            if (_showDialogBeforeAddingNewDbUserId() != DialogResult.Yes)
            {
                return;
            }

            Boolean dialogIsRightOpen = ShowDbUserIdEditDialog(dbUserIdEditWindowModel);
            if (!dialogIsRightOpen || string.IsNullOrEmpty(dbUserIdEditWindowModel.DbUserId) || string.IsNullOrEmpty(dbUserIdEditWindowModel.Name))
            {
                return;
            }

            // The list is rebuilt from the grid rows, so the new entry is merged with the current
            // state on screen and not with the ini.
            List<DbUserIdEntry> dbUserIdsToWrite = GetUsersFromUi();

            // Check, if the new DbUserID already exists, before to add it
            bool existsAlready = dbUserIdsToWrite.All((DbUserIdEntry t) => t.Id != dbUserIdEditWindowModel.DbUserId);
            if (existsAlready)
            {
                dbUserIdsToWrite.Add(new DbUserIdEntry(dbUserIdEditWindowModel.DbUserId, dbUserIdEditWindowModel.Name));
                dialogLogger.Error("Already registered UserId: " + dbUserIdEditWindowModel.DbUserId);
            }
            // The grid is fully rebuilt from the list.
            FillUserIdTable(dbUserIdsToWrite);
        }

        private void btAdd_OnlineDatabase_Click(object sender, EventArgs e)
        {
            if (_showDialogBeforeAddingNewDbUserId() != DialogResult.Yes)
            {
                return;
            }
            // New IDs can only be requested while the online database is available and in use;
            // otherwise the click does nothing.
            if (Status.IsOnlineDatabaseAvailable && Status.IsAccessingOnlineDatabase)
            {
                string newDbUserId;
                try
                {
                    newDbUserId = Controller.GetNewDbUserId();
                }
                catch (DatabaseMissingFeatureException)
                {
                    return;
                }

                // AddNew mode pre-fills the generated ID; the user supplies the name.
                var dbUserIdEditWindowModel = new DbUserIdEditWindowModel(DbUserIdEditWindowModel.DbUserIdEditMode.AddNew)
                {
                    DbUserId = newDbUserId
                };

                Boolean dialogIsRightOpen = ShowDbUserIdEditDialog(dbUserIdEditWindowModel);
                if (!dialogIsRightOpen || string.IsNullOrEmpty(dbUserIdEditWindowModel.DbUserId) || string.IsNullOrEmpty(dbUserIdEditWindowModel.Name))
                {
                    return;
                }

                List<DbUserIdEntry> dbUserIdsToWrite = GetUsersFromUi();

                // Check, if the new DbUserID already exists, before to add it
                bool existsAlready = dbUserIdsToWrite.All((DbUserIdEntry t) => t.Id != dbUserIdEditWindowModel.DbUserId);
                if (existsAlready)
                {
                    dbUserIdsToWrite.Add(new DbUserIdEntry(dbUserIdEditWindowModel.DbUserId, dbUserIdEditWindowModel.Name));
                    dialogLogger.Error("Already registered UserId: " + dbUserIdEditWindowModel.DbUserId);
                }

                FillUserIdTable(dbUserIdsToWrite);
            }
        }

        private DialogResult _showDialogBeforeAddingNewDbUserId()
        {
            // Returns Yes without asking while fewer than two IDs exist. From two IDs on, a
            // warning asks the user, and No is the default button.
            var dialogResult = DialogResult.Yes;

            if (userIdGrid.Rows.Count >= 2)
            {
                var sb = new StringBuilder();
                sb.AppendFormat(Resources.RS_SieBesitzenBereits_BenutzerIDs, userIdGrid.Rows.Count);
                sb.AppendLine();
                sb.AppendLine(Resources.RS_UmEinenGutenUeberblickUeberIhreBenutzerIDsUndDieDamitErstelltenDatensaetzeZuBehalten_IstEsRatsam_DieAnzahlDerBenutzerIDsAufEinMinimumZuBeschraenken);
                sb.AppendLine();
                sb.AppendLine(Resources.RS_MoechtenSieFortfahren);

                dialogResult = System.Windows.Forms.MessageBox.Show(sb.ToString(), Resources.RS_BenutzerIDHinzufügen, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            }

            return dialogResult;
        }

        private void btnDbUserIdEdit_Click(object sender, EventArgs e)
        {
            // Edits the single selected row. Only the name is meant to be editable here, because
            // the dialog runs in EditName mode.
            if (userIdGrid.SelectedRows.Count == 1)
            {
                DataGridViewRow row = userIdGrid.SelectedRows[0];
                DbUserIdEntry dbUserId = GetUserEntryFromRow(row);

                var dbUserIdEditWindowModel = new DbUserIdEditWindowModel(DbUserIdEditWindowModel.DbUserIdEditMode.EditName)
                {
                    DbUserId = dbUserId.Id,
                    Name = dbUserId.Name
                };

                Boolean dialogIsRightOpen = ShowDbUserIdEditDialog(dbUserIdEditWindowModel);
                if (!dialogIsRightOpen || string.IsNullOrEmpty(dbUserIdEditWindowModel.DbUserId) || string.IsNullOrEmpty(dbUserIdEditWindowModel.Name))
                {
                    return;
                }

                // The grid row is rebuilt only when the ID or the name changed. It is replaced at
                // the same index, so the list order stays the same.
                if (dbUserIdEditWindowModel.DbUserId != dbUserId.Id || dbUserIdEditWindowModel.Name != dbUserId.Name)
                {
                    // The dbUserId or its name has changed, so it is needed to create a new row
                    dbUserId.Id = dbUserIdEditWindowModel.DbUserId;
                    dbUserId.Name = dbUserIdEditWindowModel.Name;

                    int index = row.Index;
                    DataGridViewRow newRow = GetUiRowFromUser(dbUserId);
                    // Suppresses the change handler during the replace, as in MetDbUserToRow_Up.
                    _isRearrangingUserIdRows = true;
                    userIdGrid.Rows.RemoveAt(index);
                    userIdGrid.Rows.Insert(index, newRow);
                    userIdGrid.ClearSelection();
                    _isRearrangingUserIdRows = false;
                    newRow.Selected = true;
                }
            }
        }

        private void btnRemoveDbUserId_Click(object sender, EventArgs e)
        {
            // The last remaining ID cannot be removed; with one row or none, the click does
            // nothing.
            if (userIdGrid.Rows.Count <= 1)
            {
                return;
            }
            if (userIdGrid.SelectedRows.Count == 1)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(Resources.RS_WennSieDieBenutzerIDLoeschen_habenSieKeinenZugriffMehrAufDatensaetzeDieMitDieserBenutzerIDErstelltWurden + " ");
                sb.AppendLine(Resources.RS_DieserVorgangKannNichtRueckgaengigGemachtWerden);
                sb.AppendLine();
                sb.AppendLine(Resources.RS_MoechtenSieFortfahren);

                // The warning states that the deletion cannot be undone, and No is the default
                // button.
                if (System.Windows.Forms.MessageBox.Show(this, sb.ToString(), Resources.RS_BenutzerIDLoeschen, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    int index = userIdGrid.SelectedRows[0].Index;
                    DbUserIdEntry dbUserIdToDelete = GetUserEntryFromRow(userIdGrid.Rows[index]);
                    List<DbUserIdEntry> dbUserIdsToWrite = GetUsersFromUi();
                    // The entry is matched by ID in the list read from the grid, and the grid is
                    // then rebuilt without it.
                    DbUserIdEntry? item = dbUserIdsToWrite.FirstOrDefault((DbUserIdEntry t) => t.Id == dbUserIdToDelete.Id);
                    if (item != null)
                    {
                        dbUserIdsToWrite.Remove(item);
                    }
                    dialogLogger.Error("Removing UserId: " + dbUserIdToDelete.Id);
                    FillUserIdTable(dbUserIdsToWrite);
                }
            }
        }

        private void btnImportDatabase_Click(object sender, EventArgs e)
        {
            // Uses the same confirmation as adding an ID, because an import can add several IDs.
            if (_showDialogBeforeAddingNewDbUserId() != DialogResult.Yes)
            {
                return;
            }

            // Reading the file is requested by message; ApplyTransferUserIdCollection receives the
            // loaded list as the callback.
            var readMessage = new DbUserIdReadFromFileMessage<List<DbUserIdEntry>>(ApplyTransferUserIdCollection);
            MessengerService.ApplicationMessenger.Send(readMessage);
        }

        #endregion _mitMarketplaceDB
    }
}
