/*
 * Provides a base DataGridView for the inverter wiring screens. The constructor gives it a fixed,
 * non-resizable layout without headers or scroll bars, makes selection invisible, and wires the
 * event handlers. Editable cells that carry a tag, other than combo cells, get a rounded border.
 * Combo editors get autocomplete, and cells whose style tag is a WrController also get owner-drawn
 * items with status icons and tooltips. After a value is committed, combo cells are padded to the
 * width of their text, and a click on a tagged cell in column 0 opens a check dialog. Protected
 * helpers build columns and fill cells for derived grids.
 */
namespace BravoMex.PV.GUI.Inverter
{
  using QuareTix.Common;
  using QuareTix.Common.Forms;
  using QuareTix.Common.Logger;
  using QuareTix.PV.Main.DB;
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Linq;
  using System.Windows.Forms;
  using BravoMex.Infrastructure.Common;
  using BravoMex.PV.Main.ProgramManagement;
  using BravoMex.PV.Tools.InverterConfiguration;
  using BravoMex.PV.Models;
  using BravoMex.PV.Tools.CalculationModule;

  public class StandardGrid : DataGridView
  {
    private readonly ToolTip tooltip = new ToolTip();

    /// <summary>
    /// Pixel widths for the columns of derived grids. They are static and read only when a column
    /// is built, so a change affects every grid built after it.
    /// </summary>
    public static int BreiteBildSpalte = 70;

    public static int WerteSpalte = 650;

    public static int Werte1Spalte = 100;

    public static int BearbeitenSpalte = 90;

    /// <summary>
    /// Passed to FormVSUeberpruefung when column 0 is clicked.
    /// </summary>
    protected ModuleAreaList areaList;

    protected WRVerschaltungen verschaltungen;

    /// <summary>
    /// Leaves the stock DataGridView behaviour: no handlers are attached and both fields stay null.
    /// </summary>
    public StandardGrid()
      : base()
    {
    }

    public StandardGrid(WRVerschaltungen verschalt, ModuleAreaList area)
      : base()
    {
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
      // Selection colours equal the normal colours, so a selected cell looks unselected, both in
      // plain and in alternating rows.
      DefaultCellStyle.SelectionForeColor = DefaultCellStyle.ForeColor;
      DefaultCellStyle.SelectionBackColor = DefaultCellStyle.BackColor;
      AlternatingRowsDefaultCellStyle.SelectionForeColor = DefaultCellStyle.ForeColor;
      AlternatingRowsDefaultCellStyle.SelectionBackColor = DefaultCellStyle.BackColor;

      // Tooltip für Combobox erstellen (nur für Wechselrichter!"
      ShowCellToolTips = true;

      // damit ein einfacher Klick reicht 
      EditMode = DataGridViewEditMode.EditOnEnter;

      // Painting the editing panel draws the rounded border around whichever control is being
      // edited.
      EditingPanel.Paint += new PaintEventHandler(this.EditingPaint);
      CellPainting += new DataGridViewCellPaintingEventHandler(this.EditPaint);
      CellMouseEnter += new DataGridViewCellEventHandler(this.EditMouseMove);
      CellMouseClick += new DataGridViewCellMouseEventHandler(this.StartePruefung);
      CellValueChanged += new DataGridViewCellEventHandler(this.GeneralConfigureDropDown);
      // Commits each change at once, so CellValueChanged, and with it GeneralConfigureDropDown,
      // runs as soon as a combo selection changes rather than when the cell is left.
      CurrentCellDirtyStateChanged += new EventHandler(this.CommitDirtyCell);
      EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.AlsavexDataGridViewEditingControlShowing);

      verschaltungen = verschalt;
      areaList = area;
    }

    /// <summary>
    /// Builds the base column with a fixed width, no sorting and no resizing. Callers must set
    /// CellTemplate before adding it to the grid.
    /// </summary>
    protected DataGridViewColumn NewColumn(bool readOnly, int width)
    {
      return new DataGridViewColumn()
      {
        AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
        ReadOnly = readOnly,
        Resizable = DataGridViewTriState.False,
        SortMode = DataGridViewColumnSortMode.NotSortable,
        Width = width
      };
    }

    /// <summary>
    /// Puts a combo cell template on a plain DataGridViewColumn. A null dataSource leaves the
    /// template without a list.
    /// </summary>
    protected DataGridViewColumn NewColumn(int width, int dropDownWidth, object dataSource)
    {
      DataGridViewColumn col = this.NewColumn(false, width);

      // wird sonst nicht mit Datenbindung korrekt deklariert..
      var customColumn = new DataGridViewComboBoxCell()
      {
        AutoComplete = true,
        DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox,
        DropDownWidth = dropDownWidth,
        FlatStyle = FlatStyle.Flat
      };
      if (dataSource != null)
      {
        customColumn.DataSource = dataSource;
      }

      col.CellTemplate = customColumn;

      return col;
    }

    /// <summary>
    /// Does the same as the combo overload of NewColumn but returns a DataGridViewComboBoxColumn.
    /// ReadOnly keeps its default here.
    /// </summary>
    protected DataGridViewComboBoxColumn NewComboboxColumn(int width, int dropDownWidth, object dataSource)
    {
      DataGridViewComboBoxColumn column = new DataGridViewComboBoxColumn()
      {
        AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
        Resizable = DataGridViewTriState.False,
        SortMode = DataGridViewColumnSortMode.NotSortable,
        Width = width
      };

      DataGridViewComboBoxCell customColumn = new DataGridViewComboBoxCell()
      {
        AutoComplete = true,
        DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox,
        DropDownWidth = dropDownWidth,
        FlatStyle = FlatStyle.Flat
      };
      if (dataSource != null)
      {
        customColumn.DataSource = dataSource;
      }

      column.CellTemplate = customColumn;

      return column;
    }

    /// <summary>
    /// Builds a flat, editable checkbox column.
    /// </summary>
    protected DataGridViewColumn NewColumn(int width, bool ischecked)
    {
      DataGridViewColumn col = this.NewColumn(false, width);
      DataGridViewCheckBoxCell customColumn = new DataGridViewCheckBoxCell()
      {
        FlatStyle = FlatStyle.Flat
      };
      col.CellTemplate = customColumn;

      return col;
    }

    /// <summary>
    /// Builds a text column, or an image column when IsImageCell is set. Clearing NullValue makes a
    /// cell whose value is null paint empty.
    /// </summary>
    protected DataGridViewColumn NewColumn(bool readOnly, int width, bool IsImageCell)
    {
      DataGridViewColumn col = this.NewColumn(readOnly, width);
      DataGridViewCell cell = new DataGridViewTextBoxCell();
      if (IsImageCell)
      {
        cell = new DataGridViewImageCell();
        col.DefaultCellStyle.NullValue = null;
      }

      col.CellTemplate = cell;

      return col;
    }

    /// <summary>
    /// Runs each time the list opens and subscribes DropDownPreviewKeyDown. That handler
    /// unsubscribes itself on the next key and keeps focus on the control while the list is still
    /// open.
    /// </summary>
    private void DropDown(object sender, EventArgs e)
    {
      DataGridViewComboBoxEditingControl cbEdit = (DataGridViewComboBoxEditingControl)sender;
      if (cbEdit == null || cbEdit.IsDisposed)
      {
        return;
      }

      cbEdit.PreviewKeyDown += new PreviewKeyDownEventHandler(this.DropDownPreviewKeyDown);
    }

    private void DropDownPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      DataGridViewComboBoxEditingControl cbEdit = (DataGridViewComboBoxEditingControl)sender;
      if (cbEdit == null || cbEdit.IsDisposed)
      {
        return;
      }

      cbEdit.PreviewKeyDown -= new PreviewKeyDownEventHandler(this.DropDownPreviewKeyDown);
      if (cbEdit.DroppedDown)
      {
        cbEdit.Focus();
      }
    }

    private void CommitDirtyCell(object sender, EventArgs e)
    {
      DataGridView grid = sender as DataGridView;
      if (grid.IsCurrentCellDirty)
      {
        grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
      }
    }

    /// <summary>
    /// The grid reuses one editing control for many cells, so DrawMode is first reset to Normal.
    /// Otherwise owner drawing set for an earlier WrController cell would carry over to other combo
    /// cells.
    /// </summary>
    private void AlsavexDataGridViewEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      if (e.Control.GetType() == typeof(DataGridViewComboBoxEditingControl))
      {
        DataGridViewComboBoxEditingControl cbEdit = (DataGridViewComboBoxEditingControl)e.Control;
        if (cbEdit.IsDisposed)
        {
          return;
        }

        cbEdit.DropDownStyle = ComboBoxStyle.DropDown;
        cbEdit.AutoCompleteMode = AutoCompleteMode.Suggest;
        cbEdit.AutoCompleteSource = AutoCompleteSource.ListItems;
        cbEdit.DropDownWidth = 270;
        cbEdit.DropDown += new EventHandler(DropDown);

        // Hier nur für die jeweilige Spalte folgendes einstellen
        cbEdit.DrawMode = DrawMode.Normal;
        // Owner drawing applies only when the cell style's Tag is a WrController and its NullValue
        // text is not empty.
        if (e.CellStyle.Tag is WrController && e.CellStyle.NullValue.ToString() != string.Empty)
        {
          // eigene Formatierung im Drop Down Menu
          cbEdit.DrawMode = DrawMode.OwnerDrawFixed;
          // Removing the handler before adding it keeps the reused control from drawing each item
          // twice.
          cbEdit.DrawItem -= new DrawItemEventHandler(this.Combobox_DrawItem);
          cbEdit.DrawItem += new DrawItemEventHandler(this.Combobox_DrawItem);
        }
      }
    }

    /// <summary>
    /// Draws one list item. The 14x14 icon is a green check when FilterText is empty and a red X
    /// otherwise, and the name starts 18 px to the right. While an item is highlighted, its
    /// FilterText is shown as a tooltip for 1000 ms; otherwise the tooltip is hidden.
    /// </summary>
    private void Combobox_DrawItem(object sender, DrawItemEventArgs e)
    {
      // An Index of -1 means there is no item to draw.
      if (e.Index == -1) return;

      SolidBrush brsh = new SolidBrush(e.ForeColor);

      ComboBox combo = null;
      try
      {
        combo = (ComboBox)sender;
      }
      catch (Exception ex)
      {
        AlsavexLoggingConfiguration.GetLogger<StandardGrid>().Error(EscapeSequences.DbCallerGuiAssembly, ex);
        return;
      }

      if (combo == null || combo.IsDisposed)
      {
        return;
      }

      e.DrawBackground();

      // DropDownItem
      DdItem item = combo.Items[e.Index] as DdItem;
      // An item that is not a DdItem gets only its background.
      if (item == null) { return; }
      e.Graphics.DrawImage(item.FilterText == string.Empty ? Images.GruenerHaken : Images.RotesX, e.Bounds.X, e.Bounds.Y, 14, 14);
      tooltip.SetToolTip(combo, item.FilterText);
      e.Graphics.DrawString(item.Name, e.Font, brsh, e.Bounds.X + 18, e.Bounds.Y);

      if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
      {
        try
        {
          this.tooltip.Show(item.FilterText, combo, e.Bounds.X, e.Bounds.Y, 1000);
        }
        catch (Exception ex)
        {
          AlsavexLoggingConfiguration.GetLogger<StandardGrid>().Error(EscapeSequences.DbCallerGuiAssembly, ex);
        }
      }
      else
      {
        try
        {
          this.tooltip.Hide(combo);
        }
        catch (Exception ex)
        {
          AlsavexLoggingConfiguration.GetLogger<StandardGrid>().Error(EscapeSequences.DbCallerGuiAssembly, ex);
        }
      }
    }

    /// <summary>
    /// Sets right padding so the combo box is only as wide as its text. With a ValueMember and a
    /// Tag, it uses the longest DdItem name plus 50; an empty list uses the column NullValue text
    /// instead. Otherwise it uses the current value plus 25. For example, in a 200 px column with a
    /// longest name of 120 px, the width is 170 and the padding is 30. The padding is clamped at 0
    /// when the column is narrower.
    /// </summary>
    private void GeneralConfigureDropDown(object sender, DataGridViewCellEventArgs e)
    {
      DataGridViewComboBoxCell cell;
      GridKonfig conf = new GridKonfig(sender, e);
      if (!(conf.Cell is DataGridViewComboBoxCell)) { return; }
      cell = conf.Cell as DataGridViewComboBoxCell;
      string val = string.Empty;
      if (cell.Value != null) { val = cell.Value.ToString(); }
      int maxbrittewert = 0;
      Graphics gdi = conf.Grid.CreateGraphics();
      if (cell.ValueMember != string.Empty && cell.Tag != null)
      {
        List<DdItem> list = cell.DataSource as List<DdItem>;
        if (list.Count == 0)
        {
          val = conf.Column.DefaultCellStyle.NullValue.ToString();
        }
        else
        {
          // The value found here is overwritten by the loop below in any case.
          val = list.FirstOrDefault(c => c.IdPlusVersion.Equals(cell.Value))?.Name;

          // find longest string in Drop Down Menü
          foreach (DdItem item in list)
          {
            val = item.Name;
            SizeF szsizeItem = gdi.MeasureString(val, GuiConfig.Instance.AlsavexFont);
            int br = szsizeItem.Width.ToInt();
            if (br > maxbrittewert)
            {
              maxbrittewert = br;
            }
          }
        }
      }

      SizeF szsize = gdi.MeasureString(val, GuiConfig.Instance.AlsavexFont);
      int britte = szsize.Width.ToInt() + 25;
      if (maxbrittewert > 0)
      {
        britte = maxbrittewert + 50;
      }

      int pad = Math.Max(conf.Column.Width - britte, 0);

      cell.Style.Padding = new Padding(0, 0, pad, 0);
      // Repaints the whole grid so the new padding shows at once.
      conf.Grid.Refresh();
    }

    private void EditingPaint(object sender, PaintEventArgs e)
    {
      this.DrawBorder(e.Graphics, e.ClipRectangle);
    }

    /// <summary>
    /// Shows the hand cursor over image cells that have a value, over link cells and over the
    /// column named GridStartpruefung, and the default cursor elsewhere.
    /// </summary>
    private void EditMouseMove(object sender, DataGridViewCellEventArgs e)
    {
      GridKonfig conf = new GridKonfig(sender, e);
      if (conf.NotValid) { return; }

      // Nur bei den Bild und Link Zellen, bzw. die nicht ausgegraut sind.
      bool IsHand = (conf.Column.CellTemplate is DataGridViewImageCell && !conf.Value.IsEmpty())
        || conf.Column.CellTemplate is DataGridViewLinkCell
        || conf.Column.Name == EscapeSequences.GridStartpruefung;

      conf.Grid.Cursor = IsHand ? Cursors.Hand : Cursors.Default;
    }

    /// <summary>
    /// Insets the rectangle 2 px at the top, bottom and right; for example, (0,0,100,22) becomes
    /// (0,2,98,18). Each corner arc sits in a 6 px square, GraphicsPath links consecutive segments
    /// in order, and CloseFigure joins the last segment to the first.
    /// </summary>
    private void DrawBorder(Graphics g, Rectangle r)
    {
      r.Y += 2;
      r.Width -= 2;
      r.Height -= 4;

      GraphicsPath path = new GraphicsPath();
      int rX = r.X;
      int rY = r.Y;
      int rWidth = r.Width;
      int rHeight = r.Height;
      int radius = 6;
      path.AddLine(rX + radius, rY, rX + rWidth - radius, rY);                       // Oben links bis oben rechts
      path.AddArc(rX + rWidth - radius, rY, radius, radius, 270, 90);                     // obere rechte Ecke
      path.AddLine(rX + rWidth, rY + radius, rX + rWidth, rY + rHeight - radius); // oben rechts bis unten rechts
      path.AddArc(rX + rWidth - radius, rY + rHeight - radius, radius, radius, 0, 90);    // unten rechts
      path.AddLine(rX + rWidth - radius, rY + rHeight, rX + radius, rY + rHeight);            // unten links  
      path.AddArc(rX, rY + rHeight - radius, radius, radius, 90, 90);              // untere linke Ecke  
      path.AddLine(rX, rY + rHeight - radius, rX, rY + radius);                        // links vom Ende bis zum Start
      path.AddArc(rX, rY, radius, radius, 180, 90);                                       // obere linke Ecke 
      path.CloseFigure();

      using (Pen p = new Pen(ProgramManagement.Gui.Colors.BorderColor))
      {
        g.DrawPath(p, path);
      }
    }

    /// <summary>
    /// Custom-paints only valid, editable, tagged cells outside combo columns. All parts except the
    /// border are painted normally, then the rounded border is drawn, and Handled stops the default
    /// painting from drawing over it.
    /// </summary>
    protected void EditPaint(object sender, DataGridViewCellPaintingEventArgs e)
    {
      GridKonfig conf = new GridKonfig(sender, e.ColumnIndex, e.RowIndex);
      if (conf.NotValid) { return; }

      // nicht ausgewählte
      if (conf.ReadOnly) { return; }

      // keine Header Zellen
      if (!conf.HasTag) { return; }
      if (conf.Column.CellTemplate is DataGridViewComboBoxCell) { return; }

      e.Paint(e.CellBounds, ~DataGridViewPaintParts.Border);
      this.DrawBorder(e.Graphics, e.CellBounds);
      e.Handled = true;
    }

    protected void StartePruefung(object sender, DataGridViewCellMouseEventArgs args)
    {
      GridKonfig conf = new GridKonfig(sender, args.ColumnIndex, args.RowIndex);
      // Only a valid cell with a tag reacts; the tag is read as the Guid passed to the dialog.
      if (conf.NotValid | !conf.HasTag) { return; }

      switch (args.ColumnIndex)
      {
        case 0:
          // The dialog is modal and is disposed when closed. Only column 0 has an action.
          using (FormVSUeberpruefung frm = new FormVSUeberpruefung(verschaltungen, conf.CellTag<Guid>(), areaList))
          {
            frm.ShowDialog();
          }

          break;
      }
    }

    /// <summary>
    /// align 0 means left, 1 means centre and any other value means right, all vertically centred.
    /// </summary>
    protected void ConfigureCell(DataGridViewCell cell, object value, object tag, int align)
    {
      cell.Value = value;
      cell.Tag = tag;
      cell.Style.Alignment = align == 0 ? DataGridViewContentAlignment.MiddleLeft : (align == 1 ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleRight);
    }

    protected void ConfigureCellAlign(DataGridViewCell cell, object value, int align)
    {
      cell.Value = value;
      cell.Style.Alignment = align == 0 ? DataGridViewContentAlignment.MiddleLeft : (align == 1 ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleRight);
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

    protected Image ImageTyp(bool isGreen)
    {
      return ImageTyp(isGreen, false);
    }

    /// <summary>
    /// Green wins over orange: (true, any) gives the check, (false, true) the yellow check, and
    /// (false, false) the red X.
    /// </summary>
    protected Image ImageTyp(bool isGreen, bool isOrange)
    {
      return isGreen ? Images.GruenerHaken : (!isOrange ? Images.RotesX : Images.GelberHaken);
    }
  }
}
