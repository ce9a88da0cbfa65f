/*
 * Lets the user edit a horizon profile, a map from whole-degree azimuth to elevation angle held in
 * the presenter's HorizonList, through a two-column grid and a drawn chart. Every editing path
 * changes HorizonList and then calls RefreshView, which rebuilds the grid in azimuth order and
 * redraws the chart. The paths are file import, dropping a .csv file, clipboard paste, the Delete
 * key, clicking in the chart, cell edits, clearing all points and a map-based download. The
 * _isUpdating flag stops cell validation while the grid is written from code. A messenger
 * registration records the map provider that is later handed to the map dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Logger;
using QuareTix.PV.Main;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.PvField;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main.MVVM.Models.PVSolMap;
using BravoMex.PV.Models.Enums;
using Messenger = BravoMex.Infrastructure.Messenger.MessengerService;
using Res = BravoMex.Infrastructure.Resources.Properties.Resources;

namespace BravoMex.PV.Desktop.WinForms
{
    using static QuareTix.PV.Main.ProjectController;
    public class Horizon : UserControl
    {
        private readonly HorizonPresenter _presenter;

        /// <summary>
        /// True only while FillDataGrid writes cells, so Dg_Horizont_CellValidating returns early
        /// instead of validating values that came from HorizonList itself.
        /// </summary>
        private bool _isUpdating;

        /// <summary>
        /// Set by Receive and passed into the HorizonMapModel when the map dialog opens; keeps the
        /// enum default until a message arrives.
        /// </summary>
        private MapProviderType _initialMapProvider;

        public Horizon(HorizonPresenter presenter)
        {
            _presenter = presenter;
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
            GuiConfig.Instance.ConfigForEdit(dg_Horizon);
            pb_Picture.BorderStyle = AlsavexPictureBox.BorderStyles.FixedSingle;

            // With sorting off, the rows stay in the ascending azimuth order that FillDataGrid
            // writes, so the row indexes handed to the presenter refer to that order.
            foreach (DataGridViewColumn column in dg_Horizon.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.HeaderCell.SortGlyphDirection = SortOrder.None;
            }

            // FillDataGrid also inserts the 0° (or 180°) point when it is missing, so the list may
            // already change here.
            FillDataGrid();
            ApplyLocalization();

            Messenger.ApplicationMessenger.Register<ModelMessage<HorizonMapModel>>(this, Receive);
        }

        private void ApplyLocalization()
        {
            btn_ReadFromFile.Text = Res.RS_ImportierenAusDatei;
            btn_ReadFromPVGIS.Text = Res.RS_VonPVGISLaden;
            btn_DeleteAllPoints.Text = Res.RS_AllePunkteLoeschen;
            tsmi_PasteFromClipboard.Text = Res.rs_Einfügen;
            dc_Elevation.HeaderText = Res.RS_Hoehenwinkel;
            tsmi_CopyHorizonPptx.Text = Res.RS_Kopieren;
            tsmi_CopyImage.Text = Res.RS_Kopieren;
            dc_Azimuth.HeaderText = Res.RS_Horizontalwinkel;
        }

        /// <summary>
        /// Synchronisiert Tabellenzeilen mit Liste Höhenwinkel.
        /// </summary>
        private void FillDataGrid()
        {
            _isUpdating = true;

            // The reference point is added before counting, so it is included in the row count
            // below.
            AddZeroPoint(ProjectModel.MeteoModel.Data.ClimateLocationModel.IsNorthernHemisphere);

            // One row more than there are entries; with 3 entries the grid gets 4 rows and only
            // rows 0 to 2 are written below.
            dg_Horizon.RowCount = _presenter.HorizonList.Count + 1;

            // Datagrid mit Horizontdaten füllen
            // Sortierung nach Azimuth-Wert
            int index = 0;
            // Ascending by azimuth key: keys {180, 0, 90} fill rows 0, 1 and 2 with 0, 90 and 180.
            foreach (KeyValuePair<int, double> entry in _presenter.HorizonList.OrderBy(x => x.Key).ToList())
            {
                dg_Horizon.Rows[index].Cells[0].Value = entry.Key;
                dg_Horizon.Rows[index].Cells[1].Value = entry.Value;
                index += 1;
            }

            _isUpdating = false;
        }

        private void DrawHorizon()
        {
            // The image is sized to the picture box's current size, which is why the resize
            // handler redraws it.
            pb_Picture.Image = _presenter.DrawHorizon(pb_Picture.Width, pb_Picture.Height);
        }

        private void btn_HorizonImportFromFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = FileDialogFactory.GetOpenFileDialog(Res.RS_Horizont + ".CSV");
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                // On any failure an error box is shown and the method returns before RefreshView,
                // so grid and chart are not rebuilt.
                _presenter.ReadHorizon(openFileDialog.FileName);
            }
            catch (Exception)
            {
                MessageBox.Show(Res.RS_Horizont_konnte_nicht_importiert_werden, Res.RS_Fehler, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            RefreshView();
        }

        private void PasteFromClipboard()
        {
            if (dg_Horizon.CurrentCell == null)
            {
                return;
            }

            string message = string.Empty;

            try
            {
                // The paste starts at the current cell's row; the returned text is shown only if
                // non-empty, and after a failed read it stays empty.
                message = _presenter.ReadHorizonFromClipboard(dg_Horizon.CurrentCell.RowIndex, Clipboard.GetText());
            }
            catch (Exception)
            {
                MessageBox.Show(Res.RS_Horizont_konnte_nicht_importiert_werden);
            }

            RefreshView();

            ShowMessage(message);
        }

        private void dg_Horizon_KeyDown(object sender, KeyEventArgs e)
        {
            if (dg_Horizon.SelectedCells.Count == 0)
            {
                return;
            }

            if (e.KeyCode == Keys.Delete)
            {
                // Only the row of the first selected cell is removed, even when several cells are
                // selected.
                _presenter.RemoveEntry(dg_Horizon.SelectedCells[0].RowIndex);
                RefreshView();
            }
        }

        private void tsmi_CopyHorizon_Click(object sender, EventArgs e)
        {
            // SourceControl is the control the context menu was opened on; without one the grid is
            // used.
            var dataGridView = cms_DatagridColumnHeader.SourceControl != null ? (DataGridView)cms_DatagridColumnHeader.SourceControl : dg_Horizon;

            if (dataGridView.SelectedCells.Count == 0)
            {
                // With nothing selected the whole table is copied.
                dataGridView.SelectAll();
            }

            DataObject d = dataGridView.GetClipboardContent();
            try
            {
                // The second argument keeps the data on the clipboard after the application exits.
                Clipboard.SetDataObject(d, true);
            }
            catch (Exception ex)
            {
                AlsavexLoggingConfiguration.GetLogger<Horizon>().Error("Error on copy horizont to clipboard", ex);
            }

            // Also clears the select-all made above, so the grid does not stay fully selected.
            dataGridView.ClearSelection();
        }

        private void btn_DeleteHorizon_Click(object sender, EventArgs e)
        {
            _presenter.HorizonList.Clear();

            // The list is empty here, so the reference point goes back in with elevation 0.
            AddZeroPoint(ProjectModel.MeteoModel.Data.ClimateLocationModel.IsNorthernHemisphere);

            RefreshView();
        }

        /// <summary>
        /// Falls kein Punkt bei Azimuth 0° (Südhalbkugel: 180°) existiert, einen neuen Punkt hinzufügen.
        /// Enthält die Liste genau einen Punkt, wird dessen Wert übernommen, sonst 0.
        /// </summary>
        public void AddZeroPoint(bool isNordhalbkugel)
        {
            // Example: {90: 5.0} in the northern hemisphere gains {0: 5.0}; {90: 5.0, 200: 3.0}
            // gains {0: 0.0}. The loop only picks out the single entry.
            double value = 0.0;
            if (_presenter.HorizonList.Count == 1)
            {
                foreach (KeyValuePair<int, double> item in _presenter.HorizonList)
                {
                    value = item.Value;
                    break;
                }
            }

            if ((isNordhalbkugel == true) && !_presenter.HorizonList.ContainsKey(0))
            {
                _presenter.HorizonList.Add(0, value);
            }

            if ((isNordhalbkugel == false) && !_presenter.HorizonList.ContainsKey(180))
            {
                _presenter.HorizonList.Add(180, value);
            }
        }

        private void pb_Picture_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // Offsets of the chart area inside the picture box, taken from the presenter, so x and
            // y are relative to the chart's top-left corner.
            int x = e.X - _presenter.PictureStartX;
            int y = e.Y - _presenter.PictureStartY;

            // Clamped to 0..359 and rounded: with PictureWidth 720, x = 360 gives 180, and a click
            // left of the chart gives 0.
            int azimuth = Math.Round(Math.Max(0d, Math.Min(359d, x * 360d / _presenter.PictureWidth))).ToInt();
            if (_presenter.IsNorthernHemishere == false)
            {
                // Southern hemisphere: x-azimuth 179 becomes 0, 180 becomes 1 and 0 becomes -179,
                // wrapped to 181.
                azimuth -= 179;
                if (azimuth < 0)
                {
                    azimuth += 360;
                }
            }

            // Top of the chart is 90°, bottom is 0°; with PictureHeight 300, y = 100 gives 60.
            int elevation = Math.Round(Math.Max(0d, Math.Min(90d, 90d - (y * 90d / _presenter.PictureHeight)))).ToInt();

            try
            {
                // Add throws for an azimuth that already has a point; the catch then overwrites
                // that point's elevation, so one click never adds a duplicate.
                _presenter.HorizonList.Add(azimuth, elevation);
            }
            catch (ArgumentException)
            {
                _presenter.HorizonList[azimuth] = elevation;
            }

            RefreshView();
        }

        /// <summary>
        /// Synchronisiert Tabellenzeilen und Bildvorschau mit Liste Höhenwinkel.
        /// </summary>
        private void RefreshView()
        {
            // The grid is rebuilt before the chart is drawn.
            FillDataGrid();
            DrawHorizon();
        }

        private void tsmi_PasteFromClipboard_Click(object sender, EventArgs e)
        {
            PasteFromClipboard();
        }

        private void tsmi_CopyHorizonPptx_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the chart image of the picture box the context menu was opened on.
                Clipboard.SetDataObject(((AlsavexPictureBox)cms_PictureBox.SourceControl).Image);
            }
            catch (Exception ex)
            {
                AlsavexLoggingConfiguration.GetLogger<Horizon>().Error("Error on copy horizon chart to clipboard", ex);
            }
        }

        private void ShowMessage(string message)
        {
            // An empty string means there is nothing to report.
            if (message != string.Empty)
            {
                MessageBox.Show(message);
            }
        }

        /// <summary>
        /// Prüft, ob Änderung in DataGridView zulässige Werte ergibt (Azimuth 0-360; Elevation 0-90),
        /// prüft, ob bereits ein Punkt zu diesem Azimuth gehört.
        /// </summary>
        private void Dg_Horizont_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (_isUpdating)
            {
                return;
            }

            int index = e.RowIndex;
            // The cells still hold the values from before the edit; e.FormattedValue holds the
            // typed text.
            string oldAzimuth = dg_Horizon.Rows[index].Cells[0].Value.ToString();
            string oldElevation = dg_Horizon.Rows[index].Cells[1].Value.ToString();

            string newAzimuth = e.FormattedValue.ToString();
            string newElevation = e.FormattedValue.ToString();

            // The candidate point takes the typed text for the edited column and keeps the current
            // value of the other one.
            if (e.ColumnIndex == 0)
            {
                newAzimuth = e.FormattedValue.ToString();
                newElevation = oldElevation;
            }
            else
            {
                newAzimuth = oldAzimuth;
                newElevation = e.FormattedValue.ToString();
            }

            // Text compare: retyping "90" into a cell that shows 90 skips validation and refresh
            // entirely.
            if ((e.ColumnIndex == 0 && e.FormattedValue.ToString() == oldAzimuth) ||
                (e.ColumnIndex != 0 && e.FormattedValue.ToString() == oldElevation))
            {
                return;
            }

            // ValidatePoint returns false when the edit removes the point. In that case no refresh
            // is queued here. The table shows and takes the numbers in the UI's culture; the
            // presenter reads them invariant, as the clipboard import hands them on.
            bool selbstDelete = !_presenter.ValidatePoint(index, InvariantNumber(newAzimuth), InvariantNumber(newElevation));

            // The presenter's error text from this validation is shown if non-empty.
            ShowMessage(_presenter.ErrorString);

            // The refresh is queued on the UI synchronization context, so it runs after this
            // handler has returned rather than while the grid is still validating the cell. It is
            // queued only when both values are non-empty.
            if (selbstDelete == false && newElevation.Equals("") == false && newAzimuth.Equals("") == false)
            {
                Task t1 = Task.Factory.StartNew(InvokeProved, CancellationToken.None, TaskCreationOptions.HideScheduler,
                    TaskScheduler.FromCurrentSynchronizationContext());
            }
        }

        private static string InvariantNumber(string text)
        {
            // Converts a number typed in the UI culture to invariant form, e.g. "12,5" under a
            // German culture becomes "12.5". Text that does not parse, such as "", is passed on
            // unchanged.
            return double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out double number) ? number.ToString(CultureInfo.InvariantCulture) : text;
        }

        /// <summary>
        /// Runs on the UI thread through the scheduler chosen in Dg_Horizont_CellValidating.
        /// </summary>
        private void InvokeProved()
        {
            try
            {
                RefreshView();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Methode fängt Fehler im Handler ab. Im PB Picture ist die Fängen von der Exception notwendig,
        /// wenn PVSOL in Tabstop geöffnet wird und der Tab mit dem Horizont noch nicht aktiv ist.
        /// </summary>
        private void pb_Picture_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                DrawHorizon();
            }
            catch
            {
            }
        }

        private void Datagrid_DragEnter(object sender, DragEventArgs e)
        {
            // Effect stays at its default unless at least one dropped path has the exact extension
            // ".csv"; the compare is case-sensitive, so ".CSV" does not enable copying.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                foreach (string f in ((string[]) e.Data.GetData(DataFormats.FileDrop)))
                {
                    if ((System.IO.Path.GetExtension(f) ?? "").Equals(".csv"))
                    {
                        e.Effect = DragDropEffects.Copy;
                        break;
                    }

                    continue;
                }
            }
        }

        private void Datagrid_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first .csv path is used; the loop ends after it whether the import succeeds
            // or fails.
            foreach (string f in ((string[]) e.Data.GetData(DataFormats.FileDrop)))
            {
                if ((System.IO.Path.GetExtension(f) ?? "").Equals(".csv"))
                {
                    try
                    {
                        _presenter.ReadHorizon(f);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(Res.RS_Horizont_konnte_nicht_importiert_werden);
                        break;
                    }

                    RefreshView();
                    break;
                }

                continue;
            }
        }

        private void btn_ReadFromPVGIS_Click(object sender, EventArgs e)
        {

            // Berechnung der Koordinaten für den Standort
            double latitude = ProjectModel.MeteoModel.Data.ClimateLocationModel.Data.LatitudeInDegrees;
            // The map model gets the site's longitude negated. The presenter keeps its own horizon
            // longitude negated as well, so it is flipped on the way in and on the way out: a site
            // at 10 is sent as -10, and a map result of -12 is stored as 12.
            double longitude = -ProjectModel.MeteoModel.Data.ClimateLocationModel.Data.LongitudeInDegrees;

            // Wenn geändert, dann nehme die korrigierten Werte
            double horizonLatitude = _presenter.LatitudeOfHorizonLocation == 0 ? latitude : _presenter.LatitudeOfHorizonLocation;
            double horizonLongitude = _presenter.LongitudeOfHorizonLocation == 0 ? longitude : -_presenter.LongitudeOfHorizonLocation;
            
            var horizonMapModel = new HorizonMapModel(_initialMapProvider, latitude, longitude, horizonLatitude, horizonLongitude);

            var getViewFromViewProviderMessage = 
                new GetViewFromViewProviderMessage<HorizonMapModel>(PublicViewId.HorizonMapWindow, horizonMapModel, Handle);
            
            var mapForm = Messenger.ApplicationMessenger.SendAndGetResponse(getViewFromViewProviderMessage);

            // ShowDialog returns a nullable bool; only true continues to the download.
            if (mapForm.ShowDialog() != true)
            {
                return;
            }
            
            bool doImport = false;

            Dictionary<int, double> horizonDictionary = new Dictionary<int, double>();

            try
            {
                // The location is stored before the download, so it is kept even when the download
                // fails.
                _presenter.LatitudeOfHorizonLocation  = horizonMapModel.LatitudeOfHorizonLocation;
                _presenter.LongitudeOfHorizonLocation = -horizonMapModel.LongitudeOfHorizonLocation;

                // Invariant culture keeps a dot as the decimal separator in the query.
                string obtainUrl =
                    $"https://re.jrc.ec.europa.eu/api/printhorizon?lat={horizonMapModel.LatitudeOfHorizonLocation.ToString(CultureInfo.InvariantCulture)}&lon={horizonMapModel.LongitudeOfHorizonLocation.ToString(CultureInfo.InvariantCulture)}&output=json&no_format=";
                
                using (WebClient client = new WebClient())
                {
                    dynamic jsonResult = JsonConvert.DeserializeObject(client.DownloadString(BravoMex.PV.Main.ServerHost.Redirect(obtainUrl)));
                    
                    foreach (dynamic row in jsonResult.outputs.horizon_profile)
                    { 
                        // A is shifted by 180 onto the grid's range: A = -180 gives 0, A = 0 gives
                        // 180, A = 180 gives 360. The int cast truncates any fraction.
                        var azimuth = double.Parse(row.A.ToString()) + 180;
                        
                        // A duplicate key throws here; the catch then discards the whole download
                        // and HorizonList stays unchanged.
                        horizonDictionary.Add((int) Math.Abs(azimuth), double.Parse(row.H_hor.ToString()));
                    }
                    
                    doImport = true;
                }
            }
            catch (Exception)
            {
            }

            if (doImport)
            {
                // HorizonList is replaced only after the download has fully succeeded.
                _presenter.HorizonList.Clear();

                foreach (KeyValuePair<int, double> entry in horizonDictionary)
                {
                    if (entry.Key != 360) // Ist scheinbar doppelt und bei N-Hemishäre, dann gibt es auch doppelt 0°
                    {
                        _presenter.HorizonList.Add(entry.Key, entry.Value);
                    }
                }

                // FillDataGrid re-adds the 0° or 180° point if the downloaded data lacks it.
                RefreshView();
            }
        }

        /// <summary>
        /// Only stores the provider for the next map dialog; it causes no redraw.
        /// </summary>
        private void Receive(ModelMessage<HorizonMapModel> obj)
        {
            _initialMapProvider = obj.Model.InitialMapProvider;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Owns the context menus, the tooltip and both grid columns, which are disposed with it in
        /// Dispose.
        /// </summary>
        private IContainer components;
        private AlsavexPictureBox pb_Picture;
        private DataGridView dg_Horizon;
        private TableLayoutPanel tlp_Main;
        private Panel pnl_Picture;
        private Button btn_ReadFromFile;
        private ContextMenuStrip cms_DatagridColumnHeader;
        private ToolStripMenuItem tsmi_CopyImage;
        private Panel pnl_Buttons;
        private ToolStripMenuItem tsmi_PasteFromClipboard;
        private ContextMenuStrip cms_PictureBox;
        private ToolStripMenuItem tsmi_CopyHorizonPptx;
        private ToolTip toolTip;
        private Button btn_DeleteAllPoints;
        private Infragistics.Win.UltraDataGridView.UltraNumericEditorColumn dc_Azimuth;
        private Infragistics.Win.UltraDataGridView.UltraNumericEditorColumn dc_Elevation;
        private Button btn_ReadFromPVGIS;
        private TableLayoutPanel tlp_Left;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every handler named above. Drag and drop is attached to the
        /// main table, which has AllowDrop set, and the Ctrl+C and Ctrl+V shortcuts belong to the
        /// context-menu items.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Horizon));
            cms_PictureBox = new ContextMenuStrip(components);
            tsmi_CopyHorizonPptx = new ToolStripMenuItem();
            cms_DatagridColumnHeader = new ContextMenuStrip(components);
            tsmi_CopyImage = new ToolStripMenuItem();
            tsmi_PasteFromClipboard = new ToolStripMenuItem();
            dg_Horizon = new DataGridView();
            dc_Azimuth = new Infragistics.Win.UltraDataGridView.UltraNumericEditorColumn(components);
            dc_Elevation = new Infragistics.Win.UltraDataGridView.UltraNumericEditorColumn(components);
            tlp_Main = new TableLayoutPanel();
            pnl_Picture = new Panel();
            pb_Picture = new AlsavexPictureBox();
            tlp_Left = new TableLayoutPanel();
            pnl_Buttons = new Panel();
            btn_ReadFromPVGIS = new Button();
            btn_DeleteAllPoints = new Button();
            btn_ReadFromFile = new Button();
            toolTip = new ToolTip(components);
            cms_PictureBox.SuspendLayout();
            cms_DatagridColumnHeader.SuspendLayout();
            ((ISupportInitialize)dg_Horizon).BeginInit();
            tlp_Main.SuspendLayout();
            pnl_Picture.SuspendLayout();
            ((ISupportInitialize)pb_Picture).BeginInit();
            tlp_Left.SuspendLayout();
            pnl_Buttons.SuspendLayout();
            SuspendLayout();
            // 
            // cms_PictureBox
            // 
            cms_PictureBox.ImageScalingSize = new Size(20, 20);
            cms_PictureBox.Items.AddRange(new ToolStripItem[] { tsmi_CopyHorizonPptx });
            cms_PictureBox.Name = "cms_PictureBox";
            cms_PictureBox.Size = new Size(194, 30);
            cms_PictureBox.Click += tsmi_CopyHorizonPptx_Click;
            // 
            // tsmi_CopyHorizonPptx
            // 
            tsmi_CopyHorizonPptx.Image = Images.kopieren;
            tsmi_CopyHorizonPptx.Name = "tsmi_CopyHorizonPptx";
            tsmi_CopyHorizonPptx.ShortcutKeys = Keys.Control | Keys.C;
            tsmi_CopyHorizonPptx.Size = new Size(193, 26);
            tsmi_CopyHorizonPptx.Text = "Copy";
            // 
            // cms_DatagridColumnHeader
            // 
            cms_DatagridColumnHeader.ImageScalingSize = new Size(20, 20);
            cms_DatagridColumnHeader.Items.AddRange(new ToolStripItem[] { tsmi_CopyImage, tsmi_PasteFromClipboard });
            cms_DatagridColumnHeader.Name = "cms_DatagridColumnHeader";
            cms_DatagridColumnHeader.Size = new Size(194, 56);
            // 
            // tsmi_CopyImage
            // 
            tsmi_CopyImage.Image = Images.kopieren;
            tsmi_CopyImage.Name = "tsmi_CopyImage";
            tsmi_CopyImage.ShortcutKeys = Keys.Control | Keys.C;
            tsmi_CopyImage.Size = new Size(193, 26);
            tsmi_CopyImage.Text = "Copy";
            tsmi_CopyImage.Click += tsmi_CopyHorizon_Click;
            // 
            // tsmi_PasteFromClipboard
            // 
            tsmi_PasteFromClipboard.Image = Images.einfuegen;
            tsmi_PasteFromClipboard.Name = "tsmi_PasteFromClipboard";
            tsmi_PasteFromClipboard.ShortcutKeys = Keys.Control | Keys.V;
            tsmi_PasteFromClipboard.Size = new Size(193, 26);
            tsmi_PasteFromClipboard.Text = "Paste";
            tsmi_PasteFromClipboard.Click += tsmi_PasteFromClipboard_Click;
            // 
            // dg_Horizon
            // 
            dg_Horizon.AllowUserToResizeColumns = false;
            dg_Horizon.AllowUserToResizeRows = false;
            dg_Horizon.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            dg_Horizon.BackgroundColor = Color.White;
            dg_Horizon.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dg_Horizon.Columns.AddRange(new DataGridViewColumn[] { dc_Azimuth, dc_Elevation });
            dg_Horizon.ContextMenuStrip = cms_DatagridColumnHeader;
            dg_Horizon.Dock = DockStyle.Fill;
            dg_Horizon.Location = new Point(4, 152);
            dg_Horizon.Margin = new Padding(4, 4, 4, 4);
            dg_Horizon.Name = "dg_Horizon";
            dg_Horizon.RowHeadersVisible = false;
            dg_Horizon.RowHeadersWidth = 51;
            dg_Horizon.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dg_Horizon.Size = new Size(251, 338);
            dg_Horizon.TabIndex = 1;
            dg_Horizon.CellValidating += Dg_Horizont_CellValidating;
            dg_Horizon.KeyDown += dg_Horizon_KeyDown;
            // 
            // dc_Azimuth
            // 
            dc_Azimuth.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dc_Azimuth.DefaultNewRowValue = resources.GetObject("dc_Azimuth.DefaultNewRowValue");
            dc_Azimuth.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            dc_Azimuth.HeaderText = "Azimuth";
            dc_Azimuth.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            dc_Azimuth.MaskInput = "nnn";
            dc_Azimuth.MinimumWidth = 6;
            dc_Azimuth.Name = "dc_Azimuth";
            dc_Azimuth.PadChar = '\0';
            dc_Azimuth.PromptChar = ' ';
            dc_Azimuth.Resizable = DataGridViewTriState.True;
            dc_Azimuth.SortMode = DataGridViewColumnSortMode.Automatic;
            dc_Azimuth.SpinButtonAlignment = Infragistics.Win.SpinButtonDisplayStyle.None;
            // 
            // dc_Elevation
            // 
            dc_Elevation.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dc_Elevation.DefaultNewRowValue = resources.GetObject("dc_Elevation.DefaultNewRowValue");
            dc_Elevation.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            dc_Elevation.HeaderText = "Elevation";
            dc_Elevation.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            dc_Elevation.MaskInput = "nn.nn";
            dc_Elevation.MinimumWidth = 6;
            dc_Elevation.Name = "dc_Elevation";
            dc_Elevation.PadChar = '\0';
            dc_Elevation.PromptChar = ' ';
            dc_Elevation.Resizable = DataGridViewTriState.True;
            dc_Elevation.SortMode = DataGridViewColumnSortMode.Automatic;
            dc_Elevation.SpinButtonAlignment = Infragistics.Win.SpinButtonDisplayStyle.None;
            // 
            // tlp_Main
            // 
            tlp_Main.AllowDrop = true;
            tlp_Main.ColumnCount = 2;
            tlp_Main.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 267F));
            tlp_Main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlp_Main.Controls.Add(pnl_Picture, 1, 0);
            tlp_Main.Controls.Add(tlp_Left, 0, 0);
            tlp_Main.Dock = DockStyle.Fill;
            tlp_Main.Location = new Point(0, 0);
            tlp_Main.Margin = new Padding(4, 4, 4, 4);
            tlp_Main.Name = "tlp_Main";
            tlp_Main.RowCount = 4;
            tlp_Main.RowStyles.Add(new RowStyle(SizeType.Absolute, 12F));
            tlp_Main.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            tlp_Main.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlp_Main.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlp_Main.Size = new Size(1088, 502);
            tlp_Main.TabIndex = 0;
            tlp_Main.DragDrop += Datagrid_DragDrop;
            tlp_Main.DragEnter += Datagrid_DragEnter;
            // 
            // pnl_Picture
            // 
            pnl_Picture.AutoSize = true;
            pnl_Picture.Controls.Add(pb_Picture);
            pnl_Picture.Dock = DockStyle.Fill;
            pnl_Picture.Location = new Point(271, 4);
            pnl_Picture.Margin = new Padding(4, 4, 4, 4);
            pnl_Picture.Name = "pnl_Picture";
            tlp_Main.SetRowSpan(pnl_Picture, 4);
            pnl_Picture.Size = new Size(813, 494);
            pnl_Picture.TabIndex = 2;
            // 
            // pb_Picture
            // 
            pb_Picture.BackColor = SystemColors.ControlLightLight;
            pb_Picture.ContextMenuStrip = cms_PictureBox;
            pb_Picture.DefaultImage = null;
            pb_Picture.Dock = DockStyle.Fill;
            pb_Picture.Image = null;
            pb_Picture.Location = new Point(0, 0);
            pb_Picture.Margin = new Padding(8, 7, 3, 2);
            pb_Picture.Name = "pb_Picture";
            pb_Picture.Size = new Size(813, 494);
            pb_Picture.SizeMode = PictureBoxSizeMode.Zoom;
            pb_Picture.TabIndex = 0;
            pb_Picture.TabStop = false;
            pb_Picture.SizeChanged += pb_Picture_SizeChanged;
            pb_Picture.MouseDown += pb_Picture_MouseDown;
            // 
            // tlp_Left
            // 
            tlp_Left.ColumnCount = 1;
            tlp_Left.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlp_Left.Controls.Add(dg_Horizon, 0, 1);
            tlp_Left.Controls.Add(pnl_Buttons, 0, 0);
            tlp_Left.Dock = DockStyle.Fill;
            tlp_Left.Location = new Point(4, 4);
            tlp_Left.Margin = new Padding(4, 4, 4, 4);
            tlp_Left.Name = "tlp_Left";
            tlp_Left.RowCount = 2;
            tlp_Main.SetRowSpan(tlp_Left, 4);
            tlp_Left.RowStyles.Add(new RowStyle(SizeType.Absolute, 148F));
            tlp_Left.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlp_Left.Size = new Size(259, 494);
            tlp_Left.TabIndex = 3;
            // 
            // pnl_Buttons
            // 
            pnl_Buttons.Controls.Add(btn_ReadFromPVGIS);
            pnl_Buttons.Controls.Add(btn_DeleteAllPoints);
            pnl_Buttons.Controls.Add(btn_ReadFromFile);
            pnl_Buttons.Dock = DockStyle.Fill;
            pnl_Buttons.Location = new Point(4, 20);
            pnl_Buttons.Margin = new Padding(4, 20, 4, 4);
            pnl_Buttons.Name = "pnl_Buttons";
            pnl_Buttons.Size = new Size(251, 124);
            pnl_Buttons.TabIndex = 0;
            // 
            // btn_ReadFromPVGIS
            // 
            btn_ReadFromPVGIS.AutoSize = true;
            btn_ReadFromPVGIS.Image = Images.Import;
            btn_ReadFromPVGIS.ImageAlign = ContentAlignment.MiddleLeft;
            btn_ReadFromPVGIS.ImeMode = ImeMode.NoControl;
            btn_ReadFromPVGIS.Location = new Point(0, 38);
            btn_ReadFromPVGIS.Margin = new Padding(4, 4, 4, 4);
            btn_ReadFromPVGIS.Name = "btn_ReadFromPVGIS";
            btn_ReadFromPVGIS.Size = new Size(187, 31);
            btn_ReadFromPVGIS.TabIndex = 2;
            btn_ReadFromPVGIS.Text = "Load from PVGIS";
            btn_ReadFromPVGIS.TextAlign = ContentAlignment.MiddleLeft;
            btn_ReadFromPVGIS.TextImageRelation = TextImageRelation.ImageBeforeText;
            btn_ReadFromPVGIS.UseVisualStyleBackColor = true;
            btn_ReadFromPVGIS.Click += btn_ReadFromPVGIS_Click;
            // 
            // btn_DeleteAllPoints
            // 
            btn_DeleteAllPoints.AutoSize = true;
            btn_DeleteAllPoints.Image = Images.loeschen;
            btn_DeleteAllPoints.ImageAlign = ContentAlignment.MiddleLeft;
            btn_DeleteAllPoints.ImeMode = ImeMode.NoControl;
            btn_DeleteAllPoints.Location = new Point(0, 76);
            btn_DeleteAllPoints.Margin = new Padding(4, 4, 4, 4);
            btn_DeleteAllPoints.Name = "btn_DeleteAllPoints";
            btn_DeleteAllPoints.Size = new Size(187, 31);
            btn_DeleteAllPoints.TabIndex = 2;
            btn_DeleteAllPoints.Text = "Delete all points";
            btn_DeleteAllPoints.TextAlign = ContentAlignment.MiddleLeft;
            btn_DeleteAllPoints.TextImageRelation = TextImageRelation.ImageBeforeText;
            btn_DeleteAllPoints.UseVisualStyleBackColor = true;
            btn_DeleteAllPoints.Click += btn_DeleteHorizon_Click;
            // 
            // btn_ReadFromFile
            // 
            btn_ReadFromFile.AutoSize = true;
            btn_ReadFromFile.Image = Images.verschattung;
            btn_ReadFromFile.ImageAlign = ContentAlignment.MiddleLeft;
            btn_ReadFromFile.Location = new Point(0, 0);
            btn_ReadFromFile.Margin = new Padding(4, 4, 4, 4);
            btn_ReadFromFile.Name = "btn_ReadFromFile";
            btn_ReadFromFile.Size = new Size(187, 31);
            btn_ReadFromFile.TabIndex = 0;
            btn_ReadFromFile.Text = "Import from file";
            btn_ReadFromFile.TextAlign = ContentAlignment.MiddleLeft;
            btn_ReadFromFile.TextImageRelation = TextImageRelation.ImageBeforeText;
            btn_ReadFromFile.UseVisualStyleBackColor = true;
            btn_ReadFromFile.Click += btn_HorizonImportFromFile_Click;
            // 
            // Horizon
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tlp_Main);
            Margin = new Padding(4, 4, 4, 4);
            Name = "Horizon";
            Size = new Size(1088, 502);
            cms_PictureBox.ResumeLayout(false);
            cms_DatagridColumnHeader.ResumeLayout(false);
            ((ISupportInitialize)dg_Horizon).EndInit();
            tlp_Main.ResumeLayout(false);
            tlp_Main.PerformLayout();
            pnl_Picture.ResumeLayout(false);
            ((ISupportInitialize)pb_Picture).EndInit();
            tlp_Left.ResumeLayout(false);
            pnl_Buttons.ResumeLayout(false);
            pnl_Buttons.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
