/*
 * Shows one MPP tracker of an inverter connection as a grid, with one row per string configuration
 * for poly-string inverters and a single row otherwise. LoadGrid computes check values for each
 * connected module area, builds the validation, attaches the event handlers, adds the columns in
 * the order whose indices GetMppTableKonfig reproduces, and fills the rows through RowFormat. The
 * handlers find their data through tags: the WrModel on the grid, the tracker on cells and the
 * SingleConfiguration on each row. They change that model and then ask the IVerschaltungsContainer
 * to validate and rebuild. _initLoad mutes the handlers while code writes cells, and CleanUp
 * detaches the grid-level handlers again.
 */
using QuareTix.Common.Logger;
using QuareTix.PV.Main.DB;
using QuareTix.PV.Main.Inverter;
using Infragistics.Win.UltraWinGrid;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;
using QuareTix.PV.Main;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Tools.CalculationModule;
using BravoMex.PV.Tools.InverterConfiguration;

namespace BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle
{
  using ProjectModel = BravoMex.PV.Models.ProjectModel;
  /// <summary>
  /// MppGrid
  /// </summary>
  public class MppGrid : StandardGrid
  {
    /// <summary>
    /// <see cref="MPPTableKonfig"/>
    /// </summary>
    public class MPPTableKonfig
    {
      /// <summary>
      /// Spalte Prüfspalte
      /// </summary>
      public int validationCol;

      /// <summary>
      /// RS_MPPBezeichner
      /// </summary>
      public int RS_MPPBezeichnerCol;

      /// <summary>
      /// Aktuelle Stringanzahl des MPP
      /// </summary>
      public int StringCountCol;

      /// <summary>
      /// Stranganzahl als combobox
      /// </summary>
      public int StringCombo;

      /// <summary>
      /// RS-Strangtext
      /// </summary>
      public int RS_StrangTextCol;

      /// <summary>
      /// Aktuelle Moduleanzahl in Reihe
      /// </summary>
      public int NumberInSeriesCol;

      /// <summary>
      /// RS-Modul in Reihe
      /// </summary>
      public int RS_ModuleInReiheCol;

      /// <summary>
      /// Modulanzahl in Reihe Vorschlag
      /// </summary>
      public int NumberInSeriesVorschlagCol;

      /// <summary>
      /// Power Optimizer Info
      /// </summary>
      public int PO_Info;

      /// <summary>
      /// Spalte Power Optimizer Typ
      /// </summary>
      public int PO_TypCol;

      /// <summary>
      /// Lückenspalte nach dem Power Optimizer Typ
      /// </summary>
      public int PO_TypColLuecke;

      /// <summary>
      /// Aktuelle Optimizeranzahl in Reihe
      /// </summary>
      public int PO_StringCountCol;

      /// <summary>
      /// RS-Anzahl Module parallel
      /// </summary>
      public int PO_RS_StrangTextCol;

      /// <summary>
      /// Aktuelle OptimizerAnzahl in Reihe
      /// </summary>
      public int PO_NumberInSeriesCol;

      /// <summary>
      /// RS-Optimizer in Reihe
      /// </summary>
      public int PO_RS_ModuleInReiheCol;

      /// <summary>
      /// Lückenspalte vor der Modulflächenauswahl
      /// </summary>
      public int LueckeCol;

      /// <summary>
      /// Auswahl der Modulfläche
      /// </summary>
      public int ModuleAreaIDCol;

      /// <summary>
      /// Spalte Zeile löschen
      /// </summary>
      public int ZeileLoeschenCol;

      /// <summary>
      /// vorhandene Stringspalte wird nicht benutzt wenn true
      /// </summary>
      public bool AlleStraengeInReihe;
    }

    /// <summary>
    /// Host für cDialog. Der Dialog muß ein Kindfenster dieser Hostform sein.
    /// </summary>
    private readonly IntPtr childViewOwnerHandle;

    #region member vars

    /// <summary>
    /// Interval in milliseconds of the one-shot timer that delays revalidation after an accepted
    /// count edit.
    /// </summary>
    private static int statCountdownInterval = 100;

    /// <summary>
    /// Created lazily in MpptGrid_CellValueChanged and disposed and set to null in
    /// CountdownTimer_Tick. While it is not null, a revalidation is pending, so further accepted
    /// edits within the interval do not start a second timer.
    /// </summary>
    private Timer _countdownTimer;

    /// <summary>
    /// Container that receives LoadPruefung and RebuildGridViewAndFireChangedVerschaltung after
    /// every accepted edit.
    /// </summary>
    private IVerschaltungsContainer _verschaltung;

    /// <summary>
    /// True while LoadGrid, rebuildTHeGrid or DrawMyTimerDropEvent write cells or data sources.
    /// IsNothing and MpptGrid_CellValueChanged then return early, so writes made by code are not
    /// treated as user edits.
    /// </summary>
    private bool _initLoad;

    /// <summary>
    /// Only the module areas connected to the shown inverter connection. Grid_CellValueChanged
    /// indexes this list with the combo's SelectedIndex, so its order must match the
    /// BezeichnerListe used to fill the area column.
    /// </summary>
    private ModuleAreaList thatAreaList;

    /// <summary>
    /// Tracker shown by the grid; GetMppTableKonfig reads it, so it must be set before any column
    /// index is computed.
    /// </summary>
    private MPPTrackerConfiguration theMpp;

    /// <summary>
    /// Entries of the power optimizer combo. The same list object is kept and refilled in place by
    /// GetPowerOptimizerIdList, and fProducts_CellValueChanged indexes it with the combo's
    /// SelectedIndex.
    /// </summary>
    private List<DdItem> isFuturistDbEntryForGrid;

    /// <summary>
    /// Opens the read-only product view shown from the optimizer info column.
    /// </summary>
    private readonly OpenDbEntryViewService _openDbEntryDatabank;

    /// <summary>
    /// Built in LoadGrid; supplies the status image and the valid series combinations for the
    /// suggestion combo.
    /// </summary>
    private ValidationMppTracker _validatie;

    private WRVerschaltung _verschaltang;

    /// <summary>
    /// Inverter model of the last LoadGrid; GetMppTableKonfig and the handlers read its flags to
    /// find the column layout.
    /// </summary>
    private WrModel _wrModel;

    /// <summary>
    /// Used to report an optimizer product that cannot be loaded by id and version.
    /// </summary>
    private static IAlsavexLogger _log = AlsavexLoggingConfiguration.GetLogger<MppGrid>();

    #endregion member vars

    #region ctor

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="MppGrid"/> Klasse.
    /// </summary>
    /// <param name="verschalt">WR-Verschaltungen</param>
    /// <param name="area">Fläche</param>
    /// <param name="childViewOwnerHandle">Handle zu Host</param> 
    public MppGrid(WRVerschaltungen verschalt, ModuleAreaList area, IntPtr childViewOwnerHandle)
      : base(verschalt, area)
    {
      // Owner window for the read-only optimizer view opened in DataServices_PowerOptimizer_Click.
      this.childViewOwnerHandle = childViewOwnerHandle;
      _openDbEntryDatabank = new OpenDbEntryViewService();
      // Created once here; later loads clear and refill it rather than replacing it.
      isFuturistDbEntryForGrid = new List<DdItem>();
    }

    #endregion ctor

    #region public functions

    /// <summary>
    /// CleanUp.
    /// Muß von den Aufrufern aufgerufen werden
    /// </summary>
    public override void CleanUp()
    {
      // Removes the grid-level handlers that LoadGrid adds, so a discarded grid no longer reacts
      // to events.
      EditingControlShowing -= ControlBeingEdited;
      CellValueChanged -= MpptGrid_CellValueChanged;
      CellValueChanged -= fProducts_CellValueChanged;
      CellValueChanged -= Grid_CellValueChanged;
      CellMouseClick -= thisGrid_CellMouseClick;
      CellMouseEnter -= thisGrid_CellMouseEnter;
      base.CleanUp();
    }

    /// <summary>
    /// Holt aktuelles Prüfbild
    /// </summary>
    public void LoadPruefung()
    {
      // Refreshes only the validation image in row 0. It needs a prior LoadGrid, because the
      // column layout reads _wrModel and theMpp and the image comes from _validatie.
      MPPTableKonfig mppTableKonfig = GetMppTableKonfig();
      Rows[0].Cells[mppTableKonfig.validationCol].Value = ImageTyp(_validatie.IsGreenIV(), _validatie.IsYellowIV(), _validatie.IsOrange());
    }

    /// <summary>
    /// Stranglistenkonfiguration aufbereiten
    /// </summary>
    /// <param name="sc">Stranglistenkonfiguration</param>
    /// <returns>Stranglistenkonfiguration</returns>
    private List<string> GetStringConfigList(StringConfigurations sc)
    {
      // Builds the labels of the string-number combo, numbered from 1.
      var result = new List<string>();
      int maxStrangNr = 0;
      foreach (SingleConfiguration singleConfig in sc)
      {
        // The maximum starts at 0, so a configuration list with only zero or negative numbers
        // still yields one label per configuration.
        if (maxStrangNr < singleConfig.Data.StrangNr)
        {
          maxStrangNr = singleConfig.Data.StrangNr;
        }
      }
      // The list reaches the highest string number in use and has at least as many entries as
      // there are string configurations; an empty configuration list gives Math.Max(0, -1) = 0,
      // one entry.
      int HighestNumber = Math.Max(maxStrangNr, sc.Count - 1);
      for (int i = 0; i <= HighestNumber; i++)
      {
        // result.Count + 1 equals i + 1, so the labels are numbered from 1 while StrangNr counts
        // from 0. Example: StrangNr values 0, 0, 1 give max 1 and count − 1 = 2, so three labels
        // numbered 1 to 3.
        result.Add(Resources.RS_Strang + " " + (result.Count + 1));
      }
      return result;
    }

    /// <summary>
    /// Verschaltung auf das Grid laden.
    /// </summary>
    /// <param name="mpp">MPP</param>
    /// <param name="wrModel">WR</param>
    /// <param name="wrVerschaltung">WR-Verschaltung</param>
    /// <param name="container">WR-Verschaltungs Container</param>
    public void LoadGrid(MPPTrackerConfiguration mpp, WrModel wrModel, WRVerschaltung wrVerschaltung, IVerschaltungsContainer container)
    {
      // Suppresses the cell-change handlers while the grid is built and filled.
      _initLoad = true;
      // Narrows the full area list to the areas this connection uses; later steps work only with
      // these.
      thatAreaList = areaList.AreaList(wrVerschaltung.ConnectedModulAreaIDs);
      ProjectModel project = ProjectController.ProjectModel;
      VerschaltungsGrenzen g = project.AllInverterModel.Verschaltungsgrenzen;
      // Check values are keyed by module area Id; Dictionary.Add throws if two listed areas share
      // an Id.
      Dictionary<Guid, PruefstellenResultsDTO> prueftabelle = new Dictionary<Guid, PruefstellenResultsDTO>();
      NecTemperatures necTemperatures = new NecTemperatures(project);
      foreach (ModuleAreaModel ma in thatAreaList)
      {
        // Combines each area's mounting situation and module with the project's voltage limits and
        // NEC temperatures.
        PruefstellenDTO prueftDto = new PruefstellenDTO {
          Einbausituation = ma.UsedEinbausituation,
          PvModuleModel = ma.Data.PvModuleModel,
          GLeer = g.GLeerU.Value,
          GMax = g.GMaxMppU.Value,
          GMin = g.GMinMppU.Value,
          TLeer = necTemperatures.TLeerlauf,
          TMax = necTemperatures.TMax,
          TMin = necTemperatures.TMin
        };
        prueftabelle.Add(ma.Data.Id, CalculatePruefstellen.Instance.Calculate(prueftDto));
      }
      // The validation receives the full area list and the per-area check values just computed.
      _validatie = ValidationFactory.GetMPPTrackerValidation(wrModel, mpp, areaList, project, prueftabelle);
      // These fields must be set before GetMppTableKonfig runs below, because it reads theMpp and
      // _wrModel.
      theMpp = mpp;
      _wrModel = wrModel;
      _verschaltang = wrVerschaltung;
      _verschaltung = container;
      MPPTableKonfig tcol = GetMppTableKonfig();
      // Removing before adding keeps each handler attached once when LoadGrid is called again on
      // the same grid.
      EditingControlShowing -= ControlBeingEdited;
      EditingControlShowing += ControlBeingEdited;
      CellValueChanged -= MpptGrid_CellValueChanged;
      CellValueChanged += MpptGrid_CellValueChanged;
      CellValueChanged -= fProducts_CellValueChanged;
      CellValueChanged += fProducts_CellValueChanged;
      CellValueChanged -= Grid_CellValueChanged;
      CellValueChanged += Grid_CellValueChanged;
      CellMouseClick -= thisGrid_CellMouseClick;
      CellMouseClick += thisGrid_CellMouseClick;
      CellMouseEnter -= thisGrid_CellMouseEnter;
      CellMouseEnter += thisGrid_CellMouseEnter;
      ForeColor = SystemColors.ControlDarkDark;
      // Handlers read the inverter model back from the grid's Tag.
      Tag = wrModel; // gridtag
      // Column 0 holds the validation image and column 1 the MPP label.
      Columns.Add(NewColumn(true, StandardGrid.BreiteBildSpalte, true));
      DataGridViewColumn diagram = NewColumn(true, 40, false);
      diagram.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
      Columns.Add(diagram);
      // Without the string combo, column 2 holds the string count and column 3 its text. With the
      // combo, one combo column takes index 2, which shifts every later column one place to the
      // left.
      if (!tcol.AlleStraengeInReihe)
      {
        diagram = NewColumn(false, 30, false);
        diagram.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        Columns.Add(diagram);

        diagram = NewColumn(true, 40, false);
        diagram.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        Columns.Add(diagram);
      }
      else
      {
        // The combo items are the labels from GetStringConfigList; StringCombo_CellValueChanged
        // stores the picked index as StrangNr.
        diagram = NewColumn(100, 100, GetStringConfigList(theMpp.Data.Strings));
        Columns.Add(diagram);
      }
      // Modules-in-series column, at index 4, or at index 3 in the combo layout.
      diagram = NewColumn(false, 30, false);
      diagram.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
      Columns.Add(diagram);

      // With power optimizers, the columns after the series label are the info image, the
      // optimizer type combo, a gap, the optimizer count, its text, its series count and its
      // series label. They take indices offset to offset + 6 in GetMppTableKonfig.
      if (wrModel.WithPowerOptimizerProduct)
      {
        // The company is registered with the container before its favorites list is read in
        // GetPowerOptimizerIdList.
        container.AddPOCompany(wrModel.Data.PowerOptimizerCompany);
        // favoriten aufbauen
        GetPowerOptimizerIdList(wrModel, container);
        diagram = NewColumn(true, 100, false);
        diagram.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        Columns.Add(diagram);
        Columns.Add(NewColumn(true, 30, true));
        diagram = NewColumn(100, 100, isFuturistDbEntryForGrid);
        Columns.Add(diagram);
        DataGridViewComboBoxCell optimizerGridComboBox = diagram.CellTemplate as DataGridViewComboBoxCell;
        // Items show their Name, and the cell value is the IdPlusVersion key that RowFormat builds
        // with DdItem.MakeIdPlusVersion.
        optimizerGridComboBox.DisplayMember = "Name";
        optimizerGridComboBox.ValueMember = "IdPlusVersion";
        diagram = NewColumn(true, 5, false);
        diagram.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        Columns.Add(diagram);

        diagram = NewColumn(false, 30, false);
        diagram.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        Columns.Add(diagram);
        diagram = NewColumn(true, 40, false);
        diagram.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        Columns.Add(diagram);
        diagram = NewColumn(false, 30, false);
        diagram.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        Columns.Add(diagram);
        diagram = NewColumn(true, 1, false);
        diagram.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        Columns.Add(diagram);
      }
      else
      {
        // Modules-in-series label column; with no optimizer, the suggestion combo follows only
        // when the string combo is not used.
        diagram = NewColumn(true, 40, false);
        diagram.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        Columns.Add(diagram);

        if (!theMpp.Data.Strings.IsFree && wrModel.WithPolyStringConnection)
        {
          bool unused = wrModel.FreeMPPIsAllowed((theMpp.Data.Strings[0]).Data.ModuleAreaID);
        }
        if (!tcol.AlleStraengeInReihe)
        {
          Columns.Add(NewColumn(23, 200, null));
        }
      }
      // With more than one connected area, a gap column and the area combo are appended. Example:
      // for the plain layout, the highest used index is 6, so the gap is 7 and the area combo is
      // 8.
      if (wrModel.ConnectedModulAreaIDs.Count > 1)
      {
        Columns.Add(NewColumn(true, 10, false));
        DataGridViewComboBoxColumn _MPPTrackerComboBox = NewComboboxColumn(400, 400, thatAreaList.BezeichnerListe);
        Columns.Add(_MPPTrackerComboBox);
      }
      // das Grid erhaelt hier die MPP-Row 
      Rows.Clear();
      // The grid starts with one row, 22 pixels high; the poly-string branch resizes it to one row
      // per configuration.
      RowCount = 1;
      Height = 22;
      if (wrModel.WithPolyStringConnection)
      {
        // The delete column is added only when there is more than one row. This matches the
        // deleteCondition in GetMppTableKonfig, which places it after the last used column.
        RowCount = theMpp.Data.Strings.Count;
        if (RowCount > 1)
        {
          Columns.Add(NewColumn(true, 40, true));
        }
        Height = 22 * RowCount;
        for (int i = 0; i < theMpp.Data.Strings.Count; i++)
        {
          MPPTrackerConfiguration thatMpp = theMpp;
          RowFormat(wrModel, i, tcol, thatMpp, theMpp.Data.Strings[i]);
        }
      }
      else
      {
        // Without poly-string connection, only the first string configuration is shown, so at
        // least one must exist.
        RowFormat(wrModel, 0, tcol, mpp, theMpp.Data.Strings[0]);
      }
      // Only from here on do cell changes count as user edits.
      _initLoad = false;
    }

    #endregion public functions

    /// <summary>
    /// Ermittelt die PowerOptimizerDD Liste und Namenliste.
    /// </summary>
    /// <param name="wrModel">WR-Modell</param>
    /// <param name="container">WR-Verschaltungs Container</param>
    private void GetPowerOptimizerIdList(WrModel wrModel, IVerschaltungsContainer container)
    {
      // When the company has an entry, dbEntryList is the container's own list object, so the
      // inserts below also add to that list.
      var dbEntryList = new List<DdItem>();
      if (container.NameListForPOCompany.ContainsKey(wrModel.Data.PowerOptimizerCompany))
      {
        dbEntryList = container.NameListForPOCompany[wrModel.Data.PowerOptimizerCompany];
      }
      // Adds each optimizer the inverter uses whose Id and Version are not yet listed, so a row's
      // current product can always be shown.
      foreach (var value in wrModel.GetUsedPowerOptimizerWithCount())
      {
        if (!dbEntryList.Any(dD => dD.Id == value.Key.Id && dD.Version == value.Key.Version))
        {
          var dbEntry = DdItem.ConvertFromDbEntryMinimal(value.Key);
          // das erste Element mit der gleichen Id holen
          var displaynameEntry = dbEntryList.Where(dD => dD.Id == value.Key.Id).ToList().FirstOrDefault();
          // einfuegen wenn vorhanden nach diesem, sonst am Ende
          var insertIndex = displaynameEntry != null ? dbEntryList.IndexOf(displaynameEntry) + 1 : dbEntryList.Count;
          // Example: for [A v1, B v1] and a used A v2, the first entry with Id A is at index 0, so
          // A v2 is inserted at index 1, giving [A v1, A v2, B v1].
          dbEntryList.Insert(insertIndex, dbEntry);
        }
      }
      isFuturistDbEntryForGrid.Clear();
      foreach (var dD in dbEntryList)
      {
        // A JSON round trip creates new DdItem objects, so the renaming below changes only the
        // grid's copies.
        var clone = JsonConvert.DeserializeObject<DdItem>(JsonConvert.SerializeObject(dD));
        isFuturistDbEntryForGrid.Add(clone);
      }
      // The service runs on the copies after all versions are present, so entries sharing an Id
      // can be told apart in the combo.
      new RenameDbEntryService().AddVersionToNameForSameIds(isFuturistDbEntryForGrid);
      // Ensures a "no optimizer" entry with empty Id and version 1. This matches the value
      // RowFormat sets for rows without an optimizer, and fProducts_CellValueChanged treats index
      // 0 as this entry.
      if (!isFuturistDbEntryForGrid.Any(dD => dD.Id == Guid.Empty))
      {
        isFuturistDbEntryForGrid.Insert(0, new DdItem { Id = Guid.Empty, Version = 1, Name = Resources.RS__kein_Optimizer });
      }
    }

    /// <summary>
    /// Zeile formatieren.
    /// </summary>
    /// <param name="wrModel">WR-Modell</param>
    /// <param name="index">Index</param>
    /// <param name="tcol">Tabellenkonfiguration</param>
    /// <param name="thatMpp">MPP-Pfad</param>
    /// <param name="sc">Stranglistenkonfiguration</param>
    private void RowFormat(WrModel wrModel, int index, MPPTableKonfig tcol, MPPTrackerConfiguration thatMpp, SingleConfiguration sc)
    {
      // Selection colors equal the row's normal colors, so selecting a cell does not highlight it.
      Rows[index].DefaultCellStyle.SelectionForeColor = Rows[index].InheritedStyle.ForeColor;
      Rows[index].DefaultCellStyle.SelectionBackColor = Rows[index].InheritedStyle.BackColor;
      // The validation image and the MPP label appear only in the first row; the other rows leave
      // these cells empty.
      if (index == 0)
      {
        var validationTag = theMpp.MppTrackerId;
        // For this manufacturer flag, the validation cell is tagged with the inverter
        // configuration's Guid instead of the tracker Id.
        if (wrModel.IsHerstellerZalbeRa)
        {
          validationTag = wrModel.Data.InverterConfigurationGuid;
        }
        ConfigureCell(Rows[index].Cells[tcol.validationCol], ImageTyp(_validatie.IsGreenIV(), _validatie.IsYellowIV(), _validatie.IsOrange()), validationTag, 1);
        Rows[index].Cells[tcol.validationCol].ToolTipText = Resources.RS_Anlage_prüfen;
        ConfigureCell(Rows[index].Cells[tcol.RS_MPPBezeichnerCol], string.Format("{0}:", thatMpp.MPPBezeichner), 0);
      }
      // Every handler reaches the row's SingleConfiguration through this Tag via
      // GridKonfig.RowTag.
      Rows[index].Tag = sc;

      if (tcol.StringCountCol >= 0)
      {
        ConfigureCell(Rows[index].Cells[tcol.StringCountCol], sc.Data.Strings, thatMpp);
      }
      if (tcol.StringCombo >= 0)
      {
        // Before indexing the label list, a StrangNr beyond the last label is lowered to the last
        // index, which changes the model itself. Example: three labels and StrangNr 5 give
        // StrangNr 2.
        var strangList = GetStringConfigList(thatMpp.Data.Strings);
        if ((thatMpp.Data.Strings[index]).Data.StrangNr >= strangList.Count)
        {
          (thatMpp.Data.Strings[index]).Data.StrangNr = strangList.Count - 1;
        }
        ConfigureCell(Rows[index].Cells[tcol.StringCombo], strangList[thatMpp.Data.Strings[index].Data.StrangNr], thatMpp);
      }
      if (tcol.RS_StrangTextCol >= 0)  // wird für die VorgabeGrid nicht bedient und ausgeblendet
      {
        ConfigureCell(Rows[index].Cells[tcol.RS_StrangTextCol], GetStrangText(sc.Data.Strings));
      }
      // The tracker passed with the editable cells is what the handlers later read back through
      // CellTag.
      ConfigureCell(Rows[index].Cells[tcol.NumberInSeriesCol], sc.Data.NumberInSeries, thatMpp);
      // A row with an optimizer labels its series cell as optimizers and gets no suggestion combo.
      if (sc.HasPowerOptimizer)
      {
        ConfigureCell(Rows[index].Cells[tcol.RS_ModuleInReiheCol], Resources.RS_Optimizer);
      }
      else
      {
        ConfigureCell(Rows[index].Cells[tcol.RS_ModuleInReiheCol], Resources.RS_ModuleInReihe);
        if (tcol.NumberInSeriesVorschlagCol >= 0)  // wird für Graesser und Vorgabe-Grid nicht bedient
        {
          // Attaches the tracker that DrawMyTimerDropEvent and NewANumberInSeriesSelected read
          // through CellTag.
          ConfigureCellTag(Rows[index].Cells[tcol.NumberInSeriesVorschlagCol], thatMpp);
        }
      }
      if (tcol.PO_Info >= 0)
      {
        ConfigureCellAlign(Rows[index].Cells[tcol.PO_Info], Images.meldungen_info, 2);
      }
      if (tcol.PO_TypCol >= 0)
      {
        if (sc.HasPowerOptimizer)
        {
          // ein ComboItem aus Id und Name zusammenbauen
          var value = DdItem.MakeIdPlusVersion(sc.Data.PowerOptimizer.ProductPowerOptimizer.Id, sc.Data.PowerOptimizer.ProductPowerOptimizer.Version);
          ConfigureCell(Rows[index].Cells[tcol.PO_TypCol], value, thatMpp);
        }
        else
        {
          var value = DdItem.MakeIdPlusVersion(Guid.Empty, 1);
          // Rows without an optimizer show the empty-Id "no optimizer" entry that
          // GetPowerOptimizerIdList guarantees.
          ConfigureCell(Rows[index].Cells[tcol.PO_TypCol], value, null);
        }
      }

      // The optimizer count cells are filled only for rows that have an optimizer; for the others
      // they stay empty, and thisGrid_CellMouseEnter makes them read-only.
      if (tcol.PO_StringCountCol >= 0 && sc.HasPowerOptimizer)
      {
        ConfigureCell(Rows[index].Cells[tcol.PO_StringCountCol], sc.Data.PowerOptimizer.Data.Strings, thatMpp);
      }
      if (tcol.PO_RS_StrangTextCol >= 0 && sc.HasPowerOptimizer)
      {
        // Singular text for exactly one module in parallel, plural for any other count.
        ConfigureCell(Rows[index].Cells[tcol.PO_RS_StrangTextCol], (sc.Data.PowerOptimizer.Data.Strings == 1 ? Resources.RS_Modul_parallel : Resources.RS_Module_parallel) + ":");
      }
      if (tcol.PO_NumberInSeriesCol >= 0 && sc.HasPowerOptimizer)
      {
        ConfigureCell(Rows[index].Cells[tcol.PO_NumberInSeriesCol], sc.Data.PowerOptimizer.Data.NumberInSeries, thatMpp);
      }
      if (tcol.PO_RS_ModuleInReiheCol >= 0 && sc.HasPowerOptimizer)
      {
        ConfigureCell(Rows[index].Cells[tcol.PO_RS_ModuleInReiheCol], Resources.RS_ModuleInReihe);
      }
      if (wrModel.ConnectedModulAreaIDs.Count > 1)
      {
        // Shows the designation of the row's area, which the area combo then displays.
        ConfigureCell(Rows[index].Cells[tcol.ModuleAreaIDCol], thatAreaList.Bezeichner(sc.Data.ModuleAreaID));
      }
      if (tcol.ZeileLoeschenCol != -1)
      {
        // The delete cell carries the row's configuration; thisGrid_CellMouseClick, however,
        // deletes the configuration from the row Tag.
        ConfigureCell(Rows[index].Cells[tcol.ZeileLoeschenCol], Images.loeschen, sc, 1);
        Rows[index].Cells[tcol.ZeileLoeschenCol].ToolTipText = Resources.RS_ZeileLoeschen;
      }
    }

    /// <summary>
    /// Strangtext generieren.
    /// </summary>
    /// <param name="k">Anzahl Stränge</param>
    /// <returns>Strangtext</returns>
    private string GetStrangText(int k)
    {
      // Singular only for exactly 1, so 0 and 2 both get the plural text.
      return (k == 1 ? Resources.RS_Strang : Resources.RS_Straenge) + ":";
    }
    /// <summary>
    /// Fills the suggestion combo with the valid combinations right when it drops down, so the
    /// choices reflect the current model.
    /// </summary>
    private void DrawMyTimerDropEvent(object sender, EventArgs e)
    {
      var tcol = GetMppTableKonfig();
      var control = (DataGridViewComboBoxEditingControl)sender;
      if (control.IsDisposed)
      {
        return;
      }
      if (control.EditingControlDataGridView.CurrentCell.ColumnIndex != tcol.NumberInSeriesVorschlagCol) // wird für Graesser und Vorgabe-Grid nicht bedient
      {
        return;
      }
      if (tcol.AlleStraengeInReihe)  // die vorhandene Stringspalte wird nicht benutzt sonder eine neue eingefügt
      {
        return;
      }
      // Setting DataSource can raise SelectedValueChanged; with the flag set, IsNothing ignores
      // it.
      _initLoad = true; // alle Events für den combo abschalten

      GridKonfig grd = new GridKonfig(control.EditingControlDataGridView, tcol.NumberInSeriesVorschlagCol, control.EditingControlDataGridView.CurrentCell.RowIndex);
      var wrModel = grd.GridTag<WrModel>();
      var mppTracker = grd.CellTag<MPPTrackerConfiguration>();
      var singleConfiguration = grd.RowTag<SingleConfiguration>();
      // Free combinations apply when the tracker's strings are marked free or the inverter allows
      // a free MPP for this row's area.
      bool freieKombi = mppTracker.Data.Strings.IsFree || wrModel.FreeMPPIsAllowed(singleConfiguration.Data.ModuleAreaID);
      // The same list is given to the editing control and to the cell, so the value chosen in the
      // control is valid for the cell.
      control.DataSource = _validatie.ValidCombinations(freieKombi, singleConfiguration.Data.ModuleAreaID);
      (control.EditingControlDataGridView.Rows[control.EditingControlDataGridView.CurrentCell.RowIndex].Cells[tcol.NumberInSeriesVorschlagCol] as DataGridViewComboBoxCell).DataSource = control.DataSource;
      _initLoad = false;
      return;
    }
    /// <summary>
    /// ControlBeingEdited
    /// </summary>
    /// <param name="sender">Auslöser</param>
    /// <param name="e">EventArgs</param>
    private void ControlBeingEdited(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      // DataGridView reuses its editing controls across cells, so handlers are attached per edited
      // column, and each is removed before being added to avoid duplicates.
      if (!(e.Control is ComboBox))
      {
        return;
      }
      var control = e.Control as ComboBox;
      var grid = sender as DataGridView;
      var tcol = GetMppTableKonfig();
      if (control != null && grid.CurrentCell.ColumnIndex == tcol.NumberInSeriesVorschlagCol)
      {
        control.DropDown -= DrawMyTimerDropEvent;
        control.DropDown += DrawMyTimerDropEvent;
        control.SelectedValueChanged -= NewANumberInSeriesSelected;
        control.SelectedValueChanged += NewANumberInSeriesSelected;
      }
      if (control != null && grid.CurrentCell.ColumnIndex == tcol.ModuleAreaIDCol)
      {
        control.SelectedIndexChanged -= Grid_CellValueChanged;
        control.SelectedIndexChanged += Grid_CellValueChanged;
      }
      if (control != null && grid.CurrentCell.ColumnIndex == tcol.PO_TypCol)
      {
        // A combo reused from the suggestion or area column may still carry those handlers, so
        // they are removed before the optimizer handler is added.
        control.SelectedValueChanged -= NewANumberInSeriesSelected;
        control.SelectedIndexChanged -= Grid_CellValueChanged;
        control.SelectedIndexChanged += fProducts_CellValueChanged;
      }
      if (control != null && grid.CurrentCell.ColumnIndex == tcol.StringCombo)
      {
        control.SelectedIndexChanged -= StringCombo_CellValueChanged;
        control.SelectedIndexChanged += StringCombo_CellValueChanged;
      }
    }
    /// <summary>
    /// NewANumberInSeriesSelected
    /// </summary>
    /// <param name="sender">Auslöser</param>
    /// <param name="e">EventArgs</param>
    private void NewANumberInSeriesSelected(object sender, EventArgs e)
    {
      // IsNothing filters out events from code, unfocused or disposed controls and empty
      // selections.
      if (IsNothing(sender)) return;
      var control = (DataGridViewComboBoxEditingControl)sender;
      var tcol = GetMppTableKonfig();
      if (control.EditingControlDataGridView.CurrentCell.ColumnIndex != tcol.NumberInSeriesVorschlagCol) // wird für Graesser und KomVorgabe-Grid nicht bedient
      {
        return;
      }
      if (control.SelectedItem == null)
      {
        return;
      }
      GridKonfig grd = new GridKonfig(control.EditingControlDataGridView, tcol.NumberInSeriesVorschlagCol, control.EditingControlDataGridView.CurrentCell.RowIndex);
      WrModel wrModel = grd.GridTag<WrModel>();
      var mppTracker = grd.CellTag<MPPTrackerConfiguration>();
      var singleConfiguration = grd.RowTag<SingleConfiguration>();
      if(grd.Column.Index != tcol.NumberInSeriesVorschlagCol)
      {
        return;
      }
      string strang = control.SelectedItem.ToString(); // muß unter der comboevent bleiben cr
      // Unlike DrawMyTimerDropEvent, this call uses only the inverter's permission for the row's
      // area, not the tracker's IsFree flag.
      bool freieKombi = wrModel.FreeMPPIsAllowed(singleConfiguration.Data.ModuleAreaID);
      // SetStrang returns true when the chosen combination is applied. Only then are the rows
      // redrawn, the validation reloaded and the container rebuilt with true.
      if (singleConfiguration.SetStrang(strang, freieKombi))
      {
        rebuildTHeGrid();
        _verschaltung.LoadPruefung();
        _verschaltung.RebuildGridViewAndFireChangedVerschaltung(true);
      }
    }

    /// <summary>
    /// Aktualisiert gesamtes Grid
    /// </summary>
    private void rebuildTHeGrid()
    {
      // Redraws cells from the model without triggering the change handlers.
      _initLoad = true;
      MPPTableKonfig tcol = GetMppTableKonfig();
      if (_wrModel.WithPolyStringConnection)
      {
        for (int i = 0; i < theMpp.Data.Strings.Count; i++)
        {
          SingleConfiguration sc = theMpp.Data.Strings[i];
          RowFormat(_wrModel, i, tcol, theMpp, sc);
        }
      }
      else
      {
        // Without poly-string connection, only row 0's count, series and text cells are rewritten
        // instead of reformatting the row.
        Rows[0].Cells[tcol.StringCountCol].Value = theMpp.Data.Strings[0].Data.Strings;
        Rows[0].Cells[tcol.NumberInSeriesCol].Value = theMpp.Data.Strings[0].Data.NumberInSeries;
        if (tcol.RS_StrangTextCol >= 0)
        {
          ConfigureCell(Rows[0].Cells[tcol.RS_StrangTextCol], GetStrangText(theMpp.Data.Strings[0].Data.Strings));
        }
      }
      _initLoad = false;
    }
    /// <summary>
    /// Grid_CellValueChanged
    /// </summary>
    /// <param name="sender">Auslöser</param>
    /// <param name="e">EventArgs</param>
    private void Grid_CellValueChanged(object sender, EventArgs e)
    {
      // Handles the area combo; the column check below ignores other combos that share this
      // handler.
      if (IsNothing(sender)) return;
      var control = (DataGridViewComboBoxEditingControl)sender;
      var tcol = GetMppTableKonfig();
      DataGridView grid = control.EditingControlDataGridView;
      if (grid.CurrentCell.ColumnIndex != tcol.ModuleAreaIDCol)
      {
        return;
      }
      WrModel wrModel = grid.Tag as WrModel;

      // The selected index maps to the area in thatAreaList, which must have the same order as the
      // combo items.
      var value = thatAreaList[control.SelectedIndex].Data.Id;
      // Model changes happen under the autosave lock, so code locking the same object cannot run
      // in between; a return inside the block still releases the lock.
      lock (SerializationManager.AutosaveLockObject)
      {
        GridKonfig grd = new GridKonfig(control.EditingControlDataGridView, tcol.ModuleAreaIDCol, grid.CurrentCell.RowIndex);
        var singleConfiguration = grd.RowTag<SingleConfiguration>();
        var mppTracker = grd.CellTag<MPPTrackerConfiguration>();

        // Without poly-string connection, nothing changes when the tracker has no strings or the
        // area is already selected; poly-string rows also return when the area is unchanged.
        if (!wrModel.WithPolyStringConnection)
        {
          if (theMpp.Data.Strings.Count == 0)
          {
            return;
          }
          if (singleConfiguration.Data.ModuleAreaID == value)
          {
            return;
          }
        }
        else
        {
          if (singleConfiguration.Data.ModuleAreaID == value)
          {
            return;
          }
          singleConfiguration.Data.ModuleAreaID = value;
        }
        // String ModulArea
        singleConfiguration.Data.ModuleAreaID = value;
        // Optimizer ModulArea
        if (_wrModel.WithPowerOptimizerProduct && singleConfiguration.Data.PowerOptimizer != null)
        {
          // The optimizer follows the string into the new area.
          singleConfiguration.Data.PowerOptimizer.Data.ModuleAreaID = singleConfiguration.Data.ModuleAreaID;
        }
        wrModel.AngleichenMppListe(null);
      }
      // The rebuild runs after the lock is released.
      _verschaltung.RebuildGridViewAndFireChangedVerschaltung(false);
    }

    /// <summary>
    /// IsNothing
    /// </summary>
    /// <param name="sender">Auslöser</param>
    /// <returns>ist das Event wert
    /// </returns>
    private bool IsNothing(object sender)
    {
      // Returns true when the event should be ignored. The checks run in this order: code-driven
      // load, control without focus, sender not a combo editing control, disposed control, no
      // selected item.
      if (_initLoad)
      {
        return true;
      }
      if (sender is Control && !(sender as Control).Focused)
      {
        return true;
      }
      if (!(sender is DataGridViewComboBoxEditingControl))
      {
        return true;
      }
      var control = (DataGridViewComboBoxEditingControl)sender;
      if (control.IsDisposed)
      {
        return true;
      }
      if (control.SelectedItem == null)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// fProducts_CellValueChanged
    /// </summary>
    /// <param name="sender">Auslöser</param>
    /// <param name="e">EventArgs</param>
    private void fProducts_CellValueChanged(object sender, EventArgs e)
    {
      if (IsNothing(sender)) return;
      var control = (DataGridViewComboBoxEditingControl)sender;
      var tcol = GetMppTableKonfig();
      DataGridView grid = control.EditingControlDataGridView;
      if (grid.CurrentCell.ColumnIndex != tcol.PO_TypCol)
      {
        return;
      }
      GridKonfig grd = new GridKonfig(control.EditingControlDataGridView, tcol.PO_TypCol, grid.CurrentCell.RowIndex);
      var singleConfiguration = grd.RowTag<SingleConfiguration>();

      // Index 0 is the "no optimizer" entry; any higher index selects the product at the same
      // position in isFuturistDbEntryForGrid.
      if (control.SelectedIndex > 0)
      {
        DdItem selectedProductPowerOptimizer = isFuturistDbEntryForGrid[control.SelectedIndex];
        var getDbEntriesService = new GetDbEntriesService();
        var installedProduct = getDbEntriesService.GetDbEntry<ProductsPowerOptimizer>(selectedProductPowerOptimizer.Id, selectedProductPowerOptimizer.Version);
        // If the product is not in the database, the model stays unchanged, and the rebuild
        // redraws the grid from it.
        if (installedProduct == null)
        {
          _log.Error(string.Format("The used PowerOptimizer with id: {0} and version: {1} not found in the database.", selectedProductPowerOptimizer.Id, selectedProductPowerOptimizer.Version));
          _verschaltung.RebuildGridViewAndFireChangedVerschaltung(false);
          return;
        }
        singleConfiguration.Data.PowerOptimizer.ProductPowerOptimizer = installedProduct;
      }
      else
      {
        // Only the product is cleared; the PowerOptimizer object on the configuration remains.
        singleConfiguration.Data.PowerOptimizer.ProductPowerOptimizer = null;
      }
      _verschaltung.RebuildGridViewAndFireChangedVerschaltung(false);
    }

    /// <summary>
    /// StringCombo_CellValueChanged
    /// </summary>
    /// <param name="sender">Auslöser</param>
    /// <param name="e">EventArgs</param>
    private void StringCombo_CellValueChanged(object sender, EventArgs e)
    {
      if (IsNothing(sender)) return;
      var control = (DataGridViewComboBoxEditingControl)sender;
      var tcol = GetMppTableKonfig();
      DataGridView grid = control.EditingControlDataGridView;
      if (grid.CurrentCell.ColumnIndex != tcol.StringCombo)
      {
        return;
      }
      GridKonfig grd = new GridKonfig(control.EditingControlDataGridView, tcol.StringCombo, grid.CurrentCell.RowIndex);
      var mppTracker = grd.CellTag<MPPTrackerConfiguration>();
      (mppTracker.Data.Strings[grid.CurrentCell.RowIndex]).Data.StrangNr = control.SelectedIndex;
      _verschaltung.RebuildGridViewAndFireChangedVerschaltung(false);
    }

    /// <summary>
    /// CountdownTimer_Tick nach Ablauf des Sichtbarkeitstimers wird die Prüfspalte hier wieder eingeblendet
    /// </summary>
    /// <param name="sender">Auslöser</param>
    /// <param name="e">EventArgs</param>
    private void CountdownTimer_Tick(object sender, System.EventArgs e)
    {
      // The timer fires once: it is stopped, detached and disposed on its first tick, so the next
      // accepted edit creates a new one.
      if (_countdownTimer != null)
      {
        _countdownTimer.Stop();
        _countdownTimer.Tick -= new System.EventHandler(this.CountdownTimer_Tick);
        _countdownTimer.Dispose();
        _countdownTimer = null;
      }
      // Revalidation and rebuild run once per timer, after the interval.
      _verschaltung.LoadPruefung();
      _verschaltung.RebuildGridViewAndFireChangedVerschaltung(true);
    }

    /// <summary>
    /// MpptGrid_CellValueChanged
    /// </summary>
    /// <param name="sender">Auslöser</param>
    /// <param name="e">DataGridViewCellEventArgs</param>
    private void MpptGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      if (_initLoad)
      {
        return;
      }
      MPPTableKonfig tcol = GetMppTableKonfig();
      // Only the string count and modules-in-series cells, plain or optimizer, are handled here.
      if (e.ColumnIndex != tcol.StringCountCol && e.ColumnIndex != tcol.NumberInSeriesCol && e.ColumnIndex != tcol.PO_StringCountCol && e.ColumnIndex != tcol.PO_NumberInSeriesCol)
      {
        return;
      }

      bool isStringCountCol = e.ColumnIndex == tcol.StringCountCol || e.ColumnIndex == tcol.PO_StringCountCol;
      bool isPowerOptimizerColumn = e.ColumnIndex == tcol.PO_NumberInSeriesCol || e.ColumnIndex == tcol.PO_StringCountCol;

      GridKonfig grd = new GridKonfig(sender, e.ColumnIndex, e.RowIndex);
      var mppTracker = grd.CellTag<MPPTrackerConfiguration>();
      var singleConfiguration = grd.RowTag<SingleConfiguration>();

      if (isPowerOptimizerColumn)
      {
        // For optimizer columns, the edit applies to the optimizer's own configuration instead of
        // the string's.
        singleConfiguration = singleConfiguration.Data.PowerOptimizer;
      }
      bool freeCombi = _wrModel.FreeMPPIsAllowed(singleConfiguration.Data.ModuleAreaID);
      // NewWert applies the cell value to the count or the series number and returns whether it
      // was accepted.
      if (singleConfiguration.NewWert(isStringCountCol, grd.Value, freeCombi))
      {
        if (tcol.RS_StrangTextCol >= 0)
        {
          if (!isPowerOptimizerColumn)
          {
            // The string text is updated only for string columns, since it describes the string
            // count.
            ConfigureCell(grd.Row.Cells[tcol.RS_StrangTextCol], GetStrangText(singleConfiguration.Data.Strings));
          }
        }
        // An accepted edit starts the revalidation timer unless one is already pending.
        if (_countdownTimer == null)
        {
          _countdownTimer = new Timer();
          _countdownTimer.Interval = statCountdownInterval;
          _countdownTimer.Tick += new System.EventHandler(this.CountdownTimer_Tick);
          _countdownTimer.Start();
        }
      }
      else
      {
        // A rejected value is replaced by the value the model still holds.
        grd.Cell.Value = isStringCountCol ? singleConfiguration.Data.Strings : singleConfiguration.Data.NumberInSeries;
      }
    }

    /// <summary>
    /// thisGrid_CellMouseClick
    /// </summary>
    /// <param name="sender">Auslöser</param>
    /// <param name="e">DataGridViewCellMouseEventArgs</param>
    private void thisGrid_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
    {
      GridKonfig grd = new GridKonfig(sender, e.ColumnIndex, e.RowIndex);
      MPPTableKonfig tcol = GetMppTableKonfig();
      var sStrangT = grd.RowTag<SingleConfiguration>();
      // A click on the info image opens the row's optimizer product in a read-only view.
      if (tcol.PO_Info == e.ColumnIndex && sStrangT.HasPowerOptimizer)
      {
        DataServices_PowerOptimizer_Click(sStrangT);
      }
      if (tcol.ZeileLoeschenCol != e.ColumnIndex)
      {
        return;
      }
      // Deletes the row's configuration from the tracker; the rebuild then recreates the grid from
      // the model.
      theMpp.Data.Strings.DeleteString(sStrangT);
      _verschaltung.RebuildGridViewAndFireChangedVerschaltung(false);
    }

    /// <summary>
    /// thisGrid_CellMouseEnter
    /// </summary>
    /// <param name="sender">Auslöser</param>
    /// <param name="e">DataGridViewCellEventArgs</param>
    private void thisGrid_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
    {
      GridKonfig grd = new GridKonfig(sender, e.ColumnIndex, e.RowIndex);
      MPPTableKonfig tcol = GetMppTableKonfig();
      var sStrangT = grd.RowTag<SingleConfiguration>();
      if (tcol.PO_NumberInSeriesCol == e.ColumnIndex || tcol.PO_StringCountCol == e.ColumnIndex)
      {
        // Optimizer count cells can be edited only on rows with an optimizer whose row is not
        // read-only, and their selection color matches the row background.
        grd.Cell.ReadOnly = !(sStrangT.HasPowerOptimizer) || grd.Row.ReadOnly;
        grd.Cell.Style.SelectionBackColor = grd.Row.InheritedStyle.BackColor;
      }
    }

    /// <summary>
    /// DataServices_PowerOptimizer_Click
    /// </summary>
    /// <param name="sStrang">Strangkonfiguration</param>
    private void DataServices_PowerOptimizer_Click(SingleConfiguration sStrang)
    {
      // Nothing opens for rows without an optimizer.
      if (sStrang.HasPowerOptimizer)
      {
        _openDbEntryDatabank.OpenDbEntryViewReadOnly(sStrang.Data.PowerOptimizer.ProductPowerOptimizer, childViewOwnerHandle);
        return;
      }
      return;
    }

    /// <summary>
    /// Spaltenkonfig zusammenstellen
    /// </summary>
    /// <returns>Spaltenkonfig</returns>
    private MPPTableKonfig GetMppTableKonfig()
    {
      // The string combo replaces the count and text columns when a poly-string inverter has its
      // strings in series; each later column moves one place to the left.
      bool strangCombo = (_wrModel.WithPolyStringConnection && theMpp.Data.Strings.StringsInSeries); // als combo wenn strings in series
      int strangAnzahlZusatzFelder = strangCombo ? 1 : 0;
      int offset = 6 - strangAnzahlZusatzFelder;
      // These indices must match the column order in LoadGrid, and −1 marks a column that does not
      // exist. Example: no optimizer, no combo and one area give validation 0, label 1, count 2,
      // text 3, series 4, label 5, suggestion 6. With an optimizer and no combo, the offset is 6,
      // so the info column is 6 and the optimizer series label is 12.
      MPPTableKonfig tcol = new MPPTableKonfig
      {
        validationCol = 0,
        RS_MPPBezeichnerCol = 1,
        StringCountCol = strangCombo ? -1 : 2,
        StringCombo = !strangCombo ? -1 : 2,
        RS_StrangTextCol = strangCombo ? -1 : 3,
        NumberInSeriesCol = 4 - strangAnzahlZusatzFelder,
        RS_ModuleInReiheCol = 5 - strangAnzahlZusatzFelder,
        NumberInSeriesVorschlagCol = _wrModel.WithPowerOptimizerProduct || strangCombo ? -1 : 6 - strangAnzahlZusatzFelder,
        PO_Info = _wrModel.WithPowerOptimizerProduct ? offset : -1,
        PO_TypCol = _wrModel.WithPowerOptimizerProduct ? offset + 1 : -1,
        PO_TypColLuecke = _wrModel.WithPowerOptimizerProduct ? offset + 2 : -1,
        PO_StringCountCol = _wrModel.WithPowerOptimizerProduct ? offset + 3 : -1,
        PO_RS_StrangTextCol = _wrModel.WithPowerOptimizerProduct ? offset + 4 : -1,
        PO_NumberInSeriesCol = _wrModel.WithPowerOptimizerProduct ? offset + 5 : -1,
        PO_RS_ModuleInReiheCol = _wrModel.WithPowerOptimizerProduct ? offset + 6 : -1,
        LueckeCol = -1,
        ModuleAreaIDCol = -1,
        AlleStraengeInReihe = false,
      };
      if (_wrModel.ConnectedModulAreaIDs.Count > 1)
      {
        // The gap column follows the highest used index, and the area combo comes right after it.
        tcol.LueckeCol = Math.Max(Math.Max(tcol.PO_RS_ModuleInReiheCol, tcol.NumberInSeriesVorschlagCol), tcol.RS_ModuleInReiheCol) + 1;
        tcol.ModuleAreaIDCol = tcol.LueckeCol + 1;
      }
      var deleteCondition = _wrModel.WithPolyStringConnection && theMpp.Data.Strings.Count > 1;
      // The delete column comes after the highest used index, including the area combo, and exists
      // only for poly-string trackers with more than one configuration.
      tcol.ZeileLoeschenCol = deleteCondition ? Math.Max(Math.Max(Math.Max(tcol.ModuleAreaIDCol, tcol.PO_RS_ModuleInReiheCol), tcol.RS_ModuleInReiheCol), tcol.NumberInSeriesVorschlagCol) + 1 : -1;
      // Marks the in-series layout that LoadGrid and DrawMyTimerDropEvent check as
      // AlleStraengeInReihe.
      if (_wrModel.WithPolyStringConnection && theMpp.Data.Strings.StringsInSeries)
      {
        tcol.StringCountCol = -1;
        tcol.RS_StrangTextCol = -1;        
        tcol.AlleStraengeInReihe = true;
      }      
      return tcol;
    }
  }
}
