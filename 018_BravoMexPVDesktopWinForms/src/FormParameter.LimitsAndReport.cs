/*
 * Sets up the limits page and the report page of the parameter form. InitChart sizes the numeric
 * inputs from the inverter limit ranges and places bar and two-value panels into tlpPvAreaRatio;
 * OnFormClosed disposes those panels. On the report side, InitReport wires the tree and combo
 * events once, and InitializeReport copies the project's document configs into _reportModelTemp,
 * which the tree, the combos and the template buttons then edit. Each check or selection change
 * runs GetDifferFlags, which compares the layout combo and every tree node against the stored
 * template and updates the buttons and marker. The _setLastSelectedNodeInInit and
 * _clearTVWSettings flags suppress those handlers while the tree is being rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ProgramConfiguration;
using Infragistics.Win;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.Controller;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.CalculationModule;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class FormParameter : Form
    {


        private void InitChart()
        {
            // Every minimum, maximum, caption and unit below comes from this one range object, so
            // the inputs follow the limits of the project's inverter model.
            var range = ProjectController.ProjectModel.AllInverterModel.Verschaltungsgrenzen;


            // Each input starts enabled only if its checkbox is checked, matching what the
            // CheckedChanged handlers below do on later changes. NumericUpDown clamps its current
            // Value into the new Minimum and Maximum, and Convert.ToDecimal throws
            // OverflowException for a double outside the decimal range.
            numUpDownMaxSysVolt.Enabled = chkMaxSysVolt.Checked;
            numUpDownMaxSysVolt.Minimum = Convert.ToDecimal(range.MaxSystemSpannung.Min);
            numUpDownMaxSysVolt.Maximum = Convert.ToDecimal(range.MaxSystemSpannung.Max);
            lblMaxSysVoltUnitText.Text = range.MaxSystemSpannung.UnitText;

            lblUnbalanceSysUnitText.Text = range.Schieflast.UnitText;
            numUpDownUnbalanceSys.Enabled = chkUnbalanceSys.Checked;
            // Unlike the other minimums, this one goes through RoundToDouble before the cast.
            numUpDownUnbalanceSys.Minimum = (decimal)range.Schieflast.Min.RoundToDouble();
            numUpDownUnbalanceSys.Maximum = Convert.ToDecimal(range.Schieflast.Max);

            numUpDownIEC60364.Enabled = chkIEC60364_K1.Checked;
            numUpDownIEC60364.Minimum = Convert.ToDecimal(range.IEC60364_K1.Min.ToDouble());
            numUpDownIEC60364.Maximum = Convert.ToDecimal(range.IEC60364_K1.Max);

            // The four bars are created here rather than in the designer, so OnFormClosed has to
            // dispose them explicitly.
            barAbsDimFactor = new BalkenVierZahlen();
            barRelMinMppFactor = new BalkenZweiZahlen();
            barRelMaxMppFactor = new BalkenZweiZahlen();
            barRelMaxIWRFactor = new BalkenZweiZahlen();

            // Each bar's From comes from a relative range's MinGui and its To from the matching
            // absolute range's MaxGui, so one bar spans both ranges.
            barRelMaxMppFactor.From = range.RelMaxMppUFaktor.MinGui;
            barRelMaxMppFactor.To = range.AbsMaxMppUFaktor.MaxGui;
            barRelMinMppFactor.From = range.RelMinMppUFaktor.MinGui;
            barRelMinMppFactor.To = range.AbsMinMppUFaktor.MaxGui;

            barAbsDimFactor.From = range.AbsMinDimFaktor.MinGui;
            barAbsDimFactor.To = range.AbsMaxDimFaktor.MaxGui;

            barRelMaxIWRFactor.From = range.RelMaxIwr.MinGui;
            barRelMaxIWRFactor.To = range.AbsMaxIwr.MaxGui;

            // Bars are placed by looking up the table row of their label, so moving a label in the
            // designer also moves its bar. The absolute bar starts at column 3 and spans two
            // columns; the relative bars sit in column 4 only.
            int row = tlpPvAreaRatio.GetRow(lblAbsoluteMinimumRatioPvArea);
            tlpPvAreaRatio.Controls.Add(barAbsDimFactor, 3, row);
            tlpPvAreaRatio.SetColumnSpan(barAbsDimFactor, 2);
            barAbsDimFactor.Dock = DockStyle.Fill;

            row = tlpPvAreaRatio.GetRow(lblRelativeMinimumRatioPvArea);
            tlpPvAreaRatio.Controls.Add(barRelMinMppFactor, 4, row);

            row = tlpPvAreaRatio.GetRow(lblRelativeMaximumRatioPvArea);
            tlpPvAreaRatio.Controls.Add(barRelMaxMppFactor, 4, row);

            row = tlpPvAreaRatio.GetRow(lblRelativeMaxIWRLabel);
            tlpPvAreaRatio.Controls.Add(barRelMaxIWRFactor, 4, row);

            // Each PanelZweiWerte pairs two ranges, one in slot 1 and one in slot 2.
            // ucIEC61730_CheckedChanged later writes temperatures into slot 2 (Value2).
            gboxGmppUTminMppU = new PanelZweiWerte
            {
                Text1 = range.GMinMppU.Caption,
                Min1 = range.GMinMppU.MinGui,
                Max1 = range.GMinMppU.MaxGui,
                Unit1 = range.GMinMppU.UnitText,
                Text2 = range.TminMppU.Caption,
                Min2 = range.TminMppU.MinGui,
                Max2 = range.TminMppU.MaxGui,
                Unit2 = range.TminMppU.UnitText
            };

            gboxTminMppUTmaxMppU = new PanelZweiWerte
            {
                Text1 = range.GMaxMppU.Caption,
                Min1 = range.GMaxMppU.MinGui,
                Max1 = range.GMaxMppU.MaxGui,
                Unit1 = range.GMaxMppU.UnitText,
                Text2 = range.TmaxMppU.Caption,
                Min2 = range.TmaxMppU.MinGui,
                Max2 = range.TmaxMppU.MaxGui,
                Unit2 = range.TmaxMppU.UnitText
            };
            gboxGmppTminTmax = new PanelZweiWerte
            {
                Text1 = range.GLeerU.Caption,
                Min1 = range.GLeerU.MinGui,
                Max1 = range.GLeerU.MaxGui,
                Unit1 = range.GLeerU.UnitText,
                Text2 = range.TleerU.Caption,
                Min2 = range.TleerU.MinGui,
                Max2 = range.TleerU.MaxGui,
                Unit2 = range.TleerU.UnitText
            };

            // Each panel goes into the row just below its label (GetRow + 1), starting at column 1
            // and spanning four columns.
            row = tlpPvAreaRatio.GetRow(lblTmin) + 1;
            tlpPvAreaRatio.Controls.Add(gboxGmppUTminMppU, 1, row);
            tlpPvAreaRatio.SetColumnSpan(gboxGmppUTminMppU, 4);

            row = tlpPvAreaRatio.GetRow(lblTmax) + 1;
            tlpPvAreaRatio.Controls.Add(gboxTminMppUTmaxMppU, 1, row);
            tlpPvAreaRatio.SetColumnSpan(gboxTminMppUTmaxMppU, 4);

            row = tlpPvAreaRatio.GetRow(lblTEmptyRun) + 1;
            tlpPvAreaRatio.Controls.Add(gboxGmppTminTmax, 1, row);
            tlpPvAreaRatio.SetColumnSpan(gboxGmppTminTmax, 4);

            // These labels take the fill colours from ProgramManagement.Gui.Colors.
            lblData.BackColor = ProgramManagement.Gui.Colors.GreenFillColor;
            lblReferenceData.BackColor = ProgramManagement.Gui.Colors.YellowFillColor;
            lblMax_Min.BackColor = ProgramManagement.Gui.Colors.RedFillColor;
            lblRelStat.BackColor = ProgramManagement.Gui.Colors.StripedTableAndBackgroundStatusPanel;
        }

        private void chkMaxSysVolt_CheckedChanged(object sender, EventArgs e) => numUpDownMaxSysVolt.Enabled = chkMaxSysVolt.Checked;
        private void chkIEC60364_K1_CheckedChanged(object sender, EventArgs e) => numUpDownIEC60364.Enabled = chkIEC60364_K1.Checked;

        /// <summary>
        /// Setzen der Temperaturen für Berechnung der max. DC-Spannung
        /// </summary>
        private void ucIEC61730_CheckedChanged(object sender, EventArgs e)
        {
            // Does nothing while _calcInTimer is set, so temperatures are not rewritten during a
            // timed calculation.
            if (_calcInTimer)
                return;

            if (chkIEC61730.Checked)
            {
                // A VerschaltungsGrenzen with NecTemperatures set is passed with the project model
                // to NecTemperatures, which provides TMin, TMax and TLeerlauf.
                var temp = new VerschaltungsGrenzen { NecTemperatures = true };
                var comTemp = new NecTemperatures(ProjectController.ProjectModel, temp) { WithMessage = true };

                try
                {
                    //Temp verwenden
                    gboxGmppUTminMppU.Value2 = comTemp.TMin;
                    gboxTminMppUTmaxMppU.Value2 = comTemp.TMax;
                    gboxGmppTminTmax.Value2 = comTemp.TLeerlauf;
                }
                catch (Exception)
                {
                    // If reading the temperatures throws, fixed values are written into the same
                    // three slots and the checkbox is cleared.
                    gboxGmppUTminMppU.Value2 = 70d;
                    gboxTminMppUTmaxMppU.Value2 = 15d;
                    gboxGmppTminTmax.Value2 = -10d;

                    // Clearing the checkbox here means the final line enables the second edit
                    // fields again.
                    chkIEC61730.Checked = false;
                }
            }

            //Bei Default-Temperaturen nicht einzelnen Tmin und Tmax editieren, da sich Tmin bzw. Tmax verändern kann, je nach dem wie man Tmin bzw. Tmax einstellt.
            gboxGmppUTminMppU.SecondEditIsEnabled = gboxTminMppUTmaxMppU.SecondEditIsEnabled = gboxGmppTminTmax.SecondEditIsEnabled = !chkIEC61730.Checked;
        }

        private void chkUnbalanceSys_CheckedChanged(object sender, EventArgs e) => numUpDownUnbalanceSys.Enabled = chkUnbalanceSys.Checked;


        /// <summary>
        /// Disposes the seven controls created in InitChart.
        /// </summary>
        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            gboxGmppUTminMppU.Dispose();
            gboxTminMppUTmaxMppU.Dispose();
            barAbsDimFactor.Dispose();
            barRelMaxMppFactor.Dispose();
            barRelMaxIWRFactor.Dispose();
            barRelMinMppFactor.Dispose();
            gboxGmppTminTmax.Dispose();
        }

        private void InitReport()
        {
            // The built-in checkboxes are turned off and replaced by a state image list. Check
            // toggling then comes from the mouse and key handlers below.
            tvwSettings.CheckBoxes = false;

            // Image order is checked, unchecked, mixed; the node class presumably selects state
            // images by this index, so the order matters.
            var imageList = new ImageList();
            imageList.Images.Add(Images.CheckBoxChecked_16x);
            imageList.Images.Add(Images.CheckboxUncheck_16x);
            imageList.Images.Add(Images.CheckboxMix_16x);
            tvwSettings.StateImageList = imageList;
            tvwSettings.MouseClick += TvwSettings_MouseClick;
            tvwSettings.KeyDown += TvwSettings_KeyDown;

            cmdSelectedReportType.SelectedIndexChanged += CmdSelectedReportType_SelectedIndexChanged;
            cmdSelectedLayoutTemplate.SelectedIndexChanged += CmdSelectedLayoutTemplate_SelectedIndexChanged;

            // The language combo is refilled from _options.PossibleLanguages, so calling this
            // again leaves no duplicate items.
            cmbLanguageSelection.Items.Clear();
            foreach (ValueListItem item in _options.PossibleLanguages.ValueListItems)
                cmbLanguageSelection.Items.Add(item);
        }


        private void TvwSettings_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a click on a node's state image toggles Checked. A click on the label or in
            // empty space does nothing.
            var hitTestInfo = tvwSettings.HitTest(e.X, e.Y);
            if (hitTestInfo.Node == null)
            {
                return;
            }
            if (hitTestInfo.Location == TreeViewHitTestLocations.StateImage)
            {
                hitTestInfo.Node.Checked = !hitTestInfo.Node.Checked;
            }
        }

        private void TvwSettings_KeyDown(object sender, KeyEventArgs e)
        {
            // Space toggles the selected node, the keyboard counterpart of clicking the state
            // image.
            if (e.KeyCode != Keys.Space || tvwSettings.SelectedNode == null)
            {
                return;
            }
            tvwSettings.SelectedNode.Checked = !tvwSettings.SelectedNode.Checked;
        }

        private void InitializeReport(bool load)
        {

            // The five report checkboxes are loaded from ProgramManagement.Ini.Report on every
            // call, whatever the value of load.
            lblHighResolution.Checked = ProgramManagement.Ini.Report.HoheAufloesung;
            lblLandscapeScreenshots.Checked = ProgramManagement.Ini.Report.ScreenshotsQuerformat;
            lblOpenReportFileAfterExport.Checked = ProgramManagement.Ini.Report.OpenFileAfterExport;
            lblShowPreviewAutomatically.Checked = ProgramManagement.Ini.Report.ShowPreviewAutomatically;
            lblHideUnmatchedContents.Checked = ProgramManagement.Ini.Report.HideContentNotMatchingTheProject;

            ReportModel projectReportModel = ProjectController.ProjectModel.ReportModel;

            // A new ReportModel is filled from the project's document configs via DeepCopyTo.
            // Everything below works on _reportModelTemp, not on projectReportModel.
            _reportModelTemp = new ReportModel();
            projectReportModel.Data.DocumentConfigCollection.DeepCopyTo(_reportModelTemp.Data.DocumentConfigCollection);

            // When load is true, the copy is overwritten from the Ini settings. Otherwise the
            // project's selected config is kept.
            if (load)
            {
                // Only when the selected report tab has index 5 are the content items of each
                // config replaced by the matching Ini template; configs without a template keep
                // the project's items.
                if (tabReport.SelectedTab.Index == 5)
                {
                    foreach (var presentationModel in _reportModelTemp.Data.DocumentConfigCollection)
                    {
                        IReportDocumentConfig config = ProgramManagement.Ini.Report.Templates[presentationModel.Data.Id];
                        if (config != null)
                        {
                            //Was steht gerade im Preset
                            presentationModel.Data.ReportContentItems.Clear();
                            config.CopyTo(presentationModel);
                        }
                    }
                }
                // The remaining Ini report settings are copied onto the temp model with false as
                // the second argument, in both tab cases.
                ProgramManagement.Ini.Report.CopyTo(_reportModelTemp, false);
            }
            else
            {
                // The project's selected id is kept only if the temp collection contains it;
                // otherwise the first config is selected. First() throws InvalidOperationException
                // on an empty collection.
                if (_reportModelTemp.Data.DocumentConfigCollection.Contains(projectReportModel.Data.SelectedDocumentConfigId))
                {
                    _reportModelTemp.Data.SelectedDocumentConfigId = projectReportModel.Data.SelectedDocumentConfigId;
                }
                else
                {
                    _reportModelTemp.Data.SelectedDocumentConfigId = _reportModelTemp.Data.DocumentConfigCollection.First().Data.Id;
                }
            }

            // The report-type combo must be initialised before the layout combo and the tree,
            // because SelectedDocumentConfig and SelectedPresentationId depend on the selection in
            // _reportModelTemp.
            cmdSelectedReportType.Init(_reportModelTemp);
            cmdSelectedLayoutTemplate.Init(_reportModelTemp.SelectedDocumentConfig);


            InitLayoutTreeView(_reportModelTemp.SelectedDocumentConfig);
            // Only the buttons are refreshed here; the differs marker in the report-type combo is
            // set by CheckConfigForModifications, not by this call.
            UpdateControlsForModifications();

            // Each language item that IsSelectedLanguage accepts becomes the selection in turn, so
            // with several matches the last one wins.
            foreach (var presentationLanguage in cmbLanguageSelection.Items.Cast<ValueListItem>().Where(IsSelectedLanguage))
            {
                cmbLanguageSelection.SelectedItem = presentationLanguage;
            }
            // If no item matched, the first language is selected; an empty combo keeps no
            // selection.
            if ((cmbLanguageSelection.SelectedItem == null) && (cmbLanguageSelection.Items.Count > 0))
            {
                cmbLanguageSelection.SelectedItem = cmbLanguageSelection.Items[0];
            }
        }

        private void InitLayoutTreeView(ReportDocumentConfigModel config)
        {
            // Both trees are cleared first because BuildLayoutTreeView may move unmatched items
            // into tvwNotMatching.
            tvwSettings.Nodes.Clear();
            tvwNotMatching.Nodes.Clear();
            BuildLayoutTreeView(tvwSettings.Nodes, config.Data.ReportContentItems);
            // Each top-level node applies its Checked state down its subtree and then recomputes
            // its own check state. Only tvwSettings gets this step, not tvwNotMatching.
            foreach (ReportDragNode node in tvwSettings.Nodes)
            {
                node.ApplyCheckStateRecursive(node.Checked);
                node.RefreshCheckState();
            }
            RefreshAllExpands(tvwSettings.Nodes);
            // Nodes[0] requires at least one visible item in tvwSettings; with none, the indexer
            // throws ArgumentOutOfRangeException.
            tvwSettings.Nodes[0].EnsureVisible();
        }

        /// <summary>
        /// Iteriert die Nodes, gibt falls ein node mit true; bzw. falls ein node nicht komplett gecheckt ist, sorgt dafür, das die aktuelle node expandiert bleibt.
        /// </summary>
        /// <param name="collection"></param>
        /// <returns></returns>
        private bool RefreshAllExpands(TreeNodeCollection collection)
        {
            // Depth-first pass that returns true if any node in the collection or below it is
            // unchecked. Every unchecked node and all its ancestors are expanded. For example,
            // with a checked parent and one unchecked child, the child expands, the recursive call
            // returns true, and the parent expands too.
            bool hasDifference = false;
            // OfType skips nodes that are not ReportDragNode instead of throwing on the cast.
            foreach (ReportDragNode node in collection.OfType<ReportDragNode>())
            {
                if (RefreshAllExpands(node.Nodes))
                {
                    hasDifference = true;
                    node.Expand();
                }

                if (!node.Checked)
                {
                    hasDifference = true;
                    node.Expand();
                }
            }
            return hasDifference;
        }

        private void BuildLayoutTreeView(TreeNodeCollection nodeCollection, List<ReportContentItemModel> configGroups)
        {
            // Adds one ReportDragNode per content item in list order and recurses into
            // Data.Childs, so the tree mirrors the config's item hierarchy.
            foreach (ReportContentItemModel layoutGroupModel in configGroups)
            {
                var reportItemController = new ReportContentItemController(layoutGroupModel);
                // IsContentItemVisibleInOptions gets the AppInfo.IsPremium flag, so which items
                // appear depends on the edition.
                if (!reportItemController.IsContentItemVisibleInOptions(ProgramManagement.AppInfo.IsPremium))
                    continue; //Diese Kategorie kann im Options-Fenster nicht bearbeitet werden

                // The node receives whether the item can be part of a report for the current
                // project model, the item model, and the selected config id.
                var node = new ReportDragNode(reportItemController.IsContentItemPossiblePartOfReport(ProjectController.ProjectModel),
                                              layoutGroupModel,
                                              SelectedPresentationId);

                // An item that cannot be part of the report goes to tvwNotMatching only while
                // lblHideUnmatchedContents is checked. Its children are then not built, because of
                // the continue.
                if (!reportItemController.IsContentItemPossiblePartOfReport(ProjectController.ProjectModel) && lblHideUnmatchedContents.Checked)
                {
                    //Nodes, die nicht in den Bericht übernommen werden, weil sie mit ProjectController.ProjectModel nicht übereinstimmen und das Setting "Nicht passenden Inhalt ausblenden" aktiv ist, in ein extra TreeView schieben.
                    tvwNotMatching.Nodes.Add(node);
                    continue;
                }
                nodeCollection.Add(node);
                // CalculateShouldHorizontalLine is called after the node is added to the
                // collection, and before its children are built.
                node.CalculateShouldHorizontalLine();
                BuildLayoutTreeView(node.Nodes, layoutGroupModel.Data.Childs);
            }
        }

        private Guid SelectedPresentationId
        {
            // The id of the document config selected in the report-type combo. It is also used as
            // the key into Ini.Report.Templates.
            get { return cmdSelectedReportType.SelectedDocumentConfigId; }
        }

        private FormParameter.DifferFlags CheckIfAnyTreeNodesDifferFromTemplate()
        {
            // Prüfungen vor der echten Prüfung
            foreach (ReportDragNode hidden in tvwNotMatching.Nodes)
            {
                // Hidden nodes are checked first, and only those directly in tvwNotMatching. A
                // modified one returns HiddenContent at once, so Content is then never reported in
                // the same result.
                if (hidden.HasModifications())
                {
                    return FormParameter.DifferFlags.HiddenContent;
                }
            }

            // Echte Prüfung der tvwSettings des gewählten Report
            foreach (ReportDragNode node in tvwSettings.Nodes)
            {
                if (node.HasModifications())
                {
                    return FormParameter.DifferFlags.Content;
                }
                if (CheckAllChilds(node.Nodes))
                {
                    return FormParameter.DifferFlags.Content;
                }
            }
            // 0 adds no flag when GetDifferFlags ORs this result in.
            return 0;
        }

        /// <summary>
        /// Sub Prüfungsfunktion rekursiv zur echten Prüfung
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        private bool CheckAllChilds(TreeNodeCollection nodes)
        {
            // Recursive depth-first search that returns true at the first node reporting
            // HasModifications anywhere below the given collection.
            if (nodes.Count == 0)
            {
                return false;
            }
            foreach (ReportDragNode node in nodes)
            {
                if (node.HasModifications())
                {
                    return true;
                }
                if (CheckAllChilds(node.Nodes))
                {
                    return true;
                }
            }
            return false;
        }

        private void TreeViewNodeChecked(object sender, TreeViewEventArgs e)
        {
            // Skips node checks raised while the tree is rebuilt or cleared, so a rebuild does not
            // propagate checks or recompute the marker.
            if (_setLastSelectedNodeInInit || _clearTVWSettings)
            {
                return;
            }
            ((ReportDragNode)e.Node).CheckAllChildNodes();
            CheckConfigForModifications();
        }

        private void TreeViewNotMatchingNodeChecked(object sender, TreeViewEventArgs e)
        {
            // Unmatched nodes use the same handling as tvwSettings nodes, including the same
            // suppression flags.
            TreeViewNodeChecked(sender, e);
        }

        private FormParameter.DifferFlags GetDifferFlags()
        {
            // Starts at None. The layout combo can add Layout, and the tree check can add
            // HiddenContent or Content but not both.
            FormParameter.DifferFlags flags = FormParameter.DifferFlags.None;
            if (cmdSelectedLayoutTemplate.DiffersFromTemplate)
            {
                flags |= FormParameter.DifferFlags.Layout;
            }
            FormParameter.DifferFlags treeFlags = CheckIfAnyTreeNodesDifferFromTemplate();
            flags |= treeFlags;
            return flags;
        }

        private void CheckConfigForModifications()
        {
            // Any flag counts as differing. The result sets the marker on the selected config and
            // enables or disables the template buttons.
            FormParameter.DifferFlags flags = GetDifferFlags();
            bool differs = flags != FormParameter.DifferFlags.None;
            SetDiffersFromTemplateMarker(differs);
            UpdateTemplateControls(flags);
        }

        private void SetDiffersFromTemplateMarker(bool differs)
        {
            // The marker is set only on the currently selected document config.
            cmdSelectedReportType.SetDiffersFromTemplateMarkerForSelectedDocumentConfig(differs);
        }

        /// <summary>
        /// Like CheckConfigForModifications, but leaves the differs marker in the report-type combo
        /// unchanged.
        /// </summary>
        private void UpdateControlsForModifications()
        {
            FormParameter.DifferFlags flags = GetDifferFlags();
            UpdateTemplateControls(flags);
        }

        private void UpdateTemplateControls(FormParameter.DifferFlags flags)
        {
            bool differs = flags != FormParameter.DifferFlags.None;
            // Restoring from the template is only possible when something differs.
            btnLayoutFromTemplate.Enabled = differs;
            mnuLayoutFromTemplate.Enabled = differs;
            // The hidden-content hint shows only when a hidden node has modifications and
            // unmatched content is being hidden.
            lblHiddenContentInfo.Visible = flags.HasFlag(FormParameter.DifferFlags.HiddenContent) && lblHideUnmatchedContents.Checked;

            // A config without an Ini template exists only in the project. Saving to the template
            // is then disabled, while editing stays enabled so the config can be stored as a
            // template.
            bool hasTemplate = ProgramManagement.Ini.Report.Templates[SelectedPresentationId] != null;
            mnuLayoutToTemplate.Enabled = hasTemplate;
            btnLayoutToTemplate.Enabled = hasTemplate;
            btnPresentationEdit.Enabled = !hasTemplate || differs;
            if (hasTemplate)
            {
                btnLayoutToTemplate.ToolTipText = differs ? Resources.RS_DieProjekteinstellungWeichtVonDerVorlageAb : "";
            }
            else
            {
                btnLayoutToTemplate.ToolTipText = Resources.RS_DieImProjektVerwendeteVorlageIstNichtInIhrenVorlagenEnthalten_SieExistiertNurImProjekt;
            }
            // Delete is enabled only with at least two configs in the temp model, so one is left
            // after deleting.
            cmdDeleteGuiTemplate.Enabled = _reportModelTemp.Data.DocumentConfigCollection.Count > 1;
            btnLayoutFromTemplate.ToolTipText = differs ? Resources.RS_VorlageWiederherstellen_EinstellungenDerVorlageInsProjektUebernehmen : "";
        }

        private void CmdSelectedLayoutTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes raised by cmdSelectedLayoutTemplate.Init during a rebuild are
            // ignored.
            if (_setLastSelectedNodeInInit || _clearTVWSettings)
            {
                return;
            }
            CheckConfigForModifications();
        }

        private void CmdSelectedReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_setLastSelectedNodeInInit || _clearTVWSettings)
            {
                return;
            }

            // The flag stays set across the re-init so the events raised by the combo and the tree
            // rebuild are ignored by the guarded handlers. It is reset only after the buttons have
            // been updated.
            _setLastSelectedNodeInInit = true;

            cmdSelectedLayoutTemplate.Init(_reportModelTemp.SelectedDocumentConfig);
            InitLayoutTreeView(_reportModelTemp.SelectedDocumentConfig);
            UpdateControlsForModifications();

            _setLastSelectedNodeInInit = false;
        }

        private void ReportContentOptionChanged(object sender, EventArgs e)
        {
            if (_setLastSelectedNodeInInit || _clearTVWSettings)
            {
                return;
            }
            // Rebuilds the tree from the temp config, for example when the hide-unmatched option
            // changes which nodes land in tvwNotMatching.
            InitLayoutTreeView(_reportModelTemp.SelectedDocumentConfig);
            UpdateControlsForModifications();
        }

        private void btnBaumAufklappen_Click(object sender, EventArgs e)
        {
            tvwSettings.ExpandAll();
            // Like InitLayoutTreeView, Nodes[0] needs at least one node in tvwSettings.
            tvwSettings.Nodes[0].EnsureVisible();
        }

        private void btnBauChochKlappen_Click(object sender, EventArgs e)
        {
            tvwSettings.CollapseAll();
            tvwSettings.Nodes[0].EnsureVisible();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            new HelpController().ShowHelp(HelpIDs.Presentation_Layout);
        }

        private void btnLayoutFromTemplate_Click(object sender, EventArgs e)
        {
            // Resets the layout combo and every top-level node in both trees to its original
            // state. This handler does not call CheckConfigForModifications itself.
            cmdSelectedLayoutTemplate.ResetToTemplate();
            foreach (ReportDragNode hidden in tvwSettings.Nodes)
            {
                hidden.ResetToOriginal();
            }
            foreach (ReportDragNode node in tvwNotMatching.Nodes)
            {
                node.ResetToOriginal();
            }
        }

        private void btnLayoutToTemplate_Click(object sender, EventArgs e)
        {
            // Only a config that already has an Ini template can be saved into it; otherwise
            // nothing happens.
            IReportDocumentConfig currentTemplateModel = ProgramManagement.Ini.Report.Templates[SelectedPresentationId];
            if (currentTemplateModel != null)
            {
                // The template takes over the selected temp config. The combo and nodes are then
                // reset so this state is the new baseline, and the marker is recomputed.
                currentTemplateModel.AssignFrom(_reportModelTemp.SelectedDocumentConfig);
                cmdSelectedLayoutTemplate.ResetToTemplate();
                foreach (ReportDragNode node in tvwNotMatching.Nodes)
                {
                    node.ResetToOriginal();
                }
                foreach (ReportDragNode node in tvwSettings.Nodes)
                {
                    node.ResetToOriginal();
                }
                CheckConfigForModifications();
            }
        }

        private void btnPresentationEdit_Click(object sender, EventArgs e)
        {
            // Without an Ini template for the selected id, the dialog saves the selected config as
            // a template under its own id; with one, it stores a copy under a new id.
            bool addNewPresentation = ProgramManagement.Ini.Report.Templates[SelectedPresentationId] == null;

            var templateModel = new ReportTemplateEditNameWindowModel(ReportTemplateEditNameWindowModel.ReportTemplateNameEditMode.Edit);
            if (addNewPresentation)
            {
                // The name field is prefilled with GuiText only in the new-template case.
                templateModel.Name = _reportModelTemp.SelectedDocumentConfig.GuiText;
            }
            var viewMessage = new GetViewFromViewProviderMessage
                              <ReportTemplateEditNameWindowModel>
                                  (PublicViewId.ReportTemplateEditNameWindow, templateModel, Handle);

            // The name dialog is fetched through the application messenger and shown modally with
            // this form's Handle as owner.
            var windowResponse = MessengerService.ApplicationMessenger.SendAndGetResponse(viewMessage);
            var showDialog = windowResponse.ShowDialog();
            // ShowDialog returns a nullable bool; only an explicit true continues.
            if ((showDialog.HasValue) && (showDialog.Value))
            {
                string newPresentationName = templateModel.Name;

                // For example, an unsaved config with id A becomes template A, while saving copy
                // of template A creates template B with a fresh Guid.
                Guid newPresentationModelId = addNewPresentation ? _reportModelTemp.Data.SelectedDocumentConfigId : Guid.NewGuid();

                // The template is created with default content items and then overwritten by
                // AssignFrom. Id and Name are set after AssignFrom so the assignment cannot
                // replace them.
                var newTemplateModel = ProgramManagement.Ini.Report.Templates.CreateNewWithDefaultContentItems(newPresentationModelId);

                newTemplateModel.AssignFrom(_reportModelTemp.SelectedDocumentConfig);
                newTemplateModel.Id = newPresentationModelId;
                newTemplateModel.Name = newPresentationName;
                ProgramManagement.Ini.Report.Templates.Add(newTemplateModel);

                // For a copy, the template is turned into a new ReportDocumentConfigModel, added
                // to the temp collection, and a deep copy is added to the project collection, so
                // both hold the new config.
                if (!addNewPresentation)
                {
                    var dummyNewDriveVprPresentationModel = new ReportDocumentConfigModel();
                    newTemplateModel.CopyTo(dummyNewDriveVprPresentationModel);

                    _reportModelTemp.Data.DocumentConfigCollection.Add(dummyNewDriveVprPresentationModel);

                    var clonedToProject = new ReportDocumentConfigModel();
                    dummyNewDriveVprPresentationModel.DeepCopyTo(clonedToProject);
                    ProjectController.ProjectModel.ReportModel.Data.DocumentConfigCollection.Add(clonedToProject);
                }
                else
                {
                    // For a new template only the name changes, in the temp config and in the
                    // project config with the same id, if there is one.
                    _reportModelTemp.SelectedDocumentConfig.Data.Name = newPresentationName;
                    var projectConfig = ProjectController.ProjectModel.ReportModel.Data.DocumentConfigCollection.FirstOrDefault(c => c.Data.Id == newPresentationModelId);
                    if (projectConfig != null)
                    {
                        projectConfig.Data.Name = newPresentationName;
                    }
                }

                // Selects the new or renamed config and re-initialises the report-type combo from
                // the temp model.
                _reportModelTemp.Data.SelectedDocumentConfigId = newPresentationModelId;
                cmdSelectedReportType.Init(_reportModelTemp);
            }
        }

        private void cmdDeleteGuiTemplate_Click(object sender, EventArgs e)
        {
            // If the selected config has an Ini template and it is the only Ini template, the
            // delete is silently skipped. Configs without a template are not affected by this
            // check.
            if (ProgramManagement.Ini.Report.Templates[SelectedPresentationId] != null)
            {
                if (ProgramManagement.Ini.Report.Templates.Count == 1)
                {
                    return;
                }
            }
            string presentationName = _reportModelTemp.SelectedDocumentConfig.GuiText;
            if (MessageBox.Show(string.Format(Resources.RS_WollenSieDieVorlage_0_Loeschen, presentationName),
                                Resources.RS_VorlageLoeschen,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ReportModel projectPresentationModel = ProjectController.ProjectModel.ReportModel;
                // After the Yes answer, the id is removed from the Ini templates, the project
                // collection and the temp collection. The first remaining temp config is then
                // selected, which requires one to remain.
                ProgramManagement.Ini.Report.Templates.Remove(SelectedPresentationId);
                projectPresentationModel.Data.DocumentConfigCollection.Remove(SelectedPresentationId);
                _reportModelTemp.Data.DocumentConfigCollection.Remove(SelectedPresentationId);
                _reportModelTemp.Data.SelectedDocumentConfigId = _reportModelTemp.Data.DocumentConfigCollection.First().Data.Id;
                cmdSelectedReportType.Init(_reportModelTemp);
            }
        }
    }
}
