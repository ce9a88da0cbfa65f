/*
 * Shows and edits the project's battery storage system. A fast-selection grid picks the
 * battery-system product, a numeric editor sets how many systems are installed, and a combo box
 * picks the inverter or MPP tracker the battery is coupled to. LoadPage fills the controls, and
 * CalculateAndDisplay then writes value labels and draws two bar charts with BalkenPainter. All
 * data is read from and written to ProjectController.ProjectModel. dictBatteryConnectWithInverter
 * links combo entries to inverter positions and must be rebuilt before the power chart reads it.
 * Product values are read between UnitConversion() and UnitConversion(true) while holding
 * SerializationManager.AutosaveLockObject.
 */
using QuareTix.Common;
using QuareTix.Common.Logger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BravoMex.PV.GUI.UserControls.FastSelection;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using QuareTix.PV.Main;
using BravoMex.PV.Calculation.Services;
using QuareTix.PV.Main.Inverter;
using System.Drawing;
using BravoMex.PV.Main.MVVM.Models;
using QuareTix.PV.Main.ErrorHandling;

namespace BravoMex.PV.GUI
{
    using Properties = BravoMex.Infrastructure.Resources.Properties;

    public partial class ucBatterySystem : QuareTix.PV.Main.WorkflowManager.Page
    {
        #region Variablen
        /// <summary>
        /// Written to only by DisplayEinspeisungBild, which logs exceptions caught while computing
        /// or drawing the power chart.
        /// </summary>
        private IAlsavexLogger logger;
        /// <summary>
        /// Replaced with a new instance on every InitFastSelection call; its ProductHasChanged
        /// event is what feeds a newly chosen product back into the model.
        /// </summary>
        private ucFastSelection<ProductsBatterySystemOngrid> fastSelectionBatterySystemOngrid;
        /// <summary>
        /// Supplies battery voltage, C10 capacity, energy in kWh and minimum boost load power, all
        /// computed from the current Product.
        /// </summary>
        private readonly BatterySystemCalculator batterySystemCalculator;
        /// <summary>
        /// Key is a combo box item index; value is the zero-based (row, column, tracker) position
        /// in AllInverterModel.Data.Verschaltungen, with tracker 0 in per-inverter mode. Example:
        /// with generator coupling, if the first inverter of the first row uses trackers 1 and 3,
        /// items 0 and 1 map to (0,0,0) and (0,0,2).
        /// </summary>
        private Dictionary<int, (int, int, int)> dictBatteryConnectWithInverter;
        #endregion

        #region Konstruktor
        /// <summary>
        /// Only creates helpers and controls; no project data is read until LoadPage.
        /// ApplyResources runs after InitializeComponent so the resource strings replace the
        /// designer texts.
        /// </summary>
        public ucBatterySystem(string caption) : base(caption)
        {
            this.logger = AlsavexLoggingConfiguration.GetLogger<ucBatterySystem>();

            this.batterySystemCalculator = new BatterySystemCalculator();

            this.InitializeComponent();

            this.ApplyResources();
        }
        #endregion

        #region Model
        /// <summary>
        /// These properties look up ProjectController.ProjectModel on every access, so the page
        /// always works on whichever project model is current at that moment.
        /// </summary>
        private BatterySystemModel BatterySystemModel => this.ProjectModel.BatterySystemModel;
        private ProjectModel ProjectModel => ProjectController.ProjectModel;
        /// <summary>
        /// The setter writes straight into the model, so assigning Product changes the project data
        /// itself.
        /// </summary>
        private ProductsBatterySystemOngrid Product { get => this.ProjectModel.BatterySystemModel.Data.BatterySystem; set => this.ProjectModel.BatterySystemModel.Data.BatterySystem = value; }
        #endregion

        #region Seiteninformationen
        /// <summary>
        /// Sets captions and tooltips from the resource strings; several repeat what the designer
        /// already assigned, and the SoC captions are set once more in LoadPageAsync.
        /// </summary>
        private void ApplyResources()
        {
            this.alsavexGroupBoxInformation.Text = Properties.Resources.RS_Information;
            this.alsavexGroupBoxBattery.Text = Properties.Resources.RS_Batterie;
            this.alsavexGroupBoxBatteryInverter.Text = Properties.Resources.RS_Batteriewechselrichter;
            this.labelName.Text = Properties.Resources.RS_Name;
            this.labelNominalVoltage.Text = Properties.Resources.RS_Nennspannung;
            this.labelType.Text = Properties.Resources.RS_Typ;
            this.labelNumberOfBatterySystems.Text = Properties.Resources.RS_AnzahlBatterieSysteme;
            this.labelBatteryCapacity.Text = Properties.Resources.RS_NutzbareBatteriekapazitaetC10;
            this.labelNumberBatteryCapacity.Text = Properties.Resources.RS_Wert;
            this.labelBatteryCapacityC10.Text = Properties.Resources.RS_BatteriekapazitaetC10;
            this.labelConnectionPower.Text = Properties.Resources.RS_Anschlussleistung;
            this.labelConnectionPowerValues.Text = Properties.Resources.RS_Wert;
            this.labelE_Out.Text = Properties.Resources.RS_Entladeleistung;
            this.labelE_In.Text = Properties.Resources.RS_Ladeleistung;
            this.labelNetPower.Text = Properties.Resources.RS_Nennleistung;
            this.labelNumberOfBatteryCells.Text = Properties.Resources.RS_AnzahlBatterien;
            this.labelSocMax.Text = Properties.Resources.RS_MaxSOC;
            this.labelSocMin.Text = Properties.Resources.RS_MinSOC;
            this.labelBatteryVoltage.Text = Properties.Resources.RS_Batteriespannung;
            this.toolStripButtonNew.ToolTipText = Properties.Resources.RS_Neu;
            this.toolStripButtonCopy.ToolTipText = Properties.Resources.RS_Kopie;
            this.toolStripButtonDelete.ToolTipText = Properties.Resources.RS_Loeschen;
            this.toolStripButtonCheckValues.ToolTipText = Properties.Resources.RS_WertePruefen;
            this.alsavexGroupBoxBatterieSystemMitBatterieWR.Text = Properties.Resources.RS_BattSpSystemMitBattWR;
        }
        #endregion

        #region Seitengestaltung
        /// <summary>
        /// Runs base loading first, then fills the controls, then computes and draws;
        /// CalculateAndDisplay rebuilds the coupling combo box a second time through
        /// DisplayPageInformations.
        /// </summary>
        public override void LoadPage()
        {
            base.LoadPage();
            LoadPageAsync();
            CalculateAndDisplay();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitFastSelection()
        {
            // Removes the previous grid from the panel before adding the new one, so only one
            // selection control is shown.
            this.panelFastSelectionGrid.Controls.Clear();
            // The grid is built with the product currently stored in the model, so it opens on the
            // existing choice.
            this.fastSelectionBatterySystemOngrid = new ucFastSelection<ProductsBatterySystemOngrid>(this.Product);
            this.fastSelectionBatterySystemOngrid.ProductHasChanged -= FastSelectionBatterySystemOngrid_ProductHasChanged;
            this.fastSelectionBatterySystemOngrid.ProductHasChanged += FastSelectionBatterySystemOngrid_ProductHasChanged;
            this.panelFastSelectionGrid.Controls.Add(this.fastSelectionBatterySystemOngrid);
            this.fastSelectionBatterySystemOngrid.Dock = DockStyle.Fill;
        }

        private void FastSelectionBatterySystemOngrid_ProductHasChanged(object _, ProductsBatterySystemOngrid e)
        {
            // Stores the chosen product in the model, then recomputes every label and chart and
            // republishes status and errors.
            this.Product = e;
            CalculateAndDisplay();
            UpdateStatusPanel();
            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// Runs synchronously: syncs the count editor, builds the selection grid, sets the coupling
        /// captions and fills the coupling combo box, then syncs the count editor again.
        /// </summary>
        private void LoadPageAsync()
        {
            UpdateNumericUpDown(this.Product);
            InitFastSelection();

            this.labelSocMin.Text = Properties.Resources.RS_MinSOC;
            this.labelSocMax.Text = Properties.Resources.RS_MaxSOC;
            this.labelArtDerKopplung.Text = Properties.Resources.RS_ArtDerKopplung;
            this.labelAngeschlossenAnWR.Text = Properties.Resources.RS_AngeschlossenAnWR;

            InitializeComboBoxNumberWRorMPP();

            UpdateNumericUpDown(this.Product);
        }

        /// <summary>
        /// Füllt die Combobox mit den vorhandenen WR
        /// </summary>
        private void InitializeComboBoxNumberWRorMPP()
        {
            // A fresh map is created on each call so its keys always match the item indices of the
            // rebuilt list.
            this.dictBatteryConnectWithInverter = new Dictionary<int, (int, int, int)>();

            bool isAcCoupling = this.BatterySystemModel.IsAcCoupling;
            // GetRow returns the row index of the caption label, and that index is then used to
            // look up its RowStyle.
            var rowStyle = tableLayoutPanelBatteryElectricity.GetRow(this.labelAngeschlossenAnWR);
            // With AC coupling the "connected to" row is collapsed to height 0 and the combo is
            // disabled and hidden, because there is no inverter to choose.
            this.tableLayoutPanelBatteryElectricity.RowStyles[rowStyle].Height = isAcCoupling ? 0 : 30;
            this.comboBoxNumberOfMPP.Enabled = !isAcCoupling;
            this.comboBoxNumberOfMPP.Visible = !isAcCoupling;
            if (isAcCoupling)  //AC-gekoppelt
            {
                // The early return leaves the map empty and the old combo items in place; the AC
                // branch of DisplayEinspeisungBild never reads the map.
                return;
            }

            // Clearing the items can set SelectedIndex to -1; comboBox1_SelectedIndexChanged
            // ignores -1, so the saved index is not overwritten here.
            this.comboBoxNumberOfMPP.Items.Clear();

            bool isDcCouplingGenerator = this.BatterySystemModel.IsDcCouplingGenerator;

            // Row and column counters start at 1 for the displayed descriptions and are stored
            // minus one as zero-based indices.
            int row = 1;

            foreach (var InverterRow in this.ProjectModel.AllInverterModel.Data.Verschaltungen)
            {
                int column = 1;
                foreach (var inverter in InverterRow)
                {
                    //Bei Erzeugerkopplung mit MPP-Tracker-Auswahl
                    if (isDcCouplingGenerator) 
                    {
                        int m = 1;
                        // m counts every tracker returned by GetMppListe, including free ones, so
                        // m - 1 stays the tracker's position even though free trackers get no
                        // entry.
                        foreach (var mppTrackerConfig in inverter.GetMppListe())
                        {
                            //Nur genutzte Mppts in der Liste anzeigen
                            if (mppTrackerConfig.IsFree == false)
                            {
                                // Item text joins the tracker number, a connector resource string
                                // and the inverter's short description for its column.
                                this.comboBoxNumberOfMPP.Items.Add(
                                Properties.Resources.RS_Mppp + m + Properties.Resources.RS_bei +
                                    inverter.GetShortDescriptionWithName(
                                        column, Properties.Resources.RS_Wechselrichter));
                                // The key is the index of the item just added, which keeps map
                                // keys and combo indices aligned one to one.
                                this.dictBatteryConnectWithInverter.Add(
                                    this.comboBoxNumberOfMPP.Items.Count - 1, (row - 1, column - 1, m - 1));
                            }
                            m++;
                        }
                    }
                    else //Pro Wechselrichter
                    {
                        this.comboBoxNumberOfMPP.Items.Add(
                        inverter.GetShortDescriptionWithName(
                            column, Properties.Resources.RS_Wechselrichter));

                        // In per-inverter mode each inverter gets one entry, and its tracker slot
                        // is fixed at 0.
                        this.dictBatteryConnectWithInverter.Add(
                            this.comboBoxNumberOfMPP.Items.Count - 1, (row - 1, column - 1, 0));
                    }
                    column++;
                } 
                row++;
            }

            // Restores the saved choice only when it is non-negative and the list has items;
            // otherwise the combo has no selection and the saved index is left unchanged.
            if(this.BatterySystemModel.Data.ConnectedWrOrMppIndex >= 0 && this.comboBoxNumberOfMPP.Items.Count > 0)
            {
                if(this.BatterySystemModel.Data.ConnectedWrOrMppIndex > this.comboBoxNumberOfMPP.Items.Count - 1)
                {
                    // An out-of-range saved index is reset to 0 in the model itself. Example:
                    // saved index 3 with only 2 entries becomes 0.
                    this.BatterySystemModel.Data.ConnectedWrOrMppIndex = 0;
                }

                // Setting SelectedIndex raises SelectedIndexChanged, which stores the index again
                // and redraws the charts.
                this.comboBoxNumberOfMPP.SelectedIndex = this.BatterySystemModel.Data.ConnectedWrOrMppIndex;
            }
        }

        #endregion

        #region Information
        private void DisplayBatteryInformation()
        {
            //Batterie
            //Produktname, Spannung, Type
            labelBatterieName.Text = this.Product.Battery.Company.Name + @" - " + this.Product.Battery.Name;
            // Voltage and type text come from ProductsBatteryExtensions helpers for the battery
            // part of the product.
            labelVoltageValue.Text = ProductsBatteryExtensions.GetBatteryVoltageText(this.Product.Battery);
            labelTypeValue.Text = ProductsBatteryExtensions.GetTypeString(this.Product.Battery);
        }

        private void DisplayPageValues()
        {
            // Holding the autosave lock keeps the UnitConversion() / UnitConversion(true) pair
            // together against any other code that takes the same lock.
            lock (SerializationManager.AutosaveLockObject)
            {
                this.Product.UnitConversion();
                //Art der kopplung
                labelBatteryWRCoupling.Text = this.BatterySystemModel.BatCouplingText;
                //Nennleistung, LadeLeistung, EntladeLeistung
                labelNetPowerValue.Text = string.Format("{0}kW", this.Product.NominalPower);
                // Values are formatted with string.Format's default formatting and get a fixed
                // unit suffix.
                labelE_InValue.Text = string.Format("{0}kW", this.Product.MaxCharge);
                labelE_OutValue.Text = string.Format("{0}kW", this.Product.MaxDischarge);

                //Anzahl Batterie, BatteriespannungMin, Anzahl KWh
                labelNumberOfBatteryCellsValue.Text =
                    string.Format("{0}", this.BatterySystemModel.NumberOfBatteries);

                // Voltage and C10 capacity are computed from the whole product by the calculator,
                // not read from a single field.
                double batteryVoltage = this.batterySystemCalculator.CalculateBatteryVoltage(this.Product);
                labelVoltageValue2.Text = string.Format("{0}V", batteryVoltage);

                double batteryCapacityC10 = this.batterySystemCalculator.CalculateCapacityC10(this.Product);
                labelBatteryCapacityWertValue.Text = string.Format("{0}Ah", batteryCapacityC10);

                //Anschlussleistung = Anzahl * Nennleistung
                labelConnectionPowerValues.Text = string.Format("{0}kW", 
                    this.Product.NominalPower * this.BatterySystemModel.Data.AnzahlBatterieSysteme);
                //SoC
                labelSocMinValue.Text = string.Format(@"{0}%", this.Product.SocMin);
                // The SoC maximum label shows SocBoostEnd; the minimum label shows SocMin.
                labelSocMaxValue.Text = string.Format(@"{0}%", this.Product.SocBoostEnd);
                // Reverses the UnitConversion call made at the start of the locked block, after
                // every value has been read.
                this.Product.UnitConversion(true);
            }

            // Energy is computed after the locked block and multiplied by the system count.
            // Example: 10 kWh per system with 2 systems shows 20kWh.
            double batteryEnergy = this.batterySystemCalculator.CalculateBatteryEnergyInKwh(this.Product);

            labelNumberBatteryCapacity.Text = string.Format("{0}kWh", batteryEnergy * this.BatterySystemModel.Data.AnzahlBatterieSysteme);
        }

        /// <summary>
        /// Called from DisplayPageInformations, from a resize of the information group box and from
        /// a coupling change. It does nothing when no product is set.
        /// </summary>
        private void DisplayCharts()
        {
            if (this.Product == null)
            {
                return;
            }

            DisplayEinspeisungBild();
            DisplayVerbrauchBild();
        }

        /// <summary>
        /// Returns AC_PowerRating times Quantity when multiplyXTimes is true, otherwise times 1.
        /// Example: rating 10 with quantity 3 returns 30.
        /// </summary>
        private double GetInverterPower(InverterModelData inverter, bool multiplyXTimes)
        {
            ProductsPVInverter productsPVInverter = inverter.Inverter.Data.DbInverter;
            double nominalPower;
            lock (SerializationManager.AutosaveLockObject)
            {
                productsPVInverter.UnitConversion();
                int multiplier = multiplyXTimes ? inverter.Quantity : 1;
                nominalPower =
                    inverter.Inverter.Data.DbInverter.AC_PowerRating * multiplier;
                productsPVInverter.UnitConversion(true);
            }

            return nominalPower;
        }

        /// <summary>
        /// Picks a tracker group by position: the first MPPT1_NrOf indices use MPPT1_MaxPower, the
        /// next MPPT2_NrOf use MPPT2_MaxPower, and all later ones use MPPT3_MaxPower. Example: with
        /// 2 and 1 trackers, indices 0 and 1 use group 1, index 2 uses group 2 and index 3 uses
        /// group 3.
        /// </summary>
        private double GetInverterMaxPower(InverterModelData inverter, bool multiplyXTimes, int mpptIndex)
        {
            ProductsPVInverter productsPVInverter = inverter.Inverter.Data.DbInverter;

            double maxPower;

            lock (SerializationManager.AutosaveLockObject)
            {
                productsPVInverter.UnitConversion();
                int multiplier = multiplyXTimes ? inverter.Quantity : 1;
                maxPower = (mpptIndex < inverter.Inverter.Data.DbInverter.MPPT1_NrOf
                        ? inverter.Inverter.Data.DbInverter.MPPT1_MaxPower
                        : mpptIndex < inverter.Inverter.Data.DbInverter.MPPT1_NrOf + inverter.Inverter.Data.DbInverter.MPPT2_NrOf
                            ? inverter.Inverter.Data.DbInverter.MPPT2_MaxPower
                            : inverter.Inverter.Data.DbInverter.MPPT3_MaxPower) * multiplier;
                productsPVInverter.UnitConversion(true);
            }

            return maxPower;
        }

        private void DisplayEinspeisungBild()
        {
            //painLeistungSum im Panel
            panelBatteryPowerDataValue.Dock = DockStyle.Fill;
            pictureBoxLeistungsSumme.Dock = DockStyle.Fill;
            // If reading the product fails, the error is logged and the battery power stays 0 for
            // the chart.
            double leistungSum = 0;
            //Leistungssumme Batteriewr
            lock (SerializationManager.AutosaveLockObject)
            {
                try
                {
                    this.Product.UnitConversion();
                    // Total battery inverter power is the nominal power times the number of
                    // systems. Example: 5 kW with 3 systems gives 15 kW.
                    leistungSum = this.Product.NominalPower * this.BatterySystemModel.Data.AnzahlBatterieSysteme;
                    this.Product.UnitConversion(true);
                }
                catch (Exception exc)
                {
                    this.logger.Error("Fehler bei GetValuesFromPower", exc);
                }
            }
            //Leistungssumme Batteriesystem

            try
            {
                //Leistungssumme Peakleistung
                double lastLeistung = this.ProjectModel.ConsumptionModel.VerbrauchsleistungMaxkW;

                //Lade Leistung
                double leistungLade = 0;
                // The charging power compared against the battery depends on the coupling: the sum
                // of all inverters times their quantity for AC, the selected inverter times its
                // quantity for the intermediate circuit, or the max power of the selected tracker
                // group for one unit with generator coupling.
                WRVerschaltungen bankModel = this.ProjectModel.AllInverterModel.Data.Verschaltungen;
                if (this.ProjectModel.BatterySystemModel.IsAcCoupling)
                {
                    foreach (WRVerschaltung reihenModel in bankModel)
                    {
                        foreach (WrModel wechselrichterModel in reihenModel)
                        {
                            leistungLade += GetInverterPower(wechselrichterModel.Data, true);
                        }
                    }
                }

                //Intermediate Circuit
                if (this.ProjectModel.BatterySystemModel.IsDcCouplingIntermediateCircuit)
                {
                    // Throws KeyNotFoundException if the saved index has no map entry, for example
                    // when the list is empty. The outer catch logs it and the chart image is not
                    // replaced.
                    var index = this.dictBatteryConnectWithInverter[this.BatterySystemModel.Data.ConnectedWrOrMppIndex];
                    leistungLade = 
                        GetInverterPower(bankModel[index.Item1][index.Item2].Data, true);
                }

                //DC-Generatorkopplung
                if (this.ProjectModel.BatterySystemModel.IsDcCouplingGenerator)
                {
                    var index =
                        this.dictBatteryConnectWithInverter[this.BatterySystemModel.Data.ConnectedWrOrMppIndex];
                    leistungLade =
                        GetInverterMaxPower(bankModel[index.Item1][index.Item2].Data, false, index.Item3);
                }

                //Boostmin
                double boostMin = Math.Round(this.batterySystemCalculator.CalculateMinimumBoostLoadPower(this.Product) / 1200, 2)
                                  * this.BatterySystemModel.Data.AnzahlBatterieSysteme;

                //Berechnung Skala rechts
                double maxWertRechts = Math.Max(Math.Max(leistungLade, lastLeistung), boostMin * 1.2);

                //Berechnung Skala links
                double maxWertLinks = Math.Max(Math.Max(leistungLade, lastLeistung), leistungSum) * 1.2;

                // Boost minimum is the calculator value divided by 1200, rounded to 2 places,
                // times the system count; e.g. 2400 gives 2.0, times 2 systems is 4.0. Left scale
                // maximum is 1.2 times the largest of charge, peak and battery power; e.g. 8, 6
                // and 10 give 12. The design band runs from the boost minimum up to the
                // right-scale maximum.
                BalkenPainter balkenpainter = new BalkenPainter(
                    this.pictureBoxLeistungsSumme.Width
                    , this.pictureBoxLeistungsSumme.Height
                )
                {
                    WithHeader = false,
                    MitBezugslinien = true,
                    TitelGrafik = Properties.Resources.RS_Gesamtleistung + @" - kW",
                    MinimaleZeichengroesse = 0,
                    MaximaleZeichengroesse = maxWertLinks,
                    MinimalerWert = 0,

                    StartwertAuslegung = boostMin,
                    SpanneDesAuslegungsbereiches = maxWertRechts - boostMin,
                    SpanneDerWerte = maxWertLinks,

                    StartwertToleranz = 0,
                    SpanneDesToleranzbereiches = maxWertLinks
                };

                // Battery power goes into WerteListe as the drawn value; every reference power
                // below is added to GrenzWerteListe as a limit line.
                WertMitLinie wml = new WertMitLinie
                {
                    AbstandAufSkala = leistungSum,
                    Text = string.Format("{0} = {1}kW",
                        Properties.Resources.RS_Batterie,
                        leistungSum)
                };
                balkenpainter.WerteListe.Add(wml);

                // The boost minimum line is drawn only when the value is positive, so a zero
                // result adds no line.
                if (boostMin > 0)
                {
                    wml = new WertMitLinie
                    {
                        AbstandAufSkala = boostMin,
                        Text = string.Format("{0} {1} = {2}kW",
                            Properties.Resources.RS_Ladeleistung, Properties.Resources.RS_U0, boostMin)
                    };
                    balkenpainter.GrenzWerteListe.Add(wml);
                }

                // The charging-side reference line uses the power selected by coupling type,
                // labelled with the PV system resource string.
                wml = new WertMitLinie
                {
                    AbstandAufSkala = leistungLade,
                    Text = string.Format("{0} = {1}kW", Properties.Resources.RS_PVAnlage, leistungLade)
                };
                balkenpainter.GrenzWerteListe.Add(wml);

                // The peak load line uses the consumption model's maximum consumption power.
                wml = new WertMitLinie
                {
                    AbstandAufSkala = lastLeistung,
                    Text = string.Format("{0} = {1}kW", Properties.Resources.RS_Spitzenlast, lastLeistung)
                };
                balkenpainter.GrenzWerteListe.Add(wml);

                //Ladestationen
                if (this.ProjectModel.SystemHasElectricCar)
                {
                    // Adds one line per car entry, at charging power times number of vehicles;
                    // labels are numbered from 0.
                    for (int i = 0; i < this.ProjectModel.ElectricVehiclesModel.ListOfCars.Count; i++)
                    {
                        ElectricCarAndStationModel cs = this.ProjectModel.ElectricVehiclesModel.ListOfCars[i];
                        double ladeLeistung = cs.Data.CarAndStation.LadeLeistung * cs.Data.AnzahlFahrzeuge;
                        wml = new WertMitLinie
                        {
                            AbstandAufSkala = ladeLeistung,
                            Text = string.Format("{0} {1} = {2}kW",
                                Properties.Resources.RS_LadeStation,
                                i,
                                ladeLeistung)
                        };
                        balkenpainter.GrenzWerteListe.Add(wml);
                    }
                }

                // The bar is painted at the picture box's current size, which is why a resize
                // triggers a redraw.
                this.pictureBoxLeistungsSumme.Image = balkenpainter.PaintBar();
            }
            catch (Exception exc)
            {
                this.logger.Error("Fehler bei GetValuesFromPower", exc);
            }
        }

        /// <summary>
        /// Unlike the power chart this method has no try/catch, so any exception goes to its
        /// caller.
        /// </summary>
        private void DisplayVerbrauchBild()
        {
            //Verbrauch als Balkendiagramm
            double batteryEnergy = this.batterySystemCalculator.CalculateBatteryEnergyInKwh(this.Product)
                                 * this.BatterySystemModel.Data.AnzahlBatterieSysteme;
            
            //Durchschnittl. Verbrauch je Tag ermitteln
            double opTagDurchschnitt = this.ProjectModel.ConsumptionModel.Verbrauch.TagesDurchschnitt;
            //Maximalverbrauch je Tag ermitteln
            double opTagMax = Math.Round(this.ProjectModel.ConsumptionModel.Verbrauch.MaximalerTagesverbrauchInKwh, 1);
            //Durchschn. Verbrauch je Nacht ermitteln
            double opNachtDurchschn = this.ProjectModel.ConsumptionModel.Verbrauch.NachtDurchschnitt;
            //Durchschnittl. Verbr mal 365 ermitteln
            double jahresVerbrauch365Tg = Math.Round(this.ProjectModel.ConsumptionModel.Verbrauch.JahreswertkWh / 1000, 1);

            //Skala festlegen
            double wertLRmax = Math.Max(Math.Max(opNachtDurchschn, opTagDurchschnitt), batteryEnergy) * 1.2;

            //Leistung E-Auto
            double eCarCapacity = Math.Round(this.ProjectModel.ElectricVehiclesModel.ListOfCars.Sum(x => x.Data.CarAndStation.AkkuKapazitaet * x.Data.AnzahlFahrzeuge));

            // Annual consumption divided by 1000 is rounded to 1 place; e.g. 3500 gives 3.5. The
            // scale maximum is 1.2 times the largest of night average, day average and battery
            // energy. The design band spans from night average to day average.
            BalkenPainter balkenpainter = new BalkenPainter(
                this.pictureBoxVerbrauch.Width
                , this.pictureBoxVerbrauch.Height
            )
            {
                WithHeader = false,
                MitBezugslinien = true,
                TitelGrafik = Properties.Resources.RS_Gesamtbatterieenergie + @" - kWh",
                MinimaleZeichengroesse = 0,
                MaximaleZeichengroesse = wertLRmax,
                MinimalerWert = 0,

                StartwertAuslegung = opNachtDurchschn,
                SpanneDesAuslegungsbereiches = opTagDurchschnitt - opNachtDurchschn,

                SpanneDerWerte = wertLRmax,
                StartwertToleranz = 0,
                SpanneDesToleranzbereiches = wertLRmax
            };

            // Total battery energy, meaning per-system energy times system count, is the drawn
            // value.
            WertMitLinie verbrLine1 = new WertMitLinie
            {
                AbstandAufSkala = batteryEnergy,
                Text = Properties.Resources.RS_Batterie + @" = " + batteryEnergy + @"kWh"
            };
            balkenpainter.WerteListe.Add(verbrLine1);

            //Anzeige der Grenzwerte nur wenn Verbrauch vorhanden ist
            if (this.ProjectModel.ConsumptionModel.Verbrauch.JahreswertkWh > 0)
            {
                // Consumption lines are added only when the annual consumption is above 0, so a
                // project without consumption shows only battery and car lines.
                WertMitLinie verbrLine2 = new WertMitLinie
                {
                    AbstandAufSkala = opTagDurchschnitt,
                    Text = Properties.Resources.RS_MittlVerbrauchJe24h + @" = " + opTagDurchschnitt + @"kWh"
                };
                balkenpainter.GrenzWerteListe.Add(verbrLine2);
                
                WertMitLinie verbrLine3 = new WertMitLinie
                {
                    AbstandAufSkala = opTagMax,
                    Text = Properties.Resources.RS_MaxVerbrauchJe24h + @" = " + opTagMax + @"kWh"
                };
                balkenpainter.GrenzWerteListe.Add(verbrLine3);

                //Zusatzinfo wenn Batterie HTW
                if (jahresVerbrauch365Tg > opNachtDurchschn)
                {
                    //Verbrauch in der Nacht, HTW Strom speichern
                    WertMitLinie verbrLine4 = new WertMitLinie
                    {
                        AbstandAufSkala = opNachtDurchschn,
                        Text = Properties.Resources.RS_MittlVerbrauchNacht + @" = " + opNachtDurchschn + @"kWh"
                    };
                    // When the annual value divided by 1000 exceeds the night average, the night
                    // average and the recommendation get two separate lines.
                    balkenpainter.GrenzWerteListe.Add(verbrLine4);

                    WertMitLinie verbrLine5 = new WertMitLinie
                    {
                        AbstandAufSkala = jahresVerbrauch365Tg,
                        Text = Properties.Resources.RS_EmpfehlungHTW + @" = " + jahresVerbrauch365Tg + @"kWh"
                    };
                    balkenpainter.GrenzWerteListe.Add(verbrLine5);
                }
                else
                {
                    // Otherwise a single line is drawn at the night average; its text ends with
                    // the recommendation caption and ">" with no number after it. Example: annual
                    // 3500 gives 3.5, and with a night average of 4.2 this branch runs.
                    WertMitLinie verbrLine5 = new WertMitLinie
                    {
                        AbstandAufSkala = opNachtDurchschn,
                        Text = Properties.Resources.RS_MittlVerbrauchNacht + @" = " + opNachtDurchschn +
                               @"kWh; " + Properties.Resources.RS_EmpfehlungHTW + @" > "
                    };
                    balkenpainter.GrenzWerteListe.Add(verbrLine5);
                }
            }

            // The car capacity sum is always computed, and is 0 for an empty list, but its line is
            // drawn only when the project has electric cars.
            if (this.ProjectModel.SystemHasElectricCar)
            {
                WertMitLinie verbrLine6 = new WertMitLinie
                {
                    AbstandAufSkala = eCarCapacity,
                    Text = Properties.Resources.RS_ElektroAutos + @" = " + eCarCapacity + @"kWh"
                };
                balkenpainter.GrenzWerteListe.Add(verbrLine6);
            }

            this.pictureBoxVerbrauch.Image = balkenpainter.PaintBar();
        }
        #endregion

        #region Methoden
       
        #region NumericUpDownNumberOfBatterySystem
        /// <summary>
        /// Aktualisiert die NumericUpDown-Eingabefelder
        /// </summary>
        private void UpdateNumericUpDown(ProductsBatterySystemOngrid batterySystem)
        {
            // The parameter is not used; the editor value always comes from AnzahlBatterieSysteme
            // in the model.
            numericUpDownNumberOfBatterySystem.Value = BatterySystemModel.Data.AnzahlBatterieSysteme;
        }
        #endregion
        /// <summary>
        /// Berechnung und Aktualisierung der Anzeige
        /// </summary>
        private void CalculateAndDisplay()
        {
            //UpdateValues
            UpdateNumericUpDown(this.Product);

            //Seite aktualisieren
            DisplayPageInformations();
        }

        #region DisplayPageInformations
        /// <summary>
        /// The combo box and its map are rebuilt before DisplayCharts, so the power chart looks up
        /// indices that match the current inverter layout.
        /// </summary>
        private void DisplayPageInformations()
        {
            DisplayPageValues();
            DisplayBatteryInformation();
            InitializeComboBoxNumberWRorMPP();
            DisplayCharts();
            UpdateStatusPanel();
            ErrorController.Instance.CollectErrorsAndSend();
        }
        #endregion
        #endregion

        #region GUI-Elemente
        #region Linkklick Batteriedatenblatt
        //Link to Product Data Base
        private void pictureBoxBat_Click(object _, EventArgs __)
        {
            // Opens the database entry for the product's battery part in View status.
            new OpenDbEntryViewService().OpenDbEntryView<ProductsBattery>(
                this.Product.Battery, PageStatus.View, false, IntPtr.Zero);
        }
        #endregion

        #region NummericESW
        /// <summary>
        /// Wired to the Resize event of the information group box, so both charts are redrawn at
        /// the new picture box sizes.
        /// </summary>
        private void UpdateDisplay(object _, EventArgs __)
        {
            DisplayCharts();
        }

        private void numericUpDownNumberOfBatterySystem_ValueChanged(object _, EventArgs __)
        {
            // Writes the new count into the model before the full refresh, so every label and
            // chart uses the new multiplier.
            this.BatterySystemModel.Data.AnzahlBatterieSysteme = numericUpDownNumberOfBatterySystem.Value.ToInt();
            DisplayPageInformations();
        }
        #endregion

        #region MppNumber
        private void comboBox1_SelectedIndexChanged(object _, EventArgs __)
        {
            // Index -1, for example after the items were cleared, is ignored so the saved choice
            // survives a rebuild.
            if (comboBoxNumberOfMPP.SelectedIndex >= 0)
            {
                // Only the charts depend on the coupled inverter or tracker, so only they are
                // redrawn.
                this.BatterySystemModel.Data.ConnectedWrOrMppIndex = comboBoxNumberOfMPP.SelectedIndex;
                DisplayCharts();
            }
        }
        #endregion
        /// <summary>
        /// Ressourcen, die verwendet werden, bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only on an explicit dispose and only
            // if it was created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
