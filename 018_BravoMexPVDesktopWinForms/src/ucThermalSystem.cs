/*
 * Builds the thermal system settings page: a section tree plus group boxes of numeric editors,
 * hour pickers, radio buttons and combo boxes for the storage tank, heating element, heat pump,
 * hot water, heating and boiler. The constructor runs a fixed chain: designer layout, localized
 * captions from Resources, combo box data, the navigation tree, then InitializeControllers.
 * ProjectModel, ThermalModel and TmD are read through ProjectController on every access, so
 * nothing from the model is cached and a project model must exist before the page is built. The
 * tree reads the ThermalModel flags once, at construction time, to decide which optional sections
 * get nodes.
 */
using QuareTix.Common.Forms;
using QuareTix.PV.Main;
using QuareTix.PV.Main.WorkflowManager;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlServerCe;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Common.Forms;
using BravoMex.Infrastructure.Common.GUI.CustomControls;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.DB;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WinForms
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;
    using ThermalSection = ucThermalSystem.DeviceType;
    /// <summary>
    /// Thermal system settings
    /// </summary>
    public partial class ucThermalSystem : Page
    {
        #region Properties

        /// <summary>
        /// Model of the project
        /// </summary>
        private ProjectModel ProjectModel { get { return (ProjectController.ProjectModel); } }

        /// <summary>
        /// Model for the thermal model
        /// </summary>
        private ThermalModel ThermalModel { get { return (ProjectModel.ThermalModel); } }

        /// <summary>
        /// Data of the thermal model
        /// </summary>
        private ThermalModelData TmD { get { return (ThermalModel.Data); } }

        #endregion

        #region Controls

        /// <summary>
        /// The control fields below are assigned by InitializeComponent. InitializeResources,
        /// InitializeData and InitializeTree all touch them, so those methods must run after that
        /// call.
        /// </summary>
        private IContainer components;
        private OpenFileDialog openFileDialog;
        private ToolTip toolTip;
        private AlsavexGroupBox grpHeating;
        private AlsavexGroupBox grpDomesticHotWater;
        private AlsavexGroupBox grpStorageTank;
        private AlsavexGroupBox grpHeatingElement;
        private TableLayoutPanel tlpHeatingElement;
        private Panel pnlHeatingElementAvailable;
        private RadioButton radHeatingElementNotAvailable;
        private RadioButton radHeatingElementAvailable;
        private Label lblHeatingElementAvailable;
        private Label lblHeatingElementPower;
        private AlsavexNumericEditor numHeatingElementPower;
        private Label lblHeatingElementStages;
        private AlsavexNumericEditor numHeatingElementStages;
        /// <summary>
        /// InitializeData binds this to the six thermal system types. It shows the model's display
        /// string for each type, and SelectedValue returns the ThermalSystemType itself rather than
        /// an index.
        /// </summary>
        private ComboBox cmbBoilerClass;
        private Label lblHeatingElementPowerUnit;
        private Panel pnlHeatingElementPower;
        private Label lblHeatingElementNote;
        private TableLayoutPanel tlpStorageTank;
        private Panel pnlStorageHeight;
        private Label lblStorageHeightUnit;
        private AlsavexNumericEditor numStorageHeight;
        private Panel pnlInsulationThickness;
        private Label lblInsulationThicknessUnit;
        private AlsavexNumericEditor numInsulationThickness;
        private Panel pnlStorageVolume;
        private Label lblStorageLiter;
        private AlsavexNumericEditor numStorageVolume;
        private Label lblStorageVolume;
        private Label lblStorageHeight;
        private Label lblInsulationThickness;
        private Panel pnlAmbientTemperature;
        private Label lblAmbientTemperatureUnit;
        private AlsavexNumericEditor numAmbientTemperature;
        private Label lblAmbientTemperature;
        private Label lblStorageTankNote;
        private Panel pnlMaxTemperatureForBoiler;
        private Label lblMaxTemperatureForBoilerUnit;
        private AlsavexNumericEditor numMaxTemperatureForBoiler;
        private Panel pnlMaxTemperatureForHeatingElement;
        private Label lblMaxTemperatureForHeatingElementUnit;
        private AlsavexNumericEditor numMaxTemperatureForHeatingElement;
        private Label lblMaxTemperatureForBoiler;
        private Label lblMaxTemperatureForHeatingElement;
        private Panel pnlLegionellaSwitch;
        private RadioButton radLegionellaSwitchOff;
        private RadioButton radLegionellaSwitchOn;
        private Label lblLegionellaSwitchOn;
        private Panel pnlLegionellaTime;
        private AlsavexHourPicker hpLegionellaTime;
        private Panel pnlLegionellaTemperature;
        private Label lblLegionellaTemperatureUnit;
        private AlsavexNumericEditor numLegionellaTemperature;
        private Label lblLegionellaTemperature;
        private Label lblLegionellaTime;
        private Label lblLegionellaIntervall;
        /// <summary>
        /// Bound to the interval dictionary, so SelectedValue is the int paired with the chosen
        /// caption rather than the list position. For example, the entry captioned by
        /// RS_Alle2Wochen yields 14.
        /// </summary>
        private ComboBox cmbLegionellaIntervall;
        private TableLayoutPanel tlpDomesticHotWater;
        private Label lblDHWAnnualConsumption;
        private Label lblDHWProfile;
        private Panel pnlDHWAnnualConsumption;
        private Label lblDHWAnnualConsumptionUnit;
        private AlsavexNumericEditor numDHWAnnualConsumption;
        /// <summary>
        /// Bound to the profile names from TsolKomProfileReader. Each name is both key and value,
        /// so SelectedValue is the profile name string itself.
        /// </summary>
        private ComboBox cmbConsumptionProfile;
        private TableLayoutPanel tlpHeating;
        private Label lblHeatingSetting;
        private AlsavexNumericEditor numHeatingSetting;
        private Panel pnlRoomTemperature;
        private Label lblRoomTemperatureUnit;
        private AlsavexNumericEditor numRoomTemperature;
        private Panel pnlHeatingLimitTemperature;
        private Label lblHeatingLimitTemperatureUnit;
        private AlsavexNumericEditor numHeatingLimitTemperature;
        private Panel pnlFloorArea;
        private Label lblFloorAreaUnit;
        private AlsavexNumericEditor numFloorArea;
        private Panel pnlStandardOutsideTemperature;
        private Label lblStandardOutsideTemperatureUnit;
        private AlsavexNumericEditor numStandardOutsideTemperature;
        private Label lblRoomTemperature;
        private Label lblNocturnalLoweringTemperature;
        private Label lblHeatingLimitTemperature;
        private Panel pnlNocturnalLoweringTemperature;
        private Label lblNocturnalLoweringTemperatureUnit;
        private AlsavexNumericEditor numNocturnalLoweringTemperature;
        private Label lblFloorArea;
        private Label lblStandardOutsideTemperature;
        private Panel pnlHeatingLoadOrDemand;
        private Label lblHeatingLoadOrDemandUnit;
        private AlsavexNumericEditor numHeatingLoadOrDemand;
        private Panel pnlNocturnalLowering;
        private RadioButton radBtnNoNocturnalLowering;
        private RadioButton radBtnYesNocturnalLowering;
        private Label lblNocturnalLowering;
        private AlsavexHourPicker hpNocturnalLoweringStart;
        private Label lblNocturnalLoweringStartTime;
        private AlsavexHourPicker hpNocturnalLoweringEnd;
        private Label lblNocturnalLoweringEndTime;
        private SplitContainer splitContainer;
        /// <summary>
        /// Section navigator. InitializeTree fills it with one node per section present, and each
        /// node's Tag carries that section's DeviceType value.
        /// </summary>
        private AlsavexTreeView treeController;
        private TableLayoutPanel tlpMain;
        private FlowLayoutPanel flpSections;
        private Panel pnlThermalConfiguration;
        private Label lblThermalConfiguration;
        private AlsavexGroupBox grpThermalConfiguration;
        private Panel pnlHeating;
        private Panel pnlHeatingLoadAndHeatingDemandInput;
        private Label lblHeatingLoadAndHeatingDemandInput;
        private Panel pnlHeatingInputSelection;
        private RadioButton radHeatingDemandInput;
        private RadioButton radHeatingLoadInput;
        private AlsavexGroupBox grpBoiler;
        private TableLayoutPanel tlpBoiler;
        private Label lblBoilerIsAbleToDeliver;
        private Label lblKindOfBoiler;
        private Panel pnlKindOfBoiler;
        private RadioButton radKindOfBoilerGasCondensingBoiler;
        private RadioButton radKindOfBoilerOilCondensingBoiler;
        private Label lblBoilerNote;
        private Label lblBoilerWarning;
        private RadioButton radKindOfBoilerWood;
        private AlsavexGroupBox grpWaermepumpe;
        private TableLayoutPanel tlpWaermepumpe;
        private Panel pnlWaermepumpeSperrzeiten;
        private RadioButton rbWaermepumpeSperrzeitenNo;
        private RadioButton rbWaermepumpeSperrzeitenYes;
        private Panel pnlNominalHeatPower;
        private Label lblNominalHeatPowerUnit;
        private AlsavexNumericEditor numNominalHeatPower;
        private Label lblNominalHeatPower;
        private Label lblWaermepumpenTyp;
        /// <summary>
        /// Bound to three formatted efficiency captions carrying the values 1, 2 and 3.
        /// SelectedValue is that int, not the number shown in the caption.
        /// </summary>
        private ComboBox cmbEffizienz;
        private Label lblWaermepumpeAnzahlSperrzeiten;
        private Label lblWaermepumpeSperrzeiten;
        /// <summary>
        /// Begin picker of the first of three begin/end pairs (hpSperrzeit1 to hpSperrzeit3). Its
        /// end picker, hpSperrzeit1Ende, is declared further down.
        /// </summary>
        private AlsavexHourPicker hpSperrzeit1Beginn;
        private Label lblSperrzeitenBeginn;
        private Label lblSperrzeitenEnde;
        private Panel pnlWaermepumpenBetriebsart;
        private RadioButton rbWaermepumpenbetriebsartPvOptimiert;
        private RadioButton rbWaermepumpenbetriebsartStandard;
        private Label lblWaermepumpeNote;
        private Label lblWaermepumpenBetriebsart;
        private AlsavexNumericEditor numAnzahlSperrzeiten;
        private Panel pnlSperrzeit2;
        private AlsavexHourPicker hpSperrzeit2Beginn;
        private AlsavexHourPicker hpSperrzeit2Ende;
        private Panel pnlSperrzeit3;
        private AlsavexHourPicker hpSperrzeit3Beginn;
        private AlsavexHourPicker hpSperrzeit3Ende;
        private AlsavexHourPicker hpSperrzeit1Ende;
        private Panel pnlNocturnalLoweringTimes;
        private Label lblNocturnalLoweringNote;
        private Label lblSperrzeitenNote;
        private Label lblHeatingNote;
        private Panel pnlNocturnalLoweringInactive;
        private Label lblNocturnalLoweringFrom;
        private Label lblNocturnalLoweringTo;
        private AlsavexHourPicker hpNocturnalLoweringInactiveFrom;
        private AlsavexHourPicker hpNocturnalLoweringInactiveTo;
        private Label lblNocturnalLoweringInactive;

        #endregion

        #region Construction

        /// <summary>
        /// Maximum tick count
        /// </summary>
        private int _tickEMaxCount;

        /// <summary>
        /// Tick counter
        /// </summary>
        private int _tickECount;

        /// <summary>
        /// Cancellation token
        /// </summary>
        private CancellationTokenSource _cancellationToken;

        /// <summary>
        /// Warning is disabled
        /// </summary>
        private bool _isWarningDisabled;

        /// <summary>
        /// Reference date
        /// </summary>
        private readonly DateTime _luckyDate;

        /// <summary>
        /// Last set id of consumption profile
        /// </summary>
        private DateTime _lastProfileConsumptionSetId;

        /// <summary>
        /// Valid range of device power
        /// </summary>
        private bool _isDevicePowerValid;


        /// <summary>
        /// Zustand, ob sich der Benutzer für Pelletsanlage mit Taupunktverlagerung entschlossen hat
        /// </summary>
        private bool _isKBPelletsMitTaupunktverlagerung;

        /// <summary>
        /// TSOL profile reader
        /// </summary>
        private TsolKomProfileReader _reader;

        /// <summary>
        /// Images of the tree
        /// </summary>
        private ImageList iThermalSystemIcons;

        /// <summary>
        /// Initialize component
        /// </summary>
        /// <param name="caption">Text der Ueberschrift</param>
        public ucThermalSystem(string caption) : base(caption)
        {
            // The field is readonly, so this constructor is the only place the reference date can
            // be assigned.
            _luckyDate = new DateTime(2021, 1, 1);
            // Kept for the page's lifetime in _reader. InitializeData lists profile names with its
            // own separate reader instance.
            _reader = new TsolKomProfileReader();

            // Must run first, because it creates every control that the following methods give
            // captions, data sources and nodes.
            InitializeComponent();
            // Captions are set after the designer layout, so the resource text replaces whatever
            // text the designer assigned.
            InitializeResources();
            // Binds the combo boxes and reads ThermalModel through ProjectController. A missing
            // project model therefore fails here, before the tree is built.
            InitializeData();
            // Reads HasHeizstab, HasWaermepumpe, HasWarmwasser and HasHeizung as they stand now.
            // Its final selection of the first node raises the tree's selection events before
            // InitializeControllers has run.
            InitializeTree();
            InitializeControllers();
        }

        /// <summary>
        /// Resources initialization
        /// </summary>
        private void InitializeResources()
        {
            // Storage tank
            lblThermalConfiguration.Text = Resources.RS_Systemauswahl;
            // Storage tank captions. The unit labels, such as lblStorageLiter, also come from
            // resources, so their text follows the resource culture too.
            grpStorageTank.Text = Resources.RS_Speicher;
            lblStorageVolume.Text = Resources.RS_Volumen;
            lblStorageLiter.Text = Resources.RS_Liter;
            lblStorageHeight.Text = Resources.RS_Hoehe;
            lblInsulationThickness.Text = Resources.RS_DickeDerDaemmung;
            lblAmbientTemperature.Text = Resources.RS_TemperaturDerSpeicherUmgebung;
            lblMaxTemperatureForBoiler.Text = Resources.RS_MaxSpeicherTemperaturDurchKessel;
            lblMaxTemperatureForHeatingElement.Text = Resources.RS_MaxSpeicherTemperaturDurchHeizstab;
            lblLegionellaSwitchOn.Text = Resources.RS_LegionellenSchaltung;
            // RS_Ja and RS_Nein label four radio pairs: legionella, heating element, nocturnal
            // lowering and heat pump periods. Changing those resources changes all four pairs.
            radLegionellaSwitchOn.Text = Resources.RS_Ja;
            radLegionellaSwitchOff.Text = Resources.RS_Nein;
            lblLegionellaTemperature.Text = Resources.RS_SpeicherTemperatur;
            lblLegionellaTime.Text = Resources.RS_Zeitpunkt;
            lblLegionellaIntervall.Text = Resources.RS_Intervall;
            grpHeatingElement.Text = Resources.RS_Heizstab;
            radHeatingElementAvailable.Text = Resources.RS_Ja;
            radHeatingElementNotAvailable.Text = Resources.RS_Nein;
            lblHeatingElementPower.Text = Resources.RS_MaximaleLeistung;
            lblHeatingElementStages.Text = Resources.RS_AnzahlStufen;

            // Domestic hot water
            grpDomesticHotWater.Text = Resources.RS_Warmwasser;
            lblDHWAnnualConsumption.Text = Resources.RS_Jahresverbrauch;
            lblDHWProfile.Text = Resources.RS_Profil;

            // Heating
            grpHeating.Text = Resources.RS_Heizung;
            lblRoomTemperature.Text = Resources.RS_Raumtemperatur;
            lblHeatingLimitTemperature.Text = Resources.RS_Heizgrenztemperatur;
            lblFloorArea.Text = Resources.RS_BeheizteFlaeche;
            lblStandardOutsideTemperature.Text = Resources.RS_Normaussentemperatur;
            // A single caption covers both input modes. The two radio buttons captioned
            // RS_Heizlast and RS_Heizbedarf choose which one is entered.
            lblHeatingLoadAndHeatingDemandInput.Text = Resources.RS_EingabeDerHeizlastOderDesHeizwaermebedarfs;
            radHeatingLoadInput.Text = Resources.RS_Heizlast;
            radHeatingDemandInput.Text = Resources.RS_Heizbedarf;

            lblNocturnalLowering.Text = Resources.RS_Nachtabsenkung;
            radBtnYesNocturnalLowering.Text = Resources.RS_Ja;
            radBtnNoNocturnalLowering.Text = Resources.RS_Nein;
            lblNocturnalLoweringTemperature.Text = Resources.RS_NachtabsenkungTemperatur;
            lblNocturnalLoweringStartTime.Text = Resources.RS_Startzeit;
            lblNocturnalLoweringEndTime.Text = Resources.RS_Ende;
            lblNocturnalLoweringInactive.Text = Resources.RS_Inaktiv;
            lblNocturnalLoweringFrom.Text = Resources.RS_Von_ZeitlicherAusgangspunkt;
            lblNocturnalLoweringTo.Text = Resources.RS_Bis;

            // Boiler
            grpBoiler.Text = Resources.RS_Kessel; 
            lblKindOfBoiler.Text = Resources.RS_ArtDesKessel;
            // The boiler kind is offered as three radio buttons: oil condensing, gas condensing,
            // and a wood entry captioned by RS_HolzPelletsHackschnitzelScheitholz.
            radKindOfBoilerOilCondensingBoiler.Text = Resources.RS_OelBrennwert;
            radKindOfBoilerGasCondensingBoiler.Text = Resources.RS_GasBrennwert;
            radKindOfBoilerWood.Text = Resources.RS_HolzPelletsHackschnitzelScheitholz;
            lblBoilerIsAbleToDeliver.Text = Resources.RS_DerKesselKannDieNotwendigeLeistungLiefern;

            // Waermepumpe
            grpWaermepumpe.Text = Resources.RS_Wärmepumpe;
            lblNominalHeatPower.Text = Resources.RS_NennHeizleistung;
            lblWaermepumpenTyp.Text = Resources.RS_Typ;
            lblWaermepumpenBetriebsart.Text = Resources.RS_Betriebsart;
            rbWaermepumpenbetriebsartStandard.Text = Resources.RS_Standard;
            rbWaermepumpenbetriebsartPvOptimiert.Text = Resources.RS_PV_optimiert;
            lblWaermepumpeSperrzeiten.Text = Resources.RS_VorgegebeneSperrzeiten;
            rbWaermepumpeSperrzeitenYes.Text = Resources.RS_Ja;
            rbWaermepumpeSperrzeitenNo.Text = Resources.RS_Nein;
            lblWaermepumpeAnzahlSperrzeiten.Text = Resources.RS_AnzahlSperrzeiten;
            lblSperrzeitenBeginn.Text = Resources.RS_Beginn;
            lblSperrzeitenEnde.Text = Resources.RS_Ende;
        }

        /// <summary>
        /// Data initialization
        /// </summary>
        private void InitializeData()
        {
            // Set for the whole binding sequence and cleared only at the end of this method.
            // Assigning a DataSource makes a combo box select its first item and raise its
            // selection-changed events, so any code reading this flag sees those setup-time
            // changes while it is true.
            _isWarningDisabled = true;

            // Thermal system types
            var items = new Dictionary<string, ThermalSystemType>
            {
                { ThermalModel.GetSystemTypeString(ThermalSystemType.HeizstabNurWarmwasser), ThermalSystemType.HeizstabNurWarmwasser },
                { ThermalModel.GetSystemTypeString(ThermalSystemType.HeizstabNurHeizung), ThermalSystemType.HeizstabNurHeizung },
                { ThermalModel.GetSystemTypeString(ThermalSystemType.HeizstabWarmwasserHeizung), ThermalSystemType.HeizstabWarmwasserHeizung },
                { ThermalModel.GetSystemTypeString(ThermalSystemType.WaermepumpeNurWarmwasser), ThermalSystemType.WaermepumpeNurWarmwasser },
                { ThermalModel.GetSystemTypeString(ThermalSystemType.WaermepumpeNurHeizung), ThermalSystemType.WaermepumpeNurHeizung },
                { ThermalModel.GetSystemTypeString(ThermalSystemType.WaermepumpeWarmwasserHeizung), ThermalSystemType.WaermepumpeWarmwasserHeizung },
            };
            // Each key is the string from GetSystemTypeString, so two types mapping to the same
            // string would make the initializer above throw ArgumentException. The BindingSource
            // exposes KeyValuePair entries, which is why DisplayMember and ValueMember name Key
            // and Value.
            cmbBoilerClass.DataSource = new BindingSource(items, null);
            cmbBoilerClass.DisplayMember = "Key";
            cmbBoilerClass.ValueMember = "Value";

            // The captions are paired with the whole numbers 1, 2, 7 and 14. They are bound the
            // same Key/Value way as the system types, so SelectedValue is one of these ints.
            var perDays = new Dictionary<string, int>
            {
                {Resources.RS_Taeglich, 1},
                {Resources.RS_Alle2Tage, 2},
                {Resources.RS_Woechentlich, 7},
                {Resources.RS_Alle2Wochen, 14}
            };
            cmbLegionellaIntervall.DataSource = new BindingSource(perDays, null);
            cmbLegionellaIntervall.DisplayMember = "Key";
            cmbLegionellaIntervall.ValueMember = "Value";

            // ToDictionary maps each profile name to itself. A duplicate name from
            // GetListOfProfileNames would throw ArgumentException, and an empty list leaves the
            // combo box with no items and a null SelectedValue.
            var profileNames = new TsolKomProfileReader().GetListOfProfileNames().ToDictionary(x => x, x => x);
            cmbConsumptionProfile.DataSource = new BindingSource(profileNames, null);
            cmbConsumptionProfile.DisplayMember = "Key";
            cmbConsumptionProfile.ValueMember = "Value";

            // Each caption is a resource format string filled with a number rendered in the
            // current culture, so the decimal separator follows the user's settings. For example,
            // 3.1 appears as "3,1" under a culture that uses a comma.
            var effiency = new Dictionary<string, int>
            {
                {string.Format(Resources.RS_NormaleEffizienz, 3.1.ToString(CultureInfo.CurrentCulture)), 1},
                {string.Format(Resources.RS_GuteEffizienz, 3.8.ToString(CultureInfo.CurrentCulture)), 2},
                {string.Format(Resources.RS_HoheEffizienz, 4.4.ToString(CultureInfo.CurrentCulture)), 3}
            };
            cmbEffizienz.DataSource = new BindingSource(effiency, null);
            cmbEffizienz.DisplayMember = "Key";
            cmbEffizienz.ValueMember = "Value";

            // Resets the pellets flag in the same setup pass, while _isWarningDisabled is still
            // true.
            InitPelletsKBumschaltung();

            _isWarningDisabled = false;
        }

        /// <summary>
        /// Pellets boiler switch: the page starts with the user not (yet) having chosen a pellets
        /// plant with dew point shift.
        /// </summary>
        private void InitPelletsKBumschaltung()
        {
            // Called from InitializeData, so a freshly constructed page always starts with the
            // flag false.
            _isKBPelletsMitTaupunktverlagerung = false;
        }

        /// <summary>
        /// Tree controller initialization
        /// </summary>
        private void InitializeTree()
        {
            // Each node's ImageKey and SelectedImageKey is its DeviceType name via ToString(). A
            // node whose key is absent from this image list shows no icon.
            treeController.ImageList = InitiImageList();
            // Clearing first means a repeated call rebuilds the tree instead of appending a second
            // set of nodes.
            treeController.Nodes.Clear();
            // Keeps the current section highlighted when focus moves from the tree to another
            // control.
            treeController.HideSelection = false;

            // The storage node is added unconditionally and first, so Nodes[0] at the end of this
            // method is never out of range.
            treeController.Nodes.Add(new TreeNode
            {
                Text = Resources.RS_Speicher,
                Tag = ThermalSection.Speicher,
                ImageKey = ThermalSection.Speicher.ToString(),
                SelectedImageKey = ThermalSection.Speicher.ToString()
            });
            // Optional sections appear only when the model reports them, always in this order:
            // heating element, heat pump, hot water, heating. For example, a model with only
            // HasWarmwasser true gives Speicher, Warmwasser, Kessel.
            if (ThermalModel.HasHeizstab)
            {
                treeController.Nodes.Add(new TreeNode
                {
                    Text = Resources.RS_Heizstab,
                    Tag = ThermalSection.Heizstab,
                    ImageKey = ThermalSection.Heizstab.ToString(),
                    SelectedImageKey = ThermalSection.Heizstab.ToString()
                });
            }
            if (ThermalModel.HasWaermepumpe)
            {
                treeController.Nodes.Add(new TreeNode
                {
                    Text = Resources.RS_Wärmepumpe,
                    Tag = ThermalSection.Waermepumpe,
                    ImageKey = ThermalSection.Waermepumpe.ToString(),
                    SelectedImageKey = ThermalSection.Waermepumpe.ToString()
                });
            }            
            if (ThermalModel.HasWarmwasser)
            {
                treeController.Nodes.Add(new TreeNode
                {
                    Text = Resources.RS_Warmwasser,
                    Tag = ThermalSection.Warmwasser,
                    ImageKey = ThermalSection.Warmwasser.ToString(),
                    SelectedImageKey = ThermalSection.Warmwasser.ToString()
                });
            }
            if (ThermalModel.HasHeizung)
            {
                treeController.Nodes.Add(new TreeNode
                {
                    Text = Resources.RS_Heizung,
                    Tag = ThermalSection.Heizung,
                    ImageKey = ThermalSection.Heizung.ToString(),
                    SelectedImageKey = ThermalSection.Heizung.ToString()
                });
            }
            // The boiler node is added unconditionally and always ends up last, after whichever
            // optional nodes were added.
            treeController.Nodes.Add(new TreeNode
            {
                Text = Resources.RS_Kessel,
                Tag = ThermalSection.Kessel,
                ImageKey = ThermalSection.Kessel.ToString(),
                SelectedImageKey = ThermalSection.Kessel.ToString()
            });

            // Start controller
            treeController.Select();            
            // Focus moves to the tree before the selection is made. Assigning SelectedNode raises
            // BeforeSelect and AfterSelect for the storage node, so the storage section is the one
            // active when the page first shows.
            treeController.SelectedNode = treeController.Nodes[0];
        }

    
        #endregion
    }
}
