/*
 * Shows a page for entering cable data of a PV plant per inverter and MPP tracker, works out cable
 * losses and shows a circuit diagram of the selected inverter as a PDF. LoadPage builds a
 * CableController from the current project and five cable sub-controls, then LoadCablePage selects
 * the first inverter and first MPP tracker, fills the tree and the editors, and refreshes
 * everything. User edits come back through the public SetUserInput methods, which write editor
 * values into the selected cable models and call AdjustAccordingToChangedInputs to refresh only
 * the touched sections, the loss labels and the diagram. The flag bIsNotInitialising is the shared
 * guard: while it is true, those methods and the tree handlers return at once, so filling controls
 * from code does not write back into the models. A copy buffer lets the cable data of one inverter
 * be pasted onto another.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Forms.Helper;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Cable;
using QuareTix.PV.Main.WorkflowManager;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using PdfiumViewer;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.GUI.Compositors.Plans.Controller;
using BravoMex.PV.GUI.UserControls;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using BravoMex.PV.Models.CableCalculations;

namespace BravoMex.PV.GUI
{
	/// <summary>
	/// Page holding the cable tree, the loss mode switch, the stacked cable editors and the PDF
	/// circuit diagram.
	/// </summary>
	public class ucCable : Page
	{
		/// <summary>
		/// Snapshot taken by CopyRow and applied by PasteRow; stays null until something is copied,
		/// so paste does nothing before that.
		/// </summary>
		private CablesPerInverterModel CablesPerInverterModel_Copy;
		private ucCableAc CableAcGui;
		private ucCableAcAll CableAcAllGui;
		private ucCableMPPTracker CableMppGui;
		private ucCableDc CableDcGui;
		private ucCableString CableStringGui;
		/// <summary>
		/// When true, the SetUserInput methods, AdjustAccordingToChangedInputs and the tree select
		/// handlers return early; it is set around every block that fills controls from code.
		/// </summary>
		private bool bIsNotInitialising;
		private CableController CableController;
		/// <summary>
		/// Caption prefixes for the two loss labels, each ending in a newline so the loss values
		/// appear on their own line.
		/// </summary>
		private string strCaptionVerlusteAlleWR;
		private string strCaptionVerlusteAusgewählterWR;
		private PdfViewer CircuitDiagramPdfViewer;
		/// <summary>
		/// Node that was selected before the current tree click, stored by BeforeSelect and used by
		/// AfterSelect to restore it.
		/// </summary>
		private UltraTreeNode RemeberTreeNodeWithFocus;

		public ucCable(string caption)
			: base(caption)
		{
			InitializeComponent();
			InitializeLanguage();
			InitializeCircuitDiagramPdfViewer();
			// On disposal the loaded PDF document is released before the viewer itself.
			Disposed += (c, e) =>
			{
				RemoveCircuitDiagramFromGui();
				CircuitDiagramPdfViewer?.Dispose();
			};
		}

		/// <summary>
		/// Disposes the current PDF document, if any, and hides the renderer so no stale diagram
		/// stays visible while a new one is built.
		/// </summary>
		private void RemoveCircuitDiagramFromGui()
		{
			CircuitDiagramPdfViewer.Document?.Dispose();
			CircuitDiagramPdfViewer.Renderer.Visible = false;
		}

		#region Design
		private void InitializeLanguage()
		{
			toolStripMenuItemPaste.Text = Resources.RS_WerteEinfügen;
			toolStripMenuItemCopy.Text = Resources.RS_WerteKopieren;

			headerLabel_Gesamtverlust3d.Text = Resources.Rs_Gesamtverlust3d;

			// The trailing newline puts the loss values below the caption in the label.
			strCaptionVerlusteAusgewählterWR = Resources.RS_VerlusteDerAusgewähltenWechselrichter + Environment.NewLine;
			strCaptionVerlusteAlleWR = Resources.RS_VerlusteAllerWechselrichter + Environment.NewLine;

			//Erläuterungssätze etc.
			labelInfo.Text = Resources.RS_AlleDetailliertenVerlusteBeziehenSichAufSTC;
			label_query_Ueberblick_Detailliert.Text = Resources.RS_UeberblickUeberAlleKabel;
			radioButton3.Text = Resources.RS_Detailliert;
			radioButton4.Text = Resources.RS_Gesamtverlust;

			toolStripButton1.ToolTipText = Resources.RS_Neu;
			toolStripButton2.ToolTipText = Resources.RS_Kopieren;
			toolStripButton3.ToolTipText = Resources.RS_Loeschen;
			toolStripButton4.ToolTipText = Resources.RS_WertePruefen;
			label_Zoom.Text = Resources.RS_Zoom + Environment.NewLine + Resources.RS_StrgMausrad + Environment.NewLine;

			groupBoxEingabeDerKabelverluste.Text = Resources.RS_EingabeDerKabelverluste;
		}

		/// <summary>
		/// Applies theme colours and keeps the upper panel of the tree split at least as tall as
		/// the loss input group box.
		/// </summary>
		private void InitializeDesign()
		{
			pictureBox1.Image = Images.meldungen_info;

			splitContainerCablesTree.BackColor = GuiConfig.Instance.BottomPanelsBordersToolBars;
			splitContainerCablesTree.Panel1.BackColor = GuiConfig.Instance.BackGround;
			splitContainerCablesTree.Panel2.BackColor = GuiConfig.Instance.BackGround;
			toolStrip1.BackColor = GuiConfig.Instance.BottomPanelsBordersToolBars;

			labelAllAcVerlust.ForeColor = GuiConfig.Instance.HeadersAndDiagram;
			labelAcVerlust.ForeColor = GuiConfig.Instance.HeadersAndDiagram;

			splitContainer3DatGridIndicator.Panel1MinSize = groupBoxEingabeDerKabelverluste.Height;
		}

		/// <summary>
		/// Builds the controller and all cable sub-controls afresh from the current project; it
		/// runs on every LoadPage, so nothing from a previous project is reused.
		/// </summary>
		private void InitializeFormFirstTime()
		{
			InitializeDesign();

			ProjectModel projectModel = ProjectController.ProjectModel;
			SystemTypeInfo systemTypeInfo = projectModel.SystemTypeInfo;
			CableController = new CableController(projectModel.AllCablesModel, projectModel.AllInverterModel, projectModel.AcGridModel, projectModel.PvGeneratorModel.Data.ModuleAreaList);

			// The three flags from the stored cable model decide which meter and house connection
			// options the all-inverter AC control shows.
			bool bShowTwoPointsHouseConnectionAndFeedMeter = CableController.AllCablesModel.Data.HasFeedMeterIn;
			bool bShowFeedInMeter = CableController.AllCablesModel.Data.HasFeedMeterInOut;
			bool bShowHouseConnectionChB = CableController.AllCablesModel.Data.HasHouseConnection;
			CableStringGui = new ucCableString(this, CableController);
			CableDcGui = new ucCableDc(this, CableController);
			CableMppGui = new ucCableMPPTracker(this);
			CableAcGui = new ucCableAc(this, systemTypeInfo.HasOffGrid, CableController.SelectedInverter.Data.Inverter.Data.DbInverter.Name, CableController);
			CableAcAllGui = new ucCableAcAll(this, CableController.AllCablesModel, systemTypeInfo.HasOnGrid, bShowTwoPointsHouseConnectionAndFeedMeter, bShowFeedInMeter, bShowHouseConnectionChB, CableController);

			tableLayoutPanelCables.RowStyles.Clear();	//Rows belong to TableLayoutPanel and are not removed while deleting projects or loading methods
			tableLayoutPanelCables.Controls.Clear();
			tableLayoutPanelCables.RowCount = 0;
			// Rows are added in this order, so the table shows AC for all inverters, AC of the
			// selected inverter, MPP tracker, DC and string cable from top to bottom.
			Add(CableAcAllGui, new RowStyle(SizeType.AutoSize));
			Add(CableAcGui, new RowStyle(SizeType.AutoSize));
			Add(CableMppGui, new RowStyle(SizeType.AutoSize));
			Add(CableDcGui, new RowStyle(SizeType.AutoSize));
			Add(CableStringGui, new RowStyle(SizeType.AutoSize));

			// Each editor gets a controller method that computes the ideal cross section for the
			// selected inverter.
			CableAcGui.CableProperties.IdealCrossSection = new IdealerQuerschnitt(CableController.GetCableCrossSection_Ac_SelectedInverter);
			CableDcGui.CableProperties.IdealCrossSection = new IdealerQuerschnitt(CableController.GetCableCrossSection_Dc_SelectedInverter);
			CableStringGui.CableProperties.IdealCrossSection = new IdealerQuerschnitt(CableController.GetCableCrossSection_String_SelectedInverter);

			// Paste stays disabled until CopyRow has stored something.
			DisableRowCopy(false);
		}

		/// <summary>
		/// The viewer is created once in the constructor and reused; RefreshCircuitDiagram only
		/// swaps its document.
		/// </summary>
		private void InitializeCircuitDiagramPdfViewer()
		{
			CircuitDiagramPdfViewer = new PdfViewer { ShowToolbar = false };
			panelPlanMppTracker.Controls.Add(CircuitDiagramPdfViewer);
		}

		/// <summary>
		/// Appends a control as a new last row: the current RowCount is the next free index, so on
		/// an empty table the first control goes to row 0 and RowCount becomes 1.
		/// </summary>
		private void Add(Control c, RowStyle style)
		{
			c.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			int nRow = tableLayoutPanelCables.RowCount;     //Leere Tabelle = 0
			tableLayoutPanelCables.RowStyles.Add(style);   // index startet bei 0
			tableLayoutPanelCables.Controls.Add(c, 0, nRow); // index startet bei 0
			tableLayoutPanelCables.RowCount++;
		}
		#endregion

		#region Initialize
		/// <summary>
		/// Rebuilds controller and sub-controls, then loads the first inverter; the order matters
		/// because LoadCablePage relies on the objects created by InitializeFormFirstTime.
		/// </summary>
		public override void LoadPage()
		{
			base.LoadPage();

			InitializeFormFirstTime();
			LoadCablePage();
		}
		#endregion

		#region SetUserInput
		/// <summary>
		/// Writes the meter and house connection check boxes and their security device lists into
		/// the all-cables model, then refreshes the loss labels and the all-inverter section.
		/// </summary>
		public void SetUserInputACLeitungAll()
		{
			if (bIsNotInitialising)
			{
				return;
			}

			AllCablesModel allCables = CableController.AllCablesModel;
			allCables.Data.HasFeedMeterIn = CableAcAllGui.CheckBoxFeedMeterIn.Checked;
			allCables.Data.HasFeedMeterInOut = CableAcAllGui.CheckBoxFeedInOut.Checked;
			allCables.Data.HasHouseConnection = CableAcAllGui.CheckBoxHouseConnection.Checked;

			allCables.SecurityDevices_AfterFeedMeterIn = CableAcAllGui.Presenter_AfterFeedMeterIn.Data;
			allCables.SecurityDevices_BeforeFeedMeterInOut = CableAcAllGui.Presenter_BeforeFeedMeterInOut.Data;
			allCables.SecurityDevices_AfterFeedMeterInOut = CableAcAllGui.Presenter_AfterFeedMeterInOut.Data;

			AdjustAccordingToChangedInputs(CableSection.ACLeitungAll);
		}

		/// <summary>
		/// Writes length, cross section and material of the AC cable of the selected inverter into
		/// its model; the cross section index from the editor is turned into a millimetre value by
		/// the unit controller.
		/// </summary>
		public void SetUserInputACLeitung()
		{
			if (bIsNotInitialising)
			{
				return;
			}

			CablesPerInverterModel cablesModel = CableController.SelectedCablesPerInverterModel;
			cablesModel.Data.CableLengthAc.ValueGui = CableAcGui.CableProperties.uNECableLength.Value.ToDouble();
			cablesModel.Data.CrossSectionAc.Value = CableController.CableUnitController.GetMillimeterValueFromList(CableAcGui.CableProperties.CableCrossSectionIndex);
			cablesModel.MaterialAc = CableAcGui.CableProperties.CableMaterial;

			// Each AC security device is needed once per use of the inverter, so its amount is set
			// to the inverter's frequency of use before the list is stored.
			foreach (SecurityDevice device in CableAcGui.Presenter_BeforeInverter.Data)
			{
				device.AmountDevices = CableController.GetInverterFrequencyOfUse(cablesModel);
			}
			cablesModel.SecurityDevices_BeforeInverter = CableAcGui.Presenter_BeforeInverter.Data;

			foreach (SecurityDevice device in CableAcGui.Presenter_AfterInverter.Data)
			{
				device.AmountDevices = CableController.GetInverterFrequencyOfUse(cablesModel);
			}
			cablesModel.SecurityDevices_AfterInverter = CableAcGui.Presenter_AfterInverter.Data;

			AdjustAccordingToChangedInputs(CableSection.ACLeitung);
		}

		/// <summary>
		/// Switching the tracker in the MPP control reloads the DC and string editors for the newly
		/// selected tracker before the losses are refreshed.
		/// </summary>
		public void SetUserInputMPP()
		{
			if (bIsNotInitialising)
			{
				return;
			}

			UpdateMppTrackerGui();
			AdjustAccordingToChangedInputs(CableSection.MPP);
		}

		public void SetUserInputDCLeitung()
		{
			if (bIsNotInitialising)
			{
				return;
			}

			// Same pattern as the AC cable, but for the DC cable of the selected MPP tracker;
			// device amounts still follow the inverter's frequency of use.
			CablesPerMppTrackerModel cablesModel = CableController.SelectedCablesPerMppTrackerModel;
			cablesModel.Data.CableLength_Dc.ValueGui = CableDcGui.CableProperties.uNECableLength.Value.ToDouble();
			cablesModel.Data.CrossSection_Dc.Value = CableController.CableUnitController.GetMillimeterValueFromList(CableDcGui.CableProperties.CableCrossSectionIndex);
			cablesModel.Material_Dc = CableDcGui.CableProperties.CableMaterial;

			foreach (SecurityDevice device in CableDcGui.Presenter_DcCable.Data)
			{
				device.AmountDevices = CableController.GetInverterFrequencyOfUse(CableController.SelectedCablesPerInverterModel);
			}
			cablesModel.SecurityDevices_Dc = CableDcGui.Presenter_DcCable.Data;

			AdjustAccordingToChangedInputs(CableSection.DCLeitung);
		}


		public void SetUserInputStrang()
		{
			if (bIsNotInitialising)
			{
				return;
			}

			// The editor shows the total string cable length, while the model stores the length
			// per string, so the value is divided by the string count; for example 60 m with 4
			// strings stores 15 m.
			CablesPerMppTrackerModel cablesModel = CableController.SelectedCablesPerMppTrackerModel;
			cablesModel.Data.CableLength_String.ValueGui = CableStringGui.CableProperties.uNECableLength.Value.ToDouble() / CableController.GetAmountStrings(CableController.SelectedMPPTrackerConfiguration);
			cablesModel.Data.CrossSection_String.Value = CableController.CableUnitController.GetMillimeterValueFromList(CableStringGui.CableProperties.CableCrossSectionIndex);
			cablesModel.Material_String = CableStringGui.CableProperties.CableMaterial;

			// String devices are needed per string and per inverter use: with 3 strings and an
			// inverter used twice, each device gets an amount of 6.
			foreach (SecurityDevice device in CableStringGui.Presenter_StringCable.Data)
			{
				device.AmountDevices = CableController.GetAmountStrings(CableController.SelectedMPPTrackerConfiguration) * CableController.GetInverterFrequencyOfUse(CableController.SelectedCablesPerInverterModel);
			}
			cablesModel.SecurityDevices_String = CableStringGui.Presenter_StringCable.Data;

			AdjustAccordingToChangedInputs(CableSection.Strang);
		}

		/// <summary>
		/// Returns when the MPP control does not yet exist, which is the case before LoadPage has
		/// run.
		/// </summary>
		public void SetDcConnection()
		{
			if (CableMppGui == null)
			{
				return;
			}

			// This first call still sees the previous connection type of the model; the DCLeitung
			// refresh below runs it again with the new type unless the guard flag is set.
			AdjustGuiToDcConnectionType();
			CableController.SelectedCablesPerMppTrackerModel.DcConnectionType = CableMppGui.SelectedDcConnectionType;

			AdjustAccordingToChangedInputs(CableSection.DCLeitung);
		}
		#endregion

		#region MultipleCopy
		/// <summary>
		/// Copies DC and string cable data from the selected MPP tracker to every other tracker of
		/// the same inverter, then redraws the diagram.
		/// </summary>
		public void CopyMppTrackerValues()
		{
			//Ausgewähltes MPP-Tracker-Modell
			var copyFrom = CableController.SelectedCablesPerMppTrackerModel;
			List<CablesPerMppTrackerModel> copyToList = CableController.SelectedCablesPerInverterModel.Data.ListOfCablesPerMppTrackers.Where(cpMppModel => cpMppModel != copyFrom).ToList();

			// An inverter with a single tracker has nothing to copy to.
			if (!copyToList.Any())
			{
				return;
			}

			int maxInputCount = CableController.SelectedInverter.Data.Inverter.Data.DbInverter.DC_InputCount.ToInt();
			foreach (CablesPerMppTrackerModel copyTo in copyToList)
			{
				MPPTrackerConfiguration mppTracker = CableController.GetCorrespondingMppTracker(copyTo);
				int stringCount = CableController.GetAmountStrings(mppTracker);

				//Check of DC connection type fits to current string count
				if (GetDcConnectionTypeTexts(stringCount, maxInputCount).Keys.Contains(copyFrom.DcConnectionType))
				{
					copyTo.DcConnectionType = copyFrom.DcConnectionType;
				}

				//DC
				copyTo.Data.CableLength_Dc.Value = copyFrom.Data.CableLength_Dc.Value;
				copyTo.Data.CrossSection_Dc.Value = copyFrom.Data.CrossSection_Dc.Value;
				copyTo.Data.Material_Dc_Id = copyFrom.Data.Material_Dc_Id;
				CopyIntoList(copyTo.Data.SecurityDevices_Dc, copyFrom.Data.SecurityDevices_Dc);

				//String
				copyTo.Data.CableLength_String.Value = copyFrom.Data.CableLength_String.Value;
				copyTo.Data.CrossSection_String.Value = copyFrom.Data.CrossSection_String.Value;
				copyTo.Data.Material_String_Id = copyFrom.Data.Material_String_Id;
				CopyIntoList(copyTo.Data.SecurityDevices_String, copyFrom.Data.SecurityDevices_String);
			}

			RefreshCircuitDiagram();
			UpdateStatusPanel();
		}

		/// <summary>
		/// Clears the target device list and refills it with new tuples carrying the same name,
		/// device and quantity as the source.
		/// </summary>
		private void CopyIntoList(List<(string parameterName, string securityDevice, int quantity)> copyTo, List<(string parameterName, string securityDevice, int quantity)> copyFrom)
		{
			if (copyTo == null)
			{
				copyTo = new List<(string parameterName, string securityDevice, int quantity)>();
			}
			else
			{
				copyTo.Clear();
			}

			foreach ((string parameterName, string securityDevice, int quantity) security in copyFrom)
			{
				copyTo.Add((security.parameterName, security.securityDevice, security.quantity));
			}
		}
		#endregion

		#region AdjustGui
		/// <summary>
		/// Central refresh after any input change: always rewrites the two loss labels, then
		/// refreshes only the sections the given value names, then rebuilds the diagram.
		/// </summary>
		private void AdjustAccordingToChangedInputs(CableSection cableSection)
		{
			if (bIsNotInitialising)
			{
				return;
			}

			// The selected inverter's label and the all-inverter label both use the text format of
			// ToString, such as "(1.23%) [45.6 W]".
			labelAcVerlust.Text = strCaptionVerlusteAusgewählterWR + " " + ToString(CableController.GetRelativeCableLosses_Inverter(CableController.SelectedCablesPerInverterModel), CableController.GetCableLosses_Inverter(CableController.SelectedCablesPerInverterModel));
			labelAllAcVerlust.Text = strCaptionVerlusteAlleWR + " " + ToString(CableController.GetRelativeCableLosses_AllInverter(), CableController.GetCableLosses_AllInverter());

			switch (cableSection)
			{
				// All refreshes every section and is used after loading an inverter or switching
				// between total and detailed losses.
				case CableSection.All:
					AdjustGui_CablesPerInverter();
					AdjustGui_CablesPerMppTrackers_AC();
					AdjustGui_CablesPerMppTrackers_DC();
					AdjustGui_Strings();
					AdjustGuiToDcConnectionType();
					break;

				case CableSection.ACLeitungAll:
					AdjustGui_CablesPerInverter();
					break;

				case CableSection.ACLeitung:
					AdjustGui_CablesPerMppTrackers_AC();
					break;

				// An MPP change alters both the DC and the string data, and the DC connection type
				// decides labels and the DC row height.
				case CableSection.MPP:
					AdjustGui_CablesPerMppTrackers_DC();
					AdjustGui_Strings();
					AdjustGuiToDcConnectionType();
					break;

				case CableSection.DCLeitung:
					AdjustGui_CablesPerMppTrackers_DC();
					AdjustGuiToDcConnectionType();
					break;

				case CableSection.Strang:
					AdjustGui_Strings();
					break;

				// Any value added to CableSection without a case here ends in this exception.
				default:
					throw new ArgumentOutOfRangeException("cableSection", cableSection, null);
			}

			RefreshCircuitDiagram();
			UpdateStatusPanel();
		}

		/// <summary>
		/// Shows the string cable losses of the selected tracker and rebinds its string device grid
		/// to the model's list.
		/// </summary>
		private void AdjustGui_Strings()
		{
			CableStringGui.CableProperties.CableLosses = ToString(CableController.GetRelativeCableLosses_Strings(CableController.SelectedCablesPerMppTrackerModel), CableController.CalculateCableLosses_Strings(CableController.SelectedCablesPerMppTrackerModel));
			CableStringGui.Presenter_StringCable.Data = CableController.SelectedCablesPerMppTrackerModel.SecurityDevices_String;
			CableStringGui.SecurityDevices_StringCable.SetDataGridData();
		}

		/// <summary>
		/// Shows the DC cable losses of the selected tracker and rebinds its DC device grid.
		/// </summary>
		private void AdjustGui_CablesPerMppTrackers_DC()
		{
			CableDcGui.CableProperties.CableLosses = ToString(CableController.GetRelativeCableLosses_Dc(CableController.SelectedCablesPerMppTrackerModel), CableController.GetCableLosses_Dc(CableController.SelectedCablesPerMppTrackerModel));
			CableDcGui.Presenter_DcCable.Data = CableController.SelectedCablesPerMppTrackerModel.SecurityDevices_Dc;
			CableDcGui.SecurityDevices_DcCable.SetDataGridData();
		}

		/// <summary>
		/// Shows the AC cable losses of the selected inverter and rebinds both its device grids,
		/// before and after the inverter.
		/// </summary>
		private void AdjustGui_CablesPerMppTrackers_AC()
		{
			CableAcGui.CableProperties.CableLosses = ToString(CableController.GetRelativeCableLosses_Ac(CableController.SelectedCablesPerInverterModel), CableController.GetCableLosses_Ac(CableController.SelectedCablesPerInverterModel));
			CableAcGui.Presenter_BeforeInverter.Data = CableController.SelectedCablesPerInverterModel.SecurityDevices_BeforeInverter;
			CableAcGui.SecurityDevices_BeforeInverter.SetDataGridData();
			CableAcGui.Presenter_AfterInverter.Data = CableController.SelectedCablesPerInverterModel.SecurityDevices_AfterInverter;
			CableAcGui.SecurityDevices_AfterInverter.SetDataGridData();
		}

		/// <summary>
		/// Pushes the all-cables model into the meter and house connection check boxes and the
		/// three related device grids.
		/// </summary>
		private void AdjustGui_CablesPerInverter()
		{
			CableAcAllGui.CheckBoxFeedMeterIn.Checked = CableController.AllCablesModel.Data.HasFeedMeterIn;
			CableAcAllGui.CheckBoxFeedInOut.Checked = CableController.AllCablesModel.Data.HasFeedMeterInOut;
			CableAcAllGui.CheckBoxHouseConnection.Checked = CableController.AllCablesModel.Data.HasHouseConnection;

			CableAcAllGui.Presenter_AfterFeedMeterInOut.Data = CableController.AllCablesModel.SecurityDevices_AfterFeedMeterInOut;
			CableAcAllGui.SecurityDevices_AfterFeedMeterInOut.SetDataGridData();
			CableAcAllGui.Presenter_BeforeFeedMeterInOut.Data = CableController.AllCablesModel.SecurityDevices_BeforeFeedMeterInOut;
			CableAcAllGui.SecurityDevices_BeforeFeedMeterInOut.SetDataGridData();
			CableAcAllGui.Presenter_AfterFeedMeterIn.Data = CableController.AllCablesModel.SecurityDevices_AfterFeedMeterIn;
			CableAcAllGui.SecurityDevices_AfterFeedMeterIn.SetDataGridData();
		}

		#endregion

		#region Text Helpers
		/// <summary>
		/// Joins relative and absolute losses into one text, for example 0.0123 and 45.63 W give
		/// "(1.23%) [45.6 W]".
		/// </summary>
		private string ToString(double relative_lossesGui, double absolute_losses)
		{
			string strRelative = ToStringRelative(relative_lossesGui);
			string strAbsolute = ToStringAbsolute(absolute_losses);
			return $"{strRelative} {strAbsolute}";
		}

		/// <summary>
		/// The ratio is multiplied by 100 and rounded with Round(2) to show a percentage with two
		/// decimals.
		/// </summary>
		private string ToStringRelative(double relative_lossesGui)
		{
			relative_lossesGui = (relative_lossesGui * 100).Round(2);
			return $"({relative_lossesGui}%)";
		}

		private string ToStringAbsolute(double absolute_losses)
		{
			absolute_losses = absolute_losses.Round(1);
			return $"[{absolute_losses} W]";
		}

		/// <summary>
		/// Sets the DC row and the captions of DC and string editors from the selected tracker's
		/// connection type.
		/// </summary>
		public void AdjustGuiToDcConnectionType()
		{
			CablesPerMppTrackerModel cablesModel = CableController.SelectedCablesPerMppTrackerModel;

			//Get the row index the DC panel of Gui is included then adjust the gui there
			int rowIndex = tableLayoutPanelCables.GetRow(CableDcGui);
			// A negative row means the DC control is not placed in the table.
			if (rowIndex < 0)
			{
				return;
			}

			if (CableController.SelectedCablesPerMppTrackerModel.DcConnection_None)
			{
				// With no DC connection there is no separate DC cable, so its row collapses to
				// zero height and the string cable is labelled as a plain string cable.
				tableLayoutPanelCables.RowStyles[rowIndex] = new RowStyle(SizeType.Absolute, 0);
				CableStringGui.CableProperties.SetLabelCableFromTo(Resources.RS_Strangleitung + " " + GetParallel());
			}
			else
			{
				tableLayoutPanelCables.RowStyles[rowIndex] = new RowStyle(SizeType.AutoSize);
				// DcConnection_GCB picks the main DC cable captions; otherwise the collecting-line
				// captions that run to the T plug are used.
				bool isDcMainCable = cablesModel.DcConnection_GCB;
				CableDcGui.groupBoxInhalt.Text = (isDcMainCable ? Resources.RS_DCHauptleitung : Resources.RS_Sammelleitung) + " " + GetMppTrackerDescription();
				string strBidirectional = Resources.RS_VonWRzuGAK + " " + Resources.RS_Hin_und_Rück;
				string strBidirectionalTs = Resources.RS_VonWRzuTStecker + " " + Resources.RS_Hin_und_Rück;
				string strDynamic = isDcMainCable ? strBidirectional : strBidirectionalTs;
				CableDcGui.CableProperties.SetLabelCableFromTo(strDynamic);
				string desc = (isDcMainCable ? Resources.RS_VonGAKzuStrang : Resources.RS_Strangleitung) + " " + GetParallel();
				CableStringGui.CableProperties.SetLabelCableFromTo(desc);
			}

			CableStringGui.groupBoxInhalt.Text = Resources.RS_Strangleitungen + " " + GetMppTrackerDescription();
		}

		/// <summary>
		/// Builds the display texts for the connection types the controller allows for a string
		/// count and DC input count; the key set also serves as the list of valid types in
		/// CopyMppTrackerValues.
		/// </summary>
		private Dictionary<DcConnectionType, string> GetDcConnectionTypeTexts(int stringCount, int maxInputCount)
		{
			List<DcConnectionType> availableTypes = CableController.GetPossibleDcConnectionTypes(stringCount, maxInputCount);
			Dictionary<DcConnectionType, string> dcConnectionTypes = new Dictionary<DcConnectionType, string>();
			foreach (DcConnectionType dcConnectionType in availableTypes)
			{
				string desc = string.Empty;
				switch (dcConnectionType)
				{
					case DcConnectionType.None:
						desc = Resources.RS_Keine;
						break;
					case DcConnectionType.Gak:
						desc = Resources.RS_GAK;
						break;
					case DcConnectionType.PairTStecker:
						// Pair T plug entries are prefixed with the number 1, the count of plug
						// pairs shown in the text.
						desc = $"{1} {Resources.RS_PaarTStecker}";
						break;
					case DcConnectionType.GakSurgeArrester:
						desc = $"{Resources.RS_GAK} {Resources.RS_Ueberspannungsschutz}";
						break;
					case DcConnectionType.PairTSteckerSurgeArrester:
						desc = $"{1} {Resources.RS_PaarTStecker} {Resources.RS_Ueberspannungsschutz}";
						break;
					default:
						// A connection type without a text here throws, so new enum values need a
						// case.
						throw new ArgumentOutOfRangeException(nameof(dcConnectionType), dcConnectionType, null);
				}

				dcConnectionTypes.Add(dcConnectionType, desc);
			}

			return dcConnectionTypes;
		}

		/// <summary>
		/// Text made of the string count from GetStringCount(false, true) followed by the resource
		/// text for the cable run.
		/// </summary>
		private string GetParallel()
		{
			return CableController.SelectedMPPTrackerConfiguration.Data.Strings.GetStringCount(false, true) + " " + Resources.RS_Hin_und_Rück;
		}

		private string GetMppTrackerDescription()
		{
			return Resources.RS_MPPTracker + " " + CableController.SelectedMPPTrackerConfiguration.BezugsText;
		}

		/// <summary>
		/// Resets the page to the first inverter and its first MPP tracker; First() throws if
		/// either list is empty.
		/// </summary>
		private void LoadCablePage()
		{
			RemoveCircuitDiagramFromGui();
			// The flag stays set while the tree and editors are filled so no fill writes back into
			// the models.
			bIsNotInitialising = true;

			//Set to default	
			CableController.SelectedCablesPerInverterModel = CableController.AllCablesModel.Data.ListOfCablesPerInverter.First();
			CableController.SelectedCablesPerMppTrackerModel = CableController.SelectedCablesPerInverterModel.Data.ListOfCablesPerMppTrackers.First();

			UpdateAndFillAllGuiElements();
			FillCableInverter();
			FillCableMppTracker();

			bIsNotInitialising = false;

			//Initially set radio button
			radioButton4.Checked = CableController.AcGrid.Data.IsGesamtverlust;

			AdjustGuiTotalLossesOrDetailedLosses();
			SetThisSize();
		}

		// Set the size for better show
		private void SetThisSize()
		{
			ultraTreeCables.Scrollable = (Infragistics.Win.UltraWinTree.Scrollbar)6;
			ultraTreeCables.AutoScrollHorizontal = DefaultableBoolean.False;

			//Set panel1.AutoScrollMinSize to facilitate scrolling
			splitContainerCablesTree.Panel1.AutoScroll = true;
			// A child only wins when its own width exceeds the current maximum; it then counts its
			// width plus the root's image width, so a 130 px child under a root with a 16 px image
			// gives 146.
			int width = 0;
			foreach (UltraTreeNode rootNodes in ultraTreeCables.Nodes)
			{
				if (width < rootNodes.Bounds.Width)
				{
					width = rootNodes.Bounds.Width;
				}

				foreach (UltraTreeNode childNode in rootNodes.Nodes)
				{
					if (width < childNode.Bounds.Width)
					{
						width = childNode.Bounds.Width + rootNodes.ImageSizeResolved.Width;
					}
				}
			}

			// In 3D projects with complete cables the header label wins when it is wider than the
			// nodes, with its left and right margins added; otherwise the node width is used.
			int nFinalWidth = ProjectController.ProjectModel.ProjectIs3DAndHasCompleteCables ? headerLabel_Gesamtverlust3d.Width > width ? headerLabel_Gesamtverlust3d.Width + headerLabel_Gesamtverlust3d.Margin.Left + headerLabel_Gesamtverlust3d.Margin.Right : width : width;
			splitContainerCablesTree.Panel1.AutoScrollMinSize = new Size(nFinalWidth, 0);
		}
		#endregion

		#region Update & Fill GUI
		/// <summary>
		/// Sets the allowed ranges of the three length editors and the total loss editor from the
		/// selected models, and enables copy only when more than one inverter exists.
		/// </summary>
		private void UpdateAndFillAllGuiElements()
		{
			CablesPerInverterModel cableConfigPerInverter = CableController.SelectedCablesPerInverterModel;
			CablesPerMppTrackerModel cablesPerMppTrackerModelConfig = CableController.SelectedCablesPerMppTrackerModel;
			ValueForGui<double> cableLengthACGui = cableConfigPerInverter.Data.CableLengthAc;
			ValueForGui<double> cableLengthDCGui = cablesPerMppTrackerModelConfig.Data.CableLength_Dc;
			ValueForGui<double> cableLength_StringGui = cablesPerMppTrackerModelConfig.Data.CableLength_String;

			SetMinMaxValues(CableAcGui.CableProperties.uNECableLength, cableLengthACGui);
			SetMinMaxValues(CableDcGui.CableProperties.uNECableLength, cableLengthDCGui);
			SetMinMaxValues(CableStringGui.CableProperties.uNECableLength, cableLength_StringGui);

			ValueForGui<double> totalLossesAcGui = CableController.AcGrid.Data.Gesamtverlust;
			SetMinMaxValues(ultraNumericEditorGesamtVerluste, totalLossesAcGui);
			label_SumLossesAC.Text = totalLossesAcGui.UnitText;

			EnableCreateCopyButton(CableController.AllCablesModel.Data.ListOfCablesPerInverter.Count > 1);
		}

		/// <summary>
		/// Copies the GUI minimum and maximum of a model value into an editor.
		/// </summary>
		private void SetMinMaxValues(UltraNumericEditor editor, ValueForGui<double> value)
		{
			editor.MinValue = value.MinGui;
			editor.MaxValue = value.MaxGui;
		}
		#endregion

		#region Creating Tree
		/// <summary>
		/// Rebuilds the tree: one root per first connected module area, with one child per inverter
		/// cable model beneath it.
		/// </summary>
		private void FillCableInverter()
		{
			ultraTreeCables.Nodes.Clear();
			for (int indexOfInverter = 0; indexOfInverter < CableController.AllCablesModel.Data.ListOfCablesPerInverter.Count; indexOfInverter++)
			{
				// The child key is the inverter index and its Tag holds the cable model, which
				// AfterSelect reads back.
				CablesPerInverterModel cableOnInverter = CableController.AllCablesModel.Data.ListOfCablesPerInverter[indexOfInverter];
				WrModel inverter = CableController.AllInverter.GetInverterByInverterConfigurationId(cableOnInverter.CorrespondingInverterConfigurationGuid);

				//Root node for every modul area
				Guid modulArea_ID = inverter.ConnectedModulAreaIDs.FirstOrDefault();
				UltraTreeNode RootNode;
				// Inverters whose first module area is the same share one root node.
				if (ultraTreeCables.Nodes.Exists(modulArea_ID.ToString()))
				{
					RootNode = ultraTreeCables.Nodes[modulArea_ID.ToString()];
				}
				else
				{
					// The root caption is taken from a temporary list of all module areas
					// connected to this inverter.
					ModuleAreaList moduleAreaListNormal = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList;
					ModuleAreaList moduleAreas = new ModuleAreaList();
					foreach (Guid moduleAreaID in inverter.ConnectedModulAreaIDs)
					{
						moduleAreas.Add(moduleAreaListNormal.Area(moduleAreaID));
					}

					RootNode = ultraTreeCables.Nodes.Add(modulArea_ID.ToString(), moduleAreas.Bezeichnung);
					RootNode.Expanded = true;
					RootNode.LeftImages.Add(Images.modulflaeche);
				}

				string description = $"{Resources.RS_KabelZu} {inverter.Data.Inverter.Data.DbInverter.Name} (x{inverter.Data.Quantity})";
				UltraTreeNode treeNode = RootNode.Nodes.Add(indexOfInverter.ToString(), description);
				treeNode.Override.ColumnSet = ultraTreeCables.ColumnSettings.ColumnSets["Styled"];
				treeNode.Cells[0].Value = description;
				treeNode.Cells[0].Appearance.Image = Images.kabel;
				treeNode.Tag = cableOnInverter;
				// Marks the node of the currently selected cable model as selected.
				treeNode.Selected = cableOnInverter == CableController.SelectedCablesPerInverterModel;
			}
		}

		/// <summary>
		/// Loads the selected inverter into the AC editor and the MPP control, fixes invalid
		/// connection types, then does a full refresh.
		/// </summary>
		private void FillCableMppTracker()
		{
			// Set while the editors are filled; cleared again before the final refresh so that
			// refresh is not skipped.
			bIsNotInitialising = true;

			CablesPerInverterModel inverter = CableController.SelectedCablesPerInverterModel;
			string cableCrossSectionIndex = CableController.CableUnitController.GetGuiCrossSection(inverter.Data.CrossSectionAc.Value);
			double cableLength = inverter.Data.CableLengthAc.ValueGui;
			BravoMex.PV.Models.CableCalculations.CableMaterial cableMaterial = inverter.MaterialAc;

			CableAcGui.SetInverterName(CableController.SelectedInverter.Data.Inverter.Data.DbInverter.Name);
			SetGuiParameter(CableAcGui.CableProperties, cableLength, cableMaterial, cableCrossSectionIndex);

			CableMppGui.AmountMaxInputInverter = (int)CableController.SelectedInverter.Data.Inverter.Data.DbInverter.DC_InputCount;
			CableMppGui.comboBoxMppTrackerSelection.Items.Clear();

			int maxInputCount = CableController.SelectedInverter.Data.Inverter.Data.DbInverter.DC_InputCount.ToInt();
			foreach (CablesPerMppTrackerModel cablesPerMppTracker in inverter.Data.ListOfCablesPerMppTrackers)
			{
				MPPTrackerConfiguration mppTracker = CableController.GetCorrespondingMppTracker(cablesPerMppTracker, CableController.SelectedInverter);
				CableMppGui.comboBoxMppTrackerSelection.Items.Add(mppTracker.BezugsText);
				// The allowed connection types depend on the tracker's string count and the
				// inverter's DC input count.
				List<DcConnectionType> availableTypes = CableController.GetPossibleDcConnectionTypes(mppTracker.Data.Strings.GetStringCount(false, true), maxInputCount);
				if (!availableTypes.Contains(cablesPerMppTracker.DcConnectionType))    //Check of DC connection type fits to current string count
				{
					// A stored type no longer allowed, for example after the string count changed,
					// is replaced by the first allowed type.
					cablesPerMppTracker.DcConnectionType = availableTypes.First();
				}
			}
			CableMppGui.SetModeOfCopyButton();

			// Always starts with the first tracker of the inverter.
			CableMppGui.comboBoxMppTrackerSelection.SelectedIndex = 0;
			UpdateMppTrackerGui();

			bIsNotInitialising = false;

			AdjustAccordingToChangedInputs(CableSection.All);
		}

		/// <summary>
		/// Regenerates the diagram for the selected inverter, converts it to a PDF file and loads
		/// that file into the viewer.
		/// </summary>
		private void RefreshCircuitDiagram()
		{
			// The old document is disposed before a new file is written to the same path.
			RemoveCircuitDiagramFromGui();
			CircuitDiagramController controller = new CircuitDiagramController();
			string pdfFilepath = ((IPathProperties)ProgramManagement.Paths).CircuitDiagramCablePdfFilePath;
			try
			{
				controller.CreateCircuitDiagramForCable(CableController.SelectedInverter, ProjectController.ProjectModel);

				if (!controller.ConvertCircuitDiagramToPdf(pdfFilepath, false))
				{
					// A failed conversion is turned into an exception so it goes through the same
					// logging and message box as other failures.
					throw new Exception("Pdf conversion failed.");
				}
			}
			catch (Exception ex)
			{
				AlsavexLoggingConfiguration.GetLogger<ucCable>().Error($"{nameof(RefreshCircuitDiagram)}() failed.", ex);
				AlsavexMessageBox.Show(Resources.RS_DerSchaltplanKonnteNichtErstelltWerden, Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// load pdf-document into viewer
			if (System.IO.File.Exists(pdfFilepath))
			{
				CircuitDiagramPdfViewer.Document = PdfDocument.Load(pdfFilepath);
				CircuitDiagramPdfViewer.Size = new Size(panelPlanMppTracker.Size.Width, panelPlanMppTracker.Size.Height);
				CircuitDiagramPdfViewer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				CircuitDiagramPdfViewer.Renderer.ZoomMode = PdfViewerZoomMode.FitBest;
				CircuitDiagramPdfViewer.Renderer.Visible = true;
			}
		}
		#endregion

		#region Update GUI
		/// <summary>
		/// Selects the MPP tracker model matching the combo box index and loads its data into the
		/// DC and string editors.
		/// </summary>
		private void UpdateMppTrackerGui()
		{
			bIsNotInitialising = true;

			if (CableMppGui.comboBoxMppTrackerSelection.SelectedIndex == -1)
			{
				return;
			}

			// The combo items were added in the order of ListOfCablesPerMppTrackers, so the index
			// maps directly to that list.
			CableController.SelectedCablesPerMppTrackerModel = CableController.SelectedCablesPerInverterModel.Data.ListOfCablesPerMppTrackers[CableMppGui.comboBoxMppTrackerSelection.SelectedIndex];
			UpdateMppTrackerConfigurationGui(CableController.SelectedCablesPerMppTrackerModel, CableController.GetAmountStrings(CableController.SelectedMPPTrackerConfiguration), CableController.SelectedInverter.Data.Inverter.Data.DbInverter.DC_InputCount.ToInt());

			//Adjust labels, tree structure according DC connection type
			AdjustGuiToDcConnectionType();

			bIsNotInitialising = false;
		}

		/// <summary>
		/// Fills the MPP control's connection type choices and the DC and string editors from one
		/// tracker model.
		/// </summary>
		private void UpdateMppTrackerConfigurationGui(CablesPerMppTrackerModel cablesPerMppTrackerModel, int amountStrings, int maxInputCount)
		{
			Dictionary<DcConnectionType, string> dcConnectionTypes = GetDcConnectionTypeTexts(amountStrings, maxInputCount);

			DcConnectionType dcConnectionType = cablesPerMppTrackerModel.DcConnectionType;
			CableMppGui.DcConnectionTypes = dcConnectionTypes;
			CableMppGui.SelectedDcConnectionType = dcConnectionType;

			//Dc
			CableMppGui.AmountStrings = amountStrings;
			double cableLength_Dc = cablesPerMppTrackerModel.Data.CableLength_Dc.ValueGui;
			string cableCrossSectionIndex_Dc = CableController.CableUnitController.GetGuiCrossSection(cablesPerMppTrackerModel.Data.CrossSection_Dc.Value);
			CableMaterial cableMaterial_Dc = cablesPerMppTrackerModel.Material_Dc;

			SetGuiParameter(CableDcGui.CableProperties, cableLength_Dc, cableMaterial_Dc, cableCrossSectionIndex_Dc);
			CableDcGui.Presenter_DcCable.Data = cablesPerMppTrackerModel.SecurityDevices_Dc;
			CableDcGui.SecurityDevices_DcCable.SetDataGridData();

			//String
			double cableLength_String = cablesPerMppTrackerModel.Data.CableLength_String.ValueGui * amountStrings;
			string cableCrossSectionIndex_String = CableController.CableUnitController.GetGuiCrossSection(cablesPerMppTrackerModel.Data.CrossSection_String.Value);
			CableMaterial cableMaterial_String = cablesPerMppTrackerModel.Material_String;

			SetGuiParameter(CableStringGui.CableProperties, cableLength_String, cableMaterial_String, cableCrossSectionIndex_String);
			CableStringGui.Presenter_StringCable.Data = cablesPerMppTrackerModel.SecurityDevices_String;
			CableStringGui.SecurityDevices_StringCable.SetDataGridData();

			// When called from UpdateMppTrackerGui the flag is set, so this refresh returns at
			// once and the caller's later refresh does the work.
			AdjustAccordingToChangedInputs(CableSection.MPP);
		}

		/// <summary>
		/// Writes cross section, length and material into one cable editor without touching the
		/// models.
		/// </summary>
		private void SetGuiParameter(ucCableProperties cableProperties, double lengthGui, CableMaterial cableMaterial, string cableCrossSection)
		{
			cableProperties.CableCrossSection = cableCrossSection;
			cableProperties.uNECableLength.Value = lengthGui;
			cableProperties.CableMaterial = cableMaterial;
		}

		/// <summary>
		/// Resets the total AC loss to 0 when it lies outside its GUI range or is NaN.
		/// </summary>
		private void CheckTotalLossesAc()
		{
			if (CableController.AcGrid.Data.Gesamtverlust.Value > CableController.AcGrid.Data.Gesamtverlust.MaxGui || CableController.AcGrid.Data.Gesamtverlust.Value < CableController.AcGrid.Data.Gesamtverlust.MinGui ||
				double.IsNaN(CableController.AcGrid.Data.Gesamtverlust.Value)) //Plausibility check; Check if value is NaN
			{
				CableController.AcGrid.Data.Gesamtverlust.Value = 0;
			}
		}

		/// <summary>
		/// Switches the page between total loss mode, where only the total loss editor is used, and
		/// detailed mode, where the cable editors and per-inverter loss labels are shown.
		/// </summary>
		private void AdjustGuiTotalLossesOrDetailedLosses()
		{
			bIsNotInitialising = true;

			// IsGesamtverlust true means total loss mode.
			bool isNotDetailled = CableController.AcGrid.Data.IsGesamtverlust;

			CheckTotalLossesAc();
			// Setting the editor fires its ValueChanged handler; with the flag set, that handler's
			// refresh returns early.
			ultraNumericEditorGesamtVerluste.Value = CableController.AcGrid.Data.Gesamtverlust.ValueGui;

			headerLabel_Gesamtverlust3d.Visible = ProjectController.ProjectModel.ProjectIs3DAndHasCompleteCables;
			if (ProjectController.ProjectModel.ProjectIs3DAndHasCompleteCables)
			{
				Visual3DModel visual3DModel = ProjectController.ProjectModel.Visual3DModel;
				// The header shows the relative cable loss from the 3D model as a percentage with
				// two decimals, using a different caption when mounted systems exist.
				string strTotaemissionFacade = visual3DModel.Data.HasMountedSystems ? Resources.Rs_DcGesamtverlustDachparallel : Resources.Rs_Gesamtverlust3d;
				double dRelativeKabelVerluste = (visual3DModel.Data.CableLossesRelative * 100).Round(2);
				headerLabel_Gesamtverlust3d.Text = string.Format("{0} {1}%", strTotaemissionFacade, dRelativeKabelVerluste);
			}

			//Show gui depend on total losses or detailed losses
			ultraNumericEditorGesamtVerluste.Visible = isNotDetailled;
			label_SumLossesAC.Visible = isNotDetailled;

			labelAcVerlust.Visible = !isNotDetailled;
			labelAllAcVerlust.Visible = !isNotDetailled;
			labelInfo.Visible = !isNotDetailled;

			CableAcGui.CableProperties.Visible = !isNotDetailled;
			CableDcGui.CableProperties.Visible = !isNotDetailled;
			CableStringGui.CableProperties.Visible = !isNotDetailled;

			// In total loss mode rows 1 and 2 of the properties table collapse to zero height; in
			// detailed mode they get 20 and 10 pixels.
			tableLayoutPanelCableProperties.RowStyles[1].Height = isNotDetailled ? 0 : 20;
			tableLayoutPanelCableProperties.RowStyles[2].Height = isNotDetailled ? 0 : 10;

			//Initialising is now over, so program can generate output
			bIsNotInitialising = false;
		}
		#endregion

		#region Buttons
		/// <summary>
		/// Item 0 of the context menu is the copy entry, so the toolbar copy button and that item
		/// are switched together and share its text as tooltip.
		/// </summary>
		private void EnableCreateCopyButton(bool state)
		{
			toolStripButtonCopy.Enabled = state;
			contextMenuStrip1.Items[0].Enabled = state;
			toolStripButtonCopy.ToolTipText = contextMenuStrip1.Items[0].Text;
		}

		/// <summary>
		/// Item 1 of the context menu is the paste entry; passing true enables paste.
		/// </summary>
		private void DisableRowCopy(bool state)
		{
			toolStripButtonPaste.Enabled = state;
			contextMenuStrip1.Items[1].Enabled = state;
			toolStripButtonPaste.ToolTipText = contextMenuStrip1.Items[1].Text;
		}
		#endregion

		#region Copy Row Methods
		/// <summary>
		/// Stores a copy of the selected inverter's cable data in the buffer and enables paste.
		/// </summary>
		private void CopyRow()
		{
			CablesPerInverterModel_Copy = new CablesPerInverterModel(CableController.SelectedInverter);
			CablesPerInverterModel_Copy.Copy(CableController.SelectedCablesPerInverterModel);
			DisableRowCopy(true);
		}

		/// <summary>
		/// Does nothing until CopyRow has filled the buffer; otherwise overwrites the selected
		/// inverter's cable data and reloads its editors.
		/// </summary>
		private void PasteRow()
		{
			if (CablesPerInverterModel_Copy == null)
			{
				return;
			}

			CableController.SelectedCablesPerInverterModel.Copy(CablesPerInverterModel_Copy);
			FillCableMppTracker();
		}
		#endregion

		#region EventHandler
		/// <summary>
		/// Opens a modal overview of all cables and components; the last argument is true in
		/// detailed mode.
		/// </summary>
		private void tblCliCables_ClickUserInput(object sender, EventArgs e)
		{
			List<List<string>> strq = CableController.GetCableOverviewList();
			List<List<string>> str = CableController.GetComponentOverviewList();
			FormKabel frm = new FormKabel(strq, str, !CableController.AcGrid.Data.IsGesamtverlust);
			frm.ShowDialog();
			frm.Dispose();
		}

		private void toolStripButtonCopy_Click(object sender, EventArgs e)
		{
			CopyRow();
		}

		private void toolStripButtonPaste_Click(object sender, EventArgs e)
		{
			PasteRow();
		}

		/// <summary>
		/// Stores the total loss, clamps it to range and refreshes; during filling the refresh
		/// returns early because of the flag.
		/// </summary>
		private void ultraNumericEditorGesamtVerluste_ValueChanged(object sender, EventArgs e)
		{
			CableController.AcGrid.Data.Gesamtverlust.ValueGui = Convert.ToDouble(ultraNumericEditorGesamtVerluste.Value);
			CheckTotalLossesAc();
			AdjustAccordingToChangedInputs(CableSection.ACLeitungAll);
		}

		/// <summary>
		/// Handles tree selection: a child node selects its inverter, a root node is redirected to
		/// a child.
		/// </summary>
		private void ultraTreeCables_AfterSelect(object sender, SelectEventArgs e)
		{
			if (bIsNotInitialising)
			{
				return;
			}

			// Returns when nothing is selected, so later AfterSelect events do not process this
			// case.
			if (ultraTreeCables.SelectedNodes.Count == 0)    //Damit noch nachkommende AfterSelect-Events diesen Fall nicht behandeln
			{
				return;
			}

			UltraTreeNode SelectedNode = ultraTreeCables.SelectedNodes[0];
			// Clicking the root above the previously selected child puts the selection back on
			// that child and leaves the data unchanged.
			if ((SelectedNode.Level == 0) && (RemeberTreeNodeWithFocus.Parent == SelectedNode))
			{
				bIsNotInitialising = true;
				SelectedNode.Selected = false;
				RemeberTreeNodeWithFocus.Selected = true;
				bIsNotInitialising = false;
				return;
			}

			// Any other root is replaced by its first child, so a cable model is always what ends
			// up selected.
			if (SelectedNode.Level == 0)
			{
				SelectedNode.Selected = false;
				SelectedNode = SelectedNode.Nodes[0];
				bIsNotInitialising = true;
				SelectedNode.Selected = true;
				bIsNotInitialising = false;
			}

			// The Tag set in FillCableInverter gives the cable model of the chosen inverter.
			CableController.SelectedCablesPerInverterModel = (CablesPerInverterModel)SelectedNode.Tag;
			FillCableMppTracker();
		}

		/// <summary>
		/// Both radio buttons raise CheckedChanged on every switch; the one being unchecked is
		/// ignored so the switch is handled once.
		/// </summary>
		private void ValueChanged(object sender, EventArgs e)
		{
			if (sender.Equals(radioButton4) && radioButton4.Checked == false)
			{
				return;
			}

			if (sender.Equals(radioButton3) && radioButton3.Checked == false)
			{
				return;
			}

			this.SuspendDrawing();
			// radioButton4 checked means total loss mode.
			CableController.AcGrid.Data.IsGesamtverlust = radioButton4.Checked;
			AdjustGuiTotalLossesOrDetailedLosses();
			AdjustAccordingToChangedInputs(CableSection.All);
			this.ResumeDrawing();
		}

		private void toolStripMenuItemCopy_Click(object sender, EventArgs e)
		{
			CopyRow();
		}

		private void toolStripMenuItemPaste_Click(object sender, EventArgs e)
		{
			PasteRow();
		}

		/// <summary>
		/// Remembers the node selected before the new selection, which AfterSelect needs to restore
		/// it.
		/// </summary>
		private void ultraTreeCables_BeforeSelect(object sender, BeforeSelectEventArgs e)
		{
			if (bIsNotInitialising)
			{
				return;
			}

			if (ultraTreeCables.SelectedNodes.Count == 0)    //Damit noch nachkommende AfterSelect-Events diesen Fall nicht behandeln
			{
				return;
			}

			RemeberTreeNodeWithFocus = ultraTreeCables.SelectedNodes[0];
		}
		#endregion

		/// <summary>
		/// Names the cable sections that AdjustAccordingToChangedInputs can refresh; All refreshes
		/// every section.
		/// </summary>
		public enum CableSection
		{
			All,
			ACLeitungAll,
			ACLeitung,
			MPP,
			DCLeitung,
			Strang,
		}

		#region Designer
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		private System.Windows.Forms.ToolStripButton toolStripButton3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripButton4;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label_query_Ueberblick_Detailliert;
		private System.Windows.Forms.Label labelAllAcVerlust;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorGesamtVerluste;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopy;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPaste;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.RadioButton radioButton4;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.Label labelInfo;
		private System.Windows.Forms.Label headerLabel_Gesamtverlust3d;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCables;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCableProperties;
		private System.Windows.Forms.Panel panelRadioButtons;
		private System.Windows.Forms.Label label_SumLossesAC;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTotalLosses;
		private QuareTix.Common.Forms.AlsavexGroupBox groupBoxCables;
		private System.Windows.Forms.SplitContainer splitContainerCablesTree;
		private Infragistics.Win.UltraWinTree.UltraTree ultraTreeCables;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButtonCopy;
		private System.Windows.Forms.ToolStripButton toolStripButtonPaste;
		private System.Windows.Forms.Label label_Zoom;
		private System.Windows.Forms.Panel panelCables;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLosses;
		private System.Windows.Forms.Label labelAcVerlust;
		private System.Windows.Forms.SplitContainer splitContainer3DatGridIndicator;
		private QuareTix.Common.Forms.AlsavexGroupBox groupBoxEingabeDerKabelverluste;
		private System.Windows.Forms.SplitContainer splitContainerPlan;
		private System.Windows.Forms.Panel panelPlanMppTracker;

		/// <summary>
		/// Disposes the designer components; the PDF viewer is released by the Disposed handler set
		/// in the constructor.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout of the page; the three sample tree nodes created here are removed when
		/// FillCableInverter clears the tree.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucCable));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet2 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
			Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode2 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode3 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			this.groupBoxCables = new QuareTix.Common.Forms.AlsavexGroupBox();
			this.label_Zoom = new System.Windows.Forms.Label();
			this.splitContainerCablesTree = new System.Windows.Forms.SplitContainer();
			this.splitContainer3DatGridIndicator = new System.Windows.Forms.SplitContainer();
			this.groupBoxEingabeDerKabelverluste = new QuareTix.Common.Forms.AlsavexGroupBox();
			this.tableLayoutPanelTotalLosses = new System.Windows.Forms.TableLayoutPanel();
			this.label_SumLossesAC = new System.Windows.Forms.Label();
			this.ultraNumericEditorGesamtVerluste = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.panelRadioButtons = new System.Windows.Forms.Panel();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.headerLabel_Gesamtverlust3d = new System.Windows.Forms.Label();
			this.ultraTreeCables = new Infragistics.Win.UltraWinTree.UltraTree();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonCopy = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonPaste = new System.Windows.Forms.ToolStripButton();
			this.splitContainerPlan = new System.Windows.Forms.SplitContainer();
			this.panelPlanMppTracker = new System.Windows.Forms.Panel();
			this.panelCables = new System.Windows.Forms.Panel();
			this.tableLayoutPanelCables = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanelCableProperties = new System.Windows.Forms.TableLayoutPanel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.tableLayoutPanelLosses = new System.Windows.Forms.TableLayoutPanel();
			this.labelAllAcVerlust = new System.Windows.Forms.Label();
			this.labelAcVerlust = new System.Windows.Forms.Label();
			this.label_query_Ueberblick_Detailliert = new System.Windows.Forms.Label();
			this.labelInfo = new System.Windows.Forms.Label();
			this.contextMenuStrip1.SuspendLayout();
			this.tableLayoutPanelMain.SuspendLayout();
			this.groupBoxCables.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerCablesTree)).BeginInit();
			this.splitContainerCablesTree.Panel1.SuspendLayout();
			this.splitContainerCablesTree.Panel2.SuspendLayout();
			this.splitContainerCablesTree.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer3DatGridIndicator)).BeginInit();
			this.splitContainer3DatGridIndicator.Panel1.SuspendLayout();
			this.splitContainer3DatGridIndicator.Panel2.SuspendLayout();
			this.splitContainer3DatGridIndicator.SuspendLayout();
			this.groupBoxEingabeDerKabelverluste.SuspendLayout();
			this.tableLayoutPanelTotalLosses.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorGesamtVerluste)).BeginInit();
			this.panelRadioButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeCables)).BeginInit();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerPlan)).BeginInit();
			this.splitContainerPlan.Panel1.SuspendLayout();
			this.splitContainerPlan.Panel2.SuspendLayout();
			this.splitContainerPlan.SuspendLayout();
			this.panelCables.SuspendLayout();
			this.tableLayoutPanelCableProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.tableLayoutPanelLosses.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemCopy,
			this.toolStripMenuItemPaste});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(155, 48);
			// 
			// toolStripMenuItemCopy
			// 
			this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
			this.toolStripMenuItemCopy.Size = new System.Drawing.Size(154, 22);
			this.toolStripMenuItemCopy.Text = "Copy values";
			this.toolStripMenuItemCopy.Click += new System.EventHandler(this.toolStripMenuItemCopy_Click);
			// 
			// toolStripMenuItemPaste
			// 
			this.toolStripMenuItemPaste.Name = "toolStripMenuItemPaste";
			this.toolStripMenuItemPaste.Size = new System.Drawing.Size(154, 22);
			this.toolStripMenuItemPaste.Text = "Paste values";
			this.toolStripMenuItemPaste.Click += new System.EventHandler(this.toolStripMenuItemPaste_Click);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(23, 20);
			this.toolStripButton1.Text = "toolStripButton1";
			this.toolStripButton1.ToolTipText = "New";
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
			this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new System.Drawing.Size(23, 20);
			this.toolStripButton2.Text = "toolStripButton2";
			this.toolStripButton2.ToolTipText = "Copy values";
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
			this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Size = new System.Drawing.Size(23, 20);
			this.toolStripButton3.Text = "toolStripButton3";
			this.toolStripButton3.ToolTipText = "Delete";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
			// 
			// toolStripButton4
			// 
			this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
			this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton4.Name = "toolStripButton4";
			this.toolStripButton4.Size = new System.Drawing.Size(23, 20);
			this.toolStripButton4.Text = "toolStripButton4";
			this.toolStripButton4.ToolTipText = "Check values";
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 300;
			this.toolTip1.AutoPopDelay = 20000;
			this.toolTip1.InitialDelay = 300;
			this.toolTip1.ReshowDelay = 0;
			// 
			// tableLayoutPanelMain
			// 
			this.tableLayoutPanelMain.ColumnCount = 2;
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanelMain.Controls.Add(this.groupBoxCables, 0, 2);
			this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelCableProperties, 0, 3);
			this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
			this.tableLayoutPanelMain.RowCount = 4;
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMain.Size = new System.Drawing.Size(947, 563);
			this.tableLayoutPanelMain.TabIndex = 8;
			// 
			// groupBoxCables
			// 
			this.groupBoxCables.Controls.Add(this.label_Zoom);
			this.groupBoxCables.Controls.Add(this.splitContainerCablesTree);
			this.groupBoxCables.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxCables.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.groupBoxCables.Location = new System.Drawing.Point(3, 46);
			this.groupBoxCables.Name = "groupBoxCables";
			this.groupBoxCables.Padding = new System.Windows.Forms.Padding(2);
			this.groupBoxCables.Size = new System.Drawing.Size(931, 433);
			this.groupBoxCables.TabIndex = 1;
			this.groupBoxCables.TabStop = false;
			// 
			// label_Zoom
			// 
			this.label_Zoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_Zoom.AutoSize = true;
			this.label_Zoom.Location = new System.Drawing.Point(780, 5);
			this.label_Zoom.Margin = new System.Windows.Forms.Padding(3);
			this.label_Zoom.Name = "label_Zoom";
			this.label_Zoom.Size = new System.Drawing.Size(146, 13);
			this.label_Zoom.TabIndex = 1;
			this.label_Zoom.Text = "Zoom";
			this.label_Zoom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// splitContainerCablesTree
			// 
			this.splitContainerCablesTree.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainerCablesTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerCablesTree.Location = new System.Drawing.Point(2, 16);
			this.splitContainerCablesTree.Name = "splitContainerCablesTree";
			// 
			// splitContainerCablesTree.Panel1
			// 
			this.splitContainerCablesTree.Panel1.BackColor = System.Drawing.Color.White;
			this.splitContainerCablesTree.Panel1.Controls.Add(this.splitContainer3DatGridIndicator);
			// 
			// splitContainerCablesTree.Panel2
			// 
			this.splitContainerCablesTree.Panel2.AutoScroll = true;
			this.splitContainerCablesTree.Panel2.BackColor = System.Drawing.Color.White;
			this.splitContainerCablesTree.Panel2.Controls.Add(this.splitContainerPlan);
			this.splitContainerCablesTree.Size = new System.Drawing.Size(927, 415);
			this.splitContainerCablesTree.SplitterDistance = 195;
			this.splitContainerCablesTree.TabIndex = 0;
			// 
			// splitContainer3DatGridIndicator
			// 
			this.splitContainer3DatGridIndicator.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer3DatGridIndicator.Location = new System.Drawing.Point(0, 0);
			this.splitContainer3DatGridIndicator.Name = "splitContainer3DatGridIndicator";
			this.splitContainer3DatGridIndicator.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer3DatGridIndicator.Panel1
			// 
			this.splitContainer3DatGridIndicator.Panel1.Controls.Add(this.groupBoxEingabeDerKabelverluste);
			this.splitContainer3DatGridIndicator.Panel1.Padding = new System.Windows.Forms.Padding(2, 2, 3, 1);
			// 
			// splitContainer3DatGridIndicator.Panel2
			// 
			this.splitContainer3DatGridIndicator.Panel2.Controls.Add(this.ultraTreeCables);
			this.splitContainer3DatGridIndicator.Panel2.Controls.Add(this.toolStrip1);
			this.splitContainer3DatGridIndicator.Size = new System.Drawing.Size(195, 415);
			this.splitContainer3DatGridIndicator.SplitterDistance = 83;
			this.splitContainer3DatGridIndicator.TabIndex = 0;
			// 
			// groupBoxEingabeDerKabelverluste
			// 
			this.groupBoxEingabeDerKabelverluste.Controls.Add(this.tableLayoutPanelTotalLosses);
			this.groupBoxEingabeDerKabelverluste.Controls.Add(this.headerLabel_Gesamtverlust3d);
			this.groupBoxEingabeDerKabelverluste.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxEingabeDerKabelverluste.Location = new System.Drawing.Point(2, 2);
			this.groupBoxEingabeDerKabelverluste.Name = "groupBoxEingabeDerKabelverluste";
			this.groupBoxEingabeDerKabelverluste.Size = new System.Drawing.Size(190, 80);
			this.groupBoxEingabeDerKabelverluste.TabIndex = 0;
			this.groupBoxEingabeDerKabelverluste.TabStop = false;
			this.groupBoxEingabeDerKabelverluste.Text = "Cable losses";
			// 
			// tableLayoutPanelTotalLosses
			// 
			this.tableLayoutPanelTotalLosses.AutoSize = true;
			this.tableLayoutPanelTotalLosses.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelTotalLosses.ColumnCount = 3;
			this.tableLayoutPanelTotalLosses.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelTotalLosses.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelTotalLosses.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelTotalLosses.Controls.Add(this.label_SumLossesAC, 2, 0);
			this.tableLayoutPanelTotalLosses.Controls.Add(this.ultraNumericEditorGesamtVerluste, 1, 0);
			this.tableLayoutPanelTotalLosses.Controls.Add(this.panelRadioButtons, 0, 0);
			this.tableLayoutPanelTotalLosses.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanelTotalLosses.Location = new System.Drawing.Point(3, 17);
			this.tableLayoutPanelTotalLosses.Name = "tableLayoutPanelTotalLosses";
			this.tableLayoutPanelTotalLosses.RowCount = 1;
			this.tableLayoutPanelTotalLosses.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelTotalLosses.Size = new System.Drawing.Size(184, 83);
			this.tableLayoutPanelTotalLosses.TabIndex = 7;
			// 
			// label_SumLossesAC
			// 
			this.label_SumLossesAC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label_SumLossesAC.AutoSize = true;
			this.label_SumLossesAC.Location = new System.Drawing.Point(169, 0);
			this.label_SumLossesAC.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
			this.label_SumLossesAC.Name = "label_SumLossesAC";
			this.label_SumLossesAC.Size = new System.Drawing.Size(12, 78);
			this.label_SumLossesAC.TabIndex = 4;
			this.label_SumLossesAC.Text = "%";
			// 
			// ultraNumericEditorGesamtVerluste
			// 
			this.ultraNumericEditorGesamtVerluste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ultraNumericEditorGesamtVerluste.Location = new System.Drawing.Point(109, 58);
			this.ultraNumericEditorGesamtVerluste.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this.ultraNumericEditorGesamtVerluste.MaskInput = "nn.nn";
			this.ultraNumericEditorGesamtVerluste.MaxValue = 100D;
			this.ultraNumericEditorGesamtVerluste.MinValue = 0D;
			this.ultraNumericEditorGesamtVerluste.Name = "ultraNumericEditorGesamtVerluste";
			this.ultraNumericEditorGesamtVerluste.NullText = "0";
			this.ultraNumericEditorGesamtVerluste.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.ultraNumericEditorGesamtVerluste.PromptChar = ' ';
			this.ultraNumericEditorGesamtVerluste.Size = new System.Drawing.Size(54, 22);
			this.ultraNumericEditorGesamtVerluste.TabIndex = 3;
			this.ultraNumericEditorGesamtVerluste.ValueChanged += new System.EventHandler(this.ultraNumericEditorGesamtVerluste_ValueChanged);
			// 
			// panelRadioButtons
			// 
			this.panelRadioButtons.AutoSize = true;
			this.panelRadioButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelRadioButtons.Controls.Add(this.radioButton3);
			this.panelRadioButtons.Controls.Add(this.radioButton4);
			this.panelRadioButtons.Location = new System.Drawing.Point(3, 3);
			this.panelRadioButtons.Name = "panelRadioButtons";
			this.panelRadioButtons.Size = new System.Drawing.Size(100, 50);
			this.panelRadioButtons.TabIndex = 0;
			// 
			// radioButton3
			// 
			this.radioButton3.AutoSize = true;
			this.radioButton3.Checked = true;
			this.radioButton3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioButton3.Location = new System.Drawing.Point(3, 3);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(70, 17);
			this.radioButton3.TabIndex = 1;
			this.radioButton3.TabStop = true;
			this.radioButton3.Text = "Detailed";
			this.radioButton3.UseVisualStyleBackColor = true;
			this.radioButton3.CheckedChanged += new System.EventHandler(this.ValueChanged);
			// 
			// radioButton4
			// 
			this.radioButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.radioButton4.AutoSize = true;
			this.radioButton4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioButton4.Location = new System.Drawing.Point(3, 30);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(94, 17);
			this.radioButton4.TabIndex = 2;
			this.radioButton4.Text = "Total loss";
			this.radioButton4.UseVisualStyleBackColor = true;
			this.radioButton4.CheckedChanged += new System.EventHandler(this.ValueChanged);
			// 
			// headerLabel_Gesamtverlust3d
			// 
			this.headerLabel_Gesamtverlust3d.AutoSize = true;
			this.headerLabel_Gesamtverlust3d.Font = new System.Drawing.Font("Segoe UI", 7F);
			this.headerLabel_Gesamtverlust3d.ForeColor = System.Drawing.SystemColors.GrayText;
			this.headerLabel_Gesamtverlust3d.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.headerLabel_Gesamtverlust3d.Location = new System.Drawing.Point(6, 79);
			this.headerLabel_Gesamtverlust3d.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.headerLabel_Gesamtverlust3d.Name = "headerLabel_Gesamtverlust3d";
			this.headerLabel_Gesamtverlust3d.Size = new System.Drawing.Size(226, 13);
			this.headerLabel_Gesamtverlust3d.TabIndex = 5;
			this.headerLabel_Gesamtverlust3d.Text = "Total loss 3D";
			// 
			// ultraTreeCables
			// 
			appearance1.ForeColor = System.Drawing.Color.Black;
			this.ultraTreeCables.Appearance = appearance1;
			this.ultraTreeCables.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraTreeCables.ColumnSettings.AllowColMoving = (Infragistics.Win.Layout.GridBagLayoutAllowMoving)1;
			this.ultraTreeCables.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTreeCables.ColumnSettings.BorderStyleCell = (Infragistics.Win.UIElementBorderStyle)12;
			this.ultraTreeCables.ColumnSettings.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
			appearance2.BackColor = System.Drawing.Color.White;
			appearance2.BackColor2 = System.Drawing.Color.White;
			appearance2.BorderColor = System.Drawing.Color.White;
			appearance2.BorderColor2 = System.Drawing.Color.White;
			appearance2.BorderColor3DBase = System.Drawing.Color.White;
			appearance2.ForeColor = System.Drawing.Color.White;
			this.ultraTreeCables.ColumnSettings.ColumnHeaderAppearance = appearance2;
			appearance3.BorderColor = System.Drawing.Color.Transparent;
			ultraTreeColumnSet1.CellAppearance = appearance3;
			ultraTreeColumnSet1.ColumnAutoSizeMode = (Infragistics.Win.UltraWinTree.ColumnAutoSizeMode)4;
			ultraTreeNodeColumn1.AutoSizeMode = (Infragistics.Win.UltraWinTree.ColumnAutoSizeMode)1;
			appearance4.BorderColor = System.Drawing.Color.Transparent;
			ultraTreeNodeColumn1.CellAppearance = appearance4;
			ultraTreeNodeColumn1.Key = "Column1";
			ultraTreeNodeColumn1.LayoutInfo.AllowCellSizing = (Infragistics.Win.UltraWinTree.LayoutSizing)1;
			ultraTreeNodeColumn1.LayoutInfo.PreferredCellSize = new System.Drawing.Size(200, 0);
			ultraTreeNodeColumn1.MaxLength = 300;
			ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
			ultraTreeColumnSet1.Key = "Styled";
			this.ultraTreeCables.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet1);
			this.ultraTreeCables.ColumnSettings.HeaderStyle = (Infragistics.Win.HeaderStyle)4;
			this.ultraTreeCables.ColumnSettings.LabelPosition = (Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition)1;
			ultraTreeColumnSet2.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			ultraTreeColumnSet2.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
			ultraTreeColumnSet2.HeaderStyle = (Infragistics.Win.HeaderStyle)4;
			ultraTreeColumnSet2.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTreeCables.ColumnSettings.RootColumnSet = ultraTreeColumnSet2;
			this.ultraTreeCables.ColumnSettings.ShowBandNodes = (Infragistics.Win.UltraWinTree.ShowBandNodes)1;
			this.ultraTreeCables.ColumnSettings.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTreeCables.ContextMenuStrip = this.contextMenuStrip1;
			this.ultraTreeCables.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTreeCables.FullRowSelect = true;
			this.ultraTreeCables.HideExpansionIndicators = (Infragistics.Win.UltraWinTree.HideExpansionIndicators)1;
			this.ultraTreeCables.HideSelection = false;
			this.ultraTreeCables.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.ultraTreeCables.IncludeCollapsedDescendantsOnRangeSelection = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTreeCables.Location = new System.Drawing.Point(0, 23);
			this.ultraTreeCables.Name = "ultraTreeCables";
			this.ultraTreeCables.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
			this.ultraTreeCables.NodeConnectorStyle = (Infragistics.Win.UltraWinTree.NodeConnectorStyle)2;
			ultraTreeNode1.AllowCellEdit = (Infragistics.Win.UltraWinTree.AllowCellEdit)1;
			ultraTreeNode1.LeftImages.Add("Image1");
			ultraTreeNode1.Text = "Node 1";
			ultraTreeNode2.LeftImages.Add("Image1");
			ultraTreeNode2.Text = "Node 2";
			ultraTreeNode3.LeftImages.Add(resources.GetObject("ultraTreeNode3.LeftImages"));
			ultraTreeNode3.Text = "Node 3";
			this.ultraTreeCables.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
			ultraTreeNode1,
			ultraTreeNode2,
			ultraTreeNode3});
			appearance5.ForeColor = System.Drawing.Color.Black;
			override1.ActiveNodeAppearance = appearance5;
			override1.BorderStyleNode = Infragistics.Win.UIElementBorderStyle.None;
			override1.CellClickAction = (Infragistics.Win.UltraWinTree.CellClickAction)4;
			override1.ItemHeight = 20;
			appearance6.ForeColor = System.Drawing.Color.Black;
			override1.SelectedNodeAppearance = appearance6;
			this.ultraTreeCables.Override = override1;
			this.ultraTreeCables.Scrollable = (Infragistics.Win.UltraWinTree.Scrollbar)4;
			this.ultraTreeCables.SelectionBehavior = (Infragistics.Win.UltraWinTree.SelectionBehavior)2;
			this.ultraTreeCables.Size = new System.Drawing.Size(195, 305);
			this.ultraTreeCables.TabIndex = 1;
			this.ultraTreeCables.ViewStyle = (Infragistics.Win.UltraWinTree.ViewStyle)4;
			this.ultraTreeCables.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.ultraTreeCables_AfterSelect);
			this.ultraTreeCables.BeforeSelect += new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(this.ultraTreeCables_BeforeSelect);
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackColor = System.Drawing.Color.White;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButtonCopy,
			this.toolStripButtonPaste});
			this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip1.Size = new System.Drawing.Size(195, 23);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.TabStop = true;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButtonCopy
			// 
			this.toolStripButtonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCopy.Image")));
			this.toolStripButtonCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonCopy.Name = "toolStripButtonCopy";
			this.toolStripButtonCopy.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonCopy.Click += new System.EventHandler(this.toolStripButtonCopy_Click);
			// 
			// toolStripButtonPaste
			// 
			this.toolStripButtonPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonPaste.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPaste.Image")));
			this.toolStripButtonPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonPaste.Name = "toolStripButtonPaste";
			this.toolStripButtonPaste.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonPaste.Click += new System.EventHandler(this.toolStripButtonPaste_Click);
			// 
			// splitContainerPlan
			// 
			this.splitContainerPlan.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainerPlan.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerPlan.Location = new System.Drawing.Point(0, 0);
			this.splitContainerPlan.Name = "splitContainerPlan";
			this.splitContainerPlan.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainerPlan.Panel1
			// 
			this.splitContainerPlan.Panel1.Controls.Add(this.panelPlanMppTracker);
			// 
			// splitContainerPlan.Panel2
			// 
			this.splitContainerPlan.Panel2.Controls.Add(this.panelCables);
			this.splitContainerPlan.Size = new System.Drawing.Size(728, 415);
			this.splitContainerPlan.SplitterDistance = 148;
			this.splitContainerPlan.TabIndex = 3;
			// 
			// panelPlanMppTracker
			// 
			this.panelPlanMppTracker.BackColor = System.Drawing.Color.White;
			this.panelPlanMppTracker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPlanMppTracker.Location = new System.Drawing.Point(0, 0);
			this.panelPlanMppTracker.Name = "panelPlanMppTracker";
			this.panelPlanMppTracker.Size = new System.Drawing.Size(728, 148);
			this.panelPlanMppTracker.TabIndex = 0;
			// 
			// panelCables
			// 
			this.panelCables.AutoScroll = true;
			this.panelCables.AutoScrollMinSize = new System.Drawing.Size(800, 0);
			this.panelCables.BackColor = System.Drawing.Color.White;
			this.panelCables.Controls.Add(this.tableLayoutPanelCables);
			this.panelCables.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCables.Location = new System.Drawing.Point(0, 0);
			this.panelCables.Name = "panelCables";
			this.panelCables.Size = new System.Drawing.Size(728, 263);
			this.panelCables.TabIndex = 2;
			// 
			// tableLayoutPanelCables
			// 
			this.tableLayoutPanelCables.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanelCables.AutoSize = true;
			this.tableLayoutPanelCables.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelCables.ColumnCount = 1;
			this.tableLayoutPanelCables.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelCables.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanelCables.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
			this.tableLayoutPanelCables.MinimumSize = new System.Drawing.Size(700, 0);
			this.tableLayoutPanelCables.Name = "tableLayoutPanelCables";
			this.tableLayoutPanelCables.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.tableLayoutPanelCables.RowCount = 1;
			this.tableLayoutPanelCables.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelCables.Size = new System.Drawing.Size(1494, 0);
			this.tableLayoutPanelCables.TabIndex = 0;
			// 
			// tableLayoutPanelCableProperties
			// 
			this.tableLayoutPanelCableProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanelCableProperties.AutoSize = true;
			this.tableLayoutPanelCableProperties.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelCableProperties.ColumnCount = 3;
			this.tableLayoutPanelCableProperties.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelCableProperties.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelCableProperties.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelCableProperties.Controls.Add(this.pictureBox1, 1, 0);
			this.tableLayoutPanelCableProperties.Controls.Add(this.tableLayoutPanelLosses, 2, 0);
			this.tableLayoutPanelCableProperties.Controls.Add(this.label_query_Ueberblick_Detailliert, 0, 0);
			this.tableLayoutPanelCableProperties.Controls.Add(this.labelInfo, 2, 1);
			this.tableLayoutPanelCableProperties.Location = new System.Drawing.Point(3, 485);
			this.tableLayoutPanelCableProperties.Name = "tableLayoutPanelCableProperties";
			this.tableLayoutPanelCableProperties.RowCount = 3;
			this.tableLayoutPanelCableProperties.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelCableProperties.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelCableProperties.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanelCableProperties.Size = new System.Drawing.Size(931, 75);
			this.tableLayoutPanelCableProperties.TabIndex = 3;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBox1.Location = new System.Drawing.Point(154, 10);
			this.pictureBox1.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(25, 25);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 21;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.tblCliCables_ClickUserInput);
			// 
			// tableLayoutPanelLosses
			// 
			this.tableLayoutPanelLosses.AutoSize = true;
			this.tableLayoutPanelLosses.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelLosses.ColumnCount = 1;
			this.tableLayoutPanelLosses.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelLosses.Controls.Add(this.labelAllAcVerlust, 0, 1);
			this.tableLayoutPanelLosses.Controls.Add(this.labelAcVerlust, 0, 0);
			this.tableLayoutPanelLosses.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelLosses.Location = new System.Drawing.Point(187, 3);
			this.tableLayoutPanelLosses.Name = "tableLayoutPanelLosses";
			this.tableLayoutPanelLosses.RowCount = 2;
			this.tableLayoutPanelLosses.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelLosses.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelLosses.Size = new System.Drawing.Size(741, 39);
			this.tableLayoutPanelLosses.TabIndex = 1;
			// 
			// labelAllAcVerlust
			// 
			this.labelAllAcVerlust.AutoSize = true;
			this.labelAllAcVerlust.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelAllAcVerlust.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAllAcVerlust.Location = new System.Drawing.Point(3, 22);
			this.labelAllAcVerlust.Margin = new System.Windows.Forms.Padding(3);
			this.labelAllAcVerlust.Name = "labelAllAcVerlust";
			this.labelAllAcVerlust.Size = new System.Drawing.Size(735, 14);
			this.labelAllAcVerlust.TabIndex = 3;
			this.labelAllAcVerlust.Text = "Losses of all inverters";
			this.labelAllAcVerlust.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelAcVerlust
			// 
			this.labelAcVerlust.AutoSize = true;
			this.labelAcVerlust.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelAcVerlust.Location = new System.Drawing.Point(3, 3);
			this.labelAcVerlust.Margin = new System.Windows.Forms.Padding(3);
			this.labelAcVerlust.Name = "labelAcVerlust";
			this.labelAcVerlust.Size = new System.Drawing.Size(735, 13);
			this.labelAcVerlust.TabIndex = 4;
			this.labelAcVerlust.Text = "Losses of the selected inverters";
			this.labelAcVerlust.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_query_Ueberblick_Detailliert
			// 
			this.label_query_Ueberblick_Detailliert.AutoSize = true;
			this.label_query_Ueberblick_Detailliert.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label_query_Ueberblick_Detailliert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_query_Ueberblick_Detailliert.Location = new System.Drawing.Point(3, 3);
			this.label_query_Ueberblick_Detailliert.Margin = new System.Windows.Forms.Padding(3);
			this.label_query_Ueberblick_Detailliert.Name = "label_query_Ueberblick_Detailliert";
			this.label_query_Ueberblick_Detailliert.Size = new System.Drawing.Size(143, 39);
			this.label_query_Ueberblick_Detailliert.TabIndex = 0;
			this.label_query_Ueberblick_Detailliert.Text = "Overview of all cables";
			this.label_query_Ueberblick_Detailliert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelInfo
			// 
			this.labelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelInfo.AutoSize = true;
			this.labelInfo.Font = new System.Drawing.Font("Segoe UI", 7F);
			this.labelInfo.ForeColor = System.Drawing.SystemColors.GrayText;
			this.labelInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelInfo.Location = new System.Drawing.Point(478, 48);
			this.labelInfo.Margin = new System.Windows.Forms.Padding(3);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(450, 13);
			this.labelInfo.TabIndex = 4;
			this.labelInfo.Text = "All detailed losses refer to STC";
			this.labelInfo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// ucCable
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.HighlightText;
			this.Controls.Add(this.tableLayoutPanelMain);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "ucCable";
			this.Size = new System.Drawing.Size(947, 563);
			this.Tag = "Cable";
			this.contextMenuStrip1.ResumeLayout(false);
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.tableLayoutPanelMain.PerformLayout();
			this.groupBoxCables.ResumeLayout(false);
			this.groupBoxCables.PerformLayout();
			this.splitContainerCablesTree.Panel1.ResumeLayout(false);
			this.splitContainerCablesTree.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerCablesTree)).EndInit();
			this.splitContainerCablesTree.ResumeLayout(false);
			this.splitContainer3DatGridIndicator.Panel1.ResumeLayout(false);
			this.splitContainer3DatGridIndicator.Panel2.ResumeLayout(false);
			this.splitContainer3DatGridIndicator.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer3DatGridIndicator)).EndInit();
			this.splitContainer3DatGridIndicator.ResumeLayout(false);
			this.groupBoxEingabeDerKabelverluste.ResumeLayout(false);
			this.groupBoxEingabeDerKabelverluste.PerformLayout();
			this.tableLayoutPanelTotalLosses.ResumeLayout(false);
			this.tableLayoutPanelTotalLosses.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorGesamtVerluste)).EndInit();
			this.panelRadioButtons.ResumeLayout(false);
			this.panelRadioButtons.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeCables)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.splitContainerPlan.Panel1.ResumeLayout(false);
			this.splitContainerPlan.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerPlan)).EndInit();
			this.splitContainerPlan.ResumeLayout(false);
			this.panelCables.ResumeLayout(false);
			this.panelCables.PerformLayout();
			this.tableLayoutPanelCableProperties.ResumeLayout(false);
			this.tableLayoutPanelCableProperties.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.tableLayoutPanelLosses.ResumeLayout(false);
			this.tableLayoutPanelLosses.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
