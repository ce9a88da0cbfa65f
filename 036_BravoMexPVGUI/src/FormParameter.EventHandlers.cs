using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms.Helper;
using QuareTix.PV.Main.Infrastructure;
using BravoMex.PV.Main.Controller.Database;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Tools.CalculationModule;

namespace BravoMex.PV.GUI
{
    public partial class FormParameter : System.Windows.Forms.Form
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeInverterLimitControls()
        {
            VerschaltungsGrenzen verschaltungsgrenzen = QuareTix.PV.Main.ProjectController.ProjectModel.AllInverterModel.Verschaltungsgrenzen;
            orcUEGVB7X.Enabled = fRFUrMxWde.Checked;
            // The up-down limits come from the project's inverter limits, so the editor cannot
            // take a value outside the model's range.
            orcUEGVB7X.Minimum = Convert.ToDecimal(verschaltungsgrenzen.MaxSystemSpannung.Min);
            orcUEGVB7X.Maximum = Convert.ToDecimal(verschaltungsgrenzen.MaxSystemSpannung.Max);
            NkgUgdoWp6.Text = verschaltungsgrenzen.MaxSystemSpannung.UnitText;
            Po0UPn2jCo.Text = verschaltungsgrenzen.Schieflast.UnitText;
            mTmUKW1ZW9.Enabled = rDJUADtAYL.Checked;
            // The minimum is rounded before the decimal cast, while the maximum is converted
            // directly.
            mTmUKW1ZW9.Minimum = (decimal)verschaltungsgrenzen.Schieflast.Min.RoundToDouble();
            mTmUKW1ZW9.Maximum = Convert.ToDecimal(verschaltungsgrenzen.Schieflast.Max);
            xirtjEZXbE = new BalkenVierZahlen();
            phvtBlt712 = new BalkenZweiZahlen();
            O0ptMwAwcu = new BalkenZweiZahlen();
            PqXtwZ99D4 = new BalkenZweiZahlen();
            O0ptMwAwcu.From = verschaltungsgrenzen.RelMaxMppUFaktor.MinGui;
            O0ptMwAwcu.To = verschaltungsgrenzen.AbsMaxMppUFaktor.MaxGui;
            phvtBlt712.From = verschaltungsgrenzen.RelMinMppUFaktor.MinGui;
            phvtBlt712.To = verschaltungsgrenzen.AbsMinMppUFaktor.MaxGui;
            xirtjEZXbE.From = verschaltungsgrenzen.AbsMinDimFaktor.MinGui;
            xirtjEZXbE.To = verschaltungsgrenzen.AbsMaxDimFaktor.MaxGui;
            PqXtwZ99D4.From = verschaltungsgrenzen.RelMaxIwr.MinGui;
            PqXtwZ99D4.To = verschaltungsgrenzen.AbsMaxIwr.MaxGui;
            // Layout cell positions are column, row. The first bar spans two columns and fills its
            // cell. The other bars sit in column 4 on every second row.
            QsxURwNPZo.Controls.Add(xirtjEZXbE, 3, 2);
            QsxURwNPZo.SetColumnSpan(xirtjEZXbE, 2);
            xirtjEZXbE.Dock = System.Windows.Forms.DockStyle.Fill;
            QsxURwNPZo.Controls.Add(phvtBlt712, 4, 5);
            QsxURwNPZo.Controls.Add(O0ptMwAwcu, 4, 7);
            QsxURwNPZo.Controls.Add(PqXtwZ99D4, 4, 9);
            TMptnVX3Yc = new PanelZweiWerte
            {
                Text1 = verschaltungsgrenzen.GMinMppU.Caption,
                Min1 = verschaltungsgrenzen.GMinMppU.MinGui,
                Max1 = verschaltungsgrenzen.GMinMppU.MaxGui,
                Unit1 = verschaltungsgrenzen.GMinMppU.UnitText,
                Text2 = verschaltungsgrenzen.TminMppU.Caption,
                Min2 = verschaltungsgrenzen.TminMppU.MinGui,
                Max2 = verschaltungsgrenzen.TminMppU.MaxGui,
                Unit2 = verschaltungsgrenzen.TminMppU.UnitText
            };
            // The second and third panels are copies of the first, so all three share its
            // captions, ranges and units. Only the values set later differ between them.
            GWytkLZhXE = TMptnVX3Yc.Copy();
            zeZtfnPlWM = TMptnVX3Yc.Copy();
            QsxURwNPZo.Controls.Add(TMptnVX3Yc, 1, 16);
            QsxURwNPZo.SetColumnSpan(TMptnVX3Yc, 4);
            QsxURwNPZo.Controls.Add(GWytkLZhXE, 1, 18);
            QsxURwNPZo.SetColumnSpan(GWytkLZhXE, 4);
            QsxURwNPZo.Controls.Add(zeZtfnPlWM, 1, 20);
            QsxURwNPZo.SetColumnSpan(zeZtfnPlWM, 4);
            BNvUWsGA0C.BackColor = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.GreenFillColor;
            T7OUtXD9Gq.BackColor = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.YellowFillColor;
            uSWUbKuD0J.BackColor = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.RedFillColor;
            FkYUcHtrAq.BackColor = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.StripedTableAndBackgroundStatusPanel;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnMaxSystemVoltageCheckedChanged(object sender, System.EventArgs e)
        {
            orcUEGVB7X.Enabled = fRFUrMxWde.Checked;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnNecTemperaturesCheckedChanged(object sender, System.EventArgs e)
        {
            // Re-entry guard: while the flag is set, changes to the check box do not recompute the
            // temperatures or touch the editors' enabled state.
            if (y3vtG4xRkF)
            {
                return;
            }

            if (WEDUBX3QU1.Checked)
            {
                // A fresh limits model with NecTemperatures switched on is used only to derive the
                // three temperatures, so the project's own limits are left as they are.
                VerschaltungsGrenzen model = new VerschaltungsGrenzen
                {
                    NecTemperatures = true
                };
                NecTemperatures necTemperatures = new NecTemperatures(QuareTix.PV.Main.ProjectController.ProjectModel, model)
                {
                    WithMessage = true
                };
                // If deriving any temperature throws, the three panels get the fixed values below
                // and the check box is cleared. Clearing it raises this handler again, which then
                // skips this block and only re-enables the second editors.
                try
                {
                    TMptnVX3Yc.Value2 = necTemperatures.TMin;
                    GWytkLZhXE.Value2 = necTemperatures.TMax;
                    zeZtfnPlWM.Value2 = necTemperatures.TLeerlauf;
                }
                catch (Exception)
                {
                    // Fallback order matches the panels: first panel 70, second 15, third -10.
                    TMptnVX3Yc.Value2 = 70.0;
                    GWytkLZhXE.Value2 = 15.0;
                    zeZtfnPlWM.Value2 = -10.0;
                    WEDUBX3QU1.Checked = false;
                }
            }

            // With NEC temperatures on, the second editor of all three panels is read-only. With
            // them off, all three are editable. The chained assignment gives all three the same
            // value.
            PanelZweiWerte panelZweiWerte = TMptnVX3Yc;
            bool secondEditIsEnabled;
            GWytkLZhXE.SecondEditIsEnabled = (secondEditIsEnabled = zeZtfnPlWM.SecondEditIsEnabled = !WEDUBX3QU1.Checked);
            panelZweiWerte.SecondEditIsEnabled = secondEditIsEnabled;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnUnbalancedLoadCheckedChanged(object sender, System.EventArgs e)
        {
            mTmUKW1ZW9.Enabled = rDJUADtAYL.Checked;
        }

        /// <summary>
        /// These controls are created in code and added to the layout at run time, so they are
        /// disposed here when the form closes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnFormClosedDisposeLimitControls(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            TMptnVX3Yc.Dispose();
            GWytkLZhXE.Dispose();
            xirtjEZXbE.Dispose();
            O0ptMwAwcu.Dispose();
            PqXtwZ99D4.Dispose();
            phvtBlt712.Dispose();
            zeZtfnPlWM.Dispose();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeReportPresetAndLanguageLists()
        {
            Dictionary<ReportPresetType, string> dictionary = ReportModelController.PresetDataSourceForCombobox();
            zbJWrN3jVq.DataSource = new BindingSource(dictionary, null);
            zbJWrN3jVq.DisplayMember = nameof(KeyValuePair<object, object>.Value);
            zbJWrN3jVq.ValueMember = nameof(KeyValuePair<object, object>.Key);
            // Selecting index 0 assumes the preset dictionary is not empty. With no entries this
            // assignment would fail.
            zbJWrN3jVq.SelectedIndex = 0;
            lobWfqciX5.Items.Clear();
            foreach (Infragistics.Win.ValueListItem valueListItem in Dxwtrkeh1c.PossibleLanguages.ValueListItems)
            {
                lobWfqciX5.Items.Add(valueListItem);
            }
        }

        /// <summary>
        /// The tree is rebuilt from scratch. Colors are then fixed from the top level down, and
        /// unchecked branches are expanded. Indexing Nodes[0] assumes at least one item passed the
        /// visibility filter.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillReportTree(List<ReportConfigItemModel> items)
        {
            F59WPHDLle.Nodes.Clear();
            AddReportConfigNodes(F59WPHDLle.Nodes, items);
            foreach (TreeNode treeNode in F59WPHDLle.Nodes)
            {
                UpdateNodeColors(treeNode, treeNode.Checked);
            }
            ExpandUncheckedNodes(F59WPHDLle.Nodes);
            F59WPHDLle.Nodes[0].EnsureVisible();
        }

        /// <summary>
        /// Returns true if any node in this collection, or below it, was expanded. A parent is
        /// expanded when any descendant is unchecked or has an expanded child, so every unchecked
        /// node ends up visible.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ExpandUncheckedNodes(TreeNodeCollection nodes)
        {
            bool result = false;
            foreach (TreeNode treeNode in from x in nodes.OfType<TreeNode>()
                                          where x.Nodes.Count > 0 && ExpandUncheckedNodes(x.Nodes)
                                          select x)
            {
                result = true;
                treeNode.Expand();
            }
            foreach (TreeNode treeNode2 in nodes.OfType<TreeNode>().Where(node => !node.Checked))
            {
                result = true;
                treeNode2.Expand();
            }
            return result;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddReportConfigNodes(TreeNodeCollection nodes, List<ReportConfigItemModel> items)
        {
            foreach (ReportConfigItemModel reportConfigItemModel in items)
            {
                ReportConfigItemController reportConfigItemController = new ReportConfigItemController(reportConfigItemModel);
                // An item is shown only if it is visible for this edition. It must also be
                // possible in the current project, unless the filter check box is cleared, in
                // which case impossible items are listed as well.
                if (reportConfigItemController.IsConfigItemVisibleInOptions(BravoMex.PV.Main.ProgramManagement.ProgramManagement.AppInfo.IsPremium) && (reportConfigItemController.IsConfigItemPossiblePartOfReport(QuareTix.PV.Main.ProjectController.ProjectModel, BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.PhotoplanDir) || !YK5WEw5wwI.Checked))
                {
                    string guiText = reportConfigItemModel.GuiText;
                    TreeNode treeNode = new TreeNode
                    {
                        Text = "* " + guiText,
                        Checked = reportConfigItemModel.Data.Checked,
                        Tag = reportConfigItemModel
                    };
                    // Items that are not possible get brackets around their text, the restriction
                    // color and, if there is one, the restriction text as a tooltip. Their checked
                    // state still comes from the model.
                    if (!reportConfigItemController.IsConfigItemPossiblePartOfReport(QuareTix.PV.Main.ProjectController.ProjectModel, BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.PhotoplanDir))
                    {
                        string restrictionText = reportConfigItemModel.RestrictionText;
                        if (!string.IsNullOrEmpty(restrictionText))
                        {
                            treeNode.ToolTipText = restrictionText;
                        }
                        treeNode.Text = treeNode.Text.Replace(guiText, "[" + guiText + "]");
                        treeNode.ForeColor = zKktTtylhe;
                    }
                    else
                    {
                        treeNode.ForeColor = (treeNode.Checked ? tcRtvJjOrr : OcZtdm9JA6);
                    }
                    nodes.Add(treeNode);
                    // Children are added under the node whether or not the parent is possible.
                    AddReportConfigNodes(treeNode.Nodes, reportConfigItemModel.Data.Childs);
                }
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnReportTreeAfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Holding Ctrl while checking sets all direct children to the same state. Each child's
            // own AfterCheck then runs, so the change passes down the tree while Ctrl stays held.
            if (System.Windows.Forms.Control.ModifierKeys.HasFlag(System.Windows.Forms.Keys.Control))
            {
                SetChildNodesChecked(e.Node, e.Node.Checked);
                return;
            }
            // Without Ctrl, colors are updated only when every ancestor is checked. Under an
            // unchecked ancestor the node keeps its current color.
            bool flag = true;
            for (TreeNode treeNode = e.Node.Parent; treeNode != null; treeNode = treeNode.Parent)
            {
                if (!treeNode.Checked)
                {
                    flag = false;
                }
            }
            if (flag)
            {
                UpdateNodeColors(e.Node, e.Node.Checked);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetChildNodesChecked(TreeNode node, bool isChecked)
        {
            node.ForeColor = (isChecked ? tcRtvJjOrr : OcZtdm9JA6);
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                node.Nodes[i].Checked = isChecked;
            }
        }

        /// <summary>
        /// Checked nodes with a checked parent switch from the unchecked color to the checked
        /// color, and the reverse otherwise. Nodes in the restriction color match neither color and
        /// are never recolored. The parent's state, not the child's, is passed down the recursion.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateNodeColors(TreeNode node, bool parentChecked)
        {
            Color foreColor = node.ForeColor;
            if (parentChecked && node.Checked)
            {
                if (foreColor == OcZtdm9JA6)
                {
                    node.ForeColor = tcRtvJjOrr;
                }
            }
            else if (foreColor == tcRtvJjOrr)
            {
                node.ForeColor = OcZtdm9JA6;
            }
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                TreeNode childNode = node.Nodes[i];
                UpdateNodeColors(childNode, parentChecked);
            }
        }

        /// <summary>
        /// Only top-level nodes are inspected. Returns true, after showing a message, when none of
        /// them is checked.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool NoReportItemSelected()
        {
            bool flag = false;
            for (int i = 0; i < F59WPHDLle.Nodes.Count; i++)
            {
                flag = (flag || F59WPHDLle.Nodes[i].Checked);
            }
            if (!flag)
            {
                AlsavexMessageBox.Show(BravoMex.Infrastructure.Resources.Properties.Resources.RS_MindEinEintragAnwaehlen, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Information, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return true;
            }
            return false;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnModuleAreasCheckedChanged(object sender, System.EventArgs e)
        {
            // The message only warns. The option is still passed on even when the project has no
            // module areas.
            if (LEiW9uYutp.Checked && QuareTix.PV.Main.ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Count == 0)
            {
                MessageBox.Show(BravoMex.Infrastructure.Resources.Properties.Resources.Rs_KeineFlaechenVorhanden);
            }
            HLIQPPcmQT(LEiW9uYutp.Checked);
        }

        /// <summary>
        /// The link target is read from the label's Tag. Any failure to start it is swallowed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            try
            {
                Process.Start((string)dy0UKSaWN3.Tag);
            }
            catch
            {
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnEditorEvent(object sender, System.EventArgs e)
        {
            _ = ((Control)sender).Focused;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSecondEditorEvent(object sender, System.EventArgs e)
        {
            _ = ((Control)sender).Focused;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnFirstModeComboSelectedIndexChanged(object sender, System.EventArgs e)
        {
            bool visible = QDhWXurEgw.SelectedIndex == 2;
            UTWW0S1kil.Visible = visible;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSecondModeComboSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 2 shows the extra control. Index 1 clears the check box, and checking the box
            // while index 1 is selected moves the combo to index 2, so the two never stay in that
            // combination.
            bool visible = PBtWZn99qU.SelectedIndex == 2;
            CMSWc6F6OJ.Visible = visible;
            if (PBtWZn99qU.SelectedIndex == 1)
            {
                bI9ULkKmIN.Checked = false;
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSecondModeCheckBoxCheckedChanged(object sender, System.EventArgs e)
        {
            if (bI9ULkKmIN.Checked && PBtWZn99qU.SelectedIndex == 1)
            {
                PBtWZn99qU.SelectedIndex = 2;
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnOptionsTreeAfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Only selections made by the user with the tree focused switch pages, so programmatic
            // selection does not change tabs. Level 0 nodes are group headers and change nothing.
            if (!((Control)sender).Focused)
            {
                return;
            }
            if (!e.Node.IsSelected)
            {
                return;
            }
            TreeNode selectedNode = olrWoLShcq.SelectedNode;
            if (selectedNode.Level == 0)
            {
                return;
            }
            bool visible = selectedNode.Level == 1;
            bool visible2 = selectedNode.Level == 2;
            A6xiEwpqNX.Visible = visible;
            NcNW6UjNY2.Visible = visible2;
            if (visible)
            {
                int parentIndex = selectedNode.Parent.Index;
                int childIndex = selectedNode.Index;
                // A first-level node is mapped to a tab index through its parent and its own
                // position. A second-level node's index is used directly as the tab index.
                int optionTabIdx = BravoMex.PV.Main._oldStructure.OptionsGroup.Inst.GetOptionTabIdx(parentIndex, childIndex);
                A6xiEwpqNX.Tabs[optionTabIdx].Selected = true;
            }
            if (visible2)
            {
                int index = selectedNode.Index;
                NcNW6UjNY2.Tabs[index].Selected = true;
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnOptionsTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // The tab's visible index must have an entry in the tracking dictionary, or the lookup
            // throws.
            new StatisticsTracker().TrackView("/Options/" + BravoMex.PV.Main._oldStructure.OptionsGroup.IndexToTrackStringDictionary[A6xiEwpqNX.SelectedTab.VisibleIndex]);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnPrivacyPolicyLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            QuareTix.Common.Forms.WebFunctions.OpenUrl(BravoMex.Infrastructure.Resources.Properties.Resources.RS_DatenschutzerklaerungLink);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnEnableOptionCheckedChanged(object sender, System.EventArgs e)
        {
            mx2WJUtsxX.Enabled = H6pWAJFTeE.Checked;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnReportPresetChanged(object sender, System.EventArgs e)
        {
            // Preset changes are ignored while either state flag is set, so bindings made during
            // setup or loading do not overwrite the project's report.
            if (STBtETp57w || b4dtm1qMkm)
            {
                return;
            }
            ReportPresetType selectedPreset = (ReportPresetType)zbJWrN3jVq.SelectedValue;
            ReportPresetType selectedPreset2 = QuareTix.PV.Main.ProjectController.ProjectModel.ReportModel.Data.SelectedPreset;
            // The new preset is stored first. The previous preset is then passed along, and the
            // tree is filled from the newly selected one.
            QuareTix.PV.Main.ProjectController.ProjectModel.ReportModel.Data.SelectedPreset = selectedPreset;
            poAQcBKRKK(QuareTix.PV.Main.ProjectController.ProjectModel.ReportModel, selectedPreset2);
            FillReportTree(QuareTix.PV.Main.ProjectController.ProjectModel.ReportModel.Data.ReportPresets[selectedPreset]);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnReloadReportPreset(object sender, System.EventArgs e)
        {
            if (STBtETp57w || b4dtm1qMkm)
            {
                return;
            }
            ReportPresetType preset = (ReportPresetType)zbJWrN3jVq.SelectedValue;
            poAQcBKRKK(QuareTix.PV.Main.ProjectController.ProjectModel.ReportModel, preset);
            FillReportTree(QuareTix.PV.Main.ProjectController.ProjectModel.ReportModel.Data.ReportPresets[preset]);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnExpandAllClicked(object sender, System.EventArgs e)
        {
            F59WPHDLle.ExpandAll();
            F59WPHDLle.Nodes[0].EnsureVisible();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCollapseAllClicked(object sender, System.EventArgs e)
        {
            F59WPHDLle.CollapseAll();
            F59WPHDLle.Nodes[0].EnsureVisible();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnOnlineStatusChanged(object sender, bool isOnline)
        {
            UpdateOnlineDatabaseControls(isOnline);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateOnlineDatabaseControls(bool isOnline)
        {
            // Controls are enabled only when the connection is online and online database access
            // is also turned on. The user grid is filled only once, while it is still empty.
            isOnline &= Status.IsAccessingOnlineDatabase;
            TFUWlP3tEY.Enabled = isOnline;
            Piqo6DnQoR.Enabled = isOnline;
            GT4WFAeHOc.Enabled = isOnline;
            CIooXU4QbC.Visible = !isOnline;
            MvyWzZPqG8.Visible = !isOnline;
            if (isOnline && cwcWNAMpPX.Rows.Count == 0)
            {
                IDbUsers users = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Db.Users;
                FillDbUserGrid(users);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnClearCacheClicked(object sender, System.EventArgs e)
        {
            if (Controller.ResetUserAgentIdentifierForCacheControlVary())
            {
                MessageBox.Show(BravoMex.Infrastructure.Resources.Properties.Resources.RS_DerCacheWurdeErfolgreichGeleert, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillDbUserGrid(IEnumerable<DbUserIdEntry> users)
        {
            // The flag suppresses selection-change handling while rows are being replaced. Button
            // states are recomputed once at the end.
            Pn2tYZEmXB = true;
            cwcWNAMpPX.Rows.Clear();
            foreach (DbUserIdEntry item in users)
            {
                cwcWNAMpPX.Rows.Add(N7bQ1rZJCg(item));
            }
            Pn2tYZEmXB = false;
            SxVoQd0gr9.Visible = (cwcWNAMpPX.RowCount > 1);
            UpdateDbUserButtons();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateDbUserButtons()
        {
            int count = cwcWNAMpPX.SelectedRows.Count;
            // Reordering needs more than one row. Up is disabled on the first row and Down on the
            // last. The third button also needs more than one row.
            bool enabled = cwcWNAMpPX.RowCount > 1;
            JYCWVdj68h.Enabled = (count == 1);
            yroWuVL3vj.Enabled = (count == 1);
            Dw6WsmqsYG.Enabled = (count == 1);
            FbbWHkl0gr.Enabled = (count == 1);
            Dw6WsmqsYG.Visible = enabled;
            FbbWHkl0gr.Visible = enabled;
            if (count == 1)
            {
                yroWuVL3vj.Enabled = enabled;
                int index = cwcWNAMpPX.SelectedRows[0].Index;
                Dw6WsmqsYG.Enabled = (index != 0);
                FbbWHkl0gr.Enabled = (index != cwcWNAMpPX.RowCount - 1);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyDatabaseMode()
        {
            // Offline is shown the same way as external online. Any other value throws.
            switch (AqltAHhSaO)
            {
                case DatabaseMode.Offline:
                case DatabaseMode.OnlineExternal:
                    SetDatabaseModeRadioButtons(isExternal: true);
                    break;
                case DatabaseMode.OnlineInternal:
                    SetDatabaseModeRadioButtons(isExternal: false);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("databaseMode", AqltAHhSaO, null);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetDatabaseModeRadioButtons(bool isExternal)
        {
            kJeoK0NhMm.Checked = isExternal;
            JlQoPTQers.Checked = !kJeoK0NhMm.Checked;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnMoveDbUserUpClicked(object sender, System.EventArgs e)
        {
            if (cwcWNAMpPX.SelectedRows.Count == 1)
            {
                DataGridViewRow row = cwcWNAMpPX.SelectedRows[0];
                MoveDbUserRow(row, -1);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnMoveDbUserDownClicked(object sender, System.EventArgs e)
        {
            if (cwcWNAMpPX.SelectedRows.Count == 1)
            {
                DataGridViewRow row = cwcWNAMpPX.SelectedRows[0];
                MoveDbUserRow(row, 1);
            }
        }

        /// <summary>
        /// Remove and insert are wrapped in the suppress flag. Selection is restored after the flag
        /// is cleared, so selection handling runs once with the row already at its new index.
        /// Callers must keep the index in range, which the disabled buttons on the first and last
        /// rows ensure.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MoveDbUserRow(DataGridViewRow row, int offset)
        {
            int index = row.Index;
            Pn2tYZEmXB = true;
            cwcWNAMpPX.Rows.RemoveAt(index);
            cwcWNAMpPX.Rows.Insert(index + offset, row);
            cwcWNAMpPX.ClearSelection();
            Pn2tYZEmXB = false;
            row.Selected = true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnDbUserSelectionChanged(object sender, System.EventArgs e)
        {
            if (STBtETp57w || b4dtm1qMkm || Pn2tYZEmXB)
            {
                return;
            }
            UpdateDbUserButtons();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnShowContextMenuClicked(object sender, System.EventArgs e)
        {
            CT6oCmaHgE.Show(System.Windows.Forms.Cursor.Position);
        }
    }
}
