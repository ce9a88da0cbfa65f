/*
 * Builds and drives a one-tracker row block of an inverter wiring table: LoadGrid lays out columns
 * and rows from an MPP tracker configuration, and the event handlers write user edits back into
 * that configuration. GetTableKonfig recomputes every column index from the current inverter model
 * and tracker, so LoadGrid, FillRow and all handlers agree on the layout only because they call it
 * after the wrModel and currentMppTracker fields are set. Programmatic filling raises
 * inActivatingComboBox so CellValueChanged and combo events are ignored, and combo handlers that
 * change the model need the user to have opened the dropdown first. After a change, the container
 * is told to re-check (LoadPruefung) or rebuild (LoadTable) and is then notified through
 * ChangedVerschaltung.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using QuareTix.Common.Logger;
using QuareTix.PV.Main;
using QuareTix.PV.Main.DB;
using QuareTix.PV.Main.Inverter;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.CalculationModule;
using BravoMex.PV.Tools.InverterConfiguration;

namespace BravoMex.PV.GUI.Inverter
{
	public class MppGrid : StandardGrid
	{
		/// <summary>
		/// Delay in milliseconds before a value edit triggers the container's re-check; Windows
		/// Forms Timer.Interval is in milliseconds.
		/// </summary>
		private static int timerTimeVerzoegerung = 100;

		/// <summary>
		/// Non-null only while a delayed re-check is pending; TimerPruefungTick disposes it and
		/// sets it back to null.
		/// </summary>
		private Timer timerPruefung;

		/// <summary>
		/// Set when a combo box of this grid opens; ModuleAreaChanged and StringComboChanged act
		/// only while it is true and reset it, so index changes not preceded by a dropdown are
		/// ignored.
		/// </summary>
		private bool comboBoxDroppedDown;

		/// <summary>
		/// Container that is asked to re-check, rebuild the table and record a changed wiring after
		/// user edits.
		/// </summary>
		private IVerschaltungsContainer parentForm;

        /// <summary>
        /// True while the grid fills cells itself; CellValueChanged and combo handlers return at
        /// once while it is set, so programmatic values are not taken as user input.
        /// </summary>
        private bool inActivatingComboBox;

        /// <summary>
        /// Module areas connected to the wiring; the module-area combo lists their names in this
        /// order, so a combo SelectedIndex indexes into this list.
        /// </summary>
        private ModuleAreaList moduleAreas;

        private MPPTrackerConfiguration currentMppTracker;
		/// <summary>
		/// Items for the optimizer type combo; index 0 is the "no optimizer" entry with Guid.Empty,
		/// and PoTypChanged maps the combo SelectedIndex straight into this list.
		/// </summary>
		private List<DdItem> powerOptimizerItems;
		private ValidationMppTracker mppValidationTracker;
		private WRVerschaltung verschaltung;
		private WrModel wrModel;
		private static IAlsavexLogger logger = AlsavexLoggingConfiguration.GetLogger<MppGrid>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MppGrid(WRVerschaltungen verschalt, ModuleAreaList area) : base(verschalt, area)
        {
            // Created empty here because LoadPowerOptimizerItems clears and refills this same list
            // instance.
            this.powerOptimizerItems = new List<DdItem>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadPruefung()
		{
			var dgvtKonfig = GetTableKonfig();
			// Refreshes only the validation icon in the first row; mppValidationTracker is set in
			// LoadGrid, so this must not run before LoadGrid.
			base.Rows[0].Cells[dgvtKonfig.validationCol].Value = ImageTyp(this.mppValidationTracker.IsGreenIV(), this.mppValidationTracker.IsOrangeIV());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		private List<string> GetStringNames(StringConfigurations stringConfigurations)
		{
			var names = new List<string>();
			var strangNr = 0;
			foreach (var stringConfiguration in stringConfigurations)
			{
				if (strangNr < stringConfiguration.Data.StrangNr)
				{
					strangNr = stringConfiguration.Data.StrangNr;
				}
			}
			for (var i = Math.Max(strangNr, stringConfigurations.Count - 1); i >= 0; --i)
			{
				names.Add(Resources.RS_Strang + " " + (names.Count + 1));
			}

			return names;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadGrid(MPPTrackerConfiguration mpp, WrModel wrModel, WRVerschaltung wrVerschaltung, IVerschaltungsContainer container)
		{
			// Held true for the whole build so cell values set below do not fire the edit
			// handlers; reset at the end.
			inActivatingComboBox = true;
            this.moduleAreas = areaList.AreaList(wrVerschaltung.ConnectedModulAreaIDs);
            var projectModel = ProjectController.ProjectModel;
            var verschaltungsgrenzen = projectModel.AllInverterModel.Verschaltungsgrenzen;
			var dictPruefstellenDtos = new Dictionary<Guid, PruefstellenResultsDTO>();
			var necTemp = new NecTemperatures(projectModel);
			// One calculation result per connected module area, keyed by area Id, using the
			// project's wiring limits and temperatures; Dictionary.Add throws if two areas share
			// an Id.
			foreach (var moduleArea in this.moduleAreas)
			{
				var pruefstellenDto = new PruefstellenDTO { Einbausituation = moduleArea.UsedEinbausituation, PvModuleModel = moduleArea.Data.PvModuleModel, GLeer = verschaltungsgrenzen.GLeerU.Value, GMax = verschaltungsgrenzen.GMaxMppU.Value, GMin = verschaltungsgrenzen.GMinMppU.Value, TLeer = necTemp.TLeerlauf, TMax = necTemp.TMax, TMin = necTemp.TMin };
				dictPruefstellenDtos.Add(moduleArea.Data.Id, CalculatePruefstellen.Instance.Calculate(pruefstellenDto));
			}

			// The validation tracker is built from these results and is then used for the
			// validation icon and for the valid string/series combinations offered in the
			// suggestion combo.
			this.mppValidationTracker = ValidationFactory.GetMPPTrackerValidation(wrModel, mpp, areaList, projectModel, dictPruefstellenDtos);
            this.currentMppTracker = mpp;
			this.wrModel = wrModel;
			this.verschaltung = wrVerschaltung;
			this.parentForm = container;

			// Must come after currentMppTracker and wrModel are assigned, because GetTableKonfig
			// reads both.
			var dgvtKonfig = this.GetTableKonfig();

			// Edit in grid cell is aktive (input of new string/module count
			this.EditingControlShowing += WRGridEditingControlShowing;
			// Cell new value was set
			this.CellValueChanged += WRGridCellValueChanged;
			// CellValueChanged passes the grid as sender, which IgnoreComboBoxEvent filters out,
			// so PoTypChanged only acts when raised by the editing combo box.
			this.CellValueChanged += PoTypChanged;

			this.CellMouseClick += WRStringenGridCellMouseClick;
			this.CellMouseEnter += WRStringenGridCellMouseEnter;

			this.ForeColor = SystemColors.ControlDarkDark;
			this.Tag = wrModel;
			// Columns are added in exactly the order GetTableKonfig numbers them. Without
			// optimizer and strands not in series: 0 icon, 1 tracker label, 2 string count, 3
			// strand text, 4 modules in series, 5 its label, 6 suggestion combo.
			this.Columns.Add(this.NewColumn(true, StandardGrid.BreiteBildSpalte, true));
			var dataGridViewColumn = this.NewColumn(true, 40);
			dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.Columns.Add(dataGridViewColumn);

			// When all strings are in series (poly connection with StringsInSeries), the count and
			// strand-text columns are replaced by a single strand combo at index 2, shifting later
			// columns left by one.
			if (dgvtKonfig.AlleStraengeInReihe == false)
			{
				dataGridViewColumn = this.NewColumn(false, 30);
				dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
				this.Columns.Add(dataGridViewColumn);
				dataGridViewColumn = this.NewColumn(true, 40);
				dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
				this.Columns.Add(dataGridViewColumn);
			}
			else
			{
				// Combobox mit numerierten Strängen
				dataGridViewColumn = this.NewColumn(100, 100, this.GetStringNames(this.currentMppTracker.Data.Strings));
				this.Columns.Add(dataGridViewColumn);
			}

			dataGridViewColumn = this.NewColumn(false, 30);
			dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.Columns.Add(dataGridViewColumn);

			// Optimizer layout, with num2 = 6 in GetTableKonfig when strings are not in series:
			// label 5, info icon 6, type combo 7, gap 8, optimizer string count 9, its text 10,
			// optimizer modules in series 11, its label 12.
			if (wrModel.WithPowerOptimizerProduct)
			{
				container.AddPOCompany(wrModel.Data.PowerOptimizerCompany);
                this.LoadPowerOptimizerItems(wrModel, container);

				dataGridViewColumn = this.NewColumn(true, 100);
				dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
				this.Columns.Add(dataGridViewColumn);

				this.Columns.Add(this.NewColumn(true, 30, true));

				dataGridViewColumn = this.NewColumn(100, 100, this.powerOptimizerItems);
				this.Columns.Add(dataGridViewColumn);
				var dataGridViewComboBoxCell = dataGridViewColumn.CellTemplate as DataGridViewComboBoxCell;
				// The cell shows each item's Name and stores IdPlusVersion, which is the value
				// FillRow writes via DdItem.MakeIdPlusVersion.
				dataGridViewComboBoxCell.DisplayMember = "Name";
				dataGridViewComboBoxCell.ValueMember = "IdPlusVersion";

				// Lücke für Optimizer Spalten
				dataGridViewColumn = this.NewColumn(true, 5);
				dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
				this.Columns.Add(dataGridViewColumn);

				dataGridViewColumn = this.NewColumn(false, 30);
				dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
				this.Columns.Add(dataGridViewColumn);

				dataGridViewColumn = this.NewColumn(true, 40);
				dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
				this.Columns.Add(dataGridViewColumn);

				dataGridViewColumn = this.NewColumn(false, 30);
				dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
				this.Columns.Add(dataGridViewColumn);

				dataGridViewColumn = this.NewColumn(true, 1);
				dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
				this.Columns.Add(dataGridViewColumn);
			}
			else
			{
				dataGridViewColumn = this.NewColumn(true, 40);
				dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
				this.Columns.Add(dataGridViewColumn);

				var poly = mpp.Data.Strings.IsFree == false && wrModel.WithPolyStringConnection;
                bool freeIsAllowed;

                if (!poly)
					freeIsAllowed = true;
				else
					freeIsAllowed = wrModel.FreeMPPIsAllowed(mpp.Data.Strings[0].Data.ModuleAreaID);

				// The suggestion combo column exists only when strings are not all in series,
				// matching NumberInSeriesVorschlagCol being -1 in GetTableKonfig otherwise.
				if (dgvtKonfig.AlleStraengeInReihe == false)
				{
					dataGridViewColumn = this.NewColumn(23, 200, null);
					this.Columns.Add(dataGridViewColumn);
				}
			}

			// With several module areas a gap column and an area combo follow the last data
			// column, at LueckeCol and ModuleAreaIDCol.
			if (wrModel.ConnectedModulAreaIDs.Count > 1)
			{
				dataGridViewColumn = this.NewColumn(true, 10);
				this.Columns.Add(dataGridViewColumn);
				var dataGridViewComboBoxColumn = this.NewComboboxColumn(200, 100, this.moduleAreas.BezeichnerListe);
				this.Columns.Add(dataGridViewComboBoxColumn);
			}

			this.Rows.Clear();
			this.RowCount = 1;
			this.Height = 22;

			// Poly connection gives one row per string configuration, 22 pixels each; otherwise
			// only the first string is shown in one row.
			if (wrModel.WithPolyStringConnection)
			{
				this.RowCount = mpp.Data.Strings.Count;

				if (this.RowCount > 1)
				{
					// The delete column is added last and only with more than one row, matching
					// ZeileLoeschenCol, which GetTableKonfig sets only when there is more than one
					// string.
					this.Columns.Add(this.NewColumn(true, 40, true));
				}

				this.Height = 22 * this.RowCount;
				for (var i = 0; i < mpp.Data.Strings.Count; i++)
				{
					var mppTracker2 = mpp;
                    this.FillRow(wrModel, i, dgvtKonfig, mppTracker2, mpp.Data.Strings[i]);
				}
			}
			else
			{
				this.FillRow(wrModel, 0, dgvtKonfig, mpp, mpp.Data.Strings[0]);
			}

			this.inActivatingComboBox = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadPowerOptimizerItems(WrModel wrModel, IVerschaltungsContainer parentForm)
		{
			// Starts from the container's cached list for the optimizer company when there is one;
			// that list object is used directly, so insertions below go into the container's list.
			var list = new List<DdItem>();
			if (parentForm.NameListForPOCompany.ContainsKey(wrModel.Data.PowerOptimizerCompany))
			{
				list = parentForm.NameListForPOCompany[wrModel.Data.PowerOptimizerCompany];
			}

			// Each optimizer already used by the inverter but missing from the list is inserted
			// right after the first entry with the same Id, or appended. Example: [A v1, B v1] and
			// a used A v2 gives [A v1, A v2, B v1].
			foreach (var keyValuePair in wrModel.GetUsedPowerOptimizerWithCount())
			{
				if (list.Any(item => item.Id == keyValuePair.Key.Id && item.Version == keyValuePair.Key.Version) == false)
				{
					var ddItem = DdItem.ConvertFromDbEntryMinimal(keyValuePair.Key);
					var ddItem2 = list.Where(item => item.Id == keyValuePair.Key.Id).ToList().FirstOrDefault();
					var index = ddItem2 != null ? list.IndexOf(ddItem2) + 1 : list.Count;
					list.Insert(index, ddItem);
				}
			}

			this.powerOptimizerItems.Clear();
            foreach (var ddItem3 in list)
            {
                // A JSON round-trip gives this grid its own DdItem copies, so renaming below does
                // not change the items held in the container's list.
                var item = JsonConvert.DeserializeObject<DdItem>(JsonConvert.SerializeObject(ddItem3));
                this.powerOptimizerItems.Add(item);
            }

            new RenameDbEntryService().AddVersionToNameForSameIds(this.powerOptimizerItems);
			// Ensures a "no optimizer" entry at index 0 unless an item with Guid.Empty is already
			// present.
			if (this.powerOptimizerItems.Any(item => item.Id == Guid.Empty) == false)
			{
				// "Kein Optimizer"
                this.powerOptimizerItems.Insert(0, new DdItem { Id = Guid.Empty, Version = 1, Name = Resources.RS__kein_Optimizer });
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void FillRow(WrModel wrModel, int index, MppGrid.MPPTableKonfig dgvtKonfig, MPPTrackerConfiguration mppTracker, SingleConfiguration stringConfiguration)
        {
            // Selection colours equal the normal colours, so a selected row looks the same as an
            // unselected one.
            this.Rows[index].DefaultCellStyle.SelectionForeColor = this.Rows[index].InheritedStyle.ForeColor;
            this.Rows[index].DefaultCellStyle.SelectionBackColor = this.Rows[index].InheritedStyle.BackColor;

            // The check icon and tracker label appear only in the first row. ZalbeRa inverters
            // use the inverter configuration id as the cell tag instead of the tracker id.
            if (index == 0)
            {
                var iD = this.currentMppTracker.MppTrackerId;

                if (wrModel.IsHerstellerZalbeRa)
                {
                    iD = wrModel.Data.InverterConfigurationGuid;
                }

                this.ConfigureCell(this.Rows[index].Cells[dgvtKonfig.validationCol], this.ImageTyp(this.mppValidationTracker.IsGreenIV(), this.mppValidationTracker.IsOrangeIV()), iD, 1);
                this.Rows[index].Cells[dgvtKonfig.validationCol].ToolTipText = Resources.RS_Anlage_prüfen;
                this.ConfigureCell(this.Rows[index].Cells[dgvtKonfig.RS_MPPBezeichnerCol], $"{mppTracker.MPPBezeichner}", 0);

            }

            this.Rows[index].Tag = stringConfiguration;
            // Each optional column is filled only when GetTableKonfig gave it an index of 0 or
            // more; -1 means the column is absent.
            if (dgvtKonfig.StringCountCol >= 0)
            {
                this.ConfigureCell(this.Rows[index].Cells[dgvtKonfig.StringCountCol], stringConfiguration.Data.Strings, mppTracker);
            }

            if (dgvtKonfig.StringCombo >= 0)
            {
                var list = this.GetStringNames(mppTracker.Data.Strings);
                // Clamps a StrangNr beyond the generated names to the last name and writes that
                // back into the model before it is used as an index into list.
                if (mppTracker.Data.Strings[index].Data.StrangNr >= list.Count)
                {
                    mppTracker.Data.Strings[index].Data.StrangNr = list.Count - 1;
                }

                this.ConfigureCell(this.Rows[index].Cells[dgvtKonfig.StringCombo], list[mppTracker.Data.Strings[index].Data.StrangNr], mppTracker);
            }

            if (dgvtKonfig.RS_StrangTextCol >= 0)
            {
                this.ConfigureCell(this.Rows[index].Cells[dgvtKonfig.RS_StrangTextCol], ((stringConfiguration.Data.Strings == 1) ? Resources.RS_Strang : Resources.RS_Straenge) + " ");
            }

            this.ConfigureCell(this.Rows[index].Cells[dgvtKonfig.NumberInSeriesCol], stringConfiguration.Data.NumberInSeries, mppTracker);
            // A string with an optimizer shows the optimizer label instead of the
            // modules-in-series label and gets no suggestion cell.
            if (stringConfiguration.HasPowerOptimizer)
            {
                this.ConfigureCell(this.Rows[index].Cells[dgvtKonfig.RS_ModuleInReiheCol], Resources.RS_Optimizer);
            }
            else
            {
                this.ConfigureCell(this.Rows[index].Cells[dgvtKonfig.RS_ModuleInReiheCol], Resources.RS_ModuleInReihe);
                if (dgvtKonfig.NumberInSeriesVorschlagCol >= 0)
                {
                    this.ConfigureCellTag(this.Rows[index].Cells[dgvtKonfig.NumberInSeriesVorschlagCol], mppTracker);
                }
            }

            if (dgvtKonfig.PO_Info >= 0)
            {
                this.ConfigureCellAlign(this.Rows[index].Cells[dgvtKonfig.PO_Info], Images.meldungen_info, 2);
            }

            if (dgvtKonfig.PO_TypCol >= 0)
            {
                // The type cell holds the product's Id-plus-version key; free strings and strings
                // without optimizer get the Guid.Empty key of the "no optimizer" item and no
                // tracker tag.
                if (stringConfiguration.HasPowerOptimizer && stringConfiguration.IsFree == false)
                {
                    var text = DdItem.MakeIdPlusVersion(stringConfiguration.Data.PowerOptimizer.ProductPowerOptimizer.Id, stringConfiguration.Data.PowerOptimizer.ProductPowerOptimizer.Version);
                    this.ConfigureCell(this.Rows[index].Cells[dgvtKonfig.PO_TypCol], text, mppTracker);
                }
                else
                {
                    var text = DdItem.MakeIdPlusVersion(Guid.Empty, 1);
                    this.ConfigureCell(this.Rows[index].Cells[dgvtKonfig.PO_TypCol], text, null);
                }
            }

            if (dgvtKonfig.PO_StringCountCol >= 0 && stringConfiguration.HasPowerOptimizer)
            {
                this.ConfigureCell(this.Rows[index].Cells[dgvtKonfig.PO_StringCountCol], stringConfiguration.Data.PowerOptimizer.Data.Strings, mppTracker);
            }

            if (dgvtKonfig.PO_RS_StrangTextCol >= 0 && stringConfiguration.HasPowerOptimizer)
            {
                this.ConfigureCell(this.Rows[index].Cells[dgvtKonfig.PO_RS_StrangTextCol], ((stringConfiguration.Data.PowerOptimizer.Data.Strings == 1) ? Resources.RS_Modul_parallel : Resources.RS_Module_parallel) + " ");
            }

            if (dgvtKonfig.PO_NumberInSeriesCol >= 0 && stringConfiguration.HasPowerOptimizer)
            {
                this.ConfigureCell(this.Rows[index].Cells[dgvtKonfig.PO_NumberInSeriesCol], stringConfiguration.Data.PowerOptimizer.Data.NumberInSeries, mppTracker);
            }

            if (dgvtKonfig.PO_RS_ModuleInReiheCol >= 0 && stringConfiguration.HasPowerOptimizer)
            {
                this.ConfigureCell(this.Rows[index].Cells[dgvtKonfig.PO_RS_ModuleInReiheCol], Resources.RS_ModuleInReihe);
            }

            // The area combo cell shows the name of the string's module area, looked up in
            // moduleAreas.
            if (wrModel.ConnectedModulAreaIDs.Count > 1)
            {
                this.ConfigureCell(this.Rows[index].Cells[dgvtKonfig.ModuleAreaIDCol], this.moduleAreas.Bezeichner(stringConfiguration.Data.ModuleAreaID));
            }

            if (dgvtKonfig.ZeileLoeschenCol != -1)
            {
                // The delete cell carries the string configuration it removes;
                // WRStringenGridCellMouseClick reads the row tag when the column is clicked.
                this.ConfigureCell(this.Rows[index].Cells[dgvtKonfig.ZeileLoeschenCol], Images.loeschen, stringConfiguration, 1);
                this.Rows[index].Cells[dgvtKonfig.ZeileLoeschenCol].ToolTipText = Resources.RS_ZeileLoeschen;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ComboBoxDropDown(object sender, EventArgs e)
        {
            this.comboBoxDroppedDown = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NumberInSeriesVorschlagDropDown(object sender, EventArgs e)
		{
            // Fills the suggestion combo only when it belongs to the suggestion column and strings
            // are not all in series.
            var dataGridViewComboBoxEditingControl = (DataGridViewComboBoxEditingControl)sender;
			if (dataGridViewComboBoxEditingControl.IsDisposed == true)
				return;

			var dgvtKonfig = this.GetTableKonfig();
			if (dataGridViewComboBoxEditingControl.EditingControlDataGridView.CurrentCell.ColumnIndex != dgvtKonfig.NumberInSeriesVorschlagCol)
                return;

			if (dgvtKonfig.AlleStraengeInReihe == true)
			{
				// "Strings" vorerst nicht editierbar
				return;
			}

            this.inActivatingComboBox = true;

			var gridKonfig = new GridKonfig(dataGridViewComboBoxEditingControl.EditingControlDataGridView, dgvtKonfig.NumberInSeriesVorschlagCol, dataGridViewComboBoxEditingControl.EditingControlDataGridView.CurrentCell.RowIndex);
			var wrModel = gridKonfig.GridTag<WrModel>();
			var mppTracker = gridKonfig.CellTag<MPPTrackerConfiguration>();
			var stringConfiguration = gridKonfig.RowTag<SingleConfiguration>();
			// Free combinations are offered when the tracker's strings are free or the inverter
			// allows a free MPP for this string's module area.
			var freeIsAllowed = mppTracker.Data.Strings.IsFree || wrModel.FreeMPPIsAllowed(stringConfiguration.Data.ModuleAreaID);

			// The list is rebuilt on every dropdown and also given to the cell, so a value chosen
			// from it is among the cell's items when committed.
			dataGridViewComboBoxEditingControl.DataSource = this.mppValidationTracker.ValidCombinations(freeIsAllowed, stringConfiguration.Data.ModuleAreaID);
			var dataGridViewComboBoxCell = (DataGridViewComboBoxCell)dataGridViewComboBoxEditingControl.EditingControlDataGridView.Rows[dataGridViewComboBoxEditingControl.EditingControlDataGridView.CurrentCell.RowIndex].Cells[dgvtKonfig.NumberInSeriesVorschlagCol];
			dataGridViewComboBoxCell.DataSource = dataGridViewComboBoxEditingControl.DataSource;

            this.inActivatingComboBox = false;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WRGridEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing combo box across cells, so each handler is removed
            // before it is added to keep it from being attached twice; each handler also checks
            // the current column itself.
            if (!(e.Control is ComboBox))
                return;

            var cb1 = e.Control as ComboBox;
            var dGridLc = sender as DataGridView;

            var dgvtKonfig = this.GetTableKonfig();
            if (cb1 != null && dGridLc.CurrentCell.ColumnIndex == dgvtKonfig.NumberInSeriesVorschlagCol)
            {
                cb1.DropDown -= this.NumberInSeriesVorschlagDropDown;
                cb1.DropDown += this.NumberInSeriesVorschlagDropDown;
                cb1.SelectedValueChanged -= new EventHandler(NumberInSeriesVorschlagChanged);
                cb1.SelectedValueChanged += new EventHandler(NumberInSeriesVorschlagChanged);
            }

            if (cb1 != null && dGridLc.CurrentCell.ColumnIndex == dgvtKonfig.ModuleAreaIDCol)
            {
                cb1.DropDown -= this.ComboBoxDropDown;
                cb1.DropDown += this.ComboBoxDropDown;
                cb1.SelectedIndexChanged -= this.ModuleAreaChanged;
                cb1.SelectedIndexChanged += this.ModuleAreaChanged;
            }

            // For the optimizer type column, handlers left from a suggestion or area cell are
            // detached before PoTypChanged is attached.
            if (cb1 != null && dGridLc.CurrentCell.ColumnIndex == dgvtKonfig.PO_TypCol)
            {
                cb1.DropDown -= this.ComboBoxDropDown;
                cb1.DropDown += this.ComboBoxDropDown;
                cb1.SelectedValueChanged -= new EventHandler(NumberInSeriesVorschlagChanged);
                cb1.SelectedIndexChanged -= this.ModuleAreaChanged;
                cb1.SelectedIndexChanged += new EventHandler(PoTypChanged);
            }

            if (cb1 != null && dGridLc.CurrentCell.ColumnIndex == dgvtKonfig.StringCombo)
            {
                cb1.DropDown -= this.ComboBoxDropDown;
                cb1.DropDown += this.ComboBoxDropDown;
                cb1.SelectedIndexChanged -= this.StringComboChanged;
                cb1.SelectedIndexChanged += this.StringComboChanged;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NumberInSeriesVorschlagChanged(object sender, EventArgs e)
        {
            if (this.IgnoreComboBoxEvent(sender))
                return;

            var dataGridViewComboBoxEditingControl = (DataGridViewComboBoxEditingControl)sender;
            var dgvtKonfig = this.GetTableKonfig();
            if (dataGridViewComboBoxEditingControl.EditingControlDataGridView.CurrentCell.ColumnIndex != dgvtKonfig.NumberInSeriesVorschlagCol)
                return;

			if (dataGridViewComboBoxEditingControl.SelectedItem == null)
				return;

			var gridKonfig = new GridKonfig(dataGridViewComboBoxEditingControl.EditingControlDataGridView, dgvtKonfig.NumberInSeriesVorschlagCol, dataGridViewComboBoxEditingControl.EditingControlDataGridView.CurrentCell.RowIndex);
			var wrModel = gridKonfig.GridTag<WrModel>();
			var mppTracker = gridKonfig.CellTag<MPPTrackerConfiguration>();
			var stringConfiguration = gridKonfig.RowTag<SingleConfiguration>();

			if (gridKonfig.Column.Index != dgvtKonfig.NumberInSeriesVorschlagCol)
				return;
			// SetStrang parses the chosen combination text; only when it returns true are the
			// cells refreshed and the container re-checked.
			var item = dataGridViewComboBoxEditingControl.SelectedItem.ToString();
			var freeIsAllowed = wrModel.FreeMPPIsAllowed(stringConfiguration.Data.ModuleAreaID);
			if (stringConfiguration.SetStrang(item, freeIsAllowed))
			{
				this.RefreshStringCells();
				this.parentForm.LoadPruefung();
				this.parentForm.ChangedVerschaltung();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RefreshStringCells()
		{
            // Suppresses edit events while cells are rewritten from the model.
            this.inActivatingComboBox = true;

            var dgvtKonfig = this.GetTableKonfig();
			if (this.wrModel.WithPolyStringConnection)
			{
				for (var i = 0; i < this.currentMppTracker.Data.Strings.Count; i++)
				{
					var stringConfiguration = this.currentMppTracker.Data.Strings[i];
                    this.FillRow(this.wrModel, i, dgvtKonfig, this.currentMppTracker, stringConfiguration);
                }
			}
			else
			{
				// Without poly connection only the first row exists and only its count and series
				// cells are rewritten; StringCountCol is valid here because the in-series layout
				// requires poly connection.
				this.Rows[0].Cells[dgvtKonfig.StringCountCol].Value = this.currentMppTracker.Data.Strings[0].Data.Strings;
                this.Rows[0].Cells[dgvtKonfig.NumberInSeriesCol].Value = this.currentMppTracker.Data.Strings[0].Data.NumberInSeries;
            }

            this.inActivatingComboBox = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ModuleAreaChanged(object sender, EventArgs e)
        {
            if (this.IgnoreComboBoxEvent(sender))
                return;

            if (this.comboBoxDroppedDown == false)
                return;

			this.comboBoxDroppedDown = false;

            var dataGridViewComboBoxEditingControl = (DataGridViewComboBoxEditingControl)sender;
			var dgvtKonfig = this.GetTableKonfig();
			var dataGridView = dataGridViewComboBoxEditingControl.EditingControlDataGridView;
			if (dataGridView.CurrentCell.ColumnIndex != dgvtKonfig.ModuleAreaIDCol)
				return;

			var wrModel = dataGridView.Tag as WrModel;
			// Maps the combo index to an area Id; this depends on moduleAreas and the combo list
			// sharing one order.
			var id = this.moduleAreas[dataGridViewComboBoxEditingControl.SelectedIndex].Data.Id;

			// The model is changed under the autosave lock so an autosave does not serialize a
			// half-updated wiring; the early returns leave the lock without changes.
			lock (SerializationManager.AutosaveLockObject)
			{
				var gridKonfig = new GridKonfig(dataGridViewComboBoxEditingControl.EditingControlDataGridView, dgvtKonfig.ModuleAreaIDCol, dataGridView.CurrentCell.RowIndex);
				var stringConfiguration = gridKonfig.RowTag<SingleConfiguration>();
				var mppTracker = gridKonfig.CellTag<MPPTrackerConfiguration>();

				// Without poly connection the change is dropped when there are no strings; in both
				// cases choosing the current area does nothing.
				if (wrModel.WithPolyStringConnection == false)
				{
					if (this.currentMppTracker.Data.Strings.Count == 0)
						return;

					if (stringConfiguration.Data.ModuleAreaID == id)
						return;
				}
				else
				{
					if (stringConfiguration.Data.ModuleAreaID == id)
						return;

					stringConfiguration.Data.ModuleAreaID = id;
				}
				// jeder String = 1 Modul hat seine eigene ModulAreaID auch wird später in SelectVerschaltungen die ModulareaID immer an den Strang vom Modul angeglichen
				stringConfiguration.Data.ModuleAreaID = id;

				if (this.wrModel.WithPowerOptimizerProduct && stringConfiguration.Data.PowerOptimizer != null) // hat ein Optimizer schon nen SingleConfiguration dann alle weiteren Optimizer entsprechend angleichen
				{
					stringConfiguration.Data.PowerOptimizer.Data.ModuleAreaID = stringConfiguration.Data.ModuleAreaID;
				}

				// After the area is set on the string and, if present, on its optimizer, the
				// inverter model realigns its MPP list before the container rebuilds the table.
				wrModel.AngleichenMppListe();
			}

            this.parentForm.LoadTable();
			this.parentForm.ChangedVerschaltung();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IgnoreComboBoxEvent(object sender)
        {
            // Returns true, meaning ignore, while the grid fills itself, when the sender is not
            // focused, is not a grid combo editing control, is disposed, or has no selection.
            if (this.inActivatingComboBox == true)
                return true;

			if (sender is Control control && control.Focused == false)
				return true;

			if (!(sender is DataGridViewComboBoxEditingControl))
				return true;

			var dataGridViewComboBoxEditingControl = (DataGridViewComboBoxEditingControl)sender;
			if (dataGridViewComboBoxEditingControl.IsDisposed == true)
				return true;

			if (dataGridViewComboBoxEditingControl.SelectedItem == null)
				return true;

			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PoTypChanged(object sender, EventArgs e)
		{
			if (this.IgnoreComboBoxEvent(sender))
				return;

            this.comboBoxDroppedDown = false;

            var dataGridViewComboBoxEditingControl = (DataGridViewComboBoxEditingControl)sender;
			var dgvtKonfig = this.GetTableKonfig();
			var dataGridView = dataGridViewComboBoxEditingControl.EditingControlDataGridView;

			if (dataGridView.CurrentCell.ColumnIndex != dgvtKonfig.PO_TypCol)
				return;

			var gridKonfig = new GridKonfig(dataGridViewComboBoxEditingControl.EditingControlDataGridView, dgvtKonfig.PO_TypCol, dataGridView.CurrentCell.RowIndex);
			var singleConfiguration = gridKonfig.RowTag<SingleConfiguration>();

            // Index 0 is the "no optimizer" entry and clears the product; any other index loads
            // the product by Id and version from the database.
            if (dataGridViewComboBoxEditingControl.SelectedIndex > 0)
            {
				var ddItem = this.powerOptimizerItems[dataGridViewComboBoxEditingControl.SelectedIndex];
				var getDbEntriesService = new GetDbEntriesService();
				var productsPowerOptimizer = getDbEntriesService.GetDbEntry<ProductsPowerOptimizer>(ddItem.Id, ddItem.Version);

				// A missing product is logged and the table rebuilt with the model unchanged.
				if(productsPowerOptimizer == null)
				{
					logger.Error(string.Format(Resources.RS_Fehler_beim_Einlesen_des_Powe, ddItem.Id, ddItem.Version));
					this.parentForm.LoadTable();
					this.parentForm.ChangedVerschaltung();
					return;
                }

				singleConfiguration.Data.PowerOptimizer.ProductPowerOptimizer = productsPowerOptimizer;
			}
            else
            {
				singleConfiguration.Data.PowerOptimizer.ProductPowerOptimizer = null;
			}

            this.parentForm.LoadTable();
			this.parentForm.ChangedVerschaltung();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StringComboChanged(object sender, EventArgs e)
        {
            if (this.IgnoreComboBoxEvent(sender))
                return;

            if (this.comboBoxDroppedDown == false)
                return;

            this.comboBoxDroppedDown = false;

			var dataGridViewComboBoxEditingControl = (DataGridViewComboBoxEditingControl)sender;
			var dgvtKonfig = this.GetTableKonfig();
			var dataGridView = dataGridViewComboBoxEditingControl.EditingControlDataGridView;
			if (dataGridView.CurrentCell.ColumnIndex != dgvtKonfig.StringCombo)
				return;

			var gridKonfig = new GridKonfig(dataGridViewComboBoxEditingControl.EditingControlDataGridView, dgvtKonfig.StringCombo, dataGridView.CurrentCell.RowIndex);
			var mppTracker = gridKonfig.CellTag<MPPTrackerConfiguration>();
			// The row index selects the string, and the combo index becomes its 0-based StrangNr,
			// matching the names from GetStringNames.
			var conf = mppTracker.Data.Strings[dataGridView.CurrentCell.RowIndex];
			conf.Data.StrangNr = dataGridViewComboBoxEditingControl.SelectedIndex;
            this.parentForm.LoadTable();
            this.parentForm.ChangedVerschaltung();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TimerPruefungTick(object sender, EventArgs e)
		{
            // One-shot: the timer is stopped, unhooked and disposed on its first tick before the
            // container re-checks.
            if (this.timerPruefung != null)
            {
                this.timerPruefung.Stop();
                this.timerPruefung.Tick -= this.TimerPruefungTick;
                this.timerPruefung.Dispose();
                this.timerPruefung = null;
            }
            
            this.parentForm.LoadPruefung();
            this.parentForm.ChangedVerschaltung();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WRGridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.inActivatingComboBox == true)
                return;

			var dgvtKonfig = this.GetTableKonfig();
			// Only the four numeric columns are handled: string count and modules in series, each
			// for the string or its optimizer.
			if (e.ColumnIndex != dgvtKonfig.StringCountCol && e.ColumnIndex != dgvtKonfig.NumberInSeriesCol && e.ColumnIndex != dgvtKonfig.PO_StringCountCol && e.ColumnIndex != dgvtKonfig.PO_NumberInSeriesCol)
				return;

			// flag picks the string-count value over the series value; flag2 sends the edit to the
			// optimizer's configuration. Example: an edit in PO_StringCountCol sets both, so the
			// optimizer's string count is updated.
			var flag = e.ColumnIndex == dgvtKonfig.StringCountCol || e.ColumnIndex == dgvtKonfig.PO_StringCountCol;
			var flag2 = e.ColumnIndex == dgvtKonfig.PO_NumberInSeriesCol || e.ColumnIndex == dgvtKonfig.PO_StringCountCol;
			var gridKonfig = new GridKonfig(sender, e.ColumnIndex, e.RowIndex);
			var mppTracker = gridKonfig.CellTag<MPPTrackerConfiguration>();
			var stringConfiguration = gridKonfig.RowTag<SingleConfiguration>();

			if (flag2)
			{
				stringConfiguration = stringConfiguration.Data.PowerOptimizer;
			}

			var freeIsAllowed = this.wrModel.FreeMPPIsAllowed(stringConfiguration.Data.ModuleAreaID);
			// A rejected value is undone by writing the model's current value back into the cell.
			if (stringConfiguration.NewWert(flag, gridKonfig.Value, freeIsAllowed) == false)
			{
				gridKonfig.Cell.Value = flag ? stringConfiguration.Data.Strings : stringConfiguration.Data.NumberInSeries;
				return;
			}

			// Neuberechnung nach eingestelltem Delay falls keine nachträgliche Aenderung erfolgt
			if (this.timerPruefung == null)
			{
				this.timerPruefung = new Timer();
				this.timerPruefung.Interval = MppGrid.timerTimeVerzoegerung;
				this.timerPruefung.Tick += this.TimerPruefungTick;
				this.timerPruefung.Start();
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WRStringenGridCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var gridKonfig = new GridKonfig(sender, e.ColumnIndex, e.RowIndex);
            var dgvtKonfig = this.GetTableKonfig();
            var stringConfiguration = gridKonfig.RowTag<SingleConfiguration>();

            // A click on the info icon of a string with an optimizer opens the optimizer product
            // in view mode.
            if (dgvtKonfig.PO_Info == e.ColumnIndex && stringConfiguration.HasPowerOptimizer)
            {
                this.OpenPowerOptimizerView(stringConfiguration);
            }

            if (dgvtKonfig.ZeileLoeschenCol != e.ColumnIndex)
                return;

            // The delete column removes this row's string from the tracker and the table is
            // rebuilt from the model.
            this.currentMppTracker.Data.Strings.DeleteString(stringConfiguration);
            this.parentForm.LoadTable();
            this.parentForm.ChangedVerschaltung();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WRStringenGridCellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            var gridKonfig = new GridKonfig(sender, e.ColumnIndex, e.RowIndex);
            var dgvtKonfig = this.GetTableKonfig();
            var stringConfiguration = gridKonfig.RowTag<SingleConfiguration>();

            if (dgvtKonfig.PO_NumberInSeriesCol == e.ColumnIndex || dgvtKonfig.PO_StringCountCol == e.ColumnIndex)
            {

				// Optimizer count and series cells become editable only for strings with an
				// optimizer in a row that is not read-only.
				gridKonfig.Cell.ReadOnly = stringConfiguration.HasPowerOptimizer == false || gridKonfig.Row.ReadOnly;
				gridKonfig.Cell.Style.SelectionBackColor = gridKonfig.Row.InheritedStyle.BackColor;
			}
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenPowerOptimizerView(SingleConfiguration stringConfiguration)
		{
			if (stringConfiguration.HasPowerOptimizer)
			{
				new OpenDbEntryViewService().OpenDbEntryView(stringConfiguration.Data.PowerOptimizer.ProductPowerOptimizer, PageStatus.StaticViewMode);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private MppGrid.MPPTableKonfig GetTableKonfig()
		{
			// flag marks the in-series layout (poly connection and StringsInSeries); num = 1 then
			// shifts every column after index 2 one place left, since the strand combo replaces
			// two columns.
			var flag = this.wrModel.WithPolyStringConnection && this.currentMppTracker.Data.Strings.StringsInSeries == true;
			var num = flag ? 1 : 0;
			var num2 = 6 - num;

            var dgvtKonfig = new MppGrid.MPPTableKonfig
			{
				validationCol = 0,
				RS_MPPBezeichnerCol = 1,

				StringCountCol = (flag ? -1 : 2),
				StringCombo = ((!flag) ? -1 : 2),
				RS_StrangTextCol = (flag ? -1 : 3),

				NumberInSeriesCol = 4 - num,
				RS_ModuleInReiheCol = 5 - num,
				NumberInSeriesVorschlagCol = ((this.wrModel.WithPowerOptimizerProduct || flag) ? -1 : (6 - num)),

				PO_Info = (this.wrModel.WithPowerOptimizerProduct ? num2 : -1),
				PO_TypCol = (this.wrModel.WithPowerOptimizerProduct ? (1 + num2) : -1),
				PO_TypColLuecke = (this.wrModel.WithPowerOptimizerProduct ? (2 + num2) : -1),
				PO_StringCountCol = (this.wrModel.WithPowerOptimizerProduct ? (3 + num2) : -1),
				PO_RS_StrangTextCol = (this.wrModel.WithPowerOptimizerProduct ? (4 + num2) : -1),
				PO_NumberInSeriesCol = (this.wrModel.WithPowerOptimizerProduct ? (5 + num2) : -1),
				PO_RS_ModuleInReiheCol = (this.wrModel.WithPowerOptimizerProduct ? (6 + num2) : -1),

				LueckeCol = -1,
				ModuleAreaIDCol = -1,

				AlleStraengeInReihe = false
			};
            if (this.wrModel.ConnectedModulAreaIDs.Count > 1)
            {
				// The gap follows the last data column. Example: optimizer layout without flag
				// gives PO_RS_ModuleInReiheCol 12, so LueckeCol 13 and ModuleAreaIDCol 14.
				dgvtKonfig.LueckeCol = Math.Max(Math.Max(dgvtKonfig.PO_RS_ModuleInReiheCol, dgvtKonfig.NumberInSeriesVorschlagCol), dgvtKonfig.RS_ModuleInReiheCol) + 1;
				dgvtKonfig.ModuleAreaIDCol = dgvtKonfig.LueckeCol + 1;
			}

			var poly = this.wrModel.WithPolyStringConnection && this.currentMppTracker.Data.Strings.Count > 1;
			// The delete column follows the highest used index; continuing the example, max(14,
			// 12, 5, -1) + 1 gives 15.
			dgvtKonfig.ZeileLoeschenCol = poly ? Math.Max(Math.Max(Math.Max(dgvtKonfig.ModuleAreaIDCol, dgvtKonfig.PO_RS_ModuleInReiheCol), dgvtKonfig.RS_ModuleInReiheCol), dgvtKonfig.NumberInSeriesVorschlagCol) + 1 : -1;

			// Same condition as flag; sets AlleStraengeInReihe, which LoadGrid and the suggestion
			// dropdown use to switch layout and behaviour.
			if (this.wrModel.WithPolyStringConnection && this.currentMppTracker.Data.Strings.StringsInSeries)
			{
				dgvtKonfig.StringCountCol = -1;
				dgvtKonfig.RS_StrangTextCol = -1;
				dgvtKonfig.AlleStraengeInReihe = true;
			}

			return dgvtKonfig;
		}

        /// <summary>
        /// Column indices of one grid layout as computed by GetTableKonfig; -1 marks a column that
        /// the layout does not contain.
        /// </summary>
        public class MPPTableKonfig
        {
            /// <summary>
            /// True for the in-series layout, where a strand combo replaces the string-count and
            /// strand-text columns.
            /// </summary>
            public bool AlleStraengeInReihe;

            public int LueckeCol;

            public int ModuleAreaIDCol;

            public int NumberInSeriesCol;

            /// <summary>
            /// Column of the suggestion combo listing valid combinations; absent with optimizers or
            /// in the in-series layout.
            /// </summary>
            public int NumberInSeriesVorschlagCol;

            public int PO_NumberInSeriesCol;

            public int PO_RS_ModuleInReiheCol;

            public int PO_RS_StrangTextCol;

            public int PO_StringCountCol;

            public int PO_Info;

            public int PO_TypCol;

            /// <summary>
            /// Spacer column between the optimizer type and the optimizer count columns.
            /// </summary>
            public int PO_TypColLuecke;

            public int RS_ModuleInReiheCol;

            public int RS_MPPBezeichnerCol;

            public int RS_StrangTextCol;

            public int StringCombo;

            public int StringCountCol;

            public int validationCol;

            public int ZeileLoeschenCol;
        }
    }
}
