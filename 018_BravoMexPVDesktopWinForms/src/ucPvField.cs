/*
 * A WinForms page that lists the module areas of the project's PV generator in a tree and shows
 * the selected area's module, generator power, shading, degradation and tracking settings.
 * LoadPage fills the page once: InitTreeview builds the tree from ModuleAreas and selects the
 * first area. LoadArea pushes one area's values into the editors, and NewModul, reached from the
 * fast selection control's ProductHasChanged event, reloads through it. Most methods find their
 * area through GetSelectedModuleArea, which reads the tree selection, so the tree must be built
 * and a node selected first. While controls are being filled, _showAlways is true, and
 * SetInformationText does not send errors to the status bar until it is false again.
 */
using Aspose.Words;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.MeteoSyn.Api;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.PvField;
using QuareTix.PV.Main.WorkflowManager;
using FluentValidation;
using FluentValidation.Results;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common.Helper;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.ProjectModel;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class ucPvField : Page, IPvFieldView
    {
        /// <summary>
        /// Used for the roof picture, the azimuth hint, the generator maximum and module warnings;
        /// it must be set before LoadRoof, NewModul or LoadArea runs.
        /// </summary>
        private IPvFieldPresenter _presenter; // Presenter

        #region Properties
        private ModuleAreaModel _currentModuleArea;
        private object _updateInformationErrorCollector;
        /// <summary>
        /// True while LoadPage, LoadArea or ShowPvTracking fill controls; SetInformationText sends
        /// errors to the status bar only when it is false.
        /// </summary>
        private bool _showAlways;
        private int _maxModulanzahl;
        private bool _lastPhotoplan;
        private string _tmpImageFilename;
        /// <summary>
        /// LoadArea sets its SelectedIndex from the area's EinbausituationDirekteEingabe value, but
        /// only when the combo already has items.
        /// </summary>
        private System.Windows.Forms.ComboBox cbEinbausituation;
        private ucBifacial mBifacialControl;
        /// <summary>
        /// Read-only alias that returns _showAlways and keeps no state of its own.
        /// </summary>
        private bool _isInitSohw => _showAlways; // the other version's name for the flag set while the page fills its controls

        /// <summary>
        /// Host that InitFastSelection empties and then fills with the fast selection control.
        /// </summary>
        private Control _emptyTab;
        /// <summary>
        /// Created by InitFastSelection; OnFavoritesChanged calls into it, so InitFastSelection
        /// must run before PV module favorites change.
        /// </summary>
        private ucFastSelection<ProductsPVModule> _ucFastSelection;
        private IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblAusrichtungUnit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblEinbausituation;
        private System.Windows.Forms.Label lblAufgenommeneGeneratorleistungGesamt;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel Flaechenplan;
        private QuareTix.Common.Forms.AlsavexPictureBox RooftopInformation;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolStrip tsModuleArea;
        private System.Windows.Forms.ToolStripButton tsbtnModuleAreaCreate;
        private System.Windows.Forms.ToolStripButton tsbtnModuleAreaDuplicate;
        private System.Windows.Forms.ToolStripButton tsbtnModuleAreaDelete;
        private QuareTix.Common.Forms.AlsavexGroupBox alsavexGroupBox7;
        /// <summary>
        /// Every node's Tag is a ModuleAreaModel: the area row and its two child rows carry the
        /// same area.
        /// </summary>
        private Infragistics.Win.UltraWinTree.UltraTree TvwModulFl;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lblPvTrackingNeigung;
        /// <summary>
        /// Meaning depends on the tracking kind: ShowPvTracking binds it to module tilt or to
        /// RotationLimitOne and stores the bound value object in Tag.
        /// </summary>
        private QuareTix.Common.Forms.AlsavexNumericEditor NudPvTrackingRotationLimitOne;
        /// <summary>
        /// ShowPvTracking binds it to module orientation, RotationLimitOne or RotationLimitTwo, and
        /// stores the bound value object in Tag.
        /// </summary>
        private QuareTix.Common.Forms.AlsavexNumericEditor NudPvTrackingRotationLimitTwo;
        private System.Windows.Forms.Label lblModuleAlleFlaechen;
        private System.Windows.Forms.ToolTip ttPvField;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnModuleAreaCopy;
        private System.Windows.Forms.ToolStripButton tsbtnModuleAreaPaste;
        private System.Windows.Forms.ContextMenuStrip contextMenuTree;
        private System.Windows.Forms.ToolStripMenuItem tscmNew;
        private System.Windows.Forms.ToolStripMenuItem tscmNeuCopy;
        private System.Windows.Forms.ToolStripMenuItem tscmDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tscmCopy;
        private System.Windows.Forms.ToolStripMenuItem tscmPaste;
        /// <summary>
        /// Shows the selected area's ModulanzahlDirekteEingabe value.
        /// </summary>
        private QuareTix.Common.Forms.AlsavexNumericEditor NudIndexModulanzahlAlleFlaechen;
        private System.Windows.Forms.Label lblStreulichtanteil;
        private System.Windows.Forms.Label lblWinkelDerAufstaenderung;
        private System.Windows.Forms.Label lblMaximaleNennPeakleistungGesamt;
        private System.Windows.Forms.Label lblReflexionsanteilStreulicht;
        private System.Windows.Forms.Label lblReflexionsanteil;
        private System.Windows.Forms.LinkLabel linkLabelFlaechenplan;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.TableLayoutPanel tlpDachinformation;
        private System.Windows.Forms.Panel panelDachinformation;
        private System.Windows.Forms.LinkLabel linkLabelFurtherParameter;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label lblEingabeDerVerschattung;
        /// <summary>
        /// Item positions are set in InitializeField, and ShowHorizont sets CheckedIndex by casting
        /// the enum, so each position must equal its enum's numeric value.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet UoHorizontLinieOderProzentwert;
        private System.Windows.Forms.Label lblShading;
        /// <summary>
        /// Despite its name, ShowHorizont uses it for the shading percentage, shown with one
        /// decimal place as set in InitTreeview.
        /// </summary>
        private QuareTix.Common.Forms.AlsavexNumericEditor NudModuleAreaMaxModulanzahl;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Panel pnlLabel3;
        private System.Windows.Forms.Label lblMaximaleGeneratorleistung;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblVerhaeltnisZumVerbrauchGesamt;
        private System.Windows.Forms.Label lblAktuelleGeneratorflaecheGesamt;
        private System.Windows.Forms.CheckBox cmbPhotoplan;
        private QuareTix.Common.Forms.AlsavexPictureBox pbRooftopInformation;
        private System.Windows.Forms.Panel tlpDachinformationSub;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private System.Windows.Forms.CheckBox cbGraphischeBelegung;
        /// <summary>
        /// Shows the desired generator power in kWp, capped at a Maximum that LoadArea recomputes
        /// for each area.
        /// </summary>
        private QuareTix.Common.Forms.AlsavexNumericEditor NudMaxGeneratorleistung;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel tlpContainerModuleAreaMaxValues;
        private System.Windows.Forms.Label lblDachpfanne;
        private System.Windows.Forms.Label lblNettogroesse;
        private System.Windows.Forms.Label lblNeigungDerModule;
        private System.Windows.Forms.Label lblReflexionswert;
        private System.Windows.Forms.Label lblAusrichtungModuleAlleFlaechen;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panelAngaben;
        private System.Windows.Forms.Panel pnlLabel1;
        private QuareTix.Common.Forms.AlsavexGroupBox alsavexGroupBox1;
        /// <summary>
        /// Filled by LoadPvTv with five tracking names, so its index equals the tracking model's
        /// KindOfTracking value.
        /// </summary>
        private System.Windows.Forms.ComboBox cbPvMeasureKind;
        private System.Windows.Forms.CheckBox cbPvTrackingHasBacktracking;
        private QuareTix.Common.Forms.AlsavexNumericEditor NudPvTrackingGroundUtilization;
        private System.Windows.Forms.Label lblGroundUtilization;
        private System.Windows.Forms.Button btnPvDegradationRead;
        private System.Windows.Forms.Button btnDegradationEdit;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.ToolStripMenuItem mnuLoeschen;
        private System.Windows.Forms.ToolStripButton tsbtnPvDegradationCopyTileToAllAreas;
        private System.Windows.Forms.Button btnTracking;
        private System.Windows.Forms.Label lblEinbausituationWert;
        private System.Windows.Forms.Button btnShadingEdit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picPvTracking;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Panel pnlPvTracking;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ToolStripButton tsbtnPvDegradationCopyToAllAreas;
        private System.Windows.Forms.ToolStripMenuItem tsiPvDegradationCopyToAllAreas;
        #endregion
        public ucPvField(string caption)
            : base(caption)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it writes texts into controls that
            // InitializeComponent creates.
            InitializeField();
        }

        /// <summary>
        /// Sets localized texts and tooltips only; control values are filled later by LoadPage and
        /// LoadArea.
        /// </summary>
        private void InitializeField()
        {
            ttPvField.SetToolTip(btnTracking, Resources.RS_NeigungOptimieren);
            cbGraphischeBelegung.Text = Resources.RS_GrafischeBelegung;
            cmbPhotoplan.Text = Resources.RS_PhotoPlan_FotovorschauDerDachbelegung;
            tscmNeuCopy.Text = Resources.RS_Duplizieren;
            label5.Text = Resources.RS_Modulanzahl;

            label3.Text = Resources.RS_AusrichtungDerPVModule;
            lblNeigungDerModule.Text = Resources.RS_NeigungDerModule;
            lblDachpfanne.Text = Resources.RS_Einbausituation;

            label1.Text = Resources.RS_AusrichtungDerPVModule;
            lblModuleAlleFlaechen.Text = Resources.RS_Modulanzahl;
            label9.Text = Resources.RS_NeigungDerModule;

            lblEingabeDerVerschattung.Text = Resources.RS_EingabeDerVerschattung;
            lblWinkelDerAufstaenderung.Text = Resources.RS_Aufstaenderungswinkel;
            // Initial text only; for roof areas, LoadRoof replaces it with the presenter's
            // AzimutHint.
            lblReflexionswert.Text = Resources.RS_Azimut + @" (" + Resources.RS_DirektdachPvGenerator + @")";
            lblPvTrackingNeigung.Text = Resources.RS_Azimut + @" (" + Resources.RS_Aufstaenderung + @")";

            lblEinbausituation.Text = Resources.RS_Einbausituation;

            lblAktuelleGeneratorflaecheGesamt.Text = Resources.RS_Generatorflaeche;

            lblGroundUtilization.Text = Resources.RS_Flaechennutzungsfaktor;

            label13.Text = Resources.RS_PVGeneratorleistung;
            label14.Text = Resources.RS_kWp;
            lblStreulichtanteil.Text = Resources.RS_OrientierungZumDach;
            linkLabelFlaechenplan.Text = Resources.RS_GewuenschtesVerhaeltnisZumVerbrauch;
            linkLabelFurtherParameter.Text = Resources.RS_WeitereParameter;
            tscmDelete.Text = Resources.RS_Loeschen;
            mnuLoeschen.Text = Resources.RS_ModulFuerAlleUebernehmen;
            tscmNew.Text = Resources.RS_Neu;
            tsbtnModuleAreaDuplicate.ToolTipText = Resources.RS_Duplizieren;
            tsbtnPvDegradationCopyTileToAllAreas.ToolTipText = Resources.RS_ModulFuerAlleUebernehmen;
            tsbtnModuleAreaCreate.ToolTipText = Resources.RS_Neu;
            tsbtnModuleAreaPaste.ToolTipText = Resources.RS_Einfuegen;
            tsbtnModuleAreaCopy.ToolTipText = Resources.RS_Kopieren;
            tsbtnModuleAreaDelete.ToolTipText = Resources.RS_Loeschen;
            btnDegradationEdit.Text = Resources.RS_Bearbeiten;
            btnShadingEdit.Text = Resources.RS_Bearbeiten;
            btnPvDegradationRead.Text = Resources.RS_Uebernehmen;
            alsavexGroupBox1.Text = Resources.RS_Nachfuehrung;
            tsbtnPvDegradationCopyToAllAreas.ToolTipText = Resources.RS_DegradationFuerAlleUebernehmen;
            tsiPvDegradationCopyToAllAreas.Text = Resources.RS_DegradationFuerAlleUebernehmen;

            // Item keys are the enum member names and display texts come from resources; the
            // Percent item is added first.
            var items0 = new ValueListItem(nameof(EUoHorizontLineOrPercent.Percent), Resources.RS_ProzentualerWert);
            var items1 = new ValueListItem(nameof(EUoHorizontLineOrPercent.HorizontLine), Resources.RS_Horizontlinie);

            // Clearing first removes any designer items, so the two new items take positions 0 and
            // 1.
            UoHorizontLinieOderProzentwert.Items.Clear();
            UoHorizontLinieOderProzentwert.Items.AddRange(new[] { items0, items1 });
            tscmPaste.Text = Resources.RS_VerlustwerteEinfuegen;
            tscmCopy.Text = Resources.RS_VerlustwerteKopieren;
            label6.Text = Resources.RS_DieWinkelSindZuIllustrationszwecken;
        }

        /// <summary>
        /// Walks the ProjectController chain on every access, so it always reflects the current
        /// project model.
        /// </summary>
        ModuleAreaList ModuleAreas => ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList;

        /// <summary>
        ///     Returns the currently selected module area.
        /// </summary>
        private ModuleAreaModel GetSelectedModuleArea()
        {
            // Uses the first selected node; because child nodes carry their area in Tag, a
            // selected shading or degradation row returns its parent area. If Tag is not a
            // ModuleAreaModel, the result is null.
            return TvwModulFl.SelectedNodes[0].Tag as ModuleAreaModel;
        }

        #region Flaechenplan
        /// <summary>
        ///     Flaechenplan für ausgewählte Modulfläche laden
        /// </summary>
        public void LoadRoof()
        {
            // For non-roof areas only the information texts are refreshed; the picture and roof
            // labels keep what they showed before.
            if (!GetSelectedModuleArea().IsRoof)
            {
                SetInformationText();
                return;
            }

            // The generated image is used both for the picture box and as the tooltip image.
            var image = _presenter.GeneratePicture(GetSelectedModuleArea());
            RooftopInformation.Image = image;
            RooftopInformation.BorderStyle = AlsavexPictureBox.BorderStyles.ShadowFrame;
            var ti = new UltraToolTipInfo
            {
                Appearance = { Image = image },
                ToolTipText = Resources.RS_VergroesserungInZusatzfenster,
            };

            ultraToolTipManager1.SetUltraToolTip(RooftopInformation, ti);

            // These labels show the area's used module count, orientation with unit, tilt with
            // unit, the presenter's azimuth hint and the installation situation, whatever their
            // names say.
            lblMaximaleNennPeakleistungGesamt.Text = GetSelectedModuleArea().UsedModulAnzahl.ToString();
            lblAusrichtungModuleAlleFlaechen.Text = GetSelectedModuleArea().UsedModulausrichtungAndUnit;
            lblNettogroesse.Text = GetSelectedModuleArea().UsedModulneigungAndUnit;
            lblReflexionswert.Text = _presenter.AzimutHint(GetSelectedModuleArea());
            lblEinbausituationWert.Text = GetSelectedModuleArea().GetEinbausituation();
            // When IsAufgestaendert is false the method stops here, so the four orientation and
            // angle labels below keep their last text.
            if (!GetSelectedModuleArea().IsAufgestaendert)
            {
                return;
            }

            lblStreulichtanteil.Text = GetSelectedModuleArea().OrientierungZumDach.Caption;
            lblReflexionsanteilStreulicht.Text = GetSelectedModuleArea().OrientierungZumDach.ValueAndUnit;

            lblWinkelDerAufstaenderung.Text = GetSelectedModuleArea().Aufstaenderungswinkel.Caption;
            lblReflexionsanteil.Text = GetSelectedModuleArea().Aufstaenderungswinkel.ValueAndUnit;
        }
        #endregion

        #region Overrides
        public override void LoadPage()
        {
            // Set before base.LoadPage so that information texts refreshed during the fill do not
            // send errors one by one.
            _showAlways = true;

            base.LoadPage();
            SetColors();
            InitPage();

            // InitTreeview reads ModuleAreas[0], so the project must hold at least one module area
            // when the page loads.
            InitTreeview();

            // Cleared only after the tree is built and the first area is loaded through
            // FinishLoading.
            _showAlways = false;
        }

        /// <summary>
        ///     Change color of images if there where changes of favorites.
        /// </summary>
        public override void OnFavoritesChanged(DbEntryType dbEntryType)
        {
            // Only PV module favorites matter here; other entry types do not even reach the base
            // handler.
            if (dbEntryType != DbEntryType.PvModule)
            {
                return;
            }

            base.OnFavoritesChanged(dbEntryType);

            // Lets the fast selection control recolor its favorite markers.
            _ucFastSelection.OnFavoritesChanged();
        }
        #endregion
        #region Methods
        /// <summary>
        ///     Neues Modul auswählen
        /// </summary>
        public void NewModul(ProductsPVModule modul)
        {
            // Replaces the selected area's module model with a new PvModuleModel wrapping the
            // chosen product; the later LoadArea call recomputes the generator maximum from the
            // new module's nominal power.
            GetSelectedModuleArea().Data.PvModuleModel = new PvModuleModel { Data = modul };
            _presenter.ActivateWarning(GetSelectedModuleArea());
            // Anzeigen
            LoadArea(GetSelectedModuleArea());
        }

        /// <summary>
        ///     Modulfläche anzeigen
        /// </summary>
        /// <param name="areaModel">die gewünschte Modulfläche</param>
        public void LoadArea(ModuleAreaModel areaModel)
        {
            // Suppresses per-change error updates until the whole area is shown; errors are sent
            // once at the end.
            _showAlways = true;
            cbGraphischeBelegung.Checked = (areaModel).IsRoof;
            cmbPhotoplan.Checked = areaModel.Data.HasPhotoplan;

            // Generatorleistung max aktualisieren
            NudMaxGeneratorleistung.Maximum =
                (decimal)
                    _presenter.GeneratorMaximum(areaModel.Data.PvModuleModel.NennleistungInKw(),
                        AlsavexExtensionMethods.ToInt(areaModel.Data.ModulanzahlDirekteEingabe.Max));

            // Desired power is derived as module count times nominal power in kW, rounded to two
            // decimals: 20 modules at 0.4 kW give 8.0.
            areaModel.Data.GewuenschteGeneratorleistung.Value =
                (areaModel.Data.ModulanzahlDirekteEingabe.Value * areaModel.Data.PvModuleModel.NennleistungInKw()).Round(2);

            // Capped at the editor's Maximum: with a maximum of 9.6 and a desired 12.0, the editor
            // shows 9.6 while the model keeps 12.0.
            NudMaxGeneratorleistung.Value =
                Math.Min((decimal)areaModel.Data.GewuenschteGeneratorleistung.Value, NudMaxGeneratorleistung.Maximum);
            // The guard skips the selection while the combo is still empty.
            if (cbEinbausituation.Items.Count > 0)
            {
                cbEinbausituation.SelectedIndex = areaModel.Data.EinbausituationDirekteEingabe.Value;
            }

            NudIndexModulanzahlAlleFlaechen.Value = areaModel.Data.ModulanzahlDirekteEingabe.Value;

            // Shading, degradation and information texts come before tracking; LoadPvTv must fill
            // the tracking combo before ShowPvTracking selects its index.
            ShowHorizont(areaModel);

            LoadDfgData();

            // Anzeige Generatorfläche, Leistung und Ausbaufaktor als Text aktualisieren
            SetInformationText();

            LoadPvTv();
            // Runs before ShowPvTracking, which copies the tracking values' Min, Max and Value
            // into the editors.
            areaModel.LimitsNachfuehrung();
            ShowPvTracking(areaModel);

            UpdateStatusPanel();
            // Reset before the single error collection below, which reports the state of the fully
            // loaded area.
            _showAlways = false;
            // current error update in statusbar
            ErrorController.Instance.CollectErrorsAndSend();
        }
        #endregion
        /// <summary>
        ///     Fast Selection einrichten
        /// </summary>
        public void InitFastSelection(ProductsPVModule productsPVModule)
        {
            // Fast Selection einrichten
            _ucFastSelection = new ucFastSelection<ProductsPVModule>(productsPVModule);
            // Clearing first means a repeated call replaces the previous fast selection control
            // rather than adding a second one.
            _emptyTab.Controls.Clear();
            _emptyTab.Controls.Add(_ucFastSelection);
            _ucFastSelection.Dock = DockStyle.Fill;
            // Removing before adding leaves exactly one OnProductChanged subscription on this
            // instance.
            _ucFastSelection.ProductHasChanged -= OnProductChanged;
            _ucFastSelection.ProductHasChanged += OnProductChanged;
        }

        #region Events

        /// <summary>
        ///     PV Modul wurde geändert.
        /// </summary>
        private void OnProductChanged(object sender, ProductsPVModule module)
        {
            // Modul neu setzen
            NewModul(module);
            // Lays out the panel again after NewModul has refreshed all values.
            panel10.PerformLayout();
        }
        #endregion

        /// <summary>
        ///     Informationstexte unten links
        /// </summary>
        public void SetInformationText()
        {
            // The first label shows the selected area's generator power; the next two show totals
            // across all module areas.
            lblAufgenommeneGeneratorleistungGesamt.Text = GetSelectedModuleArea().GeneratorleistungText;
            lblMaximaleGeneratorleistung.Text = ModuleAreas.GeneratorleistungText;
            lblVerhaeltnisZumVerbrauchGesamt.Text = ModuleAreas.GeneratorflaecheText;
            // While a fill is in progress the update is skipped; the filling method sends errors
            // once when it ends.
            if (!_showAlways)
            {
                // current error update in statusbar
                ErrorController.Instance.CollectErrorsAndSend();
            }
        }

        /// <summary>
        ///     Wenn der Baum ausgewählt wird, Eigenschaften des Knotens ermitteln und
        ///     Fläche in  Treeview aktivieren.
        /// </summary>
        public void RefreshPage()
        {
            // Rebuilds the tree and selects the node whose Id matches the currently selected area,
            // so the selection survives the rebuild.
            LoadTreeview(GetSelectedModuleArea().Data.Id);
        }

        /// <summary>
        ///     Baum laden
        /// </summary>
        public void LoadTreeview(Guid areaId)
        {
            // Layout is suspended while all nodes are removed and re-added, then resumed after
            // sizing.
            TvwModulFl.SuspendLayout();

            TvwModulFl.Nodes.Clear();

            // Gives every node a unique key across the whole tree, with three consecutive numbers
            // per area: the first area uses "0", "1" and "2", and the second uses "3", "4" and
            // "5".
            var cnt = 0;
            foreach (var ma in ModuleAreas)
            {
                var txt = ma.Data.Name;
                // Area-Tree
                var level0 = TvwModulFl.Nodes.Add(cnt.ToString(), txt);
                // Column sets 1, 2 and 3 style the area, shading and degradation rows; set 0 is
                // styled only in SetColors.
                level0.Override.ColumnSet = TvwModulFl.ColumnSettings.ColumnSets[1];
                level0.Override.CellClickAction = CellClickAction.ActivateCell;
                level0.Cells[0].Appearance.Image = Images.modulflaeche;
                level0.Cells[1].Value = txt;
                level0.Expanded = true;
                level0.Tag = ma;
                // Only the area whose Id equals areaId is selected; if none matches, no node is
                // selected and GetSelectedModuleArea has nothing to read.
                level0.Selected = ma.Data.Id == areaId;
                cnt += 1;
                // The shading row's Tag is the same area as its parent, so selecting it still
                // resolves to that area.
                var level1 = level0.Nodes.Add(cnt.ToString(), Resources.RS_Verschattung);
                level1.Tag = ma;
                level1.Override.ColumnSet = TvwModulFl.ColumnSettings.ColumnSets[2];
                level1.Cells[0].Value = Resources.RS_Verschattung;
                cnt += 1;
                // The degradation row also carries the parent area in its Tag.
                var levelPVDegradation = level0.Nodes.Add(cnt.ToString(), Resources.RS_Verluste);
                levelPVDegradation.Tag = ma;
                levelPVDegradation.Override.ColumnSet = TvwModulFl.ColumnSettings.ColumnSets[3];
                levelPVDegradation.Cells[0].Value = Resources.rs_Moduldegradation;
                cnt += 1;
            }

            // Sized after all nodes exist so that the sizing sees the final content.
            GuiConfig.SizeUltraTree(TvwModulFl);
            TvwModulFl.ResumeLayout();
        }

        /// <summary>
        ///     Farben für die Erkennung der Felderzugehörigkeit
        /// </summary>
        private void SetColors()
        {
            var colors = ProgramManagement.Gui.Colors;
            pnlLabel3.ForeColor = colors.HeadersAndDiagram;
            // Sets the border of column 1 in column set 0; SetTreeColors then applies the same
            // border color to every column of every set.
            TvwModulFl.ColumnSettings.ColumnSets[0].Columns[1].CellAppearance.BorderColor = colors.BorderColor;
            SetTreeColors();
        }

        /// <summary>
        ///     Erste Modulfläche und Maximalwerte berechnen
        /// </summary>
        private void InitTreeview()
        {
            // Needs at least one module area; captions and unit texts are taken from the first
            // area and used for all areas.
            var areaModelData = ModuleAreas[0].Data;

            lblModuleAlleFlaechen.Text = areaModelData.ModulanzahlDirekteEingabe.Caption;
            label1.Text = areaModelData.ModulausrichtungDirekteEingabe.Caption;
            lblEinbausituation.Text = areaModelData.EinbausituationDirekteEingabe.Caption;

            label26.Text = areaModelData.ModulneigungDirekteEingabe.UnitText;
            lblAusrichtungUnit.Text = areaModelData.ModulausrichtungDirekteEingabe.UnitText;
            lblShading.Text = areaModelData.ShadingModel.Data.ShadingInPercent.UnitText;

            // One decimal place matches the rounding to one decimal in ShowHorizont.
            NudModuleAreaMaxModulanzahl.DecimalPlaces = 1;
            LoadTreeview(areaModelData.Id);
            // Shows the first area, the one just selected in the tree, together with the
            // degradation settings from PVSettings.
            FinishLoading(ModuleAreas[0], PVSettings.Degradation);
        }

        /// <summary>
        ///     Anzeige der PV-Nachführung
        /// </summary>
        private void ShowPvTracking(ModuleAreaModel areaModel)
        {
            var pvTrackingModel = areaModel.Data.PvTrackingModel;

            // Set so that handlers fired by the value changes below can tell that the page is
            // being filled.
            _showAlways = true;
            areaModel.CaptionTauschBeiNachfuehrung();
            pvTrackingModel.SetCaption();

            // Relies on LoadPvTv having filled the combo with five names in KindOfTracking order.
            cbPvMeasureKind.SelectedIndex = pvTrackingModel.Data.KindOfTracking.Value;
            var hasEinachsig = pvTrackingModel.HasEinachsigNord || pvTrackingModel.HasEinachsigOst;
            // The backtracking box and ground utilization are shown only for the HasEinachsigNord
            // kind.
            cbPvTrackingHasBacktracking.Visible = pvTrackingModel.HasEinachsigNord;
            cbPvTrackingHasBacktracking.Checked = pvTrackingModel.HasEinachsigNord;
            cbPvTrackingHasBacktracking.Enabled = false;

            lblGroundUtilization.Visible = pvTrackingModel.HasEinachsigNord;
            NudPvTrackingGroundUtilization.Visible = pvTrackingModel.HasEinachsigNord;
            // Minimum and Maximum are set before Value so the new value falls inside the editor's
            // range.
            NudPvTrackingGroundUtilization.Minimum =
                Convert.ToDecimal(pvTrackingModel.Data.GroundUtilization.Min);
            NudPvTrackingGroundUtilization.Maximum =
                Convert.ToDecimal(pvTrackingModel.Data.GroundUtilization.Max);
            NudPvTrackingGroundUtilization.Value = (decimal)pvTrackingModel.Data.GroundUtilization.Value;
            cbPvTrackingHasBacktracking.Checked = pvTrackingModel.Data.Backtracking.Value;

            // hasEinachsig now covers all three single-axis kinds: north, east and vertical axis.
            hasEinachsig = hasEinachsig || pvTrackingModel.HasEinachsigVertikaleDrehachse;
            var hasKeineNachfuehrung = pvTrackingModel.HasKeineNachfuehrung;
            var hasZweiachsig = pvTrackingModel.HasZweiachsig;

            // The first editor shows RotationLimitOne for two-axis tracking and the area's module
            // tilt for every other kind.
            var valueForGui = hasZweiachsig
                ? pvTrackingModel.Data.RotationLimitOne
                : areaModel.Data.ModulneigungDirekteEingabe;
            // Nachführung
            NudPvTrackingRotationLimitOne.Minimum = AlsavexExtensionMethods.ToInt(valueForGui.Min);
            NudPvTrackingRotationLimitOne.Maximum = AlsavexExtensionMethods.ToInt(valueForGui.Max);
            NudPvTrackingRotationLimitOne.Value = valueForGui.Value;
            label9.Text = valueForGui.Caption;
            NudPvTrackingRotationLimitOne.Tag = valueForGui;

            // The second editor shows module orientation without tracking, RotationLimitOne for
            // single-axis kinds and RotationLimitTwo for two-axis tracking. For example, two-axis
            // binds the editors to RotationLimitOne and RotationLimitTwo, while single-axis north
            // binds them to tilt and RotationLimitOne.
            var valueForGui1 = hasKeineNachfuehrung
                ? areaModel.Data.ModulausrichtungDirekteEingabe
                : hasEinachsig ? pvTrackingModel.Data.RotationLimitOne : pvTrackingModel.Data.RotationLimitTwo;
            NudPvTrackingRotationLimitTwo.Minimum = AlsavexExtensionMethods.ToInt(valueForGui1.Min);
            NudPvTrackingRotationLimitTwo.Maximum = AlsavexExtensionMethods.ToInt(valueForGui1.Max);
            NudPvTrackingRotationLimitTwo.Value = valueForGui1.Value;
            label1.Text = valueForGui1.Caption;
            NudPvTrackingRotationLimitTwo.Tag = valueForGui1;

            // Without tracking the chain falls through to the vertical-axis image, but the picture
            // is hidden in that case below.
            var value = hasZweiachsig ? new Bitmap(ProgramManagement.Paths.ImageTracking2Axis)
                : pvTrackingModel.HasEinachsigNord ? new Bitmap(ProgramManagement.Paths.ImageTracking1AxisNorthSouth)
                : pvTrackingModel.HasEinachsigOst ? new Bitmap(ProgramManagement.Paths.ImageTracking1AxisEastWest)
                : new Bitmap(ProgramManagement.Paths.ImageTracking1AxisVertical);

            ImageHelper.SetPictureBoxImage(picPvTracking, value);
            picPvTracking.SizeMode = PictureBoxSizeMode.Zoom;

            // No tracking shows panel5 and the azimuth label; any tracking kind shows the tracking
            // panel, the picture and its note instead.
            pnlPvTracking.Visible = !hasKeineNachfuehrung;
            panel22.Visible = !hasKeineNachfuehrung;
            label6.Visible = !hasKeineNachfuehrung;
            panel5.Visible = hasKeineNachfuehrung;

            picPvTracking.Visible = !hasKeineNachfuehrung;
            lblPvTrackingNeigung.Visible = hasKeineNachfuehrung;
            // The optimize button appears only without tracking, for single-axis north and for the
            // vertical axis; for the vertical axis its tooltip is empty.
            btnTracking.Visible =
                hasKeineNachfuehrung || pvTrackingModel.HasEinachsigNord ||
                pvTrackingModel.HasEinachsigVertikaleDrehachse;

            var toolTipText = hasKeineNachfuehrung ? Resources.RS_NeigungOptimieren
                    : pvTrackingModel.HasEinachsigNord ? Resources.RS_NeigungswinkelDerDrehachseOptimieren
                    : string.Empty;

            this.ttPvField.SetToolTip(this.btnTracking, toolTipText);

            // The drawing is refreshed only when there is no tracking.
            if (hasKeineNachfuehrung)
            {
                RefreshDrawing();
            }

            _showAlways = false;
        }

        /// <summary>
        ///     Shading of the area: the kind of input (percentage or horizon line) and the percentage
        /// </summary>
        private void ShowHorizont(ModuleAreaModel areaModel)
        {
            var shadingData = areaModel.Data.ShadingModel.Data;
            // The horizon option is checked when IsHorizonShading is true, and the percentage
            // option otherwise.
            UoHorizontLinieOderProzentwert.CheckedIndex = (int)(shadingData.IsHorizonShading
                ? EUoHorizontLineOrPercent.HorizontLine
                : EUoHorizontLineOrPercent.Percent);
            // The percentage is rounded to one decimal, so 12.34 is shown as 12.3.
            NudModuleAreaMaxModulanzahl.Value = (decimal)shadingData.ShadingInPercent.Value.Round(1);
        }

        /// <summary>
        ///     Degradation of the selected area into the degradation control
        /// </summary>
        private void LoadDfgData()
        {
            // Loads the degradation of the area selected in the tree, not necessarily the area
            // passed to LoadArea.
            LoadDegradation(GetSelectedModuleArea());
        }

        /// <summary>
        ///     Kinds of tracking of the selected area, offered in the tracking combo box
        /// </summary>
        private void LoadPvTv()
        {
            var pvTrackingModel = GetSelectedModuleArea().Data.PvTrackingModel;
            // Cleared first so that repeated loads do not append a second set of names.
            cbPvMeasureKind.Items.Clear();
            // Exactly five names, for indices 0 to 4, which ShowPvTracking then selects by
            // KindOfTracking value.
            for (var i = 0; i < 5; i++)
            {
                cbPvMeasureKind.Items.Add(pvTrackingModel.Nachfuehrungsnamen(i));
            }
        }

        /// <summary>
        ///     Farben des Baums: ausgewählter Knoten und Zellrahmen aller Spalten
        /// </summary>
        private void SetTreeColors()
        {
            var colors = ProgramManagement.Gui.Colors;
            // The selected-node color applies to the whole tree; the loops then give every column
            // of every column set the same border color.
            TvwModulFl.Override.SelectedNodeAppearance.BackColor = colors.Selection;
            foreach (var columnSet in TvwModulFl.ColumnSettings.ColumnSets)
            {
                foreach (var column in columnSet.Columns)
                {
                    column.CellAppearance.BorderColor = colors.BorderColor;
                }
            }
        }
    }
}
