/*
 * Identifies each section a report can contain, in declaration order: cover, overview, system
 * setup, results, energy balance, financial analysis, data sheets and plans. Values are implicit,
 * so Titelseite is zero and each later member adds one, while the EnumIdString text stays fixed
 * when members move. Most member names and id strings join parent and child with underscores. Each
 * member's ReportContentItemSettings attribute can name a ReportDocumentConfigType, Restrictions
 * bits from ReportContentItemSystemRestriction, and ReportContentItemFlags bits.
 */
using System;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.Models
{
    public enum ReportContentItemId
    {
        /// <summary>
        /// Titelseite is value zero, so default(ReportContentItemId) lands here; it sets only the
        /// NoHeading flag.
        /// </summary>
        [ReportContentItemSettings(Flags = ReportContentItemFlags.NoHeading)]
        [EnumIdString("Cover")]
        Titelseite,

        /// <summary>
        /// The attribute order differs from the item above but carries no meaning in C#; this bare
        /// settings attribute names no config type, restriction or flag.
        /// </summary>
        [EnumIdString("Overview")]
        [ReportContentItemSettings]
        Uebersicht,
        /// <summary>
        /// Tied to the ThreeD restriction (bit value 2) and flagged NoHeading (bit value 1).
        /// </summary>
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.ThreeD,
                Flags = ReportContentItemFlags.NoHeading)]
        [EnumIdString("Overview_Setup_Image3D")]
        Uebersicht_3DBild,
        [EnumIdString("Overview_Setup_PVSystem")]
        [ReportContentItemSettings]
        Uebersicht_PVSystem,
        [EnumIdString("Overview_PVYield")]
        [ReportContentItemSettings]
        Uebersicht_PVErtraege,
        [EnumIdString("Overview_ThermalSystem")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.ThermalSystem)]
        Uebersicht_ThermischesSystem,
        [EnumIdString("Overview_Profitability")]
        [ReportContentItemSettings]
        Uebersicht_Wirtschaftlichkeit,
        /// <summary>
        /// Two flags combine here: NoHeading (1) | NotVisibleInOptions (2) gives 3.
        /// </summary>
        [EnumIdString("Overview_FootnoteDeviations")]
        [ReportContentItemSettings(Flags = ReportContentItemFlags.NoHeading |
            ReportContentItemFlags.NotVisibleInOptions)]
        Uebersicht_FussnoteAbweichungen,

        /// <summary>
        /// AufbauAnlage is value 8; the members through AufbauAnlage_Offgrid at 30 share its name
        /// prefix, and their id strings start with SystemSetup.
        /// </summary>
        [EnumIdString("SystemSetup")]
        [ReportContentItemSettings]
        AufbauAnlage,
        [EnumIdString("SystemSetup_Overview")]
        [ReportContentItemSettings]
        AufbauAnlage_Ueberblick,
        /// <summary>
        /// NoHeading (1) | IsParentItemThatContainsDataItself (4) gives 5; the next member extends
        /// this id string with _StartOfOperation.
        /// </summary>
        [EnumIdString("SystemSetup_Overview_SystemData")]
        [ReportContentItemSettings(Flags = ReportContentItemFlags.NoHeading |
            ReportContentItemFlags.IsParentItemThatContainsDataItself)]
        AufbauAnlage_Ueberblick_Anlagendaten,
        /// <summary>
        /// The positional argument sets CustomerExtended, which is ReportDocumentConfigType value
        /// 1, alongside the named Flags.
        /// </summary>
        [EnumIdString("SystemSetup_Overview_SystemData_StartOfOperation")]
        [ReportContentItemSettings(ReportDocumentConfigType.CustomerExtended, Flags = ReportContentItemFlags.NoHeading)]
        AufbauAnlage_Ueberblick_Anlagendaten_Inbetriebnahme,
        [EnumIdString("SystemSetup_Overview_ClimateData")]
        [ReportContentItemSettings(Flags = ReportContentItemFlags.NoHeading)]
        AufbauAnlage_Ueberblick_Klimadaten,
        /// <summary>
        /// Uses the same flag value 5 as the system-data item, plus the Consumption restriction,
        /// bit 1 &lt;&lt; 17 = 131072.
        /// </summary>
        [EnumIdString("SystemSetup_Overview_Consumption")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.Consumption,
            Flags = ReportContentItemFlags.NoHeading | ReportContentItemFlags.IsParentItemThatContainsDataItself)]
        AufbauAnlage_Ueberblick_Verbrauch,
        /// <summary>
        /// The child states the Consumption restriction itself rather than leaving Restrictions
        /// unset.
        /// </summary>
        [EnumIdString("SystemSetup_Overview_Consumption_ConsumptionChart")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.Consumption,
            Flags = ReportContentItemFlags.NoHeading)]
        AufbauAnlage_Ueberblick_Verbrauch_Verbrauchsgrafik,
        [EnumIdString("SystemSetup_ModuleAreas")]
        [ReportContentItemSettings]
        AufbauAnlage_ModulFlaechen,
        [EnumIdString("SystemSetup_ModuleAreas_Data")]
        [ReportContentItemSettings(Flags = ReportContentItemFlags.NoHeading)]
        AufbauAnlage_ModulFlaechen_Daten,
        /// <summary>
        /// The three image items each carry a different restriction: RoofPlan (4), PhotoPlan (8)
        /// and ThreeD (2).
        /// </summary>
        [EnumIdString("SystemSetup_ModuleAreas_ImageRoofPlan")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.RoofPlan,
            Flags = ReportContentItemFlags.NoHeading)]
        AufbauAnlage_ModulFlaechen_BildDachplan,
        [EnumIdString("SystemSetup_ModuleAreas_ImagePhotoPlan")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.PhotoPlan,
            Flags = ReportContentItemFlags.NoHeading)]
        AufbauAnlage_ModulFlaechen_BildPhotoPlan,
        [EnumIdString("SystemSetup_ModuleAreas_Image3D")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.ThreeD,
            Flags = ReportContentItemFlags.NoHeading)]
        AufbauAnlage_ModulFlaechen_Bild3D,
        /// <summary>
        /// The degradation items through DegradationKennlinie all set CustomerExtended
        /// positionally, together with NoHeading.
        /// </summary>
        [EnumIdString("SystemSetup_ModuleAreas_Degradation")]
        [ReportContentItemSettings(ReportDocumentConfigType.CustomerExtended, Flags = ReportContentItemFlags.NoHeading)]
        AufbauAnlage_ModulFlaechen_Degradation,
        [EnumIdString("SystemSetup_ModuleAreas_DegradationValue")]
        [ReportContentItemSettings(ReportDocumentConfigType.CustomerExtended, Flags = ReportContentItemFlags.NoHeading)]
        AufbauAnlage_ModulFlaechen_DegradationWert,
        [EnumIdString("SystemSetup_ModuleAreas_DegradationCharacteristicCurve")]
        [ReportContentItemSettings(ReportDocumentConfigType.CustomerExtended, Flags = ReportContentItemFlags.NoHeading)]
        AufbauAnlage_ModulFlaechen_DegradationKennlinie,
        /// <summary>
        /// Combines all three settings: CustomerExtended, the TwoD restriction (1) and NoHeading.
        /// </summary>
        [EnumIdString("SystemSetup_ModuleAreas_Shading")]
        [ReportContentItemSettings(ReportDocumentConfigType.CustomerExtended, Restrictions = ReportContentItemSystemRestriction.TwoD,
            Flags = ReportContentItemFlags.NoHeading)]
        AufbauAnlage_ModulFlaechen_Verschattung,
        /// <summary>
        /// Tied to ThreeD only and sets no flags, unlike the earlier ThreeD items, which set
        /// NoHeading.
        /// </summary>
        [EnumIdString("SystemSetup_Horizon3D")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.ThreeD)]
        AufbauAnlage_Horizont3D,
        /// <summary>
        /// The inverter and mains items use the bare attribute, as section parents such as
        /// AufbauAnlage do.
        /// </summary>
        [EnumIdString("SystemSetup_InverterConfiguration")]
        [ReportContentItemSettings]
        AufbauAnlage_WechselrichterVerschaltung,
        [EnumIdString("SystemSetup_Mains")]
        [ReportContentItemSettings]
        AufbauAnlage_Netz,
        [EnumIdString("SystemSetup_ThermalSystem")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.ThermalSystem)]
        AufbauAnlage_ThermischesSystem,
        /// <summary>
        /// The BatterySystem restriction is bit 1 &lt;&lt; 11 = 2048, separate from Battery at 1
        /// &lt;&lt; 8 = 256, which the battery data sheet uses.
        /// </summary>
        [EnumIdString("SystemSetup_BatterySystem")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.BatterySystem)]
        AufbauAnlage_BatterieSystem,
        [EnumIdString("SystemSetup_ElectricVehicle")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.ElectricVehicle)]
        AufbauAnlage_ElekroFahrzeug,
        /// <summary>
        /// Offgrid is value 30 and closes the SystemSetup block before Ergebnisse at 31.
        /// </summary>
        [EnumIdString("SystemSetup_Offgrid")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.OffGrid)]
        AufbauAnlage_Offgrid,

        [EnumIdString("Results")]
        [ReportContentItemSettings]
        Ergebnisse,
        /// <summary>
        /// Only the parent flag (4) is set, without NoHeading, unlike
        /// AufbauAnlage_Ueberblick_Anlagendaten, which sets both.
        /// </summary>
        [EnumIdString("Results_PvSystem")]
        [ReportContentItemSettings(
             Flags = ReportContentItemFlags.IsParentItemThatContainsDataItself)]
        Ergebnisse_PvSystem,
        [EnumIdString("Results_PvSystem_EnergyFlowGraph")]
        [ReportContentItemSettings(
             Flags = ReportContentItemFlags.NoHeading)]
        Ergebnisse_PvSystem_EnergieflussGrafik,
        /// <summary>
        /// Forecast graph: CustomerExtended plus NoHeading; the numbered Grafiken names run from 1
        /// to 5 in declaration order, as values 34 to 38.
        /// </summary>
        [EnumIdString("Results_PvSystem_ProductionForecastGraph")]
        [ReportContentItemSettings(ReportDocumentConfigType.CustomerExtended,
              Flags = ReportContentItemFlags.NoHeading)]
        Ergebnisse_PvSystem_Grafiken1Ertragsprognose,
        /// <summary>
        /// Graphs 2 to 4 share the Consumption restriction with NoHeading; graph 5 uses
        /// ThermalSystem instead.
        /// </summary>
        [EnumIdString("Results_PvSystem_UseOfPVEnergyGraph")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.Consumption,
             Flags = ReportContentItemFlags.NoHeading)]
        Ergebnisse_PvSystem_Grafiken2NutzungPVEnergie,
        [EnumIdString("Results_PvSystem_ConsumptionCoverageGraph")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.Consumption,
             Flags = ReportContentItemFlags.NoHeading)]
        Ergebnisse_PvSystem_Grafiken3Verbrauchsdeckung,
        [EnumIdString("Results_PvSystem_TotalConsumptionCoverageGraph")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.Consumption,
             Flags = ReportContentItemFlags.NoHeading)]
        Ergebnisse_PvSystem_Grafiken4Gesamtverbrauch,
        [EnumIdString("Results_PvSystem_ThermalSystemGraph")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.ThermalSystem,
             Flags = ReportContentItemFlags.NoHeading)]
        Ergebnisse_PvSystem_Grafiken5ThermischesSystem,
        /// <summary>
        /// Tied to HasResultDiagramsOfDiagramEditor (1 &lt;&lt; 19 = 524288) and sets no flag.
        /// </summary>
        [EnumIdString("Results_PvSystem_GraphsFromDiagramEditor")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.HasResultDiagramsOfDiagramEditor)]
        Ergebnisse_PvSystem_GrafikenAusDiagrammeditor,
        /// <summary>
        /// Restricted to NoPolystring, bit 1 &lt;&lt; 16 = 65536, and given the CustomerExtended
        /// config type.
        /// </summary>
        [EnumIdString("Results_PerModuleArea")]
        [ReportContentItemSettings(ReportDocumentConfigType.CustomerExtended, Restrictions = ReportContentItemSystemRestriction.NoPolystring)]
        Ergebnisse_ProFlaeche,
        [EnumIdString("Results_Enev")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.Enev)]
        Ergebnisse_Enev,

        /// <summary>
        /// Energiebilanz has no members prefixed by its name and sets only the CustomerExtended
        /// config type.
        /// </summary>
        [EnumIdString("EnergyBalance")]
        [ReportContentItemSettings(ReportDocumentConfigType.CustomerExtended)]
        Energiebilanz,

        [EnumIdString("FinancialAnalysis")]
        [ReportContentItemSettings]
        Wirtschaftlichkeit,
        [EnumIdString("FinancialAnalysis_Overview")]
        [ReportContentItemSettings]
        Wirtschaftlichkeit_Ueberblick,
        /// <summary>
        /// OnGrid (32) with ForcePageBreakBeforeHeading (8); its Tabelle and Diagramme children set
        /// only NoHeading and no restriction.
        /// </summary>
        [EnumIdString("FinancialAnalysis_Cashflow")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.OnGrid,
                                   Flags = ReportContentItemFlags.ForcePageBreakBeforeHeading)]
        Wirtschaftlichkeit_CashFlow,
        [EnumIdString("FinancialAnalysis_Cashflow_Table")]
        [ReportContentItemSettings(Flags = ReportContentItemFlags.NoHeading)]
        Wirtschaftlichkeit_CashFlow_Tabelle,
        [EnumIdString("FinancialAnalysis_Cashflow_Diagrams")]
        [ReportContentItemSettings(Flags = ReportContentItemFlags.NoHeading)]
        Wirtschaftlichkeit_CashFlow_Diagramme,
        /// <summary>
        /// Restricted to Netmetering, bit 1 &lt;&lt; 10 = 1024.
        /// </summary>
        [EnumIdString("FinancialAnalysis_EnergySupplyAccount")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.Netmetering)]
        Wirtschaftlichkeit_Energiekonto,

        /// <summary>
        /// From here on, member names and id strings drop the parent prefix, since DatenblattPv
        /// uses DataSheetPV, so the underscore naming does not mark these as children of
        /// Datenblaetter.
        /// </summary>
        [EnumIdString("DataSheets")]
        [ReportContentItemSettings(ReportDocumentConfigType.CustomerExtended)]
        Datenblaetter,
        [EnumIdString("DataSheetPV")]
        [ReportContentItemSettings(ReportDocumentConfigType.CustomerExtended)]
        DatenblattPv,
        [EnumIdString("DataSheetInv")]
        [ReportContentItemSettings(ReportDocumentConfigType.CustomerExtended)]
        DatenblattInv,
        /// <summary>
        /// Every data sheet after DatenblattInv pairs CustomerExtended with one restriction for its
        /// component.
        /// </summary>
        [EnumIdString("DataSheetPowerOptimizer")]
        [ReportContentItemSettings(ReportDocumentConfigType.CustomerExtended, Restrictions = ReportContentItemSystemRestriction.HasPowerOptimizer)]
        DatenblattLeistungsoptimierer,
        [EnumIdString("DataSheetBackupGenerator")]
        [ReportContentItemSettings(ReportDocumentConfigType.CustomerExtended, Restrictions = ReportContentItemSystemRestriction.BackupGenerator)]
        DatenblattZusatzGenerator,
        [EnumIdString("DataSheetBattery")]
        [ReportContentItemSettings(ReportDocumentConfigType.CustomerExtended, Restrictions = ReportContentItemSystemRestriction.Battery)]
        DatenblattBatterie,
        [EnumIdString("DataSheetBatterSystem")]
        [ReportContentItemSettings(ReportDocumentConfigType.CustomerExtended, Restrictions = ReportContentItemSystemRestriction.BatterySystem)]
        DatenblattBatterieSystem,
        /// <summary>
        /// The battery inverter sheet is tied to OffGrid (16) rather than to a battery bit.
        /// </summary>
        [EnumIdString("DataSheetBatteryInverter")]
        [ReportContentItemSettings(ReportDocumentConfigType.CustomerExtended, Restrictions = ReportContentItemSystemRestriction.OffGrid)]
        DatenblattBatterieWr,
        [EnumIdString("DataSheetElectricVehicle")]
        [ReportContentItemSettings(ReportDocumentConfigType.CustomerExtended, Restrictions = ReportContentItemSystemRestriction.ElectricVehicle)]
        DatenblattElektroFahrzeug,

        /// <summary>
        /// Plaene starts the last group at value 58; like the data sheets, its members carry no
        /// shared prefix.
        /// </summary>
        [EnumIdString("Plans")]
        [ReportContentItemSettings]
        Plaene,
        [EnumIdString("PhotoOfPhotoPlan")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.PhotoPlan)]
        Photoplan,
        [EnumIdString("PlanOfRoofPlan")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.RoofPlan)]
        DachplanImAnhang,
        [EnumIdString("CircuitDiagram")]
        [ReportContentItemSettings]
        Schaltplan,
        /// <summary>
        /// Sets two restriction bits at once: ThreeD (2) | HasOverviewPlan (1 &lt;&lt; 22 =
        /// 4194304) gives 4194306.
        /// </summary>
        [EnumIdString("OverviewPlan")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.ThreeD | ReportContentItemSystemRestriction.HasOverviewPlan)]
        Uebersichtsplan,
        /// <summary>
        /// Follows the overview plan's pattern: ThreeD (2) | HasDimensioningPlan (8192) gives 8194.
        /// </summary>
        [EnumIdString("DimensioningPlan")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.ThreeD | ReportContentItemSystemRestriction.HasDimensioningPlan)]
        Bemassungsplan,
        /// <summary>
        /// ThreeD (2) | HasStringPlan (16384) gives 16386.
        /// </summary>
        [EnumIdString("StringPlan")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.ThreeD | ReportContentItemSystemRestriction.HasStringPlan)]
        Strangplan,
        /// <summary>
        /// ThreeD (2) | HasCablePlan (32768) gives 32770.
        /// </summary>
        [EnumIdString("CablePlan")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.ThreeD | ReportContentItemSystemRestriction.HasCablePlan)]
        Kabelplan,
        [EnumIdString("Partslist")]
        [ReportContentItemSettings]
        Stueckliste,
        /// <summary>
        /// ThreeD (2) | HasThreeDScreenshots (4096) gives 4098.
        /// </summary>
        [EnumIdString("Screenshots")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.ThreeD | ReportContentItemSystemRestriction.HasThreeDScreenshots)]
        Screenshots,
        /// <summary>
        /// WeitereAbbildungen is the last member, at value 68; appending new items after it keeps
        /// every earlier number unchanged.
        /// </summary>
        [EnumIdString("FurtherPictures")]
        [ReportContentItemSettings(Restrictions = ReportContentItemSystemRestriction.HasFurtherPictures)]
        WeitereAbbildungen
    }
}
