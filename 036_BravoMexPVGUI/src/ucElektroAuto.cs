/*
 * Edits the project's list of electric car and charging station groups. The tree on the left lists
 * one node per group, and choosing a node sets m_intCurrentIndex. FillControl then rebuilds the
 * product picker, the tree, the field values and the 24-hour availability grid for the selected
 * weekday tab. Change handlers on the controls write edits straight into the current model,
 * refresh the derived labels and send errors through ErrorController. LoadPage has to run before
 * the page is used, because it sets the tab titles and does the first fill.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.ProductsControl;
using QuareTix.PV.Main.WorkflowManager;
using Infragistics.Win.UltraWinTree;
using BravoMex.PV.GUI.UserControls.FastSelection;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.GUI
{
    /// <summary>
    /// Holds no copy of the group data. Every read and write goes through ListOfCars and
    /// CurrentModel into the live project model.
    /// </summary>
    public class ucElektroAuto : Page
    {
        /// <summary>
        /// Set while the tree or the product picker is being rebuilt, so that
        /// tvwObjects_AfterSelect ignores the selection events those rebuilds raise.
        /// </summary>
        private bool m_blnLoadingReady;

        /// <summary>
        /// Index into ListOfCars of the group being shown. CurrentModel, the tree selection and
        /// every add, delete and paste depend on it.
        /// </summary>
        private int m_intCurrentIndex;
        /// <summary>
        /// Selected weekday tab, from 0 to 6. It is passed as the day index to the model's
        /// availability getters and setters and to FillDataGridView.
        /// </summary>
        private int m_intCurrentTabIndex;
        /// <summary>
        /// Group snapshot taken by the Copy action. The Paste actions are enabled only while it is
        /// set.
        /// </summary>
        private ElectricCarAndStationModel m_clsCopy;
        /// <summary>
        /// One day's availability row taken by btnCopyRow. btnPasteRow is enabled only while it is
        /// set.
        /// </summary>
        private bool[] m_blnCopyValues;

        /// <summary>
        /// Recreated on every FillControl so that it is bound to the current group's product.
        /// </summary>
        private ucFastSelection<ProductsCarAndStation> m_ucFastSelection;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private AlsavexGroupBox grpElectricCarAndStation;
        private AlsavexGroupBox grpElectricCar;
        private AlsavexGroupBox grpChargingStation;
        private TableLayoutPanel tableLayoutPanelChargingStation;
        private Label lblChargingPower;
        private Label lblDischargingPower;
        private Label lblCalculatedConsumption;
        private Label lblDischargingPowerValue;
        private Label lblDischargeForConsumption;
        private Label lblChargingTechnique;
        private Panel pnlDischarge;
        private RadioButton rbtnNo;
        private RadioButton rbtnYes;
        private ComboBox cmbChargingMode;
        private TableLayoutPanel tableLayoutPanelElectricCar;
        private Label lblRange;
        private Label lblBatteryCapacity;
        private Label lblRangeValue;
        private Label lblBatteryCapacityValue;
        private Label lblCalculatedEnergyConsumption;
        private Label lblMergedConsumptionValue;
        private AlsavexGroupBox grpUsage;
        private TableLayoutPanel tableLayoutPanelUsage;
        private Label lblWantedRange;
        private Label lblChargingTime;
        private NumericUpDown nudWantedRange;
        private DataGridView dgvChargingTimes;
        private Label lblWantedRangeUnit;
        private Panel pnlDB;
        private Label lblSeats;
        private Label lblMotorPower;
        private Label lblSeatsValue;
        private Label lblMotorPowerValue;
        private Panel pnlWantedRange;
        private Label lblAnnualMileage;
        private Label lblAnnualMileageValue;
        private Label lblChargingTechniqueValue;
        private Label lblChargingMode;
        private Label lblNrToursPerWeekAndVehicle;
        private Label lblNrOfToursPerDayValue;
        private ToolTip toolTip;
        private Label lblNumberOfVehicles;
        private AlsavexNumericEditor nupNumberOfElectricCars;
        private SplitContainer splitContainer;
        private TableLayoutPanel tableLayoutPanelDetails;
        private UltraTree tvwObjects;
        private Panel pnlToolStrip;
        private ToolStrip tsObjects;
        private ToolStripButton btnNew;
        private ToolStripButton btnDuplicate;
        private ToolStripButton btnDelete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnApplyForAll;
        private ToolStripButton btnCopy;
        private ToolStripButton btnPaste;
        private TabControl tbcDays;
        private TabPage tpgMonday;
        private TabPage tpgTuesday;
        private TabPage tpgWednesday;
        private TabPage tpgThursday;
        private TabPage tpgFriday;
        private TabPage tpgSaturday;
        private TabPage tpgSunday;
        private ContextMenuStrip cmsObjects;
        private ToolStripMenuItem tsmiNew;
        private ToolStripMenuItem tsmiDuplicate;
        private ToolStripMenuItem tsmiDelete;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmiApplyForAll;
        private ToolStripMenuItem tsmiCopy;
        private ToolStripMenuItem tsmiPaste;
        private AlsavexGroupBox grpObjects;
        private ToolStrip tsAvailability;
        private ToolStripButton btnCheckAll;
        private ToolStripButton btnSave;
        private ToolStripButton btnCopyRow;
        private ToolStripButton btnPasteRow;
        public TableLayoutPanel tableLayoutPanelDbFastSelection;
        private TableLayoutPanel tableLayoutPanelNumberOfVehicles;
        private Panel pnlFastSelection;
        #region Private

        /// <summary>
        /// Read through the project controller every time, so additions, deletions and replacements
        /// here change the project data directly.
        /// </summary>
        private List<ElectricCarAndStationModel> ListOfCars => ProjectController.ProjectModel.ElectricVehiclesModel.ListOfCars;

        /// <summary>
        /// Throws if m_intCurrentIndex is outside ListOfCars. Every operation that changes the list
        /// resets the index first.
        /// </summary>
        private ElectricCarAndStationModel CurrentModel => ListOfCars[m_intCurrentIndex];

        public ucElektroAuto(string caption) : base(caption)
        {
            // CreateComponents sets texts on controls that InitializeComponent creates, so it has
            // to run second.
            InitializeComponent();
            CreateComponents();
            m_intCurrentIndex = 0;
            m_intCurrentTabIndex = 0;
        }

        /// <summary>
        /// Fills every caption, tooltip and menu text from Resources at run time; the designer
        /// leaves these texts empty.
        /// </summary>
        private void CreateComponents()
        {
            // Button Tooltips
            btnNew.ToolTipText = Resources.RS_Neu;
            btnDuplicate.ToolTipText = Resources.RS_Duplizieren;
            btnDelete.ToolTipText = Resources.RS_Loeschen;
            btnApplyForAll.ToolTipText = Resources.RS_EAutoFürAlleÜbernehmen;
            btnCopy.ToolTipText = Resources.RS_EAutoWerteKopieren;
            btnPaste.ToolTipText = Resources.RS_EAutoWerteEinfuegen;

            // Context Menu
            tsmiNew.Text = Resources.RS_Neu;
            tsmiDuplicate.Text = Resources.RS_Duplizieren;
            tsmiDelete.Text = Resources.RS_Loeschen;
            tsmiApplyForAll.Text = Resources.RS_EAutoFürAlleÜbernehmen;
            tsmiCopy.Text = Resources.RS_EAutoWerteKopieren;
            tsmiPaste.Text = Resources.RS_EAutoWerteEinfuegen;
            #region Auswahl Elektroauto

            grpElectricCarAndStation.Text = Resources.RS_ElektroAutoUndLadestation;
            lblNumberOfVehicles.Text = Resources.RS_AnzahlFahrzeuge;

            #endregion

            #region Elektroauto

            grpElectricCar.Text = Resources.RS_ElektroAuto;
            lblBatteryCapacity.Text = Resources.RS_Batteriekapazitaet;
            lblRange.Text = Resources.RS_ReichweiteNefc;
            lblCalculatedEnergyConsumption.Text = Resources.RS_VerbrauchAngabeBerechnet;
            lblSeats.Text = Resources.RS_AnzahlSitzplaetze;
            lblMotorPower.Text = Resources.RS_MotorLeistung;

            #endregion

            #region Ladestation

            grpChargingStation.Text = Resources.RS_LadeStation;
            lblChargingPower.Text = Resources.RS_Ladeleistung;
            lblChargingMode.Text = Resources.RS_Lademodus;
            lblChargingTechnique.Text = Resources.RS_Ladetechnik;
            lblDischargingPower.Text = Resources.RS_Entladeleistung;
            lblDischargeForConsumption.Text = Resources.RS_EntladenZurVerbrauchsdeckung;

            rbtnYes.Text = Resources.RS_Ja;
            rbtnNo.Text = Resources.RS_Nein;

            #endregion

            #region Benutzung

            grpUsage.Text = Resources.RS_Benutzung;
            lblWantedRange.Text = Resources.RS_GewünschteReichweite;
            lblNrToursPerWeekAndVehicle.Text = Resources.RS_AnzahlFahrtenProWocheUndFahrzeug;
            lblAnnualMileage.Text = Resources.RS_FahrleistungProJahr;

            lblChargingTime.Text = Resources.RS_ZeitAnDerLadestation;

            #endregion

            #region AlleAuswaehlen

            //btnCheckAll
            btnCheckAll.Text = Resources.RS_AlleAuswaehlen;
            btnCheckAll.ToolTipText = Resources.RS_AlleAuswaehlen;

            //btnSave
            btnSave.Text = Resources.RS_WerteFürAlleTageÜbernehmen;
            btnSave.ToolTipText = Resources.RS_WerteFürAlleTageÜbernehmen;

            // btnCopyRow
            btnCopyRow.Text = Resources.RS_WerteKopieren;
            btnCopyRow.ToolTipText = Resources.RS_WerteKopieren;
            // btnPasteRow
            btnPasteRow.Text = Resources.RS_WerteEinfügen;
            btnPasteRow.ToolTipText = Resources.RS_WerteEinfügen;

            #endregion

            // The designer adds one empty item. It is replaced here with exactly two items,
            // because UpdateControlsAndErrors and cmbChargingMode_SelectedIndexChanged map
            // ChargingMode values straight to item indexes 0 and 1.
            cmbChargingMode.Items.Clear();
            cmbChargingMode.Items.AddRange(new object[] { Resources.RS_Standard, Resources.RS_PV_optimiert });
        }

        /// <summary>
        /// Entry point for showing the page. It always starts at the first group and keeps
        /// whichever day tab is already selected.
        /// </summary>
        public override void LoadPage()
        {
            base.LoadPage();
            m_intCurrentIndex = 0;
            m_intCurrentTabIndex = tbcDays.SelectedIndex;
            SetTabTitels();
            FillControl();
            // Sets the availability toolbar's background to white when the page loads.
            tsAvailability.BackColor = Color.White;
        }

        /// <summary>
        /// Tab i gets the full weekday name of the fixed start date plus i days, in the culture
        /// from the language tag. The tab order therefore has to match the day order the model uses
        /// for its availability index.
        /// </summary>
        private void SetTabTitels()
        {
            var begin = new DateTime(2018, 5, 28);
            var ci = new CultureInfo(ProgramManagement.Ini.LanguageTag);

            for (int i = 0; i < tbcDays.TabPages.Count; i++)
            {
                tbcDays.TabPages[i].Text = begin.AddDays(i).ToString("dddd", ci);
                // Stores the tab's position in Tag.
                tbcDays.TabPages[i].Tag = i;
            }
        }

        /// <summary>
        /// With a single group, deleting, applying to all, copying and duplicating are disabled.
        /// Paste also needs a stored snapshot, and row paste depends only on a stored row.
        /// </summary>
        private void DisableEnableIfOnlyOneItem()
        {
            bool enabled = ListOfCars.Count > 1;

            tsmiDelete.Enabled = btnDelete.Enabled = enabled;
            tsmiApplyForAll.Enabled = btnApplyForAll.Enabled = enabled;
            tsmiPaste.Enabled = btnPaste.Enabled = (enabled && m_clsCopy != null);
            btnCopy.Enabled = enabled;
            tsmiDuplicate.Enabled = enabled;
            btnPasteRow.Enabled = m_blnCopyValues != null;
        }

        /// <summary>
        /// Rebuilds every node from ListOfCars. Each node's key and Tag hold the list index, and
        /// tvwObjects_AfterSelect reads that Tag back.
        /// </summary>
        public void LoadTreeview()
        {
            // Suppresses the AfterSelect handling while nodes are cleared and selected below.
            m_blnLoadingReady = true;
            tvwObjects.SuspendLayout();
            tvwObjects.Nodes.Clear();
            int i = 0;
            foreach (ElectricCarAndStationModel car in ListOfCars)
            {
                // Labels are numbered from 1, so index 0 shows as group 1.
                string text = Resources.RS_Gruppe + " " + (i + 1).ToString();
                UltraTreeNode n = tvwObjects.Nodes.Add(i.ToString(), text);
                n.LeftImages.Add(Images.ElektroAuto16);
                n.Text = text;
                n.Expanded = true;
                n.Tag = i;
                // Marks as selected the node whose list position, found with IndexOf, equals
                // m_intCurrentIndex.
                n.Selected = ListOfCars.IndexOf(car) == m_intCurrentIndex;
                i++;
            }
            GuiConfig.SizeUltraTree(tvwObjects);
            tvwObjects.ResumeLayout();
            m_blnLoadingReady = false;
        }

        /// <summary>
        /// Swaps in a new picker bound to the current group's product. Any earlier picker is
        /// removed from the panel first.
        /// </summary>
        private void CreateProductSelectionControl()
        {
            m_blnLoadingReady = true;

            m_ucFastSelection = new ucFastSelection<ProductsCarAndStation>(CurrentModel.Data.CarAndStation)
            {
                Dock = DockStyle.Fill,
                Name = "ucFastSelectionCarAndStation"
            };
            pnlFastSelection.Controls.Clear();
            pnlFastSelection.Controls.Add(m_ucFastSelection);
            m_ucFastSelection.ProductHasChanged -= ucFastSelectionCarAndStationProductHasChanged;
            m_ucFastSelection.ProductHasChanged += ucFastSelectionCarAndStationProductHasChanged;
            m_blnLoadingReady = false;
        }

        /// <summary>
        /// Stores the picked product on the current group, then rebinds so the values shown for car
        /// and station come from the new product.
        /// </summary>
        private void ucFastSelectionCarAndStationProductHasChanged(object sender, ProductsCarAndStation e)
        {
            // Nur die Id/die Datenbankeinträge tauschen und im Programm aktualisieren.
            CurrentModel.Data.CarAndStation = e;
            BindToModel();
        }

        /// <summary>
        /// Central refresh used by almost every action. A group without a product makes it return
        /// at once, leaving every control as it was. The order matters: the picker and tree are
        /// rebuilt first, values are bound next, and button states come last, after actions such as
        /// copy have set their fields.
        /// </summary>
        private void FillControl()
        {
            if (CurrentModel.Data.CarAndStation == null)
            {
                return;
            }

            CreateProductSelectionControl();
            LoadTreeview();
            BindToModel();
            DisableEnableIfOnlyOneItem();
        }

        /// <summary>
        /// Set the values of the current model to the control.
        /// </summary>
        private void BindToModel()
        {
            // The fields must be bound before the grid refill, and both before the status panel
            // and error collection read the model.
            UpdateControlsAndErrors();
            FillDataGridView(m_intCurrentTabIndex);

            // Statusleiste aktualisieren
            UpdateStatusPanel();
            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// Pushes the current model into the controls. Setting a control's value can raise its
        /// change handler, which writes the same value back to the model.
        /// </summary>
        private void UpdateControlsAndErrors()
        {
            lblCalculatedConsumption.Text = CurrentModel.GetLadeleistungText();

            // Holds the shared autosave lock while the product is in its converted state, so no
            // other code holding that lock can run in between.
            lock (SerializationManager.AutosaveLockObject)
            {
                // UnitConversion(false) comes before the reads and UnitConversion(true) after
                // them. Every value text is produced between the two, and the product is returned
                // to its other form before the lock is released.
                CurrentModel.Data.CarAndStation.UnitConversion(false);
                lblRangeValue.Text = CurrentModel.GetReichweiteText();
                lblBatteryCapacityValue.Text = CurrentModel.GetAkkukapazitätText();
                lblMergedConsumptionValue.Text = CurrentModel.GetVerbrauchstext();
                lblSeatsValue.Text = CurrentModel.Data.CarAndStation.AnzahlSitzplaetze.ToString();
                lblMotorPowerValue.Text = CurrentModel.GetMotorleistungText();
                nupNumberOfElectricCars.Value = CurrentModel.Data.AnzahlFahrzeuge;
                lblChargingTechniqueValue.Text = CurrentModel.GetLadetechnikText();
                bool canDischarge = CurrentModel.Data.CarAndStation.CanDischarge;
                rbtnYes.Checked = canDischarge;
                rbtnNo.Checked = !canDischarge;
                lblDischargingPower.Visible = canDischarge;
                lblDischargingPowerValue.Visible = canDischarge;

                if (canDischarge)
                {
                    lblDischargingPowerValue.Text = CurrentModel.GetEntladeleistungText();
                }

                // The enum value must be 0 or 1, matching the two combo items. Any other value
                // would be out of range for SelectedIndex.
                cmbChargingMode.SelectedIndex = (int) CurrentModel.Data.ChargingMode;

                // When a db product is selected the value from param may overreach the allowed value.
                if (CurrentModel.Data.GewuenschteReichweiteProWoche >= nudWantedRange.Maximum)
                {
                    // NumericUpDown throws when Value is set outside Minimum and Maximum, so the
                    // model value is clamped first. For example, with the designer range of 1 to
                    // 10000, a stored 12000 becomes 10000 and a stored 0 becomes 1, and the
                    // clamped value is written back to the model.
                    CurrentModel.Data.GewuenschteReichweiteProWoche = (int) nudWantedRange.Maximum;
                }
                if (CurrentModel.Data.GewuenschteReichweiteProWoche <= nudWantedRange.Minimum)
                {
                    CurrentModel.Data.GewuenschteReichweiteProWoche = (int)nudWantedRange.Minimum;
                }

                nudWantedRange.Value = CurrentModel.Data.GewuenschteReichweiteProWoche;
                lblNrOfToursPerDayValue.Text = CurrentModel.GetFahrtenProTagText();
                lblAnnualMileageValue.Text = CurrentModel.GetFahrleistungProJahrText();
                CurrentModel.Data.CarAndStation.UnitConversion(true);
            }

        }

        /// <summary>
        /// Builds one row of 24 boolean columns, named "0:00" to "23:00", for the given day.
        /// AvailabilityAsObjectArray has to supply one value per column, in hour order.
        /// </summary>
        private void FillDataGridView(int intIndex)
        {
            var dt = new DataTable();
            for (int i = 0; i < 24; i++)
                dt.Columns.Add((i.ToString() + ":00"), typeof(bool));

            dt.Rows.Add(CurrentModel.AvailabilityAsObjectArray(intIndex));
            // Replacing the data source rebuilds the grid columns on each call.
            dgvChargingTimes.DataSource = dt;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            AddElectricCarAndStation();
        }

        /// <summary>
        /// Fügt eine neue Gruppe zu den Elektroautos hinzu.
        /// </summary>
        private void AddElectricCarAndStation()
        {
            // Nummer wird automatisch aus der Liste berechnet
            var defaultProduct = ProjectController.GetDefaultProduct<ProductsCarAndStation>();
            var model = new ElectricCarAndStationModel();
            model.Data.CarAndStation = defaultProduct;
            ListOfCars.Add(model);
            m_intCurrentIndex = ListOfCars.Count - 1;
            FillControl();
        }

        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            DuplicateElectricCarAndStation();
        }

        /// <summary>
        /// Dupliziert eine Eingabegruppe für Elektroautos.
        /// </summary>
        private void DuplicateElectricCarAndStation()
        {
            // Appends a copy of the current group and selects it.
            var model = CurrentModel.Copy();
            ListOfCars.Add(model);
            m_intCurrentIndex = ListOfCars.Count - 1;
            FillControl();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteElectricCarAndStation();
        }

        private void DeleteElectricCarAndStation()
        {
            // At least one group always remains, because CurrentModel and the page need an element
            // to show.
            if (ListOfCars.Count <= 1) return;

            ListOfCars.RemoveAt(m_intCurrentIndex);
            // Keeps the index in range after removal. For example, with 3 groups and index 2
            // deleted, 2 groups remain and the index becomes 1. Deleting index 0 keeps index 0,
            // which now shows the next group.
            if (m_intCurrentIndex > ListOfCars.Count - 1)
                m_intCurrentIndex = ListOfCars.Count - 1;

            FillControl();
        }

        private void ApplyForAll()
        {
            // CurrentModel is read afresh on each pass. Once the loop has replaced the current
            // slot, the later slots are copied from that replacement.
            for (int i = 0; i < ListOfCars.Count; i++)
                ListOfCars[i] = CurrentModel.Copy();
            FillControl();
        }

        private void CopyValuesToClipboard()
        {
            // Stores the snapshot in a field rather than on the system clipboard. The refresh that
            // follows enables the Paste actions.
            m_clsCopy = CurrentModel.Copy();
            FillControl();
        }

        private void PasteValuesFromClipboard()
        {
            // The slot gets m_clsCopy.Copy(), so m_clsCopy itself stays in the field for further
            // pastes.
            ListOfCars[m_intCurrentIndex] = m_clsCopy.Copy();
            FillControl();
        }

        /// <summary>
        /// Only the Yes button has a handler. It runs on both check and uncheck, so it covers the
        /// No choice too. The designer disables pnlDischarge, so in practice it fires when
        /// UpdateControlsAndErrors sets Checked.
        /// </summary>
        private void rbtnYes_CheckedChanged(object sender, EventArgs e)
        {
            CurrentModel.Data.CarAndStation.CanDischarge = rbtnYes.Checked;
        }

        private void cmbChargingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentModel.Data.ChargingMode = (ChargingMode)cmbChargingMode.SelectedIndex;
        }

        /// <summary>
        /// Writes the committed value and refreshes only the trip and annual mileage labels, not
        /// the whole page.
        /// </summary>
        private void nudWantedRange_ValueChanged(object sender, EventArgs e)
        {
            CurrentModel.Data.GewuenschteReichweiteProWoche = (int)nudWantedRange.Value;
            lblNrOfToursPerDayValue.Text = CurrentModel.GetFahrtenProTagText();
            lblAnnualMileageValue.Text = CurrentModel.GetFahrleistungProJahrText();
            ErrorController.Instance.CollectErrorsAndSend();
        }

        private void dgvChargingTimes_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            UpdateDataGridViewToData();
        }

        /// <summary>
        /// Checkbox edits in a DataGridView are only committed when the cell is left. Ending the
        /// edit on mouse-up makes CellValueChanged fire at once, so each click reaches the model.
        /// </summary>
        private void dgvChargingTimes_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            dgvChargingTimes.EndEdit();
        }

        /// <summary>
        /// Applies the typed text on every key release, before the NumericUpDown commits Value.
        /// Text that short.Parse rejects (empty, non-numeric, or beyond its range) is swallowed and
        /// leaves the model unchanged.
        /// </summary>
        private void nudWantedRange_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                CurrentModel.Data.GewuenschteReichweiteProWoche = short.Parse(nudWantedRange.Text);
                lblNrOfToursPerDayValue.Text = CurrentModel.GetFahrtenProTagText();
                lblAnnualMileageValue.Text = CurrentModel.GetFahrleistungProJahrText();
                ErrorController.Instance.CollectErrorsAndSend();
            }
            catch { }
        }

        /// <summary>
        /// The designer limits the count to 1 to 20. A change here triggers a full BindToModel
        /// refresh, not just a label refresh.
        /// </summary>
        private void nupNumberOfElectricCars_ValueChanged(object sender, EventArgs e)
        {
            CurrentModel.Data.AnzahlFahrzeuge = nupNumberOfElectricCars.Value.ToInt();
            BindToModel();
        }

        private void dgvChargingTimes_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter inverts every selected hour cell. Each assignment also raises
            // CellValueChanged, and the final UpdateDataGridViewToData writes the finished row.
            if (e.KeyChar == (char)Keys.Enter)
            {
                var cells = dgvChargingTimes.SelectedCells;
                for (int i = 0; i < dgvChargingTimes.SelectedCells.Count; i++)
                {
                    var cell = cells[i];
                    if ((bool) cell.Value)
                        cell.Value = false;
                    else
                        cell.Value = true;
                }
                UpdateDataGridViewToData();
            }
        }

        /// <summary>
        /// Reads every cell of every grid row into one array, 24 values for the single row, and
        /// stores it as the current tab's day. Then it updates the derived labels and errors.
        /// </summary>
        private void UpdateDataGridViewToData()
        {
            var lstValues = new List<bool>();
            foreach (DataGridViewRow n in dgvChargingTimes.Rows)
            {
                foreach (DataGridViewCell o in n.Cells)
                {
                    lstValues.Add((bool)o.Value);
                }
            }

            CurrentModel.SetAvailabilityOfDay(lstValues.ToArray(), m_intCurrentTabIndex);
            lblNrOfToursPerDayValue.Text = CurrentModel.GetFahrtenProTagText();
            lblAnnualMileageValue.Text = CurrentModel.GetFahrleistungProJahrText();
            ErrorController.Instance.CollectErrorsAndSend();
        }

        private void tvwObjects_AfterSelect(object sender, SelectEventArgs e)
        {
            // Ignores selections raised while nodes are rebuilt, selections made in code while the
            // tree lacks focus, and deselections.
            if (m_blnLoadingReady)
                return;
            if (!((Control)sender).Focused)
                return;
            if (e.NewSelections.Count == 0)
                return;

            UltraTreeNode selectedNode = tvwObjects.SelectedNodes[0];
            // The node's Tag holds the list index that LoadTreeview stored.
            m_intCurrentIndex = selectedNode.Tag.ToInt();
            FillControl();
        }

        /// <summary>
        /// The seven tabs share one grid. pnlDB is detached from whichever page holds it and docked
        /// into the selected page, then refilled for that day.
        /// </summary>
        private void tbcDays_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_intCurrentTabIndex = tbcDays.SelectedIndex;
            foreach (TabPage n in tbcDays.TabPages)
            {
                if (n.Controls.Contains(pnlDB))
                {
                    n.Controls.Remove(pnlDB);
                }
                n.Margin = DefaultMargin;
            }
            tbcDays.TabPages[m_intCurrentTabIndex].Controls.Add(pnlDB);
            pnlDB.Margin = DefaultMargin;
            pnlDB.Dock = DockStyle.Fill;
            dgvChargingTimes.Margin = DefaultMargin;
            dgvChargingTimes.Dock = DockStyle.Fill;

            FillDataGridView(m_intCurrentTabIndex);
        }

        private void btnApplyForAll_Click(object sender, EventArgs e)
        {
            ApplyForAll();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            CopyValuesToClipboard();
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            PasteValuesFromClipboard();
        }

        private void tsmiNew_Click(object sender, EventArgs e)
        {
            AddElectricCarAndStation();
        }

        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            DeleteElectricCarAndStation();
        }

        private void tsmiDuplicate_Click(object sender, EventArgs e)
        {
            DuplicateElectricCarAndStation();
        }

        private void tsmiApplyForAll_Click(object sender, EventArgs e)
        {
            ApplyForAll();
        }

        private void tsmiCopy_Click(object sender, EventArgs e)
        {
            CopyValuesToClipboard();
        }

        private void tsmiPaste_Click(object sender, EventArgs e)
        {
            PasteValuesFromClipboard();
        }

        /// <summary>
        /// The button's current text is its only toggle state, and that state carries across tab
        /// and group changes. When the text is "select all", all 24 hours are set on and the text
        /// switches to "deselect all". Otherwise all 24 are set off.
        /// </summary>
        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            bool blnAll = btnCheckAll.Text.Equals(Resources.RS_AlleAuswaehlen);

            btnCheckAll.Text = blnAll ? Resources.RS_AlleAbwaehlen : Resources.RS_AlleAuswaehlen;
            btnCheckAll.Image = blnAll ? Images.auswahl_loeschen : Images.auswahl_hinzufuegen;

            bool[] b = new bool[24];
            for (int i = 0; i < b.Length; i++)
            {
                b[i] = blnAll;
            }

            CurrentModel.SetAvailabilityOfDay(b, m_intCurrentTabIndex);
            FillControl();
        }

        /// <summary>
        /// Copies the selected day's availability to the other six days. The loop bound of 7
        /// matches the seven day tabs.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            var blnValues = CurrentModel.GetAvailabilityOfWeekday(m_intCurrentTabIndex);
            for (int i = 0; i < 7; i++)
            {
                if (i == m_intCurrentTabIndex)
                    continue;
                CurrentModel.SetAvailabilityOfDay(blnValues, i);
            }

            FillControl();
        }

        private void btnCopyRow_Click(object sender, EventArgs e)
        {
            // Stores the selected day's row. The refresh that follows enables btnPasteRow.
            m_blnCopyValues = CurrentModel.GetAvailabilityOfWeekday(m_intCurrentTabIndex);
            FillControl();
        }

        private void btnPasteRow_Click(object sender, EventArgs e)
        {
            // Returns without change when no row has been copied yet.
            if (m_blnCopyValues == null)
                return;

            CurrentModel.SetAvailabilityOfDay(m_blnCopyValues, m_intCurrentTabIndex);
            FillControl();
        }

        #endregion Private

        /// <summary>
        /// Disposes the designer's component container, which owns the context menu and tooltip,
        /// then runs base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout code that also wires every event handler used above. It sets the wanted
        /// range to 1–10000 with a default of 350, the vehicle count to 1–20, leaves pnlDischarge
        /// disabled, and attaches cmsObjects to the tree.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearanceTree = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceColumnHeader = new Infragistics.Win.Appearance();
            UltraTreeColumnSet columnSet1 = new UltraTreeColumnSet();
            UltraTreeNodeColumn column1 = new UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearanceColumn1Active = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceColumn1Cell = new Infragistics.Win.Appearance();
            UltraTreeNodeColumn column2 = new UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearanceColumn2Active = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceColumn2Cell = new Infragistics.Win.Appearance();
            UltraTreeColumnSet columnSet2 = new UltraTreeColumnSet();
            Infragistics.Win.Appearance appearanceColumnSet2Active = new Infragistics.Win.Appearance();
            UltraTreeNodeColumn column3 = new UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearanceColumn3Cell = new Infragistics.Win.Appearance();
            UltraTreeColumnSet rootColumnSet = new UltraTreeColumnSet();
            UltraTreeNode node1 = new UltraTreeNode();
            UltraTreeNode node2 = new UltraTreeNode();
            Override treeOverride = new Override();
            Infragistics.Win.Appearance appearanceActiveNode = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceSelectedNode = new Infragistics.Win.Appearance();
            tableLayoutPanelMain = new TableLayoutPanel();
            grpObjects = new AlsavexGroupBox();
            splitContainer = new SplitContainer();
            tvwObjects = new UltraTree();
            cmsObjects = new ContextMenuStrip(components);
            tsmiNew = new ToolStripMenuItem();
            tsmiDuplicate = new ToolStripMenuItem();
            tsmiDelete = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            tsmiApplyForAll = new ToolStripMenuItem();
            tsmiCopy = new ToolStripMenuItem();
            tsmiPaste = new ToolStripMenuItem();
            pnlToolStrip = new Panel();
            tsObjects = new ToolStrip();
            btnNew = new ToolStripButton();
            btnDuplicate = new ToolStripButton();
            btnDelete = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            btnApplyForAll = new ToolStripButton();
            btnCopy = new ToolStripButton();
            btnPaste = new ToolStripButton();
            tableLayoutPanelDetails = new TableLayoutPanel();
            grpElectricCarAndStation = new AlsavexGroupBox();
            tableLayoutPanelDbFastSelection = new TableLayoutPanel();
            pnlFastSelection = new Panel();
            tableLayoutPanelNumberOfVehicles = new TableLayoutPanel();
            nupNumberOfElectricCars = new AlsavexNumericEditor();
            lblNumberOfVehicles = new Label();
            grpChargingStation = new AlsavexGroupBox();
            tableLayoutPanelChargingStation = new TableLayoutPanel();
            lblChargingPower = new Label();
            lblCalculatedConsumption = new Label();
            pnlDischarge = new Panel();
            rbtnNo = new RadioButton();
            rbtnYes = new RadioButton();
            lblChargingTechnique = new Label();
            lblDischargingPower = new Label();
            lblDischargingPowerValue = new Label();
            lblDischargeForConsumption = new Label();
            cmbChargingMode = new ComboBox();
            lblChargingTechniqueValue = new Label();
            lblChargingMode = new Label();
            grpUsage = new AlsavexGroupBox();
            tableLayoutPanelUsage = new TableLayoutPanel();
            lblWantedRange = new Label();
            pnlWantedRange = new Panel();
            nudWantedRange = new NumericUpDown();
            lblWantedRangeUnit = new Label();
            lblChargingTime = new Label();
            lblAnnualMileage = new Label();
            lblAnnualMileageValue = new Label();
            lblNrToursPerWeekAndVehicle = new Label();
            lblNrOfToursPerDayValue = new Label();
            tbcDays = new TabControl();
            tpgMonday = new TabPage();
            pnlDB = new Panel();
            dgvChargingTimes = new DataGridView();
            tpgTuesday = new TabPage();
            tpgWednesday = new TabPage();
            tpgThursday = new TabPage();
            tpgFriday = new TabPage();
            tpgSaturday = new TabPage();
            tpgSunday = new TabPage();
            tsAvailability = new ToolStrip();
            btnCheckAll = new ToolStripButton();
            btnSave = new ToolStripButton();
            btnCopyRow = new ToolStripButton();
            btnPasteRow = new ToolStripButton();
            grpElectricCar = new AlsavexGroupBox();
            tableLayoutPanelElectricCar = new TableLayoutPanel();
            lblRange = new Label();
            lblBatteryCapacity = new Label();
            lblRangeValue = new Label();
            lblBatteryCapacityValue = new Label();
            lblCalculatedEnergyConsumption = new Label();
            lblMergedConsumptionValue = new Label();
            lblSeats = new Label();
            lblMotorPower = new Label();
            lblSeatsValue = new Label();
            lblMotorPowerValue = new Label();
            toolTip = new ToolTip(components);
            tableLayoutPanelMain.SuspendLayout();
            grpObjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tvwObjects).BeginInit();
            cmsObjects.SuspendLayout();
            pnlToolStrip.SuspendLayout();
            tsObjects.SuspendLayout();
            tableLayoutPanelDetails.SuspendLayout();
            grpElectricCarAndStation.SuspendLayout();
            tableLayoutPanelDbFastSelection.SuspendLayout();
            tableLayoutPanelNumberOfVehicles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nupNumberOfElectricCars).BeginInit();
            grpChargingStation.SuspendLayout();
            tableLayoutPanelChargingStation.SuspendLayout();
            pnlDischarge.SuspendLayout();
            grpUsage.SuspendLayout();
            tableLayoutPanelUsage.SuspendLayout();
            pnlWantedRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudWantedRange).BeginInit();
            tbcDays.SuspendLayout();
            tpgMonday.SuspendLayout();
            pnlDB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvChargingTimes).BeginInit();
            tsAvailability.SuspendLayout();
            grpElectricCar.SuspendLayout();
            tableLayoutPanelElectricCar.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            tableLayoutPanelMain.ColumnCount = 5;
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 11F));
            tableLayoutPanelMain.Controls.Add(grpObjects, 1, 2);
            tableLayoutPanelMain.Dock = DockStyle.Fill;
            tableLayoutPanelMain.Location = new Point(0, 0);
            tableLayoutPanelMain.MinimumSize = new Size(0, 580);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            tableLayoutPanelMain.RowCount = 7;
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 125F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 200F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 33F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 9F));
            tableLayoutPanelMain.Size = new Size(1048, 760);
            tableLayoutPanelMain.TabIndex = 0;
            // 
            // grpObjects
            // 
            tableLayoutPanelMain.SetColumnSpan(grpObjects, 3);
            grpObjects.Controls.Add(splitContainer);
            grpObjects.Dock = DockStyle.Fill;
            grpObjects.Location = new Point(13, 53);
            grpObjects.Name = "grpObjects";
            tableLayoutPanelMain.SetRowSpan(grpObjects, 3);
            grpObjects.Size = new Size(1020, 662);
            grpObjects.TabIndex = 5;
            grpObjects.TabStop = false;
            // 
            // splitContainer
            // 
            splitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer.BackColor = SystemColors.Control;
            splitContainer.Location = new Point(3, 10);
            splitContainer.Name = "splitContainer";
            splitContainer.Panel1.BackColor = Color.White;
            splitContainer.Panel1.Controls.Add(tvwObjects);
            splitContainer.Panel1.Controls.Add(pnlToolStrip);
            splitContainer.Panel2.BackColor = Color.White;
            splitContainer.Panel2.Controls.Add(tableLayoutPanelDetails);
            splitContainer.Size = new Size(1011, 646);
            splitContainer.SplitterDistance = 222;
            splitContainer.TabIndex = 4;
            // 
            // tvwObjects
            // 
            appearanceTree.ForeColor = Color.Black;
            tvwObjects.Appearance = appearanceTree;
            tvwObjects.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            tvwObjects.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            tvwObjects.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            tvwObjects.ColumnSettings.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Rounded4;
            tvwObjects.ColumnSettings.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
            appearanceColumnHeader.BackColor = Color.White;
            appearanceColumnHeader.BackColor2 = Color.White;
            appearanceColumnHeader.BorderColor = Color.White;
            appearanceColumnHeader.BorderColor2 = Color.White;
            appearanceColumnHeader.BorderColor3DBase = Color.White;
            appearanceColumnHeader.ForeColor = Color.White;
            tvwObjects.ColumnSettings.ColumnHeaderAppearance = appearanceColumnHeader;
            columnSet1.AllowCellSizing = LayoutSizing.Horizontal;
            columnSet1.ColumnAutoSizeMode = ColumnAutoSizeMode.AllNodesWithDescendants;
            appearanceColumn1Active.BackColor = Color.Transparent;
            column1.ActiveCellAppearance = appearanceColumn1Active;
            column1.AllowCellEdit = AllowCellEdit.Disabled;
            column1.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            appearanceColumn1Cell.BorderColor = Color.Transparent;
            column1.CellAppearance = appearanceColumn1Cell;
            column1.Key = "Column1";
            column1.LayoutInfo.PreferredCellSize = new Size(30, 0);
            column1.LayoutInfo.SpanX = 2;
            column1.LayoutInfo.SpanY = 2;
            appearanceColumn2Active.BackColor = Color.Transparent;
            column2.ActiveCellAppearance = appearanceColumn2Active;
            column2.AllowCellEdit = AllowCellEdit.Full;
            column2.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            column2.AutoSizeMode = ColumnAutoSizeMode.None;
            column2.CanShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            appearanceColumn2Cell.BorderColor = Color.DarkGray;
            column2.CellAppearance = appearanceColumn2Cell;
            column2.Key = "Column2";
            column2.LayoutInfo.PreferredCellSize = new Size(100, 0);
            column2.LayoutInfo.SpanX = 2;
            column2.LayoutInfo.SpanY = 2;
            columnSet1.Columns.Add(column1);
            columnSet1.Columns.Add(column2);
            columnSet1.Key = "ColumnSet1";
            appearanceColumnSet2Active.BorderColor = Color.Transparent;
            columnSet2.ActiveCellAppearance = appearanceColumnSet2Active;
            appearanceColumn3Cell.BorderColor = Color.Transparent;
            column3.CellAppearance = appearanceColumn3Cell;
            column3.Key = "Column2";
            columnSet2.Columns.Add(column3);
            columnSet2.Key = "ColumnSet2";
            tvwObjects.ColumnSettings.ColumnSets.Add(columnSet1);
            tvwObjects.ColumnSettings.ColumnSets.Add(columnSet2);
            tvwObjects.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            tvwObjects.ColumnSettings.LabelPosition = NodeLayoutLabelPosition.None;
            rootColumnSet.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            rootColumnSet.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
            rootColumnSet.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
            tvwObjects.ColumnSettings.RootColumnSet = rootColumnSet;
            tvwObjects.ColumnSettings.ShowBandNodes = ShowBandNodes.Never;
            tvwObjects.ColumnSettings.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
            tvwObjects.ContextMenuStrip = cmsObjects;
            tvwObjects.Dock = DockStyle.Fill;
            tvwObjects.FullRowSelect = true;
            tvwObjects.HideExpansionIndicators = HideExpansionIndicators.Never;
            tvwObjects.HideSelection = false;
            tvwObjects.ImageTransparentColor = Color.Transparent;
            tvwObjects.IncludeCollapsedDescendantsOnRangeSelection = Infragistics.Win.DefaultableBoolean.False;
            tvwObjects.Location = new Point(0, 32);
            tvwObjects.Name = "tvwObjects";
            tvwObjects.NodeConnectorColor = SystemColors.ControlDark;
            tvwObjects.NodeConnectorStyle = NodeConnectorStyle.Dotted;
            node1.AllowCellEdit = AllowCellEdit.Disabled;
            node1.Text = "";
            node2.Text = "";
            tvwObjects.Nodes.AddRange(new UltraTreeNode[] { node1, node2 });
            appearanceActiveNode.ForeColor = Color.Black;
            treeOverride.ActiveNodeAppearance = appearanceActiveNode;
            appearanceSelectedNode.ForeColor = Color.Black;
            treeOverride.SelectedNodeAppearance = appearanceSelectedNode;
            tvwObjects.Override = treeOverride;
            tvwObjects.Scrollable = Scrollbar.ShowIfNeeded;
            tvwObjects.SelectionBehavior = SelectionBehavior.Single;
            tvwObjects.Size = new Size(222, 614);
            tvwObjects.TabIndex = 2;
            tvwObjects.TabStop = false;
            tvwObjects.AfterSelect += new AfterNodeSelectEventHandler(tvwObjects_AfterSelect);
            // 
            // cmsObjects
            // 
            cmsObjects.Items.AddRange(new ToolStripItem[] { tsmiNew, tsmiDuplicate, tsmiDelete, toolStripSeparator2, tsmiApplyForAll, tsmiCopy, tsmiPaste });
            cmsObjects.Name = "cmsObjects";
            cmsObjects.Size = new Size(209, 142);
            // 
            // tsmiNew
            // 
            tsmiNew.Image = Images.neu;
            tsmiNew.Name = "tsmiNew";
            tsmiNew.Size = new Size(208, 22);
            tsmiNew.Text = "";
            tsmiNew.Click += new EventHandler(tsmiNew_Click);
            // 
            // tsmiDuplicate
            // 
            tsmiDuplicate.Image = Images.kopieren;
            tsmiDuplicate.Name = "tsmiDuplicate";
            tsmiDuplicate.Size = new Size(208, 22);
            tsmiDuplicate.Text = "";
            tsmiDuplicate.Click += new EventHandler(tsmiDuplicate_Click);
            // 
            // tsmiDelete
            // 
            tsmiDelete.Image = Images.loeschen;
            tsmiDelete.Name = "tsmiDelete";
            tsmiDelete.Size = new Size(208, 22);
            tsmiDelete.Text = "";
            tsmiDelete.Click += new EventHandler(tsmiDelete_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(205, 6);
            // 
            // tsmiApplyForAll
            // 
            tsmiApplyForAll.Image = Images.EAutoFuerAlleUebernehmen;
            tsmiApplyForAll.Name = "tsmiApplyForAll";
            tsmiApplyForAll.Size = new Size(208, 22);
            tsmiApplyForAll.Text = "";
            tsmiApplyForAll.Click += new EventHandler(tsmiApplyForAll_Click);
            // 
            // tsmiCopy
            // 
            tsmiCopy.Image = Images.kopieren;
            tsmiCopy.Name = "tsmiCopy";
            tsmiCopy.Size = new Size(208, 22);
            tsmiCopy.Text = "";
            tsmiCopy.Click += new EventHandler(tsmiCopy_Click);
            // 
            // tsmiPaste
            // 
            tsmiPaste.Image = Images.einfuegen;
            tsmiPaste.Name = "tsmiPaste";
            tsmiPaste.Size = new Size(208, 22);
            tsmiPaste.Text = "";
            tsmiPaste.Click += new EventHandler(tsmiPaste_Click);
            // 
            // pnlToolStrip
            // 
            pnlToolStrip.BackColor = Color.White;
            pnlToolStrip.Controls.Add(tsObjects);
            pnlToolStrip.Dock = DockStyle.Top;
            pnlToolStrip.Location = new Point(0, 0);
            pnlToolStrip.Name = "pnlToolStrip";
            pnlToolStrip.Size = new Size(222, 32);
            pnlToolStrip.TabIndex = 3;
            // 
            // tsObjects
            // 
            tsObjects.AutoSize = false;
            tsObjects.BackColor = Color.White;
            tsObjects.Items.AddRange(new ToolStripItem[] { btnNew, btnDuplicate, btnDelete, toolStripSeparator1, btnApplyForAll, btnCopy, btnPaste });
            tsObjects.LayoutStyle = ToolStripLayoutStyle.Flow;
            tsObjects.Location = new Point(0, 0);
            tsObjects.Name = "tsObjects";
            tsObjects.RenderMode = ToolStripRenderMode.System;
            tsObjects.Size = new Size(222, 23);
            tsObjects.TabIndex = 0;
            tsObjects.TabStop = true;
            tsObjects.Text = "tsObjects";
            // 
            // btnNew
            // 
            btnNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnNew.Image = Images.neu;
            btnNew.ImageTransparentColor = Color.Magenta;
            btnNew.Name = "btnNew";
            btnNew.Size = new Size(23, 20);
            btnNew.Text = "";
            btnNew.ToolTipText = "";
            btnNew.Click += new EventHandler(btnNew_Click);
            // 
            // btnDuplicate
            // 
            btnDuplicate.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnDuplicate.Image = Images.kopieren;
            btnDuplicate.ImageTransparentColor = Color.Magenta;
            btnDuplicate.Name = "btnDuplicate";
            btnDuplicate.Size = new Size(23, 20);
            btnDuplicate.Text = "";
            btnDuplicate.ToolTipText = "";
            btnDuplicate.Click += new EventHandler(btnDuplicate_Click);
            // 
            // btnDelete
            // 
            btnDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnDelete.Image = Images.loeschen;
            btnDelete.ImageTransparentColor = Color.Magenta;
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(23, 20);
            btnDelete.Text = "";
            btnDelete.ToolTipText = "";
            btnDelete.Click += new EventHandler(btnDelete_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 23);
            // 
            // btnApplyForAll
            // 
            btnApplyForAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnApplyForAll.Image = Images.EAutoFuerAlleUebernehmen;
            btnApplyForAll.ImageTransparentColor = Color.Magenta;
            btnApplyForAll.Name = "btnApplyForAll";
            btnApplyForAll.Size = new Size(23, 20);
            btnApplyForAll.Text = "";
            btnApplyForAll.ToolTipText = "";
            btnApplyForAll.Click += new EventHandler(btnApplyForAll_Click);
            // 
            // btnCopy
            // 
            btnCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnCopy.Image = Images.kopieren;
            btnCopy.ImageTransparentColor = Color.Magenta;
            btnCopy.Name = "btnCopy";
            btnCopy.Size = new Size(23, 20);
            btnCopy.Text = "";
            btnCopy.ToolTipText = "";
            btnCopy.Click += new EventHandler(btnCopy_Click);
            // 
            // btnPaste
            // 
            btnPaste.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnPaste.Image = Images.einfuegen;
            btnPaste.ImageTransparentColor = Color.Magenta;
            btnPaste.Name = "btnPaste";
            btnPaste.Size = new Size(23, 20);
            btnPaste.Text = "";
            btnPaste.ToolTipText = "";
            btnPaste.Click += new EventHandler(btnPaste_Click);
            // 
            // tableLayoutPanelDetails
            // 
            tableLayoutPanelDetails.AutoSize = true;
            tableLayoutPanelDetails.ColumnCount = 3;
            tableLayoutPanelDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanelDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelDetails.Controls.Add(grpElectricCarAndStation, 1, 0);
            tableLayoutPanelDetails.Controls.Add(grpChargingStation, 2, 1);
            tableLayoutPanelDetails.Controls.Add(grpUsage, 1, 2);
            tableLayoutPanelDetails.Controls.Add(grpElectricCar, 1, 1);
            tableLayoutPanelDetails.Dock = DockStyle.Fill;
            tableLayoutPanelDetails.Location = new Point(0, 0);
            tableLayoutPanelDetails.Name = "tableLayoutPanelDetails";
            tableLayoutPanelDetails.RowCount = 4;
            tableLayoutPanelDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 140F));
            tableLayoutPanelDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 200F));
            tableLayoutPanelDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 250F));
            tableLayoutPanelDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelDetails.Size = new Size(785, 646);
            tableLayoutPanelDetails.TabIndex = 0;
            // 
            // grpElectricCarAndStation
            // 
            tableLayoutPanelDetails.SetColumnSpan(grpElectricCarAndStation, 2);
            grpElectricCarAndStation.Controls.Add(tableLayoutPanelDbFastSelection);
            grpElectricCarAndStation.Dock = DockStyle.Fill;
            grpElectricCarAndStation.Location = new Point(13, 3);
            grpElectricCarAndStation.Name = "grpElectricCarAndStation";
            grpElectricCarAndStation.Size = new Size(769, 134);
            grpElectricCarAndStation.TabIndex = 0;
            grpElectricCarAndStation.TabStop = false;
            grpElectricCarAndStation.Text = "";
            // 
            // tableLayoutPanelDbFastSelection
            // 
            tableLayoutPanelDbFastSelection.ColumnCount = 4;
            tableLayoutPanelDbFastSelection.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanelDbFastSelection.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 54.54546F));
            tableLayoutPanelDbFastSelection.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanelDbFastSelection.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45.45454F));
            tableLayoutPanelDbFastSelection.Controls.Add(pnlFastSelection, 1, 0);
            tableLayoutPanelDbFastSelection.Controls.Add(tableLayoutPanelNumberOfVehicles, 3, 0);
            tableLayoutPanelDbFastSelection.Dock = DockStyle.Fill;
            tableLayoutPanelDbFastSelection.Location = new Point(3, 16);
            tableLayoutPanelDbFastSelection.MinimumSize = new Size(300, 0);
            tableLayoutPanelDbFastSelection.Name = "tableLayoutPanelDbFastSelection";
            tableLayoutPanelDbFastSelection.RowCount = 1;
            tableLayoutPanelDbFastSelection.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelDbFastSelection.Size = new Size(763, 115);
            tableLayoutPanelDbFastSelection.TabIndex = 7;
            // 
            // pnlFastSelection
            // 
            pnlFastSelection.Dock = DockStyle.Fill;
            pnlFastSelection.Location = new Point(13, 3);
            pnlFastSelection.Name = "pnlFastSelection";
            pnlFastSelection.Size = new Size(393, 109);
            pnlFastSelection.TabIndex = 1;
            // 
            // tableLayoutPanelNumberOfVehicles
            // 
            tableLayoutPanelNumberOfVehicles.ColumnCount = 2;
            tableLayoutPanelNumberOfVehicles.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelNumberOfVehicles.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelNumberOfVehicles.Controls.Add(nupNumberOfElectricCars, 1, 0);
            tableLayoutPanelNumberOfVehicles.Controls.Add(lblNumberOfVehicles, 0, 0);
            tableLayoutPanelNumberOfVehicles.Dock = DockStyle.Fill;
            tableLayoutPanelNumberOfVehicles.Location = new Point(432, 3);
            tableLayoutPanelNumberOfVehicles.Name = "tableLayoutPanelNumberOfVehicles";
            tableLayoutPanelNumberOfVehicles.RowCount = 1;
            tableLayoutPanelNumberOfVehicles.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelNumberOfVehicles.RowStyles.Add(new RowStyle(SizeType.Absolute, 99F));
            tableLayoutPanelNumberOfVehicles.Size = new Size(328, 109);
            tableLayoutPanelNumberOfVehicles.TabIndex = 0;
            // 
            // nupNumberOfElectricCars
            // 
            nupNumberOfElectricCars.BorderStyle = BorderStyle.None;
            nupNumberOfElectricCars.Location = new Point(169, 35);
            nupNumberOfElectricCars.Margin = new Padding(5, 35, 5, 5);
            nupNumberOfElectricCars.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            nupNumberOfElectricCars.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nupNumberOfElectricCars.Name = "nupNumberOfElectricCars";
            nupNumberOfElectricCars.Size = new Size(154, 16);
            nupNumberOfElectricCars.TabIndex = 9;
            nupNumberOfElectricCars.TextAlign = HorizontalAlignment.Right;
            nupNumberOfElectricCars.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nupNumberOfElectricCars.ValueChanged += new EventHandler(nupNumberOfElectricCars_ValueChanged);
            // 
            // lblNumberOfVehicles
            // 
            lblNumberOfVehicles.AutoSize = true;
            lblNumberOfVehicles.ImeMode = ImeMode.NoControl;
            lblNumberOfVehicles.Location = new Point(5, 35);
            lblNumberOfVehicles.Margin = new Padding(5, 35, 5, 5);
            lblNumberOfVehicles.Name = "lblNumberOfVehicles";
            lblNumberOfVehicles.Size = new Size(109, 13);
            lblNumberOfVehicles.TabIndex = 8;
            lblNumberOfVehicles.Text = "";
            // 
            // grpChargingStation
            // 
            grpChargingStation.Controls.Add(tableLayoutPanelChargingStation);
            grpChargingStation.Dock = DockStyle.Fill;
            grpChargingStation.Location = new Point(400, 143);
            grpChargingStation.Name = "grpChargingStation";
            grpChargingStation.Size = new Size(382, 194);
            grpChargingStation.TabIndex = 2;
            grpChargingStation.TabStop = false;
            grpChargingStation.Text = "";
            // 
            // tableLayoutPanelChargingStation
            // 
            tableLayoutPanelChargingStation.ColumnCount = 4;
            tableLayoutPanelChargingStation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanelChargingStation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelChargingStation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tableLayoutPanelChargingStation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanelChargingStation.Controls.Add(lblChargingPower, 1, 0);
            tableLayoutPanelChargingStation.Controls.Add(lblCalculatedConsumption, 2, 0);
            tableLayoutPanelChargingStation.Controls.Add(pnlDischarge, 2, 3);
            tableLayoutPanelChargingStation.Controls.Add(lblChargingTechnique, 1, 1);
            tableLayoutPanelChargingStation.Controls.Add(lblDischargingPower, 1, 4);
            tableLayoutPanelChargingStation.Controls.Add(lblDischargingPowerValue, 2, 4);
            tableLayoutPanelChargingStation.Controls.Add(lblDischargeForConsumption, 1, 3);
            tableLayoutPanelChargingStation.Controls.Add(cmbChargingMode, 2, 2);
            tableLayoutPanelChargingStation.Controls.Add(lblChargingTechniqueValue, 2, 1);
            tableLayoutPanelChargingStation.Controls.Add(lblChargingMode, 1, 2);
            tableLayoutPanelChargingStation.Dock = DockStyle.Fill;
            tableLayoutPanelChargingStation.Location = new Point(3, 16);
            tableLayoutPanelChargingStation.Margin = new Padding(3, 12, 3, 3);
            tableLayoutPanelChargingStation.Name = "tableLayoutPanelChargingStation";
            tableLayoutPanelChargingStation.RowCount = 6;
            tableLayoutPanelChargingStation.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelChargingStation.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelChargingStation.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelChargingStation.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelChargingStation.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelChargingStation.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanelChargingStation.Size = new Size(376, 175);
            tableLayoutPanelChargingStation.TabIndex = 1;
            // 
            // lblChargingPower
            // 
            lblChargingPower.Anchor = AnchorStyles.Left;
            lblChargingPower.AutoSize = true;
            lblChargingPower.ImeMode = ImeMode.NoControl;
            lblChargingPower.Location = new Point(13, 8);
            lblChargingPower.Name = "lblChargingPower";
            lblChargingPower.Size = new Size(82, 13);
            lblChargingPower.TabIndex = 3;
            lblChargingPower.Text = "";
            // 
            // lblCalculatedConsumption
            // 
            lblCalculatedConsumption.Anchor = AnchorStyles.Left;
            lblCalculatedConsumption.AutoSize = true;
            lblCalculatedConsumption.ForeColor = SystemColors.ControlDarkDark;
            lblCalculatedConsumption.ImeMode = ImeMode.NoControl;
            lblCalculatedConsumption.Location = new Point(196, 8);
            lblCalculatedConsumption.Name = "lblCalculatedConsumption";
            lblCalculatedConsumption.Size = new Size(24, 13);
            lblCalculatedConsumption.TabIndex = 5;
            lblCalculatedConsumption.Text = "";
            // 
            // pnlDischarge
            // 
            pnlDischarge.Controls.Add(rbtnNo);
            pnlDischarge.Controls.Add(rbtnYes);
            pnlDischarge.Dock = DockStyle.Fill;
            pnlDischarge.Enabled = false;
            pnlDischarge.Location = new Point(196, 93);
            pnlDischarge.Name = "pnlDischarge";
            pnlDischarge.Size = new Size(103, 24);
            pnlDischarge.TabIndex = 10;
            // 
            // rbtnNo
            // 
            rbtnNo.AutoSize = true;
            rbtnNo.Location = new Point(57, 3);
            rbtnNo.Name = "rbtnNo";
            rbtnNo.Size = new Size(14, 13);
            rbtnNo.TabIndex = 9;
            rbtnNo.TabStop = true;
            rbtnNo.UseVisualStyleBackColor = true;
            // 
            // rbtnYes
            // 
            rbtnYes.AutoSize = true;
            rbtnYes.Location = new Point(0, 3);
            rbtnYes.Name = "rbtnYes";
            rbtnYes.Size = new Size(14, 13);
            rbtnYes.TabIndex = 9;
            rbtnYes.TabStop = true;
            rbtnYes.UseVisualStyleBackColor = true;
            rbtnYes.CheckedChanged += new EventHandler(rbtnYes_CheckedChanged);
            // 
            // lblChargingTechnique
            // 
            lblChargingTechnique.Anchor = AnchorStyles.Left;
            lblChargingTechnique.AutoSize = true;
            lblChargingTechnique.ImeMode = ImeMode.NoControl;
            lblChargingTechnique.Location = new Point(13, 38);
            lblChargingTechnique.Name = "lblChargingTechnique";
            lblChargingTechnique.Size = new Size(81, 13);
            lblChargingTechnique.TabIndex = 6;
            lblChargingTechnique.Text = "";
            // 
            // lblDischargingPower
            // 
            lblDischargingPower.Anchor = AnchorStyles.Left;
            lblDischargingPower.AutoSize = true;
            lblDischargingPower.ImeMode = ImeMode.NoControl;
            lblDischargingPower.Location = new Point(13, 128);
            lblDischargingPower.Name = "lblDischargingPower";
            lblDischargingPower.Size = new Size(94, 13);
            lblDischargingPower.TabIndex = 6;
            lblDischargingPower.Text = "";
            // 
            // lblDischargingPowerValue
            // 
            lblDischargingPowerValue.Anchor = AnchorStyles.Left;
            lblDischargingPowerValue.AutoSize = true;
            lblDischargingPowerValue.ForeColor = SystemColors.ControlDarkDark;
            lblDischargingPowerValue.ImeMode = ImeMode.NoControl;
            lblDischargingPowerValue.Location = new Point(196, 128);
            lblDischargingPowerValue.Name = "lblDischargingPowerValue";
            lblDischargingPowerValue.Size = new Size(24, 13);
            lblDischargingPowerValue.TabIndex = 8;
            lblDischargingPowerValue.Text = "";
            // 
            // lblDischargeForConsumption
            // 
            lblDischargeForConsumption.Anchor = AnchorStyles.Left;
            lblDischargeForConsumption.AutoSize = true;
            lblDischargeForConsumption.ImeMode = ImeMode.NoControl;
            lblDischargeForConsumption.Location = new Point(13, 92);
            lblDischargeForConsumption.Name = "lblDischargeForConsumption";
            lblDischargeForConsumption.Size = new Size(109, 26);
            lblDischargeForConsumption.TabIndex = 6;
            lblDischargeForConsumption.Text = "";
            // 
            // cmbChargingMode
            // 
            cmbChargingMode.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbChargingMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbChargingMode.FormattingEnabled = true;
            cmbChargingMode.Items.AddRange(new object[] { "" });
            cmbChargingMode.Location = new Point(196, 64);
            cmbChargingMode.Name = "cmbChargingMode";
            cmbChargingMode.Size = new Size(103, 21);
            cmbChargingMode.TabIndex = 1;
            cmbChargingMode.SelectedIndexChanged += new EventHandler(cmbChargingMode_SelectedIndexChanged);
            // 
            // lblChargingTechniqueValue
            // 
            lblChargingTechniqueValue.Anchor = AnchorStyles.Left;
            lblChargingTechniqueValue.AutoSize = true;
            lblChargingTechniqueValue.ForeColor = SystemColors.ControlDarkDark;
            lblChargingTechniqueValue.ImeMode = ImeMode.NoControl;
            lblChargingTechniqueValue.Location = new Point(196, 38);
            lblChargingTechniqueValue.Name = "lblChargingTechniqueValue";
            lblChargingTechniqueValue.Size = new Size(24, 13);
            lblChargingTechniqueValue.TabIndex = 5;
            lblChargingTechniqueValue.Text = "";
            // 
            // lblChargingMode
            // 
            lblChargingMode.Anchor = AnchorStyles.Left;
            lblChargingMode.AutoSize = true;
            lblChargingMode.ImeMode = ImeMode.NoControl;
            lblChargingMode.Location = new Point(13, 68);
            lblChargingMode.Name = "lblChargingMode";
            lblChargingMode.Size = new Size(77, 13);
            lblChargingMode.TabIndex = 6;
            lblChargingMode.Text = "";
            // 
            // grpUsage
            // 
            tableLayoutPanelDetails.SetColumnSpan(grpUsage, 2);
            grpUsage.Controls.Add(tableLayoutPanelUsage);
            grpUsage.Dock = DockStyle.Fill;
            grpUsage.Location = new Point(13, 343);
            grpUsage.MinimumSize = new Size(0, 225);
            grpUsage.Name = "grpUsage";
            grpUsage.Size = new Size(769, 244);
            grpUsage.TabIndex = 3;
            grpUsage.TabStop = false;
            grpUsage.Text = "";
            // 
            // tableLayoutPanelUsage
            // 
            tableLayoutPanelUsage.ColumnCount = 8;
            tableLayoutPanelUsage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanelUsage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanelUsage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            tableLayoutPanelUsage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanelUsage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            tableLayoutPanelUsage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanelUsage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            tableLayoutPanelUsage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanelUsage.Controls.Add(lblWantedRange, 1, 0);
            tableLayoutPanelUsage.Controls.Add(pnlWantedRange, 2, 0);
            tableLayoutPanelUsage.Controls.Add(lblChargingTime, 1, 3);
            tableLayoutPanelUsage.Controls.Add(lblAnnualMileage, 1, 2);
            tableLayoutPanelUsage.Controls.Add(lblAnnualMileageValue, 2, 2);
            tableLayoutPanelUsage.Controls.Add(lblNrToursPerWeekAndVehicle, 1, 1);
            tableLayoutPanelUsage.Controls.Add(lblNrOfToursPerDayValue, 2, 1);
            tableLayoutPanelUsage.Controls.Add(tbcDays, 2, 3);
            tableLayoutPanelUsage.Controls.Add(tsAvailability, 2, 6);
            tableLayoutPanelUsage.Dock = DockStyle.Fill;
            tableLayoutPanelUsage.Location = new Point(3, 16);
            tableLayoutPanelUsage.Margin = new Padding(3, 12, 3, 3);
            tableLayoutPanelUsage.MinimumSize = new Size(0, 225);
            tableLayoutPanelUsage.Name = "tableLayoutPanelUsage";
            tableLayoutPanelUsage.RowCount = 8;
            tableLayoutPanelUsage.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelUsage.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelUsage.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelUsage.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelUsage.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelUsage.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelUsage.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelUsage.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelUsage.Size = new Size(763, 225);
            tableLayoutPanelUsage.TabIndex = 3;
            // 
            // lblWantedRange
            // 
            lblWantedRange.Anchor = AnchorStyles.Left;
            lblWantedRange.AutoSize = true;
            lblWantedRange.ImeMode = ImeMode.NoControl;
            lblWantedRange.Location = new Point(13, 2);
            lblWantedRange.Name = "lblWantedRange";
            lblWantedRange.Size = new Size(157, 26);
            lblWantedRange.TabIndex = 3;
            lblWantedRange.Text = "";
            // 
            // pnlWantedRange
            // 
            tableLayoutPanelUsage.SetColumnSpan(pnlWantedRange, 2);
            pnlWantedRange.Controls.Add(nudWantedRange);
            pnlWantedRange.Controls.Add(lblWantedRangeUnit);
            pnlWantedRange.Dock = DockStyle.Fill;
            pnlWantedRange.Location = new Point(190, 0);
            pnlWantedRange.Margin = new Padding(0);
            pnlWantedRange.Name = "pnlWantedRange";
            pnlWantedRange.Size = new Size(180, 30);
            pnlWantedRange.TabIndex = 0;
            // 
            // nudWantedRange
            // 
            nudWantedRange.Anchor = AnchorStyles.Left;
            nudWantedRange.Location = new Point(3, 6);
            nudWantedRange.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            nudWantedRange.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudWantedRange.Name = "nudWantedRange";
            nudWantedRange.Size = new Size(75, 20);
            nudWantedRange.TabIndex = 7;
            nudWantedRange.TextAlign = HorizontalAlignment.Right;
            nudWantedRange.Value = new decimal(new int[] { 350, 0, 0, 0 });
            nudWantedRange.ValueChanged += new EventHandler(nudWantedRange_ValueChanged);
            nudWantedRange.KeyUp += new KeyEventHandler(nudWantedRange_KeyUp);
            // 
            // lblWantedRangeUnit
            // 
            lblWantedRangeUnit.Anchor = AnchorStyles.Left;
            lblWantedRangeUnit.AutoSize = true;
            lblWantedRangeUnit.ForeColor = SystemColors.ControlDarkDark;
            lblWantedRangeUnit.ImeMode = ImeMode.NoControl;
            lblWantedRangeUnit.Location = new Point(84, 8);
            lblWantedRangeUnit.Name = "lblWantedRangeUnit";
            lblWantedRangeUnit.Size = new Size(21, 13);
            lblWantedRangeUnit.TabIndex = 5;
            lblWantedRangeUnit.Text = "";
            // 
            // lblChargingTime
            // 
            lblChargingTime.Anchor = AnchorStyles.Left;
            lblChargingTime.AutoSize = true;
            lblChargingTime.ImeMode = ImeMode.NoControl;
            lblChargingTime.Location = new Point(13, 98);
            lblChargingTime.Name = "lblChargingTime";
            lblChargingTime.Size = new Size(131, 13);
            lblChargingTime.TabIndex = 6;
            lblChargingTime.Text = "";
            // 
            // lblAnnualMileage
            // 
            lblAnnualMileage.Anchor = AnchorStyles.Left;
            lblAnnualMileage.AutoSize = true;
            lblAnnualMileage.ImeMode = ImeMode.NoControl;
            lblAnnualMileage.Location = new Point(13, 68);
            lblAnnualMileage.Name = "lblAnnualMileage";
            lblAnnualMileage.Size = new Size(120, 13);
            lblAnnualMileage.TabIndex = 3;
            lblAnnualMileage.Text = "";
            // 
            // lblAnnualMileageValue
            // 
            lblAnnualMileageValue.Anchor = AnchorStyles.Left;
            lblAnnualMileageValue.AutoSize = true;
            tableLayoutPanelUsage.SetColumnSpan(lblAnnualMileageValue, 2);
            lblAnnualMileageValue.ForeColor = SystemColors.ControlDarkDark;
            lblAnnualMileageValue.ImeMode = ImeMode.NoControl;
            lblAnnualMileageValue.Location = new Point(193, 68);
            lblAnnualMileageValue.Name = "lblAnnualMileageValue";
            lblAnnualMileageValue.Size = new Size(43, 13);
            lblAnnualMileageValue.TabIndex = 8;
            lblAnnualMileageValue.Text = "";
            // 
            // lblNrToursPerWeekAndVehicle
            // 
            lblNrToursPerWeekAndVehicle.Anchor = AnchorStyles.Left;
            lblNrToursPerWeekAndVehicle.AutoSize = true;
            lblNrToursPerWeekAndVehicle.ImeMode = ImeMode.NoControl;
            lblNrToursPerWeekAndVehicle.Location = new Point(13, 32);
            lblNrToursPerWeekAndVehicle.Name = "lblNrToursPerWeekAndVehicle";
            lblNrToursPerWeekAndVehicle.Size = new Size(171, 26);
            lblNrToursPerWeekAndVehicle.TabIndex = 3;
            lblNrToursPerWeekAndVehicle.Text = "";
            // 
            // lblNrOfToursPerDayValue
            // 
            lblNrOfToursPerDayValue.Anchor = AnchorStyles.Left;
            lblNrOfToursPerDayValue.AutoSize = true;
            tableLayoutPanelUsage.SetColumnSpan(lblNrOfToursPerDayValue, 2);
            lblNrOfToursPerDayValue.ForeColor = SystemColors.ControlDarkDark;
            lblNrOfToursPerDayValue.ImeMode = ImeMode.NoControl;
            lblNrOfToursPerDayValue.Location = new Point(193, 38);
            lblNrOfToursPerDayValue.Name = "lblNrOfToursPerDayValue";
            lblNrOfToursPerDayValue.Size = new Size(101, 13);
            lblNrOfToursPerDayValue.TabIndex = 8;
            lblNrOfToursPerDayValue.Text = "";
            // 
            // tbcDays
            // 
            tableLayoutPanelUsage.SetColumnSpan(tbcDays, 5);
            tbcDays.Controls.Add(tpgMonday);
            tbcDays.Controls.Add(tpgTuesday);
            tbcDays.Controls.Add(tpgWednesday);
            tbcDays.Controls.Add(tpgThursday);
            tbcDays.Controls.Add(tpgFriday);
            tbcDays.Controls.Add(tpgSaturday);
            tbcDays.Controls.Add(tpgSunday);
            tbcDays.Dock = DockStyle.Fill;
            tbcDays.Location = new Point(193, 93);
            tbcDays.Name = "tbcDays";
            tableLayoutPanelUsage.SetRowSpan(tbcDays, 3);
            tbcDays.SelectedIndex = 0;
            tbcDays.Size = new Size(492, 84);
            tbcDays.TabIndex = 9;
            tbcDays.SelectedIndexChanged += new EventHandler(tbcDays_SelectedIndexChanged);
            // 
            // tpgMonday
            // 
            tpgMonday.Controls.Add(pnlDB);
            tpgMonday.Location = new Point(4, 22);
            tpgMonday.Name = "tpgMonday";
            tpgMonday.Padding = new Padding(3);
            tpgMonday.Size = new Size(484, 58);
            tpgMonday.TabIndex = 0;
            tpgMonday.Text = "";
            tpgMonday.UseVisualStyleBackColor = true;
            // 
            // pnlDB
            // 
            pnlDB.AutoScroll = true;
            pnlDB.Controls.Add(dgvChargingTimes);
            pnlDB.Dock = DockStyle.Fill;
            pnlDB.Location = new Point(3, 3);
            pnlDB.Name = "pnlDB";
            pnlDB.Size = new Size(478, 52);
            pnlDB.TabIndex = 1;
            // 
            // dgvChargingTimes
            // 
            dgvChargingTimes.AllowUserToAddRows = false;
            dgvChargingTimes.AllowUserToDeleteRows = false;
            dgvChargingTimes.AllowUserToResizeColumns = false;
            dgvChargingTimes.AllowUserToResizeRows = false;
            dgvChargingTimes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            dgvChargingTimes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvChargingTimes.Dock = DockStyle.Fill;
            dgvChargingTimes.Location = new Point(0, 0);
            dgvChargingTimes.Name = "dgvChargingTimes";
            dgvChargingTimes.RowHeadersVisible = false;
            dgvChargingTimes.Size = new Size(478, 52);
            dgvChargingTimes.TabIndex = 8;
            dgvChargingTimes.CellMouseUp += new DataGridViewCellMouseEventHandler(dgvChargingTimes_CellMouseUp);
            dgvChargingTimes.CellValueChanged += new DataGridViewCellEventHandler(dgvChargingTimes_CellValueChanged);
            dgvChargingTimes.KeyPress += new KeyPressEventHandler(dgvChargingTimes_KeyPress);
            // 
            // tpgTuesday
            // 
            tpgTuesday.Location = new Point(4, 22);
            tpgTuesday.Name = "tpgTuesday";
            tpgTuesday.Padding = new Padding(3);
            tpgTuesday.Size = new Size(493, 58);
            tpgTuesday.TabIndex = 1;
            tpgTuesday.Text = "";
            tpgTuesday.UseVisualStyleBackColor = true;
            // 
            // tpgWednesday
            // 
            tpgWednesday.Location = new Point(4, 22);
            tpgWednesday.Name = "tpgWednesday";
            tpgWednesday.Padding = new Padding(3);
            tpgWednesday.Size = new Size(493, 58);
            tpgWednesday.TabIndex = 2;
            tpgWednesday.Text = "";
            tpgWednesday.UseVisualStyleBackColor = true;
            // 
            // tpgThursday
            // 
            tpgThursday.Location = new Point(4, 22);
            tpgThursday.Name = "tpgThursday";
            tpgThursday.Padding = new Padding(3);
            tpgThursday.Size = new Size(493, 58);
            tpgThursday.TabIndex = 3;
            tpgThursday.Text = "";
            tpgThursday.UseVisualStyleBackColor = true;
            // 
            // tpgFriday
            // 
            tpgFriday.Location = new Point(4, 22);
            tpgFriday.Name = "tpgFriday";
            tpgFriday.Padding = new Padding(3);
            tpgFriday.Size = new Size(493, 58);
            tpgFriday.TabIndex = 4;
            tpgFriday.Text = "";
            tpgFriday.UseVisualStyleBackColor = true;
            // 
            // tpgSaturday
            // 
            tpgSaturday.Location = new Point(4, 22);
            tpgSaturday.Name = "tpgSaturday";
            tpgSaturday.Padding = new Padding(3);
            tpgSaturday.Size = new Size(493, 58);
            tpgSaturday.TabIndex = 5;
            tpgSaturday.Text = "";
            tpgSaturday.UseVisualStyleBackColor = true;
            // 
            // tpgSunday
            // 
            tpgSunday.Location = new Point(4, 22);
            tpgSunday.Name = "tpgSunday";
            tpgSunday.Padding = new Padding(3);
            tpgSunday.Size = new Size(493, 58);
            tpgSunday.TabIndex = 6;
            tpgSunday.Text = "";
            tpgSunday.UseVisualStyleBackColor = true;
            // 
            // tsAvailability
            // 
            tsAvailability.AutoSize = false;
            tsAvailability.BackColor = Color.White;
            tableLayoutPanelUsage.SetColumnSpan(tsAvailability, 5);
            tsAvailability.Dock = DockStyle.Fill;
            tsAvailability.Items.AddRange(new ToolStripItem[] { btnCheckAll, btnSave, btnCopyRow, btnPasteRow });
            tsAvailability.LayoutStyle = ToolStripLayoutStyle.Flow;
            tsAvailability.Location = new Point(190, 180);
            tsAvailability.Name = "tsAvailability";
            tsAvailability.RenderMode = ToolStripRenderMode.System;
            tableLayoutPanelUsage.SetRowSpan(tsAvailability, 2);
            tsAvailability.Size = new Size(498, 60);
            tsAvailability.TabIndex = 11;
            tsAvailability.TabStop = true;
            tsAvailability.Text = "";
            // 
            // btnCheckAll
            // 
            btnCheckAll.Image = Images.auswahl_hinzufuegen;
            btnCheckAll.ImageTransparentColor = Color.Magenta;
            btnCheckAll.Name = "btnCheckAll";
            btnCheckAll.Size = new Size(92, 20);
            btnCheckAll.Text = "";
            btnCheckAll.ToolTipText = "";
            btnCheckAll.Click += new EventHandler(btnCheckAll_Click);
            // 
            // btnSave
            // 
            btnSave.Image = Images.EAutoFuerAlleUebernehmen;
            btnSave.ImageTransparentColor = Color.Magenta;
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(175, 20);
            btnSave.Text = "";
            btnSave.ToolTipText = "";
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // btnCopyRow
            // 
            btnCopyRow.Image = Images.kopieren;
            btnCopyRow.ImageTransparentColor = Color.Magenta;
            btnCopyRow.Name = "btnCopyRow";
            btnCopyRow.Size = new Size(123, 20);
            btnCopyRow.Text = "";
            btnCopyRow.ToolTipText = "";
            btnCopyRow.Click += new EventHandler(btnCopyRow_Click);
            // 
            // btnPasteRow
            // 
            btnPasteRow.Image = Images.einfuegen;
            btnPasteRow.ImageTransparentColor = Color.Magenta;
            btnPasteRow.Name = "btnPasteRow";
            btnPasteRow.Size = new Size(123, 20);
            btnPasteRow.Text = "";
            btnPasteRow.ToolTipText = "";
            btnPasteRow.Click += new EventHandler(btnPasteRow_Click);
            // 
            // grpElectricCar
            // 
            grpElectricCar.Controls.Add(tableLayoutPanelElectricCar);
            grpElectricCar.Dock = DockStyle.Fill;
            grpElectricCar.Location = new Point(13, 143);
            grpElectricCar.Name = "grpElectricCar";
            grpElectricCar.Size = new Size(381, 194);
            grpElectricCar.TabIndex = 1;
            grpElectricCar.TabStop = false;
            grpElectricCar.Text = "";
            // 
            // tableLayoutPanelElectricCar
            // 
            tableLayoutPanelElectricCar.ColumnCount = 4;
            tableLayoutPanelElectricCar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanelElectricCar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelElectricCar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tableLayoutPanelElectricCar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanelElectricCar.Controls.Add(lblRange, 1, 0);
            tableLayoutPanelElectricCar.Controls.Add(lblBatteryCapacity, 1, 1);
            tableLayoutPanelElectricCar.Controls.Add(lblRangeValue, 2, 0);
            tableLayoutPanelElectricCar.Controls.Add(lblBatteryCapacityValue, 2, 1);
            tableLayoutPanelElectricCar.Controls.Add(lblCalculatedEnergyConsumption, 1, 2);
            tableLayoutPanelElectricCar.Controls.Add(lblMergedConsumptionValue, 2, 2);
            tableLayoutPanelElectricCar.Controls.Add(lblSeats, 1, 3);
            tableLayoutPanelElectricCar.Controls.Add(lblMotorPower, 1, 4);
            tableLayoutPanelElectricCar.Controls.Add(lblSeatsValue, 2, 3);
            tableLayoutPanelElectricCar.Controls.Add(lblMotorPowerValue, 2, 4);
            tableLayoutPanelElectricCar.Dock = DockStyle.Fill;
            tableLayoutPanelElectricCar.Location = new Point(3, 16);
            tableLayoutPanelElectricCar.Margin = new Padding(3, 12, 3, 3);
            tableLayoutPanelElectricCar.Name = "tableLayoutPanelElectricCar";
            tableLayoutPanelElectricCar.RowCount = 6;
            tableLayoutPanelElectricCar.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelElectricCar.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelElectricCar.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelElectricCar.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelElectricCar.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelElectricCar.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelElectricCar.Size = new Size(375, 175);
            tableLayoutPanelElectricCar.TabIndex = 2;
            // 
            // lblRange
            // 
            lblRange.Anchor = AnchorStyles.Left;
            lblRange.AutoSize = true;
            lblRange.ImeMode = ImeMode.NoControl;
            lblRange.Location = new Point(13, 8);
            lblRange.Name = "lblRange";
            lblRange.Size = new Size(133, 13);
            lblRange.TabIndex = 3;
            lblRange.Text = "";
            // 
            // lblBatteryCapacity
            // 
            lblBatteryCapacity.Anchor = AnchorStyles.Left;
            lblBatteryCapacity.AutoSize = true;
            lblBatteryCapacity.ImeMode = ImeMode.NoControl;
            lblBatteryCapacity.Location = new Point(13, 38);
            lblBatteryCapacity.Name = "lblBatteryCapacity";
            lblBatteryCapacity.Size = new Size(94, 13);
            lblBatteryCapacity.TabIndex = 6;
            lblBatteryCapacity.Text = "";
            // 
            // lblRangeValue
            // 
            lblRangeValue.Anchor = AnchorStyles.Left;
            lblRangeValue.AutoSize = true;
            tableLayoutPanelElectricCar.SetColumnSpan(lblRangeValue, 2);
            lblRangeValue.ForeColor = SystemColors.ControlDarkDark;
            lblRangeValue.ImeMode = ImeMode.NoControl;
            lblRangeValue.Location = new Point(195, 8);
            lblRangeValue.Name = "lblRangeValue";
            lblRangeValue.Size = new Size(21, 13);
            lblRangeValue.TabIndex = 5;
            lblRangeValue.Text = "";
            // 
            // lblBatteryCapacityValue
            // 
            lblBatteryCapacityValue.Anchor = AnchorStyles.Left;
            lblBatteryCapacityValue.AutoSize = true;
            tableLayoutPanelElectricCar.SetColumnSpan(lblBatteryCapacityValue, 2);
            lblBatteryCapacityValue.ForeColor = SystemColors.ControlDarkDark;
            lblBatteryCapacityValue.ImeMode = ImeMode.NoControl;
            lblBatteryCapacityValue.Location = new Point(195, 38);
            lblBatteryCapacityValue.Name = "lblBatteryCapacityValue";
            lblBatteryCapacityValue.Size = new Size(30, 13);
            lblBatteryCapacityValue.TabIndex = 8;
            lblBatteryCapacityValue.Text = "";
            // 
            // lblCalculatedEnergyConsumption
            // 
            lblCalculatedEnergyConsumption.Anchor = AnchorStyles.Left;
            lblCalculatedEnergyConsumption.AutoSize = true;
            lblCalculatedEnergyConsumption.ImeMode = ImeMode.NoControl;
            lblCalculatedEnergyConsumption.Location = new Point(13, 68);
            lblCalculatedEnergyConsumption.Name = "lblCalculatedEnergyConsumption";
            lblCalculatedEnergyConsumption.Size = new Size(170, 13);
            lblCalculatedEnergyConsumption.TabIndex = 6;
            lblCalculatedEnergyConsumption.Text = "";
            // 
            // lblMergedConsumptionValue
            // 
            lblMergedConsumptionValue.Anchor = AnchorStyles.Left;
            lblMergedConsumptionValue.AutoSize = true;
            tableLayoutPanelElectricCar.SetColumnSpan(lblMergedConsumptionValue, 2);
            lblMergedConsumptionValue.ForeColor = SystemColors.ControlDarkDark;
            lblMergedConsumptionValue.ImeMode = ImeMode.NoControl;
            lblMergedConsumptionValue.Location = new Point(195, 68);
            lblMergedConsumptionValue.Name = "lblMergedConsumptionValue";
            lblMergedConsumptionValue.Size = new Size(151, 13);
            lblMergedConsumptionValue.TabIndex = 8;
            lblMergedConsumptionValue.Text = "";
            // 
            // lblSeats
            // 
            lblSeats.Anchor = AnchorStyles.Left;
            lblSeats.AutoSize = true;
            lblSeats.ImeMode = ImeMode.NoControl;
            lblSeats.Location = new Point(13, 98);
            lblSeats.Name = "lblSeats";
            lblSeats.Size = new Size(102, 13);
            lblSeats.TabIndex = 6;
            lblSeats.Text = "";
            // 
            // lblMotorPower
            // 
            lblMotorPower.Anchor = AnchorStyles.Left;
            lblMotorPower.AutoSize = true;
            lblMotorPower.ImeMode = ImeMode.NoControl;
            lblMotorPower.Location = new Point(13, 128);
            lblMotorPower.Name = "lblMotorPower";
            lblMotorPower.Size = new Size(85, 13);
            lblMotorPower.TabIndex = 6;
            lblMotorPower.Text = "";
            // 
            // lblSeatsValue
            // 
            lblSeatsValue.Anchor = AnchorStyles.Left;
            lblSeatsValue.AutoSize = true;
            tableLayoutPanelElectricCar.SetColumnSpan(lblSeatsValue, 2);
            lblSeatsValue.ForeColor = SystemColors.ControlDarkDark;
            lblSeatsValue.ImeMode = ImeMode.NoControl;
            lblSeatsValue.Location = new Point(195, 98);
            lblSeatsValue.Name = "lblSeatsValue";
            lblSeatsValue.Size = new Size(42, 13);
            lblSeatsValue.TabIndex = 8;
            lblSeatsValue.Text = "";
            // 
            // lblMotorPowerValue
            // 
            lblMotorPowerValue.Anchor = AnchorStyles.Left;
            lblMotorPowerValue.AutoSize = true;
            tableLayoutPanelElectricCar.SetColumnSpan(lblMotorPowerValue, 2);
            lblMotorPowerValue.ForeColor = SystemColors.ControlDarkDark;
            lblMotorPowerValue.ImeMode = ImeMode.NoControl;
            lblMotorPowerValue.Location = new Point(195, 128);
            lblMotorPowerValue.Name = "lblMotorPowerValue";
            lblMotorPowerValue.Size = new Size(46, 13);
            lblMotorPowerValue.TabIndex = 8;
            lblMotorPowerValue.Text = "";
            // 
            // ucElektroAuto
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            AutoScrollMinSize = new Size(1000, 760);
            Controls.Add(tableLayoutPanelMain);
            Name = "ucElektroAuto";
            Size = new Size(1048, 681);
            Tag = "";
            tableLayoutPanelMain.ResumeLayout(false);
            grpObjects.ResumeLayout(false);
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tvwObjects).EndInit();
            cmsObjects.ResumeLayout(false);
            pnlToolStrip.ResumeLayout(false);
            tsObjects.ResumeLayout(false);
            tsObjects.PerformLayout();
            tableLayoutPanelDetails.ResumeLayout(false);
            grpElectricCarAndStation.ResumeLayout(false);
            tableLayoutPanelDbFastSelection.ResumeLayout(false);
            tableLayoutPanelNumberOfVehicles.ResumeLayout(false);
            tableLayoutPanelNumberOfVehicles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nupNumberOfElectricCars).EndInit();
            grpChargingStation.ResumeLayout(false);
            tableLayoutPanelChargingStation.ResumeLayout(false);
            tableLayoutPanelChargingStation.PerformLayout();
            pnlDischarge.ResumeLayout(false);
            pnlDischarge.PerformLayout();
            grpUsage.ResumeLayout(false);
            tableLayoutPanelUsage.ResumeLayout(false);
            tableLayoutPanelUsage.PerformLayout();
            pnlWantedRange.ResumeLayout(false);
            pnlWantedRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudWantedRange).EndInit();
            tbcDays.ResumeLayout(false);
            tpgMonday.ResumeLayout(false);
            pnlDB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvChargingTimes).EndInit();
            tsAvailability.ResumeLayout(false);
            tsAvailability.PerformLayout();
            grpElectricCar.ResumeLayout(false);
            tableLayoutPanelElectricCar.ResumeLayout(false);
            tableLayoutPanelElectricCar.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
