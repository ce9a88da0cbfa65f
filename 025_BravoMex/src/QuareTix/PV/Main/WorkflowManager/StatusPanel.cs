/*
 * Shows the status rows supplied by an IStatusReporter as a grouped, collapsible list in a grid,
 * with an optional project picture above it and a button pair that shows or hides the panel. Each
 * refresh first snapshots the current content, then takes fresh content from the reporter and
 * carries each group's expanded state over by section key and group Id. The grid is then rebuilt
 * row by row through a shared row cursor. Section titles are not cell values: they sit in the
 * ErrorText of column 1 and are painted across the full row width by the cell-painting handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using Infragistics.Win.Misc;
using BravoMex.PV.Main;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models.OldModels;
using Image = System.Drawing.Image;

namespace QuareTix.PV.Main.WorkflowManager
{
    /// <summary>
    /// Rows sharing one background colour and a transparent selection colour, plus cleared
    /// selection, make the grid read as a plain list rather than a table.
    /// </summary>
    public class StatusPanel : UserControl, IStatusPanel
    {
        #region Member Variables

        /// <summary>
        /// Source of the status content and project images; read on every refresh.
        /// </summary>
        private readonly IStatusReporter _parent;

        /// <summary>
        /// Cursor for the grid row being filled while the grid is rebuilt; InitDataGrid,
        /// UpdateStatusContent and ShowDataInCell all advance it in turn.
        /// </summary>
        private int _rowIndex;

        /// <summary>
        /// Index of the first visible row, kept by OnScroll and used to place painted section
        /// titles and to restore scrolling after a rebuild.
        /// </summary>
        private int _firstScrollingRow;
        /// <summary>
        /// Backs ToggleStatusPannel.
        /// </summary>
        private Action _toggleStatusPanel;
        /// <summary>
        /// Current content keyed by section, and a copy of the content from before the last
        /// refresh, used only to carry over group expansion.
        /// </summary>
        private Dictionary<string, List<IRow>> _statusContent, _oldStatusContent;

        private IContainer components;
        private DataGridView dataGridViewStatusPanel;
        private ImageList imageListToggleButtons;
        private UltraButton ultraButtonCollapse;
        private UltraButton ultraButtonExpand;
        private PictureBox pictureBoxProjectImage;

        #endregion

        #region Constructor

        /// <summary>
        /// Does not load any content, because SwitchStatusPanelContent is called with initialStart
        /// set; UpdateStatus must be called to fill the grid.
        /// </summary>
        public StatusPanel(IStatusReporter aReporterContent)
        {
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);

            BackColor = ProgramManagement.Gui.Colors.StripedTableAndBackgroundStatusPanel;
            dataGridViewStatusPanel.BackgroundColor = ProgramManagement.Gui.Colors.StripedTableAndBackgroundStatusPanel;

            dataGridViewStatusPanel.DefaultCellStyle.SelectionBackColor = Color.Transparent;
            dataGridViewStatusPanel.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.Transparent;

            // Normal and alternating rows get the same colour, so no striping appears.
            dataGridViewStatusPanel.DefaultCellStyle.BackColor = ProgramManagement.Gui.Colors.StripedTableAndBackgroundStatusPanel;
            dataGridViewStatusPanel.AlternatingRowsDefaultCellStyle.BackColor = ProgramManagement.Gui.Colors.StripedTableAndBackgroundStatusPanel;

            // Replaces the designer images with image files from disk where those files exist.
            ConfigureStatusPanelToggleButton(ultraButtonCollapse, ProgramManagement.Paths.ImagePfeilAufPath);
            ConfigureStatusPanelToggleButton(ultraButtonExpand, ProgramManagement.Paths.ImagePfeilZuPath);

            _parent = aReporterContent;
            SwitchStatusPanelContent(false, true);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Callback run on every show or hide, after the persisted flag is updated; it is still
        /// null during the constructor, so the first switch does not call it.
        /// </summary>
        public Action ToggleStatusPannel
        {
            get { return _toggleStatusPanel; }
            set { _toggleStatusPanel = value; }
        }

        #endregion

        #region IStatusPanel Members

        /// <summary>
        /// Public entry point; rereads everything from the reporter and rebuilds the grid.
        /// </summary>
        public void UpdateStatus()
        {
            RefreshStatusContent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Copies IsExpanded from each group in the old snapshot onto the group with the same
        /// section key and Id in the new content; groups with no match keep their own state and
        /// plain rows are ignored.
        /// </summary>
        private void UpdateExpandedStatus()
        {
            if (_oldStatusContent == null)
                return;

            foreach (var kvp in _statusContent)
            {
                foreach (var kvp2 in _oldStatusContent)
                {
                    if (kvp.Key != kvp2.Key)
                        continue;

                    foreach (var row in kvp.Value)
                    {
                        foreach (var row2 in kvp2.Value)
                        {
                            var provisionalGroup = row2 as Group;
                            var currentGroup = row as Group;

                            if (!(provisionalGroup != null
                                  && currentGroup != null))
                                continue;

                            if (provisionalGroup.Id != currentGroup.Id)
                                continue;

                            currentGroup.IsExpanded = provisionalGroup.IsExpanded;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills statusContent with new Group and Row objects built from aOldStatusContent, so the
        /// snapshot keeps its IsExpanded values even if the source rows change later; a group's
        /// Content list is shared, not copied.
        /// </summary>
        private void ReCreateStatusContent(
            IDictionary<string, List<IRow>> statusContent,
            Dictionary<string, List<IRow>> aOldStatusContent)
        {
            if (aOldStatusContent == null)
                return;

            foreach (var kvp in aOldStatusContent)
            {
                List<IRow> rows = new List<IRow>();

                foreach (IRow row in kvp.Value)
                {
                    if (row is Group)
                    {
                        Group group = row as Group;
                        Group supportRow = new Group(group.Text1, group.Text2, group.IsExpanded, group.Id);
                        supportRow.Content = group.Content;
                        rows.Add(supportRow);
                    }
                    else
                    {
                        rows.Add(new Row(row.Text1, row.Text2));
                    }
                }

                statusContent.Add(kvp.Key, rows);
            }
        }

        /// <summary>
        /// Returns a row count large enough for InitDataGrid. Example: one section with 3 entries,
        /// one of them an expanded group with 2 children, gives 1 + 3 + 2 + 4 = 10. The rebuild
        /// writes rows 0 to 5, so the remaining rows are left blank.
        /// </summary>
        private int CalcDataGridRows(ICollection<KeyValuePair<string, List<IRow>>> statusContent)
        {
            var result = statusContent.Count;

            foreach (var kvp in statusContent)
            {
                result = result + kvp.Value.Count;

                foreach (var row in kvp.Value)
                {
                    if (row is Group)
                    {
                        Group group = row as Group;
                        if (group.IsExpanded)
                        {
                            result = result + group.Content.Count;
                        }
                    }
                }
            }

            // Covers the blank top row, plus spare rows after the last section.
            result = result + 4;

            return result;
        }
        /// <summary>
        /// invertPanelState flips the persisted show flag before it is read; initialStart
        /// suppresses the refresh so the constructor never queries the reporter.
        /// </summary>
        private void SwitchStatusPanelContent(bool invertPanelState, bool initialStart)
        {
            if (invertPanelState)
                ProgramManagement.Ini.GuiProperties.MainForm.ShowStatusPanel = !ProgramManagement.Ini.GuiProperties.MainForm.ShowStatusPanel;

            bool showStatusPanel = ProgramManagement.Ini.GuiProperties.MainForm.ShowStatusPanel;

            if (ToggleStatusPannel != null)
                ToggleStatusPannel();

            ultraButtonExpand.Visible = !showStatusPanel;
            ultraButtonCollapse.Visible = showStatusPanel;
            dataGridViewStatusPanel.Visible = showStatusPanel;

            if (showStatusPanel && !initialStart)
                RefreshStatusContent();
        }

        /// <summary>
        /// Splits the width left after the 20 px image column 40/60 between the two text columns;
        /// at Width 220 that is 80 and 120.
        /// </summary>
        private void UpdateColumnsWidth()
        {
            if (dataGridViewStatusPanel == null)
                return;

            // Before the first rebuild the grid has no columns, so resizes in that state do
            // nothing.
            if (dataGridViewStatusPanel.Columns.Count <= 2)
                return;

            var columnsWidth = Width - 20;
            dataGridViewStatusPanel.Columns[0].Width = 20;
            dataGridViewStatusPanel.Columns[1].Width = Convert.ToInt32(columnsWidth*0.4);
            dataGridViewStatusPanel.Columns[2].Width = Convert.ToInt32(columnsWidth*0.6);
        }

        /// <summary>
        /// Layout built here: a 20 px blank row 0. Then, for each section, a bold title row
        /// followed by that section's entries and the children of expanded groups, and one blank
        /// spacer row.
        /// </summary>
        private void InitDataGrid()
        {
            dataGridViewStatusPanel.Columns.Clear();
            dataGridViewStatusPanel.Rows.Clear();
            // Columns and rows are recreated, so the scroll position is reset; callers that need
            // it must save it first.
            _firstScrollingRow = 0;

            dataGridViewStatusPanel.ColumnCount = 3;
            dataGridViewStatusPanel.RowCount = CalcDataGridRows(_statusContent);

            var imgColumn = new DataGridViewImageColumn
            {
                DefaultCellStyle = {NullValue = null}
            };

            // After this insertion, column 0 holds the expand/collapse images and columns 1 and 2
            // hold Text1 and Text2.
            dataGridViewStatusPanel.Columns.Insert(0, imgColumn);
            dataGridViewStatusPanel.Columns[2].DefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;

            _rowIndex = 0;
            UpdateColumnsWidth();
            dataGridViewStatusPanel.Rows[_rowIndex].Height = 20;

            foreach (var kvp in _statusContent)
            {
                _rowIndex = _rowIndex + 1;
                // Each section list must have at least one entry; its first entry's Text1 becomes
                // the section title, drawn by DataGridViewCellDrawing.
                dataGridViewStatusPanel.Rows[_rowIndex].Cells[1].ErrorText = kvp.Value[0].Text1;
                SetErrorRowStyle(dataGridViewStatusPanel.Rows[_rowIndex]);
                UpdateStatusContent(kvp.Value);

                // Skips the spacer row that separates sections.
                _rowIndex = _rowIndex + 1;
            }
        }

        /// <summary>
        /// Styles the group row that the cursor is on, which UpdateStatusContent has just filled,
        /// and writes the group's children below it when the group is expanded.
        /// </summary>
        private void ShowDataInCell(Group row)
        {
            SetNormalRowStyle(dataGridViewStatusPanel.Rows[_rowIndex]);
            dataGridViewStatusPanel.Rows[_rowIndex].Cells[0].Value = row.IsExpanded
                ? Images.collapse
                : Images.expand;
            // The Tag marks this cell as a clickable group toggle for the click and mouse-move
            // handlers.
            dataGridViewStatusPanel.Rows[_rowIndex].Cells[0].Tag = row;

            if (!row.IsExpanded)
                return;

            foreach (Row groupRow in row.Content)
            {
                _rowIndex = _rowIndex + 1;
                dataGridViewStatusPanel.Rows[_rowIndex].Cells[1].Value = groupRow.Text1;
                dataGridViewStatusPanel.Rows[_rowIndex].Cells[2].Value = groupRow.Text2;
            }
        }

        /// <summary>
        /// Writes every entry except the first, which is already shown as the section title.
        /// </summary>
        private void UpdateStatusContent(IList<IRow> valueList)
        {
            foreach (var diagrammBlock in valueList.Where(row => valueList.IndexOf(row) != 0))
            {
                _rowIndex = _rowIndex + 1;
                dataGridViewStatusPanel.Rows[_rowIndex].Cells[1].Value = diagrammBlock.Text1;
                dataGridViewStatusPanel.Rows[_rowIndex].Cells[2].Value = diagrammBlock.Text2;

                if (diagrammBlock is Group)
                {
                    ShowDataInCell(diagrammBlock as Group);
                }
            }
        }

        /// <summary>
        /// Loads the base image, then looks for hover and pressed variants named by inserting a
        /// suffix before the extension; for example, up.png leads to up_hover.png and
        /// up_pressed.png. A file that is not found leaves the designer image in place.
        /// </summary>
        private void ConfigureStatusPanelToggleButton(UltraButtonBase toggleButton, string aImagePath)
        {
            var file = new FileInfo(aImagePath);
            var extension = file.Extension;

            if (File.Exists(aImagePath))
            {
                toggleButton.Appearance.Image = new Bitmap(aImagePath);
            }

            var filePath = aImagePath.Replace(extension, "_hover" + extension);

            if (File.Exists(filePath))
            {
                toggleButton.HotTrackAppearance.Image = new Bitmap(filePath);
            }

            filePath = aImagePath.Replace(extension, "_pressed" + extension);

            if (File.Exists(filePath))
            {
                toggleButton.PressedAppearance.Image = new Bitmap(filePath);
            }
        }

        private void SetNormalRowStyle(DataGridViewBand row)
        {
            row.DefaultCellStyle.Font = new Font(dataGridViewStatusPanel.Font, FontStyle.Regular);
            row.DefaultCellStyle.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
        }

        /// <summary>
        /// Bold font only; the title text itself is painted by DataGridViewCellDrawing using this
        /// row font.
        /// </summary>
        private void SetErrorRowStyle(DataGridViewBand row)
        {
            row.DefaultCellStyle.Font = new Font(dataGridViewStatusPanel.Font, FontStyle.Bold);
        }

        #endregion

        #region Events

        /// <summary>
        /// The snapshot must be taken before _statusContent is replaced, and UpdateExpandedStatus
        /// must run before InitDataGrid so the rebuilt rows reflect the carried-over states.
        /// </summary>
        private void RefreshStatusContent()
        {
            // On the first refresh _statusContent is null, so the snapshot stays empty and no
            // states are carried over.
            _oldStatusContent = new Dictionary<string, List<IRow>>();
            ReCreateStatusContent(_oldStatusContent, _statusContent);
            _statusContent = _parent.StatusContent;

            Image image = _parent.ProjectImage;
            Image image3D = _parent.ProjectScreenShot3D;

            // The 3D screenshot is preferred over the plain project image when both exist.
            pictureBoxProjectImage.Image = image3D ?? image;

            if (pictureBoxProjectImage.Image != null)
            {
                pictureBoxProjectImage.Height = 125;
                pictureBoxProjectImage.SizeMode = PictureBoxSizeMode.Zoom;

                dataGridViewStatusPanel.Dock = DockStyle.None;
                dataGridViewStatusPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                // Leaves a 135 px band at the top for the 125 px picture.
                dataGridViewStatusPanel.Size = new Size(Size.Width, Size.Height - 135);
                dataGridViewStatusPanel.Location = new Point(0, 135);
            }
            else
            {
                pictureBoxProjectImage.Height = 0;
                dataGridViewStatusPanel.Dock = DockStyle.Fill;
            }

            UpdateExpandedStatus();
            InitDataGrid();
        }

        private void OnToggleStatusPanelClick(object sender, EventArgs e)
        {
            SwitchStatusPanelContent(true, false);
        }

        /// <summary>
        /// Wired to CellContentClick. Only column-0 cells with a Tag are toggles; the Tag is the
        /// same Group object held in _statusContent, so the new state persists until the next
        /// refresh.
        /// </summary>
        private void DataGridViewCellMouseClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 0)
                return;

            var bla = dataGridViewStatusPanel.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag;

            if (bla == null)
                return;

            var group = bla as Group;
            group.IsExpanded = !group.IsExpanded;

            _rowIndex = 0;
            // InitDataGrid resets _firstScrollingRow, so it is saved first and used to restore the
            // view after the rebuild.
            var dummyFirstScrollingRow = _firstScrollingRow;
            InitDataGrid();
            dataGridViewStatusPanel.FirstDisplayedScrollingRowIndex = dummyFirstScrollingRow;
        }

        /// <summary>
        /// Shows a hand cursor only over group toggle cells.
        /// </summary>
        private void DataGridViewCellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            Cursor = Cursors.Default;

            if (e.ColumnIndex != 0)
                return;

            var object_ = dataGridViewStatusPanel.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag;

            if (object_ == null)
                return;

            Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Paints section titles across the whole row, over all its cells, and suppresses default
        /// painting for those cells.
        /// </summary>
        private void DataGridViewCellDrawing(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var row = dataGridViewStatusPanel.Rows[e.RowIndex];
            var cell = row.Cells[1];

            var cellText = cell.ErrorText;

            if (cellText.IsEmpty())
                return;

            // Title rows scrolled above the view are not drawn.
            if (e.RowIndex < _firstScrollingRow)
            {
                return;
            }

            var rec = e.CellBounds;
            rec.X = 0;
            rec.Width = dataGridViewStatusPanel.Width;

            var headerOffset = dataGridViewStatusPanel.Columns[0].Width;
            // Y position relative to the first visible row. Example: title in row 1 with no
            // scrolling gives 16*1 - 16 + 20 = 20, because row 0 is 20 px tall rather than the 16
            // px template height.
            var verticalOffset = dataGridViewStatusPanel.RowTemplate.Height
                                 *(e.RowIndex - _firstScrollingRow);

            if (_firstScrollingRow == 0)
            {
                verticalOffset = verticalOffset - dataGridViewStatusPanel.RowTemplate.Height
                                 + dataGridViewStatusPanel.Rows[0].Height;
            }

            e.Graphics.FillRectangle(new SolidBrush(dataGridViewStatusPanel.DefaultCellStyle.BackColor), rec);

            e.Graphics.DrawString(
                cellText,
                row.DefaultCellStyle.Font,
                new SolidBrush(ProgramManagement.Gui.Colors.HeadersAndDiagram),
                new PointF(headerOffset, verticalOffset));

            // Stops the grid from painting the cell itself over the title.
            e.Handled = true;
        }

        private void OnSizeChanged(object sender, EventArgs e)
        {
            UpdateColumnsWidth();
        }

        private void OnScroll(object sender, ScrollEventArgs e)
        {
            _firstScrollingRow = dataGridViewStatusPanel.FirstDisplayedScrollingRowIndex;
        }

        /// <summary>
        /// Keeps any row from appearing selected.
        /// </summary>
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            dataGridViewStatusPanel.ClearSelection();
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the collapse button starts hidden until SwitchStatusPanelContent sets
        /// button visibility, and grid resizes update the column widths.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(StatusPanel));
            var appearance1 = new Infragistics.Win.Appearance();
            var appearance2 = new Infragistics.Win.Appearance();
            var appearance3 = new Infragistics.Win.Appearance();
            var appearance4 = new Infragistics.Win.Appearance();
            var appearance5 = new Infragistics.Win.Appearance();
            var appearance6 = new Infragistics.Win.Appearance();
            dataGridViewStatusPanel = new DataGridView();
            imageListToggleButtons = new ImageList(components);
            ultraButtonCollapse = new UltraButton();
            ultraButtonExpand = new UltraButton();
            pictureBoxProjectImage = new PictureBox();
            ((ISupportInitialize)dataGridViewStatusPanel).BeginInit();
            ((ISupportInitialize)pictureBoxProjectImage).BeginInit();
            SuspendLayout();
            //
            // dataGridViewStatusPanel
            //
            dataGridViewStatusPanel.AllowUserToAddRows = false;
            dataGridViewStatusPanel.AllowUserToDeleteRows = false;
            dataGridViewStatusPanel.AllowUserToResizeColumns = false;
            dataGridViewStatusPanel.AllowUserToResizeRows = false;
            dataGridViewStatusPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewStatusPanel.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewStatusPanel.BackgroundColor = Color.White;
            dataGridViewStatusPanel.BorderStyle = BorderStyle.None;
            dataGridViewStatusPanel.ColumnHeadersHeight = 14;
            dataGridViewStatusPanel.ColumnHeadersVisible = false;
            dataGridViewStatusPanel.Location = new Point(0, 135);
            dataGridViewStatusPanel.MultiSelect = false;
            dataGridViewStatusPanel.Name = "dataGridViewStatusPanel";
            dataGridViewStatusPanel.ReadOnly = true;
            dataGridViewStatusPanel.RowHeadersVisible = false;
            dataGridViewStatusPanel.RowHeadersWidth = 4;
            dataGridViewStatusPanel.RowTemplate.Height = 16;
            dataGridViewStatusPanel.RowTemplate.ReadOnly = true;
            dataGridViewStatusPanel.RowTemplate.Resizable = DataGridViewTriState.False;
            dataGridViewStatusPanel.Size = new Size(220, 389);
            dataGridViewStatusPanel.TabIndex = 4;
            dataGridViewStatusPanel.TabStop = false;
            dataGridViewStatusPanel.CellContentClick += DataGridViewCellMouseClick;
            dataGridViewStatusPanel.CellMouseMove += DataGridViewCellMouseMove;
            dataGridViewStatusPanel.CellPainting += DataGridViewCellDrawing;
            dataGridViewStatusPanel.Scroll += OnScroll;
            dataGridViewStatusPanel.SelectionChanged += OnSelectionChanged;
            dataGridViewStatusPanel.Resize += OnSizeChanged;
            //
            // imageListToggleButtons
            //
            imageListToggleButtons.ImageStream = (ImageListStreamer)resources.GetObject("imageListToggleButtons.ImageStream");
            imageListToggleButtons.TransparentColor = Color.Transparent;
            imageListToggleButtons.Images.SetKeyName(0, "toggleImage0");
            imageListToggleButtons.Images.SetKeyName(1, "toggleImage1");
            //
            // ultraButtonCollapse
            //
            appearance1.BackColor = Color.Transparent;
            appearance1.Image = resources.GetObject("appearance1.Image");
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Left;
            ultraButtonCollapse.Appearance = appearance1;
            ultraButtonCollapse.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            ultraButtonCollapse.Cursor = Cursors.Hand;
            appearance2.BorderColor = Color.Transparent;
            appearance2.Image = resources.GetObject("appearance2.Image");
            ultraButtonCollapse.HotTrackAppearance = appearance2;
            ultraButtonCollapse.ImageList = imageListToggleButtons;
            ultraButtonCollapse.Location = new Point(2, 0);
            ultraButtonCollapse.Margin = new Padding(0);
            ultraButtonCollapse.Name = "ultraButtonCollapse";
            appearance3.BorderColor = Color.Transparent;
            appearance3.Image = resources.GetObject("appearance3.Image");
            ultraButtonCollapse.PressedAppearance = appearance3;
            ultraButtonCollapse.ShowFocusRect = false;
            ultraButtonCollapse.ShowOutline = false;
            ultraButtonCollapse.Size = new Size(18, 28);
            ultraButtonCollapse.TabIndex = 8;
            ultraButtonCollapse.TabStop = false;
            ultraButtonCollapse.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            ultraButtonCollapse.Visible = false;
            ultraButtonCollapse.Click += OnToggleStatusPanelClick;
            //
            // ultraButtonExpand
            //
            appearance4.BackColor = Color.Transparent;
            appearance4.Image = resources.GetObject("appearance4.Image");
            appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Left;
            ultraButtonExpand.Appearance = appearance4;
            ultraButtonExpand.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            ultraButtonExpand.Cursor = Cursors.Hand;
            appearance5.BorderColor = Color.Transparent;
            appearance5.Image = resources.GetObject("appearance5.Image");
            ultraButtonExpand.HotTrackAppearance = appearance5;
            ultraButtonExpand.ImageList = imageListToggleButtons;
            ultraButtonExpand.ImeMode = ImeMode.NoControl;
            ultraButtonExpand.Location = new Point(3, 3);
            ultraButtonExpand.Name = "ultraButtonExpand";
            appearance6.BorderColor = Color.Transparent;
            appearance6.Image = resources.GetObject("appearance6.Image");
            ultraButtonExpand.PressedAppearance = appearance6;
            ultraButtonExpand.ShowFocusRect = false;
            ultraButtonExpand.ShowOutline = false;
            ultraButtonExpand.Size = new Size(18, 28);
            ultraButtonExpand.TabIndex = 6;
            ultraButtonExpand.TabStop = false;
            ultraButtonExpand.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            ultraButtonExpand.Click += OnToggleStatusPanelClick;
            //
            // pictureBoxProjectImage
            //
            pictureBoxProjectImage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pictureBoxProjectImage.Location = new Point(27, 10);
            pictureBoxProjectImage.Name = "pictureBoxProjectImage";
            pictureBoxProjectImage.Size = new Size(179, 115);
            pictureBoxProjectImage.TabIndex = 9;
            pictureBoxProjectImage.TabStop = false;
            //
            // StatusPanel
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pictureBoxProjectImage);
            Controls.Add(ultraButtonCollapse);
            Controls.Add(ultraButtonExpand);
            Controls.Add(dataGridViewStatusPanel);
            Font = new Font("Tahoma", 8f);
            Name = "StatusPanel";
            Size = new Size(220, 524);
            ((ISupportInitialize)dataGridViewStatusPanel).EndInit();
            ((ISupportInitialize)pictureBoxProjectImage).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
