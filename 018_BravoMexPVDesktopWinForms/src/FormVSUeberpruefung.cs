/*
 * Shows a check of the project's inverter connections as a three-level tree: each connection
 * becomes a root node, each inverter in it a child node, and each of that inverter's MPP trackers
 * a grandchild. Every node gets a status icon. The constructor builds the validation objects for
 * the inverter and tracker nodes once, while filling the tree, and stores them in a dictionary
 * keyed by the model object. Selecting a node shows one of three panels, chosen by the node's
 * level, and fills it from the node's Tag and the stored validation. The inverter panel gets
 * charts, icons and values; the MPP panel hosts a PruefungMPP control.
 */
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.Inverter;
using QuareTix.PV.Main.ProgramConfiguration;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common.Helper;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.CalculationModule;
using BravoMex.PV.Tools.InverterConfiguration;

namespace BravoMex.PV.Desktop.WinForms
{
	using ProjectModel = BravoMex.PV.Models.ProjectModel;
	using InverterValidation = QuareTix.PV.Main.Inverter.InverterValidation;
	/// <summary>
	/// Zeigt eine Überprüfung der Wechselrichterverschaltungen für die im Projekt vorhandenen Wechselrichter an.
	/// </summary>
	public partial class FormVSUeberpruefung : Form
	{
		/// <summary>
		/// Maps each WrModel to its ValidationWr and each MPPTrackerConfiguration to its
		/// ValidationMppTracker. It is filled only by UWrTreeInit and read later with casts. Add
		/// throws if the same object is met twice, and a lookup of an object that was never added
		/// throws KeyNotFoundException.
		/// </summary>
		private readonly Dictionary<object, object> validations;
		/// <summary>
		/// Full list of module areas passed in. AreaList narrows it to a connection's areas, and
		/// Area or FirstOrDefault finds a single area by id.
		/// </summary>
		private readonly ModuleAreaList moduleAreaList;

		/// <summary>
		/// Initializes a new instance of the <see cref="FormVSUeberpruefung"/> class.
		/// </summary>
		public FormVSUeberpruefung(WRVerschaltungen input, Guid selId, ModuleAreaList areaListe)
		{
			// Must run first: the GuiConfig call and the BackColor lines below touch controls the
			// designer code creates.
			InitializeComponent();
			GuiConfig.Instance.ConfigureControls(this);

			// Created before UWrTreeInit, which adds to it.
			validations = new Dictionary<object, object>();
			wrPanel.BackColor = ProgramManagement.Gui.Colors.BackGround;
			wrGrid.BackColor = ProgramManagement.Gui.Colors.BackGround;
			mppTrackerPanel.BackColor = ProgramManagement.Gui.Colors.BackGround;

			// Assigned before UWrTreeInit, since building the tree and its validations reads it.
			moduleAreaList = areaListe;
			UWrTreeInit(input, selId);
			new StatisticsTracker().TrackView(nameof(FormVSUeberpruefung));

			// Replaces designer placeholder texts with resource strings. label3, label4, label13,
			// label15 and maxleistungslabel are left as placeholders until a node is selected.
			SetzeTexte();
		}

		private void SetzeTexte()
		{
			this.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Anlagenpruefung;

			hilfeBtn.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Schliessen;
			label10.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_PVGeneratorleistung_kWp;
			imLabelWert.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_StromMPPTracker;
			maxGenLabelWert.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_LeistungDesMPPTrackers;
			imLabel.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Strom_A;
			maxGenLabel.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_DimensionierungsfaktorInProzent;
			label20.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_DC_Leistung_kW;
			label2.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_ModulanzahlDerFlaeche;
			label17.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Legende + ":";
			label11.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_ACScheinleistungMax_kVA;
			label16.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_SpannungMPPTracker_V;
			label1.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_ModulanzahlDerVerschaltung;
			acLabel.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_ACWirkleistung_kW_cosPhi;
			label14.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Auslegungsbereich;
			label12.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Toleranzbereich;
			label18.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Abregelungsbereich;
			label19.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Verbotsbereich;
		}

		#region Help
		/// <summary>
		/// The button and the F1 handler below open the same help topic.
		/// </summary>
		private void HilfeBtnClick(object sender, EventArgs e)
		{
			new HelpController().ShowHelp(HelpIDs.Inverter_ConfigurationCheck);
		}

		private void FormVSUeberpruefungHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			new HelpController().ShowHelp(HelpIDs.Inverter_ConfigurationCheck);
		}
		#endregion

		/// <summary>
		/// Fills the value labels of the inverter panel. The areas are narrowed to those connected
		/// to this inverter. The displacement factor from the project's AC grid data labels acLabel
		/// and feeds WirkleistungInKW. MaxAC_Power is divided by 1000 and rounded to two places, so
		/// 25000 shows as 25.
		/// </summary>
		private void FillWrLabels(WrModel model)
		{
			ModuleAreaList areas = moduleAreaList.AreaList(model.ConnectedModulAreaIDs);
			double verschiebefaktor = ProjectController.ProjectModel.AcGridModel.Data.Verschiebefaktor.Value;

			acLabel.Text = string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.RS_ACWirkleistung, verschiebefaktor.Round(1));

			label15.Text = (model.Data.Inverter.Data.DbInverter.MaxAC_Power / 1000d).Round(2).ToString();

			maxleistungslabel.Text = model.Data.Inverter.WirkleistungInKW(verschiebefaktor).Round(2).ToString();

			label13.Text = areas.GeneratorLeistung(model.VerschalteteModuleProModulfeld).Round(2).ToString();
		}

		/// <summary>
		/// Initialisiert den linken UltraTree.
		/// </summary>
		/// <param name="verschaltungen"></param>
		/// <param name="selId"></param>
		private void UWrTreeInit(WRVerschaltungen verschaltungen, Guid selId)
		{
			// Rebuilds the tree from scratch.
			uWrTree.Nodes.Clear();
			uWrTree.Override.SelectionType = SelectType.Default;

			// Alle WRB anzeigen
			foreach (WRVerschaltung vs in verschaltungen)
			{
				// These settings are inside the loop, so with an empty connection list the tree
				// keeps the designer's override settings.
				uWrTree.Override.BorderStyleNode = UIElementBorderStyle.Solid;
				uWrTree.Override.NodeAppearance.BorderColor = Color.Transparent;

				uWrTree.Override.ItemHeight = 20;

				// selId may be an area id, an inverter configuration guid or a tracker id. Each
				// level compares it with its own id, so the root is selected when selId is one of
				// its areas.
				bool selected = vs.ConnectedModulAreaIDs.Contains(selId);
				ModuleAreaList areas = moduleAreaList.AreaList(vs.ConnectedModulAreaIDs);
				// The root icon is a green tick when the areas' module count matches the
				// connection's Modulanzahl, otherwise a red X.
				bool vermessungEqual = areas.IsEqual(vs.Modulanzahl);

				string parentText = areas.Bezeichnung;
				// The node key is the first connected area id, so every connection needs at least
				// one; an empty id list throws here.
				UltraTreeNode root = uWrTree.Nodes.Add(vs.ConnectedModulAreaIDs[0].ToString(), parentText);
				root.Override.ColumnSet = uWrTree.ColumnSettings.ColumnSets["STD"];
				root.Cells[0].Value = parentText;
				root.Expanded = true;
				root.Cells[0].Appearance.Image = vermessungEqual ? Images.GruenerHaken : Images.RotesX;
				root.Tag = vs;
				root.Selected = selected;

				ProjectModel project = ProjectController.ProjectModel;

				foreach (WrModel wrModel in vs)
				{
					// Test points are computed per inverter and passed to the colour checks below.
					Dictionary<Guid, PruefstellenResultsDTO> pruef = GetPruefstellen(wrModel, project);
					ValidationWr validationWr = ValidationFactory.GetValidationWr(wrModel, moduleAreaList.AreaList(wrModel.ConnectedModulAreaIDs), project);
					validations.Add(wrModel, validationWr);
					UltraTreeNode wr = root.Nodes.Add(wrModel.Data.InverterConfigurationGuid.ToString(), wrModel.Data.Inverter.Data.DbInverter.Name);
					wr.Override.ColumnSet = uWrTree.ColumnSettings.ColumnSets["STD"];
					wr.Cells[0].Value = wrModel.Data.Inverter.Data.DbInverter.Name;

					// The first check that passes picks the icon: green, then yellow, then orange
					// warning, else red X.
					wr.Cells[0].Appearance.Image = validationWr.IsWrGreen(project, pruef) ? Images.GruenerHaken : validationWr.IsWrYellow(project, pruef) ? Images.GelberHaken : validationWr.IsWrOrange(project, pruef) ? Images.meldungen_warnung : Images.RotesX;
					wr.Tag = wrModel;
					wr.Expanded = true;
					bool selectedWr = selId == (wrModel.Data.InverterConfigurationGuid);
					wr.Selected = selectedWr;

					foreach (MPPTrackerConfiguration mppTracker in wrModel.Data.ListOfMppTrackers)
					{
						ValidationMppTracker validationMppTracker = ValidationFactory.GetMPPTrackerValidation(wrModel, mppTracker, moduleAreaList, project, pruef);
						validations.Add(mppTracker, validationMppTracker);
						// The key is a fresh Guid, so selection handling cannot find a tracker by
						// key. It relies on the node's Tag and its Index, which follows the order
						// of ListOfMppTrackers.
						UltraTreeNode mppTrackerNode = wr.Nodes.Add(Guid.NewGuid().ToString(), mppTracker.MPPBezeichner);
						mppTrackerNode.Override.ColumnSet = uWrTree.ColumnSettings.ColumnSets["STD"];
						mppTrackerNode.Cells[0].Value = mppTracker.MPPBezeichner;

						mppTrackerNode.Cells[0].Appearance.Image = validationMppTracker.IsGreenIV() ? Images.GruenerHaken : validationMppTracker.IsYellowIV() ? Images.GelberHaken : validationMppTracker.IsOrange() ? Images.meldungen_warnung : Images.RotesX;

						mppTrackerNode.Tag = mppTracker;
						mppTrackerNode.Expanded = true;
						// Compared as strings.
						bool selectedMPP = mppTracker.MppTrackerId.ToString() == selId.ToString();
						mppTrackerNode.Selected = selectedMPP;
					}
				}
			}
			// Sized only after every node is added, so the size covers the full tree.
			GuiConfig.SizeUltraTree(uWrTree);
		}

		/// <summary>
		/// Builds test-point results for each area connected to the inverter, keyed by area id.
		/// Each DTO combines the project's connection limits, the area's mounting situation and
		/// module, and the project temperatures. An id not found in moduleAreaList gives a null
		/// area and throws; a repeated id makes Add throw.
		/// </summary>
		private Dictionary<Guid, PruefstellenResultsDTO> GetPruefstellen(WrModel wrb, ProjectModel pModel)
		{
			VerschaltungsGrenzen inverterBle = pModel.AllInverterModel.Verschaltungsgrenzen;
			Dictionary<Guid, PruefstellenResultsDTO> prueflist = new Dictionary<Guid, PruefstellenResultsDTO>();

			var moduleAreaGuids = wrb.ConnectedModulAreaIDs;

			foreach (Guid areaGuid in moduleAreaGuids)
			{
				ModuleAreaModel area = moduleAreaList.FirstOrDefault(x => x.Data.Id.Equals(areaGuid));
				NecTemperatures necTemps = new NecTemperatures(pModel);
				PruefstellenDTO dto = new PruefstellenDTO
				{
					Einbausituation = area.UsedEinbausituation,
					PvModuleModel = area.Data.PvModuleModel,
					GLeer = inverterBle.GLeerU.Value,
					GMax = inverterBle.GMaxMppU.Value,
					GMin = inverterBle.GMinMppU.Value,
					TLeer = necTemps.TLeerlauf,
					TMax = necTemps.TMax,
					TMin = necTemps.TMin, 
				};
				prueflist.Add(areaGuid, CalculatePruefstellen.Instance.Calculate(dto));
			}
			return prueflist;
		}

		/// <summary>
		/// Paints the sizing-factor chart at the picture box's current size. Its icon is green when
		/// both relative power limits are valid, yellow when neither absolute limit is violated,
		/// otherwise a warning.
		/// </summary>
		private void UWrImage(WrModel wrb)
		{
			Bitmap dimensionierung = new InverterValidation(wrb, moduleAreaList.AreaList(wrb.ConnectedModulAreaIDs)).PaintDimensionierungsfaktor(WrImageDimFaktor.Width, WrImageDimFaktor.Height, false);

			ImageHelper.SetPictureBoxImage(WrImageDimFaktor, dimensionierung);

			ValidationWr val = ((ValidationWr)validations[wrb]);
			Bitmap i = val.RelMaxLeistungsGrenzeGueltig && val.RelMinLeistungsGrenzeGueltig ? Images.GruenerHaken : (!val.AbsMaxLeistungsGrenzeVerletzt && !val.AbsMinLeistungsGrenzeVerletzt) ? Images.GelberHaken : Images.meldungen_warnung;
			ImageHelper.SetPictureBoxImage(WrImageInverterPowerMpp, i);
		}

		/// <summary>
		/// Paints the power chart. The DC-power icon is yellow only when the max DC limit is
		/// violated, otherwise green.
		/// </summary>
		private void WrImage(WrModel wrb)
		{
			Bitmap i = new InverterValidation(wrb, moduleAreaList.AreaList(wrb.ConnectedModulAreaIDs)).PaintLeistung(WrImageInverterPower.Width, WrImageInverterPower.Height, false);
			ImageHelper.SetPictureBoxImage(WrImageInverterPower, i);

			Bitmap x = ((ValidationWr)validations[wrb]).MaxDcLeistungsGrenzeVerletzt ? Images.GelberHaken : Images.GruenerHaken;
			ImageHelper.SetPictureBoxImage(WrImageDCLeistung, x);
		}

		/// <summary>
		/// Colours the four legend swatches (design, tolerance, curtailment and forbidden range)
		/// from the GUI palette: green, yellow, red and dark red.
		/// </summary>
		private void KwhLegende()
		{
			auslegungspanel.BackColor = ProgramManagement.Gui.Colors.GreenFillColor;
			tolbereichpanel.BackColor = ProgramManagement.Gui.Colors.YellowFillColor;
			abregelpanel.BackColor = ProgramManagement.Gui.Colors.RedFillColor;
			verbotspanel.BackColor = ProgramManagement.Gui.Colors.DarkRedFillColor;
			legende.BackColor = ProgramManagement.Gui.Colors.StripedTableAndBackgroundStatusPanel;
		}

		/// <summary>
		/// Test points are computed again here instead of reusing those from tree building. The
		/// icon is green if the relative max current is valid, yellow if the absolute max current
		/// is not violated, a warning if the short-circuit limit is not violated, else red X.
		/// </summary>
		private void WrAmpereGenImage(WrModel wrb)
		{
			Bitmap i = new InverterValidation(wrb, moduleAreaList.AreaList(wrb.ConnectedModulAreaIDs)).PaintStrom(WrImageInverterStrom.Width, WrImageInverterStrom.Height, false);
			ImageHelper.SetPictureBoxImage(WrImageInverterStrom, i);

			ProjectModel project = ProjectController.ProjectModel;
			Dictionary<Guid, PruefstellenResultsDTO> pruef = GetPruefstellen(wrb, project);

			ValidationWr val = ((ValidationWr)validations[wrb]);
			Bitmap x = val.RelMaxStromGueltig(project, pruef) ? Images.GruenerHaken : !val.AbsMaxStromVerletzt(project, pruef) ? Images.GelberHaken : !val.AbsMaxKurzschlussStromVerletzt(project, pruef) ? Images.meldungen_warnung : Images.RotesX;
			ImageHelper.SetPictureBoxImage(WrImageACStrom, x);
		}

		private void SchliessenBtnClick(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The three panels are docked Fill in the same container. Exactly one is made visible,
		/// chosen by the node level: 0 for a connection, 1 for an inverter, 2 for a tracker.
		/// </summary>
		private void UWrTreeAfterNodeSelect(object sender, SelectEventArgs e)
		{
			if (uWrTree.SelectedNodes.Count == 0)
			{
				return;
			}
			UltraTreeNode uTreeNode = uWrTree.SelectedNodes[0];
			bool rootNodeSelected = uTreeNode.Level == 0;
			bool wrNodeSelected = uTreeNode.Level == 1;
			bool mppNodeSelected = uTreeNode.Level == 2;
			wrPanel.Visible = rootNodeSelected;
			wrGrid.Visible = wrNodeSelected;
			mppTrackerPanel.Visible = mppNodeSelected;

			if (rootNodeSelected)
			{
				FillWrVerschaltungPanel(uTreeNode.Tag as WRVerschaltung);
			}

			if (wrNodeSelected)
			{
				SetWRGridData(uTreeNode.Tag as WrModel);
			}

			if (mppNodeSelected)
			{
				// A tracker node's parent is always an inverter node, whose Tag is a WrModel.
				WrModel wrb = uTreeNode.Parent.Tag as WrModel;
				InverterWrapper inv = wrb.Data.Inverter;

				var mppTracker = uTreeNode.Tag as MPPTrackerConfiguration;
				// Only the first string's module area is used to look up the PV module; a tracker
				// with no strings shows an empty panel, and a missing area throws.
				if (!mppTracker.Data.Strings.Any())
				{
					mppTrackerPanel.Controls.Clear();
					return;
				}
				var sGuid = mppTracker.Data.Strings[0].Data.ModuleAreaID;
				var area = moduleAreaList.Area(sGuid);

				var val = (ValidationMppTracker)validations[mppTracker];

				// The node index picks the wrapper matching the tracker: the third tracker node,
				// index 2, uses MppWrapperListe[2]. OneMpp is true when the inverter has exactly
				// one tracker.
				MppPruefungDTO dto = new MppPruefungDTO
				{
					MppWrapper = inv.MppWrapperListe[uTreeNode.Index],
					MPP = mppTracker,
					MaxDcCurrent = inv.MppWrapperListe[uTreeNode.Index].MaxCurrent,
					MaxDcShortCircuitCurrent = inv.MppWrapperListe[uTreeNode.Index].MaxShortCircuitCurrent,
					MaxDcPower = inv.Data.DbInverter.MaxDC_Power,
					MaxDcVoltage = inv.Data.DbInverter.MaxInputVoltageDC,
					ULeer = val.GetULeerPruef,
					PvModuleModel = area.Data.PvModuleModel,
					AreaModel = area,
					OneMpp = wrb.Data.ListOfMppTrackers.Count == 1,
				};

				FillMppPruefungPanel(dto, val);
			}
		}

		private void FillMppPruefungPanel(MppPruefungDTO dto, ValidationMppTracker val)
		{
			// Cleared first so the panel holds only the control for the current tracker.
			mppTrackerPanel.Controls.Clear();
			PruefungMPP pruefungMPP = new PruefungMPP(dto, val)
			{
				Dock = DockStyle.Fill,
			};
			mppTrackerPanel.Controls.Add(pruefungMPP);
		}

		private void SetWRGridData(WrModel model)
		{
			// Row 0 holds the current icon, label and chart; height 0 hides it. Because the height
			// persists across selections, every other inverter must reset it to 70.
			if (model.IsHerstellerZalbeRa)
			{
				// For ZalbeRa the current row is collapsed to height 0.
				tableWr.RowStyles[0].Height = 0;
			}
			else
			{
				tableWr.RowStyles[0].Height = 70;
			}

			// The current chart is painted even when its row is hidden.
			WrAmpereGenImage(model);
			UWrImage(model);
			WrImage(model);
			FillWrLabels(model);
			KwhLegende();
		}

		private void FillWrVerschaltungPanel(WRVerschaltung verschaltung)
		{
			// label3 turns green or red using the same module-count comparison as the root icon.
			// label4 shows the total module count of the connection's areas.
			var area = moduleAreaList.AreaList(verschaltung.ConnectedModulAreaIDs);
			var vermessungEqual = area.IsEqual(verschaltung.Modulanzahl);

			label3.ForeColor = vermessungEqual
								? ProgramManagement.Gui.Colors.GreenFont
								: ProgramManagement.Gui.Colors.RedFont;

			label3.Text = string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.Wrb_Ueberpruefung, verschaltung.Modulanzahl, area.GeneratorLeistungText(verschaltung.VerschalteteModuleProModulfeld));

			label4.Text = area.ModulAnzahl.ToString();
		}

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container when called from Dispose(), then lets
			// the base form release its controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
