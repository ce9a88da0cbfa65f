/*
 * Lets the user view and edit the battery side of one off-grid cluster inside a shared
 * configuration model: the battery inverter, the battery, the inverter and battery counts, the
 * derived count of batteries in series, and two bar charts for energy and voltage. The constructor
 * only stores the model, and Load(index) picks the cluster, fills the numeric editors, computes
 * the series count and draws the display. Product dialogs and editor changes write straight into
 * that cluster, then recompute the series count, redraw, raise Elements_changed and ask
 * ErrorController to collect errors again. Every handler reaches the model through the index that
 * Load sets.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using QuareTix.Common.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger;
using BravoMex.PV.Main.MVVM.Models;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.Inverter;
using QuareTix.PV.Main.ErrorHandling;
using BravoMex.PV.Main.ProjectManagement.Services;
using QuareTix.Common;
using QuareTix.Common.Logger;
using QuareTix.Common.Configurator;

namespace BravoMex.PV.GUI
{
    #region UserControl Batterie

    /// <summary>
    /// User Control Batterie (OffGrid)
    /// </summary>
    public class ucBatterie : UserControl
    {
        #region Fields

        /// <summary>
        /// Index into _Data.Data.Clusters. Only Load sets it, and the Cluster property and every
        /// handler read the cluster through it.
        /// </summary>
        private int iCluster;
        /// <summary>
        /// True only while SetValueLimit writes the editors. During that time UpdateBatteryDisplay
        /// returns early, but the ValueChanged handlers still write to the model and recalculate.
        /// </summary>
        private bool bInkrementierungAnzahlBatt = false;

        #endregion

        #region Logger

        /// <summary>
        /// Used only to log a failed editor assignment in SetValueLimit.
        /// </summary>
        private readonly IAlsavexLogger _logger;

        #endregion

        #region Fields - Objects

        /// <summary>
        /// Shared configuration model passed in by the caller. Handlers and the dialogs opened here
        /// change its clusters in place.
        /// </summary>
        private readonly ClusterConfigurationModel _Data;

        #endregion

        #region Constructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="data"></param>
        public ucBatterie(ClusterConfigurationModel data)
        {

            // Must run first, because SetTexts assigns text to controls that InitializeComponent
            // creates.
            InitializeComponent();

            //Logger
            _logger = AlsavexLoggingConfiguration.GetLogger<ucBatterie>();

            //UserControl-Konfiguration |  Set Form Controls for GUI Properties
            GuiConfig.Instance.ConfigureControls(this);

            //Objekte holen
            _Data = data;

            //Texte zuweisen
            SetTexts();


        }

        #endregion

        #region Properties

        /// <summary>
        /// Batteriewechselrichter -  Returns the selected BatteryInverter
        /// </summary>
        private ProductsBatteryInverterOffgrid BWR
        { get { return Cluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid; } }

        /// <summary>
        /// Returns the selected Cluster Controller
        /// </summary>
        private ClusterModel Cluster
        { get { return _Data.Data.Clusters[iCluster]; } }

        #endregion

        #region Events

        /// <summary>
        /// Bei Änderung
        /// </summary>
        public event EventHandler Elements_changed;

        #endregion

        #region Private Methods

        #region Text setzen / Anzeige ändern

        /// <summary>
        /// Texte zuweisen
        /// </summary>
        private void SetTexts()
        {

            //Standardbutton
            btnSelectBattery.Text = Resources.RS_Auswählen; btnSelectBatteryInverter.Text = Resources.RS_Auswählen;

            //Labelbeschriftung
            lblAnzahlStraenge.Text = Resources.RS_AnzahlStraenge;
            lblBatteriewechselrichter.Text = Resources.RS_Batteriewechselrichter;
            lblBatterie.Text = Resources.RS_Batterie;
            lblAnzahlBattReihe.Text = Resources.RS_AnzahlBatterienInReihe;

            //Linklabelbeschriftung
            lnkLadestrategie.Text = Resources.RS_Ladestrategie;
            lnkBatterieschonBetrieb.Text = Resources.RS_Batterieschonbetrieb;


        }

        /// <summary>
        /// Grenzen für Nummeric Edit
        /// </summary>
        private void SetValueLimit()
        {

            // Set before any editor property changes, so the ValueChanged handlers fired by the
            // assignments below skip redrawing. Load redraws once after this method returns.
            bInkrementierungAnzahlBatt = true;

            //Produktnamen
            ShowProductNames();

            //Eingabefelder
            var anzahlBatt = _Data.Data.Clusters[iCluster].Data.AnzahlBatt.Value;
            // Both model values are read before the editors are touched, so a write-back from a
            // ValueChanged handler cannot change what gets shown.
            var anzahlWR = _Data.Data.Clusters[iCluster].Data.AnzahlWR.Value;
            numAnzahlBatt.MaxValue = _Data.Data.Clusters[iCluster].Data.AnzahlBatt.MaxGui;
            numAnzahlBatt.MinValue = _Data.Data.Clusters[iCluster].Data.AnzahlBatt.MinGui;
            numAnzahlWR.MaxValue = _Data.Data.Clusters[iCluster].Data.AnzahlWR.MaxGui;
            numAnzahlWR.MinValue = _Data.Data.Clusters[iCluster].Data.AnzahlWR.MinGui;


            // If the battery assignment throws, the inverter assignment is skipped and numAnzahlWR
            // keeps its old value. The error is only logged.
            try
            {
                //Value
                numAnzahlBatt.Value = anzahlBatt;
                numAnzahlWR.Value = anzahlWR;
            }
            catch (Exception exc)
            {
                _logger.Error("Anzahl der Batterien oder Anzahl der MPPTs nicht einzutragen", exc);
            }

            // Cleared even after a logged failure, so later edits redraw the display again.
            bInkrementierungAnzahlBatt = false;

        }

        #endregion

        #region Events

        #region EventHandler Buttons Batterie

        /// <summary>
        /// Buttonclick -> Neue Batterie auswählen
        /// </summary>
        /// <param name="sender">Zugehöriges Objekt</param>
        /// <param name="e">Argument</param>
        private void btnSelectBattery_Click(object sender, EventArgs e)
        {
            List<Guid> l = new List<Guid>();

            l.Add(Cluster.Data.BatteryOffGridModel.Data.Battery.Id);
            // The inverter's input voltage limits go into the dialog model together with the
            // current battery.
            double BettoepannungMin = Cluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Batt_MinInputVoltage;
            double BettoepannungMax = Cluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Batt_MaxInputVoltage;

            Guid BatteryManufacturerFilterId = Cluster.Data.BatteryOffGridModel.Data.Battery.CompanyId;

            // Id and version of the current battery, kept to tell a real change from picking the
            // same entry again.
            Guid guid = Cluster.Data.BatteryOffGridModel.Data.Battery.Id;
            int version = Cluster.Data.BatteryOffGridModel.Data.Battery.Version;

            DbProductListWindowModel dbProductListWindowModel = new DbProductListWindowModel(
                Cluster.Data.BatteryOffGridModel.Data.Battery,
                BettoepannungMin,
                BettoepannungMax,
                DbProductListAccessMode.SelectProductInProjectSite);

            DialogOpenDbProductListMessage<DbProductListWindowModel> dialogOpenDbProductListMessage =
                new DialogOpenDbProductListMessage<DbProductListWindowModel>(
                    dbProductListWindowModel,
                    true,
                    IntPtr.Zero);

            // SelectedProduct is read right after Send, so the selection is expected to be in
            // place when Send returns. Null leaves everything unchanged.
            MessengerService.ApplicationMessenger.Send(dialogOpenDbProductListMessage);

            if (dbProductListWindowModel.SelectedProduct != null)
            {
                // A different Id counts as a change, and so does the same Id with another version.
                // For example, Id A version 3 replaced by Id A version 4 counts; Id A version 3
                // picked again does nothing and raises no event.
                if (dbProductListWindowModel.SelectedProduct.Id != guid || 
                    (dbProductListWindowModel.SelectedProduct.Id == guid && dbProductListWindowModel.SelectedProduct.Version != version))
                {
                    // Only a battery product is accepted; any other selected type is ignored.
                    if (dbProductListWindowModel.SelectedProduct is ProductsBattery battery)
                    {
                        Cluster.Data.BatteryOffGridModel.Data.Battery = battery;

                        // The series count depends on the battery voltage, so it is recomputed
                        // before redrawing. Listeners are notified and errors collected only after
                        // the model and display are up to date.
                        CalculateBatteriesInSeries();

                        UpdateBatteryDisplay();
                        ShowProductNames();


                        Elements_geaendert();

                        ErrorController.Instance.CollectErrorsAndSend();
                    }
                }
            }

        }

        #endregion

        #region EventHandler Buttons Batteriewechselrichter

        /// <summary>
        /// Buttonclick -> Batteriewechselrichter wählen
        /// </summary>
        /// <param name="sender">Zugehöriges Objekt</param>
        /// <param name="e">Argument</param>
        private void btnSelectBatteryInverter_Click(object sender, EventArgs e)
        {
            List<Guid> l = new List<Guid>();

            l.Add(BWR.Id);

            // Id and version of the current inverter, used for the same change test as for the
            // battery.
            Guid guid = Cluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Id;
            int version = Cluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Version;

            DbProductListWindowModel dbProductListWindowModel = new DbProductListWindowModel(
                ProductType.BatteryInverterOffgrid,
                Cluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid);

            DialogOpenDbProductListMessage<DbProductListWindowModel> dialogOpenDbProductListMessage =
                new DialogOpenDbProductListMessage<DbProductListWindowModel>(
                    dbProductListWindowModel,
                    true,
                    IntPtr.Zero);

            // As with the battery dialog, a null SelectedProduct after Send means nothing is
            // applied.
            MessengerService.ApplicationMessenger.Send(dialogOpenDbProductListMessage);

            if (dbProductListWindowModel.SelectedProduct != null)
            {
                if (dbProductListWindowModel.SelectedProduct.Id != guid || 
                    (dbProductListWindowModel.SelectedProduct.Id == guid && dbProductListWindowModel.SelectedProduct.Version != version))
                {
                    // Only an off-grid battery inverter is accepted. Its voltages feed the series
                    // count and the voltage bar, so both are refreshed next.
                    if (dbProductListWindowModel.SelectedProduct is ProductsBatteryInverterOffgrid batteryInverter)
                    {
                        Cluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid = batteryInverter;

                        CalculateBatteriesInSeries();

                        UpdateBatteryDisplay();
                        ShowProductNames();


                        Elements_geaendert();

                        ErrorController.Instance.CollectErrorsAndSend();
                    }
                }
            }
        }

        /// <summary>
        /// Bei Änderung: Bauteiltausch
        /// </summary>
        private void Elements_geaendert()
        {
            // Raised with this control as sender and empty arguments, and only when a handler is
            // attached.
            if (Elements_changed != null)
                Elements_changed(this, new EventArgs());
        }

        #endregion

        #region EventHandler LinkLabel

        /// <summary>
        /// Linklabelclick -> Ladestrategie
        /// </summary>
        /// <param name="sender">Zugehöriges Objekt</param>
        /// <param name="e">Argument</param>
        private void lnkLadestrategie_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            // Records that the charging strategy view was opened, then shows the form modally for
            // the current cluster.
            new StatisticsTracker().TrackView("Battery_Charging_Strategy");

            FormLadestrategieBatterie flb = new FormLadestrategieBatterie(_Data.Data.Clusters[iCluster]);
            flb.ShowDialog();
            flb.Dispose();

            // Errors are collected again once the modal form has closed and been disposed.
            ErrorController.Instance.CollectErrorsAndSend();

        }

        /// <summary>
        /// Linklabelclick -> Batterieschonbetrieb
        /// </summary>
        /// <param name="sender">Zugehöriges Objekt</param>
        /// <param name="e">Argument</param>
        private void lnkBatterieschonBetrieb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new StatisticsTracker().TrackView("Battery_Protection_Operation");

            // This form receives the whole model plus the index, not just the cluster object.
            FormBatterieschonbetrieb fbs = new FormBatterieschonbetrieb(_Data, iCluster);
            fbs.ShowDialog();
            fbs.Dispose();

            ErrorController.Instance.CollectErrorsAndSend();
        }

        #endregion

        #region EventHandler PictureBoxMouseClicks

        /// <summary>
        /// Mausklick auf Informationstaster - Batterie
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pcbInfoBattery_Click(object sender, EventArgs e)
        {
            // The returned value is discarded. The current battery is opened with this control's
            // window handle as owner.
            _ = new OpenDbEntryViewService().OpenDbEntryView(Cluster.Data.BatteryOffGridModel.Data.Battery, PageStatus.EditRead, false, this.Handle);
        }

        /// <summary>
        /// Mausklick auf Informationstaster - Batteriewechselrichter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pcbInfoBatterieWR_Click(object sender, EventArgs e)
        {
            // Same as the battery info click, but for the current battery inverter.
            _ = new OpenDbEntryViewService().OpenDbEntryView(Cluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid, PageStatus.EditRead, false, this.Handle);
        }

        #endregion

        #endregion

        #region Methoden für gemeinsame / wiederkehrende Programmabläufe

        /// <summary>
        /// Produktnamen - Batteriewechselrichter / Batterie
        /// </summary>
        private void ShowProductNames()
        {
            // BWR reads the inverter of the current cluster, so this label follows iCluster.
            lblBatteriewechselrichterName.Text = BWR.Name;

            lblBatterieName.Text = Cluster.Data.BatteryOffGridModel.Data.Battery.Name;


        }

        /// <summary>
        ///  Anzahl Batterien in Reihe /MPP-Strang
        /// </summary>
        private void UpdateBatteryDisplay()
        {

            // Skipped while SetValueLimit fills the editors.
            if (bInkrementierungAnzahlBatt) return;

            if (Cluster != null)
            {
                // Shows the series count last stored by CalculateBatteriesInSeries and the
                // cluster's string count.
                lblAnzahlBattReiheWert.Text = Cluster.Data.AnzahlBattReihe.ToString();
                lblAnzahlStraengeWert.Text = Cluster.AnzahlBattStraenge.ToString();

                //Batteriestring
                PaintBatteryEnergy();

                //Batteriespannung
                PaintBatteryVoltage();

            }

        }

        /// <summary>
        /// Batterieenergie
        /// </summary>
        private void PaintBatteryEnergy()
        {

            //Batteriestring
            double startwert = 2 * Cluster.GetClusterleistung(0.5);
            // Label text is built from the cluster capacity in Ah. The resulting string is
            // appended to the kWh value on the marker.
            string tolerancetext = Resources.RS_Auslegung + ": " + Cluster.BattKapAh.ToString() + " Ah (ca. 2xPac)";

            // The bitmap is sized to the picture box at the time of drawing.
            BalkenPainter bp = new BalkenPainter(pcbBatterieenergie.Width, pcbBatterieenergie.Height);
            bp.WithHeader = true;
            bp.TitelGrafik = Resources.RS_Batterieenergie + ":";

            // Minimum skalierung
            bp.MinimaleZeichengroesse = 0;

            // Max Skalierung
            // Masimaler Wert auf Skala
            bp.MaximaleZeichengroesse = Cluster.BattKapKWh * 1.2;

            // Minimaler Wert
            bp.MinimalerWert = 0;

            // The design band starts at twice the cluster power from GetClusterleistung(0.5) and
            // spans 1.2 times the capacity.
            bp.StartwertAuslegung = startwert;
            bp.SpanneDesAuslegungsbereiches = Cluster.BattKapKWh * 1.2;

            bp.SpanneDerWerte = Cluster.BattKapKWh * 1.2;

            // The tolerance band covers the whole scale, from 0 to 1.2 times the capacity.
            bp.StartwertToleranz = 0;
            bp.SpanneDesToleranzbereiches = Cluster.BattKapKWh * 1.2;

            //Objekt WertMitLinie
            WertMitLinie wertmitlinie = new WertMitLinie();
            wertmitlinie.AbstandAufSkala = Cluster.BattKapKWh;
            wertmitlinie.Text = Cluster.BattKapKWh.ToString() + "kWh (" + tolerancetext;
            bp.WerteListe.Add(wertmitlinie);

            // A new image replaces the previous one on every redraw.
            pcbBatterieenergie.Image = bp.PaintBar();

        }

        /// <summary>
        /// Batteriestack
        /// </summary>
        private void PaintBatteryVoltage()
        {
            BalkenPainter bp = new BalkenPainter(pcbBatteriespannung.Width, pcbBatteriespannung.Height);
            bp.WithHeader = true;
            // " (100kW)" is appended to the title as fixed text, independent of the cluster.
            bp.TitelGrafik = Resources.RS_Batteriespannung + " (100kW)" + ":";

            // Minimum skalierung
            bp.MinimaleZeichengroesse = 0;

            // Max Skalierung
            // Masimaler Wert auf Skala
            bp.MaximaleZeichengroesse = BWR.Batt_MaxInputVoltage * 1.2;

            // Minimaler Wert
            bp.MinimalerWert = 0;

            // Design and tolerance bands both cover the inverter's permitted input range. With the
            // numbers above, each starts at 40 and spans 20, ending at 60.
            bp.StartwertAuslegung = BWR.Batt_MinInputVoltage;
            bp.SpanneDesAuslegungsbereiches = BWR.Batt_MaxInputVoltage - BWR.Batt_MinInputVoltage;

            bp.SpanneDerWerte = BWR.Batt_MaxInputVoltage * 1.2;

            bp.StartwertToleranz = BWR.Batt_MinInputVoltage;
            bp.SpanneDesToleranzbereiches = BWR.Batt_MaxInputVoltage - BWR.Batt_MinInputVoltage;

            //Objekt WertMitLinie
            WertMitLinie wertmitlinie = new WertMitLinie();
            // The marker shows the cluster's actual total battery voltage on the same scale.
            wertmitlinie.AbstandAufSkala = Cluster.UBattGesamtIst;
            wertmitlinie.Text = Cluster.UBattGesamtIst.ToString();
            bp.WerteListe.Add(wertmitlinie);

            pcbBatteriespannung.Image = bp.PaintBar();

        }

        /// <summary>
        /// Cluster laden
        /// </summary>
        /// <param name="selectedCluster">Index des ausgewählten Clusters</param>
        public void Load(int selectedCluster)
        {
            // Set first, because every following step reads the cluster through this index.
            iCluster = selectedCluster;


            //Grenzenvergabe
            SetValueLimit();

            //Zusammenrechnung
            CalculateBatteriesInSeries();

            //Batteriestring / Stranganzahl anzeigen
            UpdateBatteryDisplay();

            //Infolabel
            ShowProductNames();
        }

        /// <summary>
        /// Anzahl Batterien in Reihe berechnen
        /// </summary>
        private void CalculateBatteriesInSeries()
        {
            // uanzbat is the voltage of one battery. The target is the inverter's maximum input
            // voltage for lithium batteries and its rated input voltage otherwise.
            double uanzbat = Cluster.Data.BatteryOffGridModel.Data.Battery.GetVoltage();
            double uinverter = Cluster.Data.BatteryOffGridModel.Data.Battery.IsLithium() ? BWR.Batt_MaxInputVoltage :
                                                                                            BWR.Batt_RatedInputVoltage;

            // Reset to 1 before the search, so the count stays 1 if the search below throws.
            Cluster.Data.AnzahlBattReihe = 1;

            Dictionary<int, double> batteryToVoltage = new Dictionary<int, double>();

            // Only divisors of the battery count are candidates, so that every string has the same
            // length. Each divisor is stored with its distance from the target voltage.
            for (int i = 1; i <= Cluster.Data.AnzahlBatt.Value; i++)
            {
                if (Cluster.Data.AnzahlBatt.Value % i == 0) 
                {
                    batteryToVoltage.Add(i, Math.Abs(uinverter - (i * uanzbat)));
                }
            }

            // Needs at least one battery. With a count of 0 the dictionary is empty and First
            // throws.
            var minDelta = batteryToVoltage.First();
            
            // Strict less-than keeps the smallest divisor when distances tie. For example, 8
            // batteries of 12 V with a 48 V target give divisors 1, 2, 4 and 8 with distances 36,
            // 24, 0 and 48, so 4 is chosen.
            foreach (var vv in batteryToVoltage.Where(c => c.Value < minDelta.Value))
            {
                minDelta = vv;
            }

            Cluster.Data.AnzahlBattReihe = minDelta.Key;
        }

        #endregion

        #region GemeinsamVerwendeteCallbacks

        #region NummericEditEventHandler

        /// <summary>
        /// Änderung Anzahl Strings
        /// </summary>
        /// <param name="sender">Zugehöriges Objekt</param>
        /// <param name="e">Argument</param>
        private void numAnzahlWR_ValueChanged(object sender, EventArgs e)
        {
            // Writes the editor value back into the model. This also happens while SetValueLimit
            // fills the editor, where only the redraw is suppressed.
            _Data.Data.Clusters[iCluster].Data.AnzahlWR.Value = numAnzahlWR.Value.ToInt();
            CalculateBatteriesInSeries();
            UpdateBatteryDisplay();
            Elements_geaendert();

            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// Änderung Anzahl Batterien
        /// </summary>
        /// <param name="sender">Zugehöriges Objekt</param>
        /// <param name="e">Argument</param>
        private void numAnzahlBatt_ValueChanged(object sender, EventArgs e)
        {
            // A new battery count changes the set of divisors, so the series count is recomputed
            // before the display is redrawn.
            _Data.Data.Clusters[iCluster].Data.AnzahlBatt.Value = numAnzahlBatt.Value.ToInt();
            CalculateBatteriesInSeries();
            UpdateBatteryDisplay();
            Elements_geaendert();

            ErrorController.Instance.CollectErrorsAndSend();
        }

        #endregion

        #endregion

        #endregion

        #region Designer

        /// <summary>
        /// Container for designer components; it is disposed in Dispose when not null.
        /// </summary>
        private IContainer components = null;
        private Label lblAnzahlBattReihe;
        private Label lblBatterieName;
        private Button btnSelectBattery;
        private LinkLabel lnkLadestrategie;
        private LinkLabel lnkBatterieschonBetrieb;
        private Button btnSelectBatteryInverter;
        private Label lblAnzahlBattReiheWert;
        private Label lblAnzahlStraengeWert;
        private Label lblAnzahlStraenge;
        private PictureBox pcbInfoBattery;
        private PictureBox pcbInfoBatterieWR;
        private Label lblBatterie;
        private Label lblBatteriewechselrichter;
        private Label lblBatteriewechselrichterName;
        private TableLayoutPanel tlpMain;
        private Panel pnlBatteriewechselrichter;
        private Panel pnlBatterie;
        private PictureBox pcbBatteriespannung;
        /// <summary>
        /// Editor for the inverter count; its ValueChanged event is wired to
        /// numAnzahlWR_ValueChanged in InitializeComponent.
        /// </summary>
        private UltraNumericEditor numAnzahlWR;
        private Label lblAnzahlWREinheit;
        /// <summary>
        /// Editor for the battery count; its limits and value come from the cluster in
        /// SetValueLimit.
        /// </summary>
        private UltraNumericEditor numAnzahlBatt;
        private Label lblAnzahlBattEinheit;
        private Panel pnlBatterieenergie;
        private PictureBox pcbBatterieenergie;
        private Panel pnlBatteriespannung;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, then lets the base class
            // release the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Steuerelemente anlegen
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBatteriewechselrichterName = new Label();
            this.lblBatterie = new Label();
            this.lblBatteriewechselrichter = new Label();
            this.pcbInfoBattery = new PictureBox();
            this.pcbInfoBatterieWR = new PictureBox();
            this.lblAnzahlStraengeWert = new Label();
            this.lblAnzahlStraenge = new Label();
            this.lblAnzahlBattReiheWert = new Label();
            this.lnkBatterieschonBetrieb = new LinkLabel();
            this.btnSelectBatteryInverter = new Button();
            this.lnkLadestrategie = new LinkLabel();
            this.btnSelectBattery = new Button();
            this.lblBatterieName = new Label();
            this.lblAnzahlBattReihe = new Label();
            this.pcbBatteriespannung = new PictureBox();
            this.tlpMain = new TableLayoutPanel();
            this.pnlBatteriespannung = new Panel();
            this.pnlBatterieenergie = new Panel();
            this.pcbBatterieenergie = new PictureBox();
            this.pnlBatteriewechselrichter = new Panel();
            this.lblAnzahlWREinheit = new Label();
            this.numAnzahlWR = new UltraNumericEditor();
            this.pnlBatterie = new Panel();
            this.numAnzahlBatt = new UltraNumericEditor();
            this.lblAnzahlBattEinheit = new Label();
            ((ISupportInitialize)(this.pcbInfoBattery)).BeginInit();
            ((ISupportInitialize)(this.pcbInfoBatterieWR)).BeginInit();
            ((ISupportInitialize)(this.pcbBatteriespannung)).BeginInit();
            this.tlpMain.SuspendLayout();
            this.pnlBatteriespannung.SuspendLayout();
            this.pnlBatterieenergie.SuspendLayout();
            ((ISupportInitialize)(this.pcbBatterieenergie)).BeginInit();
            this.pnlBatteriewechselrichter.SuspendLayout();
            ((ISupportInitialize)(this.numAnzahlWR)).BeginInit();
            this.pnlBatterie.SuspendLayout();
            ((ISupportInitialize)(this.numAnzahlBatt)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBatteriewechselrichterName
            // 
            this.lblBatteriewechselrichterName.Anchor = AnchorStyles.Left;
            this.lblBatteriewechselrichterName.AutoSize = true;
            this.lblBatteriewechselrichterName.ForeColor = SystemColors.ControlDarkDark;
            this.lblBatteriewechselrichterName.ImeMode = ImeMode.NoControl;
            this.lblBatteriewechselrichterName.Location = new Point(290, 9);
            this.lblBatteriewechselrichterName.Margin = new Padding(0, 0, 3, 0);
            this.lblBatteriewechselrichterName.MaximumSize = new Size(300, 0);
            this.lblBatteriewechselrichterName.Name = "lblBatteriewechselrichterName";
            this.lblBatteriewechselrichterName.Size = new Size(67, 13);
            this.lblBatteriewechselrichterName.TabIndex = 50;
            this.lblBatteriewechselrichterName.Text = string.Empty;
            // 
            // lblBatterie
            // 
            this.lblBatterie.Anchor = AnchorStyles.Left;
            this.lblBatterie.AutoSize = true;
            this.lblBatterie.Font = new Font(SystemFonts.DefaultFont.FontFamily, 8.25F);
            this.lblBatterie.ImeMode = ImeMode.NoControl;
            this.lblBatterie.Location = new Point(13, 51);
            this.lblBatterie.Margin = new Padding(3, 12, 3, 0);
            this.lblBatterie.Name = "lblBatterie";
            this.lblBatterie.Size = new Size(45, 13);
            this.lblBatterie.TabIndex = 49;
            this.lblBatterie.Text = string.Empty;
            this.lblBatterie.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblBatteriewechselrichter
            // 
            this.lblBatteriewechselrichter.Anchor = AnchorStyles.Left;
            this.lblBatteriewechselrichter.AutoSize = true;
            this.lblBatteriewechselrichter.Font = new Font(SystemFonts.DefaultFont.FontFamily, 8.25F);
            this.lblBatteriewechselrichter.ImeMode = ImeMode.NoControl;
            this.lblBatteriewechselrichter.Location = new Point(13, 15);
            this.lblBatteriewechselrichter.Margin = new Padding(3, 12, 3, 0);
            this.lblBatteriewechselrichter.Name = "lblBatteriewechselrichter";
            this.lblBatteriewechselrichter.Size = new Size(114, 13);
            this.lblBatteriewechselrichter.TabIndex = 48;
            this.lblBatteriewechselrichter.Text = string.Empty;
            this.lblBatteriewechselrichter.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pcbInfoBattery
            // 
            this.pcbInfoBattery.Anchor = AnchorStyles.Left;
            this.pcbInfoBattery.Cursor = Cursors.Hand;
            this.pcbInfoBattery.Image = Images.meldungen_info;
            this.pcbInfoBattery.ImeMode = ImeMode.NoControl;
            this.pcbInfoBattery.Location = new Point(73, 8);
            this.pcbInfoBattery.Name = "pcbInfoBattery";
            this.pcbInfoBattery.Size = new Size(16, 16);
            this.pcbInfoBattery.TabIndex = 47;
            this.pcbInfoBattery.TabStop = false;
            this.pcbInfoBattery.Click += new EventHandler(this.pcbInfoBattery_Click);
            // 
            // pcbInfoBatterieWR
            // 
            this.pcbInfoBatterieWR.Anchor = AnchorStyles.Left;
            this.pcbInfoBatterieWR.Cursor = Cursors.Hand;
            this.pcbInfoBatterieWR.Image = Images.meldungen_info;
            this.pcbInfoBatterieWR.ImeMode = ImeMode.NoControl;
            this.pcbInfoBatterieWR.Location = new Point(73, 5);
            this.pcbInfoBatterieWR.Name = "pcbInfoBatterieWR";
            this.pcbInfoBatterieWR.Size = new Size(16, 16);
            this.pcbInfoBatterieWR.TabIndex = 46;
            this.pcbInfoBatterieWR.TabStop = false;
            this.pcbInfoBatterieWR.Click += new EventHandler(this.pcbInfoBatterieWR_Click);
            // 
            // lblAnzahlStraengeWert
            // 
            this.lblAnzahlStraengeWert.AutoSize = true;
            this.lblAnzahlStraengeWert.Font = new Font(SystemFonts.DefaultFont.FontFamily, 8.25F);
            this.lblAnzahlStraengeWert.ForeColor = SystemColors.ControlDarkDark;
            this.lblAnzahlStraengeWert.ImeMode = ImeMode.NoControl;
            this.lblAnzahlStraengeWert.Location = new Point(193, 118);
            this.lblAnzahlStraengeWert.Margin = new Padding(3, 6, 3, 0);
            this.lblAnzahlStraengeWert.Name = "lblAnzahlStraengeWert";
            this.lblAnzahlStraengeWert.Size = new Size(13, 13);
            this.lblAnzahlStraengeWert.TabIndex = 45;
            this.lblAnzahlStraengeWert.Text = string.Empty;
            // 
            // lblAnzahlStraenge
            // 
            this.lblAnzahlStraenge.AutoSize = true;
            this.lblAnzahlStraenge.ImeMode = ImeMode.NoControl;
            this.lblAnzahlStraenge.Location = new Point(13, 118);
            this.lblAnzahlStraenge.Margin = new Padding(3, 6, 3, 0);
            this.lblAnzahlStraenge.Name = "lblAnzahlStraenge";
            this.lblAnzahlStraenge.Size = new Size(79, 13);
            this.lblAnzahlStraenge.TabIndex = 44;
            this.lblAnzahlStraenge.Text = string.Empty;
            // 
            // lblAnzahlBattReiheWert
            // 
            this.lblAnzahlBattReiheWert.AutoSize = true;
            this.lblAnzahlBattReiheWert.Font = new Font(SystemFonts.DefaultFont.FontFamily, 8.25F);
            this.lblAnzahlBattReiheWert.ForeColor = SystemColors.ControlDarkDark;
            this.lblAnzahlBattReiheWert.ImeMode = ImeMode.NoControl;
            this.lblAnzahlBattReiheWert.Location = new Point(193, 78);
            this.lblAnzahlBattReiheWert.Margin = new Padding(3, 6, 3, 0);
            this.lblAnzahlBattReiheWert.Name = "lblAnzahlBattReiheWert";
            this.lblAnzahlBattReiheWert.Size = new Size(13, 13);
            this.lblAnzahlBattReiheWert.TabIndex = 43;
            this.lblAnzahlBattReiheWert.Text = string.Empty;
            // 
            // lnkBatterieschonBetrieb
            // 
            this.lnkBatterieschonBetrieb.AutoSize = true;
            this.lnkBatterieschonBetrieb.ImeMode = ImeMode.NoControl;
            this.lnkBatterieschonBetrieb.Location = new Point(13, 268);
            this.lnkBatterieschonBetrieb.Margin = new Padding(3, 6, 3, 0);
            this.lnkBatterieschonBetrieb.Name = "lnkBatterieschonBetrieb";
            this.lnkBatterieschonBetrieb.Size = new Size(104, 13);
            this.lnkBatterieschonBetrieb.TabIndex = 3;
            this.lnkBatterieschonBetrieb.TabStop = true;
            this.lnkBatterieschonBetrieb.Text = string.Empty;
            this.lnkBatterieschonBetrieb.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkBatterieschonBetrieb_LinkClicked);
            // 
            // btnSelectBatteryInverter
            // 
            this.btnSelectBatteryInverter.Anchor = AnchorStyles.Left;
            this.btnSelectBatteryInverter.BackColor = Color.White;
            this.btnSelectBatteryInverter.Image = Images.batterieWechselrichter;
            this.btnSelectBatteryInverter.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSelectBatteryInverter.ImeMode = ImeMode.NoControl;
            this.btnSelectBatteryInverter.Location = new Point(493, 3);
            this.btnSelectBatteryInverter.Name = "btnSelectBatteryInverter";
            this.btnSelectBatteryInverter.Size = new Size(100, 25);
            this.btnSelectBatteryInverter.TabIndex = 1;
            this.btnSelectBatteryInverter.Text = string.Empty;
            this.btnSelectBatteryInverter.TextAlign = ContentAlignment.MiddleRight;
            this.btnSelectBatteryInverter.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSelectBatteryInverter.UseVisualStyleBackColor = true;
            this.btnSelectBatteryInverter.Click += new EventHandler(this.btnSelectBatteryInverter_Click);
            // 
            // lnkLadestrategie
            // 
            this.lnkLadestrategie.AutoSize = true;
            this.lnkLadestrategie.ImeMode = ImeMode.NoControl;
            this.lnkLadestrategie.Location = new Point(13, 288);
            this.lnkLadestrategie.Margin = new Padding(3, 6, 3, 0);
            this.lnkLadestrategie.Name = "lnkLadestrategie";
            this.lnkLadestrategie.Size = new Size(71, 13);
            this.lnkLadestrategie.TabIndex = 4;
            this.lnkLadestrategie.TabStop = true;
            this.lnkLadestrategie.Text = string.Empty;
            this.lnkLadestrategie.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkLadestrategie_LinkClicked);
            // 
            // btnSelectBattery
            // 
            this.btnSelectBattery.Anchor = AnchorStyles.Left;
            this.btnSelectBattery.BackColor = Color.White;
            this.btnSelectBattery.Image = Images.batterie;
            this.btnSelectBattery.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSelectBattery.ImeMode = ImeMode.NoControl;
            this.btnSelectBattery.Location = new Point(493, 39);
            this.btnSelectBattery.Name = "btnSelectBattery";
            this.btnSelectBattery.Size = new Size(100, 25);
            this.btnSelectBattery.TabIndex = 2;
            this.btnSelectBattery.Text = string.Empty;
            this.btnSelectBattery.TextAlign = ContentAlignment.MiddleRight;
            this.btnSelectBattery.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSelectBattery.UseVisualStyleBackColor = true;
            this.btnSelectBattery.Click += new EventHandler(this.btnSelectBattery_Click);
            // 
            // lblBatterieName
            // 
            this.lblBatterieName.Anchor = AnchorStyles.Left;
            this.lblBatterieName.AutoSize = true;
            this.lblBatterieName.ForeColor = SystemColors.ControlDarkDark;
            this.lblBatterieName.ImeMode = ImeMode.NoControl;
            this.lblBatterieName.Location = new Point(290, 45);
            this.lblBatterieName.Margin = new Padding(0, 0, 3, 0);
            this.lblBatterieName.MaximumSize = new Size(300, 0);
            this.lblBatterieName.Name = "lblBatterieName";
            this.lblBatterieName.Size = new Size(67, 13);
            this.lblBatterieName.TabIndex = 9;
            this.lblBatterieName.Text = string.Empty;
            // 
            // lblAnzahlBattReihe
            // 
            this.lblAnzahlBattReihe.AutoSize = true;
            this.lblAnzahlBattReihe.ImeMode = ImeMode.NoControl;
            this.lblAnzahlBattReihe.Location = new Point(13, 78);
            this.lblAnzahlBattReihe.Margin = new Padding(3, 6, 3, 0);
            this.lblAnzahlBattReihe.Name = "lblAnzahlBattReihe";
            this.lblAnzahlBattReihe.Size = new Size(126, 13);
            this.lblAnzahlBattReihe.TabIndex = 13;
            this.lblAnzahlBattReihe.Text = string.Empty;
            // 
            // pcbBatteriespannung
            // 
            this.pcbBatteriespannung.Dock = DockStyle.Fill;
            this.pcbBatteriespannung.Location = new Point(0, 0);
            this.pcbBatteriespannung.Name = "pcbBatteriespannung";
            this.pcbBatteriespannung.Size = new Size(537, 49);
            this.pcbBatteriespannung.TabIndex = 56;
            this.pcbBatteriespannung.TabStop = false;
            // 
            // tlpMain
            // 
            this.tlpMain.AutoScroll = true;
            this.tlpMain.AutoScrollMinSize = new Size(0, 340);
            this.tlpMain.AutoSize = true;
            this.tlpMain.ColumnCount = 7;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tlpMain.Controls.Add(this.pnlBatteriespannung, 2, 5);
            this.tlpMain.Controls.Add(this.pnlBatterieenergie, 2, 4);
            this.tlpMain.Controls.Add(this.lblBatteriewechselrichter, 1, 0);
            this.tlpMain.Controls.Add(this.lblBatterieName, 3, 1);
            this.tlpMain.Controls.Add(this.lblBatterie, 1, 1);
            this.tlpMain.Controls.Add(this.btnSelectBatteryInverter, 5, 0);
            this.tlpMain.Controls.Add(this.btnSelectBattery, 5, 1);
            this.tlpMain.Controls.Add(this.pnlBatteriewechselrichter, 2, 0);
            this.tlpMain.Controls.Add(this.pnlBatterie, 2, 1);
            this.tlpMain.Controls.Add(this.lblAnzahlBattReihe, 1, 2);
            this.tlpMain.Controls.Add(this.lblAnzahlStraenge, 1, 3);
            this.tlpMain.Controls.Add(this.lblAnzahlBattReiheWert, 2, 2);
            this.tlpMain.Controls.Add(this.lblAnzahlStraengeWert, 2, 3);
            this.tlpMain.Controls.Add(this.lnkBatterieschonBetrieb, 1, 6);
            this.tlpMain.Controls.Add(this.lnkLadestrategie, 1, 7);
            this.tlpMain.Controls.Add(this.lblBatteriewechselrichterName, 3, 0);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 9;
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 55F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 55F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.Size = new Size(743, 393);
            this.tlpMain.TabIndex = 51;
            // 
            // pnlBatteriespannung
            // 
            this.pnlBatteriespannung.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.pnlBatteriespannung, 4);
            this.pnlBatteriespannung.Controls.Add(this.pcbBatteriespannung);
            this.pnlBatteriespannung.Dock = DockStyle.Fill;
            this.pnlBatteriespannung.Location = new Point(193, 210);
            this.pnlBatteriespannung.Name = "pnlBatteriespannung";
            this.pnlBatteriespannung.Size = new Size(537, 49);
            this.pnlBatteriespannung.TabIndex = 57;
            // 
            // pnlBatterieenergie
            // 
            this.pnlBatterieenergie.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.pnlBatterieenergie, 4);
            this.pnlBatterieenergie.Controls.Add(this.pcbBatterieenergie);
            this.pnlBatterieenergie.Dock = DockStyle.Fill;
            this.pnlBatterieenergie.Location = new Point(193, 155);
            this.pnlBatterieenergie.Name = "pnlBatterieenergie";
            this.pnlBatterieenergie.Size = new Size(537, 49);
            this.pnlBatterieenergie.TabIndex = 55;
            // 
            // pcbBatterieenergie
            // 
            this.pcbBatterieenergie.Dock = DockStyle.Fill;
            this.pcbBatterieenergie.ImeMode = ImeMode.NoControl;
            this.pcbBatterieenergie.Location = new Point(0, 0);
            this.pcbBatterieenergie.Name = "pcbBatterieenergie";
            this.pcbBatterieenergie.Size = new Size(537, 49);
            this.pcbBatterieenergie.TabIndex = 0;
            this.pcbBatterieenergie.TabStop = false;
            // 
            // pnlBatteriewechselrichter
            // 
            this.pnlBatteriewechselrichter.AutoSize = true;
            this.pnlBatteriewechselrichter.Controls.Add(this.lblAnzahlWREinheit);
            this.pnlBatteriewechselrichter.Controls.Add(this.numAnzahlWR);
            this.pnlBatteriewechselrichter.Controls.Add(this.pcbInfoBatterieWR);
            this.pnlBatteriewechselrichter.Dock = DockStyle.Fill;
            this.pnlBatteriewechselrichter.Location = new Point(193, 3);
            this.pnlBatteriewechselrichter.Margin = new Padding(3, 3, 0, 3);
            this.pnlBatteriewechselrichter.Name = "pnlBatteriewechselrichter";
            this.pnlBatteriewechselrichter.Size = new Size(97, 26);
            this.pnlBatteriewechselrichter.TabIndex = 50;
            // 
            // lblAnzahlWREinheit
            // 
            this.lblAnzahlWREinheit.Anchor = AnchorStyles.Left;
            this.lblAnzahlWREinheit.ForeColor = SystemColors.ControlDarkDark;
            this.lblAnzahlWREinheit.ImeMode = ImeMode.NoControl;
            this.lblAnzahlWREinheit.Location = new Point(49, 5);
            this.lblAnzahlWREinheit.MaximumSize = new Size(200, 15);
            this.lblAnzahlWREinheit.Name = "lblAnzahlWREinheit";
            this.lblAnzahlWREinheit.Size = new Size(17, 15);
            this.lblAnzahlWREinheit.TabIndex = 52;
            this.lblAnzahlWREinheit.Text = string.Empty;
            // 
            // numAnzahlWR
            // 
            this.numAnzahlWR.Anchor = AnchorStyles.Left;
            this.numAnzahlWR.ButtonStyle = UIElementButtonStyle.Button3DOldStyle;
            this.numAnzahlWR.Location = new Point(0, 2);
            this.numAnzahlWR.MaskInput = string.Empty;
            this.numAnzahlWR.Name = "numAnzahlWR";
            this.numAnzahlWR.PromptChar = ' ';
            this.numAnzahlWR.Size = new Size(45, 21);
            this.numAnzahlWR.TabIndex = 51;
            this.numAnzahlWR.ValueChanged += new EventHandler(this.numAnzahlWR_ValueChanged);
            // 
            // pnlBatterie
            // 
            this.pnlBatterie.Controls.Add(this.numAnzahlBatt);
            this.pnlBatterie.Controls.Add(this.lblAnzahlBattEinheit);
            this.pnlBatterie.Controls.Add(this.pcbInfoBattery);
            this.pnlBatterie.Dock = DockStyle.Fill;
            this.pnlBatterie.Location = new Point(193, 35);
            this.pnlBatterie.Margin = new Padding(3, 3, 0, 3);
            this.pnlBatterie.Name = "pnlBatterie";
            this.pnlBatterie.Size = new Size(97, 34);
            this.pnlBatterie.TabIndex = 51;
            // 
            // numAnzahlBatt
            // 
            this.numAnzahlBatt.Anchor = AnchorStyles.Left;
            this.numAnzahlBatt.ButtonStyle = UIElementButtonStyle.Button3DOldStyle;
            this.numAnzahlBatt.Location = new Point(0, 6);
            this.numAnzahlBatt.MaskInput = string.Empty;
            this.numAnzahlBatt.Name = "numAnzahlBatt";
            this.numAnzahlBatt.PromptChar = ' ';
            this.numAnzahlBatt.Size = new Size(45, 21);
            this.numAnzahlBatt.TabIndex = 53;
            this.numAnzahlBatt.ValueChanged += new EventHandler(this.numAnzahlBatt_ValueChanged);
            // 
            // lblAnzahlBattEinheit
            // 
            this.lblAnzahlBattEinheit.Anchor = AnchorStyles.Left;
            this.lblAnzahlBattEinheit.ForeColor = SystemColors.ControlDarkDark;
            this.lblAnzahlBattEinheit.ImeMode = ImeMode.NoControl;
            this.lblAnzahlBattEinheit.Location = new Point(49, 10);
            this.lblAnzahlBattEinheit.MaximumSize = new Size(200, 15);
            this.lblAnzahlBattEinheit.Name = "lblAnzahlBattEinheit";
            this.lblAnzahlBattEinheit.Size = new Size(17, 15);
            this.lblAnzahlBattEinheit.TabIndex = 53;
            this.lblAnzahlBattEinheit.Text = string.Empty;
            // 
            // ucBatterie
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.tlpMain);
            this.Name = "ucBatterie";
            this.Size = new Size(743, 393);
            ((ISupportInitialize)(this.pcbInfoBattery)).EndInit();
            ((ISupportInitialize)(this.pcbInfoBatterieWR)).EndInit();
            ((ISupportInitialize)(this.pcbBatteriespannung)).EndInit();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.pnlBatteriespannung.ResumeLayout(false);
            this.pnlBatterieenergie.ResumeLayout(false);
            ((ISupportInitialize)(this.pcbBatterieenergie)).EndInit();
            this.pnlBatteriewechselrichter.ResumeLayout(false);
            this.pnlBatteriewechselrichter.PerformLayout();
            ((ISupportInitialize)(this.numAnzahlWR)).EndInit();
            this.pnlBatterie.ResumeLayout(false);
            this.pnlBatterie.PerformLayout();
            ((ISupportInitialize)(this.numAnzahlBatt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

    #endregion
}
