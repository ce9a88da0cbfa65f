/*
 * Provides a Windows Forms page for editing PV module areas. A tree lists every area as a parent
 * node with two child nodes, and the area tagged on the selected node supplies the values for the
 * detail controls. LoadPage applies colors and configures the controls, then fills shared captions
 * from the first area, builds the tree and selects that area. LoadArea copies one area's values
 * into the editors and refreshes the dependent panels. The isLoading flag stops SetInformationText
 * from sending errors while a load is running, so LoadArea can send them once at the end. A
 * product picked in the fast-selection control replaces the selected area's module and reloads
 * that area.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.PvField;
using QuareTix.PV.Main.WorkflowManager;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinTree;
using BravoMex.PV.GUI.UserControls;
using BravoMex.PV.GUI.UserControls.FastSelection;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using Resources = BravoMex.Infrastructure.Resources.Properties.Resources;

namespace BravoMex.PV.GUI
{
	public partial class ucPvField : Page, IPvFieldView
	{
		private ModuleAreaModel currentAreaModel;

		private object storedValue;

		private bool isChanging;

		private int selectedIndex;

		private string selectedKey;

		private ComboBox cmbMountingType;

		private ucBifacial bifacialControl;

		/// <summary>
		/// True while LoadPage or LoadArea copies model values into controls. SetInformationText
		/// checks it so errors are not sent part-way through a load.
		/// </summary>
		private bool isLoading;

		/// <summary>
		/// Produces the roof picture, the azimuth hint, the generator-output maximum and
		/// module-change warnings for an area.
		/// </summary>
		private IPvFieldPresenter presenter;

		private ucFastSelection<ProductsPVModule> fastSelection;

		/// <summary>
		/// Container for the fast-selection control; InitFastSelection replaces its children each
		/// time it runs.
		/// </summary>
		private Control fastSelectionHost;

		private IContainer components;

		private TableLayoutPanel tlpMain;

		private TableLayoutPanel tlpDirectInput;

		private Label lblTilt;

		private Label lblOrientationUnit;

		private Label lblOrientation;

		private Label lblMountingType;

		private Label lblAreaGeneratorOutput;

		private Panel pnlDirectInput;

		private Panel pnlRoof;

		private AlsavexPictureBox picRoof;

		private SplitContainer splitContainer;

		private ToolStrip toolStrip;

		private ToolStripButton tsbNew;

		private ToolStripButton tsbDuplicate;

		private ToolStripButton tsbDelete;

		private AlsavexGroupBox grpAreas;

		private UltraTree treeAreas;

		private Panel pnlModule;

		private Label lblTiltUnit;

		private Label lblAzimuth;

		private AlsavexNumericEditor numTilt;

		private AlsavexNumericEditor numOrientation;

		private Label lblModuleCount;

		private ToolTip toolTip;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripButton tsbCopyLosses;

		private ToolStripButton tsbPasteLosses;

		private ContextMenuStrip contextMenuAreas;

		private ToolStripMenuItem mnuNew;

		private ToolStripMenuItem mnuDuplicate;

		private ToolStripMenuItem mnuDelete;

		private ToolStripSeparator mnuSeparator;

		private ToolStripMenuItem mnuCopyLosses;

		private ToolStripMenuItem mnuPasteLosses;

		private AlsavexNumericEditor numModuleCount;

		private Label lblOrientationToRoof;

		private Label lblMountingAngle;

		private Label lblRoofModuleCountValue;

		private Label lblOrientationToRoofValue;

		private Label lblMountingAngleValue;

		private LinkLabel lnkRatioToConsumption;

		private Panel pnlRatio;

		private TableLayoutPanel tlpRoof;

		private Panel pnlFurtherParameters;

		private LinkLabel lnkFurtherParameters;

		private Panel pnlShading;

		private Label lblShadingInput;

		private UltraOptionSet optShadingType;

		private Label lblShadingUnit;

		private AlsavexNumericEditor numShading;

		private Panel pnlSummary;

		private Panel pnlHeader;

		private Label lblTotalGeneratorOutputValue;

		private Label lblGeneratorOutput;

		private Label lblGeneratorAreaValue;

		private Label lblGeneratorArea;

		private CheckBox chkPhotoPlan;

		private AlsavexPictureBox picModule;

		private Panel pnlGraphic;

		private UltraToolTipManager ultraToolTipManager;

		private CheckBox chkGraphicPlacement;

		private AlsavexNumericEditor numGeneratorOutput;

		private Label lblKwp;

		private Panel pnlRoofInfo;

		private Label lblRoofMountingType;

		private Label lblRoofTiltValue;

		private Label lblRoofTilt;

		private Label lblRoofAzimuth;

		private Label lblRoofOrientationValue;

		private Label lblRoofOrientation;

		private Label lblRoofModuleCount;

		private Panel pnlModuleSelection;

		private Panel pnlTracking;

		private Panel pnlLayoutFactor;

		private AlsavexGroupBox grpTracking;

		private ComboBox cmbTracking;

		private CheckBox chkTracking;

		private AlsavexNumericEditor numAreaUsageFactor;

		private Label lblAreaUsageFactor;

		private Button btnApply;

		private Button btnEdit;

		private Panel pnlButtons;

		private ToolStripMenuItem mnuApplyModuleToAll;

		private ToolStripButton tsbApplyModuleToAll;

		private Button btnOptimizeTilt;

		private Label lblRoofMountingTypeValue;

		private Button btnEditRoof;

		private Panel pnlIllustration;

		private PictureBox picIllustration;

		private Panel pnlIllustrationImage;

		private Panel pnlIllustrationText;

		private Label lblIllustrationNote;

		/// <summary>
		/// The list's order sets the tree's order, and index 0 is the area shown when the page
		/// first loads.
		/// </summary>
		private ModuleAreaList GetModuleAreas()
		{
			return ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList;
		}

		/// <summary>
		/// Requires at least one selected tree node. Child nodes carry the same area in Tag as
		/// their parent, so selecting a shading or losses row still resolves to its area. The as
		/// cast yields null if a Tag is not a ModuleAreaModel.
		/// </summary>
		private ModuleAreaModel GetSelectedArea()
		{
			return treeAreas.SelectedNodes[0].Tag as ModuleAreaModel;
		}

		public ucPvField(string caption)
			: base(caption)
		{
			InitializeComponent();
			// Runs after InitializeComponent because it writes to controls that the designer code
			// creates.
			LocalizeTexts();
		}

		private void LocalizeTexts()
		{
			toolTip.SetToolTip(btnOptimizeTilt, Resources.RS_NeigungOptimieren);
			chkGraphicPlacement.Text = Resources.RS_GrafischeBelegung;
			chkPhotoPlan.Text = Resources.RS_PhotoPlan_FotovorschauDerDachbelegung;
			mnuDuplicate.Text = Resources.RS_Duplizieren;
			lblRoofModuleCount.Text = Resources.RS_Modulanzahl;
			lblRoofOrientation.Text = Resources.RS_AusrichtungDerPVModule;
			lblRoofTilt.Text = Resources.RS_NeigungDerModule;
			lblRoofMountingType.Text = Resources.RS_Einbausituation;
			lblOrientation.Text = Resources.RS_AusrichtungDerPVModule;
			lblModuleCount.Text = Resources.RS_Modulanzahl;
			lblTilt.Text = Resources.RS_NeigungDerModule;
			lblShadingInput.Text = Resources.RS_EingabeDerVerschattung;
			lblMountingAngle.Text = Resources.RS_Aufstaenderungswinkel;
			lblRoofAzimuth.Text = Resources.RS_Azimut + ConstHelper.BlankedSpace + ConstHelper.RoofLocationSuffix;
			lblAzimuth.Text = Resources.RS_Azimut + ConstHelper.BlankedSpace + ConstHelper.RoofLocationSuffix;
			lblMountingType.Text = Resources.RS_Einbausituation;
			lblGeneratorArea.Text = Resources.RS_Generatorflaeche;
			lblAreaUsageFactor.Text = Resources.RS_Flaechennutzungsfaktor;
			lblGeneratorOutput.Text = Resources.RS_PVGeneratorleistung;
			lblKwp.Text = Resources.RS_kWp;
			lblOrientationToRoof.Text = Resources.RS_OrientierungZumDach;
			lnkRatioToConsumption.Text = Resources.RS_GewuenschtesVerhaeltnisZumVerbrauch;
			lnkFurtherParameters.Text = Resources.RS_WeitereParameter;
			mnuDelete.Text = Resources.RS_Loeschen;
			mnuApplyModuleToAll.Text = Resources.RS_ModulFuerAlleUebernehmen;
			mnuNew.Text = Resources.RS_Neu;
			tsbDuplicate.ToolTipText = Resources.RS_Duplizieren;
			tsbApplyModuleToAll.ToolTipText = Resources.RS_ModulFuerAlleUebernehmen;
			tsbNew.ToolTipText = Resources.RS_Neu;
			tsbPasteLosses.ToolTipText = Resources.RS_VerlustwerteEinfuegen;
			tsbCopyLosses.ToolTipText = Resources.RS_VerlustwerteKopieren;
			tsbDelete.ToolTipText = Resources.RS_Loeschen;
			btnEdit.Text = Resources.RS_Bearbeiten;
			btnEditRoof.Text = Resources.RS_Bearbeiten;
			btnApply.Text = Resources.RS_Uebernehmen;
			grpTracking.Text = Resources.RS_Nachfuehrung;
			// The keys "Percent" and "Horizon" are the item data values; the display texts come
			// from resources. Clearing first keeps repeated calls from adding duplicate items.
			ValueListItem value = new ValueListItem("Percent", Resources.RS_ProzentualerWert);
			ValueListItem value2 = new ValueListItem("Horizon", Resources.RS_Horizontlinie);
			optShadingType.Items.Clear();
			optShadingType.Items.AddRange(new ValueListItem[2]
			{
				value,
				value2
			});
			mnuPasteLosses.Text = Resources.RS_VerlustwerteEinfuegen;
			mnuCopyLosses.Text = Resources.RS_VerlustwerteKopieren;
			lblIllustrationNote.Text = Resources.RS_DieWinkelSindZuIllustrationszwecken;
		}

		public void LoadRoof()
		{
			// Areas that are not roofs refresh only the summary texts and skip all roof controls.
			if (!GetSelectedArea().IsRoof)
			{
				SetInformationText();
				return;
			}
			Bitmap bitmap = presenter.GeneratePicture(GetSelectedArea());
			picRoof.Image = bitmap;
			picRoof.BorderStyle = AlsavexPictureBox.BorderStyles.Black_1;
			// The same bitmap is used as the tooltip image, so hovering over the roof picture
			// shows it larger. ToolTipText is set to the blank-space constant so the tooltip has
			// text.
			UltraToolTipInfo toolTipInfo = new UltraToolTipInfo
			{
				Appearance = 
				{
					Image = bitmap
				},
				ToolTipText = ConstHelper.BlankedSpace
			};
			ultraToolTipManager.SetUltraToolTip(picRoof, toolTipInfo);
			lblRoofModuleCountValue.Text = GetSelectedArea().UsedModulAnzahl.ToString();
			lblRoofOrientationValue.Text = GetSelectedArea().UsedModulausrichtungAndUnit;
			lblRoofTiltValue.Text = GetSelectedArea().UsedModulneigungAndUnit;
			lblRoofAzimuth.Text = presenter.AzimutHint(GetSelectedArea());
			lblRoofMountingTypeValue.Text = GetSelectedArea().GetEinbausituation();
			// The orientation-to-roof and mounting-angle labels are written only for elevated
			// areas; otherwise they are left as they were.
			if (!GetSelectedArea().IsAufgestaendert)
			{
				return;
			}
			lblOrientationToRoof.Text = GetSelectedArea().OrientierungZumDach.Caption;
			lblOrientationToRoofValue.Text = GetSelectedArea().OrientierungZumDach.ValueAndUnit;
			lblMountingAngle.Text = GetSelectedArea().Aufstaenderungswinkel.Caption;
			lblMountingAngleValue.Text = GetSelectedArea().Aufstaenderungswinkel.ValueAndUnit;
		}

		public override void LoadPage()
		{
			// Order matters: controls are configured by ApplyColors before LoadInitialData builds
			// the tree and selects the first area.
			isLoading = true;
			base.LoadPage();
			ApplyColors();
			LoadInitialData();
			isLoading = false;
		}

		public void NewModul(ProductsPVModule modul)
		{
			// Wraps the chosen product in a new module model, replacing the area's previous one. A
			// warning is raised, then the whole area is reloaded so output limits reflect the new
			// module.
			GetSelectedArea().Data.PvModuleModel = new BravoMex.PV.ProjectModel.PvModuleModel
			{
				Data = modul
			};
			presenter.ActivateWarning(GetSelectedArea());
			LoadArea(GetSelectedArea());
		}

		public void LoadArea(ModuleAreaModel areaModel)
		{
			isLoading = true;
			chkGraphicPlacement.Checked = areaModel.IsRoof;
			chkPhotoPlan.Checked = areaModel.Data.HasPhotoplan;
			// Maximum is set before Value. Value is also clamped with Math.Min, so a stored output
			// above the new limit cannot go out of range. For example, 20 modules × 0.4 gives 8.0;
			// with a maximum of 6 the editor shows 6, while the model keeps 8.0.
			numGeneratorOutput.Maximum = (decimal)presenter.GeneratorMaximum(areaModel.Data.PvModuleModel.NennleistungInKw(), areaModel.Data.ModulanzahlDirekteEingabe.Max.ToInt());
			areaModel.Data.GewuenschteGeneratorleistung.Value = (areaModel.Data.ModulanzahlDirekteEingabe.Value * areaModel.Data.PvModuleModel.NennleistungInKw()).Round(2);
			numGeneratorOutput.Value = Math.Min((decimal)areaModel.Data.GewuenschteGeneratorleistung.Value, numGeneratorOutput.Maximum);
			// An empty combo is skipped. Otherwise the stored value is used directly as the item
			// index.
			if (cmbMountingType.Items.Count > 0)
			{
				cmbMountingType.SelectedIndex = areaModel.Data.EinbausituationDirekteEingabe.Value;
			}
			numModuleCount.Value = (decimal)areaModel.Data.ModulanzahlDirekteEingabe.Value;
			UpdateAreaControls(areaModel);
			UpdateControlVisibility();
			SetInformationText();
			UpdateShadingControls();
			// Runs on the area before UpdateTrackingControls reads the same area.
			areaModel.LimitsNachfuehrung();
			UpdateTrackingControls(areaModel);
			UpdateStatusPanel();
			// The flag is cleared before errors are sent. Any SetInformationText calls during the
			// load skipped sending, so errors go out once here.
			isLoading = false;
			ErrorController.Instance.CollectErrorsAndSend();
		}

		public void InitFastSelection(ProductsPVModule productsPVModule)
		{
			// Each call builds a new control for the given product and replaces whatever the host
			// held.
			fastSelection = new ucFastSelection<ProductsPVModule>(productsPVModule);
			fastSelectionHost.Controls.Clear();
			fastSelectionHost.Controls.Add(fastSelection);
			fastSelection.Dock = DockStyle.Fill;
			// Removing the handler before adding it keeps exactly one subscription on the control.
			fastSelection.ProductHasChanged -= FastSelection_ProductHasChanged;
			fastSelection.ProductHasChanged += FastSelection_ProductHasChanged;
		}

		private void FastSelection_ProductHasChanged(object sender, ProductsPVModule e)
		{
			NewModul(e);
			// Re-lays out the module panel after LoadArea has changed what it contains.
			pnlModule.PerformLayout();
		}

		public void SetInformationText()
		{
			// The first text comes from the selected area; the other two are totals over all areas
			// in the list.
			lblAreaGeneratorOutput.Text = GetSelectedArea().GeneratorleistungText;
			lblTotalGeneratorOutputValue.Text = GetModuleAreas().GeneratorleistungText;
			lblGeneratorAreaValue.Text = GetModuleAreas().GeneratorflaecheText;
			if (!isLoading)
			{
				ErrorController.Instance.CollectErrorsAndSend();
			}
		}

		public void RefreshPage()
		{
			// The current area's Id is read before the tree is cleared, so the rebuild reselects
			// the same area.
			LoadTreeview(GetSelectedArea().Data.Id);
		}

		/// <summary>
		/// Rebuilds the tree from the model list. A single counter gives each node a unique key,
		/// three per area: the area node gets 3k, its shading child 3k+1 and its losses child 3k+2
		/// (the second area gets "3", "4" and "5"). A node is selected only if its area's Id equals
		/// areaId; if none matches, nothing is selected. The column sets "MainColumn" and
		/// "SecondColumn" must exist in the tree's column settings.
		/// </summary>
		public void LoadTreeview(Guid areaId)
		{
			// Suspending layout while all nodes are added avoids a relayout per node.
			// GuiConfig.SizeUltraTree then sizes the tree once.
			treeAreas.SuspendLayout();
			treeAreas.Nodes.Clear();
			int num = 0;
			foreach (ModuleAreaModel item in GetModuleAreas())
			{
				string text = item.Data.Name;
				UltraTreeNode ultraTreeNode = treeAreas.Nodes.Add(num.ToString(), text);
				ultraTreeNode.Override.ColumnSet = treeAreas.ColumnSettings.ColumnSets["MainColumn"];
				ultraTreeNode.Override.CellClickAction = CellClickAction.ActivateCell;
				ultraTreeNode.Cells[0].Appearance.Image = Images.modulflaeche;
				ultraTreeNode.Cells[1].Value = text;
				ultraTreeNode.Expanded = true;
				ultraTreeNode.Tag = item;
				ultraTreeNode.Selected = item.Data.Id == areaId;
				num++;
				UltraTreeNode ultraTreeNode2 = ultraTreeNode.Nodes.Add(num.ToString(), Resources.RS_Verschattung);
				ultraTreeNode2.Tag = item;
				ultraTreeNode2.Override.ColumnSet = treeAreas.ColumnSettings.ColumnSets["SecondColumn"];
				ultraTreeNode2.Cells[0].Value = Resources.RS_Verschattung;
				num++;
				UltraTreeNode ultraTreeNode3 = ultraTreeNode.Nodes.Add(num.ToString(), Resources.RS_Verluste);
				ultraTreeNode3.Tag = item;
				ultraTreeNode3.Override.ColumnSet = treeAreas.ColumnSettings.ColumnSets["SecondColumn"];
				// The losses node's cell shows a different resource text from the node text passed
				// to Add.
				ultraTreeNode3.Cells[0].Value = Resources.rs_Moduldegradation;
				num++;
			}
			GuiConfig.SizeUltraTree(treeAreas);
			treeAreas.ResumeLayout();
		}

		private void ApplyColors()
		{
			IColors colors = ProgramManagement.Gui.Colors;
			pnlHeader.ForeColor = colors.HeadersAndDiagram;
			// Targets column 1 of the first column set, which holds the area name cell.
			treeAreas.ColumnSettings.ColumnSets[0].Columns[1].CellAppearance.BorderColor = colors.BorderColor;
			// The tree and the other controls are configured here as part of the color step,
			// before any data is loaded.
			ConfigureTree();
			ConfigureControls();
		}

		private void LoadInitialData()
		{
			// Requires at least one area. The first area's captions and unit texts label the
			// editors used for every area.
			ModuleAreaModelData data = GetModuleAreas()[0].Data;
			lblModuleCount.Text = data.ModulanzahlDirekteEingabe.Caption;
			lblOrientation.Text = data.ModulausrichtungDirekteEingabe.Caption;
			lblMountingType.Text = data.EinbausituationDirekteEingabe.Caption;
			lblTiltUnit.Text = data.ModulneigungDirekteEingabe.UnitText;
			lblOrientationUnit.Text = data.ModulausrichtungDirekteEingabe.UnitText;
			lblShadingUnit.Text = data.ShadingModel.Data.ShadingInPercent.UnitText;
			numShading.DecimalPlaces = 1;
			// The tree is built before SelectPage so the first area's node exists and is already
			// selected.
			LoadTreeview(data.Id);
			SelectPage(GetModuleAreas()[0], PvFieldSection.PvFieldZugehoerigesGeschoss);
		}
	}
}
