/*
 * Shows a sorted list of error entries in a grid, one row per entry with a type icon and its text,
 * and can flash the tagged rows red once on request. SetErrorMessages replaces the stored list and
 * rebuilds the grid through UpdateDataGridView, which picks each icon by the entry's type value
 * and tags the text cell with the type output. SetBlink starts a 500 ms timer whose first tick
 * turns matching rows bold red and whose second tick restores them and stops the timer. Each
 * rebuild adds rows, and that event asks FormMain to resize PanelToResize.
 */
using System.ComponentModel;
using QuareTix.Common.Forms;

namespace BravoMex.PV.GUI
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using QuareTix.PV.Main.ErrorHandling;
	using BravoMex.PV.Main.ProgramManagement;
	using BravoMex.PV.Models.OldModels;

	public class UcErrorBar : UserControl, IErrorBar
	{
		//************************************************************************************
		#region Felder
		//************************************************************************************

		private readonly ErrorList _errorList;                          // Liste der Fehler
		private readonly Timer _timerFlashing;                          // Timer für blinkende Fehler
		private bool _redStatus;                                        // Beim nächsten Tick werden die Zeilen rot wenn true
		/// <summary>
		/// Must be set by the owner. UpdateDataGridView first runs inside the constructor, before
		/// it can be set, so that call passes null to FormMain.SetMeldungenHeight.
		/// </summary>
		public System.Windows.Forms.Panel PanelToResize;            // Objekt für Anzeige der Fehlerliste

		public int NumberOfMeldungenBefore;

		private IContainer components;
		private ImageList imageListFehler;
		private DataGridViewTextBoxColumn ColumnFehlerText;
		public DataGridView DgvFehler;

		#endregion Felder

		//************************************************************************************
		#region Konstruktor und Destruktor
		//************************************************************************************

		/// <summary>
		/// Konstruktor
		/// </summary>
		public UcErrorBar()
		{
			// Must run first: it creates DgvFehler, the text column and imageListFehler, which the
			// following lines configure.
			InitializeComponent();
			_redStatus = true;
			_errorList = new ErrorList();
			GuiConfig.Instance.ConfigureControls(this);

			DgvFehler.BackgroundColor = ProgramManagement.Gui.Colors.StripedTableAndBackgroundStatusPanel;
			// Transparent selection colours, together with DgvFehler_SelectionChanged clearing any
			// selection, keep rows from ever looking selected.
			DgvFehler.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.Transparent;
			DgvFehler.DefaultCellStyle.SelectionBackColor = Color.Transparent;
			DgvFehler.AlternatingRowsDefaultCellStyle.SelectionForeColor = Color.Transparent;
			DgvFehler.DefaultCellStyle.SelectionForeColor = Color.Transparent;
			DgvFehler.AlternatingRowsDefaultCellStyle.BackColor = DgvFehler.BackgroundColor;
			DgvFehler.DefaultCellStyle.BackColor = DgvFehler.BackgroundColor;

			var imageColumn = new DataGridViewImageColumn {Width = 30};
			imageColumn.DefaultCellStyle.BackColor = DgvFehler.BackgroundColor;
			// A null NullValue stops the image column from drawing the grid's default
			// missing-image glyph in cells without an icon, such as the spacer row.
			imageColumn.DefaultCellStyle.NullValue = null;
			imageColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			// Inserted at index 0, so the text column from InitializeComponent moves to index 1,
			// which UpdateDataGridView and the timer address as Cells[1].
			DgvFehler.Columns.Insert(0, imageColumn);

			_timerFlashing = new Timer { Interval = 500 };
			_timerFlashing.Tick += TimerBlinkenTick;

			// The designer images are replaced by six bitmaps. Their order is the lookup table for
			// (int)Typ in UpdateDataGridView: index 0 is the error icon, 1 to 3 share one image, 4
			// is the warning and 5 the info icon.
			imageListFehler.Images.Clear();
			imageListFehler.Images.Add(new Bitmap(ProgramManagement.Paths.ImageFehlerPath));
			imageListFehler.Images.Add(new Bitmap(ProgramManagement.Paths.ImageKeineSimulationPath));
			imageListFehler.Images.Add(new Bitmap(ProgramManagement.Paths.ImageKeineSimulationPath));
			imageListFehler.Images.Add(new Bitmap(ProgramManagement.Paths.ImageKeineSimulationPath));
			imageListFehler.Images.Add(new Bitmap(ProgramManagement.Paths.ImageWarnungPath));
			imageListFehler.Images.Add(new Bitmap(ProgramManagement.Paths.ImageInfoPath));

			DgvFehler.Columns[0].MinimumWidth = 30;
			DgvFehler.Columns[0].Width = 30;
			DgvFehler.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			DgvFehler.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;


			// Builds the initial grid from the still empty list, leaving only the spacer row.
			UpdateDataGridView();

		}

		/// <summary>
		/// Gibt die verwendeten Ressourcen frei.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components owns imageListFehler, so disposing it also frees the image list.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


    #endregion Konstruktor und Destruktor

		//************************************************************************************
		#region Methoden
		//************************************************************************************

		/// <summary>
		/// Die Zeilenfehler im DataGridView wird Blinken gestartet.
		/// </summary>
		public void SetBlink()
		{
			// Calls made while a flash is running are ignored, so a running flash is not restarted
			// midway.
			if (!_timerFlashing.Enabled)
			{
				_timerFlashing.Start();
			}
		}

		/// <summary>
		/// Neue Fehlerlist setzen.
		/// </summary>
		/// <param name="fehlerCode">Übernehmende Fehlerliste.</param>
		public void SetErrorMessages(List<BravoMex.PV.Models.OldModels.Error> fehlerCode)
		{
			// When ErrorList reports the incoming list as equal, the grid is left as it is, which
			// avoids a rebuild and the resize it triggers.
			if (_errorList.Equals(fehlerCode))
			{
				return;
			}

			_errorList.Clear();
			_errorList.AddRange(fehlerCode);
			UpdateDataGridView();
		}

		/// <summary>
		/// Hier wird die Selektierung der Strings bzw. Zeilen im DataGridView aufgehoben.
		/// </summary>
		private void DgvFehler_SelectionChanged(object sender, EventArgs e) { DgvFehler.ClearSelection(); }

		/// <summary>
		/// Beim Einfügen von Zeilen wird die Höhe des Meldungsbereichs angepasst.
		/// </summary>
		private void DgvFehler_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			// Fires while UpdateDataGridView sets RowCount, so every rebuild recalculates the
			// height of the panel that hosts this bar.
			FormMain.SetMeldungenHeight(PanelToResize);
		}

		#endregion Methoden

		//************************************************************************************
		#region private Methoden
		//************************************************************************************

		/// <summary>
		/// Auffüllen der Fehlerliste.
		/// </summary>
		private void UpdateDataGridView()
		{
			DgvFehler.Rows.Clear();
			// Sorting happens in place on the stored list, so the display order follows
			// ErrorList's comparison, not the order the caller passed.
			_errorList.Sort();
			// One extra row: row 0 is a 10-pixel empty spacer and entry i goes to row i + 1. For
			// example, two entries give RowCount 3 with data in rows 1 and 2, and an empty list
			// leaves just the spacer.
			DgvFehler.RowCount = _errorList.Count + 1;
			DgvFehler.Rows[0].Height = 10;
			for (var i = 0; i < _errorList.Count; i++)
			{
				// The type's integer value selects the image, so it must lie between 0 and 5 to
				// match the six images loaded in the constructor.
				DgvFehler.Rows[i + 1].Cells[0].Value = imageListFehler.Images[(int) _errorList[i].Typ];
				DgvFehler.Rows[i + 1].Cells[1].Value = _errorList[i].ErrorText;
				DgvFehler.Rows[i + 1].Cells[1].ToolTipText = _errorList[i].ErrorText;
				// The tag carries the type output that TimerBlinkenTick compares against to choose
				// which rows to restyle.
				DgvFehler.Rows[i + 1].Cells[1].Tag = _errorList[i].Typ.TypAusgabe();
			}

			DgvFehler.Refresh();
		}

		/// <summary>
		/// Wechselt zwischen roter, fetter und normaler Darstellung der Fehlerzeilen.
		/// Nach dem Zurücksetzen auf die normale Darstellung wird der Timer angehalten.
		/// </summary>
		private void TimerBlinkenTick(object o, EventArgs e)
		{

		  // One SetBlink yields a single pulse. The first tick, 500 ms after start, turns rows red
		  // and clears _redStatus. The next tick restores them, sets the flag again and stops the
		  // timer, so the next cycle also begins red.
		  if (_redStatus)
		  {
		    _redStatus = false;
		    for (var i = 0; i < DgvFehler.RowCount; i++)
		    {
		      var currentRow = DgvFehler.Rows[i];
		      // Rows whose tag matches none of the four types are skipped and keep their current
		      // style.
		      if (currentRow.Cells[1].Tag != ErroTypeEnumExtension.TypAusgabe(ErrorType.inaktiver_Fehler)
		          && currentRow.Cells[1].Tag != ErroTypeEnumExtension.TypAusgabe(ErrorType.Warnung)
		          && currentRow.Cells[1].Tag != ErroTypeEnumExtension.TypAusgabe(ErrorType.Information)
		          && currentRow.Cells[1].Tag != ErroTypeEnumExtension.TypAusgabe(ErrorType.aktiver_Fehler)) continue;
		      currentRow.DefaultCellStyle.Font = GuiConfig.Instance.BoldFont;
		      currentRow.DefaultCellStyle.ForeColor = ProgramManagement.Gui.Colors.RedFont;
		    }

		  }
		  else
		    {
		      _redStatus = true;
		      _timerFlashing.Stop();

		      for (var i = 0; i < DgvFehler.RowCount; i++)
		        {
		         var currentRow = DgvFehler.Rows[i];
		        if (currentRow.Cells[1].Tag != ErroTypeEnumExtension.TypAusgabe(ErrorType.inaktiver_Fehler)
		            && currentRow.Cells[1].Tag != ErroTypeEnumExtension.TypAusgabe(ErrorType.Warnung)
		            && currentRow.Cells[1].Tag != ErroTypeEnumExtension.TypAusgabe(ErrorType.Information)
		            && currentRow.Cells[1].Tag != ErroTypeEnumExtension.TypAusgabe(ErrorType.aktiver_Fehler)) continue;
		        // Restores the configured normal font and black text on the same rows that were
		        // highlighted.
		        currentRow.DefaultCellStyle.Font = GuiConfig.Instance.AlsavexFont;
		        currentRow.DefaultCellStyle.ForeColor = Color.Black;
		      }

		    }
		    // Forces a repaint so the style change shows at once, in both branches.
		    DgvFehler.Refresh();
		}

		/// <summary>
		/// Aufbau der Steuerelemente.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			var resources = new ComponentResourceManager(typeof(UcErrorBar));
			var cellStyleFehlerText = new DataGridViewCellStyle();
			imageListFehler = new ImageList(components);
			DgvFehler = new DataGridView();
			ColumnFehlerText = new DataGridViewTextBoxColumn();
			((ISupportInitialize)DgvFehler).BeginInit();
			SuspendLayout();

			imageListFehler.ImageStream = (ImageListStreamer)resources.GetObject("imageListFehler.ImageStream");
			imageListFehler.TransparentColor = Color.Transparent;
			imageListFehler.Images.SetKeyName(0, "image0");
			imageListFehler.Images.SetKeyName(1, "image1");
			imageListFehler.Images.SetKeyName(2, "image2");
			imageListFehler.Images.SetKeyName(3, "image3");

			DgvFehler.AllowUserToAddRows = false;
			DgvFehler.AllowUserToDeleteRows = false;
			DgvFehler.AllowUserToResizeColumns = false;
			DgvFehler.AllowUserToResizeRows = false;
			DgvFehler.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			DgvFehler.ColumnHeadersVisible = false;
			DgvFehler.Columns.AddRange(new DataGridViewColumn[] { ColumnFehlerText });
			DgvFehler.Dock = DockStyle.Fill;
			DgvFehler.EnableHeadersVisualStyles = false;
			DgvFehler.Location = new Point(0, 0);
			DgvFehler.MultiSelect = false;
			DgvFehler.Name = "DgvFehler";
			DgvFehler.ReadOnly = true;
			DgvFehler.RowHeadersVisible = false;
			DgvFehler.RowTemplate.ReadOnly = true;
			DgvFehler.RowTemplate.Resizable = DataGridViewTriState.False;
			DgvFehler.SelectionMode = DataGridViewSelectionMode.CellSelect;
			DgvFehler.Size = new Size(952, 73);
			DgvFehler.TabIndex = 0;
			DgvFehler.TabStop = false;
			DgvFehler.RowsAdded += DgvFehler_RowsAdded;
			DgvFehler.SelectionChanged += DgvFehler_SelectionChanged;

			cellStyleFehlerText.Padding = new Padding(10, 0, 0, 0);
			ColumnFehlerText.DefaultCellStyle = cellStyleFehlerText;
			ColumnFehlerText.HeaderText = "";
			ColumnFehlerText.Name = "ColumnFehlerText";
			ColumnFehlerText.ReadOnly = true;
			ColumnFehlerText.Resizable = DataGridViewTriState.False;
			ColumnFehlerText.SortMode = DataGridViewColumnSortMode.NotSortable;
			ColumnFehlerText.Width = 700;

			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			Controls.Add(DgvFehler);
			Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			Name = "UcErrorBar";
			Size = new Size(952, 73);
			((ISupportInitialize)DgvFehler).EndInit();
			ResumeLayout(false);
		}


		#endregion private Methoden
	}
}
