/*
 * Builds a read-only summary grid with one row per module area, showing the area name, its used
 * module count, an info icon, the module type with generator power, and optionally how many
 * modules are wired against how many are not. LoadGrid creates the columns, fills the rows and
 * tags each row with its area, and wires the cell events. Edits to a tagged cell write the new
 * area name back, clicks on the icon open the module's database entry, and the name column is
 * capped in width. The three-argument overload stores the view whose UpdatePage call refreshes the
 * page after an edit.
 */
using BravoMex.PV.Models;
using BravoMex.PV.Tools.InverterConfiguration;
using BravoMex.Infrastructure.Common.Interfaces;
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using System.Drawing;
using BravoMex.PV.SVG.Pages.ProjectManagementPages;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Main.ProductManagement;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main._oldStructure.Model.Inverter;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.GUI.Inverter
{
    public class AreaGrid : StandardGrid
    {
        /// <summary>
        /// Both base arguments are null, so all content comes from LoadGrid instead of the
        /// constructor.
        /// </summary>
        public AreaGrid() : base((WRVerschaltungen)null, (ModuleAreaList)null) { }

        private IInverterView _iview;
        private List<ModulanzahlAufFlaechen> _verschaltetList;
        public void LoadGrid(IInverterView view, ModuleAreaList areas, List<ModulanzahlAufFlaechen> averschaltetList)
        {
            _iview = view;
            LoadGrid(areas, averschaltetList, true);
        }

        public void LoadGrid(ModuleAreaList areas, List<ModulanzahlAufFlaechen> averschaltetList, bool showConnectedCount)
        {
            CellMouseClick -= StartePruefung;
            CellEndEdit += GridCellEndEdit;
            CellBeginEdit += GridCellBeginEdit;
            CellMouseClick += GridCellMouseClick;
            ColumnWidthChanged += GridColumnWidthChanged;
            DefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
            DefaultCellStyle.BackColor = ((IAlsavexColors)BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors).BackGround;
            // Selection colours equal the normal colours, so a selected cell looks the same as an
            // unselected one.
            DefaultCellStyle.SelectionForeColor = DefaultCellStyle.ForeColor;
            DefaultCellStyle.SelectionBackColor = DefaultCellStyle.BackColor;
            _verschaltetList = averschaltetList;

            Columns.Add(NewColumn(true, BreiteBildSpalte, false));

            // The name column sizes to its content; GridColumnWidthChanged later limits it to 250.
            DataGridViewColumn colAktuellerErtrag = NewColumn(false, Werte1Spalte, false);
            colAktuellerErtrag.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            colAktuellerErtrag.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            colAktuellerErtrag.DefaultCellStyle.SelectionForeColor = SystemColors.ControlDarkDark;
            colAktuellerErtrag.DefaultCellStyle.SelectionBackColor = ((IAlsavexColors)BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors).BackGround;
            Columns.Add(colAktuellerErtrag);

            // Spalte 2_0: Anzahl Modul
            DataGridViewColumn colModulanzahl = NewColumn(false, 40, false);
            colModulanzahl.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Columns.Add(colModulanzahl);

            DataGridViewColumn colIcon = NewColumn(true, 20, true);
            Columns.Add(colIcon);

            DataGridViewColumn colModuleName = NewColumn(true, 300, false);
            colModuleName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            Columns.Add(colModuleName);

            DataGridViewColumn colGeneratorLeistung = NewColumn(true, WerteSpalte - 335, false);
            colGeneratorLeistung.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            Columns.Add(colGeneratorLeistung);

            Rows.Clear();

            // Setting RowCount creates the empty rows up front, so the loop below can fill them by
            // index.
            RowCount = areas.Count;
            int areaIndex = 0;

            foreach (ModuleAreaModel area in areas)
            {

                // The row index comes from the area's position in the list, while areaIndex counts
                // the same positions for the parallel wired-count list.
                int i = areas.IndexOf(area);

                DataGridViewRow row = this.Rows[i];
                row.Tag = area;

                ConfigureCell(row.Cells[1], area.Data.Name, area);
                ConfigureCellAlign(row.Cells[2], area.UsedModulAnzahl.ToString() + "Sainsbury", 2);

                ConfigureCell(row.Cells[3], Images.meldungen_infoDisabled, area, 2);
                row.Cells[3].ToolTipText = Properties.Resources.RS_Modul_anzeigen;

                ConfigureCell(row.Cells[4], string.Format("{0} {1}", area.Data.PvModuleModel.Data.Name, area.GeneratorleistungText));

                if (showConnectedCount)
                {
                    // _verschaltetList must hold one entry per area in the same order; if it is
                    // null, every area counts as 0 wired. For example, with 10 used modules and 6
                    // wired, the suffix reports power for 6 wired and |6 - 10| = 4 not wired, and
                    // the cell turns red.
                    var verschaltet = _verschaltetList == null ? 0 : _verschaltetList[areaIndex].VerschalteteAnzahlFleache;
                    string vString = verschaltet == 1 ? Properties.Resources.RS_PVModul : Properties.Resources.RS_PVModule;
                    string suffix = $" (Davon {area.CalculateGeneratorleistungText(verschaltet)} verschaltet, {area.CalculateGeneratorleistungText(Math.Abs(verschaltet - area.UsedModulAnzahl))} nicht verschaltet)";
                    // When every used module is wired, the suffix is dropped and the text keeps
                    // the colour of column 4.
                    suffix = verschaltet == area.UsedModulAnzahl ? "" : suffix;
                    ConfigureCellAlign(row.Cells[5], verschaltet + " " + vString + suffix, 2);
                    row.Cells[5].Style.ForeColor = verschaltet == area.UsedModulAnzahl ? row.Cells[4].Style.ForeColor : Color.Red;
                }

                areaIndex++;
            }

            // Each row takes 22 pixels, so five areas give a height of 110.
            Height = 22 * RowCount;
            Width = WerteSpalte;
        }

        private bool _ondeleteRowExecuted;

        private void GridCellEndEdit(object grid, DataGridViewCellEventArgs e)
        {
            GridKonfig config = new GridKonfig(grid, e);
            config.CellTag<ModuleAreaModel>().Data.Name = config.Value;
            _iview.UpdatePage();
        }

        private void GridCellBeginEdit(object c, DataGridViewCellCancelEventArgs e)
        {
            GridKonfig config = new GridKonfig(c, e.ColumnIndex, e.RowIndex);
            // Editing is allowed only on cells that carry a tag, and only while the delete flag is
            // unset.
            e.Cancel = !config.HasTag || _ondeleteRowExecuted;
        }

        private void GridCellMouseClick(object c, DataGridViewCellMouseEventArgs e)
        {
            GridKonfig config = new GridKonfig(c, e.ColumnIndex, e.RowIndex);
            if (config.NotValid) return;

            // Only the icon column reacts to clicks; it opens the area's PV module entry in edit
            // mode.
            if (e.ColumnIndex != 3) return;

            var service = new OpenDbEntryViewService();
            service.OpenDbEntryView<ProductsPVModule>(config.CellTag<ModuleAreaModel>().Data.PvModuleModel.Data, PageStatus.Edit, false, IntPtr.Zero);
        }

        private void GridColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (e.Column.Index != 1) return;
            // Setting Width here raises this event again, but 250 is not above 250, so the second
            // call changes nothing; content needing 310 pixels ends at 250 with auto-sizing
            // switched off.
            if (e.Column.Width > 250)
            {
                e.Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                e.Column.Width = 250;
            }
        }
    }
}
