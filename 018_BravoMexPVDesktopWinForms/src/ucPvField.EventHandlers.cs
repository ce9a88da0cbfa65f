/*
 * Event handlers for the PV field page. They turn control edits, tree selections and menu clicks
 * into writes on the selected module area's data model, then reload the affected part of the page
 * and usually refresh the error list and the status panel. Most value handlers return early while
 * _isInitSohw is set, so values the page loads into its controls are not written back. Copying
 * shading or degradation uses _currentModuleArea as a buffer together with _tabIndex. Renaming a
 * tree node uses _vorEditText, which is set during the edit and cleared when the edit ends.
 */
using System;
using System.Windows.Forms;
using BravoMex.PV.Models;
using BravoMex.PV.Main._oldStructure;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.HelpController;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.WorkflowManager;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.Units;
using QuareTix.PV.Main.ProgramConfiguration;
using QuareTix.PV.Main.PvField;
using QuareTix.Common.Forms;
using QuareTix.Common;
using QuareTix.Common.Helper;
using Infragistics.Win.UltraWinTree;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms
{
    using static QuareTix.PV.Main.ProjectController;
    public partial class ucPvField : Page, IPvFieldView
    {
        /// <summary>
        /// Stores the control's value in the ValueForGui&lt;int&gt; held in its Tag, so the Tag
        /// must hold that type. The area is then reloaded so dependent fields follow, and errors
        /// and the status panel are refreshed.
        /// </summary>
        private void numNeigungsWinkel_TextChanged(object sender, EventArgs e)
        {
            // While the page is filling its controls from the model, this event still fires;
            // returning here keeps the loaded value from being written back and stops a reload in
            // the middle of initialization.
            if (_isInitSohw)
            {
                return;
            }

            (NudPvTrackingRotationLimitOne.Tag as ValueForGui<int>).Value = NudPvTrackingRotationLimitOne.Value.ToInt();
            LoadArea(GetSelectedModuleArea());
            ErrorController.Instance.CollectErrorsAndSend();
            base.UpdateStatusPanel();
        }

        /// <summary>
        /// The presenter creates the area; the two summary labels are then re-read from
        /// ModuleAreas.
        /// </summary>
        private void btnNewArea_Click(object sender, EventArgs e)
        {
            _presenter.NewModuleArea();
            lblMaximaleGeneratorleistung.Text = ModuleAreas.GeneratorleistungText;
            lblVerhaeltnisZumVerbrauchGesamt.Text = ModuleAreas.GeneratorflaecheText;
            base.UpdateStatusPanel();
        }

        private void pnlCompassPaint(object sender, PaintEventArgs e)
        {
            // The control value in degrees is converted to radians as a float before drawing, e.g.
            // 180 becomes about 3.1416.
            Compass.DrawCompass(MathHelper.DegToRad(NudPvTrackingRotationLimitTwo.Value.ToDouble()).ToFloat(), (Panel)sender, e, ProgramManagement.Gui.Colors);
        }

        /// <summary>
        /// Applies the buffer filled by mnuEinfügen_Click to the selected area. With no buffer, or
        /// with a root node selected, nothing happens.
        /// </summary>
        private void mnuKopieren_Click(object sender, EventArgs e)
        {
            if (_currentModuleArea == null)
            {
                return;
            }
            // Assumes the tree has at least one selected node.
            var selectedTreeNode = TvwModulFl.SelectedNodes[0];

            if (selectedTreeNode.Level == 0)
            {
                return;
            }
            else if (selectedTreeNode.Index == 0)
            {
                // A child at index 0 receives shading, but only if the buffer was taken from index
                // 0.
                if (_tabIndex == 0)
                {
                    GetSelectedModuleArea().CopyVerschattung(_currentModuleArea);
                    LoadShading((selectedTreeNode.Tag as ModuleAreaModel).Data.ShadingModel);
                }
            }
            else if (_tabIndex == 1)
            {
                // Any other child index receives degradation, but only if the buffer was taken
                // from index 1.
                GetSelectedModuleArea().CopyDegradation(_currentModuleArea);
                LoadDegradation(selectedTreeNode.Tag as ModuleAreaModel);
            }
        }

        /// <summary>
        /// Fills the copy buffer: a blank ModuleAreaModel with an empty id and name receives the
        /// losses of the selected area. For a child node, _tabIndex records the node index, which
        /// mnuKopieren_Click and the menu Opening handler later compare with. A root node leaves
        /// _tabIndex unchanged.
        /// </summary>
        private void mnuEinfügen_Click(object sender, EventArgs e)
        {
            if (TvwModulFl.SelectedNodes[0].Level != 0)
            {
                _tabIndex = TvwModulFl.SelectedNodes[0].Index;
            }

            _currentModuleArea = new ModuleAreaModel(Guid.Empty, string.Empty);
            _currentModuleArea.CopyVerluste(GetSelectedModuleArea());

            EnablePaste(true);
        }

        private void numAnzahlFelder_TextChanged(object sender, EventArgs e)
        {
            if (_isInitSohw)
            {
                return;
            }

            // This equality check and the one in numGenLeistung_ValueChanged keep the two controls
            // from updating each other forever.
            if (GetSelectedModuleArea().Data.ModulanzahlDirekteEingabe.Value == NudIndexModulanzahlAlleFlaechen.Value.ToInt())
            {
                // no value change
                return;
            }

            GetSelectedModuleArea().Data.ModulanzahlDirekteEingabe.Value = NudIndexModulanzahlAlleFlaechen.Value.ToInt();
            // Power = module count × rated power in kW, rounded to 2 places, e.g. 20 × 0.4 = 8.0.
            // Setting the power control can raise numGenLeistung_ValueChanged, which finds the
            // count unchanged.
            var generatorLeistung = (GetSelectedModuleArea().Data.ModulanzahlDirekteEingabe.Value * GetSelectedModuleArea().Data.PvModuleModel.NennleistungInKw()).Round(2);
            NudMaxGeneratorleistung.Value = (decimal)generatorLeistung;

            SetInformationText();

            base.UpdateStatusPanel();
        }

        /// <summary>
        /// Runs without the _isInitSohw guard, so it also writes while controls are being loaded.
        /// </summary>
        private void numHorizont_ValueChanged(object sender, EventArgs e)
        {
            // Prozentausdruck setzen.
            GetSelectedModuleArea().Data.ShadingModel.Data.ShadingInPercent.Value = NudModuleAreaMaxModulanzahl.Value.ToDouble();
        }

        private void TreeView1_AfterSelect(object sender, SelectEventArgs e)
        {
            // Only selections made while the tree has focus are handled, so selections set from
            // code are ignored.
            if (!((Control)sender).Focused)
            {
                return;
            }

            if (e.NewSelections.Count == 0)
            {
                return;
            }

            _isNew = false;

            var node = TvwModulFl.SelectedNodes[0];
            // Root nodes keep default(PVSettings).
            PVSettings untabedControlValues = default(PVSettings);

            if (node.Level != 0)
            {
                // A child node counts as a shading node only when its first cell's text equals the
                // shading resource string. Every other child node is treated as a loss node and
                // marks the selection as a degradation node.
                bool istVerschattung = node.Cells[0].Value.ToString() == Resources.RS_Verschattung;
                untabedControlValues = istVerschattung ? PVSettings.Verschattung : PVSettings.Degradation;
                _isNew = !istVerschattung;
            }

            // _isNew is true only for a loss child; it is false for shading children and root
            // nodes.
            FinishLoading(node.Tag as ModuleAreaModel, untabedControlValues);
        }

        private void tvTree_BeforeCellExitEdit(object sender, BeforeCellExitEditModeEventArgs e)
        {
            // Null means no value changed during this edit, so no rename is attempted.
            if (_vorEditText == null)
            {
                return;
            }

            // The presenter returns the name it actually used. If that differs from the typed
            // text, the message is shown, the cell shows the returned name and ApplyChanges is
            // false, so the typed text is not committed.
            string newName = _presenter.RenameModulArea(GetSelectedModuleArea(), _vorEditText.ToString());
            if (newName != _vorEditText.ToString())
            {
                MessageBox.Show(Resources.RS_ModulflaechenNameZuLang);

                e.Cell.Value = newName;

                e.ApplyChanges = false;
            }
            // Cleared so the next edit starts without a stale value.
            _vorEditText = null;

            base.UpdateStatusPanel();
        }

        private void tvTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Remembers the edited text for tvTree_BeforeCellExitEdit.
            _vorEditText = e.CurrentValue;
        }

        private void numAusrichtung_TextChanged(object sender, EventArgs e)
        {
            if (_isInitSohw)
            {
                return;
            }

            (NudPvTrackingRotationLimitTwo.Tag as ValueForGui<int>).Value = NudPvTrackingRotationLimitTwo.Value.ToInt();

            // Unlike numNeigungsWinkel_TextChanged, this reloads the area only when there is no
            // tracking, and it does not collect errors.
            if (GetSelectedModuleArea().Data.PvTrackingModel.HasKeineNachfuehrung)
            {
                LoadArea(GetSelectedModuleArea());
            }

            base.UpdateStatusPanel();
        }

        private void lblStartDach_LinkClicked(object sender, EventArgs e)
        {
            pnlRoof.Enabled = false;// flackert sonst
            try
            {
                // The finally block re-enables the panel and refreshes layout, status and tracking
                // even if StartRoof throws.
                _presenter.StartRoof(GetSelectedModuleArea());
                LoadArea(GetSelectedModuleArea());
            }
            finally
            {
                pnlRoof.Enabled = true;
                UpdateLayout();
                base.UpdateStatusPanel();

                new StatisticsTracker().TrackView(Resources.RV_Main_Dach);
            }
        }

        private void lblPhotoplan_LinkClicked(object sender, EventArgs e)
        {
            this.ultraToolTipManager1.HideToolTip();

            // Shows the not-installed message and does not continue into the launch below.
            if (!PhotoPlanModel.IsInstalled)
            {
                MessageBox.Show(Resources.RS_PhotoplanNichtInstalliert, Resources.QM_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The whole launch and result handling run under the autosave lock, so code that takes
            // the same lock waits until PhotoPlan returns.
            lock (SerializationManager.AutosaveLockObject)
            {
                new StatisticsTracker().TrackView(Resources.RV_Main_PhotoPlan);

                var photoPlanModel = new PhotoPlanModel(GetSelectedModuleArea(), ProgramManagement.Paths.PhotoplanDir, ProgramManagement.Paths.StartUpDir);

                photoPlanModel.StartPhotoplan(UnitSystems.UnitSystemIsWithAwg(), new HelpController().GetHelpUri(HelpIDs.PvModules_PhotoPlan));

                // Without a valid result file, the picture and the model stay as they were.
                if (!photoPlanModel.HasValidResultFile)
                {
                    return;
                }

                UpdatePhotoPlanPicture();

                if (photoPlanModel.PhotoPlanResultsModel.Data.HasMehrereModulflaechen)
                {
                    MessageBox.Show(Resources.RS_SieHabenMehrereModulflaEchenInPhotoPlan);
                }
            }
        }

        private void cFlaechenModultyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isInitSohw)
            {
                return;
            }
            // Reads the index from cbEinbausituation, not from the sender.
            GetSelectedModuleArea().Data.EinbausituationDirekteEingabe.Value = cbEinbausituation.SelectedIndex;
            LoadArea(GetSelectedModuleArea());
            UpdateLayout();
            ErrorController.Instance.CollectErrorsAndSend();
            base.UpdateStatusPanel();
        }

        private void linkModule_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new StatisticsTracker().TrackView(Resources.RV_Main_ModulpreissYstemRechner);
            _presenter.ModulAnzahlAusVerbrauchForm(GetSelectedModuleArea());
        }

        private void optStatistik_ValueChanged(object sender, EventArgs e)
        {
            // Index 0 of UoHorizontLinieOderProzentwert means no horizon shading. The percentage input is shown only then,
            // and the horizon panel only otherwise.
            GetSelectedModuleArea().Data.ShadingModel.Data.IsHorizonShading = UoHorizontLinieOderProzentwert.CheckedIndex != 0;

            var isHorizontVerschattung = GetSelectedModuleArea().Data.ShadingModel.Data.IsHorizonShading;

            NudModuleAreaMaxModulanzahl.Visible = !isHorizontVerschattung;
            lblShading.Visible = !isHorizontVerschattung;
            pnlHorizon.Visible = isHorizontVerschattung;
        }

        private void lblVerschattung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog gets the position of the selected area in the generator's area list; the
            // status panel is refreshed only when the dialog returns OK.
            if (new FormParameter(OptionsGroup.Inst.SimulationModulfeld) { FeldId = ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Index(GetSelectedModuleArea().Data.Id) }.ShowDialog() == DialogResult.OK)
            {
                base.UpdateStatusPanel();
            }
        }

        private void mnuSetzeDegradationNachfolgende_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var selectedTreeNode = TvwModulFl.SelectedNodes[0];
            var mnu = tscmCopy;

            // On a root node the copy menu keeps its previous enabled state.
            if (selectedTreeNode.Level == 0)
            {
                return;
            }
            //Knotenindex muss gleich Tabindex sein, um Kopiere auf das Menü aktivieren zu können.
            mnu.Enabled = selectedTreeNode.Index == _tabIndex;
        }

        private void chkFotoplanImportieren_CheckedChanged(object sender, EventArgs e)
        {
            // The picture and layout are refreshed right after the flag changes, so they match it.
            GetSelectedModuleArea().Data.HasPhotoplan = cmbPhotoplan.Checked;
            UpdatePhotoPlanPicture();
            UpdateLayout();
        }

        private void btnImportPhotoplan_Click(object sender, EventArgs e)
        {
            var photoPlanModel = new PhotoPlanModel(GetSelectedModuleArea(), ProgramManagement.Paths.PhotoplanDir, ProgramManagement.Paths.StartUpDir).PhotoPlanResultsModel;

            // Results outside the accepted range import nothing.
            if (IsPhotoPlanResultOutOfRange(photoPlanModel))
            {
                return;
            }

            if (GetSelectedModuleArea().IsRoof)
            {
                _presenter.ImportPhotoplanToRoof(GetSelectedModuleArea());
                LoadRoof();
            }
            else
            {
                // Assigning the controls can raise their change handlers, which write the count
                // and tilt into the model.
                NudIndexModulanzahlAlleFlaechen.Value = (decimal)photoPlanModel.Data.NumberOfModules;
                NudPvTrackingRotationLimitOne.Value = (decimal)photoPlanModel.Data.ModulesTilt;
            }

            ErrorController.Instance.CollectErrorsAndSend();
        }

        private void ResetEditor_Value_Changed(object sender, EventArgs e)
        {
            // The checkbox picks between the two design types.
            GetSelectedModuleArea().Data.PvSystemDesignType = cbGraphischeBelegung.Checked ? PvSystemDesignType.Dachbelegung : PvSystemDesignType.Modulanzahl;

            if (GetSelectedModuleArea().Data.PvSystemDesignType == PvSystemDesignType.Dachbelegung)
            {
                // Roof design resets the kind of tracking to 0 before the roof and the area are
                // reloaded.
                GetSelectedModuleArea().Data.PvTrackingModel.Data.KindOfTracking.Value = 0;
            }

            LoadRoof();
            UpdateLayout();
            LoadArea(GetSelectedModuleArea());

            _presenter.ActivateWarning(GetSelectedModuleArea());
        }

        /// <summary>
        /// Returns early if the power already matches, so setting the control from
        /// numAnzahlFelder_TextChanged does not trigger another recount.
        /// </summary>
        private void numGenLeistung_ValueChanged(object sender, EventArgs e)
        {
            if (GetSelectedModuleArea().Data.GewuenschteGeneratorleistung.Value == NudMaxGeneratorleistung.Value.ToDouble())
            {
                return;
            }
            GetSelectedModuleArea().Data.GewuenschteGeneratorleistung.Value = (double)NudMaxGeneratorleistung.Value;
            // Count = desired power ÷ rated power in kW, rounded to a whole number, e.g. 8.0 ÷ 0.4
            // = 20. A result of 0, such as 0.1 ÷ 0.4, is raised to 1 by Math.Max.
            var anzahl = (GetSelectedModuleArea().Data.GewuenschteGeneratorleistung.Value / GetSelectedModuleArea().Data.PvModuleModel.NennleistungInKw()).Round(0).ToInt();
            NudIndexModulanzahlAlleFlaechen.Value = Math.Max(anzahl, 1);
            SetInformationText();
            base.UpdateStatusPanel();
        }

        private void tlaETyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isInitSohw)
            {
                return;
            }
            // Order matters: the new kind is stored first, then its limits are applied, then the
            // defaults that depend on the hemisphere, and only then is the tracking section shown.
            GetSelectedModuleArea().Data.PvTrackingModel.Data.KindOfTracking.Value = cbPvMeasureKind.SelectedIndex;
            GetSelectedModuleArea().LimitsNachfuehrung();
            GetSelectedModuleArea().DefaultWerteNachfuehrung(ProjectModel.MeteoModel.Data.ClimateLocationModel.IsNorthernHemisphere);
            ShowPvTracking(GetSelectedModuleArea());
            base.UpdateStatusPanel();
        }

        private void chkBacktracking_CheckedChanged(object sender, EventArgs e)
        {
            // Writes straight to the model, with no reload or status refresh.
            GetSelectedModuleArea().Data.PvTrackingModel.Data.Backtracking.Value = cbPvTrackingHasBacktracking.Checked;
        }
        
        private void numGST_ValueChanged(object sender, EventArgs e)
        {
            // Writes straight to the model, like chkBacktracking_CheckedChanged.
            GetSelectedModuleArea().Data.PvTrackingModel.Data.GroundUtilization.Value = NudPvTrackingGroundUtilization.Value.ToDouble();
        }

        private void cmbVsb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ModuleAreas.NewModul is applied to the selected area; errors and the status panel
            // are refreshed afterwards.
            ModuleAreas.NewModul(GetSelectedModuleArea());
            ErrorController.Instance.CollectErrorsAndSend();
            base.UpdateStatusPanel();
        }

        private void linkVsb_LinkClicked(object sender, EventArgs e)
        {
            AddModulesToQuotation();
        }

        private void ucPvField_Layout(object sender, LayoutEventArgs e)
        {
        }

        private void mnuSetzeDegradationAlleFelder_Click(object sender, EventArgs e)
        {
            // Copies the selected area's degradation to every module area.
            ModuleAreas.CopyDegradationToAllModuleAreas(GetSelectedModuleArea());
        }

        private void mnuSetzeDegradationAlleFelder_Click_1(object sender, EventArgs e)
        {
            // Does the same as mnuSetzeDegradationAlleFelder_Click.
            ModuleAreas.CopyDegradationToAllModuleAreas(GetSelectedModuleArea());
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, then the base class
            // cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
