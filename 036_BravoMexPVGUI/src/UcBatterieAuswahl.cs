using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuareTix.PV.Main.Cluster;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.Infrastructure.Resources.Properties;
using QuareTix.Common;
using BravoMex.PV.GUI.Forms;
using BravoMex.PV.Main.Controller.Database;
using BravoMex.PV.ProjectModel.Enums;
using BravoMex.PV.GUI.Compositors;
using BravoMex.PV.Main.ProgramManagement.Internal.Ini;
using Infragistics.Win.UltraWinEditors;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.PV.Main.MVVM.Models;

namespace BravoMex.PV.GUI
{
    public partial class UcBatterieAuswahl : UserControl
    {
        #region " private vars "

        /// <summary>
        /// List control showing the found combinations
        /// </summary>
        private readonly ucClusterList _combinationsList;
        
        /// <summary>
        /// Model of the cluster, where the auswahlfenster is stored
        /// </summary>
        private readonly BravoMex.PV.Models.ClusterConfigurationModel _viewModelCluster;

        /// <summary>
        /// Reference to the interface to the battery-inverter rules
        /// </summary>
        private IBatteryInvConfigurationController controller;
        /// <summary>
        /// List of ids of the batteries form the last calculation 
        /// </summary>
        private List<Guid> idsFormLastCalculation;
        /// <summary>
        /// List of selected <see cref="ProductsBattery"/>s
        /// </summary>
        private List<ProductsBattery> _selectedBatts;
        /// <summary>
        /// Presenter
        /// </summary>
        private readonly IClustersPresenter _clustersPresenter;
        /// <summary>
        /// Configuration of the selected batteries
        /// </summary>
        private List<List<Cluster>> _selectedConfig;
        /// <summary>
        /// Delegate that gets set by the calling window.
        /// That delegate has to close the window. 
        /// </summary>
        private Action closeDialog;

        /// <summary>
        /// Inverter Configuration
        /// </summary>
        public List<Cluster> InverterConfig;

        /// <summary>
        /// Delegate to show a pop up if elements were found
        /// </summary>
        private Action foundElements;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="UcBatterieAuswahl"/> class.
        /// </summary>
        /// <param name="c">The controller.</param>
        /// <param name="inverterConfig">The inverter configuration.</param>
        /// <param name="ClusterModel">The model, used in this window</param>
        public UcBatterieAuswahl(IBatteryInvConfigurationController c, List<Cluster> inverterConfig, ClusterConfigurationModel ClusterModel)
            : base()
        {
            InitializeComponent();
            QuareTix.Common.Forms.GuiConfig.Instance.ConfigureControls(this);

            // initialize the cluster list control
            _combinationsList = new ucClusterList();

            // Set the parameters
            controller = c;
            InverterConfig = inverterConfig;
            _clustersPresenter = _clustersPresenter;
            _viewModelCluster = ClusterModel;

            // Image of the buton
            buttonSearch.Image = Images.batterie;

            // Set tag
            Tag = "PVSOL:BatterieAuswahl";

            // Add the control
            panelError.Controls.Add(_combinationsList);
            _combinationsList.Dock = DockStyle.Fill;

            // init events
            _combinationsList.CloseDialog = new Action(combinationsList_CloseDialog);

            // Load setting
            LoadBatterySettings();

            // Load db
            LoadDbBatteries();

            // Text
            _combinationsList.Text = Resources.RS_ErmittelnSieDiePassendenBatterienDurchKlickenAufLtLt;
            _combinationsList.BatteryVisible = true;

            // This runs last, so the resource texts replace the designer defaults.
            TranslateStrings();
        }

        #region " Übersetzungen "

        private void TranslateStrings()
        {
            buttonSearch.Text = Resources.RS_SucheStarten;
            buttonSelect.Text = Resources.RS_Auswahl;
            labelDesignPeriod.Text = Resources.RS_Auslegungszeitraum;
            labelAutonomyTime.Text = Resources.RS_Autonomiezeit;
            labelBattery.Text = Resources.RS_Batterie;
            labelDays.Text = Resources.RS_Tage;
            labelHours.Text = Resources.RS_Stunden + Resources.RS_BatterieAuswaehlen;
        }

        #endregion


        #region " Events "

        /// <summary>
        /// Executes the callback action whenever the calculation is finished.
        /// </summary>
        public Action FoundElements
        {
            get
            {
                return foundElements;
            }

            set
            {
                foundElements = value;
            }
        }

        /// <summary>
        /// Get or Set the close dialog method
        /// This is set by the calling window.
        /// </summary>
        public Action CloseDialog
        {
            set
            {
                closeDialog = value;
            }
            get
            {
                return closeDialog;
            }
        }

        #endregion

        #region " Public Methods "

        /// <summary>
        /// Gets whether a configuration was found
        /// </summary>
        public bool ConfigSelected
        {
            // This is true only after a search that returned at least one combination.
            get { return _selectedConfig != null && _selectedConfig.Count > 0; }
        }

        /// <summary>
        /// Set the <see cref="IBatteryInvConfigurationController"/>.
        /// </summary>
        public IBatteryInvConfigurationController Controler
        {
            set
            {
                controller = value;
            }
        }

        /// <summary>
        /// Receives the selected inverter configuration
        /// </summary>
        public List<Cluster> SelectedConfig
        {
            get
            {
                // This returns the item picked in the list, not the whole search result.
                return _combinationsList.SelItem;
            }
        }
        #endregion


        #region " Private Methods "

        /// <summary>
        /// Load battery settings
        /// </summary>
        private void LoadBatterySettings()
        {
            // The order of these entries defines the index that is bound to Auslegungsfenster and
            // passed to GetVerschaltung. Reordering or inserting entries shifts the meaning of
            // every stored value.
            comboBoxDesignPeriod.Items.Add(Resources.RS_Jahr);
            comboBoxDesignPeriod.Items.Add(Resources.RS_SchlechtesterMonat);

            foreach (string month in QuareTix.Common.Helper.Date.Months)
            {
                comboBoxDesignPeriod.Items.Add(month);
            }

            // Autonomy time
            this.numericEditorAutonomyTime.DataBindings.Add("Value", _viewModelCluster.Data.SollAutonomieZeit, "Value");

            this.comboBoxDesignPeriod.DataBindings.Add("SelectedIndex", _viewModelCluster.Data.Auslegungsfenster, "Value");

            // - define ranges
            this.numericEditorAutonomyTime.MaxValue = _viewModelCluster.Data.SollAutonomieZeit.Max.RoundToDouble();
            this.numericEditorAutonomyTime.MinValue = _viewModelCluster.Data.SollAutonomieZeit.Min.RoundToDouble();

            // Format
            this.numericEditorAutonomyTime.MaskInput = "{LOC}nnn";
            this.numericEditorAutonomyTime.PromptChar = ' ';

            // Wechselrichter
            List<List<Cluster>> result = new List<List<Cluster>>() { InverterConfig };
            // Before any search, the list shows the current inverter configuration as its only
            // entry.
            _combinationsList.ClusterList = result;
        }

        /// <summary>
        /// Loads the db batteries.
        /// </summary>
        private void LoadDbBatteries()
        {
            // Get all batteries
            this._selectedBatts = this.LoadBatteriesFromIds(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Verschaltung.Batterie.LastSelectedBatteries.Select(m => m.Id).ToList()).ToList();

            // id to battery type
            idsFormLastCalculation = new List<Guid>();
            // Duplicate ids are kept only once.
            idsFormLastCalculation.AddRange(_selectedBatts.Select(m => m.Id).Distinct());

            int n = _selectedBatts.Count;
            // The word is chosen by count. For example, 1 gives the singular "Batterie", and 0 or
            // 2 give "Batterien".
            labelSelectedBatts.Text = string.Format(Resources.RS_AusgewaelteBatterien, n, n == 1 ? Resources.RS_Batterie : Resources.RS_Batterien);
        }

        private IEnumerable<ProductsBattery> LoadBatteriesFromIds(List<Guid> productsBatterieIds)
        {
            var batterien = new List<ProductsBattery>();
            // The database is only queried for a non-empty id list. Otherwise an empty list is
            // returned, so _selectedBatts is never null after loading.
            if (productsBatterieIds != null && productsBatterieIds.Count > 0)
            {
                batterien = Controller.GetDbEntriesInLatestVersion<ProductsBattery>(
                    BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Db.Users.Ids,
                    productsBatterieIds, DatabaseAccessFlags.IncludeFlags.Default, DatabaseAccessFlags.ExcludeFlags.IgnoreVersionValidity);
            }
            return batterien;
        }

        /// <summary>
        /// Selects the db batteries.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonSelectDbBatteries_Click(object sender, EventArgs e)
        {
            // Search for original cluster
            Cluster cluster = InverterConfig.FirstOrDefault();
            // Without an inverter configuration there is no voltage range to filter by, so the
            // picker is not opened.
            if (cluster == null)
            {
                return;
            } 

            // Set parameters of the mppt range
            DbProductListWindowModel model = new DbProductListWindowModel(cluster.WRType.Batt_MinInputVoltage, cluster.WRType.Batt_MaxInputVoltage);

            // Send
            DialogOpenDbProductListMessage<DbProductListWindowModel> m = new DialogOpenDbProductListMessage<DbProductListWindowModel>(model, true);
            MessengerService.ApplicationMessenger.Send(m);
            // The selection is reloaded from the settings, so the count label and the next search
            // use whatever the product dialog stored there.
            this.LoadDbBatteries();
        }

        /// <summary>
        /// Handles an invalid input of the autonomy time.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs"/> instance containing the event data.</param>
        private void NumericEditorAutonomyTimeValidationError(object sender, ValidationErrorEventArgs e)
        {
            // Reset to the maximum value
            numericEditorAutonomyTime.Value = numericEditorAutonomyTime.MaxValue;
        }

        /// <summary>
        /// Search corresponding inverter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FindInverter(object sender, EventArgs e)
        {
            // Set to invalid
            this._selectedConfig = new List<List<Cluster>>();

            // Disable this button
            this.buttonSearch.Enabled = false;

            // Check if no batteries were selected
            if (this._selectedBatts.Count == 0)
            {
                _combinationsList.Text = Resources.RS_EsWurdeNochKeineBatterieAusgewaehlt;
                this.buttonSearch.Enabled = true;
                return;
            }

            // Search for compatible inverter
            string globalErrorText = "";
            try
            { 
                // The design period is passed as the raw combo index, so it follows the order set
                // in LoadBatterySettings. 0 is the year, 1 is the worst month, and 2 to 13 are the
                // calendar months. The autonomy time is passed as a double, as the editor returns
                // it.
                _selectedConfig = controller.GetVerschaltung((double)this.numericEditorAutonomyTime.Value, this.comboBoxDesignPeriod.SelectedIndex, _selectedBatts, InverterConfig, out globalErrorText);

                // Die gefunden passenden Kombinationen in die Liste schieben
                _combinationsList.ClusterList = _selectedConfig;
                // The callback is optional, so the search works without a listener.
                if (foundElements != null)
                {
                    foundElements();
                }
            }
            catch (Exception)
            { 
                _combinationsList.Text = Resources.RS_KeineBatterieWRVerschaltung;
            }

            // This also runs after the catch block. There _selectedConfig is still the empty list
            // set above, so this text replaces the one set in the catch.
            if (_selectedConfig.Count == 0)
            {
                _combinationsList.Text = Resources.RS_DieEingegebeneAutonomiezeitIstZuHoch;
            }

            // Activate
            this.buttonSearch.Enabled = true;
        }

        /// <summary>
        /// Methode gets executed when the callback on the cluster list is invoked
        /// </summary>
        private void combinationsList_CloseDialog()
        {
            // The calling window must set CloseDialog before the list can invoke this; a null
            // delegate throws a NullReferenceException here.
            this.CloseDialog();
        }

        /// <summary>
        /// Call search when on enter is pressed.
        /// </summary>
        /// <param name="e"></param>
        public void VerschaltungsAuswahlKeyUp(KeyEventArgs e)
        {
            // Key handling is passed to the list, which decides what Enter does.
            _combinationsList.VerschaltungsAuswahlKeyUp(e);
        }
        #endregion

    }
}
