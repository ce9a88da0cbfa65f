/*
 * Shows, for the project's module areas, a tree of inverter wirings on the left and, for the
 * selected node, a wiring table, an area grid and option links on the right. LoadPage stores the
 * area list and wiring list, rebuilds the right-hand table and calls UpdatePage. UpdatePage
 * rebuilds the tree, and the node selection it makes drives TreeAfterSelect, which loads the
 * table. Each node keeps its wiring in Tag (null for an unwired area) and its module areas in
 * Cells[0].Tag, and every selection helper reads these back. User actions change the shared
 * _verschaltungen list, then either patch the selected node through ChangedVerschaltung or rebuild
 * the whole tree, and finally refresh the status panel and error collection.
 */
using QuareTix.Common.Forms;
using BravoMex.PV.GUI.UserControls;
using QuareTix.PV.Main;
using QuareTix.PV.Main.DB;
using QuareTix.PV.Main.ErrorHandling;
using BravoMex.PV.Main.HelpController;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.Inverter;
using BravoMex.PV.Main.MVVM.Models;
using QuareTix.PV.Main.ProgramConfiguration;
using BravoMex.PV.Main._oldStructure.Model.Inverter;
using BravoMex.PV.Main.ProgramManagement;
using QuareTix.PV.Main.WorkflowManager;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main._oldStructure;
using BravoMex.PV.Main.ProgramManagement.Internal.Ini;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Tools.CalculationModule;
using BravoMex.PV.Tools.InverterConfiguration;

namespace BravoMex.PV.GUI
{
    /// <summary>
    /// Diese Klasse ist für die Darstellung der WR-Verschaltung zuständig.
    /// </summary>
    public class ucInverters : Page, IInverterView
    {
        /// <summary>
        /// Set on mouse down to whether any tree node is selected; ContextMenuOpening cancels the
        /// context menu while it is false.
        /// </summary>
        private bool VeschaltungSelected = false;
        /// <summary>
        /// Wiring table placed in cell (1,2) of _tableLayout; InitializeView creates a new one on
        /// every LoadPage, and it calls back into this page through InverterView.
        /// </summary>
        private ucVerschaltungsTabelle _VerschaltungUC = null;
        private WRVerschaltungen _verschaltungen;
        private ModuleAreaList _moduleAreaList;
        /// <summary>
        /// Tree index that AddVerschaltungsSitemaps selects by default. It is reset to 0 in
        /// InitializeView, set from the selection in TreeAfterSelect, and set to the result of
        /// GenerateAnlagenWr after joint wiring. While no node is selected during a rebuild, it is
        /// incremented for each unwired area. Example from 0: areas [unwired, unwired, wired] give
        /// 1 and 2 for the first two nodes (indexes 0 and 1, neither matches), so node 2 is
        /// selected.
        /// </summary>
        private int newVsNumber = 0;
        /// <summary>
        /// Supplies the suitable-inverter filter for the count label and the inverter list for the
        /// automatic proposal.
        /// </summary>
        private readonly DatabaseWrapper _db;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutMain;
        private System.Windows.Forms.SplitContainer _SplitContainer;
        private System.Windows.Forms.ContextMenuStrip _ctxtMenuStrChangeAreaSettings;
        private System.Windows.Forms.ToolStrip _tsLeftPanel;
        private System.Windows.Forms.ToolStripButton _tsbNew;
        private System.Windows.Forms.ToolStripButton _tsbCopy;
        private System.Windows.Forms.ToolStripButton _tsbDelete;
        private System.Windows.Forms.ToolStripSeparator _tsSeparator;
        private System.Windows.Forms.ToolStripButton _tsbCheck;
        private QuareTix.Common.Forms.AlsavexGroupBox _groupBox;
        private System.Windows.Forms.Panel _panelRight;
        private System.Windows.Forms.TableLayoutPanel _tableLayout;
        private System.Windows.Forms.ToolStripButton _tsbGemeinsamVerschalten;
        private System.Windows.Forms.ToolStripMenuItem _menuGemeinsamVerschalten;
        private System.Windows.Forms.ToolStripMenuItem _menuGetrenntVerschalten;
        private System.Windows.Forms.LinkLabel _lLVerschaltungsgrenzen;
        private System.Windows.Forms.LinkLabel _lLAnhandDerAnlage;
        private System.Windows.Forms.Label _lblVerschaltungVorschlagen;
        private System.Windows.Forms.Button _btnAutomatisch;
        private Infragistics.Win.UltraWinTree.UltraTree _treeVerschaltungen;
        private System.Windows.Forms.Button _btnVerschaltungBerechnen;
        private System.Windows.Forms.Label _lblVerschaltungAuswaehlen;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel _linkAuswahl;
        private System.Windows.Forms.ToolTip _toolTip;
        private System.Windows.Forms.CheckBox _chkNurFavoriten;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel _linkNurFavoriten;
        private System.Windows.Forms.Panel _panelOptionen;
        private System.Windows.Forms.Panel tableLayoutPanel8;
        private System.Windows.Forms.Label _lblOptionen;
        private System.Windows.Forms.Panel _PanelTopDash;
        private System.Windows.Forms.ToolStripSeparator _ctxtMenuStrSeparator;
        private System.Windows.Forms.ToolStripMenuItem _menuWrFuerAlle;
        private System.Windows.Forms.Panel _panelTop;
        private System.Windows.Forms.Panel _panelTabelle;
        private System.Windows.Forms.ToolStripButton _tsbGetrenntVerschalten;
        private System.Windows.Forms.ToolStripButton _tsbWrFuerAlle;

        #region Init

        /// <summary>
        /// Standard-Konstruktor des UserControl ucInverters.cs
        /// </summary>
        public ucInverters(string caption) : base(caption)
        {
            // InitializeComponent must run first, because InitializeStrings writes into the
            // controls it creates.
            InitializeComponent();
            InitializeStrings();
            _db = new DatabaseWrapper();
        }

        /// <summary>
        /// Setzt Sprache der Steuerlemente
        /// </summary>
        private void InitializeStrings()
        {
            _toolTip.SetToolTip(_btnAutomatisch, Resources.RS_VerschaltungAutomatischVorschlagen);
            _toolTip.SetToolTip(_btnVerschaltungBerechnen, Resources.RS_VerschaltungBerechnen);
            _lblVerschaltungAuswaehlen.Text = Resources.RS_VerschaltungAuswaehlen;
            _lblOptionen.Text = Resources.RS_Optionen + ":";
            _lblVerschaltungVorschlagen.Text = Resources.RS_VerschaltungVorschlagen;
            _lLVerschaltungsgrenzen.Text = Resources.RS_Verschaltungsgrenzen;
            _lLAnhandDerAnlage.Text = Resources.RS_Anlage_prüfen;
            _menuGemeinsamVerschalten.Text = Resources.RS_SelektierteModulflaechenGemeinsamVerschalten;
            _menuGetrenntVerschalten.Text = Resources.RS_ModulflaechenGetrenntVerschalten;
            _tsbNew.ToolTipText = Resources.RS_Neu;
            _tsbCopy.ToolTipText = Resources.RS_Kopieren;
            _tsbDelete.ToolTipText = Resources.RS_Loeschen;
            _tsbCheck.ToolTipText = Resources.RS_WertePruefen;
            _tsbGetrenntVerschalten.ToolTipText = Resources.RS_ModulflaechenGetrenntVerschalten;
            _tsbWrFuerAlle.ToolTipText = Resources.RS_WechselrichterFuerAlleUebernehmen;

            // The button shows both image and text, so the leading space keeps the text off the
            // image.
            _tsbGemeinsamVerschalten.Text = " " + Resources.RS_ModulflaechenGemeinsamVerschalten;
            _tsbGemeinsamVerschalten.ToolTipText = Resources.RS_SelektierteModulflaechenGemeinsamVerschalten;

            _linkNurFavoriten.Value = Resources.RS_WechselrichterNurAusFavoritenAuwählen_Link;
            _menuWrFuerAlle.Text = Resources.RS_WechselrichterFuerAlleUebernehmen;
        }

        private void InitializeView()
        {
            // On the first load, cell (1,2) holds the designer's _panelTabelle; on later loads it
            // holds the previous table. Either way it is removed before the new table is added.
            var oldControl = _tableLayout.GetControlFromPosition(1, 2);
            if (oldControl != null)
            {
                _tableLayout.Controls.Remove(oldControl);
            }
            _VerschaltungUC = new ucVerschaltungsTabelle {
                InverterView = this
            };
            _tableLayout.Controls.Add(_VerschaltungUC, 1, 2);
            _VerschaltungUC.Dock = DockStyle.Fill;
            // Hides the joint and separate wiring tools when the MultipleAreas feature is off.
            InitControlAreaFeature();
            _SplitContainer.BackColor = ProgramManagement.Gui.Colors.BottomPanelsBordersToolBars;
            _SplitContainer.Panel1.BackColor = ProgramManagement.Gui.Colors.BackGround;
            _SplitContainer.Panel2.BackColor = ProgramManagement.Gui.Colors.BackGround;
            _tsLeftPanel.BackColor = ProgramManagement.Gui.Colors.BottomPanelsBordersToolBars;
            _PanelTopDash.BackColor = ProgramManagement.Gui.Colors.BottomPanelsBordersToolBars;
            InitializeLinkLabel(_lLVerschaltungsgrenzen);
            InitializeLinkLabel(_lLAnhandDerAnlage);
            InitializeUltraFormattedLinkLabel(_linkAuswahl);
            InitializeUltraFormattedLinkLabel(_linkNurFavoriten);
            // Makes the next tree build look for its default selection starting from index 0.
            newVsNumber = 0;
        }

        private void InitializeUltraFormattedLinkLabel(UltraFormattedLinkLabel label)
        {
            // Normal, visited and active states get the same blue, so a link does not change
            // colour after it is clicked.
            label.LinkAppearance.ForeColor = label.VisitedLinkAppearance.ForeColor = label.ActiveLinkAppearance.ForeColor = Color.FromArgb(41, 105, 163);
        }

        private void InitializeLinkLabel(LinkLabel label)
        {
            label.LinkColor = label.VisitedLinkColor = label.ActiveLinkColor = Color.FromArgb(41, 105, 163);
            label.LinkBehavior = LinkBehavior.AlwaysUnderline;
        }

        /// <summary>
        /// Called with true only when exactly one node holding a wiring whose IsAnlagenWr is set is
        /// selected.
        /// </summary>
        public void AnlagenWrDeleteAllowed(bool isAllowed)
        {
            _tsbGetrenntVerschalten.Enabled = isAllowed;
            // Items[1] is _menuGetrenntVerschalten, because of the order used in
            // InitializeComponent (joint, separate, separator, inverter for all).
            _ctxtMenuStrChangeAreaSettings.Items[1].Enabled = isAllowed;
        }

        public override void LoadPage()
        {
            // Takes both lists from the project model currently held by ProjectController.
            LoadPage(ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList, ProjectController.ProjectModel.AllInverterModel.Data.Verschaltungen);
        }

        /// <summary>
        /// Order matters: the lists must be stored and the new table created before UpdatePage,
        /// because the tree build reads both lists and the selection it makes loads
        /// _VerschaltungUC.
        /// </summary>
        public void LoadPage(ModuleAreaList areaList, WRVerschaltungen verschaltungen)
        {
            _moduleAreaList = areaList;
            _verschaltungen = verschaltungen;
            base.LoadPage();
            InitializeView();
            UpdatePage();
        }

        /// <summary>
        /// Aktualisiert die Verschaltungsseite
        /// </summary>
        public void UpdatePage()
        {
            // Rebuilding the tree clears all nodes and recreates them with fresh keys, so any
            // previous selection is replaced by the default one.
            AddVerschaltungsSitemaps();
            SetAuswahlInverterLabel();
            // Setting Checked raises CheckedChanged only when the value actually changes. In that
            // case CheckBoxFilterItemClicked writes the value back to the ini and reloads the
            // table.
            _chkNurFavoriten.Checked = ProgramManagement.Ini.Db.FavoritesPerProductType.FastSelectionOnlyFromFavorites[ProductType.PvInverter];   
            base.UpdateStatusPanel();
            ErrorController.Instance.CollectErrorsAndSend();
        }

        public void SetAuswahlInverterLabel()
        {
            // Counts the inverters suitable for the union of the selected areas and also shows the
            // number of last selected inverters. With 12 suitable and 3 chosen, the text ends in
            // "(…: 12 | …: 3)".
            var listSelectedInverter = _db.FilterList(GetSelectedModulAreaList(), true);
            _linkAuswahl.Value = Resources.RS_AnhandAuswahl_Link + string.Format("({0} | {1}: {2} | {3}: {4})", Resources.RS_WechselrichterPlural, Resources.RS_Geeignet, listSelectedInverter.Count, Resources.RS_Auswahl, ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters.Count);
        }

        #endregion

        #region Auswahl

        /// <summary>
        /// True only if at least one selected node carries a wiring. Nodes for unwired areas have a
        /// null Tag.
        /// </summary>
        private bool IsAnlagenWRSelected()
        {
            return GetSelectedVs() != null;
        }

        /// <summary>
        /// Gibt den InverterListKey des im UltraTree selektierten Nodes zurück
        /// (Multiselect nicht berücksichtigt)
        /// </summary>
        /// <returns>InverterListKey</returns>
        private int GetSelectedIndex()
        {
            var selectedNode = _treeVerschaltungen.SelectedNodes[0];
            int index = selectedNode.Index;
            // Converts the tree index into a position among wired nodes by subtracting every
            // earlier node whose Tag is null. Example: for nodes [wired, unwired, wired],
            // selecting node 2 gives 2 − 1 = 1. It reads SelectedNodes[0], so a selection must
            // exist.
            for (int i = 0; i < selectedNode.Index; i++)
            {
                if (_treeVerschaltungen.Nodes[i].Tag == null)
                {
                    index--;
                }
            }
            return index;
        }

        private WRVerschaltungen GetSelectedVsList()
        {
            WRVerschaltungen list = new WRVerschaltungen();
            // Collects the wirings of all selected nodes in selection order and skips nodes for
            // unwired areas.
            foreach (UltraTreeNode node in _treeVerschaltungen.SelectedNodes)
            {
                if (node != null && node.Tag != null)
                {
                    list.Add(node.Tag as WRVerschaltung);
                }
            }
            return list;
        }

        private WRVerschaltung GetSelectedVs()
        {
            WRVerschaltung vs = null;
            // When several wired nodes are selected, the last one wins. Returns null when none of
            // them holds a wiring.
            foreach (UltraTreeNode node in _treeVerschaltungen.SelectedNodes)
            {
                if (node != null && node.Tag != null)
                {
                    vs = node.Tag as WRVerschaltung;
                }
            }
            return vs;
        }

        private ModuleAreaList GetSelectedModulAreaList()
        {
            ModuleAreaList list = new ModuleAreaList();
            // Concatenates the area lists stored in Cells[0].Tag of every selected node. With
            // multi-select, the result is the union of their areas in selection order.
            foreach (UltraTreeNode node in _treeVerschaltungen.SelectedNodes)
            {
                if (node != null)
                {
                    list.AddRange(node.Cells[0].Tag as List<ModuleAreaModel>);
                }
            }
            return list;
        }

        #endregion

        #region change

        /// <summary>
        /// Wenn die Leistung der Wechselrichter Verschaltung geändert wird
        /// </summary>
        /// <param name="wr"></param>
        public void ChangedWRPower(WrModel wr)
        {
            // Refreshes only the WrGrid controls in the table whose inverter configuration Guid
            // matches the changed inverter. Other controls in the client area are ignored.
            foreach (Control ch in _VerschaltungUC.GetuPVerschaltung.ClientArea.Controls)
            {
                if (ch is Inverter.WrGrid && wr.Data.InverterConfigurationGuid == ((Inverter.WrGrid)ch).WrModel.Data.InverterConfigurationGuid)
                {
                    ((Inverter.WrGrid)ch).UpdateWRPower();   /// Update der statusInfo und der Gesamtleistung
                }
            }
        }

        /// <summary>
        /// Wenn die Verschaltung geändert wird (durch Simulation, wenn auf der Verschaltungsseite eine Eingabe durchgeführt wird, oder einen Wr neu eingelesen wird)
        /// </summary>
        /// <param name="newSystem"></param>
        public void ChangedVerschaltung(WRVerschaltung newSystem)
        {
            // The tree-derived index is kept only for an unwired node. For a wired node, the
            // position is looked up by the old wiring object. For an unwired node, callers insert
            // the wiring into the list first.
            var selectedNode = _treeVerschaltungen.SelectedNodes[0];
            var vsIndex = GetSelectedIndex();
            if (IsAnlagenWRSelected())
            {
                WRVerschaltung oldVs = selectedNode.Tag as WRVerschaltung;
                vsIndex = _verschaltungen.IndexOf(oldVs);
            }
            // The list entry and the node's Tag are both replaced, so later selection reads return
            // the new wiring without a tree rebuild.
            _verschaltungen[vsIndex] = newSystem;
            selectedNode.Tag = newSystem;
            /// das Bild aktualisieren
            selectedNode.Cells[0].Appearance.Image = GetImageAreaList(GetSelectedModulAreaList(), newSystem);
            // The check link makes sense only for a wired node, because it opens the check dialog
            // for the wiring list.
            _lLAnhandDerAnlage.Visible = IsAnlagenWRSelected();
            UpdateScrollSize();

            // Inverter wurden importiert oder manuell geändert und der zugehörige Sonstige-Wr nicht.
            var allInverterModel = ProjectController.ProjectModel.AllInverterModel;
            allInverterModel.HasImportedAndChangedInverters = false;
            // Inverter Guids are remapped into the cable model only for projects without 3D.
            if (ProjectController.ProjectModel.SystemTypeInfo.Has3D == false)
            {
                ProjectController.ProjectModel.AllCablesModel.MapInverterGuid(allInverterModel);
            }
            AddVerschaltungsOption();
            base.UpdateStatusPanel();
            ErrorController.Instance.CollectErrorsAndSend();
            // Runs last, after the table and options are refreshed, so the power display of every
            // inverter in the new wiring reflects the change.
            UpdateWrLeistungen(newSystem);
        }

        private void ControlEnabledDeleted(int count)
        {
            // The && stops GetSelectedVs() from being dereferenced when no wired node is selected.
            bool isAnlagenWr = IsAnlagenWRSelected() &&  GetSelectedVs().IsAnlagenWr;
            AnlagenWrDeleteAllowed(isAnlagenWr && count == 1);
            // The separator and the "inverter for all" button depend only on a single selection,
            // whether or not the node is wired.
            _ctxtMenuStrSeparator.Enabled = count == 1;
            _tsbWrFuerAlle.Enabled = count == 1;
        }
        #endregion

        #region Steuerelemente
        private void InitControlAreaFeature()
        {
            var isEnabled = ProgramManagement.Features.MultipleAreas;
            _tsbGemeinsamVerschalten.Visible = isEnabled;
            _tsbGetrenntVerschalten.Visible = isEnabled;
            // Besides being hidden, the menu texts are cleared, which undoes the texts set in
            // InitializeStrings.
            if (isEnabled == false)
            {
                _menuGemeinsamVerschalten.Text = String.Empty;
                _menuGetrenntVerschalten.Text = String.Empty;
            }
            _menuGemeinsamVerschalten.Visible = isEnabled;
            _menuGetrenntVerschalten.Visible = isEnabled;
        }
        #endregion

        #region Icon

        private Image GetImageAreaList(ModuleAreaList areaList, WRVerschaltung system)
        {
            // Result is a traffic light: a red X if the module count differs or any checked
            // inverter fails the orange test; a yellow tick if some inverter is not green but all
            // checked ones pass orange; otherwise a green tick.
            bool notRed = true;
            bool notYellow = true;
            // Moduleanzahl stimmt nicht
            if (areaList.IsEqual(system.Modulanzahl) == false)
            {
                return Images.RotesX;
            }
            // Once notRed turns false, the && short-circuit skips IsGreenIV for later inverters
            // and only IsOrangeIV is evaluated. Example: [green, orange-ok, orange-ok] gives
            // yellow; [green, orange-ok, failing] returns the red X on the third inverter.
            foreach (var item in system)
            {
                var projectModel = ProjectController.ProjectModel;
                var areaLimit = projectModel.AllInverterModel.Verschaltungsgrenzen;
                Dictionary<Guid, PruefstellenResultsDTO> results = new Dictionary<Guid, PruefstellenResultsDTO>();
                foreach (Guid id in item.ConnectedModulAreaIDs)
                {
                    // The area is looked up in the areaList argument, while the validation below
                    // uses the page's full _moduleAreaList.
                    var area = areaList.FirstOrDefault(c => c.Data.Id.Equals(id));
                    NecTemperatures necTemperaturen = new NecTemperatures(projectModel);
                    var dto = new PruefstellenDTO {
                        Einbausituation = area.UsedEinbausituation,
                        PvModuleModel = area.Data.PvModuleModel,
                        GLeer = areaLimit.GLeerU.Value,
                        GMax = areaLimit.GMaxMppU.Value,
                        GMin = areaLimit.GMinMppU.Value,
                        TLeer = necTemperaturen.TLeerlauf,
                        TMax = necTemperaturen.TMax,
                        TMin = necTemperaturen.TMin
                    };
                    // Results are keyed by area id, so the ids in ConnectedModulAreaIDs must be
                    // distinct; Dictionary.Add throws on a repeated key.
                    results.Add(id, QuareTix.PV.Main.Inverter.CalculatePruefstellen.Instance.Calculate(dto));
                }

                ValidationWr validation = ValidationFactory.GetValidationWr(item, _moduleAreaList.AreaList(item.ConnectedModulAreaIDs), ProjectController.ProjectModel);
                notRed = notRed && validation.IsGreenIV(projectModel, results);
                // rot reicht nicht aus, wenn alle gelb sind. So wird für jeden Wr der Wert überschrieben.
                if (notRed == false)
                {
                    notYellow = notYellow && validation.IsOrangeIV(projectModel, results);
                    if (notYellow == false)
                    {
                        return Images.RotesX;
                    }
                }
            }
            if (notRed == false)
            {
                return Images.GelberHaken;
            }
            return Images.GruenerHaken;
        }
        #endregion

        #region SitemapTree Sachen

        private void AddVerschaltungsSitemaps()
        {
            _treeVerschaltungen.Nodes.Clear();
            _treeVerschaltungen.Override.SelectionType = SelectType.Default;
            _treeVerschaltungen.Override.BorderStyleNode = UIElementBorderStyle.Solid;
            _treeVerschaltungen.Override.NodeAppearance.BorderColor = Color.Transparent;

            // liste die alle Modulaeras von ModuleAreaList enthalten, die schon in einer Verschaltung hinzugefügt wurden
            List<Guid> addedAreasList = new List<Guid>();


            // Areas already covered by a wiring are skipped, so a wiring spanning several areas
            // gets exactly one node. Each unwired area gets its own node.
            foreach (var area in _moduleAreaList)
            {
                if (!addedAreasList.Contains(area.Data.Id))
                {
                    var verschaltung = ProjectController.ProjectModel.AllInverterModel.VsForModulArea(_verschaltungen, area.Data.Id);
                    bool hasVerschaltung = verschaltung != null;
                    // For a wired area, the node covers every area of that wiring. An unwired area
                    // becomes a one-area list.
                    var areaList = hasVerschaltung ? _moduleAreaList.AreaList(verschaltung.ConnectedModulAreaIDs) : new ModuleAreaList{area};
                    if (hasVerschaltung)
                    {
                        addedAreasList.AddRange(verschaltung.ConnectedModulAreaIDs);
                    }
                    else if (_treeVerschaltungen.SelectedNodes.Count == 0)
                    {
                        newVsNumber++;
                    }

                    // A fresh Guid key keeps node keys unique across rebuilds. The display text is
                    // the combined area name.
                    var node = _treeVerschaltungen.Nodes.Add(Guid.NewGuid().ToString(), areaList.Bezeichnung);
                    // The column set key must match the key given to ultraTreeColumnSet1 in
                    // InitializeComponent.
                    node.Override.ColumnSet = _treeVerschaltungen.ColumnSettings.ColumnSets[nameof(_treeVerschaltungen)];
                    // Unwired areas get no status icon.
                    node.Cells[0].Appearance.Image = hasVerschaltung ? GetImageAreaList(areaList, verschaltung) : null;
                    node.Cells[0].Value = areaList.Bezeichnung;
                    node.Expanded = true;
                    // These two tags are the only link from a node back to its areas and wiring;
                    // the selection helpers read them.
                    node.Cells[0].Tag = areaList;
                    node.Tag = verschaltung;
                    node.Selected = (node.Index == newVsNumber); // default Select
                }
            }

            if (_treeVerschaltungen.SelectedNodes.Count == 0)
            {
                // Fallback when newVsNumber matched no node index, for example when every area is
                // unwired. This requires at least one area.
                _treeVerschaltungen.Nodes[0].Selected = true; // Selected First Node default    
            }
            GuiConfig.SizeUltraTree(_treeVerschaltungen);
        }

        private void UpdateWrList()
        {
            // Loads the table for the current selection, passing both full lists so the table can
            // see the other wirings.
            _VerschaltungUC.LoadTable(GetSelectedModulAreaList(), GetSelectedVs(), _verschaltungen, _moduleAreaList);

            _lLAnhandDerAnlage.Visible = IsAnlagenWRSelected();
            AddVerschaltungsOption();            
            UpdateScrollSize();
        }

        private void UpdateWrLeistungen(WRVerschaltung c)
        {
            foreach (var wr in c)
            {
                ChangedWRPower(wr);
            }
        }
        
        /// <summary>
        /// Option auf der Verschaltungsseite, welche hier auf Wr nach Modulflächenauswahl filtert.
        /// </summary>
        private void AddVerschaltungsOption()
        {
            // Rebuilds the options block in row 5 of _tableLayout: a header strip with two labels
            // and an AreaGrid for the selected areas. Old controls are cleared first.
            tableLayoutPanel8.Controls.Clear();            
            Panel p1 = new Panel { Height = 20 };
            Label l = new Label {
                Text = (GetSelectedModulAreaList().Count > 1 ? Resources.RS_Modulflaechen : Resources.RS_Modulflaeche) + ":",
                AutoSize = true,
                ForeColor = SystemColors.ControlDarkDark
            };
            p1.Controls.Add(l);
            l = new Label {
                Text = Resources.RS_Verschaltet,
                AutoSize = true,
                ForeColor = SystemColors.ControlDarkDark
            };
            l.Left = 750;
            p1.Controls.Add(l);
            VerschaltungModuleAreaController controller = new VerschaltungModuleAreaController(GetSelectedVs(), GetSelectedModulAreaList());
            var c = new Inverter.AreaGrid();
            c.LoadGrid(this, GetSelectedModulAreaList(), controller.listFlaechen);
            // The row height follows its content: a grid 60 high gives 20 + 60 + 8 = 88.
            _tableLayout.RowStyles[5].Height = p1.Height + c.Height + 8; // Extra Space
            tableLayoutPanel8.Controls.Add(c);
            // The header panel is added after the grid. With both docked Top, WinForms docks the
            // later control first, so the header sits above the grid.
            tableLayoutPanel8.Controls.Add(p1);
            p1.Dock = DockStyle.Top;
            c.Dock = DockStyle.Top;

            SetAuswahlInverterLabel();
        }

        private void UpdateScrollSize()
        {
            // Adds the options panel height to the table's preferred size, so the right panel
            // scrolls far enough to show it.
            _panelRight.AutoScrollMinSize = _tableLayout.PreferredSize + new Size(0, _panelOptionen.Size.Height);
        }
        #endregion

        #region events

        private void _lLParameter_Click(object sender, EventArgs e)
        {
            // The page is rebuilt only when the limits dialog is confirmed with OK.
            FormParameter formParam = new FormParameter(OptionsGroup.Inst.Verschaltung);
            if (formParam.ShowDialog() == DialogResult.OK)
            {
                UpdatePage();
            }
        }

        private void linkLabelPrüfung_Click(object sender, EventArgs e)
        {
            // Uses the id of the first selected area, so at least one area must be selected.
            var newForm = new FormVSUeberpruefung(_verschaltungen, GetSelectedModulAreaList()[0].Data.Id, _moduleAreaList);
            newForm.ShowDialog();
            newForm.Dispose();
        }

        private void ContextMenuOpening(object sender, CancelEventArgs e)
        {
            e.Cancel = !VeschaltungSelected;
        }

        private void klickAufNeueAnlagenWRVerschaltung(object sender, EventArgs e)
        {
            // A joint wiring needs at least two selected areas; otherwise only the instructions
            // are shown.
            if (GetSelectedModulAreaList().Count <= 1)
            {
                MessageBox.Show(Resources.RS_Anleitung_AnlagenWR);
                return;
            }
            // A default inverter product for the area count is tried first. If there is none, a
            // message is shown and the default for a single area is used instead.
            ProductsPVInverter defaultProduct = ProjectController.GetDefaultProductsPVInverter(GetSelectedModulAreaList().Count);
            if (defaultProduct == null)
            {
                MessageBox.Show(Resources.RS_KeineBatterieWRVerschaltung);
                iMainPresenter.SetCursorDefault();
                defaultProduct = ProjectController.GetDefaultProductsPVInverter(1);
            }
            // The wirings of the selected nodes are removed before the joint one is generated. The
            // returned index becomes the default selection for the rebuild.
            _verschaltungen.RemoveVs(GetSelectedVsList());
            newVsNumber = AllInverterController.GenerateAnlagenWr(_verschaltungen, GetSelectedModulAreaList(), defaultProduct, _moduleAreaList);            
            UpdatePage();
        }

        private void GetrenntVerschaltenClick(object sender, EventArgs e)
        {
            iMainPresenter.SetCursorWaiting();
            var oldVs = GetSelectedVs();
            // Each area of the selected wiring gets a new wiring with the default inverter
            // product. The old wiring is removed only after the loop, and the page is then
            // rebuilt.
            foreach (var modulArea in GetSelectedVs().ConnectedModulAreaIDs)
            {
                AllInverterController.New(_verschaltungen, _moduleAreaList, modulArea, ProjectController.GetDefaultProduct<ProductsPVInverter>());
            }
            _verschaltungen.Remove(oldVs);
            UpdatePage();
            iMainPresenter.SetCursorDefault();
        }

        private void TreeAfterSelect(object sender, SelectEventArgs e)
        {
            int count = _treeVerschaltungen.SelectedNodes.Count;
            // The right side is usable only with exactly one node selected. With several nodes,
            // only the enabled state of the tools is updated.
            _panelRight.Enabled = count == 1;
            if (count == 0)
            {
                return;
            }
            if (count == 1)
            {
                if (IsAnlagenWRSelected())
                {
                    // Only a wired selection updates the default index. It is a position among
                    // wired nodes, as returned by GetSelectedIndex.
                    newVsNumber = GetSelectedIndex();
                }
                // Clearing the cached name list makes the table rebuild it for the new selection.
                _VerschaltungUC.NameListForWRCompany = null;
                UpdateWrList();
            }
            ControlEnabledDeleted(count);
        }

        private void TreeMouseDown(object sender, MouseEventArgs e)
        {
            VeschaltungSelected = _treeVerschaltungen.SelectedNodes.Count != 0;
        }
        #endregion

        #region eigene Button

        private void AutomatischeVerschaltungsVorschlagenClick(object sender, EventArgs e)
        {
            new StatisticsTracker().TrackView(Resources.ST_AutomatischeVerschaltungVorschlagen);
            iMainPresenter.SetCursorWaiting();
            // The page and the table stay disabled until every return path below has re-enabled
            // them.
            Enabled = false;
            _VerschaltungUC.Enabled = false;
            // With no suitable inverter among the last selection, the product list dialog is
            // opened first so inverters can be chosen. Afterwards the cached company list and the
            // count label are reset.
            if (ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters.Where(c => c.IsSuitable).ToList().Count == 0)
            {
                MessengerService.ApplicationMessenger.Send(new DialogOpenDbProductListMessage<DbProductListWindowModel>(new DbProductListWindowModel(GetSelectedModulAreaList()), true, Handle));
                _VerschaltungUC.WRCompanyList = null;
                SetAuswahlInverterLabel();
            }

            // The message form receives the suitable-inverter count and the area count, and the
            // proposal factory reports to it.
            FormMessage form = new FormMessage(ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters.Where(c => c.IsSuitable).ToList().Count, GetSelectedModulAreaList().Count);
            
            PvSystemBoundary pv = new PvSystemBoundary(
                AutomaticVsFactory.CreateAutomaticVs(
                    ProjectController.ProjectModel, 
                    GetSelectedModulAreaList(), 
                    form, 
                    _db.AllInverters(GetSelectedModulAreaList()), 
                    ProgramManagement.Ini.Verschaltung.Wechselrichter.IsToleranz
                    )
                );
            form.Show();
            form.BeginFirstStep();
            // Lets pending window messages run so the message form is drawn before the blocking
            // calculation starts.
            Application.DoEvents();

            var result = pv.AutomatischeVerschaltung();
            // A null or empty result restores the page and ends here. Otherwise only the first
            // configuration is used.
            if (result == null || result.Count == 0)
            {
                MessageBox.Show(Resources.RS_EsWurdenKeinePassendenWechselrichterkonfigurationenErmittelt);
                Enabled = true;
                _VerschaltungUC.Enabled = true;
                iMainPresenter.SetCursorDefault();
                return;
            }
            // For an unwired node the wiring is inserted first, so ChangedVerschaltung has a list
            // entry to replace.
            if (IsAnlagenWRSelected() == false)
            {
                _verschaltungen.InsertVs(_moduleAreaList, result[0] as WRVerschaltung);
            }
            ChangedVerschaltung(result[0]);
            _VerschaltungUC.WRCompanyList = null;
            UpdateWrList();
            Enabled = true;
            _VerschaltungUC.Enabled = true;
            iMainPresenter.SetCursorDefault();
        }

        private void uPVerschaltung_Click(object sender, EventArgs e)
        {
            new StatisticsTracker().TrackView(Resources.ST_VerschaltungBerechnen);
            iMainPresenter.SetCursorWaiting();
            // The dialog receives the selected areas and whatever AllInverterModel.Other returns
            // for the list and the current wiring. The using block disposes the dialog on every
            // path.
            using (FormVerschaltung formVerschaltung = new FormVerschaltung(GetSelectedModulAreaList(), ProjectController.ProjectModel.AllInverterModel.Other(_verschaltungen, GetSelectedVs())))
            {
                // The cursor is reset before the modal dialog opens, so the dialog does not show
                // the wait cursor.
                iMainPresenter.SetCursorDefault();
                if (formVerschaltung.ShowDialog() != DialogResult.OK)
                {
                    // Even when the dialog is not confirmed, the count label is refreshed.
                    SetAuswahlInverterLabel();
                    return;
                }
                if (formVerschaltung.WRVerschaltung == null)
                {
                    //wurde abgebrochen
                    return;
                }

                // As in the automatic proposal, an unwired node needs its wiring inserted before
                // ChangedVerschaltung replaces the entry.
                if (IsAnlagenWRSelected() == false)
                {
                    _verschaltungen.InsertVs(_moduleAreaList, formVerschaltung.WRVerschaltung);
                }
                ChangedVerschaltung(formVerschaltung.WRVerschaltung);
                UpdateWrList();
                SetAuswahlInverterLabel();
            }
        }

        /// <summary>
        /// Öffnet die Datenbankverwaltung
        /// </summary>
        private void AuswahlLinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            // The product list dialog is filtered by the selected areas. Afterwards the cached
            // company list is cleared and the counts are recomputed.
            var dbContent = new DbProductListWindowModel(GetSelectedModulAreaList());
            MessengerService.ApplicationMessenger.Send(new DialogOpenDbProductListMessage<DbProductListWindowModel>(dbContent, true, IntPtr.Zero));
            _VerschaltungUC.WRCompanyList = null;
            SetAuswahlInverterLabel();
        }

        private void CheckBoxFilterItemClicked(object sender, EventArgs e)
        {
            // The check box state is written to the ini before the table reload, so the reload
            // reads the new setting.
            ProgramManagement.Ini.Db.FavoritesPerProductType.FastSelectionOnlyFromFavorites[ProductType.PvInverter] = _chkNurFavoriten.Checked;

            CheckBoxFilterItemClicked();
        }

        private void FavoritenLinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            // Opens the product list for all PV inverters. The favourites setting itself is not
            // changed here.
            var dbContent = new DbProductListWindowModel(ProductType.PvInverter);
            MessengerService.ApplicationMessenger.Send(new DialogOpenDbProductListMessage<DbProductListWindowModel>(dbContent, true, IntPtr.Zero));
            CheckBoxFilterItemClicked();
        }

        private void CheckBoxFilterItemClicked()
        {
            iMainPresenter.SetCursorWaiting();
            // Clearing both cached company lists forces the table to rebuild them under the
            // current filter.
            _VerschaltungUC.WRCompanyList = null;
            _VerschaltungUC.POCompanyList = null;
            UpdateWrList();
            iMainPresenter.SetCursorDefault();
        }

        
        private void AlleWRAusDatenbankEintragenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs on Leave. _VerschaltungUC is null until the first LoadPage, hence the check.
            if (_VerschaltungUC != null)
            {
                _VerschaltungUC.WRCompanyList = null;
                _VerschaltungUC.POCompanyList = null;
            }
        }

        private void HtmlHelpSeitenleiste(object sender, HelpEventArgs hlpevent)
        {
            // F1 opens the inverter help page.
            new HelpController().ShowHelp(HelpIDs.Inverter);
        }
        #endregion

        private void myItemClick(object sender, EventArgs e)
        {
            // Bound to both the "inverter for all" menu item and its tool button. It acts only
            // when a wired node is selected, then rebuilds just the tree, not the whole page.
            if (GetSelectedVs() != null)
            {
                AllInverterController.NewInverter(_verschaltungen, GetSelectedVs());
                AddVerschaltungsSitemaps();
                ErrorController.Instance.CollectErrorsAndSend();
                base.UpdateStatusPanel();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the context menu and the tooltip created in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        /// <summary>
        /// Builds the control tree: a split container with the wiring tree and its tool strip on
        /// the left, and on the right a nine-row table with the top panel (row 0), the wiring table
        /// cell (row 2), a separator line (row 4), the area options (row 5) and the option links
        /// (row 7). It also wires every event handler this page uses, including Leave,
        /// HelpRequested, CheckedChanged and the tree's AfterSelect and MouseDown. The two tree
        /// nodes added here are cleared by the first tree rebuild.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet2 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInverters));
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode2 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this._ctxtMenuStrChangeAreaSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._menuGemeinsamVerschalten = new System.Windows.Forms.ToolStripMenuItem();
            this._menuGetrenntVerschalten = new System.Windows.Forms.ToolStripMenuItem();
            this._ctxtMenuStrSeparator = new System.Windows.Forms.ToolStripSeparator();
            this._menuWrFuerAlle = new System.Windows.Forms.ToolStripMenuItem();
            this._tsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._btnVerschaltungBerechnen = new System.Windows.Forms.Button();
            this._btnAutomatisch = new System.Windows.Forms.Button();
            this._tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this._groupBox = new QuareTix.Common.Forms.AlsavexGroupBox();
            this._SplitContainer = new System.Windows.Forms.SplitContainer();
            this._treeVerschaltungen = new Infragistics.Win.UltraWinTree.UltraTree();
            this._tsLeftPanel = new System.Windows.Forms.ToolStrip();
            this._tsbGemeinsamVerschalten = new System.Windows.Forms.ToolStripButton();
            this._tsbGetrenntVerschalten = new System.Windows.Forms.ToolStripButton();
            this._tsbWrFuerAlle = new System.Windows.Forms.ToolStripButton();
            this._panelRight = new System.Windows.Forms.Panel();
            this._tableLayout = new System.Windows.Forms.TableLayoutPanel();
            this._panelTabelle = new System.Windows.Forms.Panel();
            this._panelOptionen = new System.Windows.Forms.Panel();
            this._lblOptionen = new System.Windows.Forms.Label();
            this._linkNurFavoriten = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this._chkNurFavoriten = new System.Windows.Forms.CheckBox();
            this._lLVerschaltungsgrenzen = new System.Windows.Forms.LinkLabel();
            this._lLAnhandDerAnlage = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel8 = new System.Windows.Forms.Panel();
            this._PanelTopDash = new System.Windows.Forms.Panel();
            this._panelTop = new System.Windows.Forms.Panel();
            this._linkAuswahl = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this._lblVerschaltungVorschlagen = new System.Windows.Forms.Label();
            this._lblVerschaltungAuswaehlen = new System.Windows.Forms.Label();
            this._tsbNew = new System.Windows.Forms.ToolStripButton();
            this._tsbCopy = new System.Windows.Forms.ToolStripButton();
            this._tsbDelete = new System.Windows.Forms.ToolStripButton();
            this._tsbCheck = new System.Windows.Forms.ToolStripButton();
            this._ctxtMenuStrChangeAreaSettings.SuspendLayout();
            this._tableLayoutMain.SuspendLayout();
            this._groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._SplitContainer)).BeginInit();
            this._SplitContainer.Panel1.SuspendLayout();
            this._SplitContainer.Panel2.SuspendLayout();
            this._SplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._treeVerschaltungen)).BeginInit();
            this._tsLeftPanel.SuspendLayout();
            this._panelRight.SuspendLayout();
            this._tableLayout.SuspendLayout();
            this._panelOptionen.SuspendLayout();
            this._panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ctxtMenuStrChangeAreaSettings
            // 
            this._ctxtMenuStrChangeAreaSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuGemeinsamVerschalten,
            this._menuGetrenntVerschalten,
            this._ctxtMenuStrSeparator,
            this._menuWrFuerAlle});
            this._ctxtMenuStrChangeAreaSettings.Name = "_ctxtMenuStrChangeAreaSettings";
            this._ctxtMenuStrChangeAreaSettings.Size = new System.Drawing.Size(334, 76);
            this._ctxtMenuStrChangeAreaSettings.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuOpening);
            // 
            // _menuGemeinsamVerschalten
            // 
            this._menuGemeinsamVerschalten.Image = Images.anlage_hinzufuegen;
            this._menuGemeinsamVerschalten.Name = "_menuGemeinsamVerschalten";
            this._menuGemeinsamVerschalten.Size = new System.Drawing.Size(333, 22);
            this._menuGemeinsamVerschalten.Text = "";
            this._menuGemeinsamVerschalten.Click += new System.EventHandler(this.klickAufNeueAnlagenWRVerschaltung);
            // 
            // _menuGetrenntVerschalten
            // 
            this._menuGetrenntVerschalten.Image = Images.anlage_entfernen;
            this._menuGetrenntVerschalten.Name = "_menuGetrenntVerschalten";
            this._menuGetrenntVerschalten.Size = new System.Drawing.Size(333, 22);
            this._menuGetrenntVerschalten.Text = "";
            this._menuGetrenntVerschalten.Click += new System.EventHandler(this.GetrenntVerschaltenClick);
            // 
            // _ctxtMenuStrSeparator
            // 
            this._ctxtMenuStrSeparator.Name = "_ctxtMenuStrSeparator";
            this._ctxtMenuStrSeparator.Size = new System.Drawing.Size(330, 6);
            // 
            // _menuWrFuerAlle
            // 
            this._menuWrFuerAlle.Image = Images.WechselrichterFuerAlleUebernehmen;
            this._menuWrFuerAlle.Name = "_menuWrFuerAlle";
            this._menuWrFuerAlle.Size = new System.Drawing.Size(333, 22);
            this._menuWrFuerAlle.Text = "";
            this._menuWrFuerAlle.Click += new System.EventHandler(this.myItemClick);
            // 
            // _tsSeparator
            // 
            this._tsSeparator.Name = "_tsSeparator";
            this._tsSeparator.Size = new System.Drawing.Size(6, 23);
            // 
            // _btnVerschaltungBerechnen
            // 
            this._btnVerschaltungBerechnen.Image = Images.tabelle;
            this._btnVerschaltungBerechnen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._btnVerschaltungBerechnen.Location = new System.Drawing.Point(385, 7);
            this._btnVerschaltungBerechnen.Name = "_btnVerschaltungBerechnen";
            this._btnVerschaltungBerechnen.Size = new System.Drawing.Size(30, 30);
            this._btnVerschaltungBerechnen.TabIndex = 1;
            this._toolTip.SetToolTip(this._btnVerschaltungBerechnen, "");
            this._btnVerschaltungBerechnen.UseVisualStyleBackColor = true;
            this._btnVerschaltungBerechnen.Click += new System.EventHandler(this.uPVerschaltung_Click);
            // 
            // _btnAutomatisch
            // 
            this._btnAutomatisch.Image = Images.arrow_turn_right;
            this._btnAutomatisch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._btnAutomatisch.Location = new System.Drawing.Point(17, 7);
            this._btnAutomatisch.Name = "_btnAutomatisch";
            this._btnAutomatisch.Size = new System.Drawing.Size(30, 30);
            this._btnAutomatisch.TabIndex = 0;
            this._toolTip.SetToolTip(this._btnAutomatisch, "");
            this._btnAutomatisch.UseVisualStyleBackColor = true;
            this._btnAutomatisch.Click += new System.EventHandler(this.AutomatischeVerschaltungsVorschlagenClick);
            // 
            // _tableLayoutMain
            // 
            this._tableLayoutMain.ColumnCount = 3;
            this._tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this._tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this._tableLayoutMain.Controls.Add(this._groupBox, 1, 2);
            this._tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutMain.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutMain.Name = "_tableLayoutMain";
            this._tableLayoutMain.RowCount = 4;
            this._tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this._tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this._tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this._tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tableLayoutMain.Size = new System.Drawing.Size(1257, 608);
            this._tableLayoutMain.TabIndex = 6;
            // 
            // _groupBox
            // 
            this._groupBox.Controls.Add(this._SplitContainer);
            this._groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._groupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._groupBox.Location = new System.Drawing.Point(13, 47);
            this._groupBox.Name = "_groupBox";
            this._groupBox.Size = new System.Drawing.Size(1231, 548);
            this._groupBox.TabIndex = 15;
            this._groupBox.TabStop = false;
            // 
            // _SplitContainer
            // 
            this._SplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._SplitContainer.BackColor = System.Drawing.SystemColors.Control;
            this._SplitContainer.Location = new System.Drawing.Point(3, 3);
            this._SplitContainer.Margin = new System.Windows.Forms.Padding(20);
            this._SplitContainer.Name = "_SplitContainer";
            // 
            // _SplitContainer.Panel1
            // 
            this._SplitContainer.Panel1.BackColor = System.Drawing.Color.White;
            this._SplitContainer.Panel1.Controls.Add(this._treeVerschaltungen);
            this._SplitContainer.Panel1.Controls.Add(this._tsLeftPanel);
            // 
            // _SplitContainer.Panel2
            // 
            this._SplitContainer.Panel2.BackColor = System.Drawing.Color.White;
            this._SplitContainer.Panel2.Controls.Add(this._panelRight);
            this._SplitContainer.Size = new System.Drawing.Size(1225, 542);
            this._SplitContainer.SplitterDistance = 268;
            this._SplitContainer.TabIndex = 1;
            // 
            // _treeVerschaltungen
            // 
            appearance1.ForeColor = System.Drawing.Color.Black;
            this._treeVerschaltungen.Appearance = appearance1;
            this._treeVerschaltungen.AutoScrollHorizontal = Infragistics.Win.DefaultableBoolean.False;
            this._treeVerschaltungen.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._treeVerschaltungen.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            this._treeVerschaltungen.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            this._treeVerschaltungen.ColumnSettings.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this._treeVerschaltungen.ColumnSettings.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColor2 = System.Drawing.Color.White;
            appearance2.BorderColor = System.Drawing.Color.White;
            appearance2.BorderColor2 = System.Drawing.Color.White;
            appearance2.BorderColor3DBase = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.White;
            this._treeVerschaltungen.ColumnSettings.ColumnHeaderAppearance = appearance2;
            ultraTreeColumnSet1.ColumnAutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodesWithDescendants;
            appearance3.BackColor = System.Drawing.Color.Transparent;
            ultraTreeNodeColumn1.ActiveCellAppearance = appearance3;
            ultraTreeNodeColumn1.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Disabled;
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            ultraTreeNodeColumn1.CellAppearance = appearance4;
            ultraTreeNodeColumn1.Key = "Column1";
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
            ultraTreeColumnSet1.Key = nameof(_treeVerschaltungen);
            this._treeVerschaltungen.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet1);
            this._treeVerschaltungen.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            this._treeVerschaltungen.ColumnSettings.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
            ultraTreeColumnSet2.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraTreeColumnSet2.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
            ultraTreeColumnSet2.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            ultraTreeColumnSet2.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
            this._treeVerschaltungen.ColumnSettings.RootColumnSet = ultraTreeColumnSet2;
            this._treeVerschaltungen.ColumnSettings.ShowBandNodes = Infragistics.Win.UltraWinTree.ShowBandNodes.Never;
            this._treeVerschaltungen.ColumnSettings.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
            this._treeVerschaltungen.ContextMenuStrip = this._ctxtMenuStrChangeAreaSettings;
            this._treeVerschaltungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this._treeVerschaltungen.FullRowSelect = true;
            this._treeVerschaltungen.HideExpansionIndicators = Infragistics.Win.UltraWinTree.HideExpansionIndicators.Always;
            this._treeVerschaltungen.HideSelection = false;
            this._treeVerschaltungen.ImageTransparentColor = System.Drawing.Color.Transparent;
            this._treeVerschaltungen.Location = new System.Drawing.Point(0, 46);
            this._treeVerschaltungen.Name = "_treeVerschaltungen";
            this._treeVerschaltungen.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this._treeVerschaltungen.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Dotted;
            ultraTreeNode1.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Disabled;
            ultraTreeNode1.LeftImages.Add(resources.GetObject("ultraTreeNode1.LeftImages"));
            ultraTreeNode1.Text = "";
            ultraTreeNode2.LeftImages.Add(resources.GetObject("ultraTreeNode2.LeftImages"));
            ultraTreeNode2.Text = "";
            this._treeVerschaltungen.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode1,
            ultraTreeNode2});
            appearance5.ForeColor = System.Drawing.Color.Black;
            override1.ActiveNodeAppearance = appearance5;
            appearance6.ForeColor = System.Drawing.Color.Black;
            override1.SelectedNodeAppearance = appearance6;
            this._treeVerschaltungen.Override = override1;
            this._treeVerschaltungen.Scrollable = Infragistics.Win.UltraWinTree.Scrollbar.Hide;
            this._treeVerschaltungen.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.Standard;
            this._treeVerschaltungen.Size = new System.Drawing.Size(268, 496);
            this._treeVerschaltungen.TabIndex = 2;
            this._treeVerschaltungen.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.FreeForm;
            this._treeVerschaltungen.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.TreeAfterSelect);
            this._treeVerschaltungen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TreeMouseDown);
            // 
            // _tsLeftPanel
            // 
            this._tsLeftPanel.BackColor = System.Drawing.Color.White;
            this._tsLeftPanel.GripMargin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this._tsLeftPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsbGemeinsamVerschalten,
            this._tsbGetrenntVerschalten,
            this._tsbWrFuerAlle});
            this._tsLeftPanel.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this._tsLeftPanel.Location = new System.Drawing.Point(0, 0);
            this._tsLeftPanel.Name = "_tsLeftPanel";
            this._tsLeftPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this._tsLeftPanel.Size = new System.Drawing.Size(268, 46);
            this._tsLeftPanel.TabIndex = 0;
            this._tsLeftPanel.Text = "_tsLeftPanel";
            // 
            // _tsbGemeinsamVerschalten
            // 
            this._tsbGemeinsamVerschalten.Image = Images.anlage_hinzufuegen;
            this._tsbGemeinsamVerschalten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbGemeinsamVerschalten.Name = "_tsbGemeinsamVerschalten";
            this._tsbGemeinsamVerschalten.Size = new System.Drawing.Size(232, 20);
            this._tsbGemeinsamVerschalten.Text = "";
            this._tsbGemeinsamVerschalten.ToolTipText = "";
            this._tsbGemeinsamVerschalten.Click += new System.EventHandler(this.klickAufNeueAnlagenWRVerschaltung);
            // 
            // _tsbGetrenntVerschalten
            // 
            this._tsbGetrenntVerschalten.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbGetrenntVerschalten.Image = Images.anlage_entfernen;
            this._tsbGetrenntVerschalten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbGetrenntVerschalten.Name = "_tsbGetrenntVerschalten";
            this._tsbGetrenntVerschalten.Size = new System.Drawing.Size(23, 20);
            this._tsbGetrenntVerschalten.Text = " ";
            this._tsbGetrenntVerschalten.ToolTipText = "";
            this._tsbGetrenntVerschalten.Click += new System.EventHandler(this.GetrenntVerschaltenClick);
            // 
            // _tsbWrFuerAlle
            // 
            this._tsbWrFuerAlle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbWrFuerAlle.Image = Images.WechselrichterFuerAlleUebernehmen;
            this._tsbWrFuerAlle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbWrFuerAlle.Name = "_tsbWrFuerAlle";
            this._tsbWrFuerAlle.Size = new System.Drawing.Size(23, 20);
            this._tsbWrFuerAlle.ToolTipText = "";
            this._tsbWrFuerAlle.Click += new System.EventHandler(this.myItemClick);
            // 
            // _panelRight
            // 
            this._panelRight.Controls.Add(this._tableLayout);
            this._panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelRight.Location = new System.Drawing.Point(0, 0);
            this._panelRight.Margin = new System.Windows.Forms.Padding(0);
            this._panelRight.Name = "_panelRight";
            this._panelRight.Size = new System.Drawing.Size(953, 542);
            this._panelRight.TabIndex = 1;
            // 
            // _tableLayout
            // 
            this._tableLayout.AutoSize = true;
            this._tableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tableLayout.ColumnCount = 3;
            this._tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this._tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this._tableLayout.Controls.Add(this._panelTabelle, 1, 2);
            this._tableLayout.Controls.Add(this._panelOptionen, 1, 7);
            this._tableLayout.Controls.Add(this.tableLayoutPanel8, 1, 5);
            this._tableLayout.Controls.Add(this._PanelTopDash, 1, 4);
            this._tableLayout.Controls.Add(this._panelTop, 1, 0);
            this._tableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayout.Location = new System.Drawing.Point(0, 0);
            this._tableLayout.Margin = new System.Windows.Forms.Padding(0);
            this._tableLayout.Name = "_tableLayout";
            this._tableLayout.RowCount = 9;
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this._tableLayout.Size = new System.Drawing.Size(953, 542);
            this._tableLayout.TabIndex = 2;
            // 
            // _panelTabelle
            // 
            this._panelTabelle.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelTabelle.Location = new System.Drawing.Point(10, 55);
            this._panelTabelle.Margin = new System.Windows.Forms.Padding(0);
            this._panelTabelle.MinimumSize = new System.Drawing.Size(0, 100);
            this._panelTabelle.Name = "_panelTabelle";
            this._panelTabelle.Size = new System.Drawing.Size(933, 100);
            this._panelTabelle.TabIndex = 1;
            // 
            // _panelOptionen
            // 
            this._panelOptionen.Controls.Add(this._lblOptionen);
            this._panelOptionen.Controls.Add(this._linkNurFavoriten);
            this._panelOptionen.Controls.Add(this._chkNurFavoriten);
            this._panelOptionen.Controls.Add(this._lLVerschaltungsgrenzen);
            this._panelOptionen.Controls.Add(this._lLAnhandDerAnlage);
            this._panelOptionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelOptionen.Location = new System.Drawing.Point(10, 295);
            this._panelOptionen.Margin = new System.Windows.Forms.Padding(0);
            this._panelOptionen.Name = "_panelOptionen";
            this._panelOptionen.Size = new System.Drawing.Size(933, 90);
            this._panelOptionen.TabIndex = 3;
            // 
            // _lblOptionen
            // 
            this._lblOptionen.AutoSize = true;
            this._lblOptionen.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this._lblOptionen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lblOptionen.Location = new System.Drawing.Point(-2, 0);
            this._lblOptionen.Name = "_lblOptionen";
            this._lblOptionen.Size = new System.Drawing.Size(55, 13);
            this._lblOptionen.TabIndex = 28;
            this._lblOptionen.Text = "";
            // 
            // _linkNurFavoriten
            // 
            appearance7.Cursor = System.Windows.Forms.Cursors.Hand;
            this._linkNurFavoriten.HotTrackLinkAppearance = appearance7;
            this._linkNurFavoriten.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._linkNurFavoriten.Location = new System.Drawing.Point(91, 43);
            this._linkNurFavoriten.Name = "_linkNurFavoriten";
            this._linkNurFavoriten.Size = new System.Drawing.Size(275, 17);
            this._linkNurFavoriten.TabIndex = 3;
            this._linkNurFavoriten.TabStop = true;
            this._linkNurFavoriten.UnderlineLinks = Infragistics.Win.FormattedLinkLabel.UnderlineLink.WhenHovered;
            this._linkNurFavoriten.Value = "";
            this._linkNurFavoriten.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.FavoritenLinkClicked);
            // 
            // _chkNurFavoriten
            // 
            this._chkNurFavoriten.AutoSize = true;
            this._chkNurFavoriten.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._chkNurFavoriten.Location = new System.Drawing.Point(73, 43);
            this._chkNurFavoriten.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this._chkNurFavoriten.Name = "_chkNurFavoriten";
            this._chkNurFavoriten.Size = new System.Drawing.Size(15, 14);
            this._chkNurFavoriten.TabIndex = 2;
            this._chkNurFavoriten.UseVisualStyleBackColor = true;
            this._chkNurFavoriten.CheckedChanged += new System.EventHandler(this.CheckBoxFilterItemClicked);
            // 
            // _lLVerschaltungsgrenzen
            // 
            this._lLVerschaltungsgrenzen.AutoSize = true;
            this._lLVerschaltungsgrenzen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lLVerschaltungsgrenzen.Location = new System.Drawing.Point(70, 20);
            this._lLVerschaltungsgrenzen.Name = "_lLVerschaltungsgrenzen";
            this._lLVerschaltungsgrenzen.Size = new System.Drawing.Size(113, 13);
            this._lLVerschaltungsgrenzen.TabIndex = 1;
            this._lLVerschaltungsgrenzen.TabStop = true;
            this._lLVerschaltungsgrenzen.Text = "";
            this._lLVerschaltungsgrenzen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._lLVerschaltungsgrenzen.Click += new System.EventHandler(this._lLParameter_Click);
            // 
            // _lLAnhandDerAnlage
            // 
            this._lLAnhandDerAnlage.AutoSize = true;
            this._lLAnhandDerAnlage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lLAnhandDerAnlage.Location = new System.Drawing.Point(70, 0);
            this._lLAnhandDerAnlage.Name = "_lLAnhandDerAnlage";
            this._lLAnhandDerAnlage.Size = new System.Drawing.Size(75, 13);
            this._lLAnhandDerAnlage.TabIndex = 0;
            this._lLAnhandDerAnlage.TabStop = true;
            this._lLAnhandDerAnlage.Text = "";
            this._lLAnhandDerAnlage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._lLAnhandDerAnlage.Click += new System.EventHandler(this.linkLabelPrüfung_Click);
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(10, 225);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.Size = new System.Drawing.Size(933, 60);
            this.tableLayoutPanel8.TabIndex = 2;
            // 
            // _PanelTopDash
            // 
            this._PanelTopDash.BackColor = System.Drawing.Color.Silver;
            this._PanelTopDash.Dock = System.Windows.Forms.DockStyle.Fill;
            this._PanelTopDash.Location = new System.Drawing.Point(13, 223);
            this._PanelTopDash.Name = "_PanelTopDash";
            this._PanelTopDash.Size = new System.Drawing.Size(927, 1);
            this._PanelTopDash.TabIndex = 6;
            // 
            // _panelTop
            // 
            this._panelTop.Controls.Add(this._linkAuswahl);
            this._panelTop.Controls.Add(this._lblVerschaltungVorschlagen);
            this._panelTop.Controls.Add(this._btnVerschaltungBerechnen);
            this._panelTop.Controls.Add(this._btnAutomatisch);
            this._panelTop.Controls.Add(this._lblVerschaltungAuswaehlen);
            this._panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelTop.Location = new System.Drawing.Point(10, 0);
            this._panelTop.Margin = new System.Windows.Forms.Padding(0);
            this._panelTop.Name = "_panelTop";
            this._panelTop.Size = new System.Drawing.Size(933, 40);
            this._panelTop.TabIndex = 0;
            // 
            // _linkAuswahl
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this._linkAuswahl.Appearance = appearance8;
            this._linkAuswahl.AutoSize = true;
            appearance9.Cursor = System.Windows.Forms.Cursors.Hand;
            this._linkAuswahl.HotTrackLinkAppearance = appearance9;
            this._linkAuswahl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._linkAuswahl.Location = new System.Drawing.Point(53, 23);
            this._linkAuswahl.Name = "_linkAuswahl";
            this._linkAuswahl.Size = new System.Drawing.Size(94, 14);
            this._linkAuswahl.TabIndex = 2;
            this._linkAuswahl.TabStop = true;
            this._linkAuswahl.UnderlineLinks = Infragistics.Win.FormattedLinkLabel.UnderlineLink.WhenHovered;
            this._linkAuswahl.Value = "";
            this._linkAuswahl.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.AuswahlLinkClicked);
            // 
            // _lblVerschaltungVorschlagen
            // 
            this._lblVerschaltungVorschlagen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._lblVerschaltungVorschlagen.AutoSize = true;
            this._lblVerschaltungVorschlagen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lblVerschaltungVorschlagen.Location = new System.Drawing.Point(53, 7);
            this._lblVerschaltungVorschlagen.Name = "_lblVerschaltungVorschlagen";
            this._lblVerschaltungVorschlagen.Size = new System.Drawing.Size(130, 13);
            this._lblVerschaltungVorschlagen.TabIndex = 5;
            this._lblVerschaltungVorschlagen.Text = "";
            // 
            // _lblVerschaltungAuswaehlen
            // 
            this._lblVerschaltungAuswaehlen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._lblVerschaltungAuswaehlen.AutoSize = true;
            this._lblVerschaltungAuswaehlen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lblVerschaltungAuswaehlen.Location = new System.Drawing.Point(421, 7);
            this._lblVerschaltungAuswaehlen.Name = "_lblVerschaltungAuswaehlen";
            this._lblVerschaltungAuswaehlen.Size = new System.Drawing.Size(123, 13);
            this._lblVerschaltungAuswaehlen.TabIndex = 8;
            this._lblVerschaltungAuswaehlen.Text = "";
            // 
            // _tsbNew
            // 
            this._tsbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbNew.Image = ((System.Drawing.Image)(resources.GetObject("_tsbNew.Image")));
            this._tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbNew.Name = "_tsbNew";
            this._tsbNew.Size = new System.Drawing.Size(23, 20);
            this._tsbNew.Text = "_tsbNew";
            this._tsbNew.ToolTipText = "";
            // 
            // _tsbCopy
            // 
            this._tsbCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbCopy.Image = ((System.Drawing.Image)(resources.GetObject("_tsbCopy.Image")));
            this._tsbCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbCopy.Name = "_tsbCopy";
            this._tsbCopy.Size = new System.Drawing.Size(23, 20);
            this._tsbCopy.Text = "_tsbCopy";
            this._tsbCopy.ToolTipText = "";
            // 
            // _tsbDelete
            // 
            this._tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbDelete.Image = ((System.Drawing.Image)(resources.GetObject("_tsbDelete.Image")));
            this._tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbDelete.Name = "_tsbDelete";
            this._tsbDelete.Size = new System.Drawing.Size(23, 20);
            this._tsbDelete.Text = "_tsbDelete";
            this._tsbDelete.ToolTipText = "";
            // 
            // _tsbCheck
            // 
            this._tsbCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbCheck.Image = ((System.Drawing.Image)(resources.GetObject("_tsbCheck.Image")));
            this._tsbCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbCheck.Name = "_tsbCheck";
            this._tsbCheck.Size = new System.Drawing.Size(23, 20);
            this._tsbCheck.Text = "_tsbCheck";
            this._tsbCheck.ToolTipText = "";
            // 
            // ucInverters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.HighlightText;
            this.Controls.Add(this._tableLayoutMain);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ucInverters";
            this.Size = new System.Drawing.Size(1257, 608);
            this.Tag = "";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HtmlHelpSeitenleiste);
            this.Leave += new System.EventHandler(this.AlleWRAusDatenbankEintragenToolStripMenuItem_Click);
            this._ctxtMenuStrChangeAreaSettings.ResumeLayout(false);
            this._tableLayoutMain.ResumeLayout(false);
            this._groupBox.ResumeLayout(false);
            this._SplitContainer.Panel1.ResumeLayout(false);
            this._SplitContainer.Panel1.PerformLayout();
            this._SplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._SplitContainer)).EndInit();
            this._SplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._treeVerschaltungen)).EndInit();
            this._tsLeftPanel.ResumeLayout(false);
            this._tsLeftPanel.PerformLayout();
            this._panelRight.ResumeLayout(false);
            this._panelRight.PerformLayout();
            this._tableLayout.ResumeLayout(false);
            this._panelOptionen.ResumeLayout(false);
            this._panelOptionen.PerformLayout();
            this._panelTop.ResumeLayout(false);
            this._panelTop.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
