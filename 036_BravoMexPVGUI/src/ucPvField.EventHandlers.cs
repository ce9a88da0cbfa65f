/*
 * Handles the events of a PV field page. Most handlers copy a control's value into the model
 * reached through C().Data, then refresh dependent state through SetInformationText,
 * ErrorController.Instance.CollectErrorsAndSend and UpdateStatusPanel. Several handlers return
 * early while _isInitSohw is set, so loading values into the controls does not write them back.
 * Copying and pasting between tree nodes share state: _currentModuleArea and _tabIndex are filled
 * when copying, gate the context menu's paste item and are read when pasting. UpdateControls sets
 * row heights and pnlFieldProperties.Height, and ucPvField_Layout turns that height into the
 * scroll area.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using Infragistics.Win.UltraWinTree;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.Model.Visual3D;
using QuareTix.PV.Main.Simulation;
using QuareTix.PV.Main.WorkflowManager;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.Units;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.PV.Main._oldStructure;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI
{
    public partial class ucPvField : Page, QuareTix.PV.Main.PvField.IPvFieldView
    {
        #region Destructor

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is disposed only on explicit disposal, not from a finalizer, before the
            // base class releases its own resources.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion Destructor

        #region Private methods

        /// <summary>
        /// Rebuilds tab order, visibility and row heights from the current state of C() and
        /// cbGraphischeBelegung. The handlers below call it after changes to roof, photoplan,
        /// mounting situation or optimization.
        /// </summary>
        private void UpdateControls()
        {
            // The photo plan button and roof panel are tab stops only while the matching part of
            // the page is shown.
            btnPhotoPlan.TabStop = C().Data.HasPhotoplan;
            pnlRoof.TabStop = C().IsRoof;

            ((Control)NudIndexModulanzahlAlleFlaechen).TabStop = (!cbGraphischeBelegung.Checked);
            ((Control)NudMaxGeneratorleistung).TabStop = (!cbGraphischeBelegung.Checked);
            // All of these inputs leave the tab order while cbGraphischeBelegung is checked.
            cboModule.TabStop = (!cbGraphischeBelegung.Checked);
            cbPvMeasureKind.TabStop = (!cbGraphischeBelegung.Checked);
            ((Control)NudPvTrackingRotationLimitOne).TabStop = (!cbGraphischeBelegung.Checked);
            ((Control)NudPvTrackingRotationLimitTwo).TabStop = (!cbGraphischeBelegung.Checked);
            btnTracking.TabStop = (!cbGraphischeBelegung.Checked);
            ((Control)NudPvTrackingGroundUtilization).TabStop = (!cbGraphischeBelegung.Checked);
            cbEinbausituation.TabStop = (!cbGraphischeBelegung.Checked);
            // einzelne Zeilen im TableLayoutPanel vergrößern und verkleinern
            int row = tlpMain.GetRow(pbPhotoPlan);
            // Row heights are absolute pixel values, and a height of 0 collapses the row, so each
            // optional section is hidden by zeroing its row.
            tlpMain.RowStyles[row].Height = C().Data.HasPhotoplan ? 80 : 0;

            int row1 = tlpMain.GetRow(pnlRoof);
            tlpMain.RowStyles[row1].Height = C().IsRoof ? 90 : 0; 

            pnlRoof.Visible = C().IsRoof;

            // The row right after the photo plan row gets 10 pixels only when both the photo plan
            // and the roof sections are present.
            tlpMain.RowStyles[row + 1].Height = C().Data.HasPhotoplan && C().IsRoof ? 10 : 0;
            row1 = tlpMain.GetRow(pnlRoofData);
            tlpMain.RowStyles[row1].Height = C().IsRoof ? 130 : 0;

            // The roof data row (130) and the field data row (260) are mutually exclusive: exactly
            // one of them is nonzero, depending on IsRoof.
            row1 = tlpMain.GetRow(pnlFieldData);
            tlpMain.RowStyles[row1].Height = C().IsRoof ? 0 : 260;

            int row2 = tlpMain.GetRow(tlpMountingSituation);
            tlpMain.RowStyles[row2].Height = C().IsRoof ? 0 : 80;

            // Two separate conditions apply: the row height (230 or 90) follows HasBifaciality,
            // while mBifacialControl is shown only when the module's BifacialityFactor is above
            // zero.
            bool bifacial = C().Data.BifacialityModel.HasBifaciality;
            mBifacialControl.Visible = C().Data.PvModuleModel.Data.BifacialityFactor > 0;

            pnlBifacial.Visible = true;          
            row1 = tlpMain.GetRow(pnlBifacial);
            tlpMain.RowStyles[row1].Height = bifacial ? 230 : 90;

            lblMountingStructure.Visible = C().IsAufgestaendert;
            ctlMountingStructure.Visible = C().IsAufgestaendert;
            lblWinkelDerAufstaenderung.Visible = C().IsAufgestaendert;
            lblReflexionsanteil.Visible = C().IsAufgestaendert;
            pnlRoofMountingSituation.Visible= C().IsRoof;

            // Aligns the combo box with the left edge of NudIndexModulanzahlAlleFlaechen and
            // places it 4 pixels above the top of its label.
            cbEinbausituation.Location = new Point(((Control)NudIndexModulanzahlAlleFlaechen).Location.X, lblEinbausituation.Location.Y - 4);

            // Layout is suspended until every height is set, so pnlFieldProperties lays out once
            // with the final sizes.
            pnlFieldProperties.SuspendLayout();

            // Only rows up to the one holding pnlBifacial count towards the height; every row below
            // it is first collapsed to 0.
            int highestRow = tlpMain.GetRow(pnlBifacial);
            // sonst ausgeblendete unteren Controls ausblenden
            for (int i = highestRow + 1; i < tlpMain.RowCount; i++ )
            {
                tlpMain.RowStyles[i].Height = 0;
            }

            // verbindliche Gesamthöhe bestimmen
            int panelHeight = 0;
            // Each row height is cast to int and summed. For example, with nonzero rows of 90, 130
            // and 90, panelHeight is 310 and pnlFieldProperties gets 320, or 440 when
            // mBifacialControl is visible.
            for(int i = 0; i <= highestRow; i++)
            {
                panelHeight += (int)tlpMain.RowStyles[i].Height;
            }
            // Size des TableLayoutpanels setzen. Ist wichtig, da TableLayoutPanel weder top noch bottom Anchor unterstützt
            tlpMain.BackColor = Color.White;
            tlpMain.Height = panelHeight;

            // Größe des darin liegenden Panels setzen. Erneut wichtig, da Top/Bottom Anchor unterstützung fehlt.
            pnlFieldProperties.Height = panelHeight + 10;

            // The extra 120 pixels make room for mBifacialControl, which is visible only when the
            // module's bifaciality factor is above zero.
            pnlFieldProperties.Height += mBifacialControl.Visible ? 120 : 0;

            pnlFieldProperties.ResumeLayout();
        }

        /// <summary>
        /// simuliert den optimalen Neigungswinkel für feste Ausrichtung oder einachsige Nachführung
        /// </summary>
        private void simulateBestInclination()
        {
            // The three tracking checks are separate ifs, so each one whose property is true runs
            // its own simulation. A tracking kind matching none of them changes nothing.
            if (C().Data.PvTrackingModel.HasKeineNachfuehrung)
            {
                iMainPresenter.SetCursorWaiting();

                // The azimuth comes from NudPvTrackingRotationLimitTwo and is rounded to whole
                // degrees before the simulation, so 179.6 becomes 180.
                double azimuth = Math.Round(((NumericUpDown)NudPvTrackingRotationLimitTwo).Value.ToDouble(), 0);

                var simulation = new SimulationFrameworkController();
                // For fixed mounting the result is clamped to at least 0 before it goes into
                // NudPvTrackingRotationLimitOne, so -3 becomes 0. The one-axis branches below
                // write their result without clamping.
                double neigung = simulation.SimulateBestInclinationFixedAzimuth(C().Data.Id, azimuth);

                ((NumericUpDown)NudPvTrackingRotationLimitOne).Value = (decimal)Math.Max(neigung, 0);
                
                iMainPresenter.SetCursorDefault();

                // Each branch records its own view name with StatisticsTracker after the
                // inclination has been set.
                new StatisticsTracker().TrackView("InfoOptimierung_BestInclinationFixedSouthAzimut");
            }

            if (C().Data.PvTrackingModel.HasEinachsigNord)
            {             
                iMainPresenter.SetCursorWaiting();

                var simulation = new SimulationFrameworkController();
                // Both one-axis kinds use the same SimulateBestInclination1AxisTracking call and
                // differ only in the view name they track.
                double neigung = simulation.SimulateBestInclination1AxisTracking(C().Data.Id);

                ((NumericUpDown)NudPvTrackingRotationLimitOne).Value = (decimal)neigung;
                
                iMainPresenter.SetCursorDefault();

                new StatisticsTracker().TrackView("InfoOptimierung1AchseNord");
            }

            if (C().Data.PvTrackingModel.HasEinachsigVertikaleDrehachse)
            {
                iMainPresenter.SetCursorWaiting();

                var simulation = new SimulationFrameworkController();
                double neigung = simulation.SimulateBestInclination1AxisTracking(C().Data.Id);

                ((NumericUpDown)NudPvTrackingRotationLimitOne).Value = (decimal)neigung;
               
                iMainPresenter.SetCursorDefault();

                new StatisticsTracker().TrackView("InfoOptimierung1AchseDrehachse");
            }
        }

        #endregion

        #region Events

        private void btnNewCopy_Click(object sender, EventArgs e)
        {
            // After the presenter changes the list, the two summary labels are read again from
            // ModulAreaList() so that the totals include the change.
            _presenter.CopyModuleArea(C());

            lblMaximaleGeneratorleistung.Text = ModulAreaList().GeneratorleistungText;
            lblVerhaeltnisZumVerbrauchGesamt.Text = ModulAreaList().GeneratorflaecheText;

            UpdateStatusPanel();

        }

        private void btnNewDel_Click(object sender, EventArgs e)
        {
            // mIsDeleting blocks re-entry while a deletion runs, and it is reset only after the
            // delete button state is updated.
            if (mIsDeleting)
            {
                return;
            }
            mIsDeleting = true;

            _presenter.DeleteModuleArea(C().Data.Id);
            lblMaximaleGeneratorleistung.Text = ModulAreaList().GeneratorleistungText;
            lblVerhaeltnisZumVerbrauchGesamt.Text = ModulAreaList().GeneratorflaecheText;

            // SetDeleteButtonStatus receives the remaining area count and whether the selected
            // node is the root. It reads SelectedNodes[0], so a node must still be selected after
            // the delete.
            SetDeleteButtonStatus( ModulAreaList().Count, TvwModulFl.SelectedNodes[0].Level == 0);
            mIsDeleting = false;

            UpdateStatusPanel();
        }

        private void NudAufstaenderhoeheGeschlossen_ValueChanged(object sender, System.EventArgs e)
        {
            // While _isInitSohw is set, the handler returns without writing to the model.
            if (_isInitSohw)
            {
                return;
            }
            ((ValueForGui<int>)((Control)NudPvTrackingRotationLimitOne).Tag).Value = ((NumericUpDown)NudPvTrackingRotationLimitOne).Value.ToInt();
            // Once the int value is stored in the ValueForGui<int> held in the control's Tag, the
            // information text and the collected errors are refreshed for the new value.
            SetInformationText(C());
            ErrorController.Instance.CollectErrorsAndSend();

            UpdateStatusPanel();
        }

        private void PanCompass_Paint(object sender, PaintEventArgs e)
        {
            // The compass angle is the value of NudPvTrackingRotationLimitTwo in degrees,
            // converted to radians as a float (90 becomes about 1.5708). The sender is cast to
            // Panel, so this handler fits only Panel paint events.
            Compass.DrawCompass(MathHelpMeth.DegToRad(((NumericUpDown)NudPvTrackingRotationLimitTwo).Value.ToDouble()).ToFloat(), (Panel)sender, e, (IAlsavexColors)ProgramManagement.Gui.Colors);
        }

        private void BTNNeuesFeld_Click(object sender, EventArgs e)
        {
            // Follows the same pattern as copying: the presenter changes the list, then the
            // summary labels and the status panel are refreshed.
            _presenter.NewModuleArea();
            lblMaximaleGeneratorleistung.Text = ModulAreaList().GeneratorleistungText;
            lblVerhaeltnisZumVerbrauchGesamt.Text = ModulAreaList().GeneratorflaecheText;

            UpdateStatusPanel();
        }

        /// <summary>
        /// Fügt die kopierten Verschattungs- bzw. Verlustwerte in die ausgewählte Modulfläche ein.
        /// </summary>
        private void AblegenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // There is nothing to paste until BO1ToolStripMenuItem_Click has filled _currentModuleArea.
            if (_currentModuleArea == null)
            {
                return;
            }

            // Only the first selected node is used, so a selection must exist when the menu item
            // is clicked.
            UltraTreeNode node = TvwModulFl.SelectedNodes[0];

            if (node.Level == 0)
            {
                // auf root node nichts tun.
                return;
            }

            // Kopiere Verschattung.
            if (node.Index == 0)
            {
                // Es wurden Verschattungswerte kopiert.
                if (_tabIndex == 0)
                {
                    // Node index 0 needs _tabIndex 0, and any other index needs _tabIndex 1. A
                    // mismatch between the copied kind and the target node returns silently
                    // without pasting.
                    C().CopyVerschattung(_currentModuleArea);

                    // The display is refreshed from the model stored in the node's Tag rather than
                    // from C().
                    UpdateShadingInformation((node.Tag as ModuleAreaModel).Data.ShadingModel);
                }
            }
            // Kopiere Verluste
            else
            {
                // Es wurden Verluste kopiert.
                if (_tabIndex == 1)
                {
                    C().CopyDegradation(_currentModuleArea);

                    // After pasting losses, the losses display is refreshed from the same node
                    // model.
                    UpdateDegradationInformation((node.Tag as ModuleAreaModel));
                }
            }
        }


        private void BO1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (TvwModulFl.SelectedNodes[0].Level != 0)
            {
                // When copying from the root node, the copied kind in _tabIndex keeps its
                // previous value and only the values are refreshed.
                _tabIndex = TvwModulFl.SelectedNodes[0].Index;
            }

            // A new ModuleAreaModel holds the copy. CopyVerluste fills it from C(), and each copy
            // replaces the previous one.
            _currentModuleArea = new ModuleAreaModel(new Guid(), "");
            _currentModuleArea.CopyVerluste(C());

            // Paste is enabled after any copy; cMnuField_Opening further limits it to nodes of the
            // copied kind.
            SetPasteButtonStatus(true);
        }

        private void nudEinbaufaktor_ValueChanged(object sender, System.EventArgs e)
        {
            // Besides the init guard, the handler does nothing when the control already equals the
            // stored count. Writing the stored count back into NudIndexModulanzahlAlleFlaechen, as
            // nudMaximaleGeneratorleistung_ValueChanged does, therefore leaves the model
            // untouched.
            if (_isInitSohw || C().Data.ModulanzahlDirekteEingabe.Value == ((NumericUpDown)NudIndexModulanzahlAlleFlaechen).Value.ToInt())
            {
                return;
            }

            C().Data.ModulanzahlDirekteEingabe.Value = ((NumericUpDown)NudIndexModulanzahlAlleFlaechen).Value.ToInt();

            // The power is the module count times the module's nominal power in kW, rounded to 2
            // decimals: 20 modules of 0.4 kW give 8.0.
            var sumOfPower = (C().Data.ModulanzahlDirekteEingabe.Value * C().Data.PvModuleModel.NennleistungInKw()).Round(2);

            ((NumericUpDown)NudMaxGeneratorleistung).Value = (decimal)sumOfPower;
            SetInformationText();

            UpdateStatusPanel();
        }

        private void NudVerschattung_ValueChanged(object sender, EventArgs e)
        {
            // Reads the shading percentage from NudModuleAreaMaxModulanzahl. Unlike most handlers
            // here, this one has no _isInitSohw guard.
            C().Data.ShadingModel.Data.ShadingInPercent.Value = ((NumericUpDown)NudModuleAreaMaxModulanzahl).Value.ToDouble();
        }

        private void trvTree_AfterSelect(object sender, SelectEventArgs e)
        {
            // Selection changes are handled only while the tree has focus, so selecting a node
            // from code without focus does not switch the view.
            if (!((Control)sender).Focused)
            {
                return;
            }

            if (e.NewSelections.Count == 0)
            {
                return;
            }

            UltraTreeNode node = TvwModulFl.SelectedNodes[0];

            FeldAsstimmungArt selected = FeldAsstimmungArt.Keine;
            if (node.Level != 0)
            {             
                // The root maps to Keine. A child whose first cell text equals the RS_Verschattung
                // resource maps to Verschattung, and any other text maps to Verluste.
                selected = ( (( object ) node.Cells[0].Value).ToString() == BravoMex.Infrastructure.Resources.Properties.Resources.RS_Verschattung )
                    ? FeldAsstimmungArt.Verschattung
                    : FeldAsstimmungArt.Verluste;
            }

            ChangeListViewItem(node.Tag as ModuleAreaModel, selected);
        }

        private void trvTree_BeforeCellExitEditMode(object sender, Infragistics.Win.UltraWinTree.BeforeCellExitEditModeEventArgs e)
        {
            // _vorEditText is set only in trvTree_CellValueChanged, so leaving edit mode without
            // changing the cell renames nothing.
            if (_vorEditText == null)
            {
                return;
            }

            // RenameModulArea returns the name actually stored, which differs from the typed text
            // when the text had to be shortened.
            string newName = _presenter.RenameModulArea(C(), _vorEditText.ToString());

            // falls der mitgegebene Wert abweicht, wurde ein zu langer Name eingegeben, der gekürzt werden mußte.
            if (newName != _vorEditText.ToString())
            {
                // Kurze Info geben, falls der Wert gekürzt wurde.
                MessageBox.Show(BravoMex.Infrastructure.Resources.Properties.Resources.RS_ModulflaechenNameZuLang);
                // außerdem entsprechend dem gekürzten Wert im TreeView darstellen
                e.Cell.Value = newName;
                // ApplyChanges is set to false so the tree keeps the shortened name just assigned
                // to the cell instead of committing the typed text.
                e.ApplyChanges = false;
            }

            // Clearing the field makes the next edit start without a stale value.
            _vorEditText = null;

            UpdateStatusPanel();
        }

        private void trvTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Holds the latest typed value during the edit; trvTree_BeforeCellExitEditMode uses it
            // when editing ends.
            _vorEditText = e.CurrentValue;
        }

        private void numMaximaleGeneratorleistung_ValueChanged(object sender, EventArgs e)
        {
            if (_isInitSohw)
            {
                return;
            }

            (((Control)NudPvTrackingRotationLimitTwo).Tag as ValueForGui<int>).Value = ((NumericUpDown)NudPvTrackingRotationLimitTwo).Value.ToInt();

            // RefreshInclination runs only when HasKeineNachfuehrung is true; for other tracking
            // kinds the new value is stored without it.
            if (C().Data.PvTrackingModel.HasKeineNachfuehrung)
            {
                RefreshInclination();
            }

            UpdateStatusPanel();
        }

        private void btnOptimizeExposition_Click(object sender, EventArgs e)
        {
            // pnlRoof stays disabled while StartRoof runs. The finally block re-enables it,
            // refreshes the layout and status, and tracks the view even if StartRoof throws.
            pnlRoof.Enabled = false;
            try
            {
                _presenter.StartRoof(C());
                SetInformationText(C());
            }
            finally
            {
                pnlRoof.Enabled = true;
                UpdateControls();
                UpdateStatusPanel();

                new StatisticsTracker().TrackView("Imputpage_Feldasstimmung_OptimalAusgerichtet");
            }
        }

        private void btnPhotoplanStart_Click(object sender, EventArgs e)
        {
            // When the tool is not installed, the user is offered the link, and the method then
            // returns without importing.
            if (!PhotoPlanModel.IsInstalled)
            {
                if (MessageBox.Show(BravoMex.Infrastructure.Resources.Properties.Resources.RS_PhotPlanNichtInstalliert, BravoMex.Infrastructure.Resources.Properties.Resources.RS_ShortProgramName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Process.Start(BravoMex.Infrastructure.Resources.Properties.Resources.RS_LinkPhotoPlan);
                }
                return;
            }

            // The import runs while holding SerializationManager.AutosaveLockObject, so any other
            // code that locks the same object waits until the import has finished.
            lock (SerializationManager.AutosaveLockObject)
            {
                new StatisticsTracker().TrackView("InfoPhotoPlan_ImportAusPhotoplanStart");

                var oPhotoplanModel = new PhotoPlanModel(C(), ((IPathProperties)ProgramManagement.Paths).PhotoplanDir);
                oPhotoplanModel.StartPhotoplan(UnitSystems.UnitSystemIsWithAwg(), ((IPathProperties)ProgramManagement.Paths).PhotoplanHelpVideoPath);

                // Without a valid result file the shading stays unchanged, and the lock is
                // released on return.
                if (!oPhotoplanModel.HasValidResultFile)
                {
                    return;
                }

                UpdateShadingInformation();

                // When the photo plan has several module areas, the user only gets a message;
                // nothing else changes.
                if (oPhotoplanModel.PhotoPlanResultsModel.Data.HasMehrereModulflaechen)
                {
                    MessageBox.Show(BravoMex.Infrastructure.Resources.Properties.Resources.RS_SieHabenMehrereModulflaEchenInPhotoPlan);
                }
            }
        }

        private void selectRoofType(object sender, EventArgs e)
        {
            if (_isInitSohw)
            {
                return;
            }

            // The combo box's SelectedIndex is stored directly as the value, so the order of its
            // items must match the meaning of the stored numbers. With no selection, -1 is stored.
            C().Data.EinbausituationDirekteEingabe.Value = cbEinbausituation.SelectedIndex;

            SetInformationText(C());

            // Re-applies visibility and row heights from the updated model before errors and
            // status are refreshed.
            UpdateControls();
            ErrorController.Instance.CollectErrorsAndSend();

            UpdateStatusPanel();
        }

        private void lnkVerbrauch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new StatisticsTracker().TrackView("InfoGeneratorleistungVerbrauch");

            _presenter.ModulAnzahlAusVerbrauchForm(C());
        }

        private void optVerschattungAusprichten_CheckedChanged(object sender, EventArgs e)
        {
            // Horizon shading is on only when an option other than the first is chosen and
            // Features.WithHorizon is set. Without the feature, the percentage input always stays
            // visible.
            C().Data.ShadingModel.Data.IsHorizonShading = UoHorizontLinieOderProzentwert.CheckedIndex != 0 && ProgramManagement.Features.WithHorizon;

            bool hasHorizon = C().Data.ShadingModel.Data.IsHorizonShading;

            ((Control)NudModuleAreaMaxModulanzahl).Visible = !hasHorizon;
            lblShading.Visible = !hasHorizon;
            pnlHorizon.Visible = hasHorizon;
        }

        private void linkHorizontVerwalten_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The options dialog receives the position of C()'s Id in the project's module area
            // list as FeldId.
            FormParameter fp = new FormParameter(OptionsGroup.Inst.SimulationModulfeld) { FeldId = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Index(C().Data.Id)};

            if (fp.ShowDialog()== DialogResult.OK)
            {
                UpdateStatusPanel();
            }
        }

        /// <summary>
        /// Einfügen im Kontextmenü nur freigeben, wenn passende Werte kopiert wurden.
        /// </summary>
        private void cMnuField_Opening(object sender, CancelEventArgs e)
        {
            UltraTreeNode node = TvwModulFl.SelectedNodes[0];
            // The paste item is found by its position (Items[6]), so adding or reordering menu
            // items changes which item this toggles.
            ToolStripItem item = contextMenuTree.Items[6];

            // Root-Element -> nichts tun
            if (node.Level == 0)
            {
                // On the root node the item keeps whatever Enabled state it had before.
                return;
            }
            else
            {
                // For example, after copying from a shading node (index 0, so _tabIndex 0), paste
                // is enabled only on index-0 nodes.
                item.Enabled = node.Index == _tabIndex;
            }
        }

        private void chkPhotpvoltaikflaeche_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is taken from cmbPhotoplan. UpdateControls then sizes the photo plan row as
            // 80 or 0 pixels.
            C().Data.HasPhotoplan = cmbPhotoplan.Checked;

            UpdateShadingInformation();

            UpdateControls();
        }

        private void btnErmittlungGeneratorflaecheOhnePhp_Click(object sender, EventArgs e)
        {
            // The PhotoPlanModel is built only to read its existing results; PhotoPlan is not
            // started here. The method stops when CheckResults returns true.
            PhotoPlanResultsModel ff = new PhotoPlanModel(C(), ((IPathProperties)ProgramManagement.Paths).PhotoplanDir).PhotoPlanResultsModel;

            if (CheckResults(ff))
            {
                return;
            }

            // For a roof, the presenter imports the results and the roof is reloaded. Otherwise,
            // the module count and tilt are written straight into their controls.
            if (C().IsRoof)
            {
                _presenter.ImportPhotoplanToRoof(C());

                LoadRoof();
            }
            else
            {
                ((NumericUpDown)NudIndexModulanzahlAlleFlaechen).Value = (decimal)ff.Data.NumberOfModules;
                ((NumericUpDown)NudPvTrackingRotationLimitOne).Value = (decimal)ff.Data.ModulesTilt;
            }

            ErrorController.Instance.CollectErrorsAndSend();
        }

        private void chkModulflaecheTracker_CheckedChanged(object sender, EventArgs e)
        {
            // Checking cbGraphischeBelegung selects SimpleSystem and forces tracking to
            // KeineNachfuehrung. Roof and area are then reloaded and the presenter's warning is
            // activated.
            C().Data.PvSystemDesignType = cbGraphischeBelegung.Checked ? PvSystemDesignType.SimpleSystem : PvSystemDesignType.FullSystem;

            if (C().Data.PvSystemDesignType == PvSystemDesignType.SimpleSystem)
            {
                C().Data.PvTrackingModel.Data.KindOfTracking.Value = (int)NachfuehrungTyp.KeineNachfuehrung;
            }

            LoadRoof();
            LoadArea(C());
            _presenter.ActivateWarning(C());
        }

        private void nudMaximaleGeneratorleistung_ValueChanged(object sender, EventArgs e)
        {
            // Returns when the control already equals the stored power. This handler has no
            // _isInitSohw guard.
            if (C().Data.GewuenschteGeneratorleistung.Value == ((NumericUpDown)NudMaxGeneratorleistung).Value.ToDouble())
            {
                return;
            }
            C().Data.GewuenschteGeneratorleistung.Value = (double)((NumericUpDown)NudMaxGeneratorleistung).Value;

            // The module count is the desired power divided by the nominal power, rounded: 10 kW /
            // 0.4 kW gives 25. With 0.1 kW the result 0.25 rounds to 0, and Math.Max raises it to
            // 1.
            int modulCount = ((double)(C().Data.GewuenschteGeneratorleistung.Value / C().Data.PvModuleModel.NennleistungInKw())).Round(0).ToInt();
            ((NumericUpDown)NudIndexModulanzahlAlleFlaechen).Value = Math.Max(modulCount,1);

            SetInformationText();

            UpdateStatusPanel();
        }

        private void cbxTypNachfuehrung_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isInitSohw)
            {
                return;
            }

            // SelectedIndex is used as the KindOfTracking value, so the combo box order must
            // follow the NachfuehrungTyp values. The limits are applied first, then the defaults,
            // which depend on the location's hemisphere.
            C().Data.PvTrackingModel.Data.KindOfTracking.Value = cbPvMeasureKind.SelectedIndex;

            C().LimitsNachfuehrung();
            C().DefaultWerteNachfuehrung(ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel.IsNorthernHemisphere);

            UpdatePvSystemDesignAufgestaenderung(C());

            UpdateStatusPanel();
        }

        private void chkBacktracking_CheckedChanged(object sender, EventArgs e)
        {
            // Written to the model straight away, with no init guard.
            C().Data.PvTrackingModel.Data.Backtracking.Value = cbPvTrackingHasBacktracking.Checked;
        }

        private void NudGrundstuecksbelegung_ValueChanged(object sender, EventArgs e)
        {
            // The ground utilization is stored as a double straight from the control, with no init
            // guard.
            C().Data.PvTrackingModel.Data.GroundUtilization.Value = ((NumericUpDown)NudPvTrackingGroundUtilization).Value.ToDouble();
        }    
         
        private void btnNewModul_Click(object sender, EventArgs e)
        {
            // Adds a module through the list, then collects errors and refreshes the status panel.
            ModulAreaList().NewModul(C());

            ErrorController.Instance.CollectErrorsAndSend();

            UpdateStatusPanel();
        }

        private void btnBestInclination_Click(object sender, EventArgs e)
        {
            simulateBestInclination();
        }

        private void ucPvField_Layout(object sender, LayoutEventArgs e)
        {
            // The width is kept, and the minimum scroll height follows pnlFieldProperties.Height
            // as last set by UpdateControls.
            AutoScrollMinSize = new Size(AutoScrollMinSize.Width, pnlFieldProperties.Height);
        }

        #endregion Events
    }
}
