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
            // aoi2wfEX82 is disposed only on explicit disposal, not from a finalizer, before the
            // base class releases its own resources.
            if( disposing && (aoi2wfEX82 != null) )
            {
                aoi2wfEX82.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion Destructor

        #region Private methods

        private void UpdateControls()
        {
            // Tab stops follow the same conditions as row visibility, so tabbing skips rows that
            // are collapsed.
            QXCyVdbq2P.TabStop = C().Data.HasPhotoplan;
            ptIy3CSccG.TabStop = C().IsRoof;

            ((Control)KCTyRDFmp5).TabStop = (!ba3yMecL69.Checked);
            ((Control)tqVywk0tek).TabStop = (!ba3yMecL69.Checked);
            // All of these inputs leave the tab order while ba3yMecL69 is checked.
            Sv1ycDawhy.TabStop = (!ba3yMecL69.Checked);
            rhqy7iLQBn.TabStop = (!ba3yMecL69.Checked);
            ((Control)soU2DuSNmL).TabStop = (!ba3yMecL69.Checked);
            ((Control)T5T24HJCOp).TabStop = (!ba3yMecL69.Checked);
            AFkypV30FT.TabStop = (!ba3yMecL69.Checked);
            ((Control)rEuysXjBXC).TabStop = (!ba3yMecL69.Checked);
            Crx2hjCfpS.TabStop = (!ba3yMecL69.Checked);
            // einzelne Zeilen im TableLayoutPanel vergrößern und verkleinern
            int row = rH72G3PeH1.GetRow(n4CyglfRsO);
            // A height of 0 hides a row without removing it, so the row indices used by the later
            // GetRow lookups stay valid.
            rH72G3PeH1.RowStyles[row].Height = C().Data.HasPhotoplan ? 80 : 0;

            int row1 = rH72G3PeH1.GetRow(ptIy3CSccG);
            rH72G3PeH1.RowStyles[row1].Height = C().IsRoof ? 90 : 0; 

            ptIy3CSccG.Visible = C().IsRoof;

            // The row right after the photo plan row is a 10-pixel spacer, shown only when both
            // the photo plan row and the roof row are visible.
            rH72G3PeH1.RowStyles[row + 1].Height = C().Data.HasPhotoplan && C().IsRoof ? 10 : 0;
            row1 = rH72G3PeH1.GetRow(B1oyG2ZUKu);
            rH72G3PeH1.RowStyles[row1].Height = C().IsRoof ? 130 : 0;

            row1 = rH72G3PeH1.GetRow(OvqyNMZuXa);
            rH72G3PeH1.RowStyles[row1].Height = C().IsRoof ? 0 : 260;

            int row2 = rH72G3PeH1.GetRow(w1hy2DMRfs);
            rH72G3PeH1.RowStyles[row2].Height = C().IsRoof ? 0 : 80;

            bool bifacial = C().Data.BifacialityModel.HasBifaciality;
            awj2EvgQKb.Visible = C().Data.PvModuleModel.Data.BifacialityFactor > 0;

            lL3yz4pUWv.Visible = true;          
            row1 = rH72G3PeH1.GetRow(lL3yz4pUWv);
            rH72G3PeH1.RowStyles[row1].Height = bifacial ? 230 : 90;

            Rl4yIi6RJ8.Visible = C().IsAufgestaendert;
            xaByCLSpEm.Visible = C().IsAufgestaendert;
            S6NyXF8rgF.Visible = C().IsAufgestaendert;
            pTKyZcqgul.Visible = C().IsAufgestaendert;
            cY9yyv00c9.Visible= C().IsRoof;

            Crx2hjCfpS.Location = new Point(((Control)KCTyRDFmp5).Location.X, Ui62TJakG2.Location.Y - 4);

            // SuspendLayout pairs with the ResumeLayout at the end, so the height changes are laid
            // out once rather than per assignment.
            Txr2aKBbhE.SuspendLayout();

            // Only rows up to the one holding lL3yz4pUWv count towards the height; every row below
            // it is first collapsed to 0.
            int highestRow = rH72G3PeH1.GetRow(lL3yz4pUWv);
            // sonst ausgeblendete unteren Controls ausblenden
            for (int i = highestRow + 1; i < rH72G3PeH1.RowCount; i++ )
            {
                rH72G3PeH1.RowStyles[i].Height = 0;
            }

            // verbindliche Gesamthöhe bestimmen
            int panelHeight = 0;
            // For example, row heights 80+10+90+130+0+0+230 give a panel height of 540.
            for(int i = 0; i <= highestRow; i++)
            {
                panelHeight += (int)rH72G3PeH1.RowStyles[i].Height;
            }
            // Size des TableLayoutpanels setzen. Ist wichtig, da TableLayoutPanel weder top noch bottom Anchor unterstützt
            rH72G3PeH1.BackColor = Color.White;
            rH72G3PeH1.Height = panelHeight;

            // Größe des darin liegenden Panels setzen. Erneut wichtig, da Top/Bottom Anchor unterstützung fehlt.
            Txr2aKBbhE.Height = panelHeight + 10;

            // The extra 120 pixels make room for awj2EvgQKb, which is visible only when the
            // module's bifaciality factor is above zero.
            Txr2aKBbhE.Height += awj2EvgQKb.Visible ? 120 : 0;

            Txr2aKBbhE.ResumeLayout();
        }

        /// <summary>
        /// simuliert den optimalen Neigungswinkel für feste Ausrichtung oder einachsige Nachführung
        /// </summary>
        private void simulateBestInclination()
        {
            if (C().Data.PvTrackingModel.HasKeineNachfuehrung)
            {
                iMainPresenter.SetCursorWaiting();

                // The azimuth is rounded to whole degrees before simulation, so 179.6 becomes 180.
                double azimuth = Math.Round(((NumericUpDown)T5T24HJCOp).Value.ToDouble(), 0);

                var simulation = new SimulationFrameworkController();
                // In the fixed case the result is clamped at 0 before it is written to the tilt
                // control.
                double neigung = simulation.SimulateBestInclinationFixedAzimuth(C().Data.Id, azimuth);

                ((NumericUpDown)soU2DuSNmL).Value = (decimal)Math.Max(neigung, 0);
                
                iMainPresenter.SetCursorDefault();

                new StatisticsTracker().TrackView("InfoOptimierung_BestInclinationFixedSouthAzimut");
            }

            // These are separate ifs, not else-if, so each tracking flag is checked on its own.
            if (C().Data.PvTrackingModel.HasEinachsigNord)
            {             
                iMainPresenter.SetCursorWaiting();

                var simulation = new SimulationFrameworkController();
                double neigung = simulation.SimulateBestInclination1AxisTracking(C().Data.Id);

                ((NumericUpDown)soU2DuSNmL).Value = (decimal)neigung;
                
                iMainPresenter.SetCursorDefault();

                new StatisticsTracker().TrackView("InfoOptimierung1AchseNord");
            }

            if (C().Data.PvTrackingModel.HasEinachsigVertikaleDrehachse)
            {
                iMainPresenter.SetCursorWaiting();

                var simulation = new SimulationFrameworkController();
                double neigung = simulation.SimulateBestInclination1AxisTracking(C().Data.Id);

                ((NumericUpDown)soU2DuSNmL).Value = (decimal)neigung;
               
                iMainPresenter.SetCursorDefault();

                new StatisticsTracker().TrackView("InfoOptimierung1AchseDrehachse");
            }
        }

        #endregion

        #region Events

        private void btnNewCopy_Click(object sender, EventArgs e)
        {
            E742mbg2eS.CopyModuleArea(C());

            PLyyKMuSn3.Text = ModulAreaList().GeneratorleistungText;
            Q4kyrwaGNo.Text = ModulAreaList().GeneratorflaecheText;

            UpdateStatusPanel();

        }

        private void btnNewDel_Click(object sender, EventArgs e)
        {
            // GLM2KO4Gna blocks re-entry while a deletion runs, and it is reset only after the
            // delete button state is updated.
            if (GLM2KO4Gna)
            {
                return;
            }
            GLM2KO4Gna = true;

            E742mbg2eS.DeleteModuleArea(C().Data.Id);
            PLyyKMuSn3.Text = ModulAreaList().GeneratorleistungText;
            Q4kyrwaGNo.Text = ModulAreaList().GeneratorflaecheText;

            // This reads SelectedNodes[0], so it relies on a node being selected.
            SetDeleteButtonStatus( ModulAreaList().Count, B612HYjv1F.SelectedNodes[0].Level == 0);
            GLM2KO4Gna = false;

            UpdateStatusPanel();
        }

        private void NudAufstaenderhoeheGeschlossen_ValueChanged(object sender, System.EventArgs e)
        {
            // While oX92ggAHTM is set, the handler returns without writing to the model.
            if (oX92ggAHTM)
            {
                return;
            }
            ((ValueForGui<int>)((Control)soU2DuSNmL).Tag).Value = ((NumericUpDown)soU2DuSNmL).Value.ToInt();
            SetInformationText(C());
            ErrorController.Instance.CollectErrorsAndSend();

            UpdateStatusPanel();
        }

        private void PanCompass_Paint(object sender, PaintEventArgs e)
        {
            Compass.DrawCompass(MathHelpMeth.DegToRad(((NumericUpDown)T5T24HJCOp).Value.ToDouble()).ToFloat(), (Panel)sender, e, (IAlsavexColors)ProgramManagement.Gui.Colors);
        }

        private void BTNNeuesFeld_Click(object sender, EventArgs e)
        {
            E742mbg2eS.NewModuleArea();
            PLyyKMuSn3.Text = ModulAreaList().GeneratorleistungText;
            Q4kyrwaGNo.Text = ModulAreaList().GeneratorflaecheText;

            UpdateStatusPanel();
        }

        /// <summary>
        /// Fügt die kopierten Verschattungs- bzw. Verlustwerte in die ausgewählte Modulfläche ein.
        /// </summary>
        private void AblegenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // There is nothing to paste until BO1ToolStripMenuItem_Click has filled OGW2AOQiom.
            if (OGW2AOQiom == null)
            {
                return;
            }

            UltraTreeNode node = B612HYjv1F.SelectedNodes[0];

            if (node.Level == 0)
            {
                // auf root node nichts tun.
                return;
            }

            // Kopiere Verschattung.
            if (node.Index == 0)
            {
                // Es wurden Verschattungswerte kopiert.
                if (l3d2Pych35 == 0)
                {
                    // Shading is pasted only onto the node at index 0, and only if the copy came
                    // from index 0; losses go to any other index only if they were copied from
                    // index 1.
                    C().CopyVerschattung(OGW2AOQiom);

                    UpdateShadingInformation((node.Tag as ModuleAreaModel).Data.ShadingModel);
                }
            }
            // Kopiere Verluste
            else
            {
                // Es wurden Verluste kopiert.
                if (l3d2Pych35 == 1)
                {
                    C().CopyDegradation(OGW2AOQiom);

                    UpdateDegradationInformation((node.Tag as ModuleAreaModel));
                }
            }
        }


        private void BO1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (B612HYjv1F.SelectedNodes[0].Level != 0)
            {
                // When copying from the root node, the copied kind in l3d2Pych35 keeps its
                // previous value and only the values are refreshed.
                l3d2Pych35 = B612HYjv1F.SelectedNodes[0].Index;
            }

            OGW2AOQiom = new ModuleAreaModel(new Guid(), "");
            OGW2AOQiom.CopyVerluste(C());

            SetPasteButtonStatus(true);
        }

        private void nudEinbaufaktor_ValueChanged(object sender, System.EventArgs e)
        {
            // Returning on an unchanged value breaks the loop with
            // nudMaximaleGeneratorleistung_ValueChanged, where each handler sets the other's
            // control.
            if (oX92ggAHTM || C().Data.ModulanzahlDirekteEingabe.Value == ((NumericUpDown)KCTyRDFmp5).Value.ToInt())
            {
                return;
            }

            C().Data.ModulanzahlDirekteEingabe.Value = ((NumericUpDown)KCTyRDFmp5).Value.ToInt();

            // For example, 20 modules × 0.4 kW gives 8.00 kW, rounded to two decimals.
            var sumOfPower = (C().Data.ModulanzahlDirekteEingabe.Value * C().Data.PvModuleModel.NennleistungInKw()).Round(2);

            ((NumericUpDown)tqVywk0tek).Value = (decimal)sumOfPower;
            SetInformationText();

            UpdateStatusPanel();
        }

        private void NudVerschattung_ValueChanged(object sender, EventArgs e)
        {
            C().Data.ShadingModel.Data.ShadingInPercent.Value = ((NumericUpDown)IhJy5Elt8O).Value.ToDouble();
        }

        private void trvTree_AfterSelect(object sender, SelectEventArgs e)
        {
            // Only a selection made while the tree has focus switches the view; programmatic
            // selections are ignored.
            if (!((Control)sender).Focused)
            {
                return;
            }

            if (e.NewSelections.Count == 0)
            {
                return;
            }

            UltraTreeNode node = B612HYjv1F.SelectedNodes[0];

            FeldAsstimmungArt selected = FeldAsstimmungArt.Keine;
            if (node.Level != 0)
            {             
                // A child node's kind is decided by comparing its caption with the localized
                // shading text; any other caption counts as losses.
                selected = ( (( object ) node.Cells[0].Value).ToString() == BravoMex.Infrastructure.Resources.Properties.Resources.RS_Verschattung )
                    ? FeldAsstimmungArt.Verschattung
                    : FeldAsstimmungArt.Verluste;
            }

            ChangeListViewItem(node.Tag as ModuleAreaModel, selected);
        }

        private void trvTree_BeforeCellExitEditMode(object sender, Infragistics.Win.UltraWinTree.BeforeCellExitEditModeEventArgs e)
        {
            if (jCv2JU5gQp == null)
            {
                return;
            }

            // RenameModulArea may shorten the name, so a result that differs from the input means
            // it was truncated.
            string newName = E742mbg2eS.RenameModulArea(C(), jCv2JU5gQp.ToString());

            // falls der mitgegebene Wert abweicht, wurde ein zu langer Name eingegeben, der gekürzt werden mußte.
            if (newName != jCv2JU5gQp.ToString())
            {
                // Kurze Info geben, falls der Wert gekürzt wurde.
                MessageBox.Show(BravoMex.Infrastructure.Resources.Properties.Resources.RS_ModulflaechenNameZuLang);
                // außerdem entsprechend dem gekürzten Wert im TreeView darstellen
                e.Cell.Value = newName;
                // ApplyChanges is set to false so the edited text does not overwrite the shortened
                // value just set.
                e.ApplyChanges = false;
            }

            // Clearing the pending value means a later exit from edit mode without a change
            // renames nothing.
            jCv2JU5gQp = null;

            UpdateStatusPanel();
        }

        private void trvTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // This holds the pending edited value, which is consumed in BeforeCellExitEditMode.
            jCv2JU5gQp = e.CurrentValue;
        }

        private void numMaximaleGeneratorleistung_ValueChanged(object sender, EventArgs e)
        {
            if (oX92ggAHTM)
            {
                return;
            }

            (((Control)T5T24HJCOp).Tag as ValueForGui<int>).Value = ((NumericUpDown)T5T24HJCOp).Value.ToInt();

            // The inclination is refreshed from the azimuth only for fixed mounting.
            if (C().Data.PvTrackingModel.HasKeineNachfuehrung)
            {
                RefreshInclination();
            }

            UpdateStatusPanel();
        }

        private void btnOptimizeExposition_Click(object sender, EventArgs e)
        {
            // The button stays disabled during the roof run to block a second start; the finally
            // block re-enables it even if StartRoof throws.
            ptIy3CSccG.Enabled = false;
            try
            {
                E742mbg2eS.StartRoof(C());
                SetInformationText(C());
            }
            finally
            {
                ptIy3CSccG.Enabled = true;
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

            // Holding the autosave lock keeps autosave from running while the photo plan tool runs
            // and its results are applied.
            lock (SerializationManager.AutosaveLockObject)
            {
                new StatisticsTracker().TrackView("InfoPhotoPlan_ImportAusPhotoplanStart");

                var oPhotoplanModel = new PhotoPlanModel(C(), ((IPathProperties)ProgramManagement.Paths).PhotoplanDir);
                oPhotoplanModel.StartPhotoplan(UnitSystems.UnitSystemIsWithAwg(), ((IPathProperties)ProgramManagement.Paths).PhotoplanHelpVideoPath);

                // Without a valid result file nothing is updated, and returning releases the lock.
                if (!oPhotoplanModel.HasValidResultFile)
                {
                    return;
                }

                UpdateShadingInformation();

                if (oPhotoplanModel.PhotoPlanResultsModel.Data.HasMehrereModulflaechen)
                {
                    MessageBox.Show(BravoMex.Infrastructure.Resources.Properties.Resources.RS_SieHabenMehrereModulflaEchenInPhotoPlan);
                }
            }
        }

        private void selectRoofType(object sender, EventArgs e)
        {
            if (oX92ggAHTM)
            {
                return;
            }

            C().Data.EinbausituationDirekteEingabe.Value = Crx2hjCfpS.SelectedIndex;

            SetInformationText(C());

            UpdateControls();
            ErrorController.Instance.CollectErrorsAndSend();

            UpdateStatusPanel();
        }

        private void lnkVerbrauch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new StatisticsTracker().TrackView("InfoGeneratorleistungVerbrauch");

            E742mbg2eS.ModulAnzahlAusVerbrauchForm(C());
        }

        private void optVerschattungAusprichten_CheckedChanged(object sender, EventArgs e)
        {
            // Horizon shading requires both a choice other than the first option and the horizon
            // feature.
            C().Data.ShadingModel.Data.IsHorizonShading = h13yWlA1kA.CheckedIndex != 0 && ProgramManagement.Features.WithHorizon;

            bool hasHorizon = C().Data.ShadingModel.Data.IsHorizonShading;

            ((Control)IhJy5Elt8O).Visible = !hasHorizon;
            DX9yof4inD.Visible = !hasHorizon;
            N4xyQGmk2a.Visible = hasHorizon;
        }

        private void linkHorizontVerwalten_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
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
            UltraTreeNode node = B612HYjv1F.SelectedNodes[0];
            // The paste item is found by its position 6 in the menu, so reordering the menu items
            // changes which item is enabled.
            ToolStripItem item = BWcy6O27QB.Items[6];

            // Root-Element -> nichts tun
            if (node.Level == 0)
            {
                // On the root node the item's enabled state is left unchanged.
                return;
            }
            else
            {
                // Paste is enabled only on the node whose index matches the kind of values that
                // were copied.
                item.Enabled = node.Index == l3d2Pych35;
            }
        }

        private void chkPhotpvoltaikflaeche_CheckedChanged(object sender, EventArgs e)
        {
            C().Data.HasPhotoplan = VZcyEGYv8h.Checked;

            UpdateShadingInformation();

            UpdateControls();
        }

        private void btnErmittlungGeneratorflaecheOhnePhp_Click(object sender, EventArgs e)
        {
            PhotoPlanResultsModel ff = new PhotoPlanModel(C(), ((IPathProperties)ProgramManagement.Paths).PhotoplanDir).PhotoPlanResultsModel;

            // When CheckResults returns true, the method returns without importing.
            if (CheckResults(ff))
            {
                return;
            }

            if (C().IsRoof)
            {
                E742mbg2eS.ImportPhotoplanToRoof(C());

                LoadRoof();
            }
            else
            {
                ((NumericUpDown)KCTyRDFmp5).Value = (decimal)ff.Data.NumberOfModules;
                ((NumericUpDown)soU2DuSNmL).Value = (decimal)ff.Data.ModulesTilt;
            }

            ErrorController.Instance.CollectErrorsAndSend();
        }

        private void chkModulflaecheTracker_CheckedChanged(object sender, EventArgs e)
        {
            C().Data.PvSystemDesignType = ba3yMecL69.Checked ? PvSystemDesignType.SimpleSystem : PvSystemDesignType.FullSystem;

            // A simple system is forced to no tracking before the views are reloaded.
            if (C().Data.PvSystemDesignType == PvSystemDesignType.SimpleSystem)
            {
                C().Data.PvTrackingModel.Data.KindOfTracking.Value = (int)NachfuehrungTyp.KeineNachfuehrung;
            }

            LoadRoof();
            LoadArea(C());
            E742mbg2eS.ActivateWarning(C());
        }

        private void nudMaximaleGeneratorleistung_ValueChanged(object sender, EventArgs e)
        {
            // The equality check ends the cycle with nudEinbaufaktor_ValueChanged.
            if (C().Data.GewuenschteGeneratorleistung.Value == ((NumericUpDown)tqVywk0tek).Value.ToDouble())
            {
                return;
            }
            C().Data.GewuenschteGeneratorleistung.Value = (double)((NumericUpDown)tqVywk0tek).Value;

            // For example, 8.1 kW / 0.4 kW = 20.25 rounds to 20; the count written to the control
            // is never below 1.
            int modulCount = ((double)(C().Data.GewuenschteGeneratorleistung.Value / C().Data.PvModuleModel.NennleistungInKw())).Round(0).ToInt();
            ((NumericUpDown)KCTyRDFmp5).Value = Math.Max(modulCount,1);

            SetInformationText();

            UpdateStatusPanel();
        }

        private void cbxTypNachfuehrung_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (oX92ggAHTM)
            {
                return;
            }

            C().Data.PvTrackingModel.Data.KindOfTracking.Value = rhqy7iLQBn.SelectedIndex;

            // Limits are applied before the defaults, and the defaults depend on the hemisphere of
            // the climate location.
            C().LimitsNachfuehrung();
            C().DefaultWerteNachfuehrung(ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel.IsNorthernHemisphere);

            UpdatePvSystemDesignAufgestaenderung(C());

            UpdateStatusPanel();
        }

        private void chkBacktracking_CheckedChanged(object sender, EventArgs e)
        {
            C().Data.PvTrackingModel.Data.Backtracking.Value = EtGyl1avyH.Checked;
        }

        private void NudGrundstuecksbelegung_ValueChanged(object sender, EventArgs e)
        {
            C().Data.PvTrackingModel.Data.GroundUtilization.Value = ((NumericUpDown)rEuysXjBXC).Value.ToDouble();
        }    
         
        private void btnNewModul_Click(object sender, EventArgs e)
        {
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
            // The scroll range follows the inner panel height that UpdateControls sets, so the
            // collapsed rows add no scroll space.
            AutoScrollMinSize = new Size(AutoScrollMinSize.Width, Txr2aKBbhE.Height);
        }

        #endregion Events
    }
}
