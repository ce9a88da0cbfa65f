/*
 * Shows one inverter of a wiring setup as a single editable grid row and turns edits in that row
 * into changes on the inverter model. LoadGrid must run first: it stores the model, its module
 * areas, the validation and the shared container, builds eleven columns whose indices go into a
 * WrTableKonfig kept in the grid Tag, fills the row and hooks the event handlers. The row carries
 * the WrModel in its Tag and a WrController in its default style Tag, and the handlers read both
 * back through GridKonfig. Choosing a company or inverter, editing the quantity, or clicking the
 * copy, delete or database icons goes through the controller or the connection list, and then the
 * container is asked to reload or re-check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Logger;
using QuareTix.PV.Main;
using QuareTix.PV.Main.DB;
using QuareTix.PV.Main.Inverter;
using Newtonsoft.Json;
using Properties = BravoMex.Infrastructure.Resources.Properties.Resources;
using System.Windows.Forms;
using System.Drawing;
using BravoMex.Infrastructure.Common.GUI;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.CalculationModule;
using BravoMex.PV.Tools.InverterConfiguration;

namespace BravoMex.PV.GUI.Inverter
{
    public class WrGrid : StandardGrid
    {
        /// <summary>
        /// True while LoadGrid fills the cells, so the CellValueChanged handlers ignore the values
        /// it sets itself.
        /// </summary>
        private bool _isDataLoading;

        /// <summary>
        /// Connection list this inverter belongs to; copy adds to it, delete removes from it, and
        /// its count decides whether a delete column is offered.
        /// </summary>
        private WRVerschaltung _wrVerschaltungen;
        /// <summary>
        /// Module areas connected to this inverter; they feed the check results, the power figure
        /// and every NewInverter call.
        /// </summary>
        private ModuleAreaList _areas;
        /// <summary>
        /// Shared container that rebuilds the tables and holds the company and inverter dropdown
        /// lists; most edits end with LoadTable and ChangedVerschaltung on it.
        /// </summary>
        private IVerschaltungsContainer _verschaltungsContainer;
        private ValidationWr _validationInverter;

        /// <summary>
        /// Set once per type by the static constructor.
        /// </summary>
        private static IAlsavexLogger _logger;

        /// <summary>
        /// Constructor, der Verschaltungs-Dto übergeben wird
        /// </summary>
        public WrGrid(WRVerschaltungen verschalt, ModuleAreaList area) : base(verschalt, area)
        {

        }

        /// <summary>
        /// Wechselrichter-Modell des IWrUserControl für die Spalte 'Prüfung'
        /// </summary>
        public WrModel WrModel { get; set; }

        /// <summary>
        /// Holt anhand der letzten Spalte die Konfig der restlichen Spalten je nach Anzahl von Wr
        /// </summary>
        private WrTableKonfig WrKonfigByColumns(WRVerschaltung c)
        {
            // Fixed positions match the order in which LoadGrid adds its columns; index 6 is the
            // zero-width column and is never used here.
            var konfig = new WrTableKonfig
            {
                PruefungCol = 0,
                HaeufigkeitCol = 1,
                MalCol = 2,
                HerstellerCol = 3,
                WrAnzeigenCol = 4,
                WrCol = 5,
                DbEditCol = 7
            };

            var hasMoreThanOneWr = c.Count > 1;

            // Copy sits at 3 + 5 = 8; delete at 9 only when the list holds two or more inverters,
            // otherwise -1 so no click can match it; power at 8 + 2 = 10, the last column.
            konfig.WrCopyCol = konfig.HerstellerCol + 5;
            konfig.WrDeleteCol = hasMoreThanOneWr ? konfig.HerstellerCol + 6 : -1;

            konfig.WrPowerCol = konfig.WrCopyCol + 2;

            return konfig;
        }

        /// <summary>
        /// CellValueChanged event
        /// </summary>
        private void WrGrid_CellValueChanged(object c, DataGridViewCellEventArgs e)
        {
            // Values written by LoadGrid itself must not start a reload.
            if (_isDataLoading) { return; }

            var config = new GridKonfig(c, e);
            var konfig = config.GridTag<WrTableKonfig>();
            var model = config.RowTag<WrModel>();

            // The wait cursor is set only for the two columns that load data; the end of the
            // method puts back the default cursor.
            if (e.ColumnIndex == konfig.WrCol || e.ColumnIndex == konfig.HerstellerCol) { Cursor = AlsavexCursors.GardazoCursors.WaitCursor; }

            // If a new inverter was selected from the comboBox
            if (e.ColumnIndex == konfig.WrCol)
            {
                // An empty value means no inverter is selected, so there is nothing to load.
                if (config.Value == "") { return; }

                var dbService = new GetDbEntriesService();
                var dd = config.Value;
                // The combo value packs the inverter id and its database version into one string,
                // which is split here to fetch that exact version.
                var inverterId = DdItem.SeparateId(dd);

                var dbEntry = dbService.GetDbEntry<ProductsPVInverter>(inverterId, DdItem.SeparateVersion(dd));
                if (dbEntry == null)
                {
                    _logger.Error($"Inverter Id '{inverterId}' could not be loaded from database version '{DdItem.SeparateVersion(dd)}'!");
                    return;
                }

                // The project's default power optimizer is passed to NewInverter together with the
                // new inverter.
                var maxPvBetar = ProjectController.GetDefaultProduct<ProductsPowerOptimizer>();

                // The row's WrController, stored in the row style Tag by LoadGrid, swaps the
                // inverter on the model.
                config.RowStyleTag<WrController>().NewInverter(dbEntry, maxPvBetar, _areas);

                // Rebuilding the table recreates this grid with the new inverter;
                // ChangedVerschaltung then signals the changed wiring.
                _verschaltungsContainer.LoadTable();
                _verschaltungsContainer.ChangedVerschaltung();
            }

            if (e.ColumnIndex == konfig.HerstellerCol)
            {
                // RefreshWrComboBox returns false when the chosen company yields no inverter, so
                // the table is rebuilt from the model and the user is told why.
                if (!RefreshWrComboBox(config, konfig))
                {
                    _verschaltungsContainer.LoadTable();
                    _verschaltungsContainer.ChangedVerschaltung();
                    // With several areas the message is formatted with the area count minus one;
                    // with a single area a general load-failed text is shown instead.
                    if (_areas.Count > 1)
                        MessageBox.Show(string.Format(Properties.RS_NichtGenugMPP, _areas.Count - 1), Properties.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(Properties.RS_DerDatensatzKonnteNichtGeladenWerden + AlsavexConstChars.Unix +
                                        Properties.RS_DieAuswahllisteWurdeAktualisiert, Properties.RS_Fehler,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }


            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Refreshes the inverter-combobox if the producer is changed
        /// </summary>
        private bool RefreshWrComboBox(GridKonfig config, WrTableKonfig konfig)
        {
            // The inverter combo cell in the same row gets its list replaced by the new company's
            // inverters.
            var cell = config.Row.Cells[konfig.WrCol] as DataGridViewComboBoxCell;
            var model = config.RowTag<WrModel>();
            var id = DdItem.SeparateId(config.Value);

            // AddWRCompany fills NameListForWRCompany for this company id, which is read on the
            // next line.
            _verschaltungsContainer.AddWRCompany(id, _areas);
            var names = _verschaltungsContainer.NameListForWRCompany[id];
            cell.DataSource = names;
            // No inverters for this company: the combo list is left empty and the caller handles
            // the error.
            if (names.Count == 0) { return false; }

            if (_verschaltungsContainer.NameListForWRCompany[id].Count != 0)
            {
                // Setting the value to the first inverter's id-plus-version raises
                // CellValueChanged again for the inverter column, so that inverter is loaded at
                // once by WrGrid_CellValueChanged.
                cell.Value = _verschaltungsContainer.NameListForWRCompany[id][0].IdPlusVersion;
                return true;
            }

            cell.Value = DdItem.MakeIdPlusVersion(id, DdItem.SeparateVersion(config.Value).ToInt());
            return false;
        }

        private void CellMouseClickEvent(object c, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks and clicks on the quantity, company or inverter columns match none of
            // the checks below and do nothing.
            var konfig = new GridKonfig(c, e.ColumnIndex, e.RowIndex);
            var gridKonfig = konfig.GridTag<WrTableKonfig>();
            var col = e.ColumnIndex;
            var model = konfig.RowTag<WrModel>();
            var wrController = konfig.RowStyleTag<WrController>();

            //Wechselrichter Datenblatt öffnen
            if (col == gridKonfig.WrAnzeigenCol)
            {
                // Opens the data sheet of the inverter currently on the model.
                var db = new DatabaseWrapper();
                db.Description(model.Data.Inverter.Data.DbInverter);
            }
            if (col == gridKonfig.DbEditCol)
            {
                // The current id and version are kept so that only a really different choice
                // replaces the inverter.
                var idOrg = model.Data.Inverter.Data.DbInverter.Id;
                var versionOrg = model.Data.Inverter.Data.DbInverter.Version;

                var winModel = new DbProductListWindowModel(model.Data.Inverter.Data.DbInverter, _areas, model.WithPolyStringConnection);
                var openDbProductListMessage = new DialogOpenDbProductListMessage<DbProductListWindowModel>(winModel, true);

                // The product list window is opened through the application messenger; its choice
                // is read from winModel.SelectedProduct afterwards.
                MessengerService.ApplicationMessenger.Send(openDbProductListMessage);

                if (winModel.SelectedProduct != null)
                {
                    // The check amounts to a different id or a different version; picking the same
                    // entry again keeps the model as it is.
                    if ((winModel.SelectedProduct.Id != idOrg) || ((winModel.SelectedProduct.Id == idOrg) && winModel.SelectedProduct.Version != versionOrg))
                    {
                        if (winModel.SelectedProduct is ProductsPVInverter)
                            wrController.NewInverter(winModel.SelectedProduct as ProductsPVInverter,
                                ProjectController.GetDefaultProduct<ProductsPowerOptimizer>(), _areas);
                    }
                }
            }

            if (col == gridKonfig.WrCopyCol) { wrController.Copy(_wrVerschaltungen); }
            // WrDeleteCol is -1 when only one inverter exists, so the last inverter cannot be
            // removed from here.
            if (col == gridKonfig.WrDeleteCol) { _wrVerschaltungen.Remove(model); }

            // The table is rebuilt after every database edit click, even when nothing was chosen,
            // because copy and delete change the number of rows.
            if (col == gridKonfig.WrDeleteCol || col == gridKonfig.WrCopyCol || col == gridKonfig.DbEditCol)
            {
                _verschaltungsContainer.LoadTable();
                _verschaltungsContainer.ChangedVerschaltung();
            }
        }

        /// <summary>
        /// Änderung der Anzahl der WR
        /// </summary>
        private void WrGrid_CellValueChanged2(object c, DataGridViewCellEventArgs e)
        {
            if (_isDataLoading) { return; }

            var konfig = new GridKonfig(c, e.ColumnIndex, e.RowIndex);
            // Both value-changed handlers fire for every cell; this one handles only the quantity
            // column.
            if (e.ColumnIndex != konfig.GridTag<WrTableKonfig>().HaeufigkeitCol) { return; }

            // NewHaeufigkeit reports whether the controller accepted the entered quantity; on an
            // empty or rejected entry the cell is reset to the model's quantity from the cell Tag
            // set in LoadGrid.
            if (string.IsNullOrEmpty(konfig.Value) || !konfig.RowStyleTag<WrController>().NewHaeufigkeit(konfig.Value))
            {
                konfig.Cell.Value = konfig.CellTag<WrModel>().Data.Quantity;
                return;
            }

            var model = konfig.RowTag<WrModel>();

            // The quantity changes the total power, so the change is signalled and the check
            // column is recomputed.
            _verschaltungsContainer.ChangedVerschaltung();

            _verschaltungsContainer.LoadPruefung();
        }

        /// <summary>
        /// Ladet die Prüfungsspalte mit Hilfe von WRValidation
        /// </summary>
        public void LoadPruefung()
        {
            var projectModel = ProjectController.ProjectModel;

            var calcPvModuleTemperatures = new NecTemperatures(projectModel);

            var pvModuleGrenzen = projectModel.AllInverterModel.Verschaltungsgrenzen;

            // One result per area keyed by the area id; Dictionary.Add throws if two areas share
            // an id.
            var calcPruefstellenResults = new Dictionary<Guid, PruefstellenResultsDTO>();

            foreach (var area in _areas)
            {

                var pvModuleModel = area.Data.PvModuleModel;

                // Every area gets the same project voltage limits and NEC temperatures; only the
                // mounting situation and the PV module differ per area.
                var pruefstellenDto = new PruefstellenDTO
                {
                    Einbausituation = area.UsedEinbausituation,
                    PvModuleModel = pvModuleModel,
                    GLeer = pvModuleGrenzen.GLeerU.Value,
                    GMax = pvModuleGrenzen.GMaxMppU.Value,
                    GMin = pvModuleGrenzen.GMinMppU.Value,
                    TLeer = calcPvModuleTemperatures.TLeerlauf,
                    TMax = calcPvModuleTemperatures.TMax,
                    TMin = calcPvModuleTemperatures.TMin
                };

                calcPruefstellenResults.Add(area.Data.Id, CalculatePruefstellen.Instance.Calculate(pruefstellenDto));
            }

            // Cell 0 is the check column; ImageTyp turns the green and orange verdicts into the
            // status image.
            Rows[0].Cells[0].Value = ImageTyp(_validationInverter.IsWrGreen(projectModel, calcPruefstellenResults), _validationInverter.IsWrOrange(projectModel, calcPruefstellenResults));
        }

        /// <summary>
        /// Lädt die Mastertabelle
        /// </summary>
        public void LoadGrid(WrModel wrModelObj, WRVerschaltung wrVerschaltung, IVerschaltungsContainer verschaltungsContainer)
        {
            WrModel = wrModelObj;
            _wrVerschaltungen = wrVerschaltung;
            _verschaltungsContainer = verschaltungsContainer;

            var projectModel = ProjectController.ProjectModel;
            var inverter = WrModel.Data.Inverter.Data.DbInverter;

            var company = inverter.Company;

            // Resolves the module areas from the IDs connected to this inverter.
            _areas = areaList.AreaList(WrModel.ConnectedModulAreaIDs);

            _validationInverter = ValidationFactory.GetValidationWr(wrModelObj, _areas, projectModel);

            // Raised before the handlers are attached and before any cell is filled, and cleared
            // only at the end of loading.
            _isDataLoading = true;
            var konfig = WrKonfigByColumns(wrVerschaltung);
            // Handlers fetch the column positions from this Tag through GridKonfig.GridTag.
            Tag = konfig;

            CellValueChanged += WrGrid_CellValueChanged;
            CellMouseClick += CellMouseClickEvent;
            CellValueChanged += WrGrid_CellValueChanged2;

            Columns.Add(NewColumn(true, BreiteBildSpalte, true));
            var mpp = NewColumn(false, 30, false);
            mpp.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Columns.Add(mpp);
            Columns.Add(NewColumn(true, 14, false));

            // The inverter's own company must be in the company dropdown list, otherwise the combo
            // could not show the current value.
            if (!_verschaltungsContainer.WRCompanyList.Any(c => c.Id == company.Id))
            {
                var newDdItem = new DdItem();

                if (string.IsNullOrEmpty(company.Name))
                {
                    // A company without a name is loaded from the database (version -1) to get its
                    // display data; if that fails, loading stops here.
                    var company2 = new GetDbEntriesService().GetDbEntry<Company>(company.Id, -1);
                    if (company2 == null)
                    {
                        _logger.Error($"Company Id '{company.Id}' could not be loaded from database version '{company.Version}'!");
                        return;
                    }

                    newDdItem = DdItem.ConvertFromDbEntryMinimal(company2);
                }
                else
                {
                    newDdItem = DdItem.ConvertFromDbEntryMinimal(company);
                }

                verschaltungsContainer.WRCompanyList.Add(newDdItem);
            }

            var hersteller = NewColumn(150, 200, verschaltungsContainer.WRCompanyList);
            var companyColumn = hersteller.CellTemplate as DataGridViewComboBoxCell;
            // Company combo shows the name and stores the company id, which RefreshWrComboBox
            // later reads back as config.Value.
            companyColumn.DisplayMember = "Name";
            companyColumn.ValueMember = "Id";
            Columns.Add(hersteller);

            Columns.Add(NewColumn(true, 30, true));

            // Ensures the inverter list for the current company is loaded before it is read.
            verschaltungsContainer.AddWRCompany(inverter.CompanyId, _areas);
            var namesForCompany = GetNamesForCompany(verschaltungsContainer, inverter);

            hersteller = NewColumn(150, 200, namesForCompany);
            // Shown when the inverter combo holds no value, for instance when the current inverter
            // is missing from the list.
            hersteller.DefaultCellStyle.NullValue = "---" + Properties.RS_KeinEintrag + "---";
            Columns.Add(hersteller);
            var inverterNames = hersteller.CellTemplate as DataGridViewComboBoxCell;
            inverterNames.DisplayMember = "Name";
            // The inverter combo stores id plus version so different versions of one product stay
            // distinct.
            inverterNames.ValueMember = "IdPlusVersion";

            Columns.Add(NewColumn(true, 0, false));

            Columns.Add(NewColumn(true, 30, true));
            Columns.Add(NewColumn(true, 30, true));
            Columns.Add(NewColumn(true, 30, true));
            Columns.Add(NewColumn(false, 0, false));

            // The grid always holds exactly one row, the inverter of WrModel.
            Rows.Clear();
            RowCount = 1;
            var row = Rows[0];
            row.Tag = WrModel;

            var bgColor = Color.FromArgb(243, 248, 252);
            var fontColor = Color.FromArgb(41, 105, 163);

            row.DefaultCellStyle.BackColor = bgColor;
            row.DefaultCellStyle.ForeColor = fontColor;
            row.DefaultCellStyle.Font = GuiConfig.Instance.AlsavexFont;
            // Selection colors equal the normal colors, so a selected row looks unchanged.
            row.DefaultCellStyle.SelectionForeColor = row.DefaultCellStyle.ForeColor;
            row.DefaultCellStyle.SelectionBackColor = row.DefaultCellStyle.BackColor;
            // The WrController kept here is what the handlers fetch with RowStyleTag to change the
            // model.
            row.DefaultCellStyle.Tag = new WrController(WrModel);

            #region Table Pruefung


            // Same per-area check calculation as in LoadPruefung, done here to fill the first cell
            // while loading.
            var pvModuleGrenzen = projectModel.AllInverterModel.Verschaltungsgrenzen;

            var calcTemperature = new NecTemperatures(projectModel);

            var calcPruefstellenResults = new Dictionary<Guid, PruefstellenResultsDTO>();

            foreach (var area in _areas)
            {

                var pvModuleModel = area.Data.PvModuleModel;

                var pruefstellenDto = new PruefstellenDTO
                {
                    Einbausituation = area.UsedEinbausituation,
                    PvModuleModel = pvModuleModel,
                    GLeer = pvModuleGrenzen.GLeerU.Value,
                    GMax = pvModuleGrenzen.GMaxMppU.Value,
                    GMin = pvModuleGrenzen.GMinMppU.Value,
                    TLeer = calcTemperature.TLeerlauf,
                    TMax = calcTemperature.TMax,
                    TMin = calcTemperature.TMin
                };

                calcPruefstellenResults.Add(area.Data.Id, CalculatePruefstellen.Instance.Calculate(pruefstellenDto));
            }

            ConfigureCell(row.Cells[konfig.PruefungCol], ImageTyp(_validationInverter.IsWrGreen(projectModel, calcPruefstellenResults), _validationInverter.IsWrOrange(projectModel, calcPruefstellenResults)), WrModel.Data.InverterConfigurationGuid, 1);
            row.Cells[konfig.PruefungCol].ToolTipText = Properties.RS_Anlage_prüfen;

            #endregion

            // The WrModel in the cell Tag lets WrGrid_CellValueChanged2 restore the quantity after
            // a rejected entry.
            ConfigureCell(row.Cells[konfig.HaeufigkeitCol], WrModel.Data.Quantity, tag2: WrModel);
            ConfigureCellAlign(row.Cells[konfig.MalCol], "x", 1);
            ConfigureCell(row.Cells[konfig.HerstellerCol], WrModel.Data.Inverter.Data.DbInverter.CompanyId);
            ConfigureCellAlign(row.Cells[konfig.WrAnzeigenCol], Images.meldungen_info, 2);
            row.Cells[konfig.WrAnzeigenCol].ToolTipText = Properties.RS_Wechselrichter_anzeigen;
            var name = DdItem.MakeIdPlusVersion(WrModel.Data.Inverter.Data.DbInverter.Id, WrModel.Data.Inverter.Data.DbInverter.Version);

            // The inverter value is set only when the list holds that id and version; otherwise
            // the combo shows the no-entry text.
            if (namesForCompany.Any(c => c.IdPlusVersion == name))
            {
                ConfigureCell(row.Cells[konfig.WrCol], name);
            }
            ConfigureCellAlign(row.Cells[konfig.DbEditCol], Images.bearbeiten, 0);
            row.Cells[konfig.DbEditCol].ToolTipText = Properties.RS_Wechselrichter_auswählen;
            // WrCopyCol is always 8 from WrKonfigByColumns; WrDeleteCol is -1 with a single
            // inverter, and then column 9 stays empty.
            if (konfig.WrCopyCol != -1)
            {
                ConfigureCellAlign(row.Cells[konfig.WrCopyCol], Images.kopieren, 0);
                row.Cells[konfig.WrCopyCol].ToolTipText = Properties.RS_Wechselrichter_duplizieren;
            }
            if (konfig.WrDeleteCol != -1)
            {
                ConfigureCellAlign(row.Cells[konfig.WrDeleteCol], Images.loeschen, 0);
                row.Cells[konfig.WrDeleteCol].ToolTipText = Properties.RS_Wechselrichter_loeschen;
            }

            UpdateWRPower();

            // Sum of all column widths except the picture and edit widths; the last column is
            // sized so that this sum plus its new width fits WerteSpalte.
            var colWidth = Columns.Cast<DataGridViewColumn>().Sum(col => col.Width) - BreiteBildSpalte - BearbeitenSpalte;
            Columns[Columns.Count - 1].Width = WerteSpalte - colWidth;

            // Height of the single row.
            Height = 22;
            _isDataLoading = false;
        }
        /// <summary>
        /// Returns the inverter list of the inverter's company
        /// </summary>
        private static List<DdItem> GetNamesForCompany(IVerschaltungsContainer verschaltungsContainer, ProductsPVInverter inverter)
        {
            var inverterList = new List<DdItem>();
            // Uses the container's list for this company, or an empty list when the company has no
            // entry.
            if (verschaltungsContainer.NameListForWRCompany.ContainsKey(inverter.CompanyId))
                inverterList = verschaltungsContainer.NameListForWRCompany[inverter.CompanyId];

            var inverterDistinct = new List<DdItem>();
            // When the current id and version are missing, a minimal entry is built and inserted
            // after the first item with the same id, else at the end; with the company's list [A
            // v1, B v2] and inverter A v3 the list becomes [A v1, A v3, B v2].
            if (!inverterList.Any(c => c.Id == inverter.Id && c.Version == inverter.Version))
            {
                var newInverter = DdItem.ConvertFromDbEntryMinimal(inverter);
                newInverter.FilterText = "";
                var lastInverter = inverterList.Where(c => c.Id == inverter.Id).ToList().FirstOrDefault();
                var index = lastInverter != null
                    ? inverterList.IndexOf(lastInverter) + 1
                    : inverterList.Count;
                // Insert changes the List object held in the container's dictionary, so the added
                // entry stays there for later lookups.
                inverterList.Insert(index, newInverter);
            }
            foreach (var item in inverterList)
            {
                // A JSON round trip makes a separate copy of each item, so the renaming below
                // changes only the returned list and not the container's items.
                var itemN = JsonConvert.DeserializeObject<DdItem>(JsonConvert.SerializeObject(item));
                inverterDistinct.Add(itemN);
            }
            // Entries sharing one id get their version added to the name so the dropdown can tell
            // them apart.
            new RenameDbEntryService().AddVersionToNameForSameIds(inverterDistinct);
            return inverterDistinct;
        }

        /// <summary>
        /// Needs LoadGrid first; it reads the stored connection list, model and areas.
        /// </summary>
        public void UpdateWRPower()
        {
            var row = Rows[0];
            var konfig = WrKonfigByColumns(_wrVerschaltungen);

            // STC power of one inverter, taken from the module power of the connected areas.
            var inverterPower = WrModel.GetStcPower(_areas.ModulePowerKWDict);
            var wrPower = WrModel.Data.Quantity * inverterPower;

            var text = $"{wrPower.Round(2) + AlsavexConstChars.Unix + Properties.RS_kWp}";

            if (WrModel.Data.Quantity > 1)
            {
                // With a quantity above one the text shows count, single power and total, e.g.
                // quantity 3 and 5.5 give "3#5.5", the separator and kWp text, then "(Σ 16.5" with
                // the same suffix and ")".
                text = string.Format("{0}#{1} (Σ {2})", WrModel.Data.Quantity, inverterPower.Round(2) + AlsavexConstChars.Unix + Properties.RS_kWp, wrPower.Round(2) + AlsavexConstChars.Unix + Properties.RS_kWp);
            }

            ConfigureCellAlign(row.Cells[konfig.WrPowerCol], text, 2);
        }

        static WrGrid()
        {
            _logger = AlsavexLoggingConfiguration.GetLogger<WrGrid>();
        }

        /// <summary>
        /// Column positions of the one-row grid; a value of -1 means the column is not offered, so
        /// no click can match it.
        /// </summary>
        public class WrTableKonfig
        {
            public int PruefungCol;
            public int HaeufigkeitCol;
            public int MalCol;
            public int HerstellerCol;
            public int WrAnzeigenCol;
            public int WrCol;
            public int DbEditCol;
            public int WrCopyCol;
            public int WrDeleteCol;
            public int WrPowerCol;
        }

    }
}
