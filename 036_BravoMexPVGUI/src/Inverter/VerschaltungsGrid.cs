/*
 * Shows a one-row summary grid with a status image, a label and a third image column, under
 * visible headers. LoadGrid stores the areas and the wiring, builds the columns and the row, and
 * sets the first status. LoadPruefung then refreshes that image from the same stored objects, so
 * it needs LoadGrid first. The status is a green check when the areas' IsEqual accepts the
 * wiring's Modulanzahl and a red X otherwise.
 */
namespace BravoMex.PV.GUI.Inverter
{
  using System.Drawing;
  using System.Windows.Forms;
  using QuareTix.Common;
  using QuareTix.Common.Forms;
  using QuareTix.PV.Main.DB;
  using BravoMex.Infrastructure.Common;
  using BravoMex.Infrastructure.Resources.Properties;
  using BravoMex.PV.Main.ProgramManagement;
  using BravoMex.PV.Models;

  public class VerschaltungsGrid : StandardGrid
  {
    private ModuleAreaList _areas;

    private WRVerschaltung _verschalt;

    public VerschaltungsGrid(WRVerschaltungen verschalt, ModuleAreaList area)
      : base(verschalt, area)
    {
    }

    public void LoadPruefung()
    {
      // Without a wiring the image stays null, which paints an empty cell.
      Image cell = null;
      if (this._verschalt != null)
      {
        cell = this.ImageTyp(this._areas.IsEqual(this._verschalt.Modulanzahl));
      }

      // Row 0 exists only after LoadGrid.
      this.Rows[0].Cells[0].Value = cell;
    }

    public void LoadGrid(
      ModuleAreaList areas, WRVerschaltung wrVerschaltung)
    {
      this._areas = areas;
      this._verschalt = wrVerschaltung;

      this.ColumnHeadersVisible = true;
      this.ColumnHeadersHeight = 22;
      this.ColumnHeadersDefaultCellStyle.BackColor = ProgramManagement.Gui.Colors.BackGround;
      this.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
      DataGridViewColumn col = this.NewColumn(true, StandardGrid.BreiteBildSpalte, true);
      col.HeaderText = Resources.RS_Pruefung.ToUpper();
      this.Columns.Add(col);
      col = this.NewColumn(true, StandardGrid.WerteSpalte, false);
      col.HeaderText = Resources.RS_Werte.ToUpper();
      this.Columns.Add(col);
      col = this.NewColumn(true, StandardGrid.BearbeitenSpalte, true);
      col.HeaderText = Resources.RS_Leistung.ToUpper();
      this.Columns.Add(col);
      this.Rows.Clear();
      this.RowCount = 1;
      DataGridViewRow row = this.Rows[0];
      row.Height = 22;
      row.DefaultCellStyle.BackColor = Color.FromArgb(243, 248, 252);
      row.DefaultCellStyle.ForeColor = Color.FromArgb(41, 105, 163);
      row.DefaultCellStyle.Font = GuiConfig.Instance.BoldFont;
      row.DefaultCellStyle.SelectionForeColor = row.DefaultCellStyle.ForeColor;
      row.DefaultCellStyle.SelectionBackColor = row.DefaultCellStyle.BackColor;
      Image val = null;
      if (wrVerschaltung != null)
      {
        val = this.ImageTyp(areas.IsEqual(wrVerschaltung.Modulanzahl));
      }

      // The first area's Data.Id becomes the tag that makes this cell clickable in StartePruefung,
      // so areas needs at least one entry.
      ConfigureCell(row.Cells[0], val, (areas[0]).Data.Id, 1);
      row.Cells[0].ToolTipText = Resources.RS_Anlage_prüfen;
      ConfigureCellAlign(row.Cells[1], Resources.RS_Verschaltung.ToUpper() + EscapeSequences.CharBlank1 + areas.Bezeichnung, 0);
      // 44 px fits the 22 px header plus the single 22 px row, since scroll bars are off.
      this.Height = 44;
    }
  }
}
