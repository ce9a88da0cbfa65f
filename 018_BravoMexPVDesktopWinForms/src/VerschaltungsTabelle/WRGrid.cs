/*
 * Shows one inverter configuration of a PV wiring as a single-row grid and turns edits and clicks
 * in that row into changes on the project model. LoadGrid must run first: it stores the WrModel,
 * the wiring and the container, builds the columns in the order that GetDesign records in the grid
 * Tag, and fills the one row. Its Tag holds the WrModel and its style Tag holds a WrController.
 * The cell handlers look up column indices through that Tag and apply changes through the
 * WrController. They then ask the container to rebuild every grid, and _designMode keeps them from
 * reacting while LoadGrid fills cells.
 */
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Logger;
using QuareTix.PV.Main;
using QuareTix.PV.Main.DB;
using QuareTix.PV.Main.Inverter;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.CalculationModule;
using BravoMex.PV.Tools.InverterConfiguration;
using Logger = QuareTix.Common.Logger.AlsavexLoggingConfiguration;

namespace BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle
{
    /// <summary>
    /// Each instance shows exactly one WrModel in row 0, so every handler and LoadPruefung read and
    /// write Rows[0].
    /// </summary>
    public class WrGrid : StandardGrid
    {
        /// <summary>
        /// Put between a rounded power value and the kWp unit text in UpdateWRPower.
        /// </summary>
        private const string StringAlignmentSequenceString = " ";
        /// <summary>
        /// Passed to the read-only inverter view and the product list dialog as the owner window
        /// handle.
        /// </summary>
        private readonly IntPtr _childViewOwnerHandle;
        private readonly OpenDbEntryViewService _openDbEntryService;
        private readonly BatterySystemPresenter _openBatterySystemViewService;
        private static readonly IAlsavexLogger Log;
        /// <summary>
        /// True for the whole of LoadGrid, so that CellValueChanged raised by its own ConfigureCell
        /// calls is ignored by both value handlers.
        /// </summary>
        private bool _designMode;
        private WRVerschaltung _wRVerschaltung;
        private ModuleAreaList _modAreaList;
        private IVerschaltungsContainer _verschaltungsContainer;

        private ValidationWr _validationWr;

        public WrModel WrModel { get; set; }

        static WrGrid()
        {
            Log = Logger.GetLogger<WrGrid>();
        }

        /// <summary>
        /// Builds only the two view services; the grid has no columns, rows or handlers until
        /// LoadGrid runs.
        /// </summary>
        public WrGrid(WRVerschaltungen verschalt, ModuleAreaList area, IntPtr childViewOwnerHandle)
            : base(verschalt, area)
        {
            _childViewOwnerHandle = childViewOwnerHandle;

            _openDbEntryService = new OpenDbEntryViewService();
            _openBatterySystemViewService = new BatterySystemPresenter();
        }

        /// <summary>
        /// Detaches the three handlers that LoadGrid attached before the base class cleans up.
        /// </summary>
        public override void CleanUp()
        {
            CellValueChanged -= WrGrid_CellValueChanged;
            CellMouseClick -= WrGridCellMouseClick;
            CellValueChanged -= WrGrid_CellValueChanged2;

            base.CleanUp();
        }

        #region Klasse zu Grid-Spaltenreihenfolge

        /// <summary>
        /// Klasse, die für die Änderung der Grid-Zellenreihenfolge genutzt werden soll.
        /// </summary>
        public class WrTableKonfig
        {
            /// <summary>
            /// Each field is a column index into the grid; GetDesign sets them to match the order
            /// in which LoadGrid adds columns, and -1 marks a column that is not present.
            /// </summary>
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

            public WrTableKonfig()
            {
            }
        }

        #endregion Klasse zu Grid-Spaltenreihenfolge

        /// <summary>
        /// Builds the column map stored in the grid Tag; UpdateWRPower calls it again and relies on
        /// getting the same indices.
        /// </summary>
        private WrTableKonfig GetDesign(WRVerschaltung wrv)
        {
            var kon = new WrTableKonfig()
            {
                // Column Order:
                // Prüfung|Häufigkeit|Mal|Hersteller|WrAnzeigen|WR|DBEdit|Kopieren|Löschen|WR-Leistung
                PruefungCol = 0,
                HaeufigkeitCol = 1,
                MalCol = 2,
                HerstellerCol = 3,
                WrAnzeigenCol = 4,
                WrCol = 5,
                DbEditCol = 7
            };

            // With HerstellerCol = 3, copy is column 8, delete is column 9 only when the wiring
            // holds more than one inverter (otherwise -1), and power is column 10. These match the
            // eleven columns LoadGrid adds, where columns 6 and 9 are still created when delete is
            // -1.
            var multiWR = wrv.Count > 1;
            kon.WrCopyCol = kon.HerstellerCol + 5; //Darf hier nicht -1 sein
            kon.WrDeleteCol = multiWR ? kon.HerstellerCol + 6 : -1;
            kon.WrPowerCol = kon.WrCopyCol + 2; //Darf hier nicht -1 sein
            return kon;
        }

        #region Grid Events

        private void WrGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Cells set by LoadGrid also raise CellValueChanged; this guard stops them from
            // loading inverters or rebuilding the view.
            if (_designMode)
            {
                return;
            }
            var gk = new GridKonfig(sender, e.ColumnIndex, e.RowIndex);
            var design = gk.GridTag<WrTableKonfig>();
            var wr = gk.RowTag<WrModel>();
            if (e.ColumnIndex == design.WrCol || e.ColumnIndex == design.HerstellerCol)
            {
                Cursor = GardazoCursors.WaitCursor;
            }

            // The inverter combo stores "IdPlusVersion" strings, so the id and version are split
            // out of the cell value to load the exact database entry.
            if (e.ColumnIndex == design.WrCol)
            {
                if (gk.Value == "")
                {
                    return;
                }

                GetDbEntriesService getDbEntriesService = new GetDbEntriesService();
                string idPlusVersion = gk.Value;
                Guid guid = DdItem.SeparateId(idPlusVersion);
                ProductsPVInverter inverter = getDbEntriesService.GetDbEntry<ProductsPVInverter>(guid, DdItem.SeparateVersion(idPlusVersion));
                if (inverter == null)
                {
                    Log.Error(string.Format(Resources.RS_WrCouldNotBeLoadedAndImported, guid, DdItem.SeparateVersion(idPlusVersion)));
                    return;
                }

                // A new inverter is always paired with the project's default power optimizer
                // before the WrController swaps it into the model.
                var optimizer = ProjectController.GetDefaultDatabaseEntry<ProductsPowerOptimizer>();
                gk.RowStyleTag<WrController>().NewInverter(inverter, optimizer, _modAreaList);
                // Rebuilding replaces the grids, so the row and its controls are recreated from
                // the changed model.
                _verschaltungsContainer.RebuildGridViewAndFireChangedVerschaltung();
            }

            // Changing the manufacturer refills the inverter combo; a false result means no usable
            // inverter exists for it, and the view is rebuilt to its previous state.
            if (e.ColumnIndex == design.HerstellerCol &&
                !ChangeWrComboBox(gk, design))
            {
                _verschaltungsContainer.RebuildGridViewAndFireChangedVerschaltung();
                // With several connected module areas the NichtGenugMPP text gets the count minus
                // one, for example 3 areas give 2.
                if (_modAreaList.Count > 1)
                {
                    MessageBox.Show(string.Format(Resources.RS_NichtGenugMPP, _modAreaList.Count - 1), Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(Resources.RS_DerDatensatzKonnteNichtGeladenWerden + "\n" + Resources.RS_DieAuswahllisteWurdeAktualisiert, Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fills the inverter combo with the inverter list of the chosen manufacturer. It selects
        /// the first entry, and setting that cell value raises CellValueChanged for WrCol, which
        /// then loads that inverter. It returns false when the list is empty.
        /// </summary>
        private bool ChangeWrComboBox(GridKonfig gk, WrTableKonfig design)
        {
            var cb = gk.Row.Cells[design.WrCol] as DataGridViewComboBoxCell;
            var wr = gk.RowTag<WrModel>();
            // The manufacturer combo also stores IdPlusVersion strings; only the id part is used
            // as the key.
            Guid hersteller = DdItem.SeparateId(gk.Value);
            // Called before the dictionary lookup so the manufacturer's list exists in
            // NameListForWRCompany.
            _verschaltungsContainer.AddWRCompany(hersteller, _modAreaList);
            List<DdItem> filter = _verschaltungsContainer.NameListForWRCompany[hersteller];
            cb.DataSource = filter;
            if (filter.Count == 0)
            {
                return false;
            }
            if (_verschaltungsContainer.NameListForWRCompany[hersteller].Count != 0)
            {
                cb.Value = _verschaltungsContainer.NameListForWRCompany[hersteller][0].IdPlusVersion;
                return true;
            }
            else
            {
                cb.Value = DdItem.MakeIdPlusVersion(hersteller, DdItem.SeparateVersion(gk.Value).ToInt());
                return false;
            }
        }

        /// <summary>
        /// Dispatches on the clicked column: info opens a read-only inverter view, DbEdit opens the
        /// product chooser, copy and delete change the wiring, and those last three rebuild the
        /// view.
        /// </summary>
        private void WrGridCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var gk = new GridKonfig(sender, e.ColumnIndex, e.RowIndex);
            var design = gk.GridTag<WrTableKonfig>();

            var coli = e.ColumnIndex;
            var wr = gk.RowTag<WrModel>();
            var myWrController = gk.RowStyleTag<WrController>();

            if (coli == design.WrAnzeigenCol)
            {
                // Opened with the child view owner handle so the view belongs to the window that
                // holds the table.
                this._openDbEntryService.OpenDbEntryViewReadOnly<ProductsPVInverter>(wr.Data.Inverter.Data.DbInverter, _childViewOwnerHandle);
            }

            if (coli == design.DbEditCol)
            {
                Guid guid = wr.Data.Inverter.Data.DbInverter.Id;
                int version = wr.Data.Inverter.Data.DbInverter.Version;

                var model = new DbProductListWindowModel(wr.Data.Inverter.Data.DbInverter, _modAreaList, wr.WithPolyStringConnection);
                // The view is obtained through the application messenger and shown modally; the
                // chosen product is read from the model once the dialog closes.
                var view = MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage<DbProductListWindowModel>(PublicViewId.DbProductListWindow, model, _childViewOwnerHandle));
                view.ShowDialog();
                if (model.SelectedProduct != null)
                {
                    // Replaces the inverter only when a different product or another version of
                    // the same product was picked, and only if the selection is a PV inverter.
                    if (model.SelectedProduct.Id != guid || (model.SelectedProduct.Id == guid && model.SelectedProduct.Version != version))
                    {
                        if (model.SelectedProduct is ProductsPVInverter)
                        {
                            var pvInverter = model.SelectedProduct as ProductsPVInverter;
                            myWrController.NewInverter(pvInverter, ProjectController.GetDefaultDatabaseEntry<ProductsPowerOptimizer>(), _modAreaList);
                        }
                    }
                }
                // Runs after every close of the chooser, even when nothing was selected.
                _verschaltungsContainer.SetUpFavorites();
            }

            if (coli == design.WrCopyCol)
            {
                // The copy is added to the wiring held in _wRVerschaltung.
                myWrController.Copy(_wRVerschaltung);
            }

            if (coli == design.WrDeleteCol)
            {
                _wRVerschaltung.Remove(wr);
                // After an inverter is removed, the battery connection indices of the project are
                // reset.
                _openBatterySystemViewService.ResetConnectionIndex(ProjectController.ProjectModel);
            }

            if (coli == design.WrDeleteCol || coli == design.WrCopyCol || coli == design.DbEditCol)
            {
                _verschaltungsContainer.RebuildGridViewAndFireChangedVerschaltung();
            }
        }

        /// <summary>
        /// Handles the quantity column separately from the other value changes.
        /// </summary>
        private void WrGrid_CellValueChanged2(object sender, DataGridViewCellEventArgs e)
        {
            if (_designMode)
            {
                return;
            }
            var gk = new GridKonfig(sender, e.ColumnIndex, e.RowIndex);
            if (e.ColumnIndex != gk.GridTag<WrTableKonfig>().HaeufigkeitCol)
            {
                return;
            }
            // An empty value, or one the WrController rejects, is replaced by the model's current
            // Quantity read through the cell Tag, so the cell never keeps an invalid value.
            if (string.IsNullOrEmpty(gk.Value) || !gk.RowStyleTag<WrController>().NewHaeufigkeit(gk.Value))
            {
                gk.Cell.Value = gk.CellTag<WrModel>().Data.Quantity;
                return;
            }
            var wr = gk.RowTag<WrModel>();
            // The argument true is passed to the rebuild; the container then runs its own
            // LoadPruefung so the check images reflect the new quantity.
            _verschaltungsContainer.RebuildGridViewAndFireChangedVerschaltung(true);
            _verschaltungsContainer.LoadPruefung();
        }

        #endregion Grid Events

        /// <summary>
        /// Recomputes only the check image in cell 0 of row 0 from the current project, without
        /// rebuilding the grid.
        /// </summary>
        public void LoadPruefung()
        {
            var pm = ProjectController.ProjectModel;
            var necTemp = new NecTemperatures(pm);
            var vGrenzen = pm.AllInverterModel.Verschaltungsgrenzen;
            Dictionary<Guid, PruefstellenResultsDTO> dictPruefstellen = new Dictionary<Guid, PruefstellenResultsDTO>();
            // One result per connected module area, built from the project's wiring limits and NEC
            // temperatures together with the area's module and mounting situation.
            foreach (ModuleAreaModel moduleArea in _modAreaList)
            {
                var module = moduleArea.Data.PvModuleModel;

                PruefstellenDTO dto = new PruefstellenDTO()
                {
                    Einbausituation = moduleArea.UsedEinbausituation,
                    PvModuleModel = module,
                    GLeer = vGrenzen.GLeerU.Value,
                    GMax = vGrenzen.GMaxMppU.Value,
                    GMin = vGrenzen.GMinMppU.Value,
                    TLeer = necTemp.TLeerlauf,
                    TMax = necTemp.TMax,
                    TMin = necTemp.TMin
                };

                // Keyed by module area Id; Dictionary.Add throws if two areas in the list share an
                // Id.
                dictPruefstellen.Add(moduleArea.Data.Id, CalculatePruefstellen.Instance.Calculate(dto));
            }
            // The three validation results decide the image; ImageTyp receives green, yellow and
            // orange in that order.
            Rows[0].Cells[0].Value = ImageTyp(_validationWr.IsWrGreen(pm, dictPruefstellen), _validationWr.IsWrYellow(pm, dictPruefstellen), _validationWr.IsWrOrange(pm, dictPruefstellen));
        }

        /// <summary>
        /// Laden einer Verschaltung
        /// </summary>
        /// <param name="wrModelObj">wrModelObj</param>
        /// <param name="wrVerschaltung">wrVerschaltung</param>
        /// <param name="verschaltungsContainer">verschaltungsContainer</param>
        public void LoadGrid(WrModel wrModelObj, WRVerschaltung wrVerschaltung, IVerschaltungsContainer verschaltungsContainer)
        {
            WrModel = wrModelObj;
            _wRVerschaltung = wrVerschaltung;
            _verschaltungsContainer = verschaltungsContainer;

            var project = ProjectController.ProjectModel;

            // The current inverter decides the selected manufacturer and which inverter list the
            // second combo shows.
            ProductsPVInverter currentWrOhneOptimierer = WrModel.Data.Inverter.Data.DbInverter;
            Company aktWRHersteller = currentWrOhneOptimierer.Company;
            _modAreaList = areaList.AreaList(WrModel.ConnectedModulAreaIDs);
            // The validator is created once per load and used for the check image here and in
            // LoadPruefung.
            _validationWr = ValidationFactory.GetValidationWr(wrModelObj, _modAreaList, project);

            //Grid:
            _designMode = true;
            // The column map is stored in the grid Tag so that handlers can read it through
            // GridTag<WrTableKonfig>().
            WrTableKonfig kon = GetDesign(wrVerschaltung);
            Tag = kon;
            // Removing each handler before adding it keeps one subscription when LoadGrid runs
            // again on the same grid.
            CellValueChanged -= WrGrid_CellValueChanged;
            CellValueChanged += WrGrid_CellValueChanged;
            CellMouseClick -= WrGridCellMouseClick;
            CellMouseClick += WrGridCellMouseClick;
            CellValueChanged -= WrGrid_CellValueChanged2;
            CellValueChanged += WrGrid_CellValueChanged2;

            //Spalten:
            Columns.Add(NewColumn(true, BreiteBildSpalte, true));
            // Quantity column; it sizes itself to its content, which feeds into the width sum at
            // the end.
            var c1 = NewColumn(false, 30, false);
            c1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Columns.Add(c1);
            Columns.Add(NewColumn(true, 14, false));

            // Makes sure the current manufacturer is selectable. If its name is empty it is loaded
            // from the database with version -1, and if that fails LoadGrid logs and stops before
            // any rows are built.
            if (!verschaltungsContainer.WRCompanyList.Any(dD => dD.Id == aktWRHersteller.Id))
            {
                DdItem hersteller = new DdItem();
                if (string.IsNullOrEmpty(aktWRHersteller.Name))
                {
                    GetDbEntriesService getDbEntriesService = new GetDbEntriesService();
                    Company company = getDbEntriesService.GetDbEntry<Company>(aktWRHersteller.Id, -1);
                    if (company == null)
                    {
                        Log.Error(string.Format(Resources.RS_WrCouldNotBeLoadedAndImported, aktWRHersteller.Id, aktWRHersteller.Version));
                        return;
                    }
                    hersteller = DdItem.ConvertFromDbEntryMinimal(company);
                }
                else
                {
                    hersteller = DdItem.ConvertFromDbEntryMinimal(aktWRHersteller);
                }
                verschaltungsContainer.WRCompanyList.Add(hersteller);
            }
            DataGridViewColumn c2 = NewColumn(150, 200, verschaltungsContainer.WRCompanyList);
            var hc = c2.CellTemplate as DataGridViewComboBoxCell;
            hc.DisplayMember = "Name";
            // Items bind by IdPlusVersion, which is why handlers split cell values with SeparateId
            // and SeparateVersion.
            hc.ValueMember = "IdPlusVersion";
            Columns.Add(c2);
            Columns.Add(NewColumn(true, 30, true));

            // Fills the container's list for this manufacturer before GetNameListWr reads it.
            this._verschaltungsContainer.AddWRCompany(currentWrOhneOptimierer.CompanyId, _modAreaList);
            List<DdItem> NameList = GetNameListWr(_verschaltungsContainer, currentWrOhneOptimierer);
            c2 = NewColumn(150, 200, NameList);
            c2.DefaultCellStyle.NullValue = "(" + Resources.RS_KeinEintrag + ")";
            Columns.Add(c2);
            var wc = c2.CellTemplate as DataGridViewComboBoxCell;
            wc.DisplayMember = "Name";
            wc.ValueMember = "IdPlusVersion";
            Columns.Add(NewColumn(true, 0, false));
            Columns.Add(NewColumn(true, 30, true));
            Columns.Add(NewColumn(true, 30, true));
            Columns.Add(NewColumn(true, 30, true));
            Columns.Add(NewColumn(true, 0, false));

            //Rows:
            Rows.Clear();
            // The grid always has exactly one row, tagged with the WrModel; its style Tag carries
            // the WrController that the handlers use to change the model.
            RowCount = 1;
            var row = Rows[0];
            row.Tag = WrModel;
            row.DefaultCellStyle.BackColor = Color.FromArgb(243, 248, 252);
            row.DefaultCellStyle.ForeColor = Color.FromArgb(41, 105, 163);
            row.DefaultCellStyle.Font = GuiConfig.Instance.AlsavexFont;
            row.DefaultCellStyle.SelectionForeColor = row.DefaultCellStyle.ForeColor;
            row.DefaultCellStyle.SelectionBackColor = row.DefaultCellStyle.BackColor;
            row.DefaultCellStyle.Tag = new WrController(WrModel);

            var vGrenzen = project.AllInverterModel.Verschaltungsgrenzen;
            var necTemp = new NecTemperatures(project);
            Dictionary<Guid, PruefstellenResultsDTO> dictPruefstellen = new Dictionary<Guid, PruefstellenResultsDTO>();
            foreach (ModuleAreaModel moduleArea in _modAreaList)
            {
                var module = moduleArea.Data.PvModuleModel;

                PruefstellenDTO dto = new PruefstellenDTO()
                {
                    Einbausituation = moduleArea.UsedEinbausituation,
                    PvModuleModel = module,
                    GLeer = vGrenzen.GLeerU.Value,
                    GMax = vGrenzen.GMaxMppU.Value,
                    GMin = vGrenzen.GMinMppU.Value,
                    TLeer = necTemp.TLeerlauf,
                    TMax = necTemp.TMax,
                    TMin = necTemp.TMin
                };

                dictPruefstellen.Add(moduleArea.Data.Id, CalculatePruefstellen.Instance.Calculate(dto));
            }
            // The check cell also gets the inverter configuration Guid of the model passed to
            // ConfigureCell.
            ConfigureCell(row.Cells[kon.PruefungCol], ImageTyp(_validationWr.IsWrGreen(project, dictPruefstellen), _validationWr.IsWrYellow(project, dictPruefstellen), _validationWr.IsWrOrange(project, dictPruefstellen)), WrModel.Data.InverterConfigurationGuid, 1);
            row.Cells[kon.PruefungCol].ToolTipText = Resources.RS_Anlage_prüfen;
            ConfigureCell(row.Cells[kon.HaeufigkeitCol], WrModel.Data.Quantity, WrModel);
            ConfigureCellAlign(row.Cells[kon.MalCol], "X", 1);
            ConfigureCell(row.Cells[kon.HerstellerCol], currentWrOhneOptimierer.CompanyId);
            ConfigureCellAlign(row.Cells[kon.WrAnzeigenCol], Images.meldungen_info, 2);
            row.Cells[kon.WrAnzeigenCol].ToolTipText = Resources.RS_Wechselrichter_anzeigen;
            var wrCurrentIdPlusVersion = DdItem.MakeIdPlusVersion(WrModel.Data.Inverter.Data.DbInverter.Id, WrModel.Data.Inverter.Data.DbInverter.Version);
            // The inverter cell is set only when the current IdPlusVersion is in the name list;
            // otherwise the column's NullValue text is shown.
            if (NameList.Any(Dd => Dd.IdPlusVersion == wrCurrentIdPlusVersion))
            {
                ConfigureCell(row.Cells[kon.WrCol], wrCurrentIdPlusVersion);
            }
            ConfigureCellAlign(row.Cells[kon.DbEditCol], Images.bearbeiten, 0);
            row.Cells[kon.DbEditCol].ToolTipText = Resources.RS_Wechselrichter_auswählen;
            // The delete cell gets an image and tooltip only when the wiring holds several
            // inverters, following GetDesign.
            if (kon.WrCopyCol != -1)
            {
                ConfigureCellAlign(row.Cells[kon.WrCopyCol], Images.kopieren, 0);
                row.Cells[kon.WrCopyCol].ToolTipText = Resources.RS_Wechselrichter_duplizieren;
            }
            if (kon.WrDeleteCol != -1)
            {
                ConfigureCellAlign(row.Cells[kon.WrDeleteCol], Images.loeschen, 0);
                row.Cells[kon.WrDeleteCol].ToolTipText = Resources.RS_Wechselrichter_loeschen;
            }
            UpdateWRPower();

            //Zellenbreiten anpassen:
            var i = Columns.Cast<DataGridViewColumn>().Select(col => col.Width).Sum() - BreiteBildSpalte - BearbeitenSpalte;
            Columns[Columns.Count - 1].Width = WerteSpalte - i;
            Height = 22;
            _designMode = false;
        }

        /// <summary>
        /// Create the inverter name list for the inverter's company.
        /// </summary>
        /// <param name="verschaltungsContainer">The verschaltungsContainer</param>
        /// <param name="currentWrOhneOptimierer"></param>
        /// <returns></returns>
        private static List<DdItem> GetNameListWr(IVerschaltungsContainer verschaltungsContainer, ProductsPVInverter currentWrOhneOptimierer)
        {
            // Returns copies of the manufacturer's inverter list, with the current inverter always
            // included. When the key exists, filter is the container's own list, so an insert
            // below changes it as well.
            List<DdItem> filter = new List<DdItem>();
            if (verschaltungsContainer.NameListForWRCompany.ContainsKey(currentWrOhneOptimierer.CompanyId))
            {
                filter = verschaltungsContainer.NameListForWRCompany[currentWrOhneOptimierer.CompanyId];
            }

            List<DdItem> nameList = new List<DdItem>();
            // When the exact id and version are missing, the current inverter is inserted directly
            // after the first entry with the same id, or appended. For example [A v1, B v1] with
            // current A v3 becomes [A v1, A v3, B v1].
            if (!filter.Any(dD => dD.Id == currentWrOhneOptimierer.Id && dD.Version == currentWrOhneOptimierer.Version))
            {
                DdItem wr = DdItem.ConvertFromDbEntryMinimal(currentWrOhneOptimierer);
                wr.FilterText = "";
                DdItem lastWrObjWithSameId = filter.Where(dD => dD.Id == currentWrOhneOptimierer.Id).ToList().FirstOrDefault();
                int positionInFilter = lastWrObjWithSameId != null ? filter.IndexOf(lastWrObjWithSameId) + 1 : filter.Count;
                filter.Insert(positionInFilter, wr);
            }
            foreach (DdItem dDitem in filter)
            {
                // A JSON round trip gives independent DdItem copies, so the renaming below changes
                // only the returned list.
                DdItem copy = JsonConvert.DeserializeObject<DdItem>(JsonConvert.SerializeObject(dDitem));
                nameList.Add(copy);
            }
            // Set version number after names
            RenameDbEntryService renameService = new RenameDbEntryService();
            renameService.AddVersionToNameForSameIds(nameList);

            return nameList;
        }

        /// <summary>
        /// Aktualisiert die Leistung des Wechselrichters in der Tabelle
        /// </summary>
        public void UpdateWRPower()
        {
            // Writes the power text into the power column of the single row, using the same column
            // map as LoadGrid.
            var row = Rows[0];
            var design = GetDesign(_wRVerschaltung);
            double powerPerInverter = WrModel.GetStcPower(_modAreaList.ModulePowerKWDict);
            // Total power is quantity times the STC power of one inverter; for example 3 × 4.5
            // gives 13.5 kWp.
            double powerPerInverterInSetOfInverters = WrModel.Data.Quantity * powerPerInverter;
            var txt = string.Format(Resources.RS_ExpandInverter, powerPerInverterInSetOfInverters.Round(2) + StringAlignmentSequenceString + Resources.RS_kWp);
            // For more than one inverter the text shows quantity, per-inverter power and total
            // power; otherwise only the total is shown.
            if (WrModel.Data.Quantity > 1)
            {
                txt = string.Format(Resources.RS_QuantityInverterEachKwpTotalKwp, WrModel.Data.Quantity, powerPerInverter.Round(2) + StringAlignmentSequenceString + Resources.RS_kWp, powerPerInverterInSetOfInverters.Round(2) + StringAlignmentSequenceString + Resources.RS_kWp);
            }
            ConfigureCellAlign(row.Cells[design.WrPowerCol], txt, 2);
        }
    }
}
