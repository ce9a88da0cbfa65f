/*
 * Event handlers and setup helpers for a partial options form. One group builds the inverter
 * sizing-limit controls from the project's limit model, keeps numeric editors enabled in step with
 * their check boxes, and disposes of those controls when the form closes. A second group fills the
 * report-contents tree from a preset, recursively filters and colours its nodes, and reloads the
 * tree when the preset changes. A third group keeps the database user-ID grid, its move buttons
 * and the online or offline database controls consistent. Bulk grid changes raise a suspend flag
 * so the selection handler skips its button update until the change is finished.
 */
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
        /// <summary>
        /// Builds the sizing-limit controls from the project's inverter limit model. Ranges and
        /// unit texts come from the model, and the two numeric editors start enabled only if their
        /// check boxes are ticked, matching the two CheckedChanged handlers. Setting a
        /// NumericUpDown Minimum or Maximum pulls its current Value into the new range. The range
        /// bars and the three temperature panels are created and placed into table cells (column,
        /// row) here and disposed of in OnFormClosedDisposeLimitControls. This method must run
        /// before OnNecTemperaturesCheckedChanged, which writes to the panels. The last four lines
        /// colour the legend labels.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeInverterLimitControls()
        {
            VerschaltungsGrenzen verschaltungsgrenzen = QuareTix.PV.Main.ProjectController.ProjectModel.AllInverterModel.Verschaltungsgrenzen;
            numericMaxSystemVoltage.Enabled = checkBoxMaxSystemVoltage.Checked;
            numericMaxSystemVoltage.Minimum = Convert.ToDecimal(verschaltungsgrenzen.MaxSystemSpannung.Min);
            numericMaxSystemVoltage.Maximum = Convert.ToDecimal(verschaltungsgrenzen.MaxSystemSpannung.Max);
            labelMaxSystemVoltageUnit.Text = verschaltungsgrenzen.MaxSystemSpannung.UnitText;
            labelUnbalancedLoadUnit.Text = verschaltungsgrenzen.Schieflast.UnitText;
            numericUnbalancedLoad.Enabled = checkBoxUnbalancedLoad.Checked;
            // The minimum is rounded before the decimal cast, while the other bounds are passed to
            // Convert.ToDecimal unchanged.
            numericUnbalancedLoad.Minimum = (decimal)verschaltungsgrenzen.Schieflast.Min.RoundToDouble();
            numericUnbalancedLoad.Maximum = Convert.ToDecimal(verschaltungsgrenzen.Schieflast.Max);
            sizingFactorRange = new BalkenVierZahlen();
            limitMinMppVoltage = new BalkenZweiZahlen();
            limitMaxMppVoltage = new BalkenZweiZahlen();
            limitMaxInverterCurrent = new BalkenZweiZahlen();
            limitMaxMppVoltage.From = verschaltungsgrenzen.RelMaxMppUFaktor.MinGui;
            limitMaxMppVoltage.To = verschaltungsgrenzen.AbsMaxMppUFaktor.MaxGui;
            limitMinMppVoltage.From = verschaltungsgrenzen.RelMinMppUFaktor.MinGui;
            limitMinMppVoltage.To = verschaltungsgrenzen.AbsMinMppUFaktor.MaxGui;
            sizingFactorRange.From = verschaltungsgrenzen.AbsMinDimFaktor.MinGui;
            sizingFactorRange.To = verschaltungsgrenzen.AbsMaxDimFaktor.MaxGui;
            limitMaxInverterCurrent.From = verschaltungsgrenzen.RelMaxIwr.MinGui;
            limitMaxInverterCurrent.To = verschaltungsgrenzen.AbsMaxIwr.MaxGui;
            // The sizing-factor bar spans two columns and fills its cell; the three two-value bars
            // take one cell each.
            tlpPvAreaRatio.Controls.Add(sizingFactorRange, 3, 2);
            tlpPvAreaRatio.SetColumnSpan(sizingFactorRange, 2);
            sizingFactorRange.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpPvAreaRatio.Controls.Add(limitMinMppVoltage, 4, 5);
            tlpPvAreaRatio.Controls.Add(limitMaxMppVoltage, 4, 7);
            tlpPvAreaRatio.Controls.Add(limitMaxInverterCurrent, 4, 9);
            // Each panel pairs two limits from the model: caption, GUI range and unit of the first
            // value, then of the second.
            panelMinMppTemperature = new PanelZweiWerte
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
            panelMaxMppTemperature = new PanelZweiWerte
            {
                Text1 = verschaltungsgrenzen.GMaxMppU.Caption,
                Min1 = verschaltungsgrenzen.GMaxMppU.MinGui,
                Max1 = verschaltungsgrenzen.GMaxMppU.MaxGui,
                Unit1 = verschaltungsgrenzen.GMaxMppU.UnitText,
                Text2 = verschaltungsgrenzen.TmaxMppU.Caption,
                Min2 = verschaltungsgrenzen.TmaxMppU.MinGui,
                Max2 = verschaltungsgrenzen.TmaxMppU.MaxGui,
                Unit2 = verschaltungsgrenzen.TmaxMppU.UnitText
            };
            panelOpenCircuitTemperature = new PanelZweiWerte
            {
                Text1 = verschaltungsgrenzen.GLeerU.Caption,
                Min1 = verschaltungsgrenzen.GLeerU.MinGui,
                Max1 = verschaltungsgrenzen.GLeerU.MaxGui,
                Unit1 = verschaltungsgrenzen.GLeerU.UnitText,
                Text2 = verschaltungsgrenzen.TleerU.Caption,
                Min2 = verschaltungsgrenzen.TleerU.MinGui,
                Max2 = verschaltungsgrenzen.TleerU.MaxGui,
                Unit2 = verschaltungsgrenzen.TleerU.UnitText
            };
            // Each temperature panel spans four columns, starting in column 1 of rows 16, 18 and
            // 20.
            tlpPvAreaRatio.Controls.Add(panelMinMppTemperature, 1, 16);
            tlpPvAreaRatio.SetColumnSpan(panelMinMppTemperature, 4);
            tlpPvAreaRatio.Controls.Add(panelMaxMppTemperature, 1, 18);
            tlpPvAreaRatio.SetColumnSpan(panelMaxMppTemperature, 4);
            tlpPvAreaRatio.Controls.Add(panelOpenCircuitTemperature, 1, 20);
            tlpPvAreaRatio.SetColumnSpan(panelOpenCircuitTemperature, 4);
            lblData.BackColor = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.GreenFillColor;
            lblReferenceData.BackColor = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.YellowFillColor;
            lblMax_Min.BackColor = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.RedFillColor;
            lblRelStat.BackColor = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.StripedTableAndBackgroundStatusPanel;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnMaxSystemVoltageCheckedChanged(object sender, System.EventArgs e)
        {
            numericMaxSystemVoltage.Enabled = checkBoxMaxSystemVoltage.Checked;
        }

        /// <summary>
        /// Skipped while isLoadingSizingLimits is set, so loading stored values does not trigger a
        /// recalculation. When the box is ticked, a fresh limit model with NecTemperatures set is
        /// built and computed against the current project, and its three temperatures go into the
        /// second value of each panel. If that computation throws, fixed fallback values are
        /// written and the box is unticked. Unticking raises this handler again, which takes the
        /// non-ticked path.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnNecTemperaturesCheckedChanged(object sender, System.EventArgs e)
        {
            if (isLoadingSizingLimits)
            {
                return;
            }

            if (checkBoxUsaNecTemperatures.Checked)
            {
                // A new model is used instead of the project's own limits, so only the
                // NecTemperatures flag differs from its defaults.
                VerschaltungsGrenzen model = new VerschaltungsGrenzen
                {
                    NecTemperatures = true
                };
                NecTemperatures necTemperatures = new NecTemperatures(QuareTix.PV.Main.ProjectController.ProjectModel, model)
                {
                    WithMessage = true
                };
                try
                {
                    panelMinMppTemperature.Value2 = necTemperatures.TMin;
                    panelMaxMppTemperature.Value2 = necTemperatures.TMax;
                    panelOpenCircuitTemperature.Value2 = necTemperatures.TLeerlauf;
                }
                catch (Exception)
                {
                    panelMinMppTemperature.Value2 = 70.0;
                    panelMaxMppTemperature.Value2 = 15.0;
                    panelOpenCircuitTemperature.Value2 = -10.0;
                    checkBoxUsaNecTemperatures.Checked = false;
                }
            }

            // The chained assignment gives all three panels the same state. Their second editors
            // can be edited only while the NEC box is unticked, so computed temperatures cannot be
            // overwritten by hand.
            PanelZweiWerte panelZweiWerte = panelMinMppTemperature;
            bool secondEditIsEnabled;
            panelMaxMppTemperature.SecondEditIsEnabled = (secondEditIsEnabled = panelOpenCircuitTemperature.SecondEditIsEnabled = !checkBoxUsaNecTemperatures.Checked);
            panelZweiWerte.SecondEditIsEnabled = secondEditIsEnabled;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnUnbalancedLoadCheckedChanged(object sender, System.EventArgs e)
        {
            numericUnbalancedLoad.Enabled = checkBoxUnbalancedLoad.Checked;
        }

        /// <summary>
        /// Disposes of the seven controls created in InitializeInverterLimitControls; it expects
        /// all of them to exist.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnFormClosedDisposeLimitControls(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            panelMinMppTemperature.Dispose();
            panelMaxMppTemperature.Dispose();
            sizingFactorRange.Dispose();
            limitMaxMppVoltage.Dispose();
            limitMaxInverterCurrent.Dispose();
            limitMinMppVoltage.Dispose();
            panelOpenCircuitTemperature.Dispose();
        }

        /// <summary>
        /// The preset combo binds to a dictionary through a BindingSource. It shows each Value and
        /// uses each Key as the value, so SelectedValue yields a ReportPresetType for the cast in
        /// the preset handlers. Selecting index 0 assumes at least one preset. The language list is
        /// cleared before it is refilled, so repeated calls do not duplicate items.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeReportPresetAndLanguageLists()
        {
            Dictionary<ReportPresetType, string> dictionary = ReportModelController.PresetDataSourceForCombobox();
            comboBoxReportPreset.DataSource = new BindingSource(dictionary, null);
            comboBoxReportPreset.DisplayMember = nameof(KeyValuePair<object, object>.Value);
            comboBoxReportPreset.ValueMember = nameof(KeyValuePair<object, object>.Key);
            comboBoxReportPreset.SelectedIndex = 0;
            comboBoxReportLanguage.Items.Clear();
            foreach (Infragistics.Win.ValueListItem valueListItem in _presentationLanguage.PossibleLanguages.ValueListItems)
            {
                comboBoxReportLanguage.Items.Add(valueListItem);
            }
        }

        /// <summary>
        /// Rebuilds the tree from scratch. It colours each top-level subtree by its root's checked
        /// state, expands branches that hold unchecked items, and scrolls to the first node. The
        /// Nodes[0] call assumes the filter leaves at least one top-level node.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillReportTree(List<ReportConfigItemModel> items)
        {
            treeViewContents.Nodes.Clear();
            AddReportConfigNodes(treeViewContents.Nodes, items);
            foreach (TreeNode treeNode in treeViewContents.Nodes)
            {
                UpdateNodeColors(treeNode, treeNode.Checked);
            }
            ExpandUncheckedNodes(treeViewContents.Nodes);
            treeViewContents.Nodes[0].EnsureVisible();
        }

        /// <summary>
        /// Returns true if any node in this collection was expanded. The first loop's filter
        /// recurses into every node that has children, so the whole tree is walked. A parent is
        /// expanded when its subtree reported an expansion. The second loop then expands every
        /// unchecked node. Example: checked A with unchecked leaf B. The recursion on A's children
        /// expands B and returns true, so A is expanded too.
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

        /// <summary>
        /// Adds a node for each item that is visible for the current edition. It also requires the
        /// item to be possible for the current project and photo-plan folder, unless the
        /// hide-unsuitable box is unticked. A skipped item hides its whole subtree, because
        /// recursion happens only under added nodes. Each node keeps its model in Tag.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddReportConfigNodes(TreeNodeCollection nodes, List<ReportConfigItemModel> items)
        {
            foreach (ReportConfigItemModel reportConfigItemModel in items)
            {
                ReportConfigItemController reportConfigItemController = new ReportConfigItemController(reportConfigItemModel);
                if (reportConfigItemController.IsConfigItemVisibleInOptions(BravoMex.PV.Main.ProgramManagement.ProgramManagement.AppInfo.IsPremium) && (reportConfigItemController.IsConfigItemPossiblePartOfReport(QuareTix.PV.Main.ProjectController.ProjectModel, BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.PhotoplanDir) || !checkBoxHideUnsuitableContents.Checked))
                {
                    string guiText = reportConfigItemModel.GuiText;
                    TreeNode treeNode = new TreeNode
                    {
                        Text = "* " + guiText,
                        Checked = reportConfigItemModel.Data.Checked,
                        Tag = reportConfigItemModel
                    };
                    // Impossible items are shown in brackets with the restriction colour, and with
                    // their restriction text as a tooltip when there is one. Example: "Costs"
                    // becomes "* [Costs]".
                    if (!reportConfigItemController.IsConfigItemPossiblePartOfReport(QuareTix.PV.Main.ProjectController.ProjectModel, BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.PhotoplanDir))
                    {
                        string restrictionText = reportConfigItemModel.RestrictionText;
                        if (!string.IsNullOrEmpty(restrictionText))
                        {
                            treeNode.ToolTipText = restrictionText;
                        }
                        treeNode.Text = treeNode.Text.Replace(guiText, "[" + guiText + "]");
                        treeNode.ForeColor = restrictedNodeColor;
                    }
                    else
                    {
                        treeNode.ForeColor = (treeNode.Checked ? checkedNodeColor : uncheckedNodeColor);
                    }
                    nodes.Add(treeNode);
                    AddReportConfigNodes(treeNode.Nodes, reportConfigItemModel.Data.Childs);
                }
            }
        }

        /// <summary>
        /// With Ctrl held, the new state is pushed to the direct children. Each child's Checked
        /// change raises this event again, so while Ctrl stays down the change spreads through the
        /// whole subtree. Without Ctrl, colours are refreshed only when every ancestor is checked,
        /// because an unchecked ancestor already shows its subtree as unchecked.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnReportTreeAfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (System.Windows.Forms.Control.ModifierKeys.HasFlag(System.Windows.Forms.Keys.Control))
            {
                SetChildNodesChecked(e.Node, e.Node.Checked);
                return;
            }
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

        /// <summary>
        /// Recolours the node itself, then sets only the direct children; deeper levels follow
        /// through the re-raised AfterCheck events.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetChildNodesChecked(TreeNode node, bool isChecked)
        {
            node.ForeColor = (isChecked ? checkedNodeColor : uncheckedNodeColor);
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                node.Nodes[i].Checked = isChecked;
            }
        }

        /// <summary>
        /// Swaps a node between the checked and unchecked colours. A node counts as checked only if
        /// the flag and its own Checked are both true. Any other colour, such as the restriction
        /// colour, is left alone unless it equals one of those two. The same parentChecked flag is
        /// passed unchanged to every descendant, so the whole subtree is judged against the flag
        /// given at the top.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateNodeColors(TreeNode node, bool parentChecked)
        {
            Color foreColor = node.ForeColor;
            if (parentChecked && node.Checked)
            {
                if (foreColor == uncheckedNodeColor)
                {
                    node.ForeColor = checkedNodeColor;
                }
            }
            else if (foreColor == checkedNodeColor)
            {
                node.ForeColor = uncheckedNodeColor;
            }
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                TreeNode childNode = node.Nodes[i];
                UpdateNodeColors(childNode, parentChecked);
            }
        }

        /// <summary>
        /// Looks only at top-level nodes. If none is checked, it shows a notice and returns true,
        /// so a caller can stop; otherwise it returns false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool NoReportItemSelected()
        {
            bool flag = false;
            for (int i = 0; i < treeViewContents.Nodes.Count; i++)
            {
                flag = (flag || treeViewContents.Nodes[i].Checked);
            }
            if (!flag)
            {
                AlsavexMessageBox.Show(BravoMex.Infrastructure.Resources.Properties.Resources.RS_MindEinEintragAnwaehlen, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Information, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The warning does not block the switch: the parameter mode follows the box even when the
        /// project has no module areas.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnModuleAreasCheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxModuleAreasIndividually.Checked && QuareTix.PV.Main.ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Count == 0)
            {
                MessageBox.Show(BravoMex.Infrastructure.Resources.Properties.Resources.Rs_KeineFlaechenVorhanden);
            }
            SwitchSimulationParameterMode(checkBoxModuleAreasIndividually.Checked);
        }

        /// <summary>
        /// The target is read from the link control's Tag. Any exception from starting it is
        /// caught, so a failed start leaves the form unchanged.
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

        /// <summary>
        /// UTWW0S1kil is shown only while the combo's third entry (index 2) is selected.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnFirstModeComboSelectedIndexChanged(object sender, System.EventArgs e)
        {
            bool visible = QDhWXurEgw.SelectedIndex == 2;
            UTWW0S1kil.Visible = visible;
        }

        /// <summary>
        /// Together with OnSecondModeCheckBoxCheckedChanged, this keeps index 1 and a ticked
        /// bI9ULkKmIN from being selected at the same time. Choosing index 1 unticks the box, and
        /// ticking the box while index 1 is selected moves the combo to index 2.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSecondModeComboSelectedIndexChanged(object sender, System.EventArgs e)
        {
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

        /// <summary>
        /// Reacts only to selections made while the navigation tree has focus, so programmatic
        /// selection changes are ignored. Level 0 nodes change nothing. Level 1 shows the options
        /// tab control and picks the tab that OptionsGroup maps from the parent and child indexes.
        /// Level 2 shows the single module-field tabs and picks the tab whose index equals the
        /// node's index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnOptionsTreeAfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (!((Control)sender).Focused)
            {
                return;
            }
            if (!e.Node.IsSelected)
            {
                return;
            }
            TreeNode selectedNode = treeViewNavigation.SelectedNode;
            if (selectedNode.Level == 0)
            {
                return;
            }
            bool visible = selectedNode.Level == 1;
            bool visible2 = selectedNode.Level == 2;
            tabControlOptions.Visible = visible;
            tabControl_ModuleFields_single.Visible = visible2;
            if (visible)
            {
                int parentIndex = selectedNode.Parent.Index;
                int childIndex = selectedNode.Index;
                int optionTabIdx = BravoMex.PV.Main._oldStructure.OptionsGroup.Inst.GetOptionTabIdx(parentIndex, childIndex);
                tabControlOptions.Tabs[optionTabIdx].Selected = true;
            }
            if (visible2)
            {
                int index = selectedNode.Index;
                tabControl_ModuleFields_single.Tabs[index].Selected = true;
            }
        }

        /// <summary>
        /// Reports a view path built from "/Options/" and the name that the dictionary holds for
        /// the selected tab's visible index; an index missing from the dictionary throws.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnOptionsTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            new StatisticsTracker().TrackView("/Options/" + BravoMex.PV.Main._oldStructure.OptionsGroup.IndexToTrackStringDictionary[tabControlOptions.SelectedTab.VisibleIndex]);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnPrivacyPolicyLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            QuareTix.Common.Forms.WebFunctions.OpenUrl(BravoMex.Infrastructure.Resources.Properties.Resources.RS_DatenschutzerklaerungLink);
        }

        /// <summary>
        /// mx2WJUtsxX is enabled exactly while H6pWAJFTeE is ticked.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnEnableOptionCheckedChanged(object sender, System.EventArgs e)
        {
            mx2WJUtsxX.Enabled = H6pWAJFTeE.Checked;
        }

        /// <summary>
        /// Skipped while STBtETp57w or b4dtm1qMkm is set. The previous preset is read before the
        /// new one is stored, and that previous preset is passed to GetReportOptionData. Only then
        /// is the tree rebuilt from the new preset's item list. The indexer throws if the preset
        /// has no list.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnReportPresetChanged(object sender, System.EventArgs e)
        {
            if (STBtETp57w || b4dtm1qMkm)
            {
                return;
            }
            ReportPresetType selectedPreset = (ReportPresetType)comboBoxReportPreset.SelectedValue;
            ReportPresetType selectedPreset2 = QuareTix.PV.Main.ProjectController.ProjectModel.ReportModel.Data.SelectedPreset;
            QuareTix.PV.Main.ProjectController.ProjectModel.ReportModel.Data.SelectedPreset = selectedPreset;
            GetReportOptionData(QuareTix.PV.Main.ProjectController.ProjectModel.ReportModel, selectedPreset2);
            FillReportTree(QuareTix.PV.Main.ProjectController.ProjectModel.ReportModel.Data.ReportPresets[selectedPreset]);
        }

        /// <summary>
        /// Unlike OnReportPresetChanged, this passes the currently selected preset to
        /// GetReportOptionData before rebuilding the tree from it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnReloadReportPreset(object sender, System.EventArgs e)
        {
            if (STBtETp57w || b4dtm1qMkm)
            {
                return;
            }
            ReportPresetType preset = (ReportPresetType)comboBoxReportPreset.SelectedValue;
            GetReportOptionData(QuareTix.PV.Main.ProjectController.ProjectModel.ReportModel, preset);
            FillReportTree(QuareTix.PV.Main.ProjectController.ProjectModel.ReportModel.Data.ReportPresets[preset]);
        }

        /// <summary>
        /// The expand-all and collapse-all buttons both end by scrolling the first top-level node
        /// into view, so the tree must not be empty.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnExpandAllClicked(object sender, System.EventArgs e)
        {
            treeViewContents.ExpandAll();
            treeViewContents.Nodes[0].EnsureVisible();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCollapseAllClicked(object sender, System.EventArgs e)
        {
            treeViewContents.CollapseAll();
            treeViewContents.Nodes[0].EnsureVisible();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnOnlineStatusChanged(object sender, bool isOnline)
        {
            UpdateOnlineDatabaseControls(isOnline);
        }

        /// <summary>
        /// Controls are enabled only if the reported status and Status.IsAccessingOnlineDatabase
        /// are both true. The two indicators are shown in the opposite case. The user grid is
        /// filled only while it is empty, so it loads once when the connection first becomes
        /// available.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateOnlineDatabaseControls(bool isOnline)
        {
            isOnline &= Status.IsAccessingOnlineDatabase;
            TFUWlP3tEY.Enabled = isOnline;
            Piqo6DnQoR.Enabled = isOnline;
            GT4WFAeHOc.Enabled = isOnline;
            CIooXU4QbC.Visible = !isOnline;
            MvyWzZPqG8.Visible = !isOnline;
            if (isOnline && dataGridViewUserIds.Rows.Count == 0)
            {
                IDbUsers users = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Db.Users;
                FillDbUserGrid(users);
            }
        }

        /// <summary>
        /// The success message appears only when the reset call returns true; a false result shows
        /// nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnClearCacheClicked(object sender, System.EventArgs e)
        {
            if (Controller.ResetUserAgentIdentifierForCacheControlVary())
            {
                MessageBox.Show(BravoMex.Infrastructure.Resources.Properties.Resources.RS_DerCacheWurdeErfolgreichGeleert, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The suspend flag is raised around the clear and refill so the selection handler does not
        /// recompute buttons for each added row. The label shows only with two or more rows, and
        /// the buttons are updated once at the end.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillDbUserGrid(IEnumerable<DbUserIdEntry> users)
        {
            DgvDbUserIdsSelectionChangedSuspend = true;
            dataGridViewUserIds.Rows.Clear();
            foreach (DbUserIdEntry item in users)
            {
                dataGridViewUserIds.Rows.Add(BuildUserDgvRow(item));
            }
            DgvDbUserIdsSelectionChangedSuspend = false;
            labelActiveUserIDs.Visible = (dataGridViewUserIds.RowCount > 1);
            UpdateDbUserButtons();
        }

        /// <summary>
        /// Edit and move buttons need exactly one selected row, and move buttons are hidden with
        /// fewer than two rows. With one selected row, yroWuVL3vj also needs at least two rows. The
        /// up and down buttons are disabled at the first and last index. Example: with 3 rows and
        /// row 0 selected, up is disabled and down is enabled. These bounds keep MoveDbUserRow
        /// inside the grid.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateDbUserButtons()
        {
            int count = dataGridViewUserIds.SelectedRows.Count;
            bool enabled = dataGridViewUserIds.RowCount > 1;
            JYCWVdj68h.Enabled = (count == 1);
            yroWuVL3vj.Enabled = (count == 1);
            btnMoveUserIdUp.Enabled = (count == 1);
            btnMoveUserIdDown.Enabled = (count == 1);
            btnMoveUserIdUp.Visible = enabled;
            btnMoveUserIdDown.Visible = enabled;
            if (count == 1)
            {
                yroWuVL3vj.Enabled = enabled;
                int index = dataGridViewUserIds.SelectedRows[0].Index;
                btnMoveUserIdUp.Enabled = (index != 0);
                btnMoveUserIdDown.Enabled = (index != dataGridViewUserIds.RowCount - 1);
            }
        }

        /// <summary>
        /// Offline and OnlineExternal both select the external radio button; any other enum value
        /// throws.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyDatabaseMode()
        {
            switch (databaseMode)
            {
                case DatabaseMode.Offline:
                case DatabaseMode.OnlineExternal:
                    SetDatabaseModeRadioButtons(isExternal: true);
                    break;
                case DatabaseMode.OnlineInternal:
                    SetDatabaseModeRadioButtons(isExternal: false);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("databaseMode", databaseMode, null);
            }
        }

        /// <summary>
        /// The internal button is derived from the external one, so exactly one of the two ends up
        /// checked.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetDatabaseModeRadioButtons(bool isExternal)
        {
            radioButtonExternalDatabase.Checked = isExternal;
            radioButtonInternalDatabase.Checked = !radioButtonExternalDatabase.Checked;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnMoveDbUserUpClicked(object sender, System.EventArgs e)
        {
            if (dataGridViewUserIds.SelectedRows.Count == 1)
            {
                DataGridViewRow row = dataGridViewUserIds.SelectedRows[0];
                MoveDbUserRow(row, -1);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnMoveDbUserDownClicked(object sender, System.EventArgs e)
        {
            if (dataGridViewUserIds.SelectedRows.Count == 1)
            {
                DataGridViewRow row = dataGridViewUserIds.SelectedRows[0];
                MoveDbUserRow(row, 1);
            }
        }

        /// <summary>
        /// Removes the row and reinserts it at index + offset; the move buttons' enabled state
        /// keeps the target in range. Example: rows A, B, C with B moved down (offset 1). Removing
        /// B leaves A, C, and inserting at 2 gives A, C, B. The row is reselected after the flag is
        /// cleared, so that selection change updates the buttons for the new position.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MoveDbUserRow(DataGridViewRow row, int offset)
        {
            int index = row.Index;
            DgvDbUserIdsSelectionChangedSuspend = true;
            dataGridViewUserIds.Rows.RemoveAt(index);
            dataGridViewUserIds.Rows.Insert(index + offset, row);
            dataGridViewUserIds.ClearSelection();
            DgvDbUserIdsSelectionChangedSuspend = false;
            row.Selected = true;
        }

        /// <summary>
        /// Ignored while STBtETp57w or b4dtm1qMkm is set, or while the grid is being refilled or
        /// reordered.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnDbUserSelectionChanged(object sender, System.EventArgs e)
        {
            if (STBtETp57w || b4dtm1qMkm || DgvDbUserIdsSelectionChangedSuspend)
            {
                return;
            }
            UpdateDbUserButtons();
        }

        /// <summary>
        /// Opens the context menu at the mouse pointer's screen position.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnShowContextMenuClicked(object sender, System.EventArgs e)
        {
            contextMenuDbUserId.Show(System.Windows.Forms.Cursor.Position);
        }
    }
}
