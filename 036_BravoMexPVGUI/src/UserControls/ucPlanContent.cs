/*
 * Shows one of four plan kinds, chosen in a tree: the circuit diagram as a PDF preview, the
 * dimensioning and string plans as bitmaps in a scrollable picture box, and the bill of materials
 * as an editable grid. LoadPage must be called before anything else: it stores the presenter, the
 * circuit diagram controller and the visibility flags, copies the saved options from the
 * Schaltplan config into the menus and the presenter, fills the tree and shows the first visible
 * plan. Tree selection, zoom, option toggles and panel resizes lead to ZeigeGenerierePlanansicht
 * for plans, while the bill of materials goes through ErstellDatentabelle. Zoom is stored per plan
 * type in a three-slot array, and the option toggles write straight back to the shared config.
 * Grid edits and clicks change the StuecklistenEntry kept in each row's Tag and then re-run
 * article extraction on the controller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using QuareTix.PV.Main;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.GUI.Application.Presenters;
using BravoMex.PV.GUI.Properties;
using QuareTix.Common;
using QuareTix.Common.Forms.Helper;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.Plan;
using Infragistics.Win.UltraWinTree;
using PdfiumViewer;
using BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
using BravoMex.PV.GUI.Compositors.Plans.Controller;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Main.ProjectManagement.Plans;
using BravoMex.PV.Models;
using AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit;
using NodeLayoutLabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition;
using Resources = BravoMex.Infrastructure.Resources.Properties.Resources;
using Size = System.Drawing.Size;

namespace BravoMex.PV.GUI.UserControls
{
    public partial class ucPlanContent : UserControl
    {
        /// <summary>
        /// Builds the bill of materials into the project model, adds and removes entries and
        /// re-extracts articles. It is created once in the constructor and used by
        /// ErstellDatentabelle and the grid handlers.
        /// </summary>
        private StuecklistenController _controller;

        /// <summary>
        /// Gibt an, ob Schaltplan im Baum angezeigt wird.
        /// </summary>
        private bool _visibleSchaltplan;

        /// <summary>
        /// Gibt an, ob Bemassungsplan im Baum angezeigt wird.
        /// </summary>
        private bool _visibleBemassungsplan;

        /// <summary>
        /// Gibt an, ob Strangplan im Baum angezeigt wird.
        /// </summary>
        private bool _visibleStrangplan;

        /// <summary>
        /// Gibt an, ob Stueckliste im Baum angezeigt wird.
        /// </summary>
        private bool _visibleStueckliste;

        /// <summary>
        /// Präsenter, der den Plan darstellt.
        /// </summary>
        private IPlanPresenter _planPresenter;

        /// <summary>
        /// Circuit diagram controller.
        /// </summary>
        private CircuitDiagramController _circuitDiagramController;

        /// <summary>
        /// PDF-Vorschau für den Schaltplan.
        /// </summary>
        private PdfViewer _pdfViewer;

        /// <summary>
        /// Soll der Schaltplan in dieser Anwendung angezeigt werden
        /// </summary>
        private bool _showSchaltplanInApplication;

        /// <summary>
        /// aktuelle Breite der Plan-Grafik
        /// </summary>
        private int _picWidth;

        /// <summary>
        /// aktuelle Höhe der Plan-Grafik
        /// </summary>
        private int _picHeight;

        /// <summary>
        /// zuletzt gemeldeter Plantyp
        /// </summary>
        private PlanType? _previousPlanType;

        /// <summary>
        /// Array mit den Zoomstaufen für jede Plantyp
        /// </summary>
        private readonly int[] _planZoomArray = new int[3];

        /// <summary>
        /// Alter Punkt zum bewegen der Plangrafik mit der Maus
        /// </summary>
        private Point _oldPoint = new Point();

        /// <summary>
        /// Alter Punkt zum bewegen der Plangrafik mit der Maus im Plan-Panel
        /// </summary>
        private Point _oldPoint2 = new Point();

        /// <summary>
        /// On selected plan change delegate.
        /// </summary>
        public event EventHandler<PlanType> SelectedPlanTypeChanged;

        /// <summary>
        /// Constructor of ucPlanContent.
        /// </summary>
        public ucPlanContent()
        {
            // Must run first, because every following step works on the controls it creates.
            InitializeComponent();

            // Runs before the control-specific settings below, so if both touch the same property
            // the later lines decide.
            GuiConfig.Instance.ConfigureControls(this);

            panelNeuerArtikel.BackColor = Color.FromArgb(240, 240, 240);
            // Stays false until LoadMenus sets it. Until then ucPlanContent_Resize does nothing,
            // so no plan is built before LoadPage has supplied a presenter.
            CanResize = false;
            // The mouse wheel over the plan panel changes the zoom of the current plan (see
            // StrgMouseClick).
            panelPlan.MouseWheel += StrgMouseClick;
            _controller = new StuecklistenController();
            // The PDF viewer shares panelPlan with pictureBoxPlan. ZeigeSchaltplanAlsPdf later
            // decides which of the two is visible.
            ConfigPdfViewer();
            // Also rebuilds the tree with PlanType tags, which GetSelectedPlanType depends on. It
            // must therefore run before any selection is read.
            ConfigMenus();
            // Releases the PDF document and viewer when the control goes away; Dispose(bool)
            // raises this event through the base class.
            Disposed += ucPlanContent_Disposed;
        }

        /// <summary>
        /// Event handler for the dispose event of this form.
        /// </summary>
        private void ucPlanContent_Disposed(object c, EventArgs e)
        {
            // The loaded document is released before the viewer. The null-conditional calls cover
            // a viewer that never loaded a document.
            _pdfViewer?.Document?.Dispose();
            _pdfViewer?.Dispose();
        }

        /// <summary>
        /// Plan configuration object.
        /// </summary>
        private ISchaltplanConfig Config => ProgramManagement.Ini.Schaltplan;

        /// <summary>
        /// Gets or sets a value indicating whether can resize.
        /// </summary>
        public bool CanResize { get; set; } = false;

        /// <summary>
        /// Get current zoom index.
        /// </summary>
        private int CurrentZoomIndex()
        {
            // Maps the selected plan to a slot in _planZoomArray. Bemassungsplan uses slot 1 and
            // Strangplan slot 2; Stueckliste and, through the default branch, Schaltplan share
            // slot 0.
            switch (GetSelectedPlanType())
            {
                case PlanType.Bemassungsplan:
                    return 1;
                case PlanType.Strangplan:
                    return 2;
                case PlanType.Stueckliste:
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Zoom value.
        /// </summary>
        private int Zoom
        {
            // Reads and writes the slot of the currently selected plan, so each plan keeps its own
            // zoom. For example, zooming the string plan to 300 leaves the dimensioning plan's
            // slot unchanged, and switching back restores its value.
            get => _planZoomArray[CurrentZoomIndex()];
            set => _planZoomArray[CurrentZoomIndex()] = value;
        }

        /// <summary>
        /// Loads the plan page depending on the displayable plan types
        /// </summary>
        /// <param name="visibleSchaltplan">shall circuit diagram be selectable</param>
        /// <param name="visibleBemassungsplan">shall dimensioning plan be selectable</param>
        /// <param name="visibleStrangplan">shall string plan be selectable</param>
        /// <param name="visibleStueckliste">shall bill of materials be selectable</param>
        /// <param name="planPresenter">defines plan appearance</param>
        /// <param name="circuitDiagramController">circuit diagram controller</param>
        public void LoadPage(bool visibleSchaltplan, bool visibleBemassungsplan, bool visibleStrangplan,
            bool visibleStueckliste, IPlanPresenter planPresenter, CircuitDiagramController circuitDiagramController)
        {
            // The controller, presenter and flags are stored first, because LoadMenus, called
            // last, reads all of them through SehenTreeView and plan generation.
            _circuitDiagramController = circuitDiagramController;

            _planPresenter = planPresenter;

            _visibleSchaltplan = visibleSchaltplan;
            _visibleBemassungsplan = visibleBemassungsplan;
            _visibleStrangplan = visibleStrangplan;
            _visibleStueckliste = visibleStueckliste;

            // Menüs
            SetMenuBackColors();

            // Configuration
            LoadMenus();
        }

        /// <summary>
        /// Configures PDF preview control.
        /// </summary>
        private void ConfigPdfViewer()
        {
            // Created without its toolbar and docked to fill panelPlan. While visible it covers
            // the picture box area.
            _pdfViewer = new PdfViewer { ShowToolbar = false };
            panelPlan.Controls.Add(_pdfViewer);
            _pdfViewer.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// This method sets the tree menu text to its translated descriptions.
        /// </summary>
        private void ConfigMenus()
        {
            tsmiBemassungen.Text = Resources.RS_Bemassungen;
            tsmiKopieren.Text = Resources.RS_Kopieren;
            labelZoom.Text = Resources.RS_Zoom;

            tsmiLegende.Text = Resources.RS_Legende;
            tsmiLegendeUnten.Text = Resources.RS_Unten;
            tsmiLegendeOben.Text = Resources.RS_Oben;
            tsmiLegendeLinks.Text = Resources.RS_Links;
            tsmiLegendeRechts.Text = Resources.RS_Rechts;
            tsmiLegendeKeine.Text = Resources.RS_Keine;

            menuStripPlan.Text = Resources.RS_Optionen;
            tsmiOptionen.Text = Resources.RS_Optionen;
            tsmiSchwarzWeissMassPl.Text = Resources.RS_Schwarz_Weiss;
            tsmiSchwarzWeissStrPl.Text = Resources.RS_Schwarz_Weiss;
            tsmiExport.Text = Resources.RS_Export;

            tsmiPlanEigenschaften.Text = Resources.RS_PlanEigenschaften;
            // Replaces the designer's nodes, whose Tags are mixed (numbers, a string, none), with
            // four top-level nodes tagged by PlanType. Their order is Schaltplan, Bemassungsplan,
            // Strangplan, Stueckliste. SehenTreeView and the selection handlers address them by
            // index 0 to 3, so the order must not change.
            treePlans.Nodes.Clear();
            treePlans.Nodes.Add(Resources.RS_Schaltplan).Tag = PlanType.Schaltplan;
            treePlans.Nodes.Add(Resources.RS_Bemassungsplan).Tag = PlanType.Bemassungsplan;
            treePlans.Nodes.Add(Resources.RS_Strangplan).Tag = PlanType.Strangplan;
            treePlans.Nodes.Add(Resources.RS_Stueckliste).Tag = PlanType.Stueckliste;
            tsmiBeschriftung.Text = Resources.RS_Beschriftung;
            tsmiZeichnungsrahmen.Text = Resources.RS_Zeichnungsrahmen;

            labelNeuerArtikel.Text = Resources.RS_NeuerArtikel;

            tsmiStuecklisteExport.Text = Resources.RS_Export;
            tsmiStuecklisteKopieren.Text = Resources.RS_Kopieren;
            tsmiCsv.Text = "CSV";
        }

        /// <summary>
        /// Sets background colors of the main menu and the menu.
        /// </summary>
        private void SetMenuBackColors()
        {
            menuStripPlan.BackColor = SystemColors.Control;
            menuStripPlan.ForeColor = Color.Black;
            menuStripStueckliste.BackColor = SystemColors.Control;
            menuStripStueckliste.ForeColor = Color.Black;
        }

        /// <summary>
        /// Loads the menu settings
        /// </summary>
        private void LoadMenus()
        {
            // Turns on resize handling and records the picture box size as the baseline that
            // ucPlanContent_Resize compares against.
            CanResize = true;
            _picWidth = pictureBoxPlan.Width;
            _picHeight = pictureBoxPlan.Height;

            // Each saved option is copied both to its menu check mark and to the presenter, so the
            // menu state and the next generated plan agree.
            tsmiZeichnungsrahmen.Checked = Config.Data.MitZeichungsRahmen;
            _planPresenter.MitZeichungsrahmen = Config.Data.MitZeichungsRahmen;
            // Only sets the legend check marks from the config. Nothing is saved or regenerated
            // here, unlike SetPlanLegendPosition.
            CheckPlanLegendPosition(Config.PlanLegendPosition);
            tsmiBemassungen.Checked = Config.Data.MitBemassungen;
            _planPresenter.MitBemassungen = Config.Data.MitBemassungen;
            tsmiBeschriftung.Checked = Config.Data.MitVSchaltText;
            _planPresenter.MitVSchaltText = Config.Data.MitVSchaltText;
            tsmiSchwarzWeissStrPl.Checked = Config.Data.MitSchwarzWeissStrPl;
            _planPresenter.MitSchwarzWeissStrPl = Config.Data.MitSchwarzWeissStrPl;
            tsmiSchwarzWeissMassPl.Checked = Config.Data.MitSchwarzWeissMassPl;
            _planPresenter.MitSchwarzWeissMassPl = Config.Data.MitSchwarzWeissMassPl;

            // Treeview
            SehenTreeView();

            // Relies on SehenTreeView having selected a node, which needs at least one visible
            // plan.
            UltraTreeNode selectedNode = treePlans.SelectedNodes[0];
            // The top-level node at index 3 is the bill of materials, which shows the grid panel
            // in place of the plan view.
            panelPlanView.Visible = selectedNode.Index != 3;
            panelStueckliste.Visible = selectedNode.Index == 3;

            if (selectedNode.Index == 3)
            {
                // The grid path returns early. The bill of materials needs no plan generation and
                // no menu adjustment.
                ErstellDatentabelle();
                return;
            }

            // The node key tells the presenter which dimensioning or string plan variant to draw.
            // SehenTreeView sets parent keys from entries with empty text and child keys from the
            // other entries.
            _planPresenter.CurrentPath = selectedNode.Key;
            LadeDatenInArbeitsbereich();
            // Menu visibility is adjusted after generation, using the same selected plan type.
            BeschriftungstypEinstellen();
        }

        /// <summary>
        /// Shows or hides menu elements with respect to current plan type.
        /// </summary>
        private void BeschriftungstypEinstellen()
        {
            // Each option item belongs to one plan type. Legend, drawing frame and properties go
            // with the circuit diagram; dimensions and the second black-and-white item go with the
            // dimensioning plan; labelling and the first black-and-white item go with the string
            // plan. For the bill of materials all of them are hidden.
            PlanType type = GetSelectedPlanType();

            tsmiLegende.Visible = type == PlanType.Schaltplan;
            tsmiZeichnungsrahmen.Visible = type == PlanType.Schaltplan;
            tsmiPlanEigenschaften.Visible = type == PlanType.Schaltplan;

            tsmiBemassungen.Visible = type == PlanType.Bemassungsplan;
            tsmiBeschriftung.Visible = type == PlanType.Strangplan;
            tsmiSchwarzWeissMassPl.Visible = type == PlanType.Bemassungsplan;
            tsmiSchwarzWeissStrPl.Visible = type == PlanType.Strangplan;

            // The circuit diagram exports SVG but not DXF, and every other type the reverse. PDF
            // and PNG are not touched, so they stay visible for all types.
            if (GetSelectedPlanType() == PlanType.Schaltplan)
            {
                tsmiDxf.Visible = false;
                tsmiSvg.Visible = true;
            }
            else
            {
                tsmiDxf.Visible = true;
                tsmiSvg.Visible = false;
            }
        }

        /// <summary>
        /// Plan anzeigen
        /// </summary>
        private void LadeDatenInArbeitsbereich()
        {
            ZeigeGenerierePlanansicht(GetSelectedPlanType());
        }

        /// <summary>
        /// Plan anzeigen
        /// </summary>
        /// <param name="typ">aktualisirt den Plan für den übergebenen Typ</param>
        private void ZeigeGenerierePlanansicht(PlanType typ)
        {
            // The bill of materials has no plan image. Its grid is built by ErstellDatentabelle.
            if (typ == PlanType.Stueckliste)
            {
                return;
            }

            // Während des Generierens nicht neu laden
            _showSchaltplanInApplication = true;

            // Cursor im Form auf Warten
            FormMain.Presenter.SetCursorWaiting();

            // Decides whether ZeigeSchaltplanAlsPdf shows the PDF viewer or the picture box with
            // its zoom track bar.
            bool isPdfDisplayed = false;

            // Planart setzen
            if (typ == PlanType.Schaltplan)
            {
                // On this path _showSchaltplanInApplication stays true afterwards. As a result
                // panelPlan_Resize does not rebuild anything while the PDF is shown.
                isPdfDisplayed = true;

                // Creates the PDF file and loads it into the viewer before the viewer is made
                // visible.
                ErstellePdfSchaltplan();

                ZeigeSchaltplanAlsPdf(isPdfDisplayed);
            }
            else
            {
                // Plangenerieren
                _planPresenter.Type = typ;
                // The plan is laid out for the panel width plus the zoom value minus 4. For
                // example, a 609-pixel panel at zoom 300 is drawn 905 pixels wide, wider than the
                // panel, so it has to be scrolled.
                _planPresenter.GeneratePlan(typ);
                _planPresenter.PaintElements(panelPlan.Width + Zoom - 4);

                // vertikale Höhe anpassen
                if (Zoom == 0 && panelPlan.Height < _planPresenter.HeightBitmap)
                {
                    // At zoom 0 a bitmap taller than the panel is cut to the panel height less 4,
                    // so the unzoomed plan fits without vertical scrolling. For example, a
                    // 422-pixel panel gives 418.
                    _planPresenter.HeightBitmap = panelPlan.Height - 4;
                }

                if (_planPresenter.HeightBitmap <= 0)
                {
                    // A non-positive height is raised to 10 so the painted bitmap still gets a
                    // valid size.
                    _planPresenter.HeightBitmap = 10;
                }

                // With false, the picture box and zoom track bar are shown and the PDF viewer is
                // hidden.
                ZeigeSchaltplanAlsPdf(isPdfDisplayed);

                // Grafik-Plan generieren
                var oldImage = pictureBoxPlan.Image;
                // The new bitmap is assigned before the previous one is released. The picture box
                // therefore never holds a disposed image while painting.
                pictureBoxPlan.Image = (Image) _planPresenter.PaintPlan();
                // Altes Image freigeben
                oldImage?.Dispose();

                // Anwendung auf Plan-Ansicht-Darstellung stellen
                _showSchaltplanInApplication = false;

                // Grafik an Fenster anpassen
                panelPlan.AutoScrollMinSize = pictureBoxPlan.Image.Size;

                // With SizeMode AutoSize the picture box is as tall as its image. A shorter plan
                // is centred vertically: a 422-pixel panel and a 300-pixel image give Top 61. A
                // taller plan is aligned with the scrolled display area.
                if (panelPlan.Height > pictureBoxPlan.Height)
                {
                    pictureBoxPlan.Top = (panelPlan.Height - pictureBoxPlan.Height) / 2;
                }
                else
                {
                    // DisplayRectangle.Top follows the scroll offset, so a taller image lines up
                    // with the current vertical scroll position.
                    pictureBoxPlan.Top = panelPlan.DisplayRectangle.Top;
                }

                // Fokus
                pictureBoxPlan.Focus();
            }

            // Cursor im Form auf Standard
            FormMain.Presenter.SetCursorDefault();
        }

        /// <summary>
        /// Shows the available plans in the tree view and selects the first visible one.
        /// </summary>
        private void SehenTreeView()
        {
            // Node indices follow the order built in ConfigMenus: 0 circuit diagram, 1
            // dimensioning plan, 2 string plan, 3 bill of materials.
            treePlans.Nodes[0].Visible = _visibleSchaltplan;

            // Dimensioning plans appear only for 3D systems, only when LoadPage allows them, and
            // only when the presenter supplies a collection.
            treePlans.Nodes[1].Visible = ProjectController.ProjectModel.SystemTypeInfo.Has3D
                                           && _visibleBemassungsplan
                                           && _planPresenter.Bemassungsplaene != null;
            // Children are rebuilt on every call, so loading the page again does not add duplicate
            // variants.
            treePlans.Nodes[1].Nodes.Clear();

            if (_planPresenter.Bemassungsplaene != null)
            {
                foreach (var bemassungsplan in _planPresenter.Bemassungsplaene)
                {
                    // An entry with empty text gives the parent node its key, so selecting the
                    // parent shows that plan. Any other entry becomes a child node with the
                    // entry's key and text, tagged as a dimensioning plan.
                    if (bemassungsplan.Value == string.Empty)
                    {
                        treePlans.Nodes[1].Key = bemassungsplan.Key;
                    }
                    else
                    {
                        treePlans.Nodes[1].Nodes.Add(bemassungsplan.Key, bemassungsplan.Value).Tag = PlanType.Bemassungsplan;
                    }
                }
            }

            // The string plans follow the same rules as the dimensioning plans above: 3D only,
            // allowed by LoadPage, and supplied by the presenter.
            treePlans.Nodes[2].Visible = ProjectController.ProjectModel.SystemTypeInfo.Has3D
                                           && _visibleStrangplan
                                           && _planPresenter.Strangplaene != null;
            treePlans.Nodes[2].Nodes.Clear();

            if (_planPresenter.Strangplaene != null)
            {
                foreach (var strangplan in _planPresenter.Strangplaene)
                {
                    if (strangplan.Value == string.Empty)
                    {
                        // As with dimensioning plans, the entry with empty text keys the parent
                        // and the others become tagged child nodes.
                        treePlans.Nodes[2].Key = strangplan.Key;
                    }
                    else
                    {
                        treePlans.Nodes[2].Nodes.Add(strangplan.Key, strangplan.Value).Tag = PlanType.Strangplan;
                    }
                }
            }

            // The bill of materials depends only on the LoadPage flag, not on the system type.
            treePlans.Nodes[3].Visible = _visibleStueckliste;

            treePlans.ExpandAll();

            // All previous selections are cleared first, so exactly one node ends up selected
            // below.
            foreach (UltraTreeNode n in treePlans.Nodes)
            {
                n.Selected = false;
            }

            // Picks the first visible top-level node in tree order. If that node has children, its
            // first child is selected instead, so a dimensioning plan with variants opens on its
            // first variant. If no node is visible, nothing is selected.
            foreach (UltraTreeNode n in treePlans.Nodes)
            {
                if (n.Visible)
                {
                    if (n.Nodes.Count > 0)
                    {
                        var firstNode = n.Nodes[0];
                        // Selecting in code may raise AfterSelect, but after_Select ignores it
                        // unless the tree has focus. LoadMenus then loads the chosen plan itself.
                        treePlans.ActiveNode = firstNode;
                        firstNode.Selected = true;
                    }
                    else
                    {
                        treePlans.ActiveNode = n;
                        n.Selected = true;
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Handles menu items actions.
        /// </summary>
        private void tsmiToolStripMenleiste_ItemClicked(object c, ToolStripItemClickedEventArgs e)
        {
            // Runs for any item clicked in the plan context menu and puts the picture box bitmap
            // on the clipboard. A clipboard failure is only logged; the user sees no message.
            try
            {
                Clipboard.SetDataObject(pictureBoxPlan.Image);
            }
            catch (Exception ex)
            {
                Logger.AlsavexLoggingConfiguration.GetLogger<ucPlanContent>().Error(@"Schaltplan konnte nicht in die Zwischenablage kopiert werden.", ex);
            }
        }

        /// <summary>
        /// Plan speichern und genereiren.
        /// </summary>
        /// <param name="extension">zu generierende skalierbare Format</param>
        private void PlanAlsSchaltplanSpeichern(string extension)
        {
            // The comparisons are case-sensitive, so callers must pass lowercase "pdf", "svg" or
            // "dxf". Any other value, including "png", takes the bitmap branch.
            var planType = GetSelectedPlanType();
            var isPdf = extension.Equals("pdf");
            var isSvg = extension.Equals("svg");
            var isDxf = extension.Equals("dxf");

            // Records an export view event before the user has chosen a file, so a cancelled
            // dialog is also counted.
            new StatisticsTracker().TrackView("Plan exportieren");

            // Document-Definition
            var fileName = Path.ChangeExtension(
                ProjectController.FileName != null
                    ? Path.GetFileNameWithoutExtension(ProjectController.FileName)
                    : FileFunctions.AdjustPath(ProjectController.ProjectModel.ProjectInfoModel.Data.Projekttitel.Value),
                "_Plan." + extension);

            // The filter defaults to PNG and is replaced for pdf, svg or dxf. The proposed name
            // comes from the project file name, or from the adjusted project title when the
            // project has no file name yet.
            var filter = FileDialogFilter.PngFile;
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

            var schaltplanDialog = FileDialogFactory.GetSaveFileDialog(filter, fileName);

            // Cancelling the dialog ends the export without writing anything.
            if (schaltplanDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var selectedFilePath = schaltplanDialog.FileName;

            // Plan speichern

            try
            {
                // The wait cursor is reset in the finally block even when an export throws. There
                // is no catch, so export exceptions reach the caller.
                Cursor.Current = GardazoCursors.WaitCursor;

                // PDF
                if (isPdf)
                {
                    if (planType == PlanType.Schaltplan)
                    {
                        // The circuit diagram PDF is written by the diagram controller; every
                        // other plan type is exported by the presenter for the selected type.
                        _circuitDiagramController.ConvertCircuitDiagramToPdf(selectedFilePath, true);
                    }
                    else
                    {
                        _planPresenter.ExportToPdf(selectedFilePath, planType);
                    }
                }
                // SVG
                else if (isSvg)
                {
                    if (planType == PlanType.Schaltplan)
                    {
                        // SVG is only offered for the circuit diagram. The SVG the diagram
                        // controller already produced is copied over the chosen file; for other
                        // types nothing is written.
                        File.Copy(ProgramManagement.Paths.CircuitDiagramSvgFilePath, selectedFilePath, true);
                    }
                }
                // DXF
                else if (isDxf)
                {
                    // DXF is only offered for plans other than the circuit diagram, matching the
                    // menu visibility.
                    if (planType != PlanType.Schaltplan)
                    {
                        _planPresenter.ExportToDxf(selectedFilePath, planType);
                    }
                }
                // Bitmap (PNG/JPG)
                else
                {
                    if (planType == PlanType.Schaltplan)
                    {
                        // The circuit diagram PNG is rendered beside the SVG path with a png
                        // extension and then copied to the chosen file. Doubled backslashes are
                        // collapsed first, so "dir\\plan.svg" becomes "dir\plan.png".
                        string fileNamePng = Path.ChangeExtension(ProgramManagement.Paths.CircuitDiagramSvgFilePath, "png");
                        fileNamePng = fileNamePng.Replace(@"\\", @"\");
                        _circuitDiagramController.ConvertCircuitDiagramToPng(fileNamePng);
                        File.Copy(fileNamePng, selectedFilePath, true);
                    }
                    else
                    {
                        _planPresenter.ExportToPng(selectedFilePath, planType);
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// This handler is fired when the form or render container is resized.
        /// </summary>
        private void ucPlanContent_Resize(object c, EventArgs e)
        {
            // Ignored until LoadMenus has run, because reloading needs a presenter.
            if (!CanResize)
            {
                return;
            }

            // Wenn sich Plan-Grafik-Grösse seit letztem verlassen verändert hat, wird der Plan neu geladen um an fenster angepasst zu werden
            if (_picWidth != pictureBoxPlan.Width || _picHeight != pictureBoxPlan.Height)
            {
                // The new size becomes the baseline, so each size change reloads the plan only
                // once.
                _picWidth = pictureBoxPlan.Width;
                _picHeight = pictureBoxPlan.Height;
                LadeDatenInArbeitsbereich();
            }
        }

        /// <summary>
        /// Plan mit Zeichnungsrahmen darstellen
        /// </summary>
        private void tsmiSR1_Click(object c, EventArgs e)
        {
            // CheckOnClick has already toggled Checked before Click fires. The new state is saved
            // to the config, passed to the presenter, and the circuit diagram is rebuilt.
            Config.Data.MitZeichungsRahmen = tsmiZeichnungsrahmen.Checked;
            _planPresenter.MitZeichungsrahmen = tsmiZeichnungsrahmen.Checked;
            ZeigeGenerierePlanansicht(PlanType.Schaltplan);
        }

        /// <summary>
        /// Current selected plan type
        /// </summary>
        private PlanType GetSelectedPlanType()
        {
            // Converts the Tag with ToString and Enum.Parse, so a Tag holding the enum value or
            // its name both work. Every node built in ConfigMenus and SehenTreeView carries a
            // PlanType. This throws when nothing is selected or the Tag is null.
            return (PlanType)Enum.Parse(typeof(PlanType), treePlans.SelectedNodes[0].Tag.ToString());
        }

        /// <summary>
        /// Show current selected plan in picture box 
        /// </summary>
        private void after_Select(object c, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            // fängt den StackOverflowException ab, wenn Plan auf MD gewechselt wird
            if (!((UltraTree) c).Focused)
            {
                return;
            }

            // Events without a new selection, such as a pure deselection, change nothing.
            if (e.NewSelections.Count == 0)
            {
                return;
            }

            UltraTreeNode newNode = treePlans.SelectedNodes[0];

            // Level 0 is a top-level plan node; level 1 is a dimensioning or string plan variant.
            bool isParent = newNode.Level == 0;
            bool isChild = newNode.Level == 1;

            // A child node always shows the plan view. Only the top-level node at index 3 switches
            // to the grid.
            panelPlanView.Visible = (isParent && newNode.Index != 3) || isChild;
            panelStueckliste.Visible = isParent && newNode.Index == 3;

            if (isParent && newNode.Index == 3)
            {
                ErstellDatentabelle();
                return;
            }

            // The node key picks the variant, then AnzahlZoomschritteEinstellen restores the zoom,
            // rebuilds the plan and adjusts the menus.
            _planPresenter.CurrentPath = newNode.Key;
            AnzahlZoomschritteEinstellen();
        }

        /// <summary>
        /// Fills the bill of materials grid and refreshes controls.
        /// </summary>
        private void ErstellDatentabelle()
        {
            PlanType type = GetSelectedPlanType();

            // _previousPlanType is shared with AnzahlZoomschritteEinstellen.
            // SelectedPlanTypeChanged is raised only when the type really changes, not when
            // switching between variants of the same type.
            if (_previousPlanType != type)
            {
                _previousPlanType = type;
                SelectedPlanTypeChanged?.Invoke(this, type);
            }

            // The list is regenerated and its articles extracted before it is read from the
            // project model, so the grid shows the current state.
            _controller.GenerateStueckliste();
            _controller.ExtractArtikel();

            Stueckliste stueckliste = ProjectController.ProjectModel.StuecklistenModel.Liste;

            // Rows are cleared and recreated to match the list length, then filled by index, so
            // row i shows entry i of the list.
            dataGridStueckliste.Rows.Clear();
            dataGridStueckliste.RowCount = stueckliste.Count;

            // Columns are addressed by index here and in every handler: 0 ID, 1 position, 2 type,
            // 3 article number, 4 manufacturer, 5 name, 6 quantity, 7 unit, 8 visible, 9 pin, 10
            // delete. This follows the designer order, so reordering columns breaks all of these.
            dataGridStueckliste.Columns[0].HeaderCell.Value = "ID";
            dataGridStueckliste.Columns[8].HeaderCell.Value = Resources.RS_Sichtbar;
            dataGridStueckliste.Columns[8].HeaderCell.ToolTipText = Resources.RS_EintragWirdBeimExportUndBeiErstellungDerPraesentationBeruecksichtigt;
            dataGridStueckliste.Columns[1].HeaderCell.Value = Resources.RS_Positionsnummer;
            dataGridStueckliste.Columns[2].HeaderCell.Value = Resources.RS_Typ;
            dataGridStueckliste.Columns[3].HeaderCell.Value = Resources.RS_Artikelnummer;
            dataGridStueckliste.Columns[4].HeaderCell.Value = Resources.RS_Hersteller;
            dataGridStueckliste.Columns[5].HeaderCell.Value = Resources.RS_Name;
            dataGridStueckliste.Columns[6].HeaderCell.Value = Resources.RS_Menge;
            dataGridStueckliste.Columns[7].HeaderCell.Value = Resources.RS_Einheit;
            dataGridStueckliste.Columns[9].HeaderCell.Value = Resources.RS_Anheften;
            dataGridStueckliste.Columns[9].HeaderCell.ToolTipText = Resources.RS_EintragWirdStandardmaessigZurStuecklisteHinzugefuegt_Projektuebergreifend;
            dataGridStueckliste.Columns[10].HeaderCell.Value = Resources.RS_Loeschen;
            // With NullValue set to null, empty pin and delete cells stay blank. Otherwise image
            // columns draw their default image for cells without a value.
            dataGridStueckliste.Columns[10].DefaultCellStyle.NullValue = null;
            dataGridStueckliste.Columns[9].DefaultCellStyle.NullValue = null;

            foreach (StuecklistenEntry entry in stueckliste)
            {
                // The row is found from the entry's position in the list, which matches the row
                // count set above.
                DataGridViewRow row = dataGridStueckliste.Rows[stueckliste.IndexOf(entry)];
                row.Cells[0].Value = entry.ID;
                row.Cells[8].Value = entry.IsVisible;
                row.Cells[8].ToolTipText = Resources.RS_EintragWirdBeimExportUndBeiErstellungDerPraesentationBeruecksichtigt;
                row.Cells[1].Value = entry.Position;
                // The position number is never editable. Type, manufacturer, name, quantity and
                // unit are editable only for entries the user added (IsEigenerDatensatz).
                row.Cells[1].ReadOnly = true;
                row.Cells[2].Value = entry.Positionsbezeichnung;
                row.Cells[2].ReadOnly = !entry.IsEigenerDatensatz;

                // An empty article number leaves the cell null, so datatable_CellPainting draws
                // the grey placeholder in it.
                if (entry.Artikelnummer != "")
                {
                    row.Cells[3].Value = entry.Artikelnummer;
                }

                row.Cells[4].Value = entry.Hersteller;
                row.Cells[4].ReadOnly = !entry.IsEigenerDatensatz;
                row.Cells[5].Value = entry.Bezeichner;
                row.Cells[5].ReadOnly = !entry.IsEigenerDatensatz;
                row.Cells[6].Value = entry.Menge;
                row.Cells[6].ReadOnly = !entry.IsEigenerDatensatz;
                row.Cells[7].Value = entry.Einheit;
                row.Cells[7].ReadOnly = !entry.IsEigenerDatensatz;

                row.Cells[9].ToolTipText = Resources.RS_EintragWirdStandardmaessigZurStuecklisteHinzugefuegt_Projektuebergreifend;
                // Only pinned entries get the pin image. Other cells stay null until
                // dataGridStueckliste_CellClick toggles them.
                if (entry.IsFixiert)
                {
                    row.Cells[9].Value = Images.pin_klein;
                }

                // Only entries the user added get a delete icon, and only those can be removed in
                // dataGridStueckliste_CellClick.
                if (entry.IsEigenerDatensatz)
                {
                    row.Cells[10].Value = Images.loeschen;
                }

                // The Tag is set last, after the cells are filled. cell_ValueChanged finds no
                // entry during filling and so writes nothing back.
                row.Tag = entry;
            }

            dataGridStueckliste.AutoResizeColumns();

            // The grid height is one row template height per row plus one extra for the header.
            // For example, 5 rows with a 22-pixel template give 132. The "new article" panel is
            // then placed directly below the grid.
            int hoehe = (dataGridStueckliste.RowCount + 1) * dataGridStueckliste.RowTemplate.Height;
            dataGridStueckliste.Height = hoehe;

            panelNeuerArtikel.Top = hoehe;
            panelNeuerArtikel.Width = dataGridStueckliste.Width;
            panelNeuerArtikel.Left = 0;
        }

        /// <summary>
        /// Plan-Grafik an Zoomstufen anpassen
        /// </summary>
        private void AnzahlZoomschritteEinstellen()
        {
            // Shows the stored zoom of the newly selected plan on the track bar before
            // regenerating. The panel's auto-scroll is off while the plan is rebuilt and turned on
            // again afterwards.
            trackBarZoom.Value = Zoom;
            panelPlan.AutoScroll = false;
            ZeigeGenerierePlanansicht(GetSelectedPlanType());
            panelPlan.AutoScroll = true;

            BeschriftungstypEinstellen();

            PlanType type = GetSelectedPlanType();

            // The event is raised after the plan is shown and menus are set, and only when the
            // type differs from the last one reported.
            if (_previousPlanType != type)
            {
                _previousPlanType = type;
                SelectedPlanTypeChanged?.Invoke(this, type);
            }

            if (type == PlanType.Schaltplan)
            {
                tsmiDxf.Visible = false;
                tsmiSvg.Visible = true;
            }
            else
            {
                tsmiDxf.Visible = true;
                tsmiSvg.Visible = false;
            }
        }

        /// <summary>
        /// Plan mit Maßen darstellen
        /// </summary>
        private void tsmiMA_Click(object c, EventArgs e)
        {
            // Same pattern as the frame option: save the toggled state, pass it to the presenter,
            // and rebuild the dimensioning plan.
            Config.Data.MitBemassungen = tsmiBemassungen.Checked;
            _planPresenter.MitBemassungen = tsmiBemassungen.Checked;
            ZeigeGenerierePlanansicht(PlanType.Bemassungsplan);
        }

        /// <summary>
        /// Strg-Mausrad für Zoom
        /// </summary>
        private void StrgMouseClick(object c, MouseEventArgs e)
        {
            // Adds the wheel delta to the current zoom, limited by LimitToRange to 0–1500, the
            // track bar's range; the track bar's Value setter rejects values outside it. For
            // example, zoom 1450 plus one 120-step notch gives 1570, which is limited to 1500.
            int wert = (Zoom + e.Delta).LimitToRange(0, 1500);
            if (wert != Zoom)
            {
                // The new value is stored and shown even for the circuit diagram. In that case
                // only slot 0 changes and the PDF preview is not rebuilt.
                Zoom = wert;
                trackBarZoom.Value = wert;
                if (GetSelectedPlanType() == PlanType.Schaltplan)
                {
                    return;
                }

                ZeigeGenerierePlanansicht(GetSelectedPlanType());
            }
        }

        /// <summary>
        /// Zoomfaktor einstellen
        /// </summary>
        private void tbZoom_Scroll(object c, EventArgs e)
        {
            // Dragging the track bar stores the value in the current plan's slot and rebuilds the
            // plan at that width.
            Zoom = trackBarZoom.Value;
            ZeigeGenerierePlanansicht(GetSelectedPlanType());
        }

        /// <summary>
        /// VSchaltType anzeigen
        /// </summary>
        private void tsmiVSText_Click(object c, EventArgs e)
        {
            // The labelling option is stored and the selected plan is rebuilt. The menu shows it
            // only for string plans.
            Config.Data.MitVSchaltText = tsmiBeschriftung.Checked;
            _planPresenter.MitVSchaltText = tsmiBeschriftung.Checked;
            ZeigeGenerierePlanansicht(GetSelectedPlanType());
        }

        /// <summary>
        /// Plan Schwarz-Weis anzeigen
        /// </summary>
        private void tsmiSchwarzWeis_Click(object c, EventArgs e)
        {
            // The black-and-white item for string plans is saved to its own config value and
            // applied to the selected plan.
            Config.Data.MitSchwarzWeissStrPl = tsmiSchwarzWeissStrPl.Checked;
            _planPresenter.MitSchwarzWeissStrPl = tsmiSchwarzWeissStrPl.Checked;
            ZeigeGenerierePlanansicht(GetSelectedPlanType());
        }

        /// <summary>
        /// Plan Schwarz-Weis anzeigen
        /// </summary>
        private void tmDimensioning_Click(object c, EventArgs e)
        {
            // The black-and-white item for dimensioning plans is separate from the string plan
            // one, with its own config value.
            Config.Data.MitSchwarzWeissMassPl = tsmiSchwarzWeissMassPl.Checked;
            _planPresenter.MitSchwarzWeissMassPl = tsmiSchwarzWeissMassPl.Checked;
            ZeigeGenerierePlanansicht(GetSelectedPlanType());
        }

        /// <summary>
        /// Anzeige Dokumenteigenschaften
        /// </summary>
        private void tsmiPlanEigenschaften_Click(object c, EventArgs e)
        {
            // The properties dialog edits the shared Schaltplan config. The plan is rebuilt only
            // when the dialog closes with OK.
            var documportPropertiesView = new DocumentPropertiesView(Config);

            if (documportPropertiesView.ShowDialog() == DialogResult.OK)
            {
                ZeigeGenerierePlanansicht(GetSelectedPlanType());
            }
        }

        /// <summary>
        /// Plan neu laden
        /// </summary>
        private void panelPlan_Resize(object c, EventArgs e)
        {
            // Nur durchführen, wenn Plansicht bereits geladen wurde und Plan sichtbar ist
            if (treePlans.SelectedNodes.Count > 0 && !_showSchaltplanInApplication)
            {
                // _showSchaltplanInApplication is true while a plan is being built and while the
                // circuit diagram PDF is shown. During those times resizes cause no rebuild, so a
                // resize triggered by the build itself cannot start another one.
                ZeigeGenerierePlanansicht(GetSelectedPlanType());
            }
        }

        /// <summary>
        /// Plan per Linksklick verschieben Maus gedrückt
        /// </summary>
        private void pictureBoxPlan_MouseMove(object c, MouseEventArgs e)
        {
            // The difference is measured from the last point seen. Dragging 10 pixels to the right
            // gives a diff X of −10, which scrolls the view back so the plan follows the mouse.
            var diff = new Point(_oldPoint.X - e.X, _oldPoint.Y - e.Y);

            if (diff.IsEmpty)
            {
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                PlanAnzeigeScrollen(diff);
            }
            else
            {
                // _oldPoint is updated only while the left button is not held. During a drag the
                // offset is therefore measured from where the drag began in picture box
                // coordinates, and those coordinates move together with the scrolled image.
                _oldPoint = e.Location;
            }
        }

        /// <summary>
        /// Plan per Linksklick verschieben Maus gedrückt
        /// </summary>
        private void panelPlan_MouseMove(object c, MouseEventArgs e)
        {
            // Panel coordinates do not move when scrolling, so _oldPoint2 is updated on every
            // move. Each event then scrolls only by the step since the previous event.
            var diff = new Point(_oldPoint2.X - e.X, _oldPoint2.Y - e.Y);

            if (diff.IsEmpty)
            {
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                PlanAnzeigeScrollen(diff);
            }

            _oldPoint2 = e.Location;
        }

        private void PlanAnzeigeScrollen(Point diff)
        {
            // The scroll values are positive, while the AutoScrollPosition setter takes positive
            // coordinates. Adding the diff moves the view: a horizontal value of 200 with a diff X
            // of 15 scrolls to 215.
            panelPlan.AutoScrollPosition = new Point(panelPlan.HorizontalScroll.Value + diff.X,
                                                panelPlan.VerticalScroll.Value + diff.Y);
        }

        /// <summary>
        /// Generiert PDF Schaltplan.
        /// </summary>
        private void ErstellePdfSchaltplan()
        {
            ((IDisposable)_pdfViewer.Document)?.Dispose();

            // The renderer is hidden while the old document is released and the new file is built.
            // It is shown again only after a file has been loaded.
            _pdfViewer.Renderer.Visible = false;

            var outFile = ProgramManagement.Paths.CircuitDiagramPdfFilePath;

            try
            {
                // Both a thrown exception and a false result from the PDF conversion end in a log
                // entry and an error message box. The method then carries on.
                _circuitDiagramController.CreateCircuitDiagram(
                    ProjectController.ProjectModel,
                    Config,
                    true);

                if (!_circuitDiagramController.ConvertCircuitDiagramToPdf(outFile, false))
                {
                    throw new Exception("Schaltplan-Pdf konnte nicht erstellt werden");
                }
            }
            catch (Exception ex)
            {
                Logger.AlsavexLoggingConfiguration.GetLogger<ucPlanContent>().Error(@"Fehler bei ucPlanContent: PdfErstellen", ex);

                AlsavexMessageBox.Show(
                    Resources.RS_DerSchaltplanKonnteNichtErstelltWerden,
                    Resources.RS_Fehler,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }

            // The viewer loads the file only if it exists at the output path. Otherwise the
            // renderer stays hidden and the preview shows nothing.
            if (File.Exists(outFile))
            {
                _pdfViewer.Document = PdfDocument.Load(outFile);
                _pdfViewer.Renderer.Visible = true;
            }
        }

        /// <summary>
        /// Zeigt Plan
        /// </summary>
        private void ZeigeSchaltplanAlsPdf(bool visible)
        {
            // Toggles between the picture box with its zoom track bar and the PDF viewer. While
            // the PDF is shown, the zoom label gets an extra hint resource added, because the
            // track bar is hidden.
            pictureBoxPlan.Visible = !visible;
            trackBarZoom.Visible = !visible;
            _pdfViewer.Visible = visible;
            if (visible)
            {
                labelZoom.Text = Resources.RS_Zoom + @" (" + Resources.RS_StrgMausrad + @")";
            }
            else
            {
                labelZoom.Text = Resources.RS_Zoom;
            }
        }

        /// <summary>
        /// Legendenposition festlegen
        /// </summary>
        /// <param name="pos">Position der Legende</param>
        private void SetPlanLegendPosition(PlanLegendPosition pos)
        {
            // Saves the chosen position in the config, updates the check marks and rebuilds the
            // circuit diagram, the only plan type with a legend menu.
            Config.PlanLegendPosition = pos;
            CheckPlanLegendPosition(pos);
            ZeigeGenerierePlanansicht(PlanType.Schaltplan);
        }

        /// <summary>
        /// Legendenposition festlegen (ohne Speichern)
        /// </summary>
        /// <param name="pos">Position der Legende</param>
        private void CheckPlanLegendPosition(PlanLegendPosition pos)
        {
            // Exactly one of the five legend items ends up checked. Any value outside the enum
            // throws ArgumentOutOfRangeException, including when LoadMenus reads such a value from
            // the config.
            switch (pos)
            {
                case PlanLegendPosition.Oben:
                    tsmiLegendeOben.Checked = true;
                    tsmiLegendeUnten.Checked = false;
                    tsmiLegendeLinks.Checked = false;
                    tsmiLegendeRechts.Checked = false;
                    tsmiLegendeKeine.Checked = false;
                    break;
                case PlanLegendPosition.Unten:
                    tsmiLegendeOben.Checked = false;
                    tsmiLegendeUnten.Checked = true;
                    tsmiLegendeLinks.Checked = false;
                    tsmiLegendeRechts.Checked = false;
                    tsmiLegendeKeine.Checked = false;
                    break;
                case PlanLegendPosition.Links:
                    tsmiLegendeOben.Checked = false;
                    tsmiLegendeUnten.Checked = false;
                    tsmiLegendeLinks.Checked = true;
                    tsmiLegendeRechts.Checked = false;
                    tsmiLegendeKeine.Checked = false;
                    break;
                case PlanLegendPosition.Rechts:
                    tsmiLegendeOben.Checked = false;
                    tsmiLegendeUnten.Checked = false;
                    tsmiLegendeLinks.Checked = false;
                    tsmiLegendeRechts.Checked = true;
                    tsmiLegendeKeine.Checked = false;
                    break;
                case PlanLegendPosition.KeineLegende:
                    tsmiLegendeOben.Checked = false;
                    tsmiLegendeUnten.Checked = false;
                    tsmiLegendeLinks.Checked = false;
                    tsmiLegendeRechts.Checked = false;
                    tsmiLegendeKeine.Checked = true;
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(pos), pos, null);
            }
        }

        /// <summary>
        /// PNG-Export UI handler.
        /// </summary>
        private void PNGToolStripMenuItem_Click(object c, EventArgs e)
        {
            // Each export handler passes a lowercase extension that PlanAlsSchaltplanSpeichern
            // compares case-sensitively.
            PlanAlsSchaltplanSpeichern("png");
        }

        /// <summary>
        /// PDF export UI handler.
        /// </summary>
        private void PDFToolStripMenuItem_Click(object c, EventArgs e)
        {
            PlanAlsSchaltplanSpeichern("pdf");
        }

        /// <summary>
        /// SVG export UI handler.
        /// </summary>
        private void In_Svg_in_die_Zwischenablage_kopieren_Click(object c, EventArgs e)
        {
            PlanAlsSchaltplanSpeichern("svg");
        }

        /// <summary>
        /// DXF export UI handler.
        /// </summary>
        private void DXFToolStripMenuItem_Click(object c, EventArgs e)
        {
            PlanAlsSchaltplanSpeichern("dxf");
        }

        /// <summary>
        /// Auswahl Position Legende - Oben
        /// </summary>
        private void Oben_Click(object c, EventArgs e)
        {
            // Each legend item maps to one PlanLegendPosition, which is saved and applied through
            // SetPlanLegendPosition.
            SetPlanLegendPosition(PlanLegendPosition.Oben);
        }

        /// <summary>
        /// Auswahl Position Legende - Unten
        /// </summary>
        private void Unten_Click(object c, EventArgs e)
        {
            SetPlanLegendPosition(PlanLegendPosition.Unten);
        }

        /// <summary>
        /// Auswahl Position Legende - Links
        /// </summary>
        private void Links_Click(object c, EventArgs e)
        {
            SetPlanLegendPosition(PlanLegendPosition.Links);
        }

        /// <summary>
        /// Auswahl Position Legende - Rechts
        /// </summary>
        private void Rechts_Click(object c, EventArgs e)
        {
            SetPlanLegendPosition(PlanLegendPosition.Rechts);
        }

        /// <summary>
        /// Auswahl Position Legende - Keine Legende
        /// </summary>
        private void KeineLegende_Click(object c, EventArgs e)
        {
            SetPlanLegendPosition(PlanLegendPosition.KeineLegende);
        }

        /// <summary>
        /// Event handler for click on add new position.
        /// </summary>
        private void Hinzufuegen_Click(object c, EventArgs e)
        {
            // After the entry is added, the whole grid is rebuilt from the regenerated list, so
            // the new row appears together with its delete icon.
            _controller.AddEntry();
            ErstellDatentabelle();
        }

        /// <summary>
        /// Handle cell value change.
        /// </summary>
        private void cell_ValueChanged(object c, DataGridViewCellEventArgs e)
        {
            // Header cells have row index −1 and carry no entry.
            if (e.RowIndex == -1)
            {
                return;
            }

            var entry = dataGridStueckliste.Rows[e.RowIndex].Tag as StuecklistenEntry;

            // Rows without a Tag are skipped. This covers changes raised while ErstellDatentabelle
            // fills cells, before each row receives its entry.
            if (entry == null)
            {
                return;
            }

            var o = dataGridStueckliste.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

            // A cleared cell gives null and is ignored, so the entry keeps its previous value.
            if (o == null)
            {
                return;
            }

            if (e.ColumnIndex == 8)
            {
                // When dataGridStueckliste_CellClick sets this cell, this handler runs again with
                // the same value, so IsVisible ends as the click set it. The articles are then
                // extracted again.
                entry.IsVisible = o.ToBool();
                _controller.ExtractArtikel();
            }

            if (e.ColumnIndex == 2)
            {
                entry.Positionsbezeichnung = o.ToString();
            }

            if (e.ColumnIndex == 3)
            {
                // Only visibility and article number changes trigger article extraction. The other
                // text columns just update the entry.
                entry.Artikelnummer = o.ToString();
                _controller.ExtractArtikel();
            }

            if (e.ColumnIndex == 4)
            {
                entry.Hersteller = o.ToString();
            }

            if (e.ColumnIndex == 5)
            {
                entry.Bezeichner = o.ToString();
            }

            if (e.ColumnIndex == 6)
            {
                try
                {
                    // If the value cannot be converted, the cell is reset to 1. That assignment
                    // raises this handler again, which then stores 1 in the entry.
                    entry.Menge = o.ToInt();
                }
                catch
                {
                    dataGridStueckliste.Rows[e.RowIndex].Cells[6].Value = 1;
                }
            }

            if (e.ColumnIndex == 7)
            {
                entry.Einheit = o.ToString();
            }
        }

        /// <summary>
        /// Special paint handler for grid columns.
        /// </summary>
        private void datatable_CellPainting(object c, DataGridViewCellPaintingEventArgs e)
        {
            // Empty cells in columns 1 to 8 are drawn with background, border and selection only,
            // plus a grey placeholder text from the resources, and Handled stops the default
            // painting. The hidden ID column and both image columns are left out.
            if (e.Value == null && e.ColumnIndex > 0 && e.ColumnIndex != 10 && e.ColumnIndex != 9)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground |
                                      DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);
                TextRenderer.DrawText(e.Graphics, Resources.RS_Bearbeiten,
                    e.CellStyle.Font, e.CellBounds, SystemColors.GrayText, TextFormatFlags.VerticalCenter);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Plaziert Cursor auf Hand-Symbol um anklicken der Felder zu zeigen.
        /// </summary>
        private void dataGridStueckliste_CellMouseMove(object c, DataGridViewCellMouseEventArgs e)
        {
            // The cursor is reset on every move and then set to a hand over pin cells, and over
            // delete cells of entries the user added, so the pointer shows where a click has an
            // effect.
            dataGridStueckliste.Cursor = Cursors.Default; // Cursor zurücksetzen

            if (e.RowIndex == -1)
            {
                return;
            }

            var entry = dataGridStueckliste.Rows[e.RowIndex].Tag as StuecklistenEntry;

            //hover effekt
            if (e.ColumnIndex == 9) // pin
            {
                dataGridStueckliste.Cursor = Cursors.Hand;
            }

            if (e.ColumnIndex == 10 && entry.IsEigenerDatensatz) // lösch symbol
            {
                dataGridStueckliste.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Handles click event on cells of grid.
        /// </summary>
        private void dataGridStueckliste_CellClick(object c, DataGridViewCellEventArgs e)
        {
            // Clicks on headers are ignored, since they have no row entry.
            if (e.RowIndex == -1)
            {
                return;
            }

            var entry = dataGridStueckliste.Rows[e.RowIndex].Tag as StuecklistenEntry;

            // ClickEvents
            if (e.ColumnIndex == 10 && entry.IsEigenerDatensatz)
            {
                // Only entries the user added can be deleted. The grid is then rebuilt from the
                // list.
                _controller.RemoveEntry(entry);
                ErstellDatentabelle();
            }

            if (e.ColumnIndex == 9)
            {
                // Clicking toggles the pin cell between the image and null. IsFixiert follows the
                // result: an unpinned row gets the image and IsFixiert becomes true.
                dataGridStueckliste.Rows[e.RowIndex].Cells[9].Value = (
                    dataGridStueckliste.Rows[e.RowIndex].Cells[9].Value == null) ? 
                        Images.pin_klein : 
                        null;
                entry.IsFixiert = dataGridStueckliste.Rows[e.RowIndex].Cells[9].Value != null;
                _controller.ExtractArtikel();
            }

            if (e.ColumnIndex == 8)
            {
                // Visibility is toggled on the entry first and then copied to the checkbox cell,
                // which also raises cell_ValueChanged with the same value.
                entry.IsVisible = !entry.IsVisible;
                dataGridStueckliste.Rows[e.RowIndex].Cells[8].Value = entry.IsVisible;
                _controller.ExtractArtikel();
            }
        }

        /// <summary>
        /// Handles click on "Copy all to clipboard" menu item.
        /// </summary>
        private void toolStripMenuItemCopySelectedCells(object c, ToolStripItemClickedEventArgs e)
        {
            // Bound to ItemClicked of the grid's context menu. It selects every cell and copies
            // the grid's own clipboard content, which includes header text because of the grid's
            // copy mode. The same menu item also runs toolStripMenuItemKopieren_Click, and the
            // clipboard keeps whichever result is set last.
            dataGridStueckliste.SelectAll();
            Clipboard.SetDataObject(dataGridStueckliste.GetClipboardContent(), true);
        }

        /// <summary>
        /// Handles click on "Export as formatted CSV" menu item.
        /// </summary>
        private void itemCSV_Click(object c, EventArgs e)
        {
            SaveFileDialog saveFileDialog = FileDialogFactory.GetSaveFileDialog(FileDialogFilter.CSVFile);

            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string filePath = saveFileDialog.FileName;

            try
            {
                var wri = new StreamWriter(filePath, false);

                string str = "";
                // ColumnCount minus 4 is 7, so columns 1 to 7 (position through unit) are
                // exported. ID, visible, pin and delete are left out.
                int iColCount = dataGridStueckliste.ColumnCount - 4;
                string sQuote = "\"";
                // The separator is the current culture's list separator, for example ";" for
                // German cultures and "," for en-US, so the file opens in columns in spreadsheet
                // tools set to that culture.
                string sListSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;

                if (iColCount >= 0)
                {
                    // Every field is wrapped in double quotes, so double quotes inside values
                    // become single quotes. A value Modul "A" is written as "Modul 'A'".
                    str = sQuote + dataGridStueckliste.Columns[1].HeaderText.Replace("\"", "'") + sQuote;
                }

                // Column headers
                for (int index = 2; index <= iColCount; index++)
                {
                    str += sListSeparator + sQuote + dataGridStueckliste.Columns[index].HeaderText.Replace("\"", "'") + sQuote;
                }

                wri.WriteLine(str);

                // Data
                foreach (DataGridViewRow dataRow in dataGridStueckliste.Rows)
                {
                    // Only rows whose visible checkbox is true are written. Hidden entries are
                    // left out of the CSV, unlike the tab-separated copy.
                    if (!dataRow.IsNewRow && dataRow.Cells[8].Value.ToBool())
                    {
                        string dataStr = sQuote + dataRow.Cells[1].Value.ToString().Replace("\"", "'") + sQuote;
                        for (int colIndex = 2; colIndex <= iColCount; colIndex++)
                        {
                            if (dataRow.Cells[colIndex].Value == null)
                            {
                                // A null cell is written as an empty quoted field, keeping the
                                // column count equal in every line.
                                dataStr += sListSeparator + sQuote + dataRow.Cells[colIndex].Value + sQuote;
                            }
                            else
                            {
                                dataStr += sListSeparator + sQuote + dataRow.Cells[colIndex].Value.ToString().Replace("\"", "'") + sQuote;
                            }
                        }

                        wri.WriteLine(dataStr);
                    }
                }

                wri.Flush();
                wri.Close();
                wri.Dispose();
            }
            catch (Exception ex)
            {
                // Any failure while writing is logged and reported to the user together with the
                // chosen file path.
                Logger.AlsavexLoggingConfiguration.GetLogger<ucPlanContent>().Error(@"Fehler bei ucPlanContent: CSV", ex);

                AlsavexMessageBox.Show(
                    string.Format(Resources.RS_KonnteDateiNichtSpeichern, filePath),
                    Resources.RS_Fehler,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles click on "Copy selection to clipboard" menu item.
        /// </summary>
        private void toolStripMenuItemKopieren_Click(object c, EventArgs e)
        {
            // Builds tab-separated text for columns 1 to 7 with a header line and "\n" line ends.
            // Unlike the CSV export it includes every row regardless of the visible flag. Null
            // cells become empty strings through concatenation.
            Clipboard.Clear();
            string cliptext = "";

            cliptext += dataGridStueckliste.Columns[1].HeaderCell.Value + "\u0009" +
                       dataGridStueckliste.Columns[2].HeaderCell.Value + "\u0009" +
                       dataGridStueckliste.Columns[3].HeaderCell.Value + "\u0009" +
                       dataGridStueckliste.Columns[4].HeaderCell.Value + "\u0009" +
                       dataGridStueckliste.Columns[5].HeaderCell.Value + "\u0009" +
                       dataGridStueckliste.Columns[6].HeaderCell.Value + "\u0009" +
                       dataGridStueckliste.Columns[7].HeaderCell.Value + "\n";

            foreach (DataGridViewRow row in dataGridStueckliste.Rows)
            {
                cliptext += row.Cells[1].Value + "\u0009" +
                            row.Cells[2].Value + "\u0009" +
                            row.Cells[3].Value + "\u0009" +
                            row.Cells[4].Value + "\u0009" +
                            row.Cells[5].Value + "\u0009" +
                            row.Cells[6].Value + "\u0009" +
                            row.Cells[7].Value + "\n";
            }

            // The text replaces any earlier clipboard content, since the clipboard was cleared at
            // the start.
            Clipboard.SetData(DataFormats.Text, cliptext);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the designer's context menus. The PDF viewer is not
            // in it and is released by the Disposed handler, which the base call raises.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
