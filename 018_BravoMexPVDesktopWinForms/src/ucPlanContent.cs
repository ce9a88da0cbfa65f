/*
 * Hosts two views side by side: a tree of plan types and a content area. The content area shows a
 * zoomable rendered plan, a PDF circuit diagram or an editable bill of materials. LoadPage hands
 * in the plan presenter and the circuit-diagram controller, then InitializePage copies the
 * persisted plan settings into the menu checks and the presenter, builds the tree and shows the
 * first visible entry. Tree selection, zoom, resize and option clicks all end in
 * RefreshPlan/ShowPlan or ShowStueckliste. Each of these reads the selected tree node's Tag to
 * decide which plan type to draw. Zoom is stored per plan type in _zoomValues.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Forms.Helper;
using QuareTix.Common.Logger;
using QuareTix.PV.Main;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.Plan;
using Infragistics.Win.UltraWinTree;
using PdfiumViewer;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Common.Helper;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.GUI.Compositors.Plans.Controller;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Main.ProjectManagement.Plans;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WinForms
{
	/// <summary>
	/// Tree root order is fixed by ApplyTexts: Schaltplan 0, Uebersichtsplan 1, Bemassungsplan 2,
	/// Strangplan 3, Stueckliste 4. Index checks in BuildPlanTree, tviPlanTypes_AfterSelect and
	/// InitializePage rely on that order.
	/// </summary>
	public class ucPlanContent : UserControl
	{
		/// <summary>
		/// Visibility flags passed to LoadPage; BuildPlanTree uses them to show or hide the
		/// matching root nodes.
		/// </summary>
		private bool _visibleSchaltplan;

		private bool _visibleBemassungsplan;

		private bool _visibleStrangplan;

		private bool _visibleStueckliste;

		private bool _visibleUebersichtsplan;

		private IPlanPresenter _planPresenter;

		private CircuitDiagramController _circuitDiagramController;

		private StuecklistenController _stuecklistenController;

		private PdfViewer _pdfViewer;

		/// <summary>
		/// Set while ShowPlan renders, so that planForPlan_Resize does not start a nested refresh.
		/// </summary>
		private bool _isPainting;

		/// <summary>
		/// Last seen picture-box size; OnControlResize refreshes only when it differs from the
		/// current size.
		/// </summary>
		private int _lastWidth;

		private int _lastHeight;

		/// <summary>
		/// Last plan type reported through SelectedPlanTypeChanged; starts as Undefined so the
		/// first selection always raises the event.
		/// </summary>
		private PlanType _lastPlanType;

		/// <summary>
		/// Drag anchor in bitmapPlan coordinates; it is left unchanged while the left button is
		/// down, see bitmapPlan_MouseMove.
		/// </summary>
		private Point _lastBitmapMouseLocation;

		/// <summary>
		/// Previous mouse position in planForPlan coordinates, used to turn panel mouse moves into
		/// scroll deltas.
		/// </summary>
		private Point _lastPanelMouseLocation;

		/// <summary>
		/// One zoom value per plan type, each in the range 0..1500; ZoomIndex picks the slot.
		/// </summary>
		private readonly int[] _zoomValues;

		/// <summary>
		/// Panel point to keep fixed during the next zoom; (-1, -1) means "use the panel centre",
		/// and RefreshPlan resets it after each render.
		/// </summary>
		private Point _zoomCenter;

		private IContainer components;

		private TableLayoutPanel tableLayoutPanel3;

		private AlsavexGroupBox grpContent;

		private SplitContainer splitContainer;

		private UltraTree tviPlanTypes;

		private MenuStrip MS_Menu;

		private ToolStripMenuItem menueToolStripMenuItem;

		private ToolStripMenuItem mi_plan_legend;

		private ToolStripMenuItem mi_zeichnungsrahmen;

		private ToolStripMenuItem mi_plan_export;

		private ToolStripMenuItem mi_export_svg;

		private ToolStripMenuItem mi_export_png;

		private ToolStripMenuItem mi_export_pdf;

		private ContextMenuStrip tableContextMenu;

		private ToolStripMenuItem kopierenToolStripMenuItem;

		private ToolStripMenuItem mi_auf_bemass;

		private Panel panel8;

		private PanelForBitmapPlans planForPlan;

		private TableLayoutPanel tableLayoutPanel2;

		private Panel panel1;

		private Label lblZoom;

		private TrackBar tbZoom;

		private ToolStripMenuItem mi_schaltText;

		private ToolStripMenuItem mi_schwarzWeiss;

		private ToolStripMenuItem mi_schwarzen_weiss;

		private ToolStripMenuItem mi_sperrflaechen;

		private ToolStripMenuItem mi_aktivenBauwerken;

		private ToolStripMenuItem mi_Umgebung;

		private PictureBox bitmapPlan;

		private ToolStripMenuItem mi_planEigenschaften;

		private ToolStripMenuItem mi_export_dxf;

		private ToolStripMenuItem mi_legend_top;

		private ToolStripMenuItem mi_bottom_legend;

		private ToolStripMenuItem mi_left_legend;

		private ToolStripMenuItem mi_right_legend;

		private ToolStripMenuItem mi_no_legend;

		private FolderBrowserDialog dlgFolderBrowserDialog;

		private Panel panel3;

		private Panel panel2;

		private DataGridView tableStueckliste;

		private Panel panel13;

		private Label lStuecklisteAddLine;

		private PictureBox picStuecklisteAddLine;

		private DataGridViewTextBoxColumn ID;

		private DataGridViewTextBoxColumn Position;

		private DataGridViewTextBoxColumn Typ;

		private DataGridViewTextBoxColumn Artikelnummer;

		private DataGridViewTextBoxColumn Hersteller;

		private DataGridViewTextBoxColumn Name;

		private DataGridViewTextBoxColumn Menge;

		private DataGridViewTextBoxColumn Einheit;

		private DataGridViewCheckBoxColumn Sichtbar;

		private DataGridViewImageColumn Anheften;

		private DataGridViewImageColumn Loeschen;

		private ContextMenuStrip tableStuecklisteContextMenu;

		private ToolStripMenuItem kopierenToolStripMenuItem1;

		private MenuStrip mnStueckliste;

		private ToolStripMenuItem exportToolStripMenuItem1;

		private ToolStripMenuItem csvexportierenToolStripMenuItem;

		private ToolStripMenuItem kopierenToolStripMenuItem2;

		private ToolStripMenuItem verbrauchereinzelnAnzeigenToolStripMenuItem;

		/// <summary>
		/// Order matters: InitializeComponent must create the controls before configuration, the
		/// wheel hook and the PDF viewer use them.
		/// </summary>
		public ucPlanContent()
		{
			_lastPlanType = PlanType.Undefined;
			// Four slots, matching the indices 0..3 returned by ZoomIndex.
			_zoomValues = new int[4];
			_zoomCenter = new Point(-1, -1);
			InitializeComponent();
			GuiConfig.Instance.ConfigureControls(this);
			panel13.BackColor = Color.FromArgb(240, 240, 240);
			// Stays false until InitializePage, so resizes before LoadPage don't try to render
			// without a presenter.
			CanResize = false;
			// Assigned after InitializeComponent, which sets this handler to null.
			planForPlan.MouseWheelEventHandler = MouseWheelHandler;
			CreateStuecklistenController();
			CreatePdfViewer();
			ApplyTexts();
			// The PDF viewer and its loaded document are released here; Dispose(bool) only
			// disposes the designer components.
			base.Disposed += delegate
			{
				_pdfViewer?.Document?.Dispose();
				_pdfViewer?.Dispose();
			};
		}

		/// <summary>
		/// Persisted plan settings shared by all option handlers; each menu click writes its check
		/// state here and mirrors it into the presenter.
		/// </summary>
		private ISchaltplanConfig SchaltplanConfig => ProgramManagement.Ini.Schaltplan;

		/// <summary>
		/// Maps the selected plan type to its zoom slot. Stueckliste and any other type fall back
		/// to slot 0 and share it with Schaltplan.
		/// </summary>
		private int ZoomIndex
		{
			get
			{
				int result;
				switch (SelectedPlanType())
				{
				case PlanType.Schaltplan:
					result = 0;
					break;
				case PlanType.Bemassungsplan:
					result = 1;
					break;
				case PlanType.Strangplan:
					result = 2;
					break;
				case PlanType.Uebersichtsplan:
					result = 3;
					break;
				default:
					result = 0;
					break;
				}
				return result;
			}
		}

		/// <summary>
		/// Reads and writes the zoom of the currently selected plan type, so switching plan types
		/// restores each one's own zoom.
		/// </summary>
		private int Zoom
		{
			get
			{
				return _zoomValues[ZoomIndex];
			}
			set
			{
				_zoomValues[ZoomIndex] = value;
			}
		}

		public event EventHandler<PlanType> SelectedPlanTypeChanged;

		public bool CanResize { get; set; }

		/// <summary>
		/// Parses the first selected node's Tag text back into a PlanType. Root nodes and the child
		/// nodes added in BuildPlanTree both carry a PlanType tag. With no node selected, the index
		/// access throws.
		/// </summary>
		private PlanType SelectedPlanType()
		{
			return (PlanType)Enum.Parse(typeof(PlanType), tviPlanTypes.SelectedNodes[0].Tag.ToString());
		}

		/// <summary>
		/// At zoom 0 the bitmap fits the panel, so autoscroll is switched off during rendering and
		/// on again afterwards. The zoom centre is cleared so that only the render right after a
		/// wheel event uses the mouse position.
		/// </summary>
		private void RefreshPlan()
		{
			if (Zoom == 0)
			{
				planForPlan.AutoScroll = false;
			}
			ShowPlan(SelectedPlanType());
			if (Zoom == 0)
			{
				planForPlan.AutoScroll = true;
			}
			_zoomCenter = new Point(-1, -1);
		}

		/// <summary>
		/// Stueckliste has no drawing and returns at once. Schaltplan is rendered to PDF and shown
		/// in the PDF viewer. Every other type is rendered as a bitmap whose pixel size follows the
		/// zoom value, while the scroll position is kept so the zoomed point stays in place.
		/// </summary>
		private void ShowPlan(PlanType planType)
		{
			if (planType == PlanType.Stueckliste)
			{
				return;
			}
			_isPainting = true;
			FormMain.Presenter.SetCursorWaiting();
			if (planType == PlanType.Schaltplan)
			{
				CreateCircuitDiagram();
				SetPdfMode(showPdf: true);
			}
			else
			{
				_planPresenter.Type = planType;
				_planPresenter.GeneratePlan(planType);
				// The cast requires the concrete PlanPresenter type; any other IPlanPresenter
				// throws InvalidCastException here.
				RectangleF boundingBox = ((PlanPresenter)_planPresenter).Elemente.BoundingBox;
				// The target area is the panel size limited to 4..size-4, leaving a small margin;
				// a 609-pixel-wide panel gives 605.
				int width = planForPlan.Width.LimitToRange(4, planForPlan.Width - 4);
				int height = planForPlan.Height.LimitToRange(4, planForPlan.Height - 4);
				float scaleX = (float)width / boundingBox.Width;
				float scaleY = (float)height / boundingBox.Height;
				// The smaller scale makes the whole bounding box fit; the larger one would crop
				// one axis.
				float scale = Math.Min(scaleX, scaleY);
				double minExponent;
				double maxExponent;
				// The limiting axis decides the zoom range: at zoom 0 that side of the plan
				// exactly fills the panel, and at full zoom it reaches MAX_PLAN_PX_SIZE.
				if (scaleX < scaleY)
				{
					float fittedSize = boundingBox.Width * scale;
					float maxSize = PlanPresenter.MAX_PLAN_PX_SIZE;
					minExponent = Math.Log(fittedSize) / Math.Log(2.0);
					maxExponent = Math.Log(maxSize) / Math.Log(2.0);
				}
				else
				{
					float fittedSize = boundingBox.Height * scale;
					float maxSize = PlanPresenter.MAX_PLAN_PX_SIZE;
					minExponent = Math.Log(fittedSize) / Math.Log(2.0);
					maxExponent = Math.Log(maxSize) / Math.Log(2.0);
				}
				ZoomScrollPositionHandler zoomScrollPositionHandler = new ZoomScrollPositionHandler(planForPlan);
				// Interpolates the base-2 exponent linearly, so zoom grows geometrically. Example:
				// a fitted size of 512 (exponent 9) and a maximum of 8192 (exponent 13) give 512
				// at zoom 0, 2048 at 750 and 8192 at 1500.
				double exponent = (double)Zoom / 1500.0 * (maxExponent - minExponent) + minExponent;
				int bitmapSize = (int)Math.Pow(2.0, exponent);
				_planPresenter.CalculateBitmapSize(bitmapSize);
				// Only when an earlier bitmap is showing is there a scroll position to carry over
				// to the new size.
				if (bitmapPlan.Image != null && bitmapPlan.Image.Width > 0)
				{
					Point location = new Point(width / 2, height / 2);
					if (_zoomCenter.X >= 0 && _zoomCenter.Y >= 0)
					{
						location = _zoomCenter;
					}
					int offsetX = ((planForPlan.Width - bitmapPlan.Image.Width) / 2).LimitToRange(0, int.MaxValue);
					int offsetY = ((planForPlan.Height - bitmapPlan.Image.Height) / 2).LimitToRange(0, int.MaxValue);
					// Turns the anchor point into a fraction of the old image. Example: scroll
					// 200, anchor X 300, offset 0 on a 1000-pixel image gives 0.5. For a new width
					// of 2000 the scroll becomes 0.5*2000-300 = 700, so the same plan point stays
					// under the anchor.
					float relativeX = (float)(zoomScrollPositionHandler.HValue + location.X - offsetX) / (float)bitmapPlan.Image.Width;
					float relativeY = (float)(zoomScrollPositionHandler.VValue + location.Y - offsetY) / (float)bitmapPlan.Image.Height;
					zoomScrollPositionHandler.SetPositionUpdate((int)(relativeX * _planPresenter.WidthBitmap - location.X), (int)(relativeY * _planPresenter.HeightBitmap - location.Y));
				}
				SetPdfMode(showPdf: false);
				// The presenter paints at the size set by CalculateBitmapSize above, so that call
				// must come first.
				ImageHelper.SetPictureBoxImage(bitmapPlan, _planPresenter.PaintPlan());
				_isPainting = false;
				// The scroll area follows the new image size, letting a zoomed bitmap larger than
				// the panel be scrolled.
				planForPlan.AutoScrollMinSize = bitmapPlan.Image.Size;
				// A bitmap smaller than the panel is centred; a larger one is placed at the
				// scrolled display origin.
				bitmapPlan.Top = ((planForPlan.Height > bitmapPlan.Height) ? ((planForPlan.Height - bitmapPlan.Height) / 2) : planForPlan.DisplayRectangle.Top);
				bitmapPlan.Left = ((planForPlan.Width > bitmapPlan.Width) ? ((planForPlan.Width - bitmapPlan.Width) / 2) : planForPlan.DisplayRectangle.Left);
				// Applies the scroll position computed before repainting, now that the scroll
				// range matches the new image.
				zoomScrollPositionHandler.UpdatePositionIfApplicable();
				bitmapPlan.Focus();
			}
			FormMain.Presenter.SetCursorDefault();
		}

		/// <summary>
		/// Asks for a target file, then writes the selected plan in the chosen format. Schaltplan
		/// goes through the circuit-diagram controller or its generated files; other plans go
		/// through the presenter. The wait cursor is restored in the finally block even when
		/// writing throws.
		/// </summary>
		private void Export(string fileFormat)
		{
			PlanType planType = SelectedPlanType();
			bool isPdf = fileFormat.Equals(Resources.RS_PDF);
			bool isSvg = fileFormat.Equals(Resources.RS_SVG);
			bool isDxf = fileFormat.Equals(Resources.RS_DXF);
			// The view is tracked before the dialog, so a cancelled export is still counted.
			new StatisticsTracker().TrackView(Resources.RS_View + fileFormat);
			// The suggested name comes from the project file name if one is set, otherwise from
			// the adjusted project title, with the format's extension.
			string initialFileName = Path.ChangeExtension(!string.IsNullOrEmpty(ProjectController.FileName) ? Path.GetFileNameWithoutExtension(ProjectController.FileName) : FileFunctions.AdjustPath(ProjectController.ProjectModel.ProjectInfoModel.Data.Projekttitel.Value), Resources.RS_Dot + fileFormat);
			string filter = FileDialogFilter.PngFile;
			if (isPdf)
			{
				filter = FileDialogFilter.PdfFile;
			}
			if (isSvg)
			{
				filter = FileDialogFilter.SvgFile;
			}
			if (isDxf)
			{
				filter = FileDialogFilter.DxfFile;
			}
			SaveFileDialog saveFileDialog = FileDialogFactory.GetSaveFileDialog(filter, initialFileName);
			if (saveFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			try
			{
				Cursor.Current = BravoMex.Infrastructure.Common.GUI.AlsavexCursors.GardazoCursors.WaitCursor;
				if (isPdf)
				{
					if (planType == PlanType.Schaltplan)
					{
						_circuitDiagramController.ConvertCircuitDiagramToPdf(saveFileDialog.FileName, true);
					}
					else
					{
						_planPresenter.ExportToPdf(saveFileDialog.FileName, planType);
					}
				}
				else if (isSvg)
				{
					if (planType == PlanType.Schaltplan)
					{
						// For Schaltplan, SVG export copies the SVG file already produced when the
						// diagram was built, overwriting the target.
						File.Copy(((IPathProperties)ProgramManagement.Paths).CircuitDiagramSvgFilePath, saveFileDialog.FileName, overwrite: true);
					}
					else
					{
						_planPresenter.ExportToSvg(saveFileDialog.FileName, planType);
					}
				}
				else if (isDxf)
				{
					// DXF of a Schaltplan writes nothing; SelectPlan and UpdateMenuVisibility hide
					// the DXF item for that plan type.
					if (planType != PlanType.Schaltplan)
					{
						_planPresenter.ExportToDxf(saveFileDialog.FileName, planType);
					}
				}
				else if (planType == PlanType.Schaltplan)
				{
					// The PNG is first rendered beside the circuit-diagram SVG, at a path derived
					// through resource-string replacement, and then copied to the chosen file.
					string text = Path.ChangeExtension(((IPathProperties)ProgramManagement.Paths).CircuitDiagramSvgFilePath, Resources.RS_Png);
					text = text.Replace(Resources.RS_Svg, Resources.RS_4);
					_circuitDiagramController.ConvertCircuitDiagramToPng(text);
					File.Copy(text, saveFileDialog.FileName, overwrite: true);
				}
				else
				{
					_planPresenter.ExportToPng(saveFileDialog.FileName, planType);
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Rebuilds the circuit diagram as a PDF at the fixed path from ProgramManagement.Paths and
		/// loads it into the viewer.
		/// </summary>
		private void CreateCircuitDiagram()
		{
			// The old document and cached bitmaps are released and the renderer hidden before the
			// file at the same path is regenerated.
			_pdfViewer.Document?.Dispose();
			_pdfViewer.Renderer.Visible = false;
			_pdfViewer.Renderer.DisposeBitmaps();
			string circuitDiagramPdfFilePath = ((IPathProperties)ProgramManagement.Paths).CircuitDiagramPdfFilePath;
			try
			{
				_circuitDiagramController.CreateCircuitDiagram(ProjectController.ProjectModel, SchaltplanConfig, true, 0u);
				// A false result is turned into an exception so it shares the logging and
				// message-box path below.
				if (!_circuitDiagramController.ConvertCircuitDiagramToPdf(circuitDiagramPdfFilePath, false))
				{
					throw new Exception();
				}
			}
			catch (Exception exception)
			{
				AlsavexLoggingConfiguration.GetLogger<ucPlanContent>().Error(Resources.RS_Bitmap_nicht_erstellt_, exception);
				AlsavexMessageBox.Show(Resources.RS_DerSchaltplanKonnteNichtErstelltWerden, Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			// The file is loaded whenever it exists, even after a failure, so a PDF left at that
			// path from an earlier run is shown.
			if (File.Exists(circuitDiagramPdfFilePath))
			{
				_pdfViewer.Document = PdfDocument.Load(circuitDiagramPdfFilePath);
				_pdfViewer.Renderer.Visible = true;
			}
		}

		/// <summary>
		/// Refreshes only once LoadPage has enabled resizing and the picture box size has really
		/// changed.
		/// </summary>
		private void OnControlResize(object sender, EventArgs e)
		{
			if (!CanResize)
			{
				return;
			}
			if (_lastWidth != bitmapPlan.Width || _lastHeight != bitmapPlan.Height)
			{
				_lastWidth = bitmapPlan.Width;
				_lastHeight = bitmapPlan.Height;
				RefreshPlan();
			}
		}

		private void mi_zeichnungsrahmen_Click(object sender, EventArgs e)
		{
			SchaltplanConfig.Data.MitZeichungsRahmen = mi_zeichnungsrahmen.Checked;
			_planPresenter.MitZeichungsrahmen = mi_zeichnungsrahmen.Checked;
			ShowPlan(PlanType.Schaltplan);
		}

		/// <summary>
		/// Only reacts to selections while the tree has focus, so the selections BuildPlanTree
		/// makes in code don't trigger a redraw here. Root index 4 switches to the bill of
		/// materials; any other node passes its Key to the presenter as the plan path and draws
		/// that plan.
		/// </summary>
		private void tviPlanTypes_AfterSelect(object sender, SelectEventArgs e)
		{
			if (!((Control)sender).Focused || e.NewSelections.Count == 0)
			{
				return;
			}
			UltraTreeNode ultraTreeNode = tviPlanTypes.SelectedNodes[0];
			bool isRootNode = ultraTreeNode.Level == 0;
			bool isChildNode = ultraTreeNode.Level == 1;
			panel2.Visible = (isRootNode && ultraTreeNode.Index != 4) || isChildNode;
			panel3.Visible = isRootNode && ultraTreeNode.Index == 4;
			if (isRootNode && ultraTreeNode.Index == 4)
			{
				ShowStueckliste();
				return;
			}
			_planPresenter.CurrentPath = ultraTreeNode.Key;
			SelectPlan();
		}

		private void mi_auf_bemass_Click(object sender, EventArgs e)
		{
			SchaltplanConfig.Data.MitBemassungen = mi_auf_bemass.Checked;
			_planPresenter.MitBemassungen = mi_auf_bemass.Checked;
			ShowPlan(PlanType.Bemassungsplan);
		}

		/// <summary>
		/// Adds the wheel delta to the current plan type's zoom, limited to 0..1500; from 1450 a
		/// delta of 120 gives 1500. For Schaltplan only the stored value and trackbar change and
		/// the method returns before marking the event handled.
		/// </summary>
		private void MouseWheelHandler(object sender, MouseEventArgs e)
		{
			int zoom = (Zoom + e.Delta).LimitToRange(0, 1500);
			if (zoom != Zoom)
			{
				Zoom = zoom;
				tbZoom.Value = zoom;
				if (SelectedPlanType() == PlanType.Schaltplan)
				{
					return;
				}
				planForPlan.Cursor = ((zoom > 0) ? Cursors.Hand : DefaultCursor);
				// Zoom is anchored at the mouse position, which ShowPlan uses instead of the panel
				// centre.
				_zoomCenter = new Point(e.X, e.Y);
				RefreshPlan();
			}
			// Marks the wheel event as handled so default wheel processing does not also act on
			// it.
			if (e is HandledMouseEventArgs handledMouseEventArgs)
			{
				handledMouseEventArgs.Handled = true;
			}
		}

		/// <summary>
		/// The trackbar's maximum of 1500 matches the range of the wheel clamp, so both set the
		/// same per-type zoom value.
		/// </summary>
		private void tbZoom_Scroll(object sender, EventArgs e)
		{
			Zoom = tbZoom.Value;
			planForPlan.Cursor = ((Zoom > 0) ? Cursors.Hand : DefaultCursor);
			RefreshPlan();
		}

		private void mi_schaltText_Click(object sender, EventArgs e)
		{
			SchaltplanConfig.Data.MitVSchaltText = mi_schaltText.Checked;
			_planPresenter.MitVSchaltText = mi_schaltText.Checked;
			RefreshPlan();
		}

		private void mi_schwarzWeiss_Click(object sender, EventArgs e)
		{
			SchaltplanConfig.Data.MitSchwarzWeissStrPl = mi_schwarzWeiss.Checked;
			_planPresenter.MitSchwarzWeissStrPl = mi_schwarzWeiss.Checked;
			RefreshPlan();
		}

		private void mi_schwarzen_weiss_Click(object sender, EventArgs e)
		{
			SchaltplanConfig.Data.MitSchwarzWeissMassPl = mi_schwarzen_weiss.Checked;
			_planPresenter.MitSchwarzWeissMassPl = mi_schwarzen_weiss.Checked;
			RefreshPlan();
		}

		private void mi_sperrflaechen_Click(object sender, EventArgs e)
		{
			SchaltplanConfig.Data.MitSperrflaechen = mi_sperrflaechen.Checked;
			_planPresenter.MitSperrflaechen = mi_sperrflaechen.Checked;
			RefreshPlan();
		}

		private void mi_aktivenBauwerken_Click(object sender, EventArgs e)
		{
			SchaltplanConfig.Data.MitAktivenBauwerken = mi_aktivenBauwerken.Checked;
			_planPresenter.MitAktivenBauwerken = mi_aktivenBauwerken.Checked;
			RefreshPlan();
		}

		private void mi_Umgebung_Click(object sender, EventArgs e)
		{
			SchaltplanConfig.Data.MitUmgebung = mi_Umgebung.Checked;
			_planPresenter.MitUmgebung = mi_Umgebung.Checked;
			RefreshPlan();
		}

		/// <summary>
		/// The dialog edits the shared plan configuration directly; the plan is redrawn only when
		/// the user confirms with OK.
		/// </summary>
		private void mi_planEigenschaften_Click(object sender, EventArgs e)
		{
			if (new DocumentPropertiesView(SchaltplanConfig).ShowDialog() == DialogResult.OK)
			{
				RefreshPlan();
			}
		}

		/// <summary>
		/// Skipped while ShowPlan is rendering and before any tree node is selected, since
		/// SelectedPlanType needs a selection.
		/// </summary>
		private void planForPlan_Resize(object sender, EventArgs e)
		{
			if (tviPlanTypes.SelectedNodes.Count > 0 && !_isPainting)
			{
				RefreshPlan();
			}
		}

		/// <summary>
		/// The picture box moves as the panel scrolls, so e is relative to a moving origin. While
		/// the left button is down the anchor is kept, and each move scrolls by the offset from the
		/// grab point; without a button the anchor just follows the mouse.
		/// </summary>
		private void bitmapPlan_MouseMove(object sender, MouseEventArgs e)
		{
			Point point = new Point(_lastBitmapMouseLocation.X - e.X, _lastBitmapMouseLocation.Y - e.Y);
			if (point.IsEmpty)
			{
				return;
			}
			if (e.Button == MouseButtons.Left)
			{
				ScrollPlan(point);
			}
			else
			{
				_lastBitmapMouseLocation = e.Location;
			}
		}

		/// <summary>
		/// Panel coordinates don't move with scrolling, so the last position is updated on every
		/// move and each step scrolls by the difference.
		/// </summary>
		private void planForPlan_MouseMove(object sender, MouseEventArgs e)
		{
			Point point = new Point(_lastPanelMouseLocation.X - e.X, _lastPanelMouseLocation.Y - e.Y);
			if (point.IsEmpty)
			{
				return;
			}
			if (e.Button == MouseButtons.Left)
			{
				ScrollPlan(point);
			}
			_lastPanelMouseLocation = e.Location;
		}

		/// <summary>
		/// Scroll values are non-negative, and AutoScrollPosition takes them as positive offsets.
		/// Example: horizontal value 100 and a diff of 20 scroll to 120.
		/// </summary>
		private void ScrollPlan(Point locationDiff)
		{
			planForPlan.AutoScrollPosition = new Point(planForPlan.HorizontalScroll.Value + locationDiff.X, planForPlan.VerticalScroll.Value + locationDiff.Y);
		}

		private void mi_export_pdf_Click(object sender, EventArgs e)
		{
			Export(Resources.RS_PDF);
		}

		private void mi_export_png_Click(object sender, EventArgs e)
		{
			Export(Resources.RS_PNG);
		}

		private void mi_export_svg_Click(object sender, EventArgs e)
		{
			Export(Resources.RS_SVG);
		}

		private void mi_export_dxf_Click(object sender, EventArgs e)
		{
			Export(Resources.RS_DXF);
		}

		private void mi_legend_top_Click(object sender, EventArgs e)
		{
			SetLegendPosition(PlanLegendPosition.Top);
		}

		private void mi_bottom_legend_Click(object sender, EventArgs e)
		{
			SetLegendPosition(PlanLegendPosition.Bottom);
		}

		private void mi_left_legend_Click(object sender, EventArgs e)
		{
			SetLegendPosition(PlanLegendPosition.Left);
		}

		private void mi_right_legend_Click(object sender, EventArgs e)
		{
			SetLegendPosition(PlanLegendPosition.Right);
		}

		private void mi_no_legend_Click(object sender, EventArgs e)
		{
			SetLegendPosition(PlanLegendPosition.None);
		}

		/// <summary>
		/// Copies the shown plan bitmap; clipboard failures are logged instead of shown.
		/// </summary>
		private void tableContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			try
			{
				Clipboard.SetDataObject(bitmapPlan.Image);
			}
			catch (Exception ex)
			{
				AlsavexLoggingConfiguration.GetLogger<ucPlanContent>().Error(Resources.RS_KonnteNichtZurZwischenablageKopiertWerden, ex);
			}
		}

		private void AddStuecklistenEntry_Click(object sender, EventArgs e)
		{
			_stuecklistenController.AddEntry();
			ShowStueckliste();
		}

		/// <summary>
		/// Writes an edited cell back to the StuecklistenEntry in the row Tag. Columns: 2 type
		/// label, 3 article number, 4 maker, 5 name, 6 quantity, 7 unit, 8 visibility.
		/// ShowStueckliste sets the Tag last, so cell writes during filling find no entry and
		/// return early.
		/// </summary>
		private void tableStueckliste_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex == -1)
			{
				return;
			}
			StuecklistenEntry entry = tableStueckliste.Rows[e.RowIndex].Tag as StuecklistenEntry;
			if (entry == null)
			{
				return;
			}
			object value = tableStueckliste.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
			if (value == null)
			{
				return;
			}
			if (e.ColumnIndex == 8)
			{
				entry.IsVisible = value.ToBool();
				// Visibility and article-number changes call ExtractArticles again; other text
				// fields are only stored on the entry.
				_stuecklistenController.ExtractArticles();
			}
			if (e.ColumnIndex == 2)
			{
				entry.Positionsbezeichnung = value.ToString();
			}
			if (e.ColumnIndex == 3)
			{
				entry.Artikelnummer = value.ToString();
				_stuecklistenController.ExtractArticles();
			}
			if (e.ColumnIndex == 4)
			{
				entry.Hersteller = value.ToString();
			}
			if (e.ColumnIndex == 5)
			{
				entry.Bezeichner = value.ToString();
			}
			if (e.ColumnIndex == 6)
			{
				// A quantity that ToInt rejects resets the cell to 1. That raises this event again
				// with 1, which is then stored.
				try
				{
					entry.Menge = value.ToInt();
				}
				catch
				{
					tableStueckliste.Rows[e.RowIndex].Cells[6].Value = 1;
				}
			}
			if (e.ColumnIndex == 7)
			{
				entry.Einheit = value.ToString();
			}
		}

		/// <summary>
		/// Empty editable cells (every column but the ID at 0 and the image columns 9 and 10) are
		/// painted as grey placeholder text instead of their content. An entry with an empty
		/// article number therefore shows the placeholder.
		/// </summary>
		private void tableStueckliste_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.Value == null && e.ColumnIndex > 0 && e.ColumnIndex != 10 && e.ColumnIndex != 9)
			{
				e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
				TextRenderer.DrawText(e.Graphics, Resources.RS_Bearbeiten, e.CellStyle.Font, e.CellBounds, SystemColors.GrayText, TextFormatFlags.VerticalCenter);
				e.Handled = true;
			}
		}

		/// <summary>
		/// A hand cursor marks the clickable cells: the pin column for every row and the delete
		/// column only for user-created entries.
		/// </summary>
		private void tableStueckliste_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex == -1)
			{
				Cursor = Cursors.Default;
				return;
			}
			StuecklistenEntry stuecklistenEntry = tableStueckliste.Rows[e.RowIndex].Tag as StuecklistenEntry;
			if (e.ColumnIndex == 9)
			{
				Cursor = Cursors.Hand;
			}
			else if (e.ColumnIndex == 10 && stuecklistenEntry.IsEigenerDatensatz)
			{
				Cursor = Cursors.Hand;
			}
			else
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Column 10 removes a user-created entry and rebuilds the table. Column 9 toggles the pin
		/// image, and the image's presence becomes IsFixiert. Column 8 flips visibility. Pin and
		/// visibility changes call ExtractArticles again.
		/// </summary>
		private void tableStueckliste_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex == -1)
			{
				return;
			}
			StuecklistenEntry stuecklistenEntry = tableStueckliste.Rows[e.RowIndex].Tag as StuecklistenEntry;
			if (e.ColumnIndex == 10 && stuecklistenEntry.IsEigenerDatensatz)
			{
				_stuecklistenController.RemoveEntry(stuecklistenEntry);
				ShowStueckliste();
			}
			if (e.ColumnIndex == 9)
			{
				tableStueckliste.Rows[e.RowIndex].Cells[9].Value = ((tableStueckliste.Rows[e.RowIndex].Cells[9].Value == null) ? Images.pin_klein : null);
				stuecklistenEntry.IsFixiert = tableStueckliste.Rows[e.RowIndex].Cells[9].Value != null;
				_stuecklistenController.ExtractArticles();
			}
			if (e.ColumnIndex == 8)
			{
				stuecklistenEntry.IsVisible = !stuecklistenEntry.IsVisible;
				tableStueckliste.Rows[e.RowIndex].Cells[8].Value = stuecklistenEntry.IsVisible;
				_stuecklistenController.ExtractArticles();
			}
		}

		/// <summary>
		/// Copies the selected cells; the grid's copy mode always includes header text.
		/// </summary>
		private void tableStuecklisteContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			DataObject clipboardContent = tableStueckliste.GetClipboardContent();
			if (clipboardContent != null)
			{
				Clipboard.SetDataObject(clipboardContent, copy: true);
			}
		}

		/// <summary>
		/// Writes one CSV line per visible row (column 8 true), quoting each value and using the
		/// current culture's list separator. The column range runs from 1 to ColumnCount-4; with
		/// the 11 designer columns that is 1..7, leaving out the hidden ID and the visibility, pin
		/// and delete columns.
		/// </summary>
		private void csvexportierenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = FileDialogFactory.GetSaveFileDialog(FileDialogFilter.CSVFile);
			if (saveFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			string fileName = saveFileDialog.FileName;
			try
			{
				StreamWriter streamWriter = new StreamWriter(fileName, append: false);
				string header = "";
				// Counting back from the end keeps the last three columns out, assuming they stay
				// at the end of the column order.
				int lastColumn = tableStueckliste.ColumnCount - 4;
				string quote = Resources.RS_DoubleQuote;
				string listSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
				if (lastColumn >= 0)
				{
					header = quote + tableStueckliste.Columns[1].HeaderText.Replace(Resources.RS_DoubleQuote, Resources.RS_DoubleDoubleQuoteEmpty) + quote;
				}
				for (int i = 2; i <= lastColumn; i++)
				{
					header = header + listSeparator + quote + tableStueckliste.Columns[i].HeaderText.Replace(Resources.RS_DoubleQuote, Resources.RS_DoubleDoubleQuo_4) + quote;
				}
				streamWriter.WriteLine(header);
				foreach (DataGridViewRow item in tableStueckliste.Rows)
				{
					if (!item.IsNewRow && item.Cells[8].Value.ToBool())
					{
						string line = quote + item.Cells[1].Value.ToString().Replace(Resources.RS_DoubleQuote, Resources.RS_DoubleDoubleQuote) + quote;
						for (int j = 2; j <= lastColumn; j++)
						{
							if (item.Cells[j].Value == null)
							{
								line = line + listSeparator + quote + item.Cells[j].Value + quote;
							}
							else
							{
								line = line + listSeparator + quote + item.Cells[j].Value.ToString().Replace(Resources.RS_DoubleQuote, Resources.RS_DoubleDoubleQuo_3) + quote;
							}
						}
						streamWriter.WriteLine(line);
					}
				}
				streamWriter.Flush();
				streamWriter.Close();
				streamWriter.Dispose();
			}
			catch (Exception exception)
			{
				AlsavexLoggingConfiguration.GetLogger<ucPlanContent>().Error(Resources.RS_Datei_konnte_nicht_gespeichert_werden_, exception);
				AlsavexMessageBox.Show(string.Format(Resources.RS_KonnteDateiNichtSpeichern, fileName), Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Builds a text block of columns 1..7, header first and then every row, visible or not.
		/// Fields are joined with the tab resource strings and each line ends with RS_r.
		/// </summary>
		private void kopierenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Clipboard.Clear();
			string text = "";
			text = text + tableStueckliste.Columns[1].HeaderCell.Value + Resources.RS_Tab_t + tableStueckliste.Columns[2].HeaderCell.Value + Resources.RS_Tab_t + tableStueckliste.Columns[3].HeaderCell.Value + Resources.RS_Tab_t + tableStueckliste.Columns[4].HeaderCell.Value + Resources.RS_Tab_t + tableStueckliste.Columns[5].HeaderCell.Value + Resources.RS_Tab_t + tableStueckliste.Columns[6].HeaderCell.Value + Resources.RS_Tab_t + tableStueckliste.Columns[7].HeaderCell.Value + Resources.RS_r;
			foreach (object row in tableStueckliste.Rows)
			{
				DataGridViewRow dataGridViewRow = row as DataGridViewRow;
				text = text + dataGridViewRow.Cells[1].Value + Resources.RS_Tab + dataGridViewRow.Cells[2].Value + Resources.RS_Tab + dataGridViewRow.Cells[3].Value + Resources.RS_Tab + dataGridViewRow.Cells[4].Value + Resources.RS_Tab + dataGridViewRow.Cells[5].Value + Resources.RS_Tab + dataGridViewRow.Cells[6].Value + Resources.RS_Tab + dataGridViewRow.Cells[7].Value + Resources.RS_r;
			}
			Clipboard.SetData(DataFormats.Text, text);
		}

		/// <summary>
		/// A checked item draws consumers singly, unchecked draws all; the choice is saved and the
		/// Schaltplan redrawn.
		/// </summary>
		private void verbrauchereinzelnAnzeigenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ConsumersDrawingOption consumersDrawingOption = (verbrauchereinzelnAnzeigenToolStripMenuItem.Checked ? ConsumersDrawingOption.Single : ConsumersDrawingOption.All);
			SchaltplanConfig.ConsumersDrawingOption = consumersDrawingOption;
			_planPresenter.ConsumersDrawingOption = consumersDrawingOption;
			ShowPlan(PlanType.Schaltplan);
		}

		private void ApplyMenuColors()
		{
			MS_Menu.BackColor = SystemColors.Control;
			MS_Menu.ForeColor = Color.Black;
			mnStueckliste.BackColor = SystemColors.Control;
			mnStueckliste.ForeColor = Color.Black;
		}

		/// <summary>
		/// Sets which root nodes are visible and fills the child nodes for dimension and riser
		/// plans from the presenter. It then selects the first visible root, or that root's first
		/// child if it has any. Dimension and riser plans also need a 3D system type and a non-null
		/// plan list.
		/// </summary>
		private void BuildPlanTree()
		{
			tviPlanTypes.Nodes[0].Visible = _visibleSchaltplan;
			UltraTreeNode ultraTreeNode = tviPlanTypes.Nodes[1];
			ultraTreeNode.Visible = _visibleUebersichtsplan;
			// The overview node takes its Key, which becomes the presenter's plan path, from the
			// first overview plan.
			if (ultraTreeNode.Visible && _planPresenter.Uebersichtsplaene != null)
			{
				KeyValuePair<string, string> keyValuePair = _planPresenter.Uebersichtsplaene.First();
				ultraTreeNode.Key = keyValuePair.Key;
			}
			UltraTreeNode ultraTreeNode2 = tviPlanTypes.Nodes[2];
			ultraTreeNode2.Visible = ProjectController.ProjectModel.SystemTypeInfo.Has3D && _visibleBemassungsplan && _planPresenter.Bemassungsplaene != null;
			ultraTreeNode2.Nodes.Clear();
			if (_planPresenter.Bemassungsplaene != null)
			{
				foreach (KeyValuePair<string, string> bemassungsplan in _planPresenter.Bemassungsplaene)
				{
					// An entry with an empty display text gives the root node's own Key; every
					// other entry becomes a child node tagged so SelectedPlanType resolves to
					// Bemassungsplan.
					if (bemassungsplan.Value == string.Empty)
					{
						ultraTreeNode2.Key = bemassungsplan.Key;
					}
					else
					{
						ultraTreeNode2.Nodes.Add(bemassungsplan.Key, bemassungsplan.Value).Tag = PlanType.Bemassungsplan;
					}
				}
			}
			UltraTreeNode ultraTreeNode3 = tviPlanTypes.Nodes[3];
			ultraTreeNode3.Visible = ProjectController.ProjectModel.SystemTypeInfo.Has3D && _visibleStrangplan && _planPresenter.Strangplaene != null;
			ultraTreeNode3.Nodes.Clear();
			if (_planPresenter.Strangplaene != null)
			{
				foreach (KeyValuePair<string, string> strangplan in _planPresenter.Strangplaene)
				{
					if (strangplan.Value == string.Empty)
					{
						ultraTreeNode3.Key = strangplan.Key;
					}
					else
					{
						ultraTreeNode3.Nodes.Add(strangplan.Key, strangplan.Value).Tag = PlanType.Strangplan;
					}
				}
			}
			tviPlanTypes.Nodes[4].Visible = _visibleStueckliste;
			tviPlanTypes.ExpandAll();
			// Only root nodes are deselected; child nodes are recreated above and start
			// unselected.
			foreach (UltraTreeNode node in tviPlanTypes.Nodes)
			{
				node.Selected = false;
			}
			foreach (UltraTreeNode node2 in tviPlanTypes.Nodes)
			{
				if (!node2.Visible)
				{
					continue;
				}
				if (node2.Nodes.Count > 0)
				{
					UltraTreeNode ultraTreeNode4 = node2.Nodes[0];
					tviPlanTypes.ActiveNode = ultraTreeNode4;
					ultraTreeNode4.Selected = true;
				}
				else
				{
					tviPlanTypes.ActiveNode = node2;
					node2.Selected = true;
				}
				break;
			}
		}

		private void CreateStuecklistenController()
		{
			_stuecklistenController = new StuecklistenController(ProjectController.ProjectModel);
		}

		/// <summary>
		/// Entry point called by the host: stores the presenter, controller and visibility flags,
		/// then builds the page. Methods that use _planPresenter or _circuitDiagramController need
		/// this call first.
		/// </summary>
		public void LoadPage(bool visibleSchaltplan, bool visibleBemassungsplan, bool visibleStrangplan, bool visibleStueckliste, bool visibleUebersichtsplan, IPlanPresenter planPresenter, CircuitDiagramController circuitDiagramController)
		{
			_circuitDiagramController = circuitDiagramController;
			_planPresenter = planPresenter;
			_visibleSchaltplan = visibleSchaltplan;
			_visibleBemassungsplan = visibleBemassungsplan;
			_visibleStrangplan = visibleStrangplan;
			_visibleStueckliste = visibleStueckliste;
			_visibleUebersichtsplan = visibleUebersichtsplan;
			ApplyMenuColors();
			InitializePage();
		}

		/// <summary>
		/// Pushes each persisted option into its menu check and into the presenter, so display and
		/// rendering start from the same state. It then builds the tree and shows the selected
		/// entry.
		/// </summary>
		private void InitializePage()
		{
			CanResize = true;
			_lastWidth = bitmapPlan.Width;
			_lastHeight = bitmapPlan.Height;
			mi_zeichnungsrahmen.Checked = SchaltplanConfig.Data.MitZeichungsRahmen;
			verbrauchereinzelnAnzeigenToolStripMenuItem.Checked = SchaltplanConfig.ConsumersDrawingOption == ConsumersDrawingOption.Single;
			_planPresenter.MitZeichungsrahmen = SchaltplanConfig.Data.MitZeichungsRahmen;
			_planPresenter.ConsumersDrawingOption = SchaltplanConfig.ConsumersDrawingOption;
			CheckLegendMenu(SchaltplanConfig.PlanLegendPosition);
			mi_auf_bemass.Checked = SchaltplanConfig.Data.MitBemassungen;
			_planPresenter.MitBemassungen = SchaltplanConfig.Data.MitBemassungen;
			mi_schaltText.Checked = SchaltplanConfig.Data.MitVSchaltText;
			_planPresenter.MitVSchaltText = SchaltplanConfig.Data.MitVSchaltText;
			mi_sperrflaechen.Checked = SchaltplanConfig.Data.MitSperrflaechen;
			_planPresenter.MitSperrflaechen = SchaltplanConfig.Data.MitSperrflaechen;
			mi_aktivenBauwerken.Checked = SchaltplanConfig.Data.MitAktivenBauwerken;
			_planPresenter.MitAktivenBauwerken = SchaltplanConfig.Data.MitAktivenBauwerken;
			mi_Umgebung.Checked = SchaltplanConfig.Data.MitUmgebung;
			_planPresenter.MitUmgebung = SchaltplanConfig.Data.MitUmgebung;
			mi_schwarzWeiss.Checked = SchaltplanConfig.Data.MitSchwarzWeissStrPl;
			_planPresenter.MitSchwarzWeissStrPl = SchaltplanConfig.Data.MitSchwarzWeissStrPl;
			mi_schwarzen_weiss.Checked = SchaltplanConfig.Data.MitSchwarzWeissMassPl;
			_planPresenter.MitSchwarzWeissMassPl = SchaltplanConfig.Data.MitSchwarzWeissMassPl;
			BuildPlanTree();
			// BuildPlanTree has just selected a node; if no root node is visible, this index
			// access throws.
			UltraTreeNode ultraTreeNode = tviPlanTypes.SelectedNodes[0];
			panel2.Visible = ultraTreeNode.Index != 4;
			panel3.Visible = ultraTreeNode.Index == 4;
			if (ultraTreeNode.Index != 4)
			{
				int visibleNodes = 0;
				int childNodes = 0;
				foreach (UltraTreeNode node in tviPlanTypes.Nodes)
				{
					if (node.Visible)
					{
						visibleNodes++;
						childNodes += node.Nodes.Count;
					}
				}
				// The tree pane is collapsed when there is nothing to choose from. Only Schaltplan
				// visible with no children gives 1 and 0, so it collapses. A dimension root with
				// two children keeps the pane open.
				if (visibleNodes <= 1 && childNodes <= 1)
				{
					splitContainer.Panel1Collapsed = true;
				}
				_planPresenter.CurrentPath = ultraTreeNode.Key;
				RefreshPlan();
				UpdateMenuVisibility();
			}
			else
			{
				ShowStueckliste();
			}
		}

		/// <summary>
		/// The viewer fills the same panel as the bitmap; SetPdfMode decides which of the two is
		/// visible.
		/// </summary>
		private void CreatePdfViewer()
		{
			_pdfViewer = new PdfViewer();
			_pdfViewer.ShowToolbar = false;
			_pdfViewer.Dock = DockStyle.Fill;
			planForPlan.Controls.Add(_pdfViewer);
		}

		/// <summary>
		/// In PDF mode the trackbar is hidden and the zoom label shows the keyboard-and-wheel hint
		/// from the resources instead.
		/// </summary>
		private void SetPdfMode(bool showPdf)
		{
			bitmapPlan.Visible = !showPdf;
			tbZoom.Visible = !showPdf;
			_pdfViewer.Visible = showPdf;
			if (showPdf)
			{
				lblZoom.Text = Resources.RS_Zoom + Resources.RS_Strg + Resources.RS_StrgMausrad + Resources.RS_ClosingParenthesis_;
			}
			else
			{
				lblZoom.Text = Resources.RS_Zoom;
			}
		}

		/// <summary>
		/// Raises the type-change event if needed, regenerates the bill of materials and rebuilds
		/// every grid row from the model list. Cells of generated entries are read-only; only
		/// user-created entries can be edited or deleted.
		/// </summary>
		private void ShowStueckliste()
		{
			PlanType planType = SelectedPlanType();
			if (_lastPlanType != planType)
			{
				_lastPlanType = planType;
				SelectedPlanTypeChanged?.Invoke(this, planType);
			}
			_stuecklistenController.GenerateStueckliste(ProjectController.ProjectModel);
			_stuecklistenController.ExtractArticles();
			Stueckliste liste = ProjectController.ProjectModel.StuecklistenModel.Liste;
			tableStueckliste.Rows.Clear();
			// Setting RowCount after clearing creates one empty row per list entry, filled by
			// index below.
			tableStueckliste.RowCount = liste.Count;
			tableStueckliste.Columns[0].HeaderCell.Value = Resources.RS_ID;
			tableStueckliste.Columns[8].HeaderCell.Value = Resources.RS_Sichtbar;
			tableStueckliste.Columns[8].HeaderCell.ToolTipText = Resources.RS_EintragWirdBeimExportUndBeiErstellungDerPraesentationBeruecksichtigt;
			tableStueckliste.Columns[1].HeaderCell.Value = Resources.RS_Positionsnummer;
			tableStueckliste.Columns[2].HeaderCell.Value = Resources.RS_Typ;
			tableStueckliste.Columns[3].HeaderCell.Value = Resources.RS_Artikelnummer;
			tableStueckliste.Columns[4].HeaderCell.Value = Resources.RS_Hersteller;
			tableStueckliste.Columns[5].HeaderCell.Value = Resources.RS_Name;
			tableStueckliste.Columns[6].HeaderCell.Value = Resources.RS_Menge;
			tableStueckliste.Columns[7].HeaderCell.Value = Resources.RS_Einheit;
			tableStueckliste.Columns[9].HeaderCell.Value = Resources.RS_Anheften;
			tableStueckliste.Columns[9].HeaderCell.ToolTipText = Resources.RS_EintragWirdStandardmaessigZurStuecklisteHinzugefuegt_Projektuebergreifend;
			tableStueckliste.Columns[10].HeaderCell.Value = Resources.RS_Loeschen;
			tableStueckliste.Columns[10].DefaultCellStyle.NullValue = null;
			tableStueckliste.Columns[9].DefaultCellStyle.NullValue = null;
			foreach (StuecklistenEntry item in liste)
			{
				DataGridViewRow dataGridViewRow = tableStueckliste.Rows[liste.IndexOf(item)];
				dataGridViewRow.Cells[0].Value = item.ID;
				dataGridViewRow.Cells[8].Value = item.IsVisible;
				dataGridViewRow.Cells[8].ToolTipText = Resources.RS_EintragWirdBeimExportUndBeiErstellungDerPraesentationBeruecksichtigt;
				dataGridViewRow.Cells[1].Value = item.Position;
				dataGridViewRow.Cells[1].ReadOnly = true;
				dataGridViewRow.Cells[2].Value = item.Positionsbezeichnung;
				dataGridViewRow.Cells[2].ReadOnly = !item.IsEigenerDatensatz;
				// An empty article number leaves the cell null, so CellPainting shows the
				// placeholder text.
				if (item.Artikelnummer != "")
				{
					dataGridViewRow.Cells[3].Value = item.Artikelnummer;
				}
				dataGridViewRow.Cells[4].Value = item.Hersteller;
				dataGridViewRow.Cells[4].ReadOnly = !item.IsEigenerDatensatz;
				dataGridViewRow.Cells[5].Value = item.Bezeichner;
				dataGridViewRow.Cells[5].ReadOnly = !item.IsEigenerDatensatz;
				dataGridViewRow.Cells[6].Value = item.Menge;
				dataGridViewRow.Cells[6].ReadOnly = !item.IsEigenerDatensatz;
				dataGridViewRow.Cells[7].Value = item.Einheit;
				dataGridViewRow.Cells[7].ReadOnly = !item.IsEigenerDatensatz;
				dataGridViewRow.Cells[9].ToolTipText = Resources.RS_EintragWirdStandardmaessigZurStuecklisteHinzugefuegt_Projektuebergreifend;
				if (item.IsFixiert)
				{
					dataGridViewRow.Cells[9].Value = Images.pin_klein;
				}
				if (item.IsEigenerDatensatz)
				{
					dataGridViewRow.Cells[10].Value = Images.loeschen;
				}
				// The Tag is assigned last; CellValueChanged ignores rows without a Tag while they
				// are being filled.
				dataGridViewRow.Tag = item;
			}
			tableStueckliste.AutoResizeColumns();
			// The grid is sized to its rows plus two row heights for the header and spacing; 5
			// rows of 22 pixels give 154. The add-entry strip is placed directly below it.
			int tableHeight = (tableStueckliste.RowCount + 2) * tableStueckliste.RowTemplate.Height;
			tableStueckliste.Height = tableHeight;
			panel13.Top = tableHeight;
			panel13.Width = tableStueckliste.Width;
			panel13.Left = 0;
			(panel13.Parent as Panel).AutoScroll = true;
		}

		/// <summary>
		/// The trackbar is set first so it shows the stored zoom of the newly selected plan type
		/// before the redraw.
		/// </summary>
		private void SelectPlan()
		{
			tbZoom.Value = Zoom;
			RefreshPlan();
			UpdateMenuVisibility();
			PlanType planType = SelectedPlanType();
			if (_lastPlanType != planType)
			{
				_lastPlanType = planType;
				SelectedPlanTypeChanged?.Invoke(this, planType);
			}
			if (planType == PlanType.Schaltplan)
			{
				mi_export_dxf.Visible = false;
				mi_export_svg.Visible = true;
			}
			else
			{
				mi_export_dxf.Visible = true;
				mi_export_svg.Visible = true;
			}
		}

		/// <summary>
		/// Shows only the options that affect the selected plan type. The chained assignment sets
		/// several Schaltplan items at once; the next two lines then settle mi_schaltText and
		/// mi_schwarzWeiss, so those end up visible only for Strangplan.
		/// </summary>
		private void UpdateMenuVisibility()
		{
			PlanType planType = SelectedPlanType();
			mi_plan_legend.Visible = (mi_zeichnungsrahmen.Visible = (verbrauchereinzelnAnzeigenToolStripMenuItem.Visible = (mi_schaltText.Visible = (mi_schwarzWeiss.Visible = (mi_planEigenschaften.Visible = planType == PlanType.Schaltplan)))));
			mi_schaltText.Visible = planType == PlanType.Strangplan;
			mi_schwarzWeiss.Visible = planType == PlanType.Strangplan;
			mi_auf_bemass.Visible = planType == PlanType.Bemassungsplan;
			mi_schwarzen_weiss.Visible = planType == PlanType.Bemassungsplan || planType == PlanType.Uebersichtsplan;
			mi_sperrflaechen.Visible = (mi_aktivenBauwerken.Visible = (mi_Umgebung.Visible = planType == PlanType.Uebersichtsplan));
			if (SelectedPlanType() == PlanType.Schaltplan)
			{
				mi_export_dxf.Visible = false;
				mi_export_svg.Visible = true;
			}
			else
			{
				mi_export_dxf.Visible = true;
				mi_export_svg.Visible = true;
			}
		}

		/// <summary>
		/// Saves the legend position, updates the check marks and redraws the Schaltplan.
		/// </summary>
		private void SetLegendPosition(PlanLegendPosition position)
		{
			SchaltplanConfig.PlanLegendPosition = position;
			CheckLegendMenu(position);
			ShowPlan(PlanType.Schaltplan);
		}

		/// <summary>
		/// Works like a radio group, exactly one legend item checked; a position outside the five
		/// known values throws.
		/// </summary>
		private void CheckLegendMenu(PlanLegendPosition position)
		{
			switch (position)
			{
			case PlanLegendPosition.Top:
				mi_legend_top.Checked = true;
				mi_bottom_legend.Checked = false;
				mi_left_legend.Checked = false;
				mi_right_legend.Checked = false;
				mi_no_legend.Checked = false;
				break;
			case PlanLegendPosition.Bottom:
				mi_legend_top.Checked = false;
				mi_bottom_legend.Checked = true;
				mi_left_legend.Checked = false;
				mi_right_legend.Checked = false;
				mi_no_legend.Checked = false;
				break;
			case PlanLegendPosition.Left:
				mi_legend_top.Checked = false;
				mi_bottom_legend.Checked = false;
				mi_left_legend.Checked = true;
				mi_right_legend.Checked = false;
				mi_no_legend.Checked = false;
				break;
			case PlanLegendPosition.Right:
				mi_legend_top.Checked = false;
				mi_bottom_legend.Checked = false;
				mi_left_legend.Checked = false;
				mi_right_legend.Checked = true;
				mi_no_legend.Checked = false;
				break;
			case PlanLegendPosition.None:
				mi_legend_top.Checked = false;
				mi_bottom_legend.Checked = false;
				mi_left_legend.Checked = false;
				mi_right_legend.Checked = false;
				mi_no_legend.Checked = true;
				break;
			default:
				throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Sets the localised texts and replaces the designer's tree nodes with five tagged roots.
		/// Their order defines the node indices used elsewhere, so reordering these lines changes
		/// which node index 4 means.
		/// </summary>
		private void ApplyTexts()
		{
			mi_auf_bemass.Text = Resources.RS_Bemassungen;
			kopierenToolStripMenuItem.Text = Resources.RS_Kopieren;
			lblZoom.Text = Resources.RS_Zoom;
			mi_plan_legend.Text = Resources.RS_Legende;
			mi_bottom_legend.Text = Resources.RS_Unten;
			mi_legend_top.Text = Resources.RS_Oben;
			mi_left_legend.Text = Resources.RS_Links;
			mi_right_legend.Text = Resources.RS_Rechts;
			mi_no_legend.Text = Resources.RS_Keine;
			MS_Menu.Text = Resources.RS_Optionen;
			menueToolStripMenuItem.Text = Resources.RS_Optionen;
			mi_schwarzen_weiss.Text = Resources.RS_Schwarz_Weiss;
			mi_schwarzWeiss.Text = Resources.RS_Schwarz_Weiss;
			mi_plan_export.Text = Resources.RS_Export;
			mi_planEigenschaften.Text = Resources.RS_PlanEigenschaften;
			tviPlanTypes.Nodes.Clear();
			tviPlanTypes.Nodes.Add(Resources.RS_Schaltplan).Tag = PlanType.Schaltplan;
			tviPlanTypes.Nodes.Add(Resources.RS_Uebersichtsplan).Tag = PlanType.Uebersichtsplan;
			tviPlanTypes.Nodes.Add(Resources.RS_Bemassungsplan).Tag = PlanType.Bemassungsplan;
			tviPlanTypes.Nodes.Add(Resources.RS_Strangplan).Tag = PlanType.Strangplan;
			tviPlanTypes.Nodes.Add(Resources.RS_Stueckliste).Tag = PlanType.Stueckliste;
			mi_schaltText.Text = Resources.RS_Beschriftung;
			mi_zeichnungsrahmen.Text = Resources.RS_Zeichnungsrahmen;
			verbrauchereinzelnAnzeigenToolStripMenuItem.Text = Resources.RS_VerbraucherEinzeln;
			mi_sperrflaechen.Text = Resources.RS_SperrflaechenAnzeigen;
			mi_aktivenBauwerken.Text = Resources.RS_BelegteBauwerkeAnzeigen;
			mi_Umgebung.Text = Resources.RS_UmgebungAnzeigen;
			lStuecklisteAddLine.Text = Resources.RS_NeuerArtikel;
			exportToolStripMenuItem1.Text = Resources.RS_Export;
			kopierenToolStripMenuItem2.Text = Resources.RS_Kopieren;
			csvexportierenToolStripMenuItem.Text = "CSV-Export";
		}

		/// <summary>
		/// Only the designer container is disposed here; the PDF viewer is released by the Disposed
		/// handler added in the constructor.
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
		/// Builds the designer layout and wires the event handlers. The tree nodes created here are
		/// replaced by ApplyTexts, and the wheel handler set to null here is assigned in the
		/// constructor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			Infragistics.Win.Appearance treeAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance columnHeaderAppearance = new Infragistics.Win.Appearance();
			UltraTreeColumnSet ultraTreeColumnSet1 = new UltraTreeColumnSet();
			UltraTreeNodeColumn ultraTreeNodeColumn1 = new UltraTreeNodeColumn();
			Infragistics.Win.Appearance activeCellAppearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance cellAppearance1 = new Infragistics.Win.Appearance();
			UltraTreeNodeColumn ultraTreeNodeColumn2 = new UltraTreeNodeColumn();
			Infragistics.Win.Appearance activeCellAppearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance cellAppearance2 = new Infragistics.Win.Appearance();
			UltraTreeColumnSet ultraTreeColumnSet2 = new UltraTreeColumnSet();
			Infragistics.Win.Appearance activeCellAppearance3 = new Infragistics.Win.Appearance();
			UltraTreeNodeColumn ultraTreeNodeColumn3 = new UltraTreeNodeColumn();
			Infragistics.Win.Appearance cellAppearance3 = new Infragistics.Win.Appearance();
			UltraTreeColumnSet rootColumnSet = new UltraTreeColumnSet();
			UltraTreeNode ultraTreeNode1 = new UltraTreeNode();
			UltraTreeNode ultraTreeNode2 = new UltraTreeNode();
			UltraTreeNode ultraTreeNode3 = new UltraTreeNode();
			UltraTreeNode ultraTreeNode4 = new UltraTreeNode();
			Override treeOverride = new Override();
			Infragistics.Win.Appearance activeNodeAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance selectedNodeAppearance = new Infragistics.Win.Appearance();
			DataGridViewCellStyle artikelnummerCellStyle = new DataGridViewCellStyle();
			tableContextMenu = new ContextMenuStrip(components);
			kopierenToolStripMenuItem = new ToolStripMenuItem();
			tableLayoutPanel3 = new TableLayoutPanel();
			grpContent = new AlsavexGroupBox();
			splitContainer = new SplitContainer();
			tviPlanTypes = new UltraTree();
			panel3 = new Panel();
			panel13 = new Panel();
			lStuecklisteAddLine = new Label();
			picStuecklisteAddLine = new PictureBox();
			tableStueckliste = new DataGridView();
			ID = new DataGridViewTextBoxColumn();
			Position = new DataGridViewTextBoxColumn();
			Typ = new DataGridViewTextBoxColumn();
			Artikelnummer = new DataGridViewTextBoxColumn();
			Hersteller = new DataGridViewTextBoxColumn();
			Name = new DataGridViewTextBoxColumn();
			Menge = new DataGridViewTextBoxColumn();
			Einheit = new DataGridViewTextBoxColumn();
			Sichtbar = new DataGridViewCheckBoxColumn();
			Anheften = new DataGridViewImageColumn();
			Loeschen = new DataGridViewImageColumn();
			tableStuecklisteContextMenu = new ContextMenuStrip(components);
			kopierenToolStripMenuItem1 = new ToolStripMenuItem();
			mnStueckliste = new MenuStrip();
			exportToolStripMenuItem1 = new ToolStripMenuItem();
			csvexportierenToolStripMenuItem = new ToolStripMenuItem();
			kopierenToolStripMenuItem2 = new ToolStripMenuItem();
			panel2 = new Panel();
			tableLayoutPanel2 = new TableLayoutPanel();
			MS_Menu = new MenuStrip();
			menueToolStripMenuItem = new ToolStripMenuItem();
			mi_plan_legend = new ToolStripMenuItem();
			mi_legend_top = new ToolStripMenuItem();
			mi_bottom_legend = new ToolStripMenuItem();
			mi_left_legend = new ToolStripMenuItem();
			mi_right_legend = new ToolStripMenuItem();
			mi_no_legend = new ToolStripMenuItem();
			mi_zeichnungsrahmen = new ToolStripMenuItem();
			mi_auf_bemass = new ToolStripMenuItem();
			mi_schaltText = new ToolStripMenuItem();
			mi_schwarzWeiss = new ToolStripMenuItem();
			mi_schwarzen_weiss = new ToolStripMenuItem();
			mi_sperrflaechen = new ToolStripMenuItem();
			mi_aktivenBauwerken = new ToolStripMenuItem();
			mi_Umgebung = new ToolStripMenuItem();
			mi_planEigenschaften = new ToolStripMenuItem();
			verbrauchereinzelnAnzeigenToolStripMenuItem = new ToolStripMenuItem();
			mi_plan_export = new ToolStripMenuItem();
			mi_export_dxf = new ToolStripMenuItem();
			mi_export_pdf = new ToolStripMenuItem();
			mi_export_png = new ToolStripMenuItem();
			mi_export_svg = new ToolStripMenuItem();
			planForPlan = new PanelForBitmapPlans();
			bitmapPlan = new PictureBox();
			panel1 = new Panel();
			lblZoom = new Label();
			tbZoom = new TrackBar();
			panel8 = new Panel();
			dlgFolderBrowserDialog = new FolderBrowserDialog();
			tableContextMenu.SuspendLayout();
			tableLayoutPanel3.SuspendLayout();
			grpContent.SuspendLayout();
			((ISupportInitialize)splitContainer).BeginInit();
			splitContainer.Panel1.SuspendLayout();
			splitContainer.Panel2.SuspendLayout();
			splitContainer.SuspendLayout();
			((ISupportInitialize)tviPlanTypes).BeginInit();
			panel3.SuspendLayout();
			panel13.SuspendLayout();
			((ISupportInitialize)picStuecklisteAddLine).BeginInit();
			((ISupportInitialize)tableStueckliste).BeginInit();
			tableStuecklisteContextMenu.SuspendLayout();
			mnStueckliste.SuspendLayout();
			panel2.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			MS_Menu.SuspendLayout();
			planForPlan.SuspendLayout();
			((ISupportInitialize)bitmapPlan).BeginInit();
			panel1.SuspendLayout();
			((ISupportInitialize)tbZoom).BeginInit();
			SuspendLayout();
			tableContextMenu.Items.AddRange(new ToolStripItem[] { kopierenToolStripMenuItem });
			tableContextMenu.Name = "tableContextMenu";
			tableContextMenu.Size = new Size(164, 26);
			tableContextMenu.ItemClicked += tableContextMenu_ItemClicked;
			kopierenToolStripMenuItem.Image = Images.kopieren;
			kopierenToolStripMenuItem.Name = "kopierenToolStripMenuItem";
			kopierenToolStripMenuItem.ShortcutKeys = Keys.C | Keys.Control;
			kopierenToolStripMenuItem.Size = new Size(163, 22);
			kopierenToolStripMenuItem.Text = Resources.RS_Kopieren;
			tableLayoutPanel3.ColumnCount = 3;
			tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
			tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
			tableLayoutPanel3.Controls.Add(grpContent, 1, 1);
			tableLayoutPanel3.Dock = DockStyle.Fill;
			tableLayoutPanel3.Location = new Point(0, 0);
			tableLayoutPanel3.Name = "tableLayoutPanel3";
			tableLayoutPanel3.RowCount = 3;
			tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
			tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
			tableLayoutPanel3.Size = new Size(826, 529);
			tableLayoutPanel3.TabIndex = 0;
			grpContent.Controls.Add(splitContainer);
			grpContent.Controls.Add(panel8);
			grpContent.Dock = DockStyle.Fill;
			grpContent.Font = new Font(SystemFonts.DefaultFont.FontFamily, 8f);
			grpContent.Location = new Point(10, 10);
			grpContent.Margin = new Padding(0);
			grpContent.Name = "grpContent";
			grpContent.Size = new Size(806, 509);
			grpContent.TabIndex = 4;
			grpContent.TabStop = false;
			splitContainer.BackColor = SystemColors.Control;
			splitContainer.Dock = DockStyle.Fill;
			splitContainer.Location = new Point(3, 18);
			splitContainer.Margin = new Padding(0);
			splitContainer.Name = "splitContainer";
			splitContainer.Panel1.BackColor = Color.White;
			splitContainer.Panel1.Controls.Add(tviPlanTypes);
			splitContainer.Panel2.AutoScroll = true;
			splitContainer.Panel2.BackColor = Color.White;
			splitContainer.Panel2.Controls.Add(panel3);
			splitContainer.Panel2.Controls.Add(panel2);
			splitContainer.Size = new Size(800, 488);
			splitContainer.SplitterDistance = 181;
			splitContainer.TabIndex = 13;
			treeAppearance.ForeColor = Color.Black;
			tviPlanTypes.Appearance = treeAppearance;
			tviPlanTypes.BorderStyle = (Infragistics.Win.UIElementBorderStyle)1;
			tviPlanTypes.ColumnSettings.AllowColMoving = (Infragistics.Win.Layout.GridBagLayoutAllowMoving)1;
			tviPlanTypes.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
			tviPlanTypes.ColumnSettings.BorderStyleCell = (Infragistics.Win.UIElementBorderStyle)12;
			tviPlanTypes.ColumnSettings.BorderStyleColumnHeader = (Infragistics.Win.UIElementBorderStyle)1;
			columnHeaderAppearance.BackColor = Color.White;
			columnHeaderAppearance.BackColor2 = Color.White;
			columnHeaderAppearance.BorderColor = Color.White;
			columnHeaderAppearance.BorderColor2 = Color.White;
			columnHeaderAppearance.BorderColor3DBase = Color.White;
			columnHeaderAppearance.ForeColor = Color.White;
			tviPlanTypes.ColumnSettings.ColumnHeaderAppearance = columnHeaderAppearance;
			ultraTreeColumnSet1.AllowCellSizing = (LayoutSizing)2;
			ultraTreeColumnSet1.ColumnAutoSizeMode = (ColumnAutoSizeMode)4;
			activeCellAppearance1.BackColor = Color.Transparent;
			ultraTreeNodeColumn1.ActiveCellAppearance = activeCellAppearance1;
			ultraTreeNodeColumn1.AllowCellEdit = (Infragistics.Win.UltraWinTree.AllowCellEdit)1;
			ultraTreeNodeColumn1.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
			cellAppearance1.BorderColor = Color.Transparent;
			ultraTreeNodeColumn1.CellAppearance = cellAppearance1;
			ultraTreeNodeColumn1.LayoutInfo.PreferredCellSize = new Size(30, 0);
			ultraTreeNodeColumn1.LayoutInfo.SpanX = 2;
			ultraTreeNodeColumn1.LayoutInfo.SpanY = 2;
			activeCellAppearance2.BackColor = Color.Transparent;
			ultraTreeNodeColumn2.ActiveCellAppearance = activeCellAppearance2;
			ultraTreeNodeColumn2.AllowCellEdit = (Infragistics.Win.UltraWinTree.AllowCellEdit)4;
			ultraTreeNodeColumn2.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
			ultraTreeNodeColumn2.AutoSizeMode = (ColumnAutoSizeMode)1;
			ultraTreeNodeColumn2.CanShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
			cellAppearance2.BorderColor = Color.DarkGray;
			ultraTreeNodeColumn2.CellAppearance = cellAppearance2;
			ultraTreeNodeColumn2.LayoutInfo.PreferredCellSize = new Size(100, 0);
			ultraTreeNodeColumn2.LayoutInfo.SpanX = 2;
			ultraTreeNodeColumn2.LayoutInfo.SpanY = 2;
			ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
			ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn2);
			activeCellAppearance3.BorderColor = Color.Transparent;
			ultraTreeColumnSet2.ActiveCellAppearance = activeCellAppearance3;
			cellAppearance3.BorderColor = Color.Transparent;
			ultraTreeNodeColumn3.CellAppearance = cellAppearance3;
			ultraTreeColumnSet2.Columns.Add(ultraTreeNodeColumn3);
			tviPlanTypes.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet1);
			tviPlanTypes.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet2);
			tviPlanTypes.ColumnSettings.HeaderStyle = (Infragistics.Win.HeaderStyle)4;
			tviPlanTypes.ColumnSettings.LabelPosition = (NodeLayoutLabelPosition)1;
			rootColumnSet.BorderStyleCell = (Infragistics.Win.UIElementBorderStyle)1;
			rootColumnSet.BorderStyleColumnHeader = (Infragistics.Win.UIElementBorderStyle)1;
			rootColumnSet.HeaderStyle = (Infragistics.Win.HeaderStyle)4;
			rootColumnSet.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
			tviPlanTypes.ColumnSettings.RootColumnSet = rootColumnSet;
			tviPlanTypes.ColumnSettings.ShowBandNodes = (ShowBandNodes)1;
			tviPlanTypes.ColumnSettings.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
			tviPlanTypes.Dock = DockStyle.Fill;
			tviPlanTypes.FullRowSelect = true;
			tviPlanTypes.HideExpansionIndicators = (HideExpansionIndicators)1;
			tviPlanTypes.HideSelection = false;
			tviPlanTypes.ImageTransparentColor = Color.Transparent;
			tviPlanTypes.IncludeCollapsedDescendantsOnRangeSelection = Infragistics.Win.DefaultableBoolean.False;
			tviPlanTypes.Location = new Point(0, 0);
			tviPlanTypes.Name = "tviPlanTypes";
			tviPlanTypes.NodeConnectorColor = SystemColors.ControlDark;
			tviPlanTypes.NodeConnectorStyle = (NodeConnectorStyle)2;
			ultraTreeNode1.AllowCellEdit = (Infragistics.Win.UltraWinTree.AllowCellEdit)1;
			ultraTreeNode1.Tag = (short)0;
			ultraTreeNode2.Tag = (short)1;
			tviPlanTypes.Nodes.AddRange(new UltraTreeNode[] { ultraTreeNode1, ultraTreeNode2, ultraTreeNode3, ultraTreeNode4 });
			activeNodeAppearance.ForeColor = Color.Black;
			treeOverride.ActiveNodeAppearance = activeNodeAppearance;
			selectedNodeAppearance.ForeColor = Color.Black;
			treeOverride.SelectedNodeAppearance = selectedNodeAppearance;
			tviPlanTypes.Override = treeOverride;
			tviPlanTypes.Scrollable = (Scrollbar)4;
			tviPlanTypes.SelectionBehavior = (SelectionBehavior)2;
			tviPlanTypes.Size = new Size(181, 488);
			tviPlanTypes.TabIndex = 1;
			tviPlanTypes.ViewStyle = (ViewStyle)4;
			tviPlanTypes.AfterSelect += tviPlanTypes_AfterSelect;
			panel3.Controls.Add(panel13);
			panel3.Controls.Add(tableStueckliste);
			panel3.Controls.Add(mnStueckliste);
			panel3.Dock = DockStyle.Fill;
			panel3.Location = new Point(0, 0);
			panel3.Name = "panel3";
			panel3.Size = new Size(615, 488);
			panel3.TabIndex = 1;
			panel13.AutoSize = true;
			panel13.BackColor = SystemColors.ButtonHighlight;
			panel13.Controls.Add(lStuecklisteAddLine);
			panel13.Controls.Add(picStuecklisteAddLine);
			panel13.Dock = DockStyle.Top;
			panel13.Location = new Point(0, 165);
			panel13.Margin = new Padding(0);
			panel13.MaximumSize = new Size(0, 23);
			panel13.Name = "panel13";
			panel13.Size = new Size(615, 23);
			panel13.TabIndex = 1;
			lStuecklisteAddLine.AutoSize = true;
			lStuecklisteAddLine.Cursor = Cursors.Hand;
			lStuecklisteAddLine.ForeColor = SystemColors.ControlDarkDark;
			lStuecklisteAddLine.Location = new Point(165, 5);
			lStuecklisteAddLine.Name = "lStuecklisteAddLine";
			lStuecklisteAddLine.Size = new Size(69, 13);
			lStuecklisteAddLine.TabIndex = 1;
			lStuecklisteAddLine.Text = Resources.RS_NeuerArtikel;
			lStuecklisteAddLine.Click += AddStuecklistenEntry_Click;
			picStuecklisteAddLine.Cursor = Cursors.Hand;
			picStuecklisteAddLine.Image = Images.Plus;
			picStuecklisteAddLine.Location = new Point(145, 3);
			picStuecklisteAddLine.Name = "picStuecklisteAddLine";
			picStuecklisteAddLine.Size = new Size(20, 20);
			picStuecklisteAddLine.TabIndex = 0;
			picStuecklisteAddLine.TabStop = false;
			picStuecklisteAddLine.Click += AddStuecklistenEntry_Click;
			tableStueckliste.AllowUserToAddRows = false;
			tableStueckliste.AllowUserToDeleteRows = false;
			tableStueckliste.AllowUserToResizeColumns = false;
			tableStueckliste.AllowUserToResizeRows = false;
			tableStueckliste.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
			tableStueckliste.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
			tableStueckliste.ColumnHeadersHeight = 22;
			tableStueckliste.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			tableStueckliste.Columns.AddRange(new DataGridViewColumn[] { ID, Position, Typ, Artikelnummer, Hersteller, Name, Menge, Einheit, Sichtbar, Anheften, Loeschen });
			tableStueckliste.ContextMenuStrip = tableStuecklisteContextMenu;
			tableStueckliste.Dock = DockStyle.Top;
			tableStueckliste.EditMode = DataGridViewEditMode.EditOnEnter;
			tableStueckliste.Location = new Point(0, 24);
			tableStueckliste.Name = "tableStueckliste";
			tableStueckliste.SelectionMode = DataGridViewSelectionMode.CellSelect;
			tableStueckliste.Size = new Size(615, 141);
			tableStueckliste.TabIndex = 0;
			tableStueckliste.CellClick += tableStueckliste_CellClick;
			tableStueckliste.CellMouseMove += tableStueckliste_CellMouseMove;
			tableStueckliste.CellPainting += tableStueckliste_CellPainting;
			tableStueckliste.CellValueChanged += tableStueckliste_CellValueChanged;
			ID.HeaderText = Resources.RS_ID;
			ID.Name = "ID";
			ID.Visible = false;
			ID.Width = 43;
			Position.HeaderText = Resources.RS_Positionsnummer;
			Position.Name = "Position";
			Position.Width = 112;
			Typ.HeaderText = Resources.RS_Typ;
			Typ.Name = "Typ";
			Typ.Width = 134;
			artikelnummerCellStyle.ForeColor = Color.Black;
			Artikelnummer.DefaultCellStyle = artikelnummerCellStyle;
			Artikelnummer.HeaderText = Resources.RS_Artikelnummer;
			Artikelnummer.Name = "Artikelnummer";
			Hersteller.HeaderText = Resources.RS_Hersteller;
			Hersteller.Name = "Hersteller";
			Hersteller.Width = 78;
			Name.HeaderText = Resources.RS_Name;
			Name.Name = "Name";
			Name.Width = 92;
			Menge.HeaderText = Resources.RS_Menge;
			Menge.Name = "Menge";
			Menge.Width = 64;
			Einheit.HeaderText = Resources.RS_Einheit;
			Einheit.Name = "Einheit";
			Einheit.Width = 64;
			Sichtbar.HeaderText = Resources.RS_Sichtbar;
			Sichtbar.Name = "Sichtbar";
			Sichtbar.Resizable = DataGridViewTriState.True;
			Sichtbar.SortMode = DataGridViewColumnSortMode.Automatic;
			Sichtbar.Width = 71;
			Anheften.HeaderText = Resources.RS_Anheften;
			Anheften.Name = "Anheften";
			Anheften.Width = 51;
			Loeschen.HeaderText = Resources.RS_Loeschen;
			Loeschen.Name = "Loeschen";
			Loeschen.ReadOnly = true;
			Loeschen.Width = 52;
			tableStuecklisteContextMenu.Items.AddRange(new ToolStripItem[] { kopierenToolStripMenuItem1 });
			tableStuecklisteContextMenu.Name = "tableStuecklisteContextMenu";
			tableStuecklisteContextMenu.Size = new Size(164, 26);
			tableStuecklisteContextMenu.ItemClicked += tableStuecklisteContextMenu_ItemClicked;
			kopierenToolStripMenuItem1.Image = Images.kopieren;
			kopierenToolStripMenuItem1.Name = "kopierenToolStripMenuItem1";
			kopierenToolStripMenuItem1.ShortcutKeys = Keys.C | Keys.Control;
			kopierenToolStripMenuItem1.Size = new Size(163, 22);
			kopierenToolStripMenuItem1.Text = Resources.RS_Kopieren;
			kopierenToolStripMenuItem1.Click += kopierenToolStripMenuItem_Click;
			mnStueckliste.Items.AddRange(new ToolStripItem[] { exportToolStripMenuItem1, kopierenToolStripMenuItem2 });
			mnStueckliste.Location = new Point(0, 0);
			mnStueckliste.Name = "mnStueckliste";
			mnStueckliste.Size = new Size(615, 24);
			mnStueckliste.TabIndex = 2;
			exportToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { csvexportierenToolStripMenuItem });
			exportToolStripMenuItem1.Name = "exportToolStripMenuItem1";
			exportToolStripMenuItem1.Size = new Size(53, 20);
			exportToolStripMenuItem1.Text = Resources.RS_Export;
			csvexportierenToolStripMenuItem.Name = "csvexportierenToolStripMenuItem";
			csvexportierenToolStripMenuItem.Size = new Size(237, 22);
			csvexportierenToolStripMenuItem.Text = "CSV-Export";
			csvexportierenToolStripMenuItem.Click += csvexportierenToolStripMenuItem_Click;
			kopierenToolStripMenuItem2.Name = "kopierenToolStripMenuItem2";
			kopierenToolStripMenuItem2.Size = new Size(66, 20);
			kopierenToolStripMenuItem2.Text = Resources.RS_Kopieren;
			kopierenToolStripMenuItem2.Click += kopierenToolStripMenuItem_Click;
			panel2.Controls.Add(tableLayoutPanel2);
			panel2.Dock = DockStyle.Fill;
			panel2.Location = new Point(0, 0);
			panel2.Name = "panel2";
			panel2.Size = new Size(615, 488);
			panel2.TabIndex = 1;
			tableLayoutPanel2.ColumnCount = 1;
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tableLayoutPanel2.Controls.Add(MS_Menu, 0, 0);
			tableLayoutPanel2.Controls.Add(planForPlan, 0, 1);
			tableLayoutPanel2.Controls.Add(panel1, 0, 2);
			tableLayoutPanel2.Dock = DockStyle.Fill;
			tableLayoutPanel2.Location = new Point(0, 0);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			tableLayoutPanel2.RowCount = 3;
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanel2.Size = new Size(615, 488);
			tableLayoutPanel2.TabIndex = 3;
			MS_Menu.Dock = DockStyle.Fill;
			MS_Menu.Items.AddRange(new ToolStripItem[] { menueToolStripMenuItem, mi_plan_export });
			MS_Menu.Location = new Point(0, 0);
			MS_Menu.Name = "MS_Menu";
			MS_Menu.Size = new Size(615, 30);
			MS_Menu.TabIndex = 2;
			MS_Menu.Text = Resources.RS_Optionen;
			menueToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
			menueToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mi_plan_legend, mi_zeichnungsrahmen, mi_auf_bemass, mi_schaltText, mi_sperrflaechen, mi_aktivenBauwerken, mi_Umgebung, mi_schwarzWeiss, mi_schwarzen_weiss, mi_planEigenschaften, verbrauchereinzelnAnzeigenToolStripMenuItem });
			menueToolStripMenuItem.Name = "menueToolStripMenuItem";
			menueToolStripMenuItem.Size = new Size(69, 26);
			menueToolStripMenuItem.Text = Resources.RS_Optionen;
			mi_plan_legend.DropDownItems.AddRange(new ToolStripItem[] { mi_legend_top, mi_bottom_legend, mi_left_legend, mi_right_legend, mi_no_legend });
			mi_plan_legend.Name = "mi_plan_legend";
			mi_plan_legend.Size = new Size(199, 22);
			mi_plan_legend.Text = Resources.RS_Legende;
			mi_legend_top.Name = "mi_legend_top";
			mi_legend_top.Size = new Size(130, 22);
			mi_legend_top.Text = Resources.RS_Oben;
			mi_legend_top.Click += mi_legend_top_Click;
			mi_bottom_legend.Name = "mi_bottom_legend";
			mi_bottom_legend.Size = new Size(130, 22);
			mi_bottom_legend.Text = Resources.RS_Unten;
			mi_bottom_legend.Click += mi_bottom_legend_Click;
			mi_left_legend.Name = "mi_left_legend";
			mi_left_legend.Size = new Size(130, 22);
			mi_left_legend.Text = Resources.RS_Links;
			mi_left_legend.Click += mi_left_legend_Click;
			mi_right_legend.Name = "mi_right_legend";
			mi_right_legend.Size = new Size(130, 22);
			mi_right_legend.Text = Resources.RS_Rechts;
			mi_right_legend.Click += mi_right_legend_Click;
			mi_no_legend.Name = "mi_no_legend";
			mi_no_legend.Size = new Size(130, 22);
			mi_no_legend.Text = Resources.RS_Keine;
			mi_no_legend.Click += mi_no_legend_Click;
			mi_zeichnungsrahmen.Checked = true;
			mi_zeichnungsrahmen.CheckOnClick = true;
			mi_zeichnungsrahmen.CheckState = CheckState.Checked;
			mi_zeichnungsrahmen.Name = "mi_zeichnungsrahmen";
			mi_zeichnungsrahmen.Size = new Size(199, 22);
			mi_zeichnungsrahmen.Text = Resources.RS_Zeichnungsrahmen;
			mi_zeichnungsrahmen.Click += mi_zeichnungsrahmen_Click;
			mi_auf_bemass.Checked = true;
			mi_auf_bemass.CheckOnClick = true;
			mi_auf_bemass.CheckState = CheckState.Checked;
			mi_auf_bemass.Name = "mi_auf_bemass";
			mi_auf_bemass.Size = new Size(199, 22);
			mi_auf_bemass.Text = Resources.RS_Bemassungen;
			mi_auf_bemass.Click += mi_auf_bemass_Click;
			mi_schaltText.Checked = true;
			mi_schaltText.CheckOnClick = true;
			mi_schaltText.CheckState = CheckState.Checked;
			mi_schaltText.Name = "mi_schaltText";
			mi_schaltText.Size = new Size(199, 22);
			mi_schaltText.Text = Resources.RS_Beschriftung;
			mi_schaltText.Click += mi_schaltText_Click;
			mi_schwarzWeiss.CheckOnClick = true;
			mi_schwarzWeiss.Name = "mi_schwarzWeiss";
			mi_schwarzWeiss.Size = new Size(199, 22);
			mi_schwarzWeiss.Text = Resources.RS_Schwarz_Weiss;
			mi_schwarzWeiss.Click += mi_schwarzWeiss_Click;
			mi_schwarzen_weiss.CheckOnClick = true;
			mi_schwarzen_weiss.Name = "mi_schwarzen_weiss";
			mi_schwarzen_weiss.Size = new Size(199, 22);
			mi_schwarzen_weiss.Text = Resources.RS_Schwarz_Weiss;
			mi_schwarzen_weiss.Click += mi_schwarzen_weiss_Click;
			mi_sperrflaechen.CheckOnClick = true;
			mi_sperrflaechen.Name = "mi_sperrflaechen";
			mi_sperrflaechen.Size = new Size(199, 22);
			mi_sperrflaechen.Text = Resources.RS_SperrflaechenAnzeigen;
			mi_sperrflaechen.Click += mi_sperrflaechen_Click;
			mi_aktivenBauwerken.CheckOnClick = true;
			mi_aktivenBauwerken.Name = "mi_aktivenBauwerken";
			mi_aktivenBauwerken.Size = new Size(199, 22);
			mi_aktivenBauwerken.Text = Resources.RS_BelegteBauwerkeAnzeigen;
			mi_aktivenBauwerken.Click += mi_aktivenBauwerken_Click;
			mi_Umgebung.CheckOnClick = true;
			mi_Umgebung.Name = "mi_Umgebung";
			mi_Umgebung.Size = new Size(199, 22);
			mi_Umgebung.Text = Resources.RS_UmgebungAnzeigen;
			mi_Umgebung.Click += mi_Umgebung_Click;
			mi_planEigenschaften.Name = "mi_planEigenschaften";
			mi_planEigenschaften.Size = new Size(199, 22);
			mi_planEigenschaften.Text = Resources.RS_PlanEigenschaften;
			mi_planEigenschaften.Click += mi_planEigenschaften_Click;
			verbrauchereinzelnAnzeigenToolStripMenuItem.CheckOnClick = true;
			verbrauchereinzelnAnzeigenToolStripMenuItem.Name = "verbrauchereinzelnAnzeigenToolStripMenuItem";
			verbrauchereinzelnAnzeigenToolStripMenuItem.Size = new Size(199, 22);
			verbrauchereinzelnAnzeigenToolStripMenuItem.Text = Resources.RS_VerbraucherEinzeln;
			verbrauchereinzelnAnzeigenToolStripMenuItem.Click += verbrauchereinzelnAnzeigenToolStripMenuItem_Click;
			mi_plan_export.DisplayStyle = ToolStripItemDisplayStyle.Text;
			mi_plan_export.DropDownItems.AddRange(new ToolStripItem[] { mi_export_dxf, mi_export_pdf, mi_export_png, mi_export_svg });
			mi_plan_export.Name = "mi_plan_export";
			mi_plan_export.Size = new Size(53, 26);
			mi_plan_export.Text = Resources.RS_Export;
			mi_export_dxf.Name = "mi_export_dxf";
			mi_export_dxf.Size = new Size(98, 22);
			mi_export_dxf.Text = Resources.RS_DXF;
			mi_export_dxf.Click += mi_export_dxf_Click;
			mi_export_pdf.Name = "mi_export_pdf";
			mi_export_pdf.Size = new Size(98, 22);
			mi_export_pdf.Text = Resources.RS_PDF;
			mi_export_pdf.Click += mi_export_pdf_Click;
			mi_export_png.Name = "mi_export_png";
			mi_export_png.Size = new Size(98, 22);
			mi_export_png.Text = Resources.RS_PNG;
			mi_export_png.Click += mi_export_png_Click;
			mi_export_svg.Name = "mi_export_svg";
			mi_export_svg.Size = new Size(98, 22);
			mi_export_svg.Text = Resources.RS_SVG;
			mi_export_svg.Click += mi_export_svg_Click;
			planForPlan.Controls.Add(bitmapPlan);
			planForPlan.Cursor = Cursors.Default;
			planForPlan.Dock = DockStyle.Fill;
			planForPlan.Location = new Point(3, 33);
			planForPlan.MouseWheelEventHandler = null;
			planForPlan.Name = "planForPlan";
			planForPlan.Size = new Size(609, 422);
			planForPlan.TabIndex = 0;
			planForPlan.MouseMove += planForPlan_MouseMove;
			planForPlan.Resize += planForPlan_Resize;
			bitmapPlan.Anchor = AnchorStyles.Left;
			bitmapPlan.Location = new Point(0, 186);
			bitmapPlan.Name = "bitmapPlan";
			bitmapPlan.Size = new Size(100, 50);
			bitmapPlan.SizeMode = PictureBoxSizeMode.AutoSize;
			bitmapPlan.TabIndex = 0;
			bitmapPlan.TabStop = false;
			bitmapPlan.MouseMove += bitmapPlan_MouseMove;
			panel1.Controls.Add(lblZoom);
			panel1.Controls.Add(tbZoom);
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new Point(3, 461);
			panel1.Name = "panel1";
			panel1.Size = new Size(609, 24);
			panel1.TabIndex = 3;
			lblZoom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblZoom.AutoSize = true;
			lblZoom.Location = new Point(314, 5);
			lblZoom.Name = "lblZoom";
			lblZoom.Size = new Size(33, 13);
			lblZoom.TabIndex = 1;
			lblZoom.Text = Resources.RS_Zoom;
			tbZoom.Dock = DockStyle.Right;
			tbZoom.LargeChange = 100;
			tbZoom.Location = new Point(363, 0);
			tbZoom.Maximum = 1500;
			tbZoom.Name = "tbZoom";
			tbZoom.Size = new Size(246, 24);
			tbZoom.SmallChange = 10;
			tbZoom.TabIndex = 0;
			tbZoom.TickFrequency = 100;
			tbZoom.Scroll += tbZoom_Scroll;
			panel8.BackColor = Color.Transparent;
			panel8.Dock = DockStyle.Top;
			panel8.Location = new Point(3, 16);
			panel8.Name = "panel8";
			panel8.Size = new Size(800, 2);
			panel8.TabIndex = 14;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tableLayoutPanel3);
			base.Name = "ucPlanContent";
			Size = new Size(826, 529);
			Resize += OnControlResize;
			tableContextMenu.ResumeLayout(false);
			tableLayoutPanel3.ResumeLayout(false);
			grpContent.ResumeLayout(false);
			splitContainer.Panel1.ResumeLayout(false);
			splitContainer.Panel2.ResumeLayout(false);
			((ISupportInitialize)splitContainer).EndInit();
			splitContainer.ResumeLayout(false);
			((ISupportInitialize)tviPlanTypes).EndInit();
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			panel13.ResumeLayout(false);
			panel13.PerformLayout();
			((ISupportInitialize)picStuecklisteAddLine).EndInit();
			((ISupportInitialize)tableStueckliste).EndInit();
			tableStuecklisteContextMenu.ResumeLayout(false);
			mnStueckliste.ResumeLayout(false);
			mnStueckliste.PerformLayout();
			panel2.ResumeLayout(false);
			tableLayoutPanel2.ResumeLayout(false);
			tableLayoutPanel2.PerformLayout();
			MS_Menu.ResumeLayout(false);
			MS_Menu.PerformLayout();
			planForPlan.ResumeLayout(false);
			planForPlan.PerformLayout();
			((ISupportInitialize)bitmapPlan).EndInit();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			((ISupportInitialize)tbZoom).EndInit();
			ResumeLayout(false);
		}
	}
}
