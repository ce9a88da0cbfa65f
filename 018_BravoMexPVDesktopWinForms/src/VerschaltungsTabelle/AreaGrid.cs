/*
 * Shows one row per module area with the area name, its used module count, an info icon, the
 * module name with its generator power and, optionally, how many modules are connected. LoadGrid
 * wires the cell event handlers, and CleanUp removes them. Editing a tagged cell writes the new
 * text into the area model as its name. A page refresh on the parent view is then queued on the UI
 * synchronization context. GridKonfig turns each event's sender and indices into the affected cell
 * and its area tag.
 */
using ProgramManagement = BravoMex.PV.Main.ProgramManagement;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main;
using BravoMex.PV.Main._oldStructure.Model.Inverter;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.InverterConfiguration;

namespace BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle;

public class AreaGrid : StandardGrid
{
    private readonly IntPtr _childViewOwnerHandle;

    private readonly OpenDbEntryViewService _openDbEntryViewService;

    /// <summary>
    /// Only read in CellBeginEditing: while false, every edit is cancelled.
    /// </summary>
    private bool CaptureCellValueChangedEvents = true;

    /// <summary>
    /// Set only by the overload taking a view, and used to refresh the page after a rename.
    /// </summary>
    private IInverterView? _parentView;

    /// <summary>
    /// Connected counts per area, read by position in step with the area list. A null list counts
    /// as zero for every area.
    /// </summary>
    private List<ModulanzahlAufFlaechen>? _averschaltetList;

    #region Konstruktoren

    /// <summary>
    /// Konstruktor
    /// </summary>
    public AreaGrid(IntPtr childViewOwnerHandle) : base(null, null)
    {

        _childViewOwnerHandle = childViewOwnerHandle;
        _openDbEntryViewService = new OpenDbEntryViewService();
    }
    #endregion

    #region Methoden

    /// <summary>
    /// Detaches every handler LoadGrid may attach, and also StartePruefung, which LoadGrid only
    /// removes.
    /// </summary>
    public override void CleanUp()
    {
        CellMouseClick -= StartePruefung;
        CellEndEdit -= CellEndEdited;
        CellBeginEdit -= CellBeginEditing;
        CellMouseClick -= ModulDbEntryClicked;
        this.ColumnWidthChanged -= this.OnColumnWidthChanged;
        base.CleanUp();
    }

    public void LoadGrid(ModuleAreaList areas, List<ModulanzahlAufFlaechen>? averschaltetList, bool showConnectedCount)
    {
        // Each handler is removed before being added, so calling LoadGrid again does not attach it
        // twice. StartePruefung is only removed.
        CellMouseClick -= StartePruefung;
        CellEndEdit -= CellEndEdited;
        CellEndEdit += CellEndEdited;
        CellBeginEdit -= CellBeginEditing;
        CellBeginEdit += CellBeginEditing;
        CellMouseClick -= ModulDbEntryClicked;
        CellMouseClick += ModulDbEntryClicked;
        this.ColumnWidthChanged -= this.OnColumnWidthChanged;
        this.ColumnWidthChanged += this.OnColumnWidthChanged;

        DefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
        DefaultCellStyle.BackColor = ProgramManagement.ProgramManagement.Gui.Colors.BackGround;
        // Selection colors match the normal colors, so selected cells look the same as unselected
        // ones.
        DefaultCellStyle.SelectionForeColor = DefaultCellStyle.ForeColor;
        DefaultCellStyle.SelectionBackColor = DefaultCellStyle.BackColor;
        RowsDefaultCellStyle.SelectionBackColor = DefaultCellStyle.BackColor;
        RowsDefaultCellStyle.SelectionForeColor = DefaultCellStyle.ForeColor;

        _averschaltetList = averschaltetList;
        Columns.Clear();
        Columns.Add(NewColumn(true, BreiteBildSpalte, false));
        var spalteFlächenNameBreite = NewColumn(false, Werte1Spalte, false);
        spalteFlächenNameBreite.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        spalteFlächenNameBreite.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        spalteFlächenNameBreite.DefaultCellStyle.SelectionForeColor = SystemColors.ControlDarkDark;
        spalteFlächenNameBreite.DefaultCellStyle.SelectionBackColor = ProgramManagement.ProgramManagement.Gui.Colors.BackGround;

        Columns.Add(spalteFlächenNameBreite);
        var modulcount = NewColumn(false, 40, false);
        modulcount.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        Columns.Add(modulcount);
        Columns.Add(NewColumn(true, 20, true));
        var pvModuleSpalte = NewColumn(true, 300, false);
        pvModuleSpalte.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        Columns.Add(pvModuleSpalte);

        var generatorleistungText = NewColumn(true, WerteSpalte - 335, false);
        generatorleistungText.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        Columns.Add(generatorleistungText);

        // Rows are rebuilt from scratch, then sized to one per area before being filled.
        Rows.Clear();
        RowCount = areas.Count;

        int i = 0;
        foreach (var area in areas)
        {
            // The row comes from the area's list position, while i counts the same position to
            // index _averschaltetList.
            var zeilenindex = areas.IndexOf(area);
            var row = Rows[zeilenindex];
            row.Tag = area;

            ConfigureCell(row.Cells[1], area.Data.Name, area);
            // Count cell, e.g. 12 used modules gives "12" followed by the piece-unit resource
            // text.
            ConfigureCellAlign(row.Cells[2], area.UsedModulAnzahl.ToString() + " " + Resources.RS_Stk, 2);
            ConfigureCell(row.Cells[3], Images.meldungen_infoDisabled, area, 2);
            row.Cells[3].ToolTipText = Resources.RS_Modul_anzeigen;
            ConfigureCell(row.Cells[4], area.Data.PvModuleModel.Data.Name + ": " + area.GeneratorleistungText);
            if (showConnectedCount)
            {
                // A non-null list must hold at least as many entries as there are areas, or
                // indexing by i fails.
                var verschalteteAnzahlFleache = _averschaltetList == null ? 0 : _averschaltetList[i].VerschalteteAnzahlFleache;
                var text = verschalteteAnzahlFleache == 1 ? Resources.RS_PVModul : Resources.RS_PVModule;

                // Example: 10 used and 8 connected gives " (" + power for 8 + "+" + power for 2 +
                // ")". Math.Abs also makes 12 connected give power for 12 plus power for 2.
                var überzählige = " (" + area.CalculateGeneratorleistungText(verschalteteAnzahlFleache) + "+"
                                  + area.CalculateGeneratorleistungText(Math.Abs(verschalteteAnzahlFleache - area.UsedModulAnzahl))
                                  + ")";
                // When the connected count equals the used count, the suffix is dropped and the
                // normal color is kept; otherwise the cell turns red.
                überzählige = verschalteteAnzahlFleache == area.UsedModulAnzahl ? "" : überzählige;


                ConfigureCellAlign(row.Cells[5],
                    verschalteteAnzahlFleache.ToString() + " " + text +
                    überzählige
                    , 2);

                row.Cells[5].Style.ForeColor = verschalteteAnzahlFleache == area.UsedModulAnzahl
                    ? row.Cells[4].Style.ForeColor
                    : System.Drawing.Color.Red;
            }

            i++;
        }

        // Each row is sized at 22 pixels, so the control's height fits all rows; the width is
        // fixed to WerteSpalte.
        Height = 22 * RowCount;
        Width = WerteSpalte;
    }

    /// <summary>
    /// Stores the view for later refreshes, then loads with the connected count column shown.
    /// </summary>
    public void LoadGrid(IInverterView view, ModuleAreaList areaList, List<ModulanzahlAufFlaechen>? verschaltetList)
    {
        _parentView = view;
        LoadGrid(areaList, verschaltetList, true);
    }

    /// <summary>
    /// Namensänderung in der Datenbank
    /// </summary>
    private void CellEndEdited(object sender, DataGridViewCellEventArgs e)
    {
        // Rename handler: compares the cell's text with the tagged area's current name and only
        // acts on a change.
        var gridKonfig = new GridKonfig(sender, e.ColumnIndex, e.RowIndex);

        var newName = gridKonfig.Value;
        var currentName = gridKonfig.CellTag<ModuleAreaModel>().Data.Name;

        if (newName != currentName)
        {
            gridKonfig.CellTag<ModuleAreaModel>().Data.Name = gridKonfig.Value;
            // Scheduling on the current synchronization context runs the refresh on the UI thread
            // after the edit event has returned, not inside it.
            Task.Factory.StartNew(
                () => { aktualisiereView(); },
                CancellationToken.None,
                TaskCreationOptions.HideScheduler,
                TaskScheduler.FromCurrentSynchronizationContext()
                );
        }
    }

    private void CellBeginEditing(object sender, DataGridViewCellCancelEventArgs e)
    {
        var gridKonfig = new GridKonfig(sender, e.ColumnIndex, e.RowIndex);
        // Editing is allowed only for cells carrying a tag, and only while capture is enabled.
        e.Cancel = !gridKonfig.HasTag || !CaptureCellValueChangedEvents;
    }

    private void ModulDbEntryClicked(object sender, DataGridViewCellMouseEventArgs e)
    {
        var gridKonfig = new GridKonfig(sender, e.ColumnIndex, e.RowIndex);
        if (gridKonfig.NotValid)
        {
            return;
        }

        // Only clicks in column 3, the info icon cell, open the module's database entry,
        // read-only, owned by the handle passed to the constructor.
        if (e.ColumnIndex != 3)
        {
            return;
        }
        _openDbEntryViewService.OpenDbEntryViewReadOnly<ProductsPVModule>(gridKonfig.CellTag<ModuleAreaModel>().Data.PvModuleModel.Data, _childViewOwnerHandle);
    }

    private void OnColumnWidthChanged(object? sender, DataGridViewColumnEventArgs e)
    {
        if (e.Column.Index != 1)
        {
            return;
        }
        // Caps the name column at 250 pixels. Auto-size is switched off first, because AllCells
        // sizing would otherwise widen it again.
        if (e.Column.Width > 250)
        {
            e.Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            e.Column.Width = 250;
        }
    }

    #endregion

    #region private Methoden

    /// <summary>
    /// On failure, shows an error with reporting and then calls UpdatePage once more; an exception
    /// from that second call is not caught here.
    /// </summary>
    private void aktualisiereView()
    {
        try
        {
            _parentView?.UpdatePage(false);
        }
        catch (Exception ex)
        {
            ProgramManagement.ProgramManagement.ShowErrorWithMantisReporting(
                Resources.RS_BeiDerWechselrichterverschaltungIstEinProblemAufgetreten + " " +
                Resources
                    .RS_DafuerBittenWirUmEntschuldigung, ex);

            _parentView?.UpdatePage(false);
        }
    }

    #endregion
}
