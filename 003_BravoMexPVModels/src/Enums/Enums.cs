/*
 * Declares the enumerations the PV models share for product and tariff kinds, feed-in concepts,
 * battery chemistries, charging, cell types, system types, map providers and coordinate systems,
 * along with enums marked obsolete or deprecated. Most members carry a Display attribute whose
 * Name is a key into the Resources class, so a UI that reads the attribute shows a localized label
 * rather than the member name. MapProviderType points to EpsgCode through EpsgCodeSettings, which
 * ties each attributed provider to a coordinate system. Most members are numbered explicitly, so
 * renumbering one changes the meaning of any integer already stored for it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models.Enums
{
    /// <summary>
    /// The hundreds digit groups the kinds: 1xx products, 2xx tariffs, 3xx companies. Each product
    /// code is 100 plus the obsolete ProductType value (Inverter: 6 → 106), and each tariff code is
    /// 201 plus the obsolete TariffType value (Demand: 2 → 203).
    /// </summary>
    public enum DbEntryType
    {
        //Produktkategorien
        [Display(Name = "RS_Batterie", ResourceType = typeof(Resources))]
        Battery = 101,

        [Display(Name = "RS_Batteriesystem", ResourceType = typeof(Resources))]
        BatterySystemGridConnected = 102, // Verwendung für Batteriesysteme. Frueher gab die Zahl 2 vergeben

        [Display(Name = "RS_Batteriewechselrichter", ResourceType = typeof(Resources))]
        BatteryInverterStandAlone = 103, // Provisorisch	Verwendung für Insel-Batteriewechselrichter

        [Display(Name = "RS_ElektroAuto", ResourceType = typeof(Resources))]
        ElectricVehicle = 104,

        [Display(Name = "RS_Zusatzgenerator", ResourceType = typeof(Resources))]
        Generator = 105,

        [Display(Name = "RS_Wechselrichter", ResourceType = typeof(Resources))]
        Inverter = 106,

        [Display(Name = "RS_Poweroptimizer", ResourceType = typeof(Resources))]
        PowerOptimizer = 107,

        [Display(Name = "RS_PVModul", ResourceType = typeof(Resources))]
        PvModule = 108,

        //-----------------------------------------------

        [Display(Name = "RS_Einspeisetarif", ResourceType = typeof(Resources))]
        ProductionTariff = 201,

        [Display(Name = "RS_NetMeteringTariff", ResourceType = typeof(Resources))]
        NetMeteringTariff = 202,

        [Display(Name = "RS_Bezugstarif", ResourceType = typeof(Resources))]
        DemandTariff = 203,

        //-----------------------------------------------

        [Display(Name = "RS_Unternehmen", ResourceType = typeof(Resources))]
        Company = 301,
    }

    /// <summary>
    /// Its Display keys are the plural forms, while DbEntryType uses the singular ones for the same
    /// products (RS_Batterien here, RS_Batterie there).
    /// </summary>
    [Obsolete("Use DbEntryType instead")]
    public enum ProductType
    {
        [Display(Name = "RS_Batterien", ResourceType = typeof(Resources))]
        Batteries = 1,

        [Display(Name = "RS_Batteriesysteme", ResourceType = typeof(Resources))]
        BatterySystemsGridConnected = 2,

        [Display(Name = "RS_BatterieWRplural", ResourceType = typeof(Resources))]
        BatteryInverterStandAlone = 3,

        [Display(Name = "RS_ElektroAutos", ResourceType = typeof(Resources))]
        ElectricVehicles = 4,

        [Display(Name = "RS_Zusatzgeneratoren", ResourceType = typeof(Resources))]
        Generators = 5,

        [Display(Name = "RS_WechselrichterPlural", ResourceType = typeof(Resources))]
        Inverter = 6,

        [Display(Name = "RS_Poweroptimizers", ResourceType = typeof(Resources))]
        PowerOptimizer = 7,

        [Display(Name = "RS_PVModule", ResourceType = typeof(Resources))]
        PvModules = 8,
    }

    /// <summary>
    /// Uses the same three Display keys as the tariff members of DbEntryType, so both show the same
    /// labels, and only the numbers differ (Production is 0 here, ProductionTariff is 201 there).
    /// </summary>
    [Obsolete("Use DbEntryType instead")]
    public enum TariffType
    {
        [Display(Name = "RS_Einspeisetarif", ResourceType = typeof(Resources))]
        Production = 0,

        [Display(Name = "RS_NetMeteringTariff", ResourceType = typeof(Resources))]
        NetMetering = 1,

        [Display(Name = "RS_Bezugstarif", ResourceType = typeof(Resources))]
        Demand = 2,
    }

    /// <summary>
    /// WICHTIG !!!! geaendert von alter Name tarifModell zu tarifKonzept
    /// </summary>
    public enum Einspeisekonzept
    {
        /// <summary>
        /// Values 0 to 3 are the concepts themselves. NoData (4) and NotSpecified (5) both carry
        /// the RS_Keine label, so a list of display names shows them alike and only their values
        /// tell them apart.
        /// </summary>
        [Display(Name = "RS_Volleinspeisung", ResourceType = typeof(Resources))]
        Volleinspeisung = 0,

        [Display(Name = "RS_Ueberschusseinspeisung", ResourceType = typeof(Resources))]
        Ueberschusseinspeisung = 1,

        [Display(Name = "RS_NetMetering", ResourceType = typeof(Resources))]
        NetMetering = 2,

        [Display(Name = "RS_Netzautark", ResourceType = typeof(Resources))]
        Offgrid = 3,

        // No concept stored in the project, and none chosen yet for a system with consumption.
        [Display(Name = "RS_Keine", ResourceType = typeof(Resources))]
        NoData = 4,

        [Display(Name = "RS_Keine", ResourceType = typeof(Resources))]
        NotSpecified = 5,
    }

    /// <summary>
    /// Typ des Solarstromspeichers  
    /// </summary>
    public enum BatteryType
    {
        //Blei-Saeure
        [Display(Name = "RS_BleiSaeure_RS_Geschlossen", ResourceType = typeof(Resources))]
        LeadAcidVentedType = 101,

        /// <summary>
        /// The hundreds digit marks the chemistry family: 1xx lead-acid (LeadAcidVentedType above
        /// is 101), 2xx lithium-ion, 3xx saltwater, and 4xx the two lithium members at the end.
        /// </summary>
        [Display(Name = "RS_BleiSaeure_RS_Verschlossen_Gel", ResourceType = typeof(Resources))]
        LeadAcidEnclosedGel = 102,

        [Display(Name = "RS_BleiSaeure_RS_Verschlossen_AGM", ResourceType = typeof(Resources))]
        LeadAcidEnclosedAGM = 103,

        //Lithium-Ionen
        [Display(Name = "RS_LithiumEisenPhosphat", ResourceType = typeof(Resources))]
        LithiumIonsLithiumIronPhosphate = 201,

        [Display(Name = "RS_LithiumNickelOxid", ResourceType = typeof(Resources))]
        LithiumIonsLithiumNickelOxide = 202,

        [Display(Name = "RS_LithiumNickelCobaltOxid", ResourceType = typeof(Resources))]
        LithiumIonsLithiumNickelCobaltOxide = 203,

        [Display(Name = "RS_LithiumTitanat", ResourceType = typeof(Resources))]
        LithiumIonsLithiumTitanate = 204,

        [Display(Name = "RS_LithiumNickelCobaltOxid_T", ResourceType = typeof(Resources))]
        LithiumIonsLithiumNickelCobaltOxideTitanate = 205,

        [Display(Name = "RS_LithiumNickelManganCobaltOxid", ResourceType = typeof(Resources))]
        LithiumIonsLithiumNickelManganeseCobaltOxideGraphite = 206,

        // Salzwasser
        [Display(Name = "RS_Salzwasser_Aquion", ResourceType = typeof(Resources))]
        SaltwaterAquionAspen = 301,

        // Active materials the simulation core distinguishes, and the lithium types of the old database.
        LiMnNiOx = 207,
        /// <summary>
        /// Like LiMnNiOx, this member and the rest of the enum carry no Display attribute, so no
        /// resource label is attached to them. 207 to 210 continue the 2xx run after 206, while 401
        /// and 402 open a range of their own.
        /// </summary>
        LiNiCoAlOx = 208,
        LiCoOx = 209,
        MobileSystem = 210,
        LithiumAndRegulated = 401,
        LithiumAndNotRegulated = 402,
    }

    /// <summary>
    /// Ladetechnik bei der Elektromobilitaet  
    /// </summary>
    public enum LadeTechnik
    {
        /// <summary>
        /// Numbering starts at 1, so default(LadeTechnik), which is 0, matches no named member, and
        /// an unset field reads as 0 rather than AcTyp1.
        /// </summary>
        [Display(Name = "RS_AcTyp1", ResourceType = typeof(Resources))]
        AcTyp1 = 1,

        [Display(Name = "RS_AcTyp2", ResourceType = typeof(Resources))]
        AcTyp2 = 2,

        [Display(Name = "RS_AcTyp2Industrie", ResourceType = typeof(Resources))]
        AcTyp2Industriel = 3,

        [Display(Name = "RS_DcChademo", ResourceType = typeof(Resources))]
        DcChademo = 4,

        [Display(Name = "RS_DcCcs", ResourceType = typeof(Resources))]
        DcCcs = 5,

        [Display(Name = "RS_Supercharger", ResourceType = typeof(Resources))]
        Supercharger = 6,
    }

    /// <summary>
    /// Lademodus bei der Elektromobilitaet
    /// </summary>
    public enum ChargingMode
    {
        /// <summary>
        /// Standard is 0, the value an unset ChargingMode field holds.
        /// </summary>
        [Display(Name = "RS_Standard", ResourceType = typeof(Resources))]
        Standard = 0,

        [Display(Name = "RS_PV_optimiert", ResourceType = typeof(Resources))]
        PvOptimized = 1,
    }

    /// <summary>
    /// Bilanzzeitraum
    /// </summary>
    public enum Bilanzzeitraum
    {
        /// <summary>
        /// Jahr is 0, so an unset Bilanzzeitraum is Jahr.
        /// </summary>
        [Display(Name = "RS_Jahr", ResourceType = typeof(Resources))]
        Jahr = 0,

        [Display(Name = "RS_Monat", ResourceType = typeof(Resources))]
        Monat = 1,
    }

    /// <summary>
    /// Zelleninfos
    /// </summary>
    public enum CellType
    {
        /// <summary>
        /// Values 0 to 10 run without gaps, and others stands apart at 99, so a check for the range
        /// 0 to 10 leaves it out. Member casing is mixed (mono, EFG, tripleASi), and Enum.Parse
        /// without its ignoreCase argument matches names case-sensitively.
        /// </summary>
        [Display(Name = "RS_SiMonokristallin", ResourceType = typeof(Resources))]
        mono = 0,

        [Display(Name = "RS_SiPolykristallin", ResourceType = typeof(Resources))]
        poly = 1,

        [Display(Name = "RS_SiAmorph", ResourceType = typeof(Resources))]
        amorph = 2,

        [Display(Name = "RS_EFG", ResourceType = typeof(Resources))]
        EFG = 3,

        [Display(Name = "RS_Apex", ResourceType = typeof(Resources))]
        Apex = 4,

        [Display(Name = "RS_Ribbon", ResourceType = typeof(Resources))]
        ribbon = 5,

        [Display(Name = "RS_HIT", ResourceType = typeof(Resources))]
        HIT = 6,

        [Display(Name = "RS_CIS", ResourceType = typeof(Resources))]
        CIS = 7,

        [Display(Name = "RS_CdTe", ResourceType = typeof(Resources))]
        CdTe = 8,

        [Display(Name = "RS_TripleASi", ResourceType = typeof(Resources))]
        tripleASi = 9,                      // Triple A-Si

        [Display(Name = "RS_Microcrystalline", ResourceType = typeof(Resources))]
        micro = 10,

        [Display(Name = "RS_Sonstiges", ResourceType = typeof(Resources))]
        others = 99,
    }

    /// <summary>
    /// Each value equals its EPSG code number, so casting a member to int gives that number
    /// directly (EPSG_4326 → 4326).
    /// </summary>
    public enum EpsgCode
    {
        /// <summary>
        /// https://spatialreference.org/ref/sr-org/6864/
        /// </summary>
        EPSG_3857 = 3857,

        /// <summary>
        /// https://spatialreference.org/ref/epsg/wgs-84/
        /// </summary>
        EPSG_4326 = 4326,

        /// <summary>
        /// https://spatialreference.org/ref/epsg/etrs89-utm-zone-32n/
        /// </summary>
        EPSG_25832 = 25832,

        /// <summary>
        /// The UTM zone 33 counterpart of EPSG_25832. BerlinBrandenburg is the only MapProviderType
        /// member tagged with it.
        /// </summary>
        EPSG_25833 = 25833,

        EPSG_31467 = 31467,
    }

    /// <summary>
    /// Splits one flags value into four categories by the bits 0x00100000 (Include), 0x00200000
    /// (Exclude), 0x00400000 (Order) and 0x00800000 (NameModification). The low bits name the item
    /// within its category and restart at 0x1 in each one, so a value is read by its category bit
    /// together with its low bits.
    /// </summary>
    [Flags]
    public enum DatabaseAccessFlags_deprecated
    {
        //==============================
        None = 0x00000000,

        Include = 0x00100000,
        /// <summary>
        /// Include | 0x001FFFFF equals 0x001FFFFF, because the Include bit already lies inside that
        /// mask. It contains every IncludeSub member, so HasFlag on it is true for each of them.
        /// </summary>
        IncludeSubEntriesAll = Include | 0x001FFFFF, // includes all subentries
        IncludeSubCompany = Include | 0x00000001, // includes Companies as subentry
        /// <summary>
        /// Example: IncludeSubCountry is 0x00100000 | 0x00000002 = 0x00100002.
        /// </summary>
        IncludeSubCountry = Include | 0x00000002, // includes Countries as subentry
        IncludeSubTariffConceptsAndRangeValues = Include | 0x00000004, // includes supply concepts and thier range values as subentry
        IncludeSubPowerOptimizer = Include | 0x00000008, // includes poweroptimizers of PV-Modules as subentry
        IncludeSubBattery = Include | 0x00000010, // includes batteries of batteriyesystems and battery inverters as subentry

        //==============================
        Exclude = 0x00200000,
        /// <summary>
        /// The Exclude items restart at bit 0, so ExcludeModuleIntegratedPowerOptimizers
        /// (0x00200001) shares its low bit with IncludeSubCompany (0x00100001). ORing the two gives
        /// 0x00300001, and HasFlag is true for both of them.
        /// </summary>
        ExcludeModuleIntegratedPowerOptimizers = Exclude | 0x00000001, // Module integratet database entries exlude
        ExcludeUnavailableEntries = Exclude | 0x00000002, // Obsolete database entries exlude

        //==============================
        Order = 0x00400000,
        /// <summary>
        /// OrderAutomatically is 0x004FFFFF, so it contains each Order member below.
        /// </summary>
        OrderAutomatically = Order | 0x000fffff,
        OrderByNominalPower = Order | 0x00000001, //!< Order by PVModul.NominalPower. same as OrderAutomatically for Inverter and BatteryGridConnection
        OrderByDCPowerRating = Order | 0x00000002,//!< Order by Inverter.ACPowerRating. same as OrderAutomatically
        OrderBySpecifiedOutputPower = Order | 0x00000004, //!< Order by SpecifiedOutputPower of Zusatzgenerator. same as OrderAutomatically

        //==============================
        NameModification = 0x00800000,
        /// <summary>
        /// NameModificationAutomatically is 0x008FFFFF, so it contains
        /// NameModificationCarWithChargingTechnology (0x00800001).
        /// </summary>
        NameModificationAutomatically = NameModification | 0x000fffff,
        NameModificationCarWithChargingTechnology = NameModification | 0x00000001, // Appends the EAuto charging teachnology characteristink to its name. 

    }

    /// <summary>
    /// NotSet is 0 by position and has no EnumMember. For the other members, the EnumMember Value
    /// is the text that a serializer honouring that attribute writes and reads in place of the
    /// member name.
    /// </summary>
    public enum RegistryDpiSettingType
    {
        NotSet,
        [EnumMember(Value = "~ HIGHDPIAWARE")]
        HighDpiAware,
        [EnumMember(Value = "~ DPIUNAWARE")]
        DpiUnaware,
        [EnumMember(Value = "~ GDIDPISCALING DPIUNAWARE")]
        GdiDpiScalingDpiUnaware,
        [EnumMember(Value = "~ REGISTERAPPRESTART HIGHDPIAWARE")]
        RegisterAppRestartHighDpiAware,
    }

    /// <summary>
    /// Type des Produktes  
    /// </summary>
    public enum TypeOfProduct
    {
        /// <summary>
        /// The German-named members 0 to 4 and the English-named ones from 5 on are separate
        /// values. Batterie is 2 while Battery is 5, so the two never compare equal.
        /// </summary>
        Solarwechselrichter = 0,
        Batteriewechselrichter = 1,
        Batterie = 2,
        Zusatzgenerator = 3,
        PvModule = 4,

        // The component names of the older off-grid project files.
        Battery = 5,
        Inverter = 6,
        BCR = 7,
        BatteryInverter = 8,
        BatteryInverterOffgrid = 9
    }

    /// <summary>
    /// Settings des Powerptimizer  
    /// </summary>
    public enum PowerOptimizerMode
    {
        /// <summary>
        /// Full and SubstringFull are 0 and 3, and Buck and SubstringBuck are 1 and 2, so each
        /// substring mode is not its base mode plus a fixed offset.
        /// </summary>
        [Display(Name = "RS_PoFullMode", ResourceType = typeof(Resources))]
        Full = 0,

        [Display(Name = "RS_PoBuckMode", ResourceType = typeof(Resources))]
        Buck = 1,

        [Display(Name = "RS_PoSubstringBuckMode", ResourceType = typeof(Resources))]
        SubstringBuck = 2,

        [Display(Name = "RS_PoSubstringFullMode", ResourceType = typeof(Resources))]
        SubstringFull = 3,
    }

    // Sysytemtypen
    //
    public enum SystemTypeId
    {
        /// <summary>
        /// Members 0 to 7 are the 3D kinds and 8 to 15 the same kinds without 3D, in the same
        /// order, so the sets pair up by an offset of 8 (OnGridPVWithBatteries 10 and
        /// OnGridPVWithBatteries3D 2). At 0 and 8 the pair is named Premium3d and Advanced.
        /// </summary>
        OnGridPremium3d = 0,
        OnGridPVWithElectricityUsagePremium3d = 1,
        OnGridPVWithBatteries3D = 2,
        OnGridPVWithEMobility3D = 3,
        OnGridPVWithEMobilityAndBatteries3D = 4,
        OnGridPVWithThermal3D = 5,
        OffGridPV3D = 6,
        OffGridPVWithBackUp3D = 7,
        OnGridPVAdvanced = 8,
        OnGridPVWithElectricityUsageAdvanced = 9,
        OnGridPVWithBatteries = 10,
        OnGridPVWithEMobility = 11,
        OnGridPVWithEMobilityAndBatteries = 12,
        OnGridPVWithThermal = 13,
        OffGridPV = 14,
        OffGridPVWithBackUp = 15,
    };

    namespace Report
    {
        #region Old

        /// <summary>
        /// Chapter-Groups, where chapters can be comprised
        /// </summary>
        /// <remarks> Update CxReport2.h in controls too
        /// </remarks>
        [Obsolete("Use this enum only for loading old project files and old ini files (prior 2021)")]
        public enum ReportPresetType
        {
            /// <summary>
            /// Each member's EnumIdString text equals its member name.
            /// </summary>
            [EnumIdString("CustomerExtended")]
            CustomerExtended = 0,  //!< Customer Report Extended

            [EnumIdString("SystemPlanner")]
            SystemPlanner = 1,      //!< Systemplanner
        }

        #endregion
    }

    /// <summary>
    /// Unknown is -1, so default(MapProviderType), which is 0, is OSM rather than Unknown, and an
    /// unset field reads as OSM. The values skip 1, 11, 12, 13 and 16.
    /// </summary>
    public enum MapProviderType
    {
        /// <summary>No provider chosen yet.</summary>
        Unknown = -1,
        /// <summary>
        /// Most attributed providers use EPSG_3857. Denmark and SouthTyrol use EPSG_25832, and
        /// BerlinBrandenburg uses EPSG_25833.
        /// </summary>
        [EpsgCodeSettings(EpsgCode.EPSG_3857)]
        OSM = 0,
        [EpsgCodeSettings(EpsgCode.EPSG_3857)]
        BingSatellite = 2,
        [EpsgCodeSettings(EpsgCode.EPSG_3857)]
        BingHybrid = 3,
        [EpsgCodeSettings(EpsgCode.EPSG_3857)]
        BingRoads = 4,
        [EpsgCodeSettings(EpsgCode.EPSG_25832)]
        Denmark = 5,//Nur DK und Graenland
        [EpsgCodeSettings(EpsgCode.EPSG_25833)]
        BerlinBrandenburg = 6,//Berlin+BB
        [EpsgCodeSettings(EpsgCode.EPSG_3857)]
        Google = 7,
        [EpsgCodeSettings(EpsgCode.EPSG_3857)]
        GoogleHybrid = 8,
        [EpsgCodeSettings(EpsgCode.EPSG_3857)]
        GoogleSatellite = 9,
        [EpsgCodeSettings(EpsgCode.EPSG_3857)]
        NRW = 10,// https://www.geoportal.nrw/
                 //No 11
        [EpsgCodeSettings(EpsgCode.EPSG_3857)]
        NorthTyrol = 14,//https://www.data.gv.at/katalog/dataset/land-tirol_geoservertiris_3

        [EpsgCodeSettings(EpsgCode.EPSG_3857)]
        WebAtlasGermany = 15,

        //No 16
        [EpsgCodeSettings(EpsgCode.EPSG_3857)]
        Vienna = 17, //https://www.data.gv.at/katalog/dataset/31a3a46b-8062-49d6-9425-a9ef2e2c2606#resources

        [EpsgCodeSettings(EpsgCode.EPSG_3857)]
        Switzerland = 18, // Used by Switzerland

        // https://geojson.org/geojson-spec#coordinate-reference-system-objects
        [EpsgCodeSettings(EpsgCode.EPSG_25832)]
        SouthTyrol = 19, // GeoJSON: https://geoportal.buergernetz.bz.it/geoservices

        // Providers the map dialogs list by their service name.
        Http_Topplus_Web_1_0_0 = 20,
        /// <summary>
        /// Like Http_Topplus_Web_1_0_0, this and every later member carry no EpsgCodeSettings, so
        /// reading that attribute for them finds none.
        /// </summary>
        Http_OpenTTopp_Web_Open_1_0_0 = 21,
        Http_DOP20 = 22,
        Http_Nrw = 23,
        Http_5_Daenemark_geodatastyrelsen_dk_Topo = 24,
        Http_BW_DOP20_1_Belta = 25,
        Http_MTB_DOP20_1_Belta = 26,
        Http_BW_DOP20_2_Belta = 27,
        Http_OpenTopoMap_org_a_c = 28,
        Http_6_De_Brandenburg_Brandenburg_ALK_DE_BB = 29,
        Http_9_Germany_Nrw_Informationsportal = 30,
        Http_MV_Basemap_V01 = 31,
        Http_MV_DOP_V01 = 32,
        Http_MV_Basemap_SlopeShade_V01 = 33,
        Http_MV_Basemap_Hillshade_V01 = 34,
        OsmPublicTransport = 35,
        Mapnik = 36,
        Osmarender = 37,
        Cart = 38,
        Fbx = 39,
        WebMercator = 40,
        BingMapsAerial = 41,
        BingMapsAerial2D = 42,
        BingMapsAerialWithLabels = 43,
        BingMapsAerialWithLabels2D = 44,
        BingMapsHybrid = 45,
        BingMapsRoad = 46,
        BingMapsRoad2D = 47,
        GoogleMaps = 48,
        CustomXyz = 49,
        StuttgartMapProvider = 50,
        WaymarkedTrails = 51,
        WaymarkedCycleTrails = 52,
        DeepZoomMaps = 53,
        WhiteMaps = 54,
        HotSat = 55,
        DarkMatter = 56,
        WikimediaHybrid = 57,
        OpenCycleMapLandscape = 58,
        OpenCycleMapCycle = 59,
        OpenCycleMapTransport = 60,
        OpenCycleMapMobile = 61,
        Hillshading = 62,
        GooglePhysicalMap = 63,
        JSUrl = 64,
        RussiaMap = 65,
        GISMap = 66,
        GISIndoor = 67,
        LantmaterietTopowebbGCM = 68,
        CustomUrl = 69,
        MapOSRSMinecraft = 70,
        /// <summary>
        /// The values from 20 through 71 run without gaps: 52 members in this unattributed range,
        /// with MapOSRSReal the highest value in the enum.
        /// </summary>
        MapOSRSReal = 71,
    }
}
