using BravoMex.PV.Models.Presets;
using BravoMex.PV.Models.Restrictions;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Id für einen Bericht-Vorlagen-Eintrag
    /// </summary>
    public enum ReportConfigItemId
    {
        /// <summary>
        /// Titelseite
        /// </summary>
        [EnumIdString("Cover")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        Titelseite = 0,
        /// <summary>
        /// Übersicht
        /// </summary>
        [EnumIdString("Overview")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        Uebersicht = 1,
        /// <summary>
        /// Übersicht: 3D-Bild
        /// </summary>
        [EnumIdString("Overview_Setup_Image3D")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.ThreeD)]
        Uebersicht_3DBild = 2,
        /// <summary>
        /// Übersicht: Photovoltaik-Anlage
        /// </summary>
        [EnumIdString("Overview_Setup_PVSystem")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        Uebersicht_PVSystem = 3,
        /// <summary>
        /// Übersicht: PV-Erträge
        /// </summary>
        [EnumIdString("Overview_PVYield")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        Uebersicht_PVErtraege = 4,
        /// <summary>
        /// Übersicht: Wirtschaftlichkeit
        /// </summary>
        [EnumIdString("Overview_Profitability")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        Uebersicht_Wirtschaftlichkeit = 5,
        /// <summary>
        /// Übersicht: Fussnote Abweichungen
        /// </summary>
        [EnumIdString("Overview_FootnoteDeviations")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        Uebersicht_FussnoteAbweichungen = 6,
        /// <summary>
        /// Aufbau/Anlage
        /// </summary>
        [EnumIdString("SystemSetup")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        AufbauAnlage = 7,
        /// <summary>
        /// Aufbau/Anlage: Überblick
        /// </summary>
        [EnumIdString("SystemSetup_Overview")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        AufbauAnlage_Ueberblick = 8,
        /// <summary>
        /// Aufbau/Anlage: Modulflächen
        /// </summary>
        [EnumIdString("SystemSetup_ModuleAreas")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        AufbauAnlage_ModulFlaechen = 9,
        /// <summary>
        /// Aufbau/Anlage: Modulflächen: Daten
        /// </summary>
        [EnumIdString("SystemSetup_ModuleAreas_Data")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        AufbauAnlage_ModulFlaechen_Daten = 10,
        /// <summary>
        /// Aufbau/Anlage: Modulflächen: Bild Dachplan
        /// </summary>
        [EnumIdString("SystemSetup_ModuleAreas_ImageRoofPlan")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.RoofPlan)]
        AufbauAnlage_ModulFlaechen_BildDachplan = 11,
        /// <summary>
        /// Aufbau/Anlage: Modulflächen: Bild PhotoPlan
        /// </summary>
        [EnumIdString("SystemSetup_ModuleAreas_ImagePhotoPlan")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.PhotoPlan)]
        AufbauAnlage_ModulFlaechen_BildPhotoPlan = 12,
        /// <summary>
        /// Aufbau/Anlage: Modulflächen: Bild 3D
        /// </summary>
        [EnumIdString("SystemSetup_ModuleAreas_Image3D")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.ThreeD)]
        AufbauAnlage_ModulFlaechen_Bild3D = 13,
        /// <summary>
        /// Aufbau/Anlage: Modulflächen: Degradation
        /// </summary>
        [EnumIdString("SystemSetup_ModuleAreas_Degradation")] [ReportPresets(ReportPresetType.CustomerExtended)] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        AufbauAnlage_ModulFlaechen_Degradation = 14,
        /// <summary>
        /// Aufbau/Anlage: Modulflächen: Degradation: Wert
        /// </summary>
        [EnumIdString("SystemSetup_ModuleAreas_DegradationValue")] [ReportPresets(ReportPresetType.CustomerExtended)] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        AufbauAnlage_ModulFlaechen_DegradationWert = 15,
        /// <summary>
        /// Aufbau/Anlage: Modulflächen: Degradation: Kennlinie
        /// </summary>
        [EnumIdString("SystemSetup_ModuleAreas_DegradationCharacteristicCurve")] [ReportPresets(ReportPresetType.CustomerExtended)] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        AufbauAnlage_ModulFlaechen_DegradationKennlinie = 16,
        /// <summary>
        /// Aufbau/Anlage: Modulflächen: Verschattung
        /// </summary>
        [EnumIdString("SystemSetup_ModuleAreas_Shading")] [ReportPresets(ReportPresetType.CustomerExtended)] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.TwoD)]
        AufbauAnlage_ModulFlaechen_Verschattung = 17,
        /// <summary>
        /// Aufbau/Anlage: Horizont 3D
        /// </summary>
        [EnumIdString("SystemSetup_Horizon3D")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.ThreeD)]
        AufbauAnlage_Horizont3D = 18,
        /// <summary>
        /// Aufbau/Anlage: Wechselrichter: Verschaltung
        /// </summary>
        [EnumIdString("SystemSetup_InverterConfiguration")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        AufbauAnlage_WechselrichterVerschaltung = 19,
        /// <summary>
        /// Aufbau/Anlage: Netz
        /// </summary>
        [EnumIdString("SystemSetup_Mains")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        AufbauAnlage_Netz = 20,
        /// <summary>
        /// Aufbau/Anlage: Batterie-System
        /// </summary>
        [EnumIdString("SystemSetup_BatterySystem")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.BatterySystem)]
        AufbauAnlage_BatterieSystem = 21,
        /// <summary>
        /// Aufbau/Anlage: Elektrofahrzeug
        /// </summary>
        [EnumIdString("SystemSetup_ElectricVehicle")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.ElectricVehicle)]
        AufbauAnlage_ElekroFahrzeug = 22,
        /// <summary>
        /// Aufbau/Anlage: Offgrid
        /// </summary>
        [EnumIdString("SystemSetup_Offgrid")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.OffGrid)]
        AufbauAnlage_Offgrid = 23,
        /// <summary>
        /// Ergebnisse
        /// </summary>
        [EnumIdString("Results")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        Ergebnisse = 24,
        /// <summary>
        /// Ergebnisse: PV-System
        /// </summary>
        [EnumIdString("Results_PvSystem")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        Ergebnisse_PvSystem = 25,
        /// <summary>
        /// Ergebnisse: PV-System: Energiefluss-Grafik
        /// </summary>
        [EnumIdString("Results_PvSystem_EnergyFlowGraph")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        Ergebnisse_PvSystem_EnergieflussGrafik = 26,
        /// <summary>
        /// Ergebnisse: PV-System: Ertragsprognose
        /// </summary>
        [EnumIdString("Results_PvSystem_ProductionForecastGraph")] [ReportPresets(ReportPresetType.CustomerExtended)] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        Ergebnisse_PvSystem_Grafiken1Ertragsprognose = 27,
        /// <summary>
        /// Ergebnisse: PV-System: Nutzung der PV-Energie
        /// </summary>
        [EnumIdString("Results_PvSystem_UseOfPVEnergyGraph")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        Ergebnisse_PvSystem_Grafiken2NutzungPVEnergie = 28,
        /// <summary>
        /// Ergebnisse: PV-System: Verbrauchsdeckung
        /// </summary>
        [EnumIdString("Results_PvSystem_ConsumptionCoverageGraph")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        Ergebnisse_PvSystem_Grafiken3Verbrauchsdeckung = 29,
        /// <summary>
        /// Ergebnisse: PV-System: Gesamtverbrauchsdeckung
        /// </summary>
        [EnumIdString("Results_PvSystem_TotalConsumptionCoverageGraph")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        Ergebnisse_PvSystem_Grafiken4Gesamtverbrauch = 30,
        /// <summary>
        /// Ergebnisse: Pro Modulfläche
        /// </summary>
        [EnumIdString("Results_PerModuleArea")] [ReportPresets(ReportPresetType.CustomerExtended)] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.NoPolystring)]
        Ergebnisse_ProFlaeche = 31,
        /// <summary>
        /// Ergebnisse: EnEV
        /// </summary>
        [EnumIdString("Results_Enev")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.Enev)]
        Ergebnisse_Enev = 32,
        /// <summary>
        /// Energiebilanz
        /// </summary>
        [EnumIdString("EnergyBalance")] [ReportPresets(ReportPresetType.CustomerExtended)] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        Energiebilanz = 33,
        /// <summary>
        /// Wirtschaftlichkeit
        /// </summary>
        [EnumIdString("FinancialAnalysis")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        Wirtschaftlichkeit = 34,
        /// <summary>
        /// Wirtschaftlichkeit: Überblick
        /// </summary>
        [EnumIdString("FinancialAnalysis_Overview")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        Wirtschaftlichkeit_Ueberblick = 35,
        /// <summary>
        /// Wirtschaftlichkeit: Cash-Flow
        /// </summary>
        [EnumIdString("FinancialAnalysis_Cashflow")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.OnGrid)]
        Wirtschaftlichkeit_CashFlow = 36,
        /// <summary>
        /// Wirtschaftlichkeit: Cash-Flow: Tabelle
        /// </summary>
        [EnumIdString("FinancialAnalysis_Cashflow_Table")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        Wirtschaftlichkeit_CashFlow_Tabelle = 37,
        /// <summary>
        /// Wirtschaftlichkeit: Cash-Flow: Diagramme
        /// </summary>
        [EnumIdString("FinancialAnalysis_Cashflow_Diagrams")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        Wirtschaftlichkeit_CashFlow_Diagramme = 38,
        /// <summary>
        /// Wirtschaftlichkeit: Energiekonto
        /// </summary>
        [EnumIdString("FinancialAnalysis_EnergySupplyAccount")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.Netmetering)]
        Wirtschaftlichkeit_Energiekonto = 39,
        /// <summary>
        /// Datenblätter
        /// </summary>
        [EnumIdString("DataSheets")] [ReportPresets(ReportPresetType.CustomerExtended)] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        Datenblaetter = 40,
        /// <summary>
        /// Datenblätter: Datenblatt PV
        /// </summary>
        [EnumIdString("DataSheetPV")] [ReportPresets(ReportPresetType.CustomerExtended)] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        DatenblattPv = 41,
        /// <summary>
        /// Datenblätter: Datenblatt Wechselrichter
        /// </summary>
        [EnumIdString("DataSheetInv")] [ReportPresets(ReportPresetType.CustomerExtended)] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        DatenblattInv = 42,
        /// <summary>
        /// Datenblätter: Datenblatt Zusatz-Generator
        /// </summary>
        [EnumIdString("DataSheetBackupGenerator")] [ReportPresets(ReportPresetType.CustomerExtended)] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.BackupGenerator)]
        DatenblattZusatzGenerator = 43,
        /// <summary>
        /// Datenblätter: Datenblatt Batterie
        /// </summary>
        [EnumIdString("DataSheetBattery")] [ReportPresets(ReportPresetType.CustomerExtended)] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.Battery)]
        DatenblattBatterie = 44,
        /// <summary>
        /// Datenblätter: Datenblatt Batterie-System
        /// </summary>
        [EnumIdString("DataSheetBatterSystem")] [ReportPresets(ReportPresetType.CustomerExtended)] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.BatterySystem)]
        DatenblattBatterieSystem = 45,
        /// <summary>
        /// Datenblätter: Datenblatt Batterie-WR
        /// </summary>
        [EnumIdString("DataSheetBatteryInverter")] [ReportPresets(ReportPresetType.CustomerExtended)] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.OffGrid)]
        DatenblattBatterieWr = 46,
        /// <summary>
        /// Datenblätter: Datenblatt Elektro-Fahrzeug
        /// </summary>
        [EnumIdString("DataSheetElectricVehicle")] [ReportPresets(ReportPresetType.CustomerExtended)] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.ElectricVehicle)]
        DatenblattElektroFahrzeug = 47,
        /// <summary>
        /// Pläne
        /// </summary>
        [EnumIdString("Plans")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        Plaene = 48,
        /// <summary>
        /// Plan
        /// </summary>
        [EnumIdString("PhotoOfPhotoPlan")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.PhotoPlan)]
        Photoplan = 49,
        /// <summary>
        /// Plan
        /// </summary>
        [EnumIdString("PlanOfRoofPlan")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.RoofPlan)]
        DachplanImAnhang = 50,
        /// <summary>
        /// Schaltplan
        /// </summary>
        [EnumIdString("CircuitDiagram")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        Schaltplan = 51,
        /// <summary>
        /// Bemaßungsplan
        /// </summary>
        [EnumIdString("DimensioningPlan")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.ThreeD | ReportConfigItemSystemRestriction.DimensioningPlan)]
        Bemassungsplan = 52,
        /// <summary>
        /// Strangplan
        /// </summary>
        [EnumIdString("StringPlan")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.ThreeD | ReportConfigItemSystemRestriction.StringPlan)]
        Strangplan = 53,
        /// <summary>
        /// Kabelplan
        /// </summary>
        [EnumIdString("CablePlan")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.ThreeD | ReportConfigItemSystemRestriction.CablePlan)]
        Kabelplan = 54,

        /// <summary>
        /// Stückliste
        /// </summary>
        [EnumIdString("Partslist")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.None)]
        Stueckliste = 55,
        /// <summary>
        /// Screenshots
        /// </summary>
        [EnumIdString("Screenshots")] [ReportPresets] [ReportConfigItemSystemRestriction(ReportConfigItemSystemRestriction.ThreeD | ReportConfigItemSystemRestriction.ThreeDScreenshot)]
        Screenshots = 56
    }
}
