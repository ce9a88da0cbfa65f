/*
 * Builds a borderless data grid with no row headers and no resizing, and wires its cell events so
 * editable cells get rounded borders, combo cells commit at once and get right padding sized to
 * their text, and combo drop-downs can draw status icons with tooltips. Image and link cells show
 * a hand cursor. A click on a tagged first-column cell opens a modal check dialog. Subclasses
 * build columns with the NewColumn helpers and fill cells with the ConfigureCell overloads.
 * VerschaltungsGrid builds a three-column, one-row summary whose first cell compares the module
 * areas with the inverter wiring's module count. CleanUp detaches the handlers that the
 * two-argument constructor attaches.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using QuareTix.PV.Main.DB;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.InverterConfiguration;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Resources;
using QuareTix.Common.Forms;
using QuareTix.Common;

namespace BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle
{
	/// <summary>
	/// Base grid for the wiring tables; only the two-argument constructor applies the look and
	/// event wiring described here.
	/// </summary>
	public class StandardGrid : DataGridView
	{
		/// <summary>
		/// Mutable statics shared by every grid; changing one affects only columns created
		/// afterwards, for example the widths VerschaltungsGrid.LoadGrid passes to NewColumn.
		/// </summary>
		public static int BreiteBildSpalte = 70;
		public static int WerteSpalte = 650;
		public static int Werte1Spalte = 100;
		public static int BearbeitenSpalte = 90;
		protected ModuleAreaList areaList;
		private readonly ToolTip _tooltip = new();
		protected WRVerschaltungen verschaltungen;

		/// <summary>
		/// Leaves default grid settings and attaches no handlers.
		/// </summary>
		public StandardGrid()
		{
		}

		public StandardGrid(WRVerschaltungen verschalt, ModuleAreaList area) : this()
		{
			// Runs before the assignments below, so those assignments win over anything
			// ConfigureControl sets on the same properties.
			GuiConfig.Instance.ConfigureControl(this);
			AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
			RowHeadersVisible = false;
			ColumnHeadersVisible = false;
			ScrollBars = ScrollBars.None;
			AllowUserToResizeRows = false;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeColumns = false;
			ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			// Selection colors equal the normal colors, so a selected cell looks exactly like an
			// unselected one.
			DefaultCellStyle.SelectionForeColor = DefaultCellStyle.ForeColor;
			DefaultCellStyle.SelectionBackColor = DefaultCellStyle.BackColor;
			AlternatingRowsDefaultCellStyle.SelectionForeColor = DefaultCellStyle.ForeColor;
			AlternatingRowsDefaultCellStyle.SelectionBackColor = DefaultCellStyle.BackColor;
			ShowCellToolTips = true;
			// Entering a cell starts editing, so the editing control and its EditingPanel appear
			// as soon as the cell becomes current.
			EditMode = DataGridViewEditMode.EditOnEnter;
			// Paints a rounded border around the panel that hosts the active editing control.
			EditingPanel.Paint += EinheitenGrid2_Paint;
			CellPainting += EditPaint;
			CellMouseEnter += grid_CellMouseEnter;
			CellMouseClick += StartePruefung;
			CellValueChanged += dataGrid_CellValueChanged;
			CurrentCellDirtyStateChanged += dataGrid_CurrentCellDirtyStateChanged;
			EditingControlShowing += dataGrid_EditingControlShowing;
			verschaltungen = verschalt;
			areaList = area;
		}

		/// <summary>
		/// Detaches the same seven handlers the two-argument constructor attached, then empties the
		/// grid; removing handlers that were never attached has no effect.
		/// </summary>
		public virtual void CleanUp()
		{
			EditingPanel.Paint -= EinheitenGrid2_Paint;
			CellPainting -= EditPaint;
			CellMouseEnter -= grid_CellMouseEnter;
			CellMouseClick -= StartePruefung;
			CellValueChanged -= dataGrid_CellValueChanged;
			CurrentCellDirtyStateChanged -= dataGrid_CurrentCellDirtyStateChanged;
			EditingControlShowing -= dataGrid_EditingControlShowing;
			Columns.Clear();
			Rows.Clear();
		}

		/// <summary>
		/// Base factory: fixed width, no sorting, no resizing, and no cell template; each overload
		/// below sets CellTemplate on the result.
		/// </summary>
		protected DataGridViewColumn NewColumn(bool readOnly, int width)
		{
			var c = new DataGridViewColumn
			{
				AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
				ReadOnly = readOnly,
				Resizable = DataGridViewTriState.False,
				SortMode = DataGridViewColumnSortMode.NotSortable,
				Width = width
			};
			return c;
		}

		/// <summary>
		/// Returns a plain DataGridViewColumn with a flat combo cell template; a null dataSource
		/// leaves the template without a list.
		/// </summary>
		protected DataGridViewColumn NewColumn(int width, int dropDownWidth, object dataSource)
		{
			DataGridViewColumn c = NewColumn(false, width);
			var cellType = new DataGridViewComboBoxCell
			{
				AutoComplete = true,
				DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox,
				DropDownWidth = dropDownWidth,
				FlatStyle = FlatStyle.Flat
			};
			if (dataSource != null) cellType.DataSource = dataSource;
			c.CellTemplate = cellType;
			return c;
		}

		/// <summary>
		/// Same cell template as the combo overload of NewColumn, but returns a typed
		/// DataGridViewComboBoxColumn; ReadOnly is left at its default.
		/// </summary>
		protected DataGridViewComboBoxColumn NewComboboxColumn(int width, int dropDownWidth, object dataSource)
		{
			var c = new DataGridViewComboBoxColumn
			{
				AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
				Resizable = DataGridViewTriState.False,
				SortMode = DataGridViewColumnSortMode.NotSortable,
				Width = width,
			};
			var cellType = new DataGridViewComboBoxCell
			{
				AutoComplete = true,
				DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox,
				DropDownWidth = dropDownWidth,
				FlatStyle = FlatStyle.Flat
			};
			if (dataSource != null) cellType.DataSource = dataSource;
			c.CellTemplate = cellType;
			return c;
		}

		/// <summary>
		/// Editable column whose cells are flat check boxes.
		/// </summary>
		protected DataGridViewColumn NewColumn(int width, bool ischecked)
		{
			DataGridViewColumn c = NewColumn(false, width);
			var cellType = new DataGridViewCheckBoxCell { FlatStyle = FlatStyle.Flat };
			c.CellTemplate = cellType;
			return c;
		}

		/// <summary>
		/// Read-only or editable column of text cells, or of image cells when IsImageCell is true.
		/// </summary>
		protected DataGridViewColumn NewColumn(bool readOnly, int width, bool IsImageCell)
		{
			DataGridViewColumn retValue = NewColumn(readOnly, width);
			DataGridViewCell imageCell = new DataGridViewTextBoxCell();
			if (IsImageCell)
			{
				imageCell = new DataGridViewImageCell();
				// A null NullValue makes cells without a value paint no image at all.
				retValue.DefaultCellStyle.NullValue = null;
			}

			retValue.CellTemplate = imageCell;
			return retValue;
		}
		/// <summary>
		/// Eventhandler für Events, die das EditingControl betreffen.
		/// </summary>
		private void editingControl_DropDown(object pSender, EventArgs pEventArgs)
		{
			var lControl = (DataGridViewComboBoxEditingControl)pSender;
			if (lControl == null) return;
			if (lControl.IsDisposed) return;

			// Hook-In zum PreviewKeyDown des DropDowns
			lControl.PreviewKeyDown -= editingControl_PreviewKeyDown;
			// DropDown fires each time the list opens, so removing before adding keeps a single
			// PreviewKeyDown subscription.
			lControl.PreviewKeyDown += editingControl_PreviewKeyDown;
		}

		/// <summary>
		/// PreviewKeyDown-Handler für das EditingControl.
		/// </summary>
		private void editingControl_PreviewKeyDown(object pSender, PreviewKeyDownEventArgs pPreviewKeyDownEventArgs)
		{
			var lControl = (DataGridViewComboBoxEditingControl)pSender;
			if (lControl == null) return;
			if (lControl.IsDisposed) return;

			// EventHandler entfernen, damit es nur einmal ausgeführt wird.
			lControl.PreviewKeyDown -= editingControl_PreviewKeyDown;

			// Focus is moved only while the list is still open.
			if (lControl.DroppedDown)
				lControl.Focus();
		}

		private void dataGrid_CurrentCellDirtyStateChanged(object pSender, EventArgs pEventArgs)
		{
			// Committing as soon as the cell is dirty makes CellValueChanged fire immediately
			// instead of when the cell loses focus.
			if (pSender is DataGridView pSender1 && pSender1.IsCurrentCellDirty)
			{
				// Exact type comparisons: only plain combo cells in grids that are not exactly
				// MppGrid disable the grid during the commit. Enabled is set back to true in every
				// case.
				if (pSender1.CurrentCell.GetType() == typeof(DataGridViewComboBoxCell) && pSender1.CurrentCell.DataGridView.GetType() != typeof(MppGrid)) 
					pSender1.Enabled = false;
				pSender1.CommitEdit(DataGridViewDataErrorContexts.Commit);
				pSender1.Enabled = true;
			}
		}

		private void dataGrid_EditingControlShowing(object pSender, DataGridViewEditingControlShowingEventArgs pEventArgs)
		{
			// The editing control is reused across cells, so every setting below is reapplied each
			// time a combo cell starts editing.
			if (pEventArgs.Control.GetType() == typeof(DataGridViewComboBoxEditingControl))
			{
				var lControl = (DataGridViewComboBoxEditingControl)pEventArgs.Control;
				if (lControl.IsDisposed) return;
				lControl.DropDownStyle = ComboBoxStyle.DropDown;
				lControl.AutoCompleteMode = AutoCompleteMode.Suggest;
				lControl.AutoCompleteSource = AutoCompleteSource.ListItems;
				// Fixed width of 270 pixels, applied regardless of the dropDownWidth given when
				// the column was built.
				lControl.DropDownWidth = 270;
				lControl.DropDown -= editingControl_DropDown;
				lControl.DropDown += editingControl_DropDown;
				// Reset to Normal first so a control reused from a WrController cell does not stay
				// owner-drawn for an ordinary combo cell.
				lControl.DrawMode = DrawMode.Normal;
				// Owner drawing is used only when the cell style's Tag is a WrController and its
				// NullValue text is not empty.
				if (pEventArgs.CellStyle.Tag is WrController && pEventArgs.CellStyle.NullValue.ToString() != string.Empty)
				{
					lControl.DrawMode = DrawMode.OwnerDrawFixed;
					lControl.DrawItem -= cbMastr_DrawItem;
					lControl.DrawItem += cbMastr_DrawItem;
				}
			}
		}

		/// <summary>
		/// Zeichnet einen Eintrag mit Statussymbol und zeigt bei Hinweistext einen ToolTip an.
		/// </summary>
		/// <param name="pSender"></param>
		/// <param name="pDrawItemEventArgs"></param>
		private void cbMastr_DrawItem(object pSender, DrawItemEventArgs pDrawItemEventArgs)
		{
			// Index is -1 when there is no list item to draw.
			if (pDrawItemEventArgs.Index == -1) return;
			// Text brush built from the item's foreground color.
			var back = new SolidBrush(pDrawItemEventArgs.ForeColor);
			ComboBox control = null;

			// A sender that is not a ComboBox is logged and the item is left undrawn.
			try
			{
				control = (ComboBox)pSender;
			}
			catch (Exception pEx)
			{
				QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<StandardGrid>().Error(RuntimeSupport.DesktopHiddenStrings.Get(-225565882 ^ -225686000), pEx);
				return;
			}

			if (control == null) return;
			if (control.IsDisposed) return;

			pDrawItemEventArgs.DrawBackground();
			// Entries that are not DdItem get only their background and stay blank.
			if (!(control.Items[pDrawItemEventArgs.Index] is DdItem anItem))
				return;

			var anImage = Images.GruenerHaken;
			// Comparing with string.Empty means a null FilterText also gets the warning icon,
			// while the tooltip below needs non-empty text.
			if (anItem.FilterText != string.Empty)
			{
				anImage = Images.meldungen_warnung;
			}

			// A 14×14 icon at the item's left edge; the name is drawn 18 pixels in, leaving a
			// 4-pixel gap.
			pDrawItemEventArgs.Graphics.DrawImage(anImage, pDrawItemEventArgs.Bounds.X, pDrawItemEventArgs.Bounds.Y, 14, 14);
			// DrawItem fires for every item, so remove-then-add keeps one Disposed subscription
			// per control.
			control.Disposed -= Control_Disposed;
			control.Disposed += Control_Disposed;
			pDrawItemEventArgs.Graphics.DrawString(anItem.Name, pDrawItemEventArgs.Font, back, pDrawItemEventArgs.Bounds.X + 18, pDrawItemEventArgs.Bounds.Y);
			// The selected item shows its FilterText as a tooltip for 1000 ms at the item's
			// position. Each unselected item that is drawn hides the tooltip on the combo box.
			if ((pDrawItemEventArgs.State & DrawItemState.Selected) == DrawItemState.Selected)
				try
				{
					if (!string.IsNullOrEmpty(anItem.FilterText))
					{
						_tooltip.SetToolTip(control, anItem.FilterText);
						_tooltip.Show(anItem.FilterText, control, pDrawItemEventArgs.Bounds.X, pDrawItemEventArgs.Bounds.Y, 1000);
					}
				}
				catch (Exception ex)
				{
					QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<StandardGrid>().Error(RuntimeSupport.DesktopHiddenStrings.Get(~-712145523 ^ 711989204), ex);
				}
			else
				try
				{
					_tooltip.Hide(control);
				}
				catch (Exception ex)
				{
					QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<StandardGrid>().Error(RuntimeSupport.DesktopHiddenStrings.Get(-469016978 >> 1 ^ -234372379), ex);
				}
		}

		/// <summary>
		/// Sizes the right padding of a combo cell so its content area fits the text. Example:
		/// column width 200 and entry text measured at 80 gives size 105 and padding 95. If the
		/// list's widest item is 120, size is 170 and padding 30. A size above the column width
		/// gives padding 0.
		/// </summary>
		private void dataGrid_CellValueChanged(object pSender, DataGridViewCellEventArgs pEventArgs)
		{
			var args = new GridKonfig(pSender, pEventArgs.ColumnIndex, pEventArgs.RowIndex);
			if (!(args.Cell is DataGridViewComboBoxCell))
				return;

			DataGridViewComboBoxCell curCell = (DataGridViewComboBoxCell)args.Cell;

			string entryText = string.Empty;
			if (curCell.Value != null) entryText = curCell.Value.ToString();

			int maxLenghtOfTex = 0;

			System.Drawing.SizeF textSize;
			using var gggg = args.Grid.CreateGraphics(); 
			// The list is consulted only for cells with a ValueMember and a Tag.
			if (curCell.ValueMember != string.Empty && curCell.Tag != null)
			{
				System.Collections.Generic.List<DdItem> wertListe = curCell.DataSource as System.Collections.Generic.List<DdItem>;
				if (wertListe.Count == 0)
				{
					// With an empty list, the column's NullValue text is what gets measured.
					entryText = args.Column.DefaultCellStyle.NullValue.ToString();
				}
				else
				{
					// FirstOrDefault returns null when no item matches the cell value, which gives
					// a null name here; the loop below overwrites entryText with the last item's name
					// in any case.
					entryText = wertListe.FirstOrDefault(anItem => anItem.IdPlusVersion.Equals(curCell.Value))?.Name;

					// Measures every item in the current font and keeps the widest width.
					foreach (DdItem wert in wertListe)
					{
						entryText = wert.Name;
						textSize = gggg.MeasureString(entryText, GuiConfig.Instance.AlsavexFont);
						int intWidth = textSize.Width.ToInt();
						if (intWidth > maxLenghtOfTex)
						{
							maxLenghtOfTex = intWidth;
						}
					}
				}
			}

			textSize = gggg.MeasureString(entryText, GuiConfig.Instance.AlsavexFont);
			int size = textSize.Width.ToInt() + 25;

			// Any measured list width replaces the entry-text size, with a larger margin of 50
			// instead of 25.
			if (maxLenghtOfTex > 0)
			{
				size = maxLenghtOfTex + 50;
			}

			int paddingRight = Math.Max(args.Column.Width - size, 0);
			curCell.Style.Padding = new Padding(0, 0, paddingRight, 0);
			// Repaints the whole grid so the new padding shows at once.
			args.Grid.Refresh();
		}

		private void EinheitenGrid2_Paint(object pSender, PaintEventArgs pEventArgs)
		{
			DrawSelection(pEventArgs.Graphics, pEventArgs.ClipRectangle);
		}

		/// <summary>
		/// The hand cursor marks clickable cells: image columns with a non-empty value, any link
		/// column, or the column whose Name matches a stored string. The cursor is set on the whole
		/// grid.
		/// </summary>
		private void grid_CellMouseEnter(object pSender, DataGridViewCellEventArgs pEventArgs)
		{
			var lArgs = new GridKonfig(pSender, pEventArgs.ColumnIndex, pEventArgs.RowIndex);
			if (lArgs.NotValid)
				return;

			bool isImageCell = lArgs.Column.CellTemplate is DataGridViewImageCell && !lArgs.Value.IsEmpty();
			if (lArgs.Column.CellTemplate is DataGridViewLinkCell || lArgs.Column.Name == RuntimeSupport.DesktopHiddenStrings.Get(582973769 ^ 582816857))
				isImageCell = true;
			lArgs.Grid.Cursor = isImageCell ? Cursors.Hand : Cursors.Default;
		}

		/// <summary>
		/// Draws a rounded rectangle with 6-pixel corner arcs inside a shrunken copy of the
		/// rectangle. Example: bounds (0,0,100,22) become (0,2,98,18), and the top edge runs from x
		/// 6 to 92. The caller's rectangle is a struct passed by value, so it is not changed.
		/// </summary>
		private void DrawSelection(Graphics graphic, Rectangle cRect)
		{
			cRect.Y += 2;
			cRect.Width -= 2;
			cRect.Height -= 4;

			var path = new GraphicsPath();
			int x = cRect.X, y = cRect.Y, width = cRect.Width, height = cRect.Height;

			path.AddLine(x + 6, y, x + width - 6, y);
			path.AddArc(x + width - 6, y, 6, 6, 270, 90);
			path.AddLine(x + width, y + 6, x + width, y + height - 6);
			path.AddArc(x + width - 6, y + height - 6, 6, 6, 0, 90);
			path.AddLine(x + width - 6, y + height, x + 6, y + height);
			path.AddArc(x, y + height - 6, 6, 6, 90, 90);
			path.AddLine(x, y + height - 6, x, y + 6);
			path.AddArc(x, y, 6, 6, 180, 90);
			path.CloseFigure();

			using var aPen = new Pen(ProgramManagement.Gui.Colors.BorderColor, 1.0f);
			graphic.DrawPath(aPen, path);
		}

		/// <summary>
		/// Custom painting applies only to valid, editable, tagged cells that are not combo cells.
		/// Every part but the border is painted, the rounded border replaces it, and Handled
		/// suppresses the default painting.
		/// </summary>
		protected void EditPaint(object sender, DataGridViewCellPaintingEventArgs e)
		{
			var args = new GridKonfig(sender, e.ColumnIndex, e.RowIndex);
			if (args.NotValid) return;
			if (args.ReadOnly) return;
			if (!args.HasTag) return;
			if (args.Column.CellTemplate is DataGridViewComboBoxCell) return;

			e.Paint(e.CellBounds, ~DataGridViewPaintParts.Border);
			DrawSelection(e.Graphics, e.CellBounds);
			e.Handled = true;
		}

		/// <summary>
		/// Opens the check dialog only for a click in column 0 on a valid cell that has a tag. The
		/// tag must be readable as a Guid; VerschaltungsGrid stores areas[0].Data.Id there.
		/// </summary>
		protected void StartePruefung(object sender, DataGridViewCellMouseEventArgs args)
		{

			GridKonfig Gridkonfig = new GridKonfig(sender, args.ColumnIndex, args.RowIndex);
			if (Gridkonfig.NotValid | !Gridkonfig.HasTag) return;
			if (args.ColumnIndex != 0) return;

			var aForm = new FormVSUeberpruefung(verschaltungen, Gridkonfig.CellTag<Guid>(), areaList);
			// ShowDialog blocks until the dialog closes, and the form is disposed right after.
			aForm.ShowDialog();
			aForm.Dispose();

		}

		/// <summary>
		/// align 1 means right, 0 means left, and any other value such as 2 means centered, all
		/// vertically middle.
		/// </summary>
		protected void ConfigureCell(DataGridViewCell cell, object value, object tag, int align)
		{
			cell.Value = value;
			cell.Tag = tag;
			DataGridViewCellStyle style = cell.Style;

			switch (align)
			{
				case 1:
					style.Alignment = DataGridViewContentAlignment.MiddleRight;
					break;
				case 0:
					style.Alignment = DataGridViewContentAlignment.MiddleLeft;
					break;
				default:
					style.Alignment = DataGridViewContentAlignment.MiddleCenter;
					break;
			}
		}

		/// <summary>
		/// Same alignment rule as ConfigureCell, but the cell's Tag is left untouched.
		/// </summary>
		protected void ConfigureCellAlign(DataGridViewCell cell, object value, int align)
		{
			cell.Value = value;
			DataGridViewCellStyle style = cell.Style;

			switch (align)
			{
				case 1:
					style.Alignment = DataGridViewContentAlignment.MiddleRight;
					break;
				case 0:
					style.Alignment = DataGridViewContentAlignment.MiddleLeft;
					break;
				default:
					style.Alignment = DataGridViewContentAlignment.MiddleCenter;
					break;
			}
		}

		protected void ConfigureCell(DataGridViewCell cell, object value, object tag)
		{
			cell.Value = value;
			cell.Tag = tag;
		}

		protected void ConfigureCell(DataGridViewCell cell, object value)
		{
			cell.Value = value;
		}

		protected void ConfigureCellTag(DataGridViewCell cell, object tag)
		{
			cell.Tag = tag;
		}

		/// <summary>
		/// Returns the green tick when isGreen is true, otherwise the red X.
		/// </summary>
		protected Image ImageTyp(bool isGreen)
		{
			return ImageTyp(isGreen, false, false);
		}



		/// <summary>
		/// Checked in order green, yellow, orange, so the first true flag wins; with all three
		/// false the red X is returned.
		/// </summary>
		protected Image ImageTyp(bool isGreen, bool isYellow, bool isOrange)
		{
			if (isGreen)
				return Images.GruenerHaken;
			if (isYellow)
				return Images.GelberHaken;
			if (isOrange)
				return Images.meldungen_warnung;
			return Images.RotesX;
		}

		/// <summary>
		/// RemoveAll clears the shared ToolTip for every control it serves, not just the disposed
		/// combo box.
		/// </summary>
		private void Control_Disposed(object pSender, EventArgs pEventArgs)
		{
			_tooltip.Hide((Control)pSender);
			_tooltip.RemoveAll();
		}
	}


	/// <summary>
	/// One-row summary grid showing a check image, a label with the area name, and a third image
	/// column.
	/// </summary>
	public class VerschaltungsGrid : StandardGrid
	{
		/// <summary>
		/// Set by LoadGrid and read by LoadPruefung, so LoadGrid must run first, which also creates
		/// Rows[0].
		/// </summary>
		private ModuleAreaList _mAreas;
		private WRVerschaltung _mWrVerschaltung;

		public VerschaltungsGrid(WRVerschaltungen verschalt, ModuleAreaList area) : base(verschalt, area)
		{

		}
		public void LoadPruefung()
		{
			// With no wiring set, the check image is cleared to null.
			Image anImage = null;
			if (_mWrVerschaltung != null)
				anImage = ImageTyp(_mAreas.IsEqual(_mWrVerschaltung.Modulanzahl));

			Rows[0].Cells[0].Value = anImage;
		}

	
		/// <summary>
		/// Stores the inputs for LoadPruefung, shows 22-pixel headers, adds the three columns, and
		/// replaces all rows with a single styled row.
		/// </summary>
		public void LoadGrid(ModuleAreaList areas, WRVerschaltung wrVerschaltung)
		{
			_mAreas = areas;
			_mWrVerschaltung = wrVerschaltung;
			ColumnHeadersVisible = true;
			ColumnHeadersHeight = 22;
			ColumnHeadersDefaultCellStyle.BackColor = ProgramManagement.Gui.Colors.BackGround;
			ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
			DataGridViewColumn pColumn = NewColumn(true, BreiteBildSpalte, true);
			pColumn.HeaderText = Resources.RS_Pruefung.ToUpper();
			Columns.Add(pColumn);
			pColumn = NewColumn(true, WerteSpalte, false);
			pColumn.HeaderText = Resources.RS_Werte.ToUpper();
			Columns.Add(pColumn);
			pColumn = NewColumn(true, BearbeitenSpalte, true);
			pColumn.HeaderText = Resources.RS_Leistung.ToUpper();
			Columns.Add(pColumn);
			Rows.Clear();
			RowCount = 1;
			DataGridViewRow aRow = Rows[0];
			aRow.Height = 22;
			aRow.DefaultCellStyle.BackColor = Color.FromArgb(243, 248, 252);
			aRow.DefaultCellStyle.ForeColor = Color.FromArgb(41, 105, 163);
			aRow.DefaultCellStyle.Font = GuiConfig.Instance.BoldFont;
			// Selection colors match the row colors, so clicking does not change the row's look.
			aRow.DefaultCellStyle.SelectionForeColor = aRow.DefaultCellStyle.ForeColor;
			aRow.DefaultCellStyle.SelectionBackColor = aRow.DefaultCellStyle.BackColor;

			Image anImage = null;
			if (wrVerschaltung != null)
				anImage = ImageTyp(areas.IsEqual(wrVerschaltung.Modulanzahl));

			// Tagging cell 0 with the first area's Id is what lets StartePruefung open the check
			// dialog on a click there, so areas needs at least one entry.
			ConfigureCell(aRow.Cells[0], anImage, areas[0].Data.Id, 1);
			aRow.Cells[0].ToolTipText = Resources.RS_Anlage_prüfen;
			// Left-aligned text: the upper-cased wiring label, a stored separator string, then the
			// area list's Bezeichnung.
			ConfigureCellAlign(aRow.Cells[1], Resources.RS_Verschaltung.ToUpper() + RuntimeSupport.DesktopHiddenStrings.Get(unchecked(1325125997 + 1836743531) ^ -1133110754) + areas.Bezeichnung, 0);
			// 44 pixels holds exactly the 22-pixel header plus the one 22-pixel row; scroll bars
			// are off.
			Height = 22 * 2;

		}
	}
}
