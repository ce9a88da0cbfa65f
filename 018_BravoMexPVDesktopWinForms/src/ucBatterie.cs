/*
 * Lets the user pick the off-grid battery inverter and battery for one cluster, set inverter and
 * battery counts, and see the resulting series and string counts plus energy and voltage bar
 * charts. The selected cluster is read live from the shared configuration through the index that
 * Load sets, so Load must run before the handlers show meaningful data. Each edit writes straight
 * into the cluster model, recomputes the batteries-in-series count, redraws, raises
 * Elements_changed and then asks ErrorController to re-collect errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Logger;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.Inverter;
using QuareTix.PV.Main.Infrastructure;
using BravoMex.Infrastructure.Common.Helper;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using static BravoMex.Infrastructure.Resources.Properties.Resources;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class ucBatterie : UserControl
    {
        /// <summary>
        /// Index into _configuration.Data.Clusters; every Cluster and CurrentInverter read goes
        /// through it, so it stays 0 until Load is called.
        /// </summary>
        private int _selectedCluster;
        /// <summary>
        /// True only while LoadFirst runs, so that FillTablelayoutValues skips redrawing; the other
        /// steps of the ValueChanged handlers still run when LoadFirst assigns the editor values.
        /// </summary>
        private bool _init;
        private readonly IAlsavexLogger _logger;
        private readonly ClusterConfigurationModel _configuration;

        /// <summary>
        /// The cluster data is only stored here; nothing is shown until Load picks a cluster.
        /// GuiConfig runs after InitializeComponent so the controls it configures already exist.
        /// </summary>
        public ucBatterie(ClusterConfigurationModel data)
        {
            _logger = AlsavexLoggingConfiguration.GetLogger<ucBatterie>();
            InitializeComponent();

            GuiConfig.Instance.ConfigureControls(this);

            _configuration = data;

            InitLanguage();
        }

        /// <summary>
        /// Re-evaluated on every access, so it always reflects the inverter most recently assigned
        /// to the current cluster.
        /// </summary>
        private ProductsBatteryInverterOffgrid CurrentInverter => Cluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid;

        private ClusterModel Cluster => _configuration.Data.Clusters[_selectedCluster];

        /// <summary>
        /// Raised after a product selection or a count change, once the model has been updated and
        /// the view redrawn.
        /// </summary>
        public event EventHandler Elements_changed;

        /// <summary>
        /// Replaces the designer's placeholder texts with resource strings.
        /// </summary>
        private void InitLanguage()
        {
            buttonSelectBattery.Text = RS_Auswählen;
            buttonSelectInverter.Text = RS_Auswählen;
            labelStringCount.Text = RS_AnzahlStraenge;
            labelBatteryInverter.Text = RS_Batteriewechselrichter;
            labelBattery.Text = RS_Batterie;
            labelBatteriesInSeries.Text = RS_AnzahlBatterienInReihe;
            linkLabelChargingStrategy.Text = RS_Ladestrategie;
            linkLabelBatteryProtection.Text = RS_Batterieschonbetrieb;
        }

        /// <summary>
        /// Bounds are set before values so the editors accept the stored counts; a failure while
        /// assigning them is logged and loading continues.
        /// </summary>
        private void LoadFirst()
        {
            _init = true;
            ShowName();

            numericBatteryCount.MaxValue = Cluster.Data.AnzahlBatt.MaxGui;
            numericBatteryCount.MinValue = Cluster.Data.AnzahlBatt.MinGui;
            numericInverterCount.MaxValue = Cluster.Data.AnzahlWR.MaxGui;
            numericInverterCount.MinValue = Cluster.Data.AnzahlWR.MinGui;
            try
            {
                // Assigning Value fires the ValueChanged handlers, which write the value back into
                // the model and recompute the series count.
                numericBatteryCount.Value = Cluster.Data.AnzahlBatt.Value;
                numericInverterCount.Value = Cluster.Data.AnzahlWR.Value;
            }
            catch (Exception e)
            {
                _logger.Error("Initiale Werte fehlerhaft.", e);
            }

            _init = false;
        }

        /// <summary>
        /// The current inverter's minimum and maximum battery input voltages go to the product list
        /// so it can take the inverter's range into account. The stored Id and Version are captured
        /// first so the choice can be compared afterwards.
        /// </summary>
        private void buttonSelectBattery_Click(object sender, EventArgs e)
        {
            var dbMinVoltage = Cluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Batt_MinInputVoltage;
            var dbMaxVoltage = Cluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Batt_MaxInputVoltage;
            var selectedBattery = Cluster.Data.BatteryOffGridModel.Data.Battery.Id;
            var version = Cluster.Data.BatteryOffGridModel.Data.Battery.Version;

            var viewModel = new DbProductListWindowModel(Cluster.Data.BatteryOffGridModel.Data.Battery, dbMinVoltage, dbMaxVoltage, DbProductListAccessMode.SelectSingleProduct);
            ShowDBProductListWindow(viewModel);

            if (viewModel.SelectedProduct == null)
                return;


            // In effect a change means a different Id or the same Id with another Version;
            // reselecting the identical product does nothing.
            if (viewModel.SelectedProduct.Id != selectedBattery ||
                (viewModel.SelectedProduct.Id == selectedBattery && viewModel.SelectedProduct.Version != version))
            {
                if (viewModel.SelectedProduct is ProductsBattery battery)
                {

                    Cluster.Data.BatteryOffGridModel.Data.Battery = battery;

                    MaximumKapTemp();
                    FillTablelayoutValues();
                    ShowName();
                    OnElementsChanged();

                    ErrorController.Instance.CollectErrorsAndSend();
                }
            }
        }

        /// <summary>
        /// Obtains the dialog view through the application messenger with this control's Handle and
        /// shows it modally; afterwards callers read SelectedProduct from the same view model,
        /// where null means nothing was chosen.
        /// </summary>
        private void ShowDBProductListWindow(DbProductListWindowModel viewModel)
        {
            GetViewFromViewProviderMessage message = new GetViewFromViewProviderMessage<DbProductListWindowModel>(PublicViewId.DbProductListWindow, viewModel, Handle);
            MessengerService.ApplicationMessenger.SendAndGetResponse(message)
                .ShowDialog();
        }

        /// <summary>
        /// Same flow as battery selection, but the list is filtered to stand-alone battery
        /// inverters and no voltage range is passed.
        /// </summary>
        private void buttonSelectInverter_Click(object sender, EventArgs e)
        {
            var selectedBambo = Cluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Id;
            var version = Cluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Version;

            var viewModel = new DbProductListWindowModel(ProductType.BatteryInverterStandAlone, Cluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid);
            ShowDBProductListWindow(viewModel);

            if (viewModel.SelectedProduct == null)
                return;

            if (viewModel.SelectedProduct.Id != selectedBambo ||
                (viewModel.SelectedProduct.Id == selectedBambo && viewModel.SelectedProduct.Version != version))
            {
                if (viewModel.SelectedProduct is ProductsBatteryInverterOffgrid inverter)
                {
                    Cluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid = inverter;

                    MaximumKapTemp();
                    FillTablelayoutValues();
                    ShowName();
                    OnElementsChanged();

                    ErrorController.Instance.CollectErrorsAndSend();
                }
            }
        }

        private void OnElementsChanged()
        {
            Elements_changed?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// The dialog edits the cluster directly; after it closes, only the error collection is
        /// refreshed, not the bars or labels.
        /// </summary>
        private void linkLabelChargingStrategy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new StatisticsTracker().TrackView("clusterbalkone_ladestrategie");
            var dlg = new FormLadestrategieBatterie(_configuration.Data.Clusters[_selectedCluster]);
            dlg.ShowDialog();
            dlg.Dispose();

            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// Unlike the charging strategy dialog, this one receives the whole configuration plus the
        /// cluster index.
        /// </summary>
        private void linkLabelBatteryProtection_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new StatisticsTracker().TrackView("clusterbalkone_batterieschonbetrieb");
            var dlg = new FormBatterieschonbetrieb(_configuration, _selectedCluster);
            dlg.ShowDialog();
            dlg.Dispose();
            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// Opens the current battery's database entry read-only, owned by this control's window.
        /// </summary>
        private void pictureBoxBatteryInfo_Click(object sender, EventArgs e)
        {
            new OpenDbEntryViewService().OpenDbEntryViewReadOnly(Cluster.Data.BatteryOffGridModel.Data.Battery, Handle);
        }

        private void pictureBoxInverterInfo_Click(object sender, EventArgs e)
        {
            new OpenDbEntryViewService().OpenDbEntryViewReadOnly(Cluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid, Handle);
        }

        /// <summary>
        /// Only the names are refreshed here; the counts and bars are redrawn by
        /// FillTablelayoutValues.
        /// </summary>
        private void ShowName()
        {
            labelInverterName.Text = CurrentInverter.Name;
            labelBatteryName.Text = Cluster.Data.BatteryOffGridModel.Data.Battery.Name;
        }

        /// <summary>
        /// Skipped during LoadFirst; Load calls it again once the editors hold their values.
        /// </summary>
        private void FillTablelayoutValues()
        {
            if (_init)
                return;

            if (Cluster != null)
            {
                labelBatteriesInSeriesValue.Text = Cluster.Data.AnzahlBattReihe.ToString();
                labelStringCountValue.Text = Cluster.AnzahlBattStraenge.ToString();
                DisplayBatteryEnergy();
                DisplayBatteryVoltage();
            }
        }

        /// <summary>
        /// The energy scale runs to 1.2 times the capacity, so a 10 kWh cluster is drawn on a 0..12
        /// scale with its marker at 10. The design range starts at twice GetClusterleistung(0.5).
        /// The marker label joins the kWh value with the Ah capacity text.
        /// </summary>
        private void DisplayBatteryEnergy()
        {
            var sollAuslegungsbereichMaximum = 2 * Cluster.GetClusterleistung(0.5);

            var withTechnologie = Cluster.BattKapAh + RS_Ah_bei_80Watt_Entladestrom;

            var balkenPainter = new BalkenPainter(pictureBoxBatteryEnergy.Width, pictureBoxBatteryEnergy.Height)
            {
                WithHeader = true,
                TitelGrafik = RS_Batterieenergie + @" ",
                MinimaleZeichengroesse = 0,
                MaximaleZeichengroesse = Cluster.BattKapKWh * 1.2,
                MinimalerWert = 0,
                StartwertAuslegung = sollAuslegungsbereichMaximum,
                SpanneDesAuslegungsbereiches = Cluster.BattKapKWh * 1.2,
                SpanneDerWerte = Cluster.BattKapKWh * 1.2,
                StartwertToleranz = 0,
                SpanneDesToleranzbereiches = Cluster.BattKapKWh * 1.2
            };
            var wertMitLine = new WertMitLinie
            {
                AbstandAufSkala = Cluster.BattKapKWh,
                Text = Cluster.BattKapKWh + " kWh => " + withTechnologie
            };
            balkenPainter.WerteListe.Add(wertMitLine);
            ImageHelper.SetPictureBoxImage(pictureBoxBatteryEnergy, balkenPainter.PaintBar());
        }

        /// <summary>
        /// The scale runs to 1.2 times the inverter's maximum input voltage, and the design and
        /// tolerance bands both cover its min..max range. For example, with min 40 and max 60, the
        /// scale runs to 72, the bands cover 40..60, and the marker sits at the cluster's actual
        /// total voltage.
        /// </summary>
        private void DisplayBatteryVoltage()
        {
            var balkenPainter = new BalkenPainter(pictureBoxBatteryVoltage.Width, pictureBoxBatteryVoltage.Height)
            {
                WithHeader = true,
                TitelGrafik = RS_Batteriespannung + @" V_BAT",
                MinimaleZeichengroesse = 0,
                MaximaleZeichengroesse = CurrentInverter.Batt_MaxInputVoltage * 1.2,
                MinimalerWert = 0,
                StartwertAuslegung = CurrentInverter.Batt_MinInputVoltage,
                SpanneDesAuslegungsbereiches = CurrentInverter.Batt_MaxInputVoltage -
                                                                CurrentInverter.Batt_MinInputVoltage,
                SpanneDerWerte = CurrentInverter.Batt_MaxInputVoltage * 1.2,
                StartwertToleranz = CurrentInverter.Batt_MinInputVoltage,
                SpanneDesToleranzbereiches = CurrentInverter.Batt_MaxInputVoltage -
                                                               CurrentInverter.Batt_MinInputVoltage
            };
            var wertMitLine = new WertMitLinie
            {
                AbstandAufSkala = Cluster.UBattGesamtIst,
                Text = Cluster.UBattGesamtIst.ToString()
            };
            balkenPainter.WerteListe.Add(wertMitLine);
            ImageHelper.SetPictureBoxImage(pictureBoxBatteryVoltage, balkenPainter.PaintBar());
        }

        /// <summary>
        /// Public entry point; it must be called whenever the shown cluster changes, before any
        /// user interaction.
        /// </summary>
        public void Load(int selectedCluster)
        {
            _selectedCluster = selectedCluster;
            LoadFirst();

            MaximumKapTemp();
            FillTablelayoutValues();
            ShowName();
        }

        /// <summary>
        /// Picks how many batteries sit in series: among the divisors x of the battery count, it
        /// takes the one whose x·battery voltage is closest to a target. The target is the
        /// inverter's max input voltage for lithium batteries and its rated input voltage
        /// otherwise. For example, 8 batteries of 12 V with a 48 V target give divisors 1, 2, 4, 8
        /// with gaps 36, 24, 0, 48, so 4 is chosen. With a count below 1 the dictionary stays empty
        /// and First throws.
        /// </summary>
        private void MaximumKapTemp()
        {
            var pair = new KeyValuePair<int, double>();
            double ubatt = Cluster.Data.BatteryOffGridModel.Data.Battery.GetVoltage();
            double vBat_idealBambo = Cluster.Data.BatteryOffGridModel.Data.Battery.IsLithium() ? CurrentInverter.Batt_MaxInputVoltage : CurrentInverter.Batt_RatedInputVoltage;

            Cluster.Data.AnzahlBattReihe = 1;
            var kvp = new Dictionary<int, double>();
            for (int x = 1; x <= Cluster.Data.AnzahlBatt.Value; x++)
                if (Cluster.Data.AnzahlBatt.Value % x == 0)
                    kvp.Add(x, Math.Abs(vBat_idealBambo - x * ubatt));

            pair = kvp.First();
            // The Where lambda captures pair, so each comparison uses the best found so far,
            // giving a running minimum; on ties the smaller divisor wins because the comparison is
            // strict.
            foreach (var verschaltung in kvp.Where(verschaltung => verschaltung.Value < pair.Value))
                pair = verschaltung;

            Cluster.Data.AnzahlBattReihe = pair.Key;
        }

        /// <summary>
        /// The inverter count is stored even though the series calculation does not read it; the
        /// redraw and error refresh still follow.
        /// </summary>
        private void AnzahlWR_ValueChanged(object sender, EventArgs e)
        {
            Cluster.Data.AnzahlWR.Value = numericInverterCount.Value.ToInt();
            MaximumKapTemp();
            FillTablelayoutValues();
            OnElementsChanged();

            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// Changing the battery count changes its divisors, so the series count and the derived
        /// string count can both change.
        /// </summary>
        private void Komponentenanzahl_Op_ValueChanged(object sender, EventArgs e)
        {
            Cluster.Data.AnzahlBatt.Value = numericBatteryCount.Value.ToInt();
            MaximumKapTemp();
            FillTablelayoutValues();
            OnElementsChanged();

            ErrorController.Instance.CollectErrorsAndSend();
        }
    }
}
