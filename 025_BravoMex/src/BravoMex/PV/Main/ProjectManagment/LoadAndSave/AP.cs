namespace BravoMex.PV.Main.ProjectManagment.LoadAndSave
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class PVDataBatteriesystem {
        
        private PVDataBatteriesystemBatSys[] batSysField;
        
        private WerteType companyField;
        
        private WerteType systemNameField;
        
        private WerteType anzahlBatterieSystemeField;
        
        private WerteType connectedWrOrMppIndexField;
        
        private WerteType numberOfBatteriesParallelField;
        
        private WerteType batteryVoltageField;
        
        private WerteType nominalPowerField;
        
        private WerteType maxChargeField;
        
        private WerteType maxDischargeField;
        
        private WerteType maxSocField;
        
        private WerteType minSocField;
        
        private WerteType socMinField;
        
        private WerteType socBoostStartField;
        
        private WerteType socBoostEndField;
        
        private WerteType socFloatStartField;
        
        private WerteType socFullEndField;
        
        private WerteType socEqualEndField;
        
        private WerteType dauerBoostField;
        
        private WerteType dauerFullField;
        
        private WerteType dauerEqualField;
        
        private WerteType zyklusFullField;
        
        private WerteType zyklusEqualField;
        
        private string batteryDBIdField;
        
        private PVDataBatteriesystemEffivencyPoints[] effivencyPointsField;
        
        private bool isAcKopplungField;
        
        private bool isDcKopplungGeneratorField;
        
        private bool isDcKopplungZwischenkreisField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BatSys")]
        public PVDataBatteriesystemBatSys[] BatSys {
            get {
                return this.batSysField;
            }
            set {
                this.batSysField = value;
            }
        }
        
        /// <remarks/>
        public WerteType Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        /// <remarks/>
        public WerteType SystemName {
            get {
                return this.systemNameField;
            }
            set {
                this.systemNameField = value;
            }
        }
        
        /// <remarks/>
        public WerteType AnzahlBatterieSysteme {
            get {
                return this.anzahlBatterieSystemeField;
            }
            set {
                this.anzahlBatterieSystemeField = value;
            }
        }
        
        /// <remarks/>
        public WerteType ConnectedWrOrMppIndex {
            get {
                return this.connectedWrOrMppIndexField;
            }
            set {
                this.connectedWrOrMppIndexField = value;
            }
        }
        
        /// <remarks/>
        public WerteType NumberOfBatteriesParallel {
            get {
                return this.numberOfBatteriesParallelField;
            }
            set {
                this.numberOfBatteriesParallelField = value;
            }
        }
        
        /// <remarks/>
        public WerteType BatteryVoltage {
            get {
                return this.batteryVoltageField;
            }
            set {
                this.batteryVoltageField = value;
            }
        }
        
        /// <remarks/>
        public WerteType NominalPower {
            get {
                return this.nominalPowerField;
            }
            set {
                this.nominalPowerField = value;
            }
        }
        
        /// <remarks/>
        public WerteType MaxCharge {
            get {
                return this.maxChargeField;
            }
            set {
                this.maxChargeField = value;
            }
        }
        
        /// <remarks/>
        public WerteType MaxDischarge {
            get {
                return this.maxDischargeField;
            }
            set {
                this.maxDischargeField = value;
            }
        }
        
        /// <remarks/>
        public WerteType MaxSoc {
            get {
                return this.maxSocField;
            }
            set {
                this.maxSocField = value;
            }
        }
        
        /// <remarks/>
        public WerteType MinSoc {
            get {
                return this.minSocField;
            }
            set {
                this.minSocField = value;
            }
        }
        
        /// <remarks/>
        public WerteType SocMin {
            get {
                return this.socMinField;
            }
            set {
                this.socMinField = value;
            }
        }
        
        /// <remarks/>
        public WerteType SocBoostStart {
            get {
                return this.socBoostStartField;
            }
            set {
                this.socBoostStartField = value;
            }
        }
        
        /// <remarks/>
        public WerteType SocBoostEnd {
            get {
                return this.socBoostEndField;
            }
            set {
                this.socBoostEndField = value;
            }
        }
        
        /// <remarks/>
        public WerteType SocFloatStart {
            get {
                return this.socFloatStartField;
            }
            set {
                this.socFloatStartField = value;
            }
        }
        
        /// <remarks/>
        public WerteType SocFullEnd {
            get {
                return this.socFullEndField;
            }
            set {
                this.socFullEndField = value;
            }
        }
        
        /// <remarks/>
        public WerteType SocEqualEnd {
            get {
                return this.socEqualEndField;
            }
            set {
                this.socEqualEndField = value;
            }
        }
        
        /// <remarks/>
        public WerteType DauerBoost {
            get {
                return this.dauerBoostField;
            }
            set {
                this.dauerBoostField = value;
            }
        }
        
        /// <remarks/>
        public WerteType DauerFull {
            get {
                return this.dauerFullField;
            }
            set {
                this.dauerFullField = value;
            }
        }
        
        /// <remarks/>
        public WerteType DauerEqual {
            get {
                return this.dauerEqualField;
            }
            set {
                this.dauerEqualField = value;
            }
        }
        
        /// <remarks/>
        public WerteType ZyklusFull {
            get {
                return this.zyklusFullField;
            }
            set {
                this.zyklusFullField = value;
            }
        }
        
        /// <remarks/>
        public WerteType ZyklusEqual {
            get {
                return this.zyklusEqualField;
            }
            set {
                this.zyklusEqualField = value;
            }
        }
        
        /// <remarks/>
        public string BatteryDBId {
            get {
                return this.batteryDBIdField;
            }
            set {
                this.batteryDBIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EffivencyPoints")]
        public PVDataBatteriesystemEffivencyPoints[] EffivencyPoints {
            get {
                return this.effivencyPointsField;
            }
            set {
                this.effivencyPointsField = value;
            }
        }

        /// <remarks/>
        public bool IsAcKopplung {
            get {
                return this.isAcKopplungField;
            }
            set {
                this.isAcKopplungField = value;
            }
        }
        
        /// <remarks/>
        public bool IsDcKopplungGenerator {
            get {
                return this.isDcKopplungGeneratorField;
            }
            set {
                this.isDcKopplungGeneratorField = value;
            }
        }
        
        /// <remarks/>
        public bool IsDcKopplungZwischenkreis {
            get {
                return this.isDcKopplungZwischenkreisField;
            }
            set {
                this.isDcKopplungZwischenkreisField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class PVDataBatteriesystemBatSys {
        
        private WerteType companyField;
        
        private WerteType systemNameField;
        
        private WerteType anzahlBatterieSystemeField;
        
        private WerteType connectedWrOrMppIndexField;
        
        private WerteType numberOfBatteriesParallelField;
        
        private WerteType batteryVoltageField;
        
        private WerteType nominalPowerField;
        
        private WerteType maxChargeField;
        
        private WerteType maxDischargeField;
        
        private WerteType maxSocField;
        
        private WerteType minSocField;
        
        private WerteType socMinField;
        
        private WerteType socBoostStartField;
        
        private WerteType socBoostEndField;
        
        private WerteType socFloatStartField;
        
        private WerteType socFullEndField;
        
        private WerteType socEqualEndField;
        
        private WerteType dauerBoostField;
        
        private WerteType dauerFullField;
        
        private WerteType dauerEqualField;
        
        private WerteType zyklusFullField;
        
        private WerteType zyklusEqualField;
        
        private string batteryDBIdField;
        
        private PVDataBatteriesystemBatSysEffivencyPoints[] effivencyPointsField;
        
        private bool isAcKopplungField;
        
        private bool isDcKopplungGeneratorField;
        
        private bool isDcKopplungZwischenkreisField;
        
        private string nameField;
        
        private bool timedChargeEnabledField;
        
        private WerteType timedChargeSocTargetField;
        
        private WerteType timedChargePowerField;
        
        private WerteType timedChargeNrOfPeriodsField;
        
        private WerteType timedChargeStartTime1Field;
        
        private WerteType timedChargeEndTime1Field;
        
        private WerteType timedChargeStartTime2Field;
        
        private WerteType timedChargeEndTime2Field;
        
        private WerteType timedChargeStartTime3Field;
        
        private WerteType timedChargeEndTime3Field;
        
        private bool timedDischargeEnabledField;
        
        private WerteType timedDischargeSocTargetField;
        
        private WerteType timedDischargePowerField;
        
        private WerteType timedDischargeNrOfPeriodsField;
        
        private WerteType timedDischargeStartTime1Field;
        
        private WerteType timedDischargeEndTime1Field;
        
        private WerteType timedDischargeStartTime2Field;
        
        private WerteType timedDischargeEndTime2Field;
        
        private WerteType timedDischargeStartTime3Field;
        
        private WerteType timedDischargeEndTime3Field;
        
        /// <remarks/>
        public WerteType Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        /// <remarks/>
        public WerteType SystemName {
            get {
                return this.systemNameField;
            }
            set {
                this.systemNameField = value;
            }
        }
        
        /// <remarks/>
        public WerteType AnzahlBatterieSysteme {
            get {
                return this.anzahlBatterieSystemeField;
            }
            set {
                this.anzahlBatterieSystemeField = value;
            }
        }
        
        /// <remarks/>
        public WerteType ConnectedWrOrMppIndex {
            get {
                return this.connectedWrOrMppIndexField;
            }
            set {
                this.connectedWrOrMppIndexField = value;
            }
        }
        
        /// <remarks/>
        public WerteType NumberOfBatteriesParallel {
            get {
                return this.numberOfBatteriesParallelField;
            }
            set {
                this.numberOfBatteriesParallelField = value;
            }
        }
        
        /// <remarks/>
        public WerteType BatteryVoltage {
            get {
                return this.batteryVoltageField;
            }
            set {
                this.batteryVoltageField = value;
            }
        }
        
        /// <remarks/>
        public WerteType NominalPower {
            get {
                return this.nominalPowerField;
            }
            set {
                this.nominalPowerField = value;
            }
        }
        
        /// <remarks/>
        public WerteType MaxCharge {
            get {
                return this.maxChargeField;
            }
            set {
                this.maxChargeField = value;
            }
        }
        
        /// <remarks/>
        public WerteType MaxDischarge {
            get {
                return this.maxDischargeField;
            }
            set {
                this.maxDischargeField = value;
            }
        }
        
        /// <remarks/>
        public WerteType MaxSoc {
            get {
                return this.maxSocField;
            }
            set {
                this.maxSocField = value;
            }
        }
        
        /// <remarks/>
        public WerteType MinSoc {
            get {
                return this.minSocField;
            }
            set {
                this.minSocField = value;
            }
        }
        
        /// <remarks/>
        public WerteType SocMin {
            get {
                return this.socMinField;
            }
            set {
                this.socMinField = value;
            }
        }
        
        /// <remarks/>
        public WerteType SocBoostStart {
            get {
                return this.socBoostStartField;
            }
            set {
                this.socBoostStartField = value;
            }
        }
        
        /// <remarks/>
        public WerteType SocBoostEnd {
            get {
                return this.socBoostEndField;
            }
            set {
                this.socBoostEndField = value;
            }
        }
        
        /// <remarks/>
        public WerteType SocFloatStart {
            get {
                return this.socFloatStartField;
            }
            set {
                this.socFloatStartField = value;
            }
        }
        
        /// <remarks/>
        public WerteType SocFullEnd {
            get {
                return this.socFullEndField;
            }
            set {
                this.socFullEndField = value;
            }
        }
        
        /// <remarks/>
        public WerteType SocEqualEnd {
            get {
                return this.socEqualEndField;
            }
            set {
                this.socEqualEndField = value;
            }
        }
        
        /// <remarks/>
        public WerteType DauerBoost {
            get {
                return this.dauerBoostField;
            }
            set {
                this.dauerBoostField = value;
            }
        }
        
        /// <remarks/>
        public WerteType DauerFull {
            get {
                return this.dauerFullField;
            }
            set {
                this.dauerFullField = value;
            }
        }
        
        /// <remarks/>
        public WerteType DauerEqual {
            get {
                return this.dauerEqualField;
            }
            set {
                this.dauerEqualField = value;
            }
        }
        
        /// <remarks/>
        public WerteType ZyklusFull {
            get {
                return this.zyklusFullField;
            }
            set {
                this.zyklusFullField = value;
            }
        }
        
        /// <remarks/>
        public WerteType ZyklusEqual {
            get {
                return this.zyklusEqualField;
            }
            set {
                this.zyklusEqualField = value;
            }
        }
        
        /// <remarks/>
        public string BatteryDBId {
            get {
                return this.batteryDBIdField;
            }
            set {
                this.batteryDBIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EffivencyPoints")]
        public PVDataBatteriesystemBatSysEffivencyPoints[] EffivencyPoints {
            get {
                return this.effivencyPointsField;
            }
            set {
                this.effivencyPointsField = value;
            }
        }
        
        /// <remarks/>
        public bool IsAcKopplung {
            get {
                return this.isAcKopplungField;
            }
            set {
                this.isAcKopplungField = value;
            }
        }
        
        /// <remarks/>
        public bool IsDcKopplungGenerator {
            get {
                return this.isDcKopplungGeneratorField;
            }
            set {
                this.isDcKopplungGeneratorField = value;
            }
        }
        
        /// <remarks/>
        public bool IsDcKopplungZwischenkreis {
            get {
                return this.isDcKopplungZwischenkreisField;
            }
            set {
                this.isDcKopplungZwischenkreisField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public bool TimedChargeEnabled {
            get {
                return this.timedChargeEnabledField;
            }
            set {
                this.timedChargeEnabledField = value;
            }
        }
        
        /// <remarks/>
        public WerteType TimedChargeSocTarget {
            get {
                return this.timedChargeSocTargetField;
            }
            set {
                this.timedChargeSocTargetField = value;
            }
        }
        
        /// <remarks/>
        public WerteType TimedChargePower {
            get {
                return this.timedChargePowerField;
            }
            set {
                this.timedChargePowerField = value;
            }
        }
        
        /// <remarks/>
        public WerteType TimedChargeNrOfPeriods {
            get {
                return this.timedChargeNrOfPeriodsField;
            }
            set {
                this.timedChargeNrOfPeriodsField = value;
            }
        }
        
        /// <remarks/>
        public WerteType TimedChargeStartTime1 {
            get {
                return this.timedChargeStartTime1Field;
            }
            set {
                this.timedChargeStartTime1Field = value;
            }
        }
        
        /// <remarks/>
        public WerteType TimedChargeEndTime1 {
            get {
                return this.timedChargeEndTime1Field;
            }
            set {
                this.timedChargeEndTime1Field = value;
            }
        }
        
        /// <remarks/>
        public WerteType TimedChargeStartTime2 {
            get {
                return this.timedChargeStartTime2Field;
            }
            set {
                this.timedChargeStartTime2Field = value;
            }
        }
        
        /// <remarks/>
        public WerteType TimedChargeEndTime2 {
            get {
                return this.timedChargeEndTime2Field;
            }
            set {
                this.timedChargeEndTime2Field = value;
            }
        }
        
        /// <remarks/>
        public WerteType TimedChargeStartTime3 {
            get {
                return this.timedChargeStartTime3Field;
            }
            set {
                this.timedChargeStartTime3Field = value;
            }
        }
        
        /// <remarks/>
        public WerteType TimedChargeEndTime3 {
            get {
                return this.timedChargeEndTime3Field;
            }
            set {
                this.timedChargeEndTime3Field = value;
            }
        }
        
        /// <remarks/>
        public bool TimedDischargeEnabled {
            get {
                return this.timedDischargeEnabledField;
            }
            set {
                this.timedDischargeEnabledField = value;
            }
        }
        
        /// <remarks/>
        public WerteType TimedDischargeSocTarget {
            get {
                return this.timedDischargeSocTargetField;
            }
            set {
                this.timedDischargeSocTargetField = value;
            }
        }
        
        /// <remarks/>
        public WerteType TimedDischargePower {
            get {
                return this.timedDischargePowerField;
            }
            set {
                this.timedDischargePowerField = value;
            }
        }
        
        /// <remarks/>
        public WerteType TimedDischargeNrOfPeriods {
            get {
                return this.timedDischargeNrOfPeriodsField;
            }
            set {
                this.timedDischargeNrOfPeriodsField = value;
            }
        }
        
        /// <remarks/>
        public WerteType TimedDischargeStartTime1 {
            get {
                return this.timedDischargeStartTime1Field;
            }
            set {
                this.timedDischargeStartTime1Field = value;
            }
        }
        
        /// <remarks/>
        public WerteType TimedDischargeEndTime1 {
            get {
                return this.timedDischargeEndTime1Field;
            }
            set {
                this.timedDischargeEndTime1Field = value;
            }
        }
        
        /// <remarks/>
        public WerteType TimedDischargeStartTime2 {
            get {
                return this.timedDischargeStartTime2Field;
            }
            set {
                this.timedDischargeStartTime2Field = value;
            }
        }
        
        /// <remarks/>
        public WerteType TimedDischargeEndTime2 {
            get {
                return this.timedDischargeEndTime2Field;
            }
            set {
                this.timedDischargeEndTime2Field = value;
            }
        }
        
        /// <remarks/>
        public WerteType TimedDischargeStartTime3 {
            get {
                return this.timedDischargeStartTime3Field;
            }
            set {
                this.timedDischargeStartTime3Field = value;
            }
        }
        
        /// <remarks/>
        public WerteType TimedDischargeEndTime3 {
            get {
                return this.timedDischargeEndTime3Field;
            }
            set {
                this.timedDischargeEndTime3Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class PVDataBatteriesystemBatSysEffivencyPoints {
        
        private string auslastungField;
        
        private string wirkungsgradField;

        /// <remarks/>
        public string Auslastung {
            get {
                return this.auslastungField;
            }
            set {
                this.auslastungField = value;
            }
        }
        
        /// <remarks/>
        public string Wirkungsgrad {
            get {
                return this.wirkungsgradField;
            }
            set {
                this.wirkungsgradField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class PVDataBatteriesystemEffivencyPoints {
        
        private string auslastungField;
        
        private string wirkungsgradField;

        /// <remarks/>
        public string Auslastung {
            get {
                return this.auslastungField;
            }
            set {
                this.auslastungField = value;
            }
        }
        
        /// <remarks/>
        public string Wirkungsgrad {
            get {
                return this.wirkungsgradField;
            }
            set {
                this.wirkungsgradField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class PVDataElektroAuto {
        
        private PVDataElektroAutoCar[] carField;
        
        private string eCarAndStationDBIdField;
        
        private string eCarAndStationDBHerstellerField;
        
        private string eCarAndStationDBNameField;
        
        private WerteType anzahlAutosField;
        
        private PVDataElektroAutoAvailabilityStundenwerte[] availabilityStundenwerteField;
        
        private WerteType gewuenschteReichweiteField;
        
        private WerteType chargingModeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Car")]
        public PVDataElektroAutoCar[] Car {
            get {
                return this.carField;
            }
            set {
                this.carField = value;
            }
        }
        
        /// <remarks/>
        public string ECarAndStationDBId {
            get {
                return this.eCarAndStationDBIdField;
            }
            set {
                this.eCarAndStationDBIdField = value;
            }
        }
        
        /// <remarks/>
        public string ECarAndStationDBHersteller {
            get {
                return this.eCarAndStationDBHerstellerField;
            }
            set {
                this.eCarAndStationDBHerstellerField = value;
            }
        }
        
        /// <remarks/>
        public string ECarAndStationDBName {
            get {
                return this.eCarAndStationDBNameField;
            }
            set {
                this.eCarAndStationDBNameField = value;
            }
        }
        
        /// <remarks/>
        public WerteType AnzahlAutos {
            get {
                return this.anzahlAutosField;
            }
            set {
                this.anzahlAutosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AvailabilityStundenwerte")]
        public PVDataElektroAutoAvailabilityStundenwerte[] AvailabilityStundenwerte {
            get {
                return this.availabilityStundenwerteField;
            }
            set {
                this.availabilityStundenwerteField = value;
            }
        }
        
        /// <remarks/>
        public WerteType GewuenschteReichweite {
            get {
                return this.gewuenschteReichweiteField;
            }
            set {
                this.gewuenschteReichweiteField = value;
            }
        }
        
        /// <remarks/>
        public WerteType ChargingMode {
            get {
                return this.chargingModeField;
            }
            set {
                this.chargingModeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class PVDataElektroAutoCar {
        
        private string eCarAndStationDBIdField;
        
        private WerteType eCarAndStationDBVersionField;
        
        private string eCarAndStationDBHerstellerField;
        
        private string eCarAndStationDBNameField;
        
        private WerteType anzahlAutosField;
        
        private PVDataElektroAutoCarAvailabilityStundenwerte[] availabilityStundenwerteField;
        
        private WerteType gewuenschteReichweiteField;
        
        private WerteType chargingModeField;
        
        private string nameField;
        
        private bool hasAutomatischePhasenumschaltungField;

        /// <remarks/>
        public string ECarAndStationDBId {
            get {
                return this.eCarAndStationDBIdField;
            }
            set {
                this.eCarAndStationDBIdField = value;
            }
        }
        
        /// <remarks/>
        public WerteType ECarAndStationDBVersion {
            get {
                return this.eCarAndStationDBVersionField;
            }
            set {
                this.eCarAndStationDBVersionField = value;
            }
        }
        
        /// <remarks/>
        public string ECarAndStationDBHersteller {
            get {
                return this.eCarAndStationDBHerstellerField;
            }
            set {
                this.eCarAndStationDBHerstellerField = value;
            }
        }
        
        /// <remarks/>
        public string ECarAndStationDBName {
            get {
                return this.eCarAndStationDBNameField;
            }
            set {
                this.eCarAndStationDBNameField = value;
            }
        }
        
        /// <remarks/>
        public WerteType AnzahlAutos {
            get {
                return this.anzahlAutosField;
            }
            set {
                this.anzahlAutosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AvailabilityStundenwerte")]
        public PVDataElektroAutoCarAvailabilityStundenwerte[] AvailabilityStundenwerte {
            get {
                return this.availabilityStundenwerteField;
            }
            set {
                this.availabilityStundenwerteField = value;
            }
        }
        
        /// <remarks/>
        public WerteType GewuenschteReichweite {
            get {
                return this.gewuenschteReichweiteField;
            }
            set {
                this.gewuenschteReichweiteField = value;
            }
        }
        
        /// <remarks/>
        public WerteType ChargingMode {
            get {
                return this.chargingModeField;
            }
            set {
                this.chargingModeField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public bool HasAutomatischePhasenumschaltung {
            get {
                return this.hasAutomatischePhasenumschaltungField;
            }
            set {
                this.hasAutomatischePhasenumschaltungField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class PVDataElektroAutoCarAvailabilityStundenwerte {
        
        private string availabilityField;

        /// <remarks/>
        public string Availability {
            get {
                return this.availabilityField;
            }
            set {
                this.availabilityField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class PVDataElektroAutoAvailabilityStundenwerte {
        
        private string availabilityField;

        /// <remarks/>
        public string Availability {
            get {
                return this.availabilityField;
            }
            set {
                this.availabilityField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class PVDataAllCables {
        
        private PVDataAllCablesCablesPerInverter[] cablesPerInverterField;
        
        private bool hasFeedMeterInField;
        
        private bool hasFeedMeterInOutField;
        
        private bool hasHouseConnectionField;
        
        private SecurityDevice[] securityDevices_AfterConsumerField;
        
        private SecurityDevice[] securityDevices_BeforeConsumerField;
        
        private SecurityDevice[] securityDevices_AfterFeedMeterInField;
        
        private SecurityDevice[] securityDevices_BeforeFeedMeterInOutField;
        
        private SecurityDevice[] securityDevices_AfterFeedMeterInOutField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CablesPerInverter")]
        public PVDataAllCablesCablesPerInverter[] CablesPerInverter {
            get {
                return this.cablesPerInverterField;
            }
            set {
                this.cablesPerInverterField = value;
            }
        }
        
        /// <remarks/>
        public bool HasFeedMeterIn {
            get {
                return this.hasFeedMeterInField;
            }
            set {
                this.hasFeedMeterInField = value;
            }
        }
        
        /// <remarks/>
        public bool HasFeedMeterInOut {
            get {
                return this.hasFeedMeterInOutField;
            }
            set {
                this.hasFeedMeterInOutField = value;
            }
        }
        
        /// <remarks/>
        public bool HasHouseConnection {
            get {
                return this.hasHouseConnectionField;
            }
            set {
                this.hasHouseConnectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SecurityDevices_AfterConsumer")]
        public SecurityDevice[] SecurityDevices_AfterConsumer {
            get {
                return this.securityDevices_AfterConsumerField;
            }
            set {
                this.securityDevices_AfterConsumerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SecurityDevices_BeforeConsumer")]
        public SecurityDevice[] SecurityDevices_BeforeConsumer {
            get {
                return this.securityDevices_BeforeConsumerField;
            }
            set {
                this.securityDevices_BeforeConsumerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SecurityDevices_AfterFeedMeterIn")]
        public SecurityDevice[] SecurityDevices_AfterFeedMeterIn {
            get {
                return this.securityDevices_AfterFeedMeterInField;
            }
            set {
                this.securityDevices_AfterFeedMeterInField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SecurityDevices_BeforeFeedMeterInOut")]
        public SecurityDevice[] SecurityDevices_BeforeFeedMeterInOut {
            get {
                return this.securityDevices_BeforeFeedMeterInOutField;
            }
            set {
                this.securityDevices_BeforeFeedMeterInOutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SecurityDevices_AfterFeedMeterInOut")]
        public SecurityDevice[] SecurityDevices_AfterFeedMeterInOut {
            get {
                return this.securityDevices_AfterFeedMeterInOutField;
            }
            set {
                this.securityDevices_AfterFeedMeterInOutField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class PVDataAllCablesCablesPerInverter {
        
        private WerteType crossSectionAcField;
        
        private WerteType cableLengthAcField;
        
        private string materialAcField;
        
        private SecurityDevice[] securityDevices_BeforeInverterField;
        
        private SecurityDevice[] securityDevices_AfterInverterField;
        
        private PVDataAllCablesCablesPerInverterCablesPerMppTrackers[] cablesPerMppTrackersField;

        /// <remarks/>
        public WerteType CrossSectionAc {
            get {
                return this.crossSectionAcField;
            }
            set {
                this.crossSectionAcField = value;
            }
        }
        
        /// <remarks/>
        public WerteType CableLengthAc {
            get {
                return this.cableLengthAcField;
            }
            set {
                this.cableLengthAcField = value;
            }
        }
        
        /// <remarks/>
        public string MaterialAc {
            get {
                return this.materialAcField;
            }
            set {
                this.materialAcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SecurityDevices_BeforeInverter")]
        public SecurityDevice[] SecurityDevices_BeforeInverter {
            get {
                return this.securityDevices_BeforeInverterField;
            }
            set {
                this.securityDevices_BeforeInverterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SecurityDevices_AfterInverter")]
        public SecurityDevice[] SecurityDevices_AfterInverter {
            get {
                return this.securityDevices_AfterInverterField;
            }
            set {
                this.securityDevices_AfterInverterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CablesPerMppTrackers")]
        public PVDataAllCablesCablesPerInverterCablesPerMppTrackers[] CablesPerMppTrackers {
            get {
                return this.cablesPerMppTrackersField;
            }
            set {
                this.cablesPerMppTrackersField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class PVDataAllCablesCablesPerInverterCablesPerMppTrackers {
        
        private WerteType crossSection_StringField;
        
        private WerteType crossSection_DcField;
        
        private WerteType cableLength_StringField;
        
        private WerteType cableLength_DcField;
        
        private string dcConnectionTypeField;
        
        private string material_StringField;
        
        private string material_DcField;
        
        private SecurityDevice[] securityDevices_StringField;
        
        private SecurityDevice[] securityDevices_DcField;

        /// <remarks/>
        public WerteType CrossSection_String {
            get {
                return this.crossSection_StringField;
            }
            set {
                this.crossSection_StringField = value;
            }
        }
        
        /// <remarks/>
        public WerteType CrossSection_Dc {
            get {
                return this.crossSection_DcField;
            }
            set {
                this.crossSection_DcField = value;
            }
        }
        
        /// <remarks/>
        public WerteType CableLength_String {
            get {
                return this.cableLength_StringField;
            }
            set {
                this.cableLength_StringField = value;
            }
        }
        
        /// <remarks/>
        public WerteType CableLength_Dc {
            get {
                return this.cableLength_DcField;
            }
            set {
                this.cableLength_DcField = value;
            }
        }

        /// <remarks/>
        public string DcConnectionType {
            get {
                return this.dcConnectionTypeField;
            }
            set {
                this.dcConnectionTypeField = value;
            }
        }
        
        /// <remarks/>
        public string Material_String {
            get {
                return this.material_StringField;
            }
            set {
                this.material_StringField = value;
            }
        }
        
        /// <remarks/>
        public string Material_Dc {
            get {
                return this.material_DcField;
            }
            set {
                this.material_DcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SecurityDevices_String")]
        public SecurityDevice[] SecurityDevices_String {
            get {
                return this.securityDevices_StringField;
            }
            set {
                this.securityDevices_StringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SecurityDevices_Dc")]
        public SecurityDevice[] SecurityDevices_Dc {
            get {
                return this.securityDevices_DcField;
            }
            set {
                this.securityDevices_DcField = value;
            }
        }
    }
}
