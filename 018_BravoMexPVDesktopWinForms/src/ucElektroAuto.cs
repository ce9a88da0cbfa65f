/*
 * Lets the user edit the electric car and charging station entries kept in the project model. A
 * tree lists the cars, and `_selectedIndex` picks the one that `CurrentCar` returns.
 * `LoadSiteAvalibility` is the central refresh: it rebuilds the product fast selection, the tree,
 * the detail labels, the hourly grid and the button states. Event handlers write each control's
 * value back into `CurrentCar` and then refresh only the labels derived from it, sending collected
 * errors to the error controller. Availability is stored as 24 hourly flags per weekday and shown
 * in a single one-row grid that is moved into whichever weekday tab is selected.
 */
using QuareTix.Common;
using QuareTix.Common.Forms;
using Infragistics.Win;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class ucElektroAuto : QuareTix.PV.Main.WorkflowManager.Page
    {
        public ucElektroAuto(string caption)
            : base(caption)
        {
            // Fallback name used when a rename is confirmed empty. `StartEditing` overwrites it
            // with the node's current text before each edit.
            _defaultAutoNaming = Resources.RS_Gruppe;

            InitializeComponent();
            // Must run after `InitializeComponent`, because it replaces the designer's placeholder
            // texts and refills the charging mode combo.
            InitializeLanguage();

            _selectedIndex = 0;
            _selectedDay = 0;
        }

        /// <summary>
        /// Every add, remove and replace on this page goes straight through this project-model
        /// list. The page keeps no list of cars of its own.
        /// </summary>
        private List<ElectricCarAndStationModel> Cars
        {
            get { return QuareTix.PV.Main.ProjectController.ProjectModel.ElectricVehiclesModel.ListOfCars; }
        }

        /// <summary>
        /// Indexes `Cars` directly, so `_selectedIndex` must stay within 0..Count-1. `AddCar`,
        /// `CloneCar` and `DeleteCar` each set it before refreshing.
        /// </summary>
        private ElectricCarAndStationModel CurrentCar
        {
            get { return Cars[_selectedIndex]; }
        }

        /// <summary>
        /// Set while the tree is rebuilt or the fast selection is replaced. Only
        /// `treeView_AfterSelect` reads it, so a selection made by code does not start another full
        /// reload.
        /// </summary>
        private bool _swEvent;
        private int _selectedIndex;
        /// <summary>
        /// Index of the weekday tab, 0 to 6, whose hourly availability the grid shows and edits. It
        /// doubles as the tab index.
        /// </summary>
        private int _selectedDay;

        /// <summary>
        /// Clone Electric Car
        /// </summary>
        private ElectricCarAndStationModel _clipboardElectricCar;

        /// <summary>
        /// The 24 hourly flags taken by `btnCopyWeek_Click`. It is null until the first copy, and
        /// while null the week paste button stays disabled.
        /// </summary>
        private bool[] _weekdayClipboard;

        /// <summary>
        /// Recreated by every `LoadFastSelection` call, so it always reflects the current car's
        /// product.
        /// </summary>
        private ucFastSelection<BravoMex.PV.Models.ProductsCarAndStation> _userControlfastSelectionCarAndStation;
        private string _defaultAutoNaming;

        private void InitializeLanguage()
        {
            BtnNew.ToolTipText = Resources.RS_Neu;
            BtnCopy.ToolTipText = Resources.RS_Duplizieren;
            BtnDel.ToolTipText = Resources.RS_Loeschen;
            BtnCopyAllFromCurrentCar.ToolTipText = Resources.RS_EAutoFürAlleÜbernehmen;
            BtnCopyFromCurrentCar.ToolTipText = Resources.RS_EAutoWerteKopieren;
            BtnPasteToCurrentCar.ToolTipText = Resources.RS_EAutoWerteEinfuegen;

            CtsNew.Text = Resources.RS_Neu;
            CtsDuplicate.Text = Resources.RS_Duplizieren;
            CtsDelete.Text = Resources.RS_Loeschen;
            CtsCopyAllFromCurrentCar.Text = Resources.RS_EAutoFürAlleÜbernehmen;
            CtsCopyFromCurrentCar.Text = Resources.RS_EAutoWerteKopieren;
            CtsPasteToCurrentCar.Text = Resources.RS_EAutoWerteEinfuegen;

            gBoxElectricCarAndStation.Text = Resources.RS_ElektroAutoUndLadestation;

            LabelAnzahlFahrzeuge.Text = Resources.RS_AnzahlFahrzeuge;

            gbElektroAuto.Text = Resources.RS_ElektroAuto;
            lblBattery.Text = Resources.RS_Batteriekapazitaet;
            lblRange.Text = Resources.RS_ReichweiteWltp;
            lblConsumption.Text = Resources.RS_VerbrauchAngabeBerechnet;
            lblSeats.Text = Resources.RS_AnzahlSitzplaetze;
            lblMotorPower.Text = Resources.RS_MotorLeistung;

            gbLadeStation.Text = Resources.RS_LadeStation;
            lblActualLadeleistung.Text = Resources.RS_Ladeleistung;
            lblLademodus.Text = Resources.RS_Lademodus;
            lblLadetechnik.Text = Resources.RS_Ladetechnik;
            lblEntladeleistung.Text = Resources.RS_Entladeleistung;
            lblEntladen.Text = Resources.RS_EntladenZurVerbrauchsdeckung;

            gbUsage.Text = Resources.RS_Benutzung;
            lblWantedRange.Text = Resources.RS_GewünschteReichweite;
            lblNumberOfDaysPerWeekPerVehicle.Text = Resources.RS_AnzahlFahrtenProWocheUndFahrzeug;
            lblMileageOfElectricCarsPerYear.Text = Resources.RS_FahrleistungProJahr;
            lblUseTimeAtPV.Text = Resources.RS_ZeitAnDerLadestation;

            rbPossible.Text = Resources.RS_Ja;
            rbNotPossible.Text = Resources.RS_Nein;
            btnSelectAll.Text = Resources.RS_AlleAuswaehlen;
            btnSelectAll.ToolTipText = Resources.RS_AlleAuswaehlen;
            btnUseDaysOfWeekForAllOthers.Text = Resources.RS_WerteFürAlleTageÜbernehmen;
            btnUseDaysOfWeekForAllOthers.ToolTipText = Resources.RS_WerteFürAlleTageÜbernehmen;
            btnCopyWeek.Text = Resources.RS_WerteKopieren;
            btnCopyWeek.ToolTipText = Resources.RS_WerteKopieren;
            btnPasteWeek.Text = Resources.RS_WerteEinfügen;
            btnPasteWeek.ToolTipText = Resources.RS_WerteEinfügen;

            // CarAndStation
            lblAutomatischePhaseumschaltung.Text = Resources.RS_AutomatischePhasenUmschaltung;
            rbAutoPhaseChangeYes.Text = Resources.RS_Ja;
            rbAutoPhaseChangeNo.Text = Resources.RS_Nein;

            // The item position doubles as the `ChargingMode` value, cast one way in
            // `LoadElectricCarAndStationInfo` and the other way in
            // `cmbChargingMode_SelectedIndexChanged`. The item order must therefore follow the
            // enum order.
            cmbLademodusDataSource.Items.Clear();
            cmbLademodusDataSource.Items.AddRange(new object[] {
                Resources.RS_Standard,
                Resources.RS_PV_optimiert
            });
        }

        public override void LoadPage()
        {
            base.LoadPage();

            // Each page load starts again on the first car and the first weekday tab.
            _selectedIndex = 0;
            _selectedDay = 0;
            tabControlAvailability.SelectedIndex = _selectedDay;

            InitTabPages();

            // If the first car has no product, this returns before loading anything.
            LoadSiteAvalibility();

            flowLayoutPanelButtonsAvailability.BackColor = Color.White;
        }

        public override void OnFavoritesChanged(DbEntryType dbEntryType)
        {
            // Ignores favourite changes for any other database entry type. The fast selection
            // control is the only part that reacts.
            if (dbEntryType != DbEntryType.ElectricVehicle) return;

            base.OnFavoritesChanged(dbEntryType);

            _userControlfastSelectionCarAndStation.OnFavoritesChanged();
        }

        /// <summary>
        /// Labels the seven tabs with localized day names in the program's language, formatting one
        /// day per tab from a fixed start date. The tab index is also stored in `Tag`.
        /// </summary>
        private void InitTabPages()
        {
            DateTime startDat = new DateTime(2018, 5, 28);
            var cultureInfo = new System.Globalization.CultureInfo(ProgramManagement.Ini.LanguageTag);
            for (int i = 0; i < tabControlAvailability.TabPages.Count; i++)
            {
                tabControlAvailability.TabPages[i].Text = startDat.AddDays(i).ToString("ddddd", cultureInfo);
                tabControlAvailability.TabPages[i].Tag = i;
            }
        }

        private void ToolStripButtonStates()
        {
            // With a single car, delete, copy-to-all, copy and paste are disabled. For example,
            // with 3 cars and a filled clipboard all of them are enabled. Week paste depends only
            // on `_weekdayClipboard`.
            bool isMoreThanOne = this.Cars.Count > 1;
            this.BtnDel.Enabled = isMoreThanOne;
            this.BtnCopyAllFromCurrentCar.Enabled = isMoreThanOne;
            this.BtnPasteToCurrentCar.Enabled = isMoreThanOne && this._clipboardElectricCar != null;
            this.BtnCopyFromCurrentCar.Enabled = isMoreThanOne;
            this.CtsDelete.Enabled = isMoreThanOne;
            this.CtsCopyAllFromCurrentCar.Enabled = isMoreThanOne;
            this.CtsPasteToCurrentCar.Enabled = isMoreThanOne && this._clipboardElectricCar != null;
            this.CtsCopyFromCurrentCar.Enabled = isMoreThanOne;
            this.btnPasteWeek.Enabled = this._weekdayClipboard != null;
        }

        /// <summary>
        /// Rebuilds every node from `Cars`, using the list index as the node key and `Tag`, so a
        /// node's `Index` equals the car's list position.
        /// </summary>
        public void LoadTreeview()
        {
            _swEvent = true;
            carsTreeView.SuspendLayout();

            var listImages = new System.Windows.Forms.ImageList();

            listImages.Images.Add("fahrzeug", Images.ElektroAuto16);

            carsTreeView.Nodes.Clear();
            carsTreeView.LabelEdit = false;
            carsTreeView.ImageList = listImages;

            var indexTree = 0;
            foreach (var car in Cars)
            {
                string displayName = car.Data.Name;
                var tn = this.carsTreeView.Nodes.Add(indexTree.ToString(), displayName);
                tn.ImageKey = "fahrzeug";
                tn.Text = displayName;
                tn.Tag = indexTree;
                indexTree++;
            }
            // This selection raises `AfterSelect`, which returns at once because `_swEvent` is
            // still true.
            carsTreeView.SelectedNode = carsTreeView.Nodes[_selectedIndex];

            // Detaching before attaching keeps exactly one subscription per handler, however often
            // the tree is reloaded.
            this.carsTreeView.NodeMouseDoubleClick -= new TreeNodeMouseClickEventHandler(treeView_NodeMouseDoubleClick);
            this.carsTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(treeView_NodeMouseDoubleClick);

            this.carsTreeView.KeyDown -= new KeyEventHandler(treeView_KeyDown);
            this.carsTreeView.KeyDown += new KeyEventHandler(treeView_KeyDown);

            this.carsTreeView.AfterLabelEdit -= new NodeLabelEditEventHandler(treeView_AfterLabelEdit);
            this.carsTreeView.AfterLabelEdit += new NodeLabelEditEventHandler(treeView_AfterLabelEdit);

            this.carsTreeView.AfterSelect -= new TreeViewEventHandler(treeView_AfterSelect);
            this.carsTreeView.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);

            carsTreeView.ResumeLayout();
            _swEvent = false;
        }
        private void LoadFastSelection()
        {
            _swEvent = true;

            // A new control is created for every load, seeded with the current car's product. It
            // then replaces whatever the panel held before.
            _userControlfastSelectionCarAndStation = new ucFastSelection<ProductsCarAndStation>(CurrentCar.Data.CarAndStation);
            _userControlfastSelectionCarAndStation.Dock = DockStyle.Fill;
            _userControlfastSelectionCarAndStation.Name = "_productsFastSelectionCarAndStation";
            panelFastSelection.Controls.Clear();
            panelFastSelection.Controls.Add(_userControlfastSelectionCarAndStation);

            // The handler is removed before it is added, so each instance has one subscription.
            _userControlfastSelectionCarAndStation.ProductHasChanged -= CarAndStationFastSelection_ProductHasChanged;
            _userControlfastSelectionCarAndStation.ProductHasChanged += CarAndStationFastSelection_ProductHasChanged;

            _swEvent = false;
        }

        private void CarAndStationFastSelection_ProductHasChanged(object sender, ProductsCarAndStation product)
        {
            // Replaces the car's product and redraws labels, grid and status panel, so the values
            // shown follow the new product.
            CurrentCar.Data.CarAndStation = product;
            BuildAndLoadPage();
        }

        private void LoadSiteAvalibility()
        {
            // Without a product there is nothing to show, so the fast selection, tree, details and
            // button states all keep their previous state.
            if (CurrentCar.Data.CarAndStation == null) return;
            LoadFastSelection();
            LoadTreeview();
            BuildAndLoadPage();
            ToolStripButtonStates();
        }

        private void BuildAndLoadPage()
        {
            // Detail labels come first, then the grid for `_selectedDay`. The status panel and
            // error collection run last, so they see the refreshed state.
            LoadElectricCarAndStationInfo();
            LoadWeekdayAvailability(_selectedDay);
            base.UpdateStatusPanel();
            QuareTix.PV.Main.ErrorHandling.ErrorController.Instance.CollectErrorsAndSend();
        }

        #region Elektro-Pkw

        private void LoadElectricCarAndStationInfo()
        {
            lblWechselwirkung.Text = CurrentCar.GetLadeleistungText();
            labelRangeValue.Text = CurrentCar.GetReichweiteText();
            lblBatteryValue.Text = CurrentCar.GetAkkukapazitätText();
            lblConsumptionValue.Text = CurrentCar.GetVerbrauchstext();
            lblSeatsValue.Text = CurrentCar.Data.CarAndStation.AnzahlSitzplaetze.ToString();
            lblMotorPowerValue.Text = CurrentCar.GetMotorleistungText();

            nudNumberOfCars.Value = CurrentCar.Data.AnzahlFahrzeuge;

            lblLadetechnikValue.Text = CurrentCar.Data.CarAndStation.LadeTechnik.GetDisplayName();

            //Entladen
            var hasCanDischarge = CurrentCar.Data.CarAndStation.CanDischarge;

            // Setting `Checked` raises `rbPossible_CheckedChanged`, which writes the same value
            // back into the product.
            rbPossible.Checked = hasCanDischarge;
            rbNotPossible.Checked = !hasCanDischarge;

            // The discharge power row is shown only when the product can discharge.
            lblEntladeleistung.Visible = hasCanDischarge;
            lblMaxDischargePower.Visible = hasCanDischarge;
            if (hasCanDischarge)
            {
                lblMaxDischargePower.Text = CurrentCar.GetEntladeleistungText();
            }

            // Lademodus
            cmbLademodusDataSource.SelectedIndex = (int)CurrentCar.Data.ChargingMode;

            // Clamps the stored weekly range into the editor's range of 1..10000 and writes the
            // result back to the model before assigning `Value`. For example, a stored 12000
            // becomes 10000 and 0 becomes 1.
            if (CurrentCar.Data.GewuenschteReichweiteProWoche >= (int)nudDesiredRangePerWeekAndCar.Maximum)
            {
                CurrentCar.Data.GewuenschteReichweiteProWoche = (int)nudDesiredRangePerWeekAndCar.Maximum;
            }

            if (CurrentCar.Data.GewuenschteReichweiteProWoche <= (int)nudDesiredRangePerWeekAndCar.Minimum)
            {
                CurrentCar.Data.GewuenschteReichweiteProWoche = (int)nudDesiredRangePerWeekAndCar.Minimum;
            }

            // Assigning a new value raises `nudDesiredRangePerWeekAndCar_ValueChanged`, which also
            // recomputes the trips and yearly mileage labels.
            nudDesiredRangePerWeekAndCar.Value = CurrentCar.Data.GewuenschteReichweiteProWoche;

            labelVehiclesPerDayDesiredRange.Text = CurrentCar.GetFahrtenProTagText();
            lblMileageOfElectricCarsPerYearValue.Text = CurrentCar.GetFahrleistungProJahrText();

            // Automatische Phasenumschaltung
            bool hasAuto = CurrentCar.Data.HasAutomatischePhasenumschaltung;
            rbAutoPhaseChangeYes.Checked = hasAuto;
            rbAutoPhaseChangeNo.Checked = !hasAuto;
        }

        #endregion

        #region Verfügbarkeit

        private void LoadWeekdayAvailability(int day)
        {
            // Builds one row of 24 bool columns named "0h" to "23h" for the given day. Binding a
            // new table replaces the grid's columns and data.
            DataTable dt = new DataTable();
            for (int i = 0; i < 24; i++)
            {
                dt.Columns.Add(i + "h", typeof(Boolean));
            }
            dt.Rows.Add(CurrentCar.AvailabilityAsObjectArray(day));
            dgvAvailability.DataSource = dt;
        }

        private void SaveWeekdayAvailability()
        {
            List<bool> listOfLadestDay = new List<bool>();
            // Collects the cells in row and column order. With the single row this yields the 24
            // flags for hours 0 to 23, stored under `_selectedDay`.
            foreach (DataGridViewRow row in dgvAvailability.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    listOfLadestDay.Add((bool)cell.Value);
                }
            }
            CurrentCar.SetAvailabilityOfDay(listOfLadestDay.ToArray(), _selectedDay);

            // Trips per week and yearly mileage depend on availability, so both labels are
            // recomputed after each save.
            labelVehiclesPerDayDesiredRange.Text = CurrentCar.GetFahrtenProTagText();
            lblMileageOfElectricCarsPerYearValue.Text = CurrentCar.GetFahrleistungProJahrText();

            QuareTix.PV.Main.ErrorHandling.ErrorController.Instance.CollectErrorsAndSend();
        }

        #endregion

        #region CarAndStation Get/Set Methods

        private void AddCar()
        {
            // A new car starts with the default database product.
            var product = QuareTix.PV.Main.ProjectController.GetDefaultDatabaseEntry<ProductsCarAndStation>();

            var car = new ElectricCarAndStationModel();
            car.Data.CarAndStation = product;

            Cars.Add(car);
            // For example, adding to 3 cars gives Count 4, and the new car at index 3 becomes
            // selected.
            _selectedIndex = Cars.Count - 1; //letztes

            LoadSiteAvalibility();
        }

        //Fz. dublizieren
        private void CloneCar()
        {
            // The duplicate is appended and selected. `Copy` gives it its own object, so editing
            // one entry leaves the other unchanged.
            var newCar = CurrentCar.Copy();

            Cars.Add(newCar);
            //Anhängen
            _selectedIndex = Cars.Count - 1; //letztes

            LoadSiteAvalibility();
        }

        private void DeleteCar()
        {
            // At least one car always remains, which keeps `CurrentCar` valid.
            if (Cars.Count <= 1) return;

            Cars.RemoveAt(_selectedIndex);
            // Deleting the last entry moves the selection back by one. For example, with 3 cars
            // and index 2 deleted, the index becomes 1. Deleting index 0 keeps index 0, which now
            // shows the former second car.
            if (_selectedIndex > Cars.Count - 1)
            {
                _selectedIndex = Cars.Count - 1;
            }

            LoadSiteAvalibility();
        }

        private void PasteSettingsToAll()
        {
            // Every entry, including the source itself, is replaced by a fresh Copy of the
            // selected car, so no two list entries share one object. Each keeps its own name.
            for (int i = 0; i < Cars.Count; i++)
            {
                // On the pass where i equals `_selectedIndex`, the source entry itself is
                // replaced, so later passes copy from that replacement.
                var car = Cars[_selectedIndex].Copy();
                car.Data.Name = Cars[i].Data.Name;

                Cars[i] = car;
            }

            LoadSiteAvalibility();
        }

        private void CopySettingsToClipboard()
        {
            // Stores a `Copy`, so later edits to the car do not change the clipboard. The refresh
            // then enables the paste buttons.
            this._clipboardElectricCar = CurrentCar.Copy();
            LoadSiteAvalibility();
        }

        private void PasteSettingsFromClipboard()
        {
            // Pasting a Copy rather than the clipboard object lets the same clipboard content be
            // pasted again without later edits leaking back into it. The car keeps its own name.
            var car = this._clipboardElectricCar.Copy();
            car.Data.Name = CurrentCar.Data.Name;
            Cars[_selectedIndex] = car;
            LoadSiteAvalibility();
        }

        #endregion

        #region CarAndStation Events

        private void rbPossible_CheckedChanged(object sender, EventArgs e)
        {
            // Only the Yes button is wired. Because both buttons share a panel, checking No
            // unchecks Yes, and that also raises this handler with false. The flag is written into
            // the car's product, not into the car data.
            CurrentCar.Data.CarAndStation.CanDischarge = rbPossible.Checked;
        }

        private void cmbChargingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentCar.Data.ChargingMode = (ChargingMode)cmbLademodusDataSource.SelectedIndex;
        }

        private void nudDesiredRangePerWeekAndCar_ValueChanged(object sender, EventArgs e)
        {
            // `Value` is already limited to 1..10000 by the editor, so no clamping is needed here.
            CurrentCar.Data.GewuenschteReichweiteProWoche = (int)nudDesiredRangePerWeekAndCar.Value;

            labelVehiclesPerDayDesiredRange.Text = CurrentCar.GetFahrtenProTagText();
            lblMileageOfElectricCarsPerYearValue.Text = CurrentCar.GetFahrleistungProJahrText();

            QuareTix.PV.Main.ErrorHandling.ErrorController.Instance.CollectErrorsAndSend();
        }

        private void dgvAvailability_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Every change saves the whole row for the current day.
            SaveWeekdayAvailability();
        }

        private void dgvAvailability_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Ending the edit on mouse up commits a checkbox click at once, so `CellValueChanged`
            // fires without the user leaving the cell.
            dgvAvailability.EndEdit();
        }

        private void nudDesiredRangePerWeekAndCar_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Reads the typed text before the editor commits `Value`, so the labels follow
                // while typing. Text that does not parse as a short (empty text, letters, or
                // values such as 40000) lands in the empty catch and leaves the model unchanged.
                CurrentCar.Data.GewuenschteReichweiteProWoche = (int)short.Parse(nudDesiredRangePerWeekAndCar.Text);
                labelVehiclesPerDayDesiredRange.Text = CurrentCar.GetFahrtenProTagText();
                lblMileageOfElectricCarsPerYearValue.Text = CurrentCar.GetFahrleistungProJahrText();

                QuareTix.PV.Main.ErrorHandling.ErrorController.Instance.CollectErrorsAndSend();
            }
            catch
            {
            }
        }

        private void nudNumberOfCars_ValueChanged(object sender, EventArgs e)
        {
            CurrentCar.Data.AnzahlFahrzeuge = nudNumberOfCars.Value.ToInt();
            BuildAndLoadPage();
        }


        private void dgvAvailability_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter toggles. For example, with hours 3 and 4 selected as true and false, they
            // become false and true. The result is then saved once.
            if (e.KeyChar != (char)Keys.Enter) return;

            var selectedCells = dgvAvailability.SelectedCells;
            for (var i = 0; i < dgvAvailability.SelectedCells.Count; i++)
            {
                var selectedCell = selectedCells[i];
                if ((bool)selectedCell.Value)
                {
                    selectedCell.Value = false;
                }
                else
                {
                    selectedCell.Value = true;
                }
            }
            SaveWeekdayAvailability();
        }

        private void treeView_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 starts renaming the selected car.
            if (e.KeyCode == Keys.F2)
            {
                StartEditing();
            }
        }

        private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only leaf nodes can be renamed, and every node built by `LoadTreeview` is a leaf.
            if (carsTreeView.SelectedNode.Nodes.Count == 0)
            {
                carsTreeView.LabelEdit = true;

                carsTreeView.SelectedNode.BeginEdit();
            }
        }

        private void treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            //Changes during editing should be canceled if the Enter key is pressed without entering any characters.
            if (string.IsNullOrEmpty(e.Label))
            {
                carsTreeView.SelectedNode.Text = _defaultAutoNaming;
                carsTreeView.LabelEdit = false;
                carsTreeView.SelectedNode.EndEdit(false);
                UpdateStatusPanel();
                e.CancelEdit = true;
                return;
            }

            // The node index matches the list position because `LoadTreeview` builds nodes in list
            // order.
            var index = carsTreeView.SelectedNode.Index;
            Cars[index].Data.Name = e.Label;

            carsTreeView.LabelEdit = false;
            foreach (TreeNode n in this.carsTreeView.Nodes)
            {
                n.EndEdit(false);
            }
            UpdateStatusPanel();
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Ignored during a rebuild and when the tree lacks focus, so only a selection the user
            // makes switches the car.
            if (_swEvent) return;

            if (carsTreeView.Focused == false) return;
            TreeNode treeNode = this.carsTreeView.SelectedNode;

            _selectedIndex = treeNode.Index;

            LoadSiteAvalibility();
        }

        /// <summary>
        /// Wired to the weekday tab's `SelectedIndexChanged`. Only one grid exists: it is removed
        /// from whichever page holds it, added to the newly selected page, and reloaded for that
        /// day.
        /// </summary>
        private void ucLadestation_Load(object sender, EventArgs e)
        {
            _selectedDay = tabControlAvailability.SelectedIndex;
            foreach (TabPage tabPage in tabControlAvailability.TabPages)
            {
                if (tabPage.Controls.Contains(panelDgvAvailability))
                {
                    tabPage.Controls.Remove(panelDgvAvailability);
                }
                tabPage.Margin = DefaultMargin;
            }
            tabControlAvailability.TabPages[_selectedDay].Controls.Add(panelDgvAvailability);
            panelDgvAvailability.Margin = DefaultMargin;
            panelDgvAvailability.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvAvailability.Margin = DefaultMargin;
            dgvAvailability.Dock = System.Windows.Forms.DockStyle.Fill;
            LoadWeekdayAvailability(_selectedDay);
        }

        private void StartEditing()
        {
            this.carsTreeView.LabelEdit = true;
            // Saves the current name as the fallback before editing, so an empty entry restores
            // this car's own name.
            _defaultAutoNaming = this.carsTreeView.SelectedNode.Text;
            this.carsTreeView.SelectedNode.BeginEdit();
        }

        /// <summary>
        /// Toolbar buttons and context menu items come in pairs, and each pair calls the same
        /// method.
        /// </summary>
        private void BtnNew_Click(object sender, EventArgs e)
        {
            AddCar();
        }

        private void BtnCopy_Click(object sender, EventArgs e)
        {
            CloneCar();
        }

        private void BtnDel_Click(object sender, EventArgs e)
        {
            DeleteCar();
        }

        private void CtsNew_Click(object sender, EventArgs e)
        {
            AddCar();
        }

        private void CtsDuplicate_Click(object sender, EventArgs e)
        {
            CloneCar();
        }

        private void CtsDelete_Click(object sender, EventArgs e)
        {
            DeleteCar();
        }

        private void CtsCopyAllFromCurrentCar_Click(object sender, EventArgs e)
        {
            this.PasteSettingsToAll();
        }

        private void CtsCopyFromCurrentCar_Click(object sender, EventArgs e)
        {
            this.CopySettingsToClipboard();
        }

        private void CtsPasteToCurrentCar_Click(object sender, EventArgs e)
        {
            this.PasteSettingsFromClipboard();
        }

        private void BtnCopyAllFromCurrentCar_Click(object sender, EventArgs e)
        {
            this.PasteSettingsToAll();
        }

        private void BtnCopyFromCurrentCar_Click(object sender, EventArgs e)
        {
            this.CopySettingsToClipboard();
        }

        private void BtnPasteToCurrentCar_Click(object sender, EventArgs e)
        {
            this.PasteSettingsFromClipboard();
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // The on/off state is kept in the button caption, shared across days and cars. The
            // first click sets all 24 hours of the current day to true and switches the caption to
            // deselect. The next click clears them.
            bool flagAllSelected = btnSelectAll.Text.Equals(Resources.RS_AlleAuswaehlen);
            btnSelectAll.Text = flagAllSelected ? Resources.RS_AlleAbwaehlen : Resources.RS_AlleAuswaehlen;
            btnSelectAll.Image = flagAllSelected ? Images.auswahl_loeschen : Images.auswahl_hinzufuegen;
            var doActive = new bool[24];
            for (int i = 0; i < doActive.Length; i++)
            {
                doActive[i] = flagAllSelected;
            }
            CurrentCar.SetAvailabilityOfDay(doActive, _selectedDay);
            LoadSiteAvalibility();
        }

        private void UseDaysOfWeekForAllOthers(object sender, EventArgs e)
        {
            // Copies the selected day's hourly flags onto the other six days and leaves the source
            // day as it is.
            var isAvailability = CurrentCar.GetAvailabilityOfWeekday(_selectedDay);
            for (int i = 0; i < 7; i++)
            {
                if (_selectedDay != i)
                {
                    CurrentCar.SetAvailabilityOfDay(isAvailability, i);
                }
            }
            LoadSiteAvalibility();
        }

        private void btnCopyWeek_Click(object sender, EventArgs e)
        {
            // Takes the current day's 24 flags. The refresh enables week paste.
            this._weekdayClipboard = CurrentCar.GetAvailabilityOfWeekday(_selectedDay);
            LoadSiteAvalibility();
        }

        private void btnPasteWeek_Click(object sender, EventArgs e)
        {
            // Ignores the call when nothing has been copied.
            if (this._weekdayClipboard == null) return;

            CurrentCar.SetAvailabilityOfDay(this._weekdayClipboard, _selectedDay);
            LoadSiteAvalibility();
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            StartEditing();
        }

        private void CtsBtnRename_Click(object sender, EventArgs e)
        {
            StartEditing();
        }

        private void rbAutoPhaseChange_CheckedChanged(object sender, EventArgs e)
        {
            // The same radio pair pattern as discharge: only Yes is wired, and checking No raises
            // this handler with false.
            CurrentCar.Data.HasAutomatischePhasenumschaltung = rbAutoPhaseChangeYes.Checked;

            QuareTix.PV.Main.ErrorHandling.ErrorController.Instance.CollectErrorsAndSend();
        }
        #endregion

    }
}
