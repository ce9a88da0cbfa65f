using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System;

// Dieser Quellcode wurde automatisch generiert von xsd, Version=4.8.3928.0.


namespace BravoMex.PV.Main.ProjectManagment.LoadAndSave {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PVDataKabel
    {
        private PVDataKabelKabelObjekt[] kabelObjektField;

        private bool isGesamtverlustField;

        private WerteType gesamtverlustField;

        private WerteType netzSpannungField;

        private WerteType phasenAnzahlField;

        private object hasZaehlerField;

        [System.Xml.Serialization.XmlElementAttribute("KabelObjekt")]
        public PVDataKabelKabelObjekt[] KabelObjekt
        {
            get
            {
                return kabelObjektField;
            }
            set
            {
                kabelObjektField = value;
            }
        }

        public bool IsGesamtverlust
        {
            get
            {
                return isGesamtverlustField;
            }
            set
            {
                isGesamtverlustField = value;
            }
        }

        public WerteType Gesamtverlust
        {
            get
            {
                return gesamtverlustField;
            }
            set
            {
                gesamtverlustField = value;
            }
        }

        public WerteType NetzSpannung
        {
            get
            {
                return netzSpannungField;
            }
            set
            {
                netzSpannungField = value;
            }
        }

        public WerteType PhasenAnzahl
        {
            get
            {
                return phasenAnzahlField;
            }
            set
            {
                phasenAnzahlField = value;
            }
        }

        public object HasZaehler
        {
            get
            {
                return hasZaehlerField;
            }
            set
            {
                hasZaehlerField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PVDataKabelKabelObjekt
    {
        private WerteType querschnittACField;

        private WerteType kabellaengeACField;

        private WerteType kabelMaterialACField;

        private string leitungsschutzschalterField;

        private string fIField;

        private PVDataKabelKabelObjektMPPKabel[] mPPKabelField;

        public WerteType QuerschnittAC
        {
            get
            {
                return querschnittACField;
            }
            set
            {
                querschnittACField = value;
            }
        }

        public WerteType KabellaengeAC
        {
            get
            {
                return kabellaengeACField;
            }
            set
            {
                kabellaengeACField = value;
            }
        }

        public WerteType KabelMaterialAC
        {
            get
            {
                return kabelMaterialACField;
            }
            set
            {
                kabelMaterialACField = value;
            }
        }

        public string Leitungsschutzschalter
        {
            get
            {
                return leitungsschutzschalterField;
            }
            set
            {
                leitungsschutzschalterField = value;
            }
        }

        public string FI
        {
            get
            {
                return fIField;
            }
            set
            {
                fIField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("MPPKabel")]
        public PVDataKabelKabelObjektMPPKabel[] MPPKabel
        {
            get
            {
                return mPPKabelField;
            }
            set
            {
                mPPKabelField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PVDataKabelKabelObjektMPPKabel
    {
        private WerteType querschnittStringField;

        private WerteType querschnittDCField;

        private WerteType kabellaengeStringField;

        private WerteType kabellaengeDCField;

        private WerteType kabelMaterialDCField;

        private WerteType kabelMaterialStringField;

        private WerteType dCVerknuepfungField;

        private WerteType dCTrennerField;

        public WerteType QuerschnittString
        {
            get
            {
                return querschnittStringField;
            }
            set
            {
                querschnittStringField = value;
            }
        }

        public WerteType QuerschnittDC
        {
            get
            {
                return querschnittDCField;
            }
            set
            {
                querschnittDCField = value;
            }
        }

        public WerteType KabellaengeString
        {
            get
            {
                return kabellaengeStringField;
            }
            set
            {
                kabellaengeStringField = value;
            }
        }

        public WerteType KabellaengeDC
        {
            get
            {
                return kabellaengeDCField;
            }
            set
            {
                kabellaengeDCField = value;
            }
        }

        public WerteType KabelMaterialDC
        {
            get
            {
                return kabelMaterialDCField;
            }
            set
            {
                kabelMaterialDCField = value;
            }
        }

        public WerteType KabelMaterialString
        {
            get
            {
                return kabelMaterialStringField;
            }
            set
            {
                kabelMaterialStringField = value;
            }
        }

        public WerteType DCVerknuepfung
        {
            get
            {
                return dCVerknuepfungField;
            }
            set
            {
                dCVerknuepfungField = value;
            }
        }

        public WerteType DCTrenner
        {
            get
            {
                return dCTrennerField;
            }
            set
            {
                dCTrennerField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PVDataACNetz
    {
        private WerteType netzSpannungField;

        private WerteType phasenAnzahlField;

        private WerteType cosPhiField;

        private WerteType cO2kWhField;

        private bool istProzentualeAbregelungField;

        private bool abregelungAmWRField;

        private WerteType prozentualeAbregelungField;

        private bool isGesamtverlustField;

        private WerteType gesamtverlustField;

        private bool isClippingRelativeToInstalledDCPowerField;

        public WerteType NetzSpannung
        {
            get
            {
                return netzSpannungField;
            }
            set
            {
                netzSpannungField = value;
            }
        }

        public WerteType PhasenAnzahl
        {
            get
            {
                return phasenAnzahlField;
            }
            set
            {
                phasenAnzahlField = value;
            }
        }

        public WerteType CosPhi
        {
            get
            {
                return cosPhiField;
            }
            set
            {
                cosPhiField = value;
            }
        }

        public WerteType CO2kWh
        {
            get
            {
                return cO2kWhField;
            }
            set
            {
                cO2kWhField = value;
            }
        }

        public bool IstProzentualeAbregelung
        {
            get
            {
                return istProzentualeAbregelungField;
            }
            set
            {
                istProzentualeAbregelungField = value;
            }
        }

        public bool AbregelungAmWR
        {
            get
            {
                return abregelungAmWRField;
            }
            set
            {
                abregelungAmWRField = value;
            }
        }

        public WerteType ProzentualeAbregelung
        {
            get
            {
                return prozentualeAbregelungField;
            }
            set
            {
                prozentualeAbregelungField = value;
            }
        }

        public bool IsGesamtverlust
        {
            get
            {
                return isGesamtverlustField;
            }
            set
            {
                isGesamtverlustField = value;
            }
        }

        public WerteType Gesamtverlust
        {
            get
            {
                return gesamtverlustField;
            }
            set
            {
                gesamtverlustField = value;
            }
        }

        public bool IsClippingRelativeToInstalledDCPower
        {
            get
            {
                return isClippingRelativeToInstalledDCPowerField;
            }
            set
            {
                isClippingRelativeToInstalledDCPowerField = value;
            }
        }

        public PVDataACNetz() {
            isClippingRelativeToInstalledDCPowerField = true;
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PVDataThermalSystem
    {
        private WerteType systemTypeField;

        private WerteType storageTankDiameterField;

        private WerteType storageTankHeightField;

        private WerteType storageTankIsolationThicknessField;

        private WerteType storageTankMeanTemperatureInHeatedSideRoomsField;

        private WerteType storageTankMaxTemperatureForHeatingRodField;

        private WerteType storageTankMaxTemperatureForBoilerField;

        private bool storageTankHasHeatingConnectedField;

        private bool storageTankHasDrinkingWaterConnectedField;

        private bool storageTankHasHeatingRodSteplessPowerOutputField;

        private PVDataThermalSystemStorageTankHeatingRodPowerSteps[] storageTankHeatingRodPowerStepsField;

        private bool storageTankIsLegionellaControlActiveField;

        private WerteType storageTankLegionellaTargetTemperatureField;

        private WerteType storageTankLegionellaControlStartTimeField;

        private WerteType storageTankLegionellaControlIntervalField;

        private WerteType boilerFuelTypeField;

        private bool boilerHasLimitedHeatingPowerField;

        private WerteType boilerMaximumHeatingPowerField;

        private bool heatingUserInputHeatloadField;

        private WerteType heatingProfileTRoomNominalField;

        private WerteType heatingProfileDeltaTRoomNightField;

        private bool heatingProfileIsNightTemperatureLoweredField;

        private WerteType heatingProfileLoweredNightStartField;

        private WerteType heatingProfileLoweredNightEndField;

        private WerteType heatingProfileTHeatingThresholdField;

        private string heatingProfileTypeOfHeatingField;

        private WerteType heatingProfileAreaEffectiveField;

        private WerteType heatingProfileTAmbNominalField;

        private WerteType heatingProfileHeatingLoadAtNominalTemperatureField;

        private WerteType heatingProfileEHeatingTargetYearField;

        private WerteType heatingProfileEWarmWaterYearField;

        private WerteType heatingProfileHeatingInactiveStartField;

        private WerteType heatingProfileHeatingInactiveEndField;

        private WerteType warmWaterProfileYearlyEnergyDemandField;

        private WarmwaterProfile warmwaterProfileField;

        private WerteType heatPumpNominalPowerField;

        private WerteType heatPumpTypeField;

        private WerteType heatPumpNominalCOPField;

        private WerteType heatPumpCOP_Am7_W35Field;

        private WerteType heatPumpCOP_A10_W35Field;

        private WerteType heatPumpCOP_A7_W35Field;

        private WerteType heatPumpOperationModeField;

        private bool heatPumpHasSwitchOffField;

        private WerteType heatPumpNumberOfSwitchOffPhasesField;

        private WerteType heatPumpSwitchOff1StartField;

        private WerteType heatPumpSwitchOff1EndField;

        private WerteType heatPumpSwitchOff2StartField;

        private WerteType heatPumpSwitchOff2EndField;

        private WerteType heatPumpSwitchOff3StartField;

        private WerteType heatPumpSwitchOff3EndField;

        public WerteType SystemType
        {
            get
            {
                return systemTypeField;
            }
            set
            {
                systemTypeField = value;
            }
        }

        public WerteType StorageTankDiameter
        {
            get
            {
                return storageTankDiameterField;
            }
            set
            {
                storageTankDiameterField = value;
            }
        }

        public WerteType StorageTankHeight
        {
            get
            {
                return storageTankHeightField;
            }
            set
            {
                storageTankHeightField = value;
            }
        }

        public WerteType StorageTankIsolationThickness
        {
            get
            {
                return storageTankIsolationThicknessField;
            }
            set
            {
                storageTankIsolationThicknessField = value;
            }
        }

        public WerteType StorageTankMeanTemperatureInHeatedSideRooms
        {
            get
            {
                return storageTankMeanTemperatureInHeatedSideRoomsField;
            }
            set
            {
                storageTankMeanTemperatureInHeatedSideRoomsField = value;
            }
        }

        public WerteType StorageTankMaxTemperatureForHeatingRod
        {
            get
            {
                return storageTankMaxTemperatureForHeatingRodField;
            }
            set
            {
                storageTankMaxTemperatureForHeatingRodField = value;
            }
        }

        public WerteType StorageTankMaxTemperatureForBoiler
        {
            get
            {
                return storageTankMaxTemperatureForBoilerField;
            }
            set
            {
                storageTankMaxTemperatureForBoilerField = value;
            }
        }

        public bool StorageTankHasHeatingConnected
        {
            get
            {
                return storageTankHasHeatingConnectedField;
            }
            set
            {
                storageTankHasHeatingConnectedField = value;
            }
        }

        public bool StorageTankHasDrinkingWaterConnected
        {
            get
            {
                return storageTankHasDrinkingWaterConnectedField;
            }
            set
            {
                storageTankHasDrinkingWaterConnectedField = value;
            }
        }

        public bool StorageTankHasHeatingRodSteplessPowerOutput
        {
            get
            {
                return storageTankHasHeatingRodSteplessPowerOutputField;
            }
            set
            {
                storageTankHasHeatingRodSteplessPowerOutputField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("StorageTankHeatingRodPowerSteps")]
        public PVDataThermalSystemStorageTankHeatingRodPowerSteps[] StorageTankHeatingRodPowerSteps
        {
            get
            {
                return storageTankHeatingRodPowerStepsField;
            }
            set
            {
                storageTankHeatingRodPowerStepsField = value;
            }
        }

        public bool StorageTankIsLegionellaControlActive
        {
            get
            {
                return storageTankIsLegionellaControlActiveField;
            }
            set
            {
                storageTankIsLegionellaControlActiveField = value;
            }
        }

        public WerteType StorageTankLegionellaTargetTemperature
        {
            get
            {
                return storageTankLegionellaTargetTemperatureField;
            }
            set
            {
                storageTankLegionellaTargetTemperatureField = value;
            }
        }

        public WerteType StorageTankLegionellaControlStartTime
        {
            get
            {
                return storageTankLegionellaControlStartTimeField;
            }
            set
            {
                storageTankLegionellaControlStartTimeField = value;
            }
        }

        public WerteType StorageTankLegionellaControlInterval
        {
            get
            {
                return storageTankLegionellaControlIntervalField;
            }
            set
            {
                storageTankLegionellaControlIntervalField = value;
            }
        }

        public WerteType BoilerFuelType
        {
            get
            {
                return boilerFuelTypeField;
            }
            set
            {
                boilerFuelTypeField = value;
            }
        }

        public bool BoilerHasLimitedHeatingPower
        {
            get
            {
                return boilerHasLimitedHeatingPowerField;
            }
            set
            {
                boilerHasLimitedHeatingPowerField = value;
            }
        }

        public WerteType BoilerMaximumHeatingPower
        {
            get
            {
                return boilerMaximumHeatingPowerField;
            }
            set
            {
                boilerMaximumHeatingPowerField = value;
            }
        }

        public bool HeatingUserInputHeatload
        {
            get
            {
                return heatingUserInputHeatloadField;
            }
            set
            {
                heatingUserInputHeatloadField = value;
            }
        }

        public WerteType HeatingProfileTRoomNominal
        {
            get
            {
                return heatingProfileTRoomNominalField;
            }
            set
            {
                heatingProfileTRoomNominalField = value;
            }
        }

        public WerteType HeatingProfileDeltaTRoomNight
        {
            get
            {
                return heatingProfileDeltaTRoomNightField;
            }
            set
            {
                heatingProfileDeltaTRoomNightField = value;
            }
        }

        public bool HeatingProfileIsNightTemperatureLowered
        {
            get
            {
                return heatingProfileIsNightTemperatureLoweredField;
            }
            set
            {
                heatingProfileIsNightTemperatureLoweredField = value;
            }
        }

        public WerteType HeatingProfileLoweredNightStart
        {
            get
            {
                return heatingProfileLoweredNightStartField;
            }
            set
            {
                heatingProfileLoweredNightStartField = value;
            }
        }

        public WerteType HeatingProfileLoweredNightEnd
        {
            get
            {
                return heatingProfileLoweredNightEndField;
            }
            set
            {
                heatingProfileLoweredNightEndField = value;
            }
        }

        public WerteType HeatingProfileTHeatingThreshold
        {
            get
            {
                return heatingProfileTHeatingThresholdField;
            }
            set
            {
                heatingProfileTHeatingThresholdField = value;
            }
        }

        public string HeatingProfileTypeOfHeating
        {
            get
            {
                return heatingProfileTypeOfHeatingField;
            }
            set
            {
                heatingProfileTypeOfHeatingField = value;
            }
        }

        public WerteType HeatingProfileAreaEffective
        {
            get
            {
                return heatingProfileAreaEffectiveField;
            }
            set
            {
                heatingProfileAreaEffectiveField = value;
            }
        }

        public WerteType HeatingProfileTAmbNominal
        {
            get
            {
                return heatingProfileTAmbNominalField;
            }
            set
            {
                heatingProfileTAmbNominalField = value;
            }
        }

        public WerteType HeatingProfileHeatingLoadAtNominalTemperature
        {
            get
            {
                return heatingProfileHeatingLoadAtNominalTemperatureField;
            }
            set
            {
                heatingProfileHeatingLoadAtNominalTemperatureField = value;
            }
        }

        public WerteType HeatingProfileEHeatingTargetYear
        {
            get
            {
                return heatingProfileEHeatingTargetYearField;
            }
            set
            {
                heatingProfileEHeatingTargetYearField = value;
            }
        }

        public WerteType HeatingProfileEWarmWaterYear
        {
            get
            {
                return heatingProfileEWarmWaterYearField;
            }
            set
            {
                heatingProfileEWarmWaterYearField = value;
            }
        }

        public WerteType HeatingProfileHeatingInactiveStart
        {
            get
            {
                return heatingProfileHeatingInactiveStartField;
            }
            set
            {
                heatingProfileHeatingInactiveStartField = value;
            }
        }

        public WerteType HeatingProfileHeatingInactiveEnd
        {
            get
            {
                return heatingProfileHeatingInactiveEndField;
            }
            set
            {
                heatingProfileHeatingInactiveEndField = value;
            }
        }

        public WerteType WarmWaterProfileYearlyEnergyDemand
        {
            get
            {
                return warmWaterProfileYearlyEnergyDemandField;
            }
            set
            {
                warmWaterProfileYearlyEnergyDemandField = value;
            }
        }

        public WarmwaterProfile WarmwaterProfile
        {
            get
            {
                return warmwaterProfileField;
            }
            set
            {
                warmwaterProfileField = value;
            }
        }

        public WerteType HeatPumpNominalPower
        {
            get
            {
                return heatPumpNominalPowerField;
            }
            set
            {
                heatPumpNominalPowerField = value;
            }
        }

        public WerteType HeatPumpType
        {
            get
            {
                return heatPumpTypeField;
            }
            set
            {
                heatPumpTypeField = value;
            }
        }

        public WerteType HeatPumpNominalCOP
        {
            get
            {
                return heatPumpNominalCOPField;
            }
            set
            {
                heatPumpNominalCOPField = value;
            }
        }

        public WerteType HeatPumpCOP_Am7_W35
        {
            get
            {
                return heatPumpCOP_Am7_W35Field;
            }
            set
            {
                heatPumpCOP_Am7_W35Field = value;
            }
        }

        public WerteType HeatPumpCOP_A10_W35
        {
            get
            {
                return heatPumpCOP_A10_W35Field;
            }
            set
            {
                heatPumpCOP_A10_W35Field = value;
            }
        }

        public WerteType HeatPumpCOP_A7_W35
        {
            get
            {
                return heatPumpCOP_A7_W35Field;
            }
            set
            {
                heatPumpCOP_A7_W35Field = value;
            }
        }

        public WerteType HeatPumpOperationMode
        {
            get
            {
                return heatPumpOperationModeField;
            }
            set
            {
                heatPumpOperationModeField = value;
            }
        }

        public bool HeatPumpHasSwitchOff
        {
            get
            {
                return heatPumpHasSwitchOffField;
            }
            set
            {
                heatPumpHasSwitchOffField = value;
            }
        }

        public WerteType HeatPumpNumberOfSwitchOffPhases
        {
            get
            {
                return heatPumpNumberOfSwitchOffPhasesField;
            }
            set
            {
                heatPumpNumberOfSwitchOffPhasesField = value;
            }
        }

        public WerteType HeatPumpSwitchOff1Start
        {
            get
            {
                return heatPumpSwitchOff1StartField;
            }
            set
            {
                heatPumpSwitchOff1StartField = value;
            }
        }

        public WerteType HeatPumpSwitchOff1End
        {
            get
            {
                return heatPumpSwitchOff1EndField;
            }
            set
            {
                heatPumpSwitchOff1EndField = value;
            }
        }

        public WerteType HeatPumpSwitchOff2Start
        {
            get
            {
                return heatPumpSwitchOff2StartField;
            }
            set
            {
                heatPumpSwitchOff2StartField = value;
            }
        }

        public WerteType HeatPumpSwitchOff2End
        {
            get
            {
                return heatPumpSwitchOff2EndField;
            }
            set
            {
                heatPumpSwitchOff2EndField = value;
            }
        }

        public WerteType HeatPumpSwitchOff3Start
        {
            get
            {
                return heatPumpSwitchOff3StartField;
            }
            set
            {
                heatPumpSwitchOff3StartField = value;
            }
        }

        public WerteType HeatPumpSwitchOff3End
        {
            get
            {
                return heatPumpSwitchOff3EndField;
            }
            set
            {
                heatPumpSwitchOff3EndField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PVDataThermalSystemStorageTankHeatingRodPowerSteps
    {
        private WerteType powerField;

        public WerteType Power
        {
            get
            {
                return powerField;
            }
            set
            {
                powerField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PVDataReport
    {
        private string selectedPresetField;

        private ReportPreset[] presetsField;

        public string SelectedPreset
        {
            get
            {
                return selectedPresetField;
            }
            set
            {
                selectedPresetField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Preset", IsNullable=false)]
        public ReportPreset[] Presets
        {
            get
            {
                return presetsField;
            }
            set
            {
                presetsField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PVDataErgebnisse
    {
        private PVDataErgebnisseLastCharts lastChartsField;

        private PVDataErgebnisseDiagrammeditorForReport diagrammeditorForReportField;

        public PVDataErgebnisseLastCharts LastCharts
        {
            get
            {
                return lastChartsField;
            }
            set
            {
                lastChartsField = value;
            }
        }

        public PVDataErgebnisseDiagrammeditorForReport DiagrammeditorForReport
        {
            get
            {
                return diagrammeditorForReportField;
            }
            set
            {
                diagrammeditorForReportField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PVDataErgebnisseLastCharts
    {
        private PVDataErgebnisseLastChartsLastSelectedChartCurves[] lastSelectedChartCurvesField;

        private string chartStartField;

        private string intervalCountField;

        private string intervalField;

        [System.Xml.Serialization.XmlElementAttribute("LastSelectedChartCurves")]
        public PVDataErgebnisseLastChartsLastSelectedChartCurves[] LastSelectedChartCurves
        {
            get
            {
                return lastSelectedChartCurvesField;
            }
            set
            {
                lastSelectedChartCurvesField = value;
            }
        }

        public string ChartStart
        {
            get
            {
                return chartStartField;
            }
            set
            {
                chartStartField = value;
            }
        }

        public string IntervalCount
        {
            get
            {
                return intervalCountField;
            }
            set
            {
                intervalCountField = value;
            }
        }

        public string Interval
        {
            get
            {
                return intervalField;
            }
            set
            {
                intervalField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PVDataErgebnisseLastChartsLastSelectedChartCurves
    {
        private string curveNameField;

        private string colorField;

        public string CurveName
        {
            get
            {
                return curveNameField;
            }
            set
            {
                curveNameField = value;
            }
        }

        public string Color
        {
            get
            {
                return colorField;
            }
            set
            {
                colorField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PVDataErgebnisseDiagrammeditorForReport
    {
        private PVDataErgebnisseDiagrammeditorForReportZeitreihenListe[] zeitreihenListeField;

        private PVDataErgebnisseDiagrammeditorForReportCarpetplotListe[] carpetplotListeField;

        private PVDataErgebnisseDiagrammeditorForReportKennlinienliste[] kennlinienlisteField;

        [System.Xml.Serialization.XmlElementAttribute("ZeitreihenListe")]
        public PVDataErgebnisseDiagrammeditorForReportZeitreihenListe[] ZeitreihenListe
        {
            get
            {
                return zeitreihenListeField;
            }
            set
            {
                zeitreihenListeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CarpetplotListe")]
        public PVDataErgebnisseDiagrammeditorForReportCarpetplotListe[] CarpetplotListe
        {
            get
            {
                return carpetplotListeField;
            }
            set
            {
                carpetplotListeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Kennlinienliste")]
        public PVDataErgebnisseDiagrammeditorForReportKennlinienliste[] Kennlinienliste
        {
            get
            {
                return kennlinienlisteField;
            }
            set
            {
                kennlinienlisteField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PVDataErgebnisseDiagrammeditorForReportZeitreihenListe
    {
        private System.DateTime vonField;

        private System.DateTime bisField;

        private string idField;

        private PVDataErgebnisseDiagrammeditorForReportZeitreihenListeCurveIds[] curveIdsField;

        private string beschriftungField;

        public System.DateTime Von
        {
            get
            {
                return vonField;
            }
            set
            {
                vonField = value;
            }
        }

        public System.DateTime Bis
        {
            get
            {
                return bisField;
            }
            set
            {
                bisField = value;
            }
        }

        public string Id
        {
            get
            {
                return idField;
            }
            set
            {
                idField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CurveIds")]
        public PVDataErgebnisseDiagrammeditorForReportZeitreihenListeCurveIds[] CurveIds
        {
            get
            {
                return curveIdsField;
            }
            set
            {
                curveIdsField = value;
            }
        }

        public string Beschriftung
        {
            get
            {
                return beschriftungField;
            }
            set
            {
                beschriftungField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PVDataErgebnisseDiagrammeditorForReportZeitreihenListeCurveIds
    {
        private string keyField;

        private string colorField;

        public string Key
        {
            get
            {
                return keyField;
            }
            set
            {
                keyField = value;
            }
        }

        public string Color
        {
            get
            {
                return colorField;
            }
            set
            {
                colorField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PVDataErgebnisseDiagrammeditorForReportCarpetplotListe
    {
        private System.DateTime vonField;

        private System.DateTime bisField;

        private string idField;

        private string curveIdField;

        private string beschriftungField;

        public System.DateTime Von
        {
            get
            {
                return vonField;
            }
            set
            {
                vonField = value;
            }
        }

        public System.DateTime Bis
        {
            get
            {
                return bisField;
            }
            set
            {
                bisField = value;
            }
        }

        public string Id
        {
            get
            {
                return idField;
            }
            set
            {
                idField = value;
            }
        }

        public string CurveId
        {
            get
            {
                return curveIdField;
            }
            set
            {
                curveIdField = value;
            }
        }

        public string Beschriftung
        {
            get
            {
                return beschriftungField;
            }
            set
            {
                beschriftungField = value;
            }
        }
    }
}
