/*
 * A WinForms user control for editing a horizon as pairs of horizontal angle (key) and elevation
 * angle (value), shown both as a two-column grid and as a picture that the presenter draws. The
 * presenter's HorizonList is the single store. File import (by button or drag-and-drop), clipboard
 * paste, the Delete key, a click on the picture and the omit button each change that list and then
 * call UpdateValues, which refills the grid and redraws the picture. Typed grid edits instead go
 * through the presenter's ValidatePoint and only trigger a redraw. The isChanging flag marks grid
 * writes made by FillValues, so the validation handler ignores them.
 */
namespace BravoMex.PV.GUI.UserControls
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Resources;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using QuareTix.Common;
	using QuareTix.Common.Forms;
	using QuareTix.Common.Logger;
	using QuareTix.PV.Main;
	using QuareTix.PV.Main.GUI;
	using QuareTix.PV.Main.PvField;
	using Infragistics.Win.UltraDataGridView;
	using BravoMex.Infrastructure.Resources.Properties;
	using RuntimeSupport;

	/// <summary>
	/// Control for horizon editing.
	/// </summary>
	public class Horizon : UserControl
	{
		/// <summary>
		/// Presenter.
		/// </summary>
		private readonly HorizonPresenter horizonPresenter;

		/// <summary>
		/// Is currently changing data.
		/// </summary>
		private bool isChanging;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		private AlsavexPictureBox pictureHorizon;

		private DataGridView dataGridView;

		private TableLayoutPanel tableLayoutPanel;

		private Panel panelPicture;

		private Button buttonImport;

		private ContextMenuStrip contextMenuDataGrid;

		private ToolStripMenuItem calcInputToClipboardToolStripMenuItem;

		private Panel panelButtons;

		private ToolStripMenuItem cutToClipboardToolStripMenuItem;

		private ContextMenuStrip contextMenuImage;

		private ToolStripMenuItem copyToClipToolStripMenuItem;

		private ToolTip toolTip;

		private Button buttonOmit;

		/// <summary>
		/// First column of the grid, added first in Columns.AddRange, so cell index 0 holds the
		/// horizontal angle key.
		/// </summary>
		private UltraNumericEditorColumn ucDataGridViewCellText1;

		/// <summary>
		/// Second grid column, cell index 1, holding the elevation angle value.
		/// </summary>
		private UltraNumericEditorColumn ucDataGridViewCellText;

		/// <summary>
		/// Initializes a new instance of the <see cref="Horizon"/> class.
		/// </summary>
		/// <param name="presenter">Presenter.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Horizon(HorizonPresenter presenter)
		{
			// Must run first, because the configuration calls and the column loop below use the
			// controls it creates.
			this.InitializeComponent();

			GuiConfig.Instance.ConfigureControls(this);
			GuiConfig.Instance.ConfigForEdit(this.dataGridView);

			this.pictureHorizon.BorderStyle = AlsavexPictureBox.BorderStyles.Sunken;

            // Sorting is turned off because rows are matched to list entries by position, and
            // RemoveEntry, ReadHorizonFromClipboard and ValidatePoint all receive a row index.
            foreach (DataGridViewColumn column in this.dataGridView.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.HeaderCell.SortGlyphDirection = SortOrder.None;
            }

            // The presenter is assigned before FillValues, because FillValues reads HorizonList.
            this.horizonPresenter = presenter;
			this.FillValues();
			this.InitContent();
		}

		/// <summary>
		/// Initiert die UI Komponenten.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitContent()
		{
			this.buttonImport.Text = Resources.RS_Importieren;

			// popmenu dataGrid
			this.cutToClipboardToolStripMenuItem.Text = Resources.rs_Einfügen;
			this.ucDataGridViewCellText.HeaderText = Resources.RS_Hoehenwinkel;
			this.calcInputToClipboardToolStripMenuItem.Text = Resources.RS_Kopieren;

			// pop menu image copy
			this.copyToClipToolStripMenuItem.Text = Resources.RS_Kopieren;

			this.ucDataGridViewCellText1.HeaderText = Resources.RS_Horizontalwinkel;
		}

		/// <summary>
		/// Füllt die grafischen GUI Komponenten und eventuell die DataGrids.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FillValues()
		{
			this.isChanging = true;
			// The grid gets one row more than there are entries, so 3 entries give 4 rows with the
			// last one blank.
			this.dataGridView.RowCount = this.horizonPresenter.HorizonList.Count + 1;

			int i = 0;
			foreach (var entry in this.horizonPresenter.HorizonList)
			{
				// Rows are written in the list's enumeration order, so row i shows the i-th entry.
				this.dataGridView.Rows[i].Cells[0].Value = entry.Key;
				this.dataGridView.Rows[i].Cells[1].Value = entry.Value;
				i++;
			}

			this.isChanging = false;
		}

		/// <summary>
		/// Zeichnet das Horizont Bild.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawHorizon()
		{
			// The image is rebuilt at the picture box's current width and height on every call.
			this.pictureHorizon.Image = this.horizonPresenter.DrawHorizon(this.pictureHorizon.Width, this.pictureHorizon.Height);
		}

		/// <summary>
		/// Event fired beim Start des Import der Horizontlinie
		/// Aufruf ShowDialogue und setzen der neuen Horizontlinie.
		/// </summary>
		/// <param name="o">The o.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ButtonImport_Click(object o, EventArgs e)
		{
			var inputFileDialog = FileDialogFactory.GetOpenFileDialog(Resources.RS_Horizont + RuntimeSupport.MainHiddenStrings.Get(119276));
			if (inputFileDialog.ShowDialog() == DialogResult.OK)
			{
				// If reading fails, an error box is shown and the method returns before
				// UpdateValues, so the grid and picture are not refreshed.
				try
				{
					this.horizonPresenter.ReadHorizon(inputFileDialog.FileName);
				}
				catch (Exception)
				{
					MessageBox.Show(Resources.RS_Horizont_konnte_nicht_importiert_werden, Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				this.UpdateValues();
			}
		}

		/// <summary>
		/// Event fired beim Start des Import der Horizontlinie
		/// Aufruf ShowDialogue und setzen der neuen Horizontlinie.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void importFromClipboardToolStripMenuItem_Click()
		{
			// A current cell is required because its row index tells the presenter where the
			// pasted clipboard text goes.
			if (this.dataGridView.CurrentCell == null)
			{
				return;
			}

			var msg = string.Empty;

			try
			{
				// If this call throws, msg stays empty and ShowMessage shows nothing, but
				// UpdateValues still runs and reflects any partial change.
				msg = this.horizonPresenter.ReadHorizonFromClipboard(this.dataGridView.CurrentCell.RowIndex, Clipboard.GetText());
			}
			catch (Exception)
			{
				MessageBox.Show(Resources.RS_Horizont_konnte_nicht_importiert_werden);
			}

			this.UpdateValues();
			this.ShowMessage(msg);
		}

		/// <summary>
		/// Event fired beim drücken einer beliebigen Taste.
		/// Entfernen einer Spalte, wenn die Entfernungstaste betätigt wird.
		/// </summary>
		/// <param name="o">The o.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DataGridView_KeyDown(object o, KeyEventArgs e)
		{
			if (this.dataGridView.SelectedCells.Count == 0)
			{
				return;
			}

			if (e.KeyCode == Keys.Delete)
			{
				// Only the row of the first selected cell is removed, even when several cells are
				// selected.
				this.horizonPresenter.RemoveEntry(this.dataGridView.SelectedCells[0].RowIndex);
				this.UpdateValues();
				return;
			}
		}

		/// <summary>
		/// Event fired beim Klick auf das Element calcInputToClipboardToolStripMenuItem im DatagridMenu.
		/// </summary>
		/// <param name="o">The o.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CalcInputToClipboardToolStripMenuItem_Click(object o, EventArgs e)
		{
            // The context menu's source control is used when there is one; otherwise the handler
            // falls back to the control's own grid.
            DataGridView dataGridView = this.contextMenuDataGrid.SourceControl != null ? (DataGridView)this.contextMenuDataGrid.SourceControl : this.dataGridView;

            // With nothing selected, the whole grid is selected, so the copy takes all rows.
            if (dataGridView.SelectedCells.Count == 0)
			{
				dataGridView.SelectAll();
			}

			DataObject dataObj = dataGridView.GetClipboardContent();
			try
            {
                Clipboard.SetDataObject(dataObj, true);
            }
			catch (Exception ex)
			{
				AlsavexLoggingConfiguration.GetLogger<Horizon>().Error(RuntimeSupport.MainHiddenStrings.Get(748), ex);
			}

			// The selection made for the copy is cleared again afterwards.
			dataGridView.ClearSelection();
		}

		/// <summary>
		/// Omits the click.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Omit(object sender, EventArgs e)
		{
			// After Clear the list is empty, so AddZeroPoint uses 0.0 and adds key 0 in the
			// northern hemisphere or key 180 in the southern one.
			this.horizonPresenter.HorizonList.Clear();
			this.AddZeroPoint(ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel.IsNorthernHemisphere);
			this.UpdateValues();
		}

		/// <summary>
		/// Fügt den Nullpunkt ein.
		/// </summary>
		/// <param name="isNordhalbkugel">if set to <c>true</c> [is nordhalbkugel].</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddZeroPoint(bool isNordhalbkugel)
		{
			// With exactly one entry, its value is reused so that the horizon stays flat. For
			// example, {90: 15} in the northern hemisphere gains {0: 15}. Key 0 or 180 is only
			// added when it is not already present.
			var point = 0.0;

			if (this.horizonPresenter.HorizonList.Count == 1)
			{
				foreach (var h in this.horizonPresenter.HorizonList)
				{
					point = h.Value;
					break;
				}
			}

			if (isNordhalbkugel && !this.horizonPresenter.HorizonList.ContainsKey(0))
			{
				this.horizonPresenter.HorizonList.Add(0, point);
			}

			if (!isNordhalbkugel && !this.horizonPresenter.HorizonList.ContainsKey(180))
			{
				this.horizonPresenter.HorizonList.Add(180, point);
			}
		}

		/// <summary>
		/// Fired on Chart click, value will be added or changed.
		/// </summary>
		/// <param name="o">The o.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PictureHorizon_MouseDown(object o, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}

			// position bestimmen
			var localX = e.X - this.horizonPresenter.PictureStartX;
			var localY = e.Y - this.horizonPresenter.PictureStartY;

			// localX is scaled to degrees and clamped to 0..359. For example, with PictureWidth
			// 360 and localX 180, x is 180. In the southern hemisphere x is shifted by 179 and
			// wrapped, so 10 becomes 191 and 179 becomes 0.
			var x = Math.Round(Math.Max(0.0, Math.Min(359.0, (localX * 360.0) / this.horizonPresenter.PictureWidth))).ToInt();
			if (!this.horizonPresenter.IsNorthernHemishere)
			{
				x -= 179;
				if (x < 0)
				{
					x += 360;
				}
			}

			// Elevation is inverted so that the top edge is 90 and the bottom edge is 0. For
			// example, with PictureHeight 90 and localY 30, y is 60.
			var y = Math.Round(Math.Max(0.0, Math.Min(90.0, 90.0 - (localY * 90.0 / this.horizonPresenter.PictureHeight)))).ToInt();

			// Hinzufügen oder anpassen
			try
			{
				// Add throws ArgumentException for an existing key, and the catch then overwrites
				// that key's value, so a click either adds a point or moves it.
				this.horizonPresenter.HorizonList.Add(x, y);
			}
			catch (ArgumentException)
			{
				this.horizonPresenter.HorizonList[x] = y;
			}

			this.UpdateValues();
		}

		/// <summary>
		/// Updates the values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateValues()
		{
			// The grid is refilled before the picture is redrawn, so both show the same list.
			this.FillValues();
			this.DrawHorizon();
		}

		/// <summary>
		/// Fired wenn der Klick in das DataGridMenu vorgenommen wird.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CutToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The paste menu item reuses the clipboard import routine.
			this.importFromClipboardToolStripMenuItem_Click();
		}

		/// <summary>
		/// Fired wenn in das Bild rechts Geklickt wird.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CopyToClipToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
                // Copies the image currently drawn in the picture box that opened the menu. It is
                // wired to the image context menu's Click event, not to the item.
                Clipboard.SetDataObject(((AlsavexPictureBox)this.contextMenuImage.SourceControl).Image);
            }
			catch (Exception ex)
			{
				AlsavexLoggingConfiguration.GetLogger<Horizon>().Error(RuntimeSupport.MainHiddenStrings.Get(748), ex);
			}
		}

		/// <summary>
		/// Shows the message.
		/// </summary>
		/// <param name="message">The message.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowMessage(string message)
		{
			// Only non-empty messages are shown, so an empty ErrorString or clipboard result
			// produces no dialog.
			if (message != string.Empty)
			{
				MessageBox.Show(message);
			}
		}

		/// <summary>
		/// Datagrids the view validating.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellValidatingEventArgs"/> instance containing the event data.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Skips grid writes made by FillValues, which would otherwise be validated as user
			// edits.
			if (this.isChanging)
			{
				return;
			}

			var row = e.RowIndex;
			// Builds the candidate pair by taking the edited column from the new formatted text
			// and the other column from the stored cell. For example, editing column 1 of a row
			// holding 45/10 to "12" validates ("45", "12").
			var oldValue1 = Convert.ToString(this.dataGridView.Rows[row].Cells[0].Value);
			var oldValue2 = Convert.ToString(this.dataGridView.Rows[row].Cells[1].Value);

			var value = e.FormattedValue.ToString();
			var cell = e.ColumnIndex == 0;

			var newValue1 = cell ? value : oldValue1;
			var newValue2 = cell ? oldValue2 : value;

			// A rejected point cancels the edit, so the cell stays in edit mode; the picture is
			// redrawn only when the point is accepted.
			e.Cancel = !this.horizonPresenter.ValidatePoint(row, newValue1, newValue2);
			this.ShowMessage(this.horizonPresenter.ErrorString);

			if (!e.Cancel)
			{
				this.DrawHorizon();
			}
		}

		/// <summary>
		/// Redraws the horizon when the picture size changes.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Horizon_SizeChanged(object sender, EventArgs e)
		{
			try
			{
				// Any exception from a redraw during a resize is ignored, and the picture keeps
				// its previous image.
				this.DrawHorizon();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Horizonns the drag drop.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.DragEventArgs"/> instance containing the event data.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Horizon_DragDrop(object sender, DragEventArgs e)
		{
			// Only the first dropped file whose extension matches is read, and the loop stops
			// after that file whether reading succeeds or fails. Equals compares the extension
			// case-sensitively.
			foreach (var path in (string[])e.Data.GetData(DataFormats.FileDrop))
			{
				if ((Path.GetExtension(path) ?? string.Empty).Equals(RuntimeSupport.MainHiddenStrings.Get(119308)))
				{
					try
					{
						this.horizonPresenter.ReadHorizon(path);
					}
					catch (Exception)
					{
						MessageBox.Show(Resources.RS_Horizont_konnte_nicht_importiert_werden);
						break;
					}

					this.UpdateValues();
					break;
				}
			}
		}

		/// <summary>
		/// Horizonns the drag enter.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.DragEventArgs"/> instance containing the event data.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Horizon_DragEnter(object sender, DragEventArgs e)
		{
			// Copy is offered only when at least one dropped file has the matching extension;
			// otherwise the effect is left unchanged and the drop is not accepted.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				foreach (var path in (string[])e.Data.GetData(DataFormats.FileDrop))
				{
					if ((Path.GetExtension(path) ?? string.Empty).Equals(RuntimeSupport.MainHiddenStrings.Get(119308)))
					{
						e.Effect = DragDropEffects.Copy;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Disposes the container that the context menus, the tooltip and the numeric columns
			// were registered with in InitializeComponent.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Horizon));
			this.pictureHorizon = new QuareTix.Common.Forms.AlsavexPictureBox();
			this.contextMenuImage = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copyToClipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuDataGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.calcInputToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cutToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataGridView = new System.Windows.Forms.DataGridView();
			this.ucDataGridViewCellText1 = new Infragistics.Win.UltraDataGridView.UltraNumericEditorColumn(this.components);
			this.ucDataGridViewCellText = new Infragistics.Win.UltraDataGridView.UltraNumericEditorColumn(this.components);
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.panelPicture = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.buttonOmit = new System.Windows.Forms.Button();
			this.buttonImport = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)this.pictureHorizon).BeginInit();
			this.contextMenuImage.SuspendLayout();
			this.contextMenuDataGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.dataGridView).BeginInit();
			this.tableLayoutPanel.SuspendLayout();
			this.panelPicture.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();

			// pictureHorizon
			this.pictureHorizon.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.pictureHorizon.ContextMenuStrip = this.contextMenuImage;
			this.pictureHorizon.DefaultImage = null;
			this.pictureHorizon.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureHorizon.Image = null;
			this.pictureHorizon.Location = new System.Drawing.Point(0, 0);
			this.pictureHorizon.Margin = new System.Windows.Forms.Padding(6, 6, 2, 2);
			this.pictureHorizon.Name = RuntimeSupport.MainHiddenStrings.Get(119320);
			this.pictureHorizon.Size = new System.Drawing.Size(283, 211);
			this.pictureHorizon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureHorizon.TabIndex = 0;
			this.pictureHorizon.TabStop = false;
			this.pictureHorizon.SizeChanged += new System.EventHandler(this.Horizon_SizeChanged);
			this.pictureHorizon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureHorizon_MouseDown);

			// contextMenuImage
			this.contextMenuImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.copyToClipToolStripMenuItem });
			this.contextMenuImage.Name = RuntimeSupport.MainHiddenStrings.Get(83926);
			this.contextMenuImage.Size = new System.Drawing.Size(164, 26);
			this.contextMenuImage.Click += new System.EventHandler(this.CopyToClipToolStripMenuItem_Click);

			// copyToClipToolStripMenuItem
			this.copyToClipToolStripMenuItem.Image = Images.kopieren;
			this.copyToClipToolStripMenuItem.Name = RuntimeSupport.MainHiddenStrings.Get(119354);
			this.copyToClipToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control;
			this.copyToClipToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
			this.copyToClipToolStripMenuItem.Text = RuntimeSupport.MainHiddenStrings.Get(8906);

			// contextMenuDataGrid
			this.contextMenuDataGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.calcInputToClipboardToolStripMenuItem, this.cutToClipboardToolStripMenuItem });
			this.contextMenuDataGrid.Name = RuntimeSupport.MainHiddenStrings.Get(83926);
			this.contextMenuDataGrid.Size = new System.Drawing.Size(164, 48);

			// calcInputToClipboardToolStripMenuItem
			this.calcInputToClipboardToolStripMenuItem.Image = Images.kopieren;
			this.calcInputToClipboardToolStripMenuItem.Name = RuntimeSupport.MainHiddenStrings.Get(8852);
			this.calcInputToClipboardToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control;
			this.calcInputToClipboardToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
			this.calcInputToClipboardToolStripMenuItem.Text = RuntimeSupport.MainHiddenStrings.Get(8906);
			this.calcInputToClipboardToolStripMenuItem.Click += new System.EventHandler(this.CalcInputToClipboardToolStripMenuItem_Click);

			// cutToClipboardToolStripMenuItem
			this.cutToClipboardToolStripMenuItem.Image = Images.einfuegen;
			this.cutToClipboardToolStripMenuItem.Name = RuntimeSupport.MainHiddenStrings.Get(119388);
			this.cutToClipboardToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control;
			this.cutToClipboardToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
			this.cutToClipboardToolStripMenuItem.Text = RuntimeSupport.MainHiddenStrings.Get(119442);
			this.cutToClipboardToolStripMenuItem.Click += new System.EventHandler(this.CutToClipboardToolStripMenuItem_Click);

			// dataGridView
			this.dataGridView.AllowUserToResizeColumns = false;
			this.dataGridView.AllowUserToResizeRows = false;
			this.dataGridView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
			this.dataGridView.BackgroundColor = System.Drawing.Color.White;
			this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ucDataGridViewCellText1, this.ucDataGridViewCellText });
			this.dataGridView.ContextMenuStrip = this.contextMenuDataGrid;
			this.dataGridView.Location = new System.Drawing.Point(3, 58);
			this.dataGridView.Margin = new System.Windows.Forms.Padding(3, 16, 3, 3);
			this.dataGridView.Name = RuntimeSupport.MainHiddenStrings.Get(119462);
			this.dataGridView.RowHeadersVisible = false;
			this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridView.Size = new System.Drawing.Size(194, 140);
			this.dataGridView.TabIndex = 1;
			this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DataGridView_CellValidating);
			this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataGridView_KeyDown);

			// ucDataGridViewCellText1
			this.ucDataGridViewCellText1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ucDataGridViewCellText1.DefaultNewRowValue = resources.GetObject(RuntimeSupport.MainHiddenStrings.Get(119486));
			this.ucDataGridViewCellText1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
			this.ucDataGridViewCellText1.HeaderText = RuntimeSupport.MainHiddenStrings.Get(119540);
			this.ucDataGridViewCellText1.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			this.ucDataGridViewCellText1.MaskInput = RuntimeSupport.MainHiddenStrings.Get(119576);
			this.ucDataGridViewCellText1.Name = RuntimeSupport.MainHiddenStrings.Get(119588);
			this.ucDataGridViewCellText1.PadChar = '\0';
			this.ucDataGridViewCellText1.PromptChar = ' ';
			this.ucDataGridViewCellText1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ucDataGridViewCellText1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.ucDataGridViewCellText1.SpinButtonAlignment = Infragistics.Win.SpinButtonDisplayStyle.None;

			// ucDataGridViewCellText
			this.ucDataGridViewCellText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ucDataGridViewCellText.DefaultNewRowValue = resources.GetObject(RuntimeSupport.MainHiddenStrings.Get(119604));
			this.ucDataGridViewCellText.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
			this.ucDataGridViewCellText.HeaderText = RuntimeSupport.MainHiddenStrings.Get(119656);
			this.ucDataGridViewCellText.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			this.ucDataGridViewCellText.MaskInput = RuntimeSupport.MainHiddenStrings.Get(119682);
			this.ucDataGridViewCellText.Name = RuntimeSupport.MainHiddenStrings.Get(119700);
			this.ucDataGridViewCellText.PadChar = '\0';
			this.ucDataGridViewCellText.PromptChar = ' ';
			this.ucDataGridViewCellText.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ucDataGridViewCellText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.ucDataGridViewCellText.SpinButtonAlignment = Infragistics.Win.SpinButtonDisplayStyle.None;

			// tableLayoutPanel
			this.tableLayoutPanel.AllowDrop = true;
			this.tableLayoutPanel.ColumnCount = 2;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.panelPicture, 1, 0);
			this.tableLayoutPanel.Controls.Add(this.dataGridView, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.panelButtons, 0, 1);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = RuntimeSupport.MainHiddenStrings.Get(119714);
			this.tableLayoutPanel.RowCount = 4;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(489, 217);
			this.tableLayoutPanel.TabIndex = 0;
			this.tableLayoutPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.Horizon_DragDrop);
			this.tableLayoutPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.Horizon_DragEnter);

			// panelPicture
			this.panelPicture.AutoSize = true;
			this.panelPicture.Controls.Add(this.pictureHorizon);
			this.panelPicture.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPicture.Location = new System.Drawing.Point(203, 3);
			this.panelPicture.Name = RuntimeSupport.MainHiddenStrings.Get(119754);
			this.tableLayoutPanel.SetRowSpan(this.panelPicture, 4);
			this.panelPicture.Size = new System.Drawing.Size(283, 211);
			this.panelPicture.TabIndex = 2;

			// panelButtons
			this.panelButtons.Controls.Add(this.buttonOmit);
			this.panelButtons.Controls.Add(this.buttonImport);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelButtons.Location = new System.Drawing.Point(3, 13);
			this.panelButtons.Name = RuntimeSupport.MainHiddenStrings.Get(318);
			this.panelButtons.Size = new System.Drawing.Size(194, 26);
			this.panelButtons.TabIndex = 0;

			// buttonOmit
			this.buttonOmit.Image = Images.loeschen;
			this.buttonOmit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonOmit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonOmit.Location = new System.Drawing.Point(96, 0);
			this.buttonOmit.Name = RuntimeSupport.MainHiddenStrings.Get(119792);
			this.buttonOmit.Size = new System.Drawing.Size(30, 25);
			this.buttonOmit.TabIndex = 2;
			this.buttonOmit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonOmit.UseVisualStyleBackColor = true;
			this.buttonOmit.Click += new System.EventHandler(this.Omit);

			// buttonImport
			this.buttonImport.Image = Images.verschattung;
			this.buttonImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonImport.Location = new System.Drawing.Point(0, 0);
			this.buttonImport.Name = RuntimeSupport.MainHiddenStrings.Get(119820);
			this.buttonImport.Size = new System.Drawing.Size(90, 25);
			this.buttonImport.TabIndex = 0;
			this.buttonImport.Text = RuntimeSupport.MainHiddenStrings.Get(119848);
			this.buttonImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonImport.UseVisualStyleBackColor = true;
			this.buttonImport.Click += new System.EventHandler(this.ButtonImport_Click);

			// Horizon
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel);
			this.Name = RuntimeSupport.MainHiddenStrings.Get(119874);
			this.Size = new System.Drawing.Size(489, 217);
			((System.ComponentModel.ISupportInitialize)this.pictureHorizon).EndInit();
			this.contextMenuImage.ResumeLayout(false);
			this.contextMenuDataGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.dataGridView).EndInit();
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.panelPicture.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
