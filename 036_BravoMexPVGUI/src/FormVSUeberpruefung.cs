/*
 * Shows inverter connection groups, their inverters and their MPP trackers as a three-level tree,
 * gives each node a green, yellow or red icon from validation results, and shows a detail page for
 * the selected node. The constructor builds the tree once through InitPage1, which also creates
 * one validation object per inverter and per tracker and stores it in _dicValidation.
 * OnNodeSelected later reads those stored objects instead of recomputing them. The node's tree
 * level decides which of three stacked panels in the right half is visible and which init method
 * fills it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.Inverter;
using QuareTix.PV.Main.ProgramConfiguration;
using Infragistics.Win.UltraWinTree;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.CalculationModule;
using BravoMex.PV.Tools.InverterConfiguration;

namespace BravoMex.PV.GUI
{
	public class FormVSUeberpruefung : Form
	{
		#region Member variables

		/// <summary>
		/// Every module area handed to the constructor. InitPage1 and OnNodeSelected look up areas
		/// here by ID, so every connected area ID in the input is expected to be present.
		/// </summary>
		private ModuleAreaList _allAreas;
		/// <summary>
		/// Maps each WrModel to its ValidationWr and each MPPTrackerConfiguration to its
		/// ValidationMppTracker. It is filled only in InitPage1, where Add throws ArgumentException
		/// if a key equal to an existing one is added again.
		/// </summary>
		private Dictionary<object, object> _dicValidation;
		private IContainer components;

		private TableLayoutPanel tableLayoutPanel1;
		private Panel panel8;
		private Button ultraButton2;
		private Panel panelVerschaltung;
		private TableLayoutPanel tableLayoutPanel2;
		private Label ultraLabel24;
		private Label ultraLabel22;
		private TableLayoutPanel tableLayoutPanel7;
		private Label ultraLabel21;
		private PictureBox picVerschiebe;
		private Label ultraLabel19;
		private Label ultraLabel18;
		private Label ultraLabel20;
		private Label ultraLabel17;
		private PictureBox pictureBoxWr;
		private PictureBox pictureBild;
		private Label labelGenLeistung;
		private Label labelDimFakt;
		private Panel panelLegende;
		private Panel panelRot;
		private Label labelLegende;
		private Label labelSperrbereich;
		private Panel panelGelb;
		private Label labelToleranzbereich;
		private Label labelAuslegungsbereich;
		private Panel panelGruen;
		private Button ultraButton1;
		private Label labelACW;
		private Label labelACS;
		private SplitContainer splitContainer1;
		private Infragistics.Win.UltraWinTree.UltraTree ultraTree1;
		private Panel panelAnlage;
		private Panel panelWr;
		private Label labelGenKr;
		private Label labelMa;
		private Label labelMaBez;
		private Label ultraLabel28;
		#endregion
		#region Constructors

		/// <summary>
		/// The order matters: the controls must exist before GuiConfig styles them, and
		/// _dicValidation and _allAreas must be set before InitPage1 reads them. selId can match a
		/// group's area ID, an inverter configuration GUID or a tracker ID, and each tree level
		/// checks its own kind.
		/// </summary>
		public FormVSUeberpruefung(WRVerschaltungen input, Guid selId, ModuleAreaList areaListe)
		{
			InitializeComponent();
			GuiConfig.Instance.ConfigureControls(this);
			_dicValidation = new Dictionary<object, object>();

			panelAnlage.BackColor = ProgramManagement.Gui.Colors.BackGround;
			panelVerschaltung.BackColor = ProgramManagement.Gui.Colors.BackGround;
			panelWr.BackColor = ProgramManagement.Gui.Colors.BackGround;
			_allAreas = areaListe;
			InitPage1(input, selId);
			new StatisticsTracker().TrackView("View392");
			InitLanguage();
		}

		#endregion

		#region Methods: InitLanguage

		/// <summary>
		/// Replaces the designer's placeholder texts. SetDesign later overwrites labelACW with a
		/// text formatted with the Verschiebefaktor value.
		/// </summary>
		private void InitLanguage()
		{
			Text = Infrastructure.Resources.Properties.Resources.RS_Anlagenpruefung;
			ultraButton2.Text = Infrastructure.Resources.Properties.Resources.RS_Schliessen;
			ultraLabel20.Text = Infrastructure.Resources.Properties.Resources.RS_PVGeneratorleistung_kWp;
			ultraLabel19.Text = Infrastructure.Resources.Properties.Resources.RS_StromMPPTracker;
			ultraLabel18.Text = Infrastructure.Resources.Properties.Resources.RS_LeistungDesMPPTrackers;
			ultraLabel24.Text = Infrastructure.Resources.Properties.Resources.RS_Strom_A;
			ultraLabel22.Text = Infrastructure.Resources.Properties.Resources.RS_Dimensionierungsfaktor_Prozent;
			ultraLabel28.Text = Infrastructure.Resources.Properties.Resources.RS_ModulanzahlDerFlaeche;
			labelLegende.Text = Infrastructure.Resources.Properties.Resources.RS_Legende + ":";
			ultraLabel17.Text = Infrastructure.Resources.Properties.Resources.RS_ACScheinleistungMax_kVA;
			ultraLabel21.Text = Infrastructure.Resources.Properties.Resources.RS_SpannungMPPTracker_V;
			labelMaBez.Text = Infrastructure.Resources.Properties.Resources.RS_ModulanzahlDerVerschaltung;
			labelACW.Text = Infrastructure.Resources.Properties.Resources.RS_ACWirkleistung_kW_cosPhi;
			labelAuslegungsbereich.Text = Infrastructure.Resources.Properties.Resources.RS_Auslegungsbereich;
			labelToleranzbereich.Text = Infrastructure.Resources.Properties.Resources.RS_Toleranzbereich;
			labelSperrbereich.Text = Infrastructure.Resources.Properties.Resources.RS_Sperrbereich;
		}

		#endregion

		#region Methods: Event handler

		private void Ueberpruefung_HelpRequested(object sender, HelpEventArgs e)
		{
			new HelpController().ShowHelp(HelpIDs.Inverter_ConfigurationCheck);
		}
		/// <summary>
		/// Despite its name, InitializeComponent wires this handler to the help button
		/// ultraButton1.
		/// </summary>
		private void pictureBoxWr_Click(object sender, EventArgs e)
		{
			new HelpController().ShowHelp(HelpIDs.Inverter_ConfigurationCheck);
		}

		/// <summary>
		/// Fills the power rows of the inverter page. Only the areas connected to this inverter
		/// count toward generator power, weighted by the modules connected per module field.
		/// </summary>
		private void SetDesign(WrModel wrModel)
		{

			ModuleAreaList areaListe = _allAreas.AreaList(wrModel.ConnectedModulAreaIDs);
			double verschiebefaktor = ProjectController.ProjectModel.AcGridModel.Data.Verschiebefaktor.Value;
			labelACW.Text = string.Format(Infrastructure.Resources.Properties.Resources.RS_ACWirkleistung, verschiebefaktor.Round(1));
			// labelDimFakt sits in the max AC apparent power row and shows MaxAC_Power divided by
			// 1000, so 4600 becomes 4.6.
			labelDimFakt.Text = (wrModel.Data.Inverter.Data.DbInverter.MaxAC_Power / 1000.0).Round(2).ToString();
			labelACS.Text = wrModel.Data.Inverter.WirkleistungInKW(verschiebefaktor).Round(2).ToString();
			labelGenLeistung.Text = areaListe.GeneratorLeistung(wrModel.VerschalteteModuleProModulfeld).Round(2).ToString();
		}

		/// <summary>
		/// Builds the group, inverter and tracker levels in input order. Tracker node indexes
		/// therefore follow ListOfMppTrackers order, which OnNodeSelected relies on.
		/// </summary>
		private void InitPage1(WRVerschaltungen input, Guid selId)
		{
			ultraTree1.Nodes.Clear();
			ultraTree1.Override.SelectionType = SelectType.Default;
			foreach (var wrVerschaltung in input)
			{
                ultraTree1.Override.BorderStyleNode = Infragistics.Win.UIElementBorderStyle.None;
                ultraTree1.Override.NodeAppearance.BorderColor = Color.Transparent;
                ultraTree1.Override.ItemHeight = 20;

                bool selected = wrVerschaltung.ConnectedModulAreaIDs.Contains(selId);
				ModuleAreaList verschFlaechenListe = _allAreas.AreaList(wrVerschaltung.ConnectedModulAreaIDs);
				// Group nodes have only two states: a green check when IsEqual reports a match,
				// otherwise a red X.
				bool equal = verschFlaechenListe.IsEqual(wrVerschaltung.Modulanzahl);
				String bezeichner = verschFlaechenListe.Bezeichnung;
				// Indexing [0] requires every group to have at least one connected area. The node
				// key is the text of that first area ID.
				var bezicherNode = ultraTree1.Nodes.Add(wrVerschaltung.ConnectedModulAreaIDs[0].ToString(), bezeichner);
				bezicherNode.Override.ColumnSet = ultraTree1.ColumnSettings.ColumnSets["ColumnSetVerschaltung"];
				bezicherNode.Cells[0].Value = bezeichner;
				bezicherNode.Expanded = true;
				bezicherNode.Cells[0].Appearance.Image = equal ? Images.GruenerHaken : Images.RotesX;
				bezicherNode.Tag = wrVerschaltung;
				bezicherNode.Selected = selected;
				var pruefGrenzen = ProjectController.ProjectModel.AllInverterModel.Verschaltungsgrenzen;

				foreach (var wrModell in wrVerschaltung)
				{
					// Holds one test-point result per connected area of this inverter. It feeds
					// both the inverter icon and each tracker validation, and Add throws if an
					// area ID is listed twice.
					Dictionary<Guid, PruefstellenResultsDTO> lastResults = new Dictionary<Guid, PruefstellenResultsDTO>();
					foreach (var modulAreaId in wrModell.ConnectedModulAreaIDs)
					{
						ModuleAreaModel area = _allAreas.FirstOrDefault(c => c.Data.Id.Equals(modulAreaId));
						// The temperatures come from the project model and the voltage limits from
						// Verschaltungsgrenzen. Only Einbausituation and the PV module differ from
						// one area to the next.
						NecTemperatures nec = new NecTemperatures(ProjectController.ProjectModel);
						PruefstellenDTO dtp = new PruefstellenDTO
						{
							Einbausituation = area.UsedEinbausituation,
							PvModuleModel = area.Data.PvModuleModel,
							GLeer = pruefGrenzen.GLeerU.Value,
							GMax = pruefGrenzen.GMaxMppU.Value,
							GMin = pruefGrenzen.GMinMppU.Value,
							TLeer = nec.TLeerlauf,
							TMax = nec.TMax,
							TMin = nec.TMin
						};
						lastResults.Add(modulAreaId, CalculatePruefstellen.Instance.Calculate(dtp));
					}
					ValidationWr wrValidation = ValidationFactory.GetValidationWr(wrModell, _allAreas.AreaList(wrModell.ConnectedModulAreaIDs), ProjectController.ProjectModel);
					_dicValidation.Add(wrModell, wrValidation);
					var wrNode = bezicherNode.Nodes.Add(wrModell.Data.InverterConfigurationGuid.ToString(), wrModell.Data.Inverter.Data.DbInverter.Name);
					wrNode.Override.ColumnSet = ultraTree1.ColumnSettings.ColumnSets["ColumnSetVerschaltung"];
					wrNode.Cells[0].Value = wrModell.Data.Inverter.Data.DbInverter.Name;
					// Green is checked first, then orange, which shows the yellow check. Anything
					// else shows a red X.
					wrNode.Cells[0].Appearance.Image = wrValidation.IsWrGreen(ProjectController.ProjectModel, lastResults) ? Images.GruenerHaken : wrValidation.IsWrOrange(ProjectController.ProjectModel, lastResults) ? Images.GelberHaken : Images.RotesX;
					wrNode.Tag = wrModell;
					wrNode.Expanded = true;
					var wrSelected = selId == wrModell.Data.InverterConfigurationGuid;
					wrNode.Selected = wrSelected;
					// ZalbeRa inverters get no tracker child nodes, so for them the tree has
					// only levels 0 and 1 and the tracker page is never reached.
					if (!wrModell.IsHerstellerZalbeRa)
					{
						foreach (var mppTracker in wrModell.Data.ListOfMppTrackers)
						{
							ValidationMppTracker validMpp = ValidationFactory.GetMPPTrackerValidation(wrModell, mppTracker, _allAreas, ProjectController.ProjectModel, lastResults);
							_dicValidation.Add(mppTracker, validMpp);
							// Tracker node keys are fresh GUIDs, so they never collide. Selection
							// is therefore matched through MppTrackerId instead of the key.
							var mppNode = wrNode.Nodes.Add(Guid.NewGuid().ToString(), mppTracker.MPPBezeichner);
							mppNode.Override.ColumnSet = ultraTree1.ColumnSettings.ColumnSets["ColumnSetVerschaltung"];
							mppNode.Cells[0].Value = mppTracker.MPPBezeichner;
							mppNode.Cells[0].Appearance.Image = validMpp.IsGreenIV() ? Images.GruenerHaken : validMpp.IsOrangeIV() ? Images.GelberHaken : Images.RotesX;
							mppNode.Tag = mppTracker;
							mppNode.Expanded = true;
							var mppselected = mppTracker.MppTrackerId.ToString() == selId.ToString();
							mppNode.Selected = mppselected;
						}
					}

				}

			}
			// Runs after every node is added, so the sizing sees the full tree.
			GuiConfig.SizeUltraTree(ultraTree1);
		}

		/// <summary>
		/// Draws the dimensioning-factor chart at the picture box's current Width and Height.
		/// </summary>
		private void wetBild(WrModel wrModel)
		{
			InverterValidation valid = new InverterValidation(wrModel, _allAreas.AreaList(wrModel.ConnectedModulAreaIDs));
			// Disposes the previous bitmap before replacing it, so repeated selections don't keep
			// old images alive.
			pictureBild.Image?.Dispose();
			pictureBild.Image = valid.PaintDimensionierungsfaktor(pictureBild.Width, pictureBild.Height, false);
		}

		private void SetColors()
		{
			panelLegende.BackColor = ProgramManagement.Gui.Colors.StripedTableAndBackgroundStatusPanel;
			panelGruen.BackColor = ProgramManagement.Gui.Colors.GreenFillColor;
			panelGelb.BackColor = ProgramManagement.Gui.Colors.YellowFillColor;
			panelRot.BackColor = ProgramManagement.Gui.Colors.RedFillColor;
		}
		private void wetStromVerteilung(WrModel wrModel)
		{
			InverterValidation valid = new InverterValidation(wrModel, _allAreas.AreaList(wrModel.ConnectedModulAreaIDs));
			pictureBoxWr.Image?.Dispose();
			pictureBoxWr.Image = valid.PaintStrom(pictureBoxWr.Width, pictureBoxWr.Height, false);
		}

		/// <summary>
		/// Wired to ultraButton2, whose DialogResult is OK.
		/// </summary>
		private void ultraButton1_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void OnNodeSelected(object sender, SelectEventArgs e)
		{
			if (ultraTree1.SelectedNodes.Count == 0)
			{
				return;
			}
			var node = ultraTree1.SelectedNodes[0];
			// A node has exactly one level, so exactly one of the three Dock.Fill panels stacked
			// in Panel2 becomes visible.
			var first = node.Level == 0;
			var second = node.Level == 1;
			var last = node.Level == 2;
			panelAnlage.Visible = first;
			panelVerschaltung.Visible = second;
			panelWr.Visible = last;
			if (first)
			{
				init1_pageInverter(node.Tag as WRVerschaltung);
			}
			if (second)
			{
				init2_pageInverter(node.Tag as WrModel);
			}
			if (last)
			{
				// A level-2 node's parent is always an inverter node, whose Tag InitPage1 set to
				// the WrModel.
				var inverter = node.Parent.Tag as WrModel;
				var wInverter = inverter.Data.Inverter;
				var mppTracker = node.Tag as MPPTrackerConfiguration;
				// The module area is taken from the tracker's first string only, so a tracker with
				// no strings shows an empty page, and one whose strings span several areas is checked
				// against the first area.
				if (!mppTracker.Data.Strings.Any())
				{
					panelWr.Controls.Clear();
					return;
				}
				var areaId = mppTracker.Data.Strings[0].Data.ModuleAreaID;
				var area = _allAreas.Area(areaId);
				var validationMppTracker = (ValidationMppTracker)_dicValidation[mppTracker];
				// node.Index is the tracker's position among its siblings, which equals its
				// ListOfMppTrackers index. MppWrapperListe must use the same order. OneMpp is true
				// only when the inverter has exactly one tracker.
				MppPruefungDTO pruef = new MppPruefungDTO
				{
					MppWrapper = wInverter.MppWrapperListe[node.Index],
					MPP = mppTracker,
					MaxDcCurrent = wInverter.MppWrapperListe[node.Index].MaxCurrent,
					MaxDcPower = wInverter.Data.DbInverter.MaxDC_Power,
					MaxDcVoltage = wInverter.Data.DbInverter.MaxInputVoltageDC,
					ULeer = validationMppTracker.GetULeerPruef,
					PvModuleModel = area.Data.PvModuleModel,
					AreaModel = area,
					OneMpp = (inverter.Data.ListOfMppTrackers.Count == 1)
				};
				init3_pwMpp(pruef, validationMppTracker);
			}
		}


		private void init3_pwMpp(MppPruefungDTO dtp, ValidationMppTracker valid)
		{
			panelWr.Controls.Clear();
			PruefungMPP pv = new PruefungMPP(dtp, valid);
			panelWr.Controls.Add(pv);

		}

		/// <summary>
		/// Fills the inverter page. The page is reused across selections, so every call must set
		/// row 0's height explicitly.
		/// </summary>
		private void init2_pageInverter(WrModel wrModel)
		{
			if (wrModel.IsHerstellerZalbeRa)
			{
				// Row 0 holds the current chart, which is collapsed for ZalbeRa inverters.
				tableLayoutPanel2.RowStyles[0].Height = 0;
			}
			else
			{
				// Restores the chart row after an inverter with IsHerstellerZalbeRa set has
				// collapsed it.
				tableLayoutPanel2.RowStyles[0].Height = 70;
			}
			wetStromVerteilung(wrModel);
			wetBild(wrModel);
			SetDesign(wrModel);
			SetColors();
		}

		/// <summary>
		/// For example, two areas with 20 and 10 modules give labelGenKr "30". labelMa turns green
		/// only when IsEqual matches Modulanzahl, and red otherwise.
		/// </summary>
		private void init1_pageInverter(WRVerschaltung wrVerschaltung)
		{
			var areaListe = _allAreas.AreaList(wrVerschaltung.ConnectedModulAreaIDs);
			var isEqual = areaListe.IsEqual(wrVerschaltung.Modulanzahl);

			labelMa.ForeColor = isEqual ? ProgramManagement.Gui.Colors.GreenFont : ProgramManagement.Gui.Colors.RedFont;
			labelMa.Text = string.Format(Infrastructure.Resources.Properties.Resources.RS_InsgesamtModuleAnzahl, wrVerschaltung.Modulanzahl, areaListe.GeneratorLeistungText(wrVerschaltung.VerschalteteModuleProModulfeld));
			labelGenKr.Text = areaListe.ModulAnzahl.ToString();
		}

		#endregion

		#region Methods: overridden (Dispose)

		/// <summary>
		/// Follows the designer pattern: managed components are released only when disposing is
		/// true, then the base class cleans up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Designer generated code

		/// <summary>
		/// Designer layout. The three detail panels share Panel2 with Dock.Fill, so visibility
		/// alone decides which one is shown. The column set key "ColumnSetVerschaltung" must match
		/// the string InitPage1 looks up. The placeholder nodes added here are removed by
		/// InitPage1's Nodes.Clear. AfterSelect is wired to OnNodeSelected, and HelpRequested is
		/// wired to the help handler.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.UltraTreeColumnSet columnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
			Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
			Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.UltraTreeColumnSet rootColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
			Infragistics.Win.UltraWinTree.UltraTreeNode nodeBinding1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			Infragistics.Win.UltraWinTree.UltraTreeNode treeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
			Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.ultraTree1 = new Infragistics.Win.UltraWinTree.UltraTree();
			this.panelVerschaltung = new System.Windows.Forms.Panel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.pictureBild = new System.Windows.Forms.PictureBox();
			this.pictureBoxWr = new System.Windows.Forms.PictureBox();
			this.ultraLabel24 = new System.Windows.Forms.Label();
			this.ultraLabel22 = new System.Windows.Forms.Label();
			this.ultraLabel20 = new System.Windows.Forms.Label();
			this.ultraLabel17 = new System.Windows.Forms.Label();
			this.labelGenLeistung = new System.Windows.Forms.Label();
			this.labelDimFakt = new System.Windows.Forms.Label();
			this.panelLegende = new System.Windows.Forms.Panel();
			this.panelRot = new System.Windows.Forms.Panel();
			this.labelLegende = new System.Windows.Forms.Label();
			this.labelSperrbereich = new System.Windows.Forms.Label();
			this.panelGelb = new System.Windows.Forms.Panel();
			this.labelToleranzbereich = new System.Windows.Forms.Label();
			this.labelAuslegungsbereich = new System.Windows.Forms.Label();
			this.panelGruen = new System.Windows.Forms.Panel();
			this.labelACW = new System.Windows.Forms.Label();
			this.labelACS = new System.Windows.Forms.Label();
			this.panelWr = new System.Windows.Forms.Panel();
			this.panelAnlage = new System.Windows.Forms.Panel();
			this.ultraLabel28 = new System.Windows.Forms.Label();
			this.labelGenKr = new System.Windows.Forms.Label();
			this.labelMa = new System.Windows.Forms.Label();
			this.labelMaBez = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.ultraButton1 = new System.Windows.Forms.Button();
			this.ultraButton2 = new System.Windows.Forms.Button();
			this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
			this.ultraLabel21 = new System.Windows.Forms.Label();
			this.picVerschiebe = new System.Windows.Forms.PictureBox();
			this.ultraLabel19 = new System.Windows.Forms.Label();
			this.ultraLabel18 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).BeginInit();
			this.panelVerschaltung.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBild)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWr)).BeginInit();
			this.panelLegende.SuspendLayout();
			this.panelAnlage.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel8.SuspendLayout();
			this.tableLayoutPanel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picVerschiebe)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Location = new System.Drawing.Point(3, 3);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.ultraTree1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.AutoScroll = true;
			this.splitContainer1.Panel2.AutoScrollMinSize = new System.Drawing.Size(630, 400);
			this.splitContainer1.Panel2.Controls.Add(this.panelVerschaltung);
			this.splitContainer1.Panel2.Controls.Add(this.panelWr);
			this.splitContainer1.Panel2.Controls.Add(this.panelAnlage);
			this.splitContainer1.Size = new System.Drawing.Size(839, 470);
			this.splitContainer1.SplitterDistance = 182;
			this.splitContainer1.TabIndex = 2;
			// 
			// ultraTree1
			// 
			appearance1.ForeColor = System.Drawing.Color.Black;
			this.ultraTree1.Appearance = appearance1;
			this.ultraTree1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraTree1.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
			this.ultraTree1.ColumnSettings.AllowLabelSizing = Infragistics.Win.UltraWinTree.LayoutSizing.None;
			this.ultraTree1.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTree1.ColumnSettings.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraTree1.ColumnSettings.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance48.BackColor = System.Drawing.Color.White;
			appearance48.BackColor2 = System.Drawing.Color.White;
			appearance48.BorderColor = System.Drawing.Color.White;
			appearance48.BorderColor2 = System.Drawing.Color.White;
			appearance48.BorderColor3DBase = System.Drawing.Color.White;
			appearance48.ForeColor = System.Drawing.Color.White;
			this.ultraTree1.ColumnSettings.ColumnHeaderAppearance = appearance48;
			columnSet1.AllowLabelSizing = Infragistics.Win.UltraWinTree.LayoutSizing.None;
			columnSet1.AllowLabelSpanSizing = Infragistics.Win.Layout.GridBagLayoutAllowSpanSizing.None;
			appearance50.BorderColor = System.Drawing.Color.Transparent;
			appearance50.ForeColor = System.Drawing.Color.Black;
			columnSet1.CellAppearance = appearance50;
			columnSet1.ColumnHeaderImageSize = new System.Drawing.Size(10, 10);
			appearance51.BackColor = System.Drawing.Color.Transparent;
			ultraTreeColumn1.ActiveCellAppearance = appearance51;
			ultraTreeColumn1.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.None;
			ultraTreeColumn1.Key = "ColumnVerschaltung";
			ultraTreeColumn1.LayoutInfo.AllowLabelSizing = Infragistics.Win.UltraWinTree.LayoutSizing.None;
			ultraTreeColumn1.LayoutInfo.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
			ultraTreeColumn1.LayoutInfo.LabelSpan = 0;
			ultraTreeColumn1.LayoutInfo.PreferredCellSize = new System.Drawing.Size(150, 14);
			ultraTreeColumn1.LayoutInfo.SpanX = 0;
			ultraTreeColumn1.LayoutInfo.SpanY = 0;
			columnSet1.Columns.Add(ultraTreeColumn1);
			columnSet1.Key = "ColumnSetVerschaltung";
			columnSet1.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
			this.ultraTree1.ColumnSettings.ColumnSets.Add(columnSet1);
			this.ultraTree1.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
			this.ultraTree1.ColumnSettings.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
			rootColumnSet1.AllowLabelSizing = Infragistics.Win.UltraWinTree.LayoutSizing.None;
			rootColumnSet1.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
			rootColumnSet1.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.Solid;
			rootColumnSet1.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
			rootColumnSet1.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTree1.ColumnSettings.RootColumnSet = rootColumnSet1;
			this.ultraTree1.ColumnSettings.ShowBandNodes = Infragistics.Win.UltraWinTree.ShowBandNodes.Always;
			this.ultraTree1.ColumnSettings.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTree1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTree1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.ultraTree1.FullRowSelect = true;
			this.ultraTree1.HideExpansionIndicators = Infragistics.Win.UltraWinTree.HideExpansionIndicators.Always;
			this.ultraTree1.HideSelection = false;
			this.ultraTree1.ImagePadding = 0;
			this.ultraTree1.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.ultraTree1.LeftImagesSize = new System.Drawing.Size(10, 10);
			this.ultraTree1.Location = new System.Drawing.Point(0, 0);
			this.ultraTree1.Name = "ultraTree1";
			this.ultraTree1.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
			this.ultraTree1.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Dotted;
			nodeBinding1.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Disabled;
			nodeBinding1.LeftImages.Add("R");
			treeNode1.Text = "Bezeichner";
			nodeBinding1.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            treeNode1});
			nodeBinding1.Text = "WR-Verschaltungen";
			this.ultraTree1.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            nodeBinding1});
			appearance64.ForeColor = System.Drawing.Color.Black;
			override1.ActiveNodeAppearance = appearance64;
			override1.BorderStyleNode = Infragistics.Win.UIElementBorderStyle.Solid;
			override1.ItemHeight = 14;
			override1.LabelEdit = Infragistics.Win.DefaultableBoolean.False;
			override1.NodeSpacingAfter = 0;
			override1.NodeSpacingBefore = 0;
			override1.ReserveCheckBoxSpace = Infragistics.Win.DefaultableBoolean.False;
			override1.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.False;
			appearance4.ForeColor = System.Drawing.Color.Black;
			override1.SelectedNodeAppearance = appearance4;
			this.ultraTree1.Override = override1;
			this.ultraTree1.Scrollable = Infragistics.Win.UltraWinTree.Scrollbar.Hide;
			this.ultraTree1.Size = new System.Drawing.Size(182, 470);
			this.ultraTree1.TabIndex = 3;
			this.ultraTree1.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.FreeForm;
			this.ultraTree1.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.OnNodeSelected);
			// 
			// panelVerschaltung
			// 
			this.panelVerschaltung.AutoScroll = true;
			this.panelVerschaltung.Controls.Add(this.tableLayoutPanel2);
			this.panelVerschaltung.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelVerschaltung.Location = new System.Drawing.Point(0, 0);
			this.panelVerschaltung.Name = "panelVerschaltung";
			this.panelVerschaltung.Size = new System.Drawing.Size(653, 470);
			this.panelVerschaltung.TabIndex = 0;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 3;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.5F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
			this.tableLayoutPanel2.Controls.Add(this.pictureBild, 2, 2);
			this.tableLayoutPanel2.Controls.Add(this.pictureBoxWr, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.ultraLabel24, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.ultraLabel22, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.ultraLabel20, 1, 3);
			this.tableLayoutPanel2.Controls.Add(this.ultraLabel17, 1, 4);
			this.tableLayoutPanel2.Controls.Add(this.labelGenLeistung, 2, 3);
			this.tableLayoutPanel2.Controls.Add(this.labelDimFakt, 2, 4);
			this.tableLayoutPanel2.Controls.Add(this.panelLegende, 2, 6);
			this.tableLayoutPanel2.Controls.Add(this.labelACW, 1, 5);
			this.tableLayoutPanel2.Controls.Add(this.labelACS, 2, 5);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 7;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(653, 470);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// pictureBild
			// 
			this.pictureBild.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBild.Location = new System.Drawing.Point(254, 93);
			this.pictureBild.Name = "pictureBild";
			this.pictureBild.Size = new System.Drawing.Size(396, 64);
			this.pictureBild.TabIndex = 17;
			this.pictureBild.TabStop = false;
			// 
			// pictureBoxWr
			// 
			this.pictureBoxWr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBoxWr.Location = new System.Drawing.Point(254, 3);
			this.pictureBoxWr.Name = "pictureBoxWr";
			this.pictureBoxWr.Size = new System.Drawing.Size(396, 64);
			this.pictureBoxWr.TabIndex = 15;
			this.pictureBoxWr.TabStop = false;
			// 
			// ultraLabel24
			// 
			this.ultraLabel24.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ultraLabel24.AutoSize = true;
			this.ultraLabel24.Location = new System.Drawing.Point(13, 28);
			this.ultraLabel24.Name = "ultraLabel24";
			this.ultraLabel24.Size = new System.Drawing.Size(50, 13);
			this.ultraLabel24.TabIndex = 4;
			this.ultraLabel24.Text = "[Strom A]";
			// 
			// ultraLabel22
			// 
			this.ultraLabel22.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ultraLabel22.AutoSize = true;
			this.ultraLabel22.Location = new System.Drawing.Point(13, 118);
			this.ultraLabel22.Name = "ultraLabel22";
			this.ultraLabel22.Size = new System.Drawing.Size(134, 13);
			this.ultraLabel22.TabIndex = 5;
			this.ultraLabel22.Text = "[Dimensionierungsfaktor %]";
			// 
			// ultraLabel20
			// 
			this.ultraLabel20.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ultraLabel20.AutoSize = true;
			this.ultraLabel20.Location = new System.Drawing.Point(13, 168);
			this.ultraLabel20.Name = "ultraLabel20";
			this.ultraLabel20.Size = new System.Drawing.Size(139, 13);
			this.ultraLabel20.TabIndex = 13;
			this.ultraLabel20.Text = "[PV-Generatorleistung kWp]";
			// 
			// ultraLabel17
			// 
			this.ultraLabel17.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ultraLabel17.AutoSize = true;
			this.ultraLabel17.Location = new System.Drawing.Point(13, 198);
			this.ultraLabel17.Name = "ultraLabel17";
			this.ultraLabel17.Size = new System.Drawing.Size(147, 13);
			this.ultraLabel17.TabIndex = 14;
			this.ultraLabel17.Text = "[AC-Scheinleistung max. kVA]";
			// 
			// labelGenLeistung
			// 
			this.labelGenLeistung.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelGenLeistung.AutoSize = true;
			this.labelGenLeistung.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelGenLeistung.Location = new System.Drawing.Point(254, 168);
			this.labelGenLeistung.Name = "labelGenLeistung";
			this.labelGenLeistung.Size = new System.Drawing.Size(53, 13);
			this.labelGenLeistung.TabIndex = 18;
			this.labelGenLeistung.Text = "Wechsel...";
			// 
			// labelDimFakt
			// 
			this.labelDimFakt.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelDimFakt.AutoSize = true;
			this.labelDimFakt.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelDimFakt.Location = new System.Drawing.Point(254, 198);
			this.labelDimFakt.Name = "labelDimFakt";
			this.labelDimFakt.Size = new System.Drawing.Size(53, 13);
			this.labelDimFakt.TabIndex = 19;
			this.labelDimFakt.Text = "Wechsel...";
			// 
			// panelLegende
			// 
			this.panelLegende.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panelLegende.BackColor = System.Drawing.Color.Transparent;
			this.panelLegende.Controls.Add(this.panelRot);
			this.panelLegende.Controls.Add(this.labelLegende);
			this.panelLegende.Controls.Add(this.labelSperrbereich);
			this.panelLegende.Controls.Add(this.panelGelb);
			this.panelLegende.Controls.Add(this.labelToleranzbereich);
			this.panelLegende.Controls.Add(this.labelAuslegungsbereich);
			this.panelLegende.Controls.Add(this.panelGruen);
			this.panelLegende.Location = new System.Drawing.Point(461, 253);
			this.panelLegende.Name = "panelLegende";
			this.panelLegende.Size = new System.Drawing.Size(189, 43);
			this.panelLegende.TabIndex = 37;
			// 
			// panelRot
			// 
			this.panelRot.Location = new System.Drawing.Point(57, 28);
			this.panelRot.Name = "panelRot";
			this.panelRot.Size = new System.Drawing.Size(12, 13);
			this.panelRot.TabIndex = 4;
			// 
			// labelLegende
			// 
			this.labelLegende.AutoSize = true;
			this.labelLegende.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelLegende.Location = new System.Drawing.Point(3, 2);
			this.labelLegende.Name = "labelLegende";
			this.labelLegende.Size = new System.Drawing.Size(52, 13);
			this.labelLegende.TabIndex = 6;
			this.labelLegende.Text = "Toleranz";
			// 
			// labelSperrbereich
			// 
			this.labelSperrbereich.AutoSize = true;
			this.labelSperrbereich.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelSperrbereich.Location = new System.Drawing.Point(75, 28);
			this.labelSperrbereich.Name = "labelSperrbereich";
			this.labelSperrbereich.Size = new System.Drawing.Size(67, 13);
			this.labelSperrbereich.TabIndex = 5;
			this.labelSperrbereich.Text = "Sperrbereich";
			// 
			// panelGelb
			// 
			this.panelGelb.Location = new System.Drawing.Point(57, 15);
			this.panelGelb.Name = "panelGelb";
			this.panelGelb.Size = new System.Drawing.Size(12, 13);
			this.panelGelb.TabIndex = 2;
			// 
			// labelToleranzbereich
			// 
			this.labelToleranzbereich.AutoSize = true;
			this.labelToleranzbereich.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelToleranzbereich.Location = new System.Drawing.Point(75, 15);
			this.labelToleranzbereich.Name = "labelToleranzbereich";
			this.labelToleranzbereich.Size = new System.Drawing.Size(83, 13);
			this.labelToleranzbereich.TabIndex = 3;
			this.labelToleranzbereich.Text = "Auslegungsbereich";
			// 
			// labelAuslegungsbereich
			// 
			this.labelAuslegungsbereich.AutoSize = true;
			this.labelAuslegungsbereich.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelAuslegungsbereich.Location = new System.Drawing.Point(75, 2);
			this.labelAuslegungsbereich.Name = "labelAuslegungsbereich";
			this.labelAuslegungsbereich.Size = new System.Drawing.Size(97, 13);
			this.labelAuslegungsbereich.TabIndex = 1;
			this.labelAuslegungsbereich.Text = "Bereich überschritten";
			// 
			// panelGruen
			// 
			this.panelGruen.Location = new System.Drawing.Point(57, 2);
			this.panelGruen.Name = "panelGruen";
			this.panelGruen.Size = new System.Drawing.Size(12, 13);
			this.panelGruen.TabIndex = 0;
			// 
			// labelACW
			// 
			this.labelACW.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelACW.AutoSize = true;
			this.labelACW.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelACW.Location = new System.Drawing.Point(13, 228);
			this.labelACW.Name = "labelACW";
			this.labelACW.Size = new System.Drawing.Size(163, 13);
			this.labelACW.TabIndex = 38;
			this.labelACW.Text = "[AC-Wirkleistung kW (cosPhi=x)]";
			// 
			// labelACS
			// 
			this.labelACS.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelACS.AutoSize = true;
			this.labelACS.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelACS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelACS.Location = new System.Drawing.Point(254, 228);
			this.labelACS.Name = "labelACS";
			this.labelACS.Size = new System.Drawing.Size(53, 13);
			this.labelACS.TabIndex = 39;
			this.labelACS.Text = "Wechsel...";
			// 
			// panelWr
			// 
			this.panelWr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelWr.Location = new System.Drawing.Point(0, 0);
			this.panelWr.Name = "panelWr";
			this.panelWr.Size = new System.Drawing.Size(653, 470);
			this.panelWr.TabIndex = 2;
			// 
			// panelAnlage
			// 
			this.panelAnlage.Controls.Add(this.ultraLabel28);
			this.panelAnlage.Controls.Add(this.labelGenKr);
			this.panelAnlage.Controls.Add(this.labelMa);
			this.panelAnlage.Controls.Add(this.labelMaBez);
			this.panelAnlage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelAnlage.Location = new System.Drawing.Point(0, 0);
			this.panelAnlage.Name = "panelAnlage";
			this.panelAnlage.Size = new System.Drawing.Size(653, 470);
			this.panelAnlage.TabIndex = 3;
			// 
			// ultraLabel28
			// 
			this.ultraLabel28.AutoSize = true;
			this.ultraLabel28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.ultraLabel28.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel28.Location = new System.Drawing.Point(13, 15);
			this.ultraLabel28.Name = "ultraLabel28";
			this.ultraLabel28.Size = new System.Drawing.Size(119, 13);
			this.ultraLabel28.TabIndex = 9;
			this.ultraLabel28.Text = "Modulanzahl der Fläche";
			// 
			// labelGenKr
			// 
			this.labelGenKr.AutoSize = true;
			this.labelGenKr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.labelGenKr.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelGenKr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelGenKr.Location = new System.Drawing.Point(203, 15);
			this.labelGenKr.Name = "labelGenKr";
			this.labelGenKr.Size = new System.Drawing.Size(96, 13);
			this.labelGenKr.TabIndex = 8;
			this.labelGenKr.Text = "[PV-Generatorleistung]";
			// 
			// labelMa
			// 
			this.labelMa.AutoSize = true;
			this.labelMa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.labelMa.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelMa.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelMa.Location = new System.Drawing.Point(202, 41);
			this.labelMa.Name = "labelMa";
			this.labelMa.Size = new System.Drawing.Size(91, 13);
			this.labelMa.TabIndex = 7;
			this.labelMa.Text = "[Text insgesamt]";
			// 
			// labelMaBez
			// 
			this.labelMaBez.AutoSize = true;
			this.labelMaBez.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.labelMaBez.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelMaBez.Location = new System.Drawing.Point(13, 41);
			this.labelMaBez.Name = "labelMaBez";
			this.labelMaBez.Size = new System.Drawing.Size(150, 13);
			this.labelMaBez.TabIndex = 6;
			this.labelMaBez.Text = "Modulanzahl der Verschaltung";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel8, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(845, 512);
			this.tableLayoutPanel1.TabIndex = 2;
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.ultraButton1);
			this.panel8.Controls.Add(this.ultraButton2);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel8.Location = new System.Drawing.Point(3, 479);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(839, 30);
			this.panel8.TabIndex = 1;
			// 
			// ultraButton1
			// 
			this.ultraButton1.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.ultraButton1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton1.Image = Images.help;
			this.ultraButton1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraButton1.Location = new System.Drawing.Point(713, 3);
			this.ultraButton1.Margin = new System.Windows.Forms.Padding(4);
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.Size = new System.Drawing.Size(30, 25);
			this.ultraButton1.TabIndex = 1;
			this.ultraButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ultraButton1.UseVisualStyleBackColor = true;
			this.ultraButton1.Click += new System.EventHandler(this.pictureBoxWr_Click);
			// 
			// ultraButton2
			// 
			this.ultraButton2.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.ultraButton2.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButton2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ultraButton2.Location = new System.Drawing.Point(750, 3);
			this.ultraButton2.Name = "ultraButton2";
			this.ultraButton2.Size = new System.Drawing.Size(80, 25);
			this.ultraButton2.TabIndex = 0;
			this.ultraButton2.Text = "Fertig";
			this.ultraButton2.UseVisualStyleBackColor = true;
			this.ultraButton2.Click += new System.EventHandler(this.ultraButton1_Click);
			// 
			// tableLayoutPanel7
			// 
			this.tableLayoutPanel7.ColumnCount = 3;
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.5F));
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
			this.tableLayoutPanel7.Controls.Add(this.ultraLabel21, 1, 0);
			this.tableLayoutPanel7.Controls.Add(this.picVerschiebe, 2, 0);
			this.tableLayoutPanel7.Controls.Add(this.ultraLabel19, 1, 1);
			this.tableLayoutPanel7.Controls.Add(this.ultraLabel18, 1, 2);
			this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel7.Name = "tableLayoutPanel7";
			this.tableLayoutPanel7.RowCount = 7;
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel7.Size = new System.Drawing.Size(559, 276);
			this.tableLayoutPanel7.TabIndex = 1;
			// 
			// ultraLabel21
			// 
			this.ultraLabel21.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ultraLabel21.AutoSize = true;
			this.ultraLabel21.Location = new System.Drawing.Point(23, 18);
			this.ultraLabel21.Name = "ultraLabel21";
			this.ultraLabel21.Size = new System.Drawing.Size(138, 13);
			this.ultraLabel21.TabIndex = 0;
			this.ultraLabel21.Text = "[Spannung MPP-Tracker V]";
			// 
			// picVerschiebe
			// 
			this.picVerschiebe.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picVerschiebe.Location = new System.Drawing.Point(225, 3);
			this.picVerschiebe.Name = "picVerschiebe";
			this.picVerschiebe.Size = new System.Drawing.Size(331, 44);
			this.picVerschiebe.TabIndex = 8;
			this.picVerschiebe.TabStop = false;
			// 
			// ultraLabel19
			// 
			this.ultraLabel19.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ultraLabel19.AutoSize = true;
			this.ultraLabel19.Location = new System.Drawing.Point(23, 68);
			this.ultraLabel19.Name = "ultraLabel19";
			this.ultraLabel19.Size = new System.Drawing.Size(100, 13);
			this.ultraLabel19.TabIndex = 9;
			this.ultraLabel19.Text = "[AC-Wirkleistung]";
			// 
			// ultraLabel18
			// 
			this.ultraLabel18.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ultraLabel18.AutoSize = true;
			this.ultraLabel18.Location = new System.Drawing.Point(23, 108);
			this.ultraLabel18.Name = "ultraLabel18";
			this.ultraLabel18.Size = new System.Drawing.Size(138, 13);
			this.ultraLabel18.TabIndex = 10;
			this.ultraLabel18.Text = "[AC-Scheinleistung max. kVA]";
			// 
			// FormVSUeberpruefung
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(845, 512);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormVSUeberpruefung";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Anlagenprüfung";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.Ueberpruefung_HelpRequested);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).EndInit();
			this.panelVerschaltung.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBild)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWr)).EndInit();
			this.panelLegende.ResumeLayout(false);
			this.panelLegende.PerformLayout();
			this.panelAnlage.ResumeLayout(false);
			this.panelAnlage.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.tableLayoutPanel7.ResumeLayout(false);
			this.tableLayoutPanel7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picVerschiebe)).EndInit();
			this.ResumeLayout(false);

        }

		#endregion
	}
}
