/*
 * Collects the string names that simulation code matches against plant XML and engine output:
 * component names, engine parameter names prefixed pn_, and port-name parts prefixed port_part_.
 * Each entry is a public static field rather than a constant, so any code can reassign one at run
 * time, and every later lookup through it sees the new value. In KennlinienBerechnung, Parameter
 * serves as an XML tag name, while PVGenerator and the port_part_ entries are passed as a
 * component and port pair when reading simulation results.
 */
namespace BravoMex.PV.Calculation.Services
{
	/// <summary>
	/// Holds names used to look up simulation components, parameters and ports: the names the plant
	/// builder gives its components (no dot in them: a port's full name is component + "." + port),
	/// and the engine's own names of its XML nodes, parameters and ports.
	/// </summary>
	public static class SimDict

	{
        public static string Plant = "Plant";

        public static string Component = "Component";

        /// <summary>
        /// Used as the tag name for GetElementsByTagName, so it must match the plant document's
        /// element name exactly, including case.
        /// </summary>
        public static string Parameter = "Parameter";

        public static string ArrayVorgabe = "ArrayVorgabe";

        public static string MeteoData = "MeteoData";

        public static string MeteoBlock = "MeteoBlock";

        public static string MeteoBlockModule = "MeteoBlockModule";

        public static string EinstrahlungHorizontal = "EinstrahlungHorizontal";

        public static string EinstrahlungAufModul = "EinstrahlungAufModul";

        public static string SonnenStand = "SonnenStand";

        public static string Reflektion = "Reflektion";

        public static string Verschattung = "Verschattung";

        public static string KonstanteG = "KonstanteG";

        public static string KonstanteU = "KonstanteU";

        public static string KonstanteT = "KonstanteT";

        public static string Verbraucher = "Verbraucher";

        public static string Ueberschussverbraucher = "Ueberschussverbraucher";

        public static string Verschaltungverteiler = "Verschaltungverteiler";

        public static string Leitung = "Leitung";

        public static string EHorizontal = "EHorizontal";

        public static string ClusterV2 = "ClusterV2";

        public static string Wechselrichter = "Wechselrichter";

        public static string MPPTracker = "MPPTracker";

        public static string BatterySystemMaster = "BatterySystemMaster";

        public static string BatterySystem = "BatterySystem";

        public static string ChargingStation = "ChargingStation";

        public static string Batterie = "Batterie";

        public static string ChargingStationMaster = "ChargingStationMaster";

        public static string Auto = "Auto";

        public static string Availability = "Availability";

        public static string DCLaderegler = "DCLaderegler";

        public static string DCBatterySystemMaster = "DCBatterySystemMaster";

        public static string Nachfuehrung = "Nachfuehrung";

        public static string EGeneigt = "EGeneigt";

        /// <summary>
        /// Passed as the component name to ReturnResultValues in CalculateEfficiencyCurve; changing
        /// its value changes which component's results that call asks for.
        /// </summary>
        public static string PVGenerator = "PVGenerator";

        public static string SocController = "SocController";

        public static string PVModul = "PVModul";

        public static string Inselnetz = "Inselnetz";

        public static string PVFeld = "PVFeld";

        public static string Leistungsoptimierer = "Leistungsoptimierer";

        public static string Zusatzgenerator = "Zusatzgenerator";

        public static string AnschlussBatterieWechselrichter = "AnschlussBatterieWechselrichter";

        public static string AusgangGleichEingang = "AusgangGleichEingang";

        public static string Netz = "Netz";

        public static string Hochsetzsteller = "Hochsetzsteller";

        public static string Verteiler = "Verteiler";

        public static string VerteilerNetzVerbraucher = "VerteilerNetzVerbraucher";

        public static string Gesamtverteiler = "Gesamtverteiler";

        public static string EinspeiseAbregler = "EinspeiseAbregler";

        public static string Addition = "Addition";

        public static string EnergieBilanz = "EnergieBilanz";

        public static string EnergieBilanzZoneMeteo = "EnergieBilanzZoneMeteo";

        public static string EnergieBilanzZonePV = "EnergieBilanzZonePV";

        public static string EnergieBilanzZoneWR = "EnergieBilanzZoneWR";

        public static string AnschlussVerbraucher = "AnschlussVerbraucher";

        public static string AnschlussHochsetzsteller = "AnschlussHochsetzsteller";

        public static string RefPVModulPvSol = "RefPVModulPvSol";

        public static string RefPVModul2D = "RefPVModul2D";

        public static string StorageTank = "StorageTank";

        public static string WarmWaterProfileGenerator = "WarmWaterProfileGenerator";

        public static string HeatingProfileGenerator = "HeatingProfileGenerator";

        public static string Boiler = "Boiler";

        public static string HeatPump = "HeatPump";

        public static string GeneratorControl = "GeneratorControl";

        /// <summary>
        /// The field name and its value differ: lookups use the value ivlog.
        /// </summary>
        public static string IVDensityArray = "ivlog";

        public static string HeatDemandNorth = "HeatDemandNorth";

        public static string HeatDemandEast = "HeatDemandEast";

        public static string HeatDemandSouth = "HeatDemandSouth";

        public static string HeatDemandWest = "HeatDemandWest";

        /// <summary>
        /// Ends in an underscore, so any text appended to it follows directly with no separator.
        /// </summary>
        public static string CalcBkt_Out_Parts_IV_iter_no_ = "CalcBkt_Out_Parts_IV_iter_no_";

        public static class Blocks
        {
            /// <summary>
            /// Per the class summary, this dot joins a component name to a port name; for example,
            /// component PVGenerator and port P give PVGenerator.P. A dot inside a component name
            /// would therefore make the split ambiguous.
            /// </summary>
            public static string Char = ".";
        }

        /// <summary>
        /// The pn_ values are parameter names as the engine spells them; several STC and TL entries
        /// differ only by that suffix, as I0STC and I0TL do.
        /// </summary>
        public static string pn_I0_STC = "I0STC";

        public static string pn_U0_STC = "U0STC";

        public static string pn_Impp_STC = "ImppSTC";

        public static string pn_Umpp_STC = "UmppSTC";

        /// <summary>
        /// Its value starts with an underscore, unlike every other pn_ value.
        /// </summary>
        public static string pn_mTmodul = "_mTmodul";

        public static string pn_G_TL = "GTL";

        public static string pn_I0_TL = "I0TL";

        public static string pn_U0_TL = "U0TL";

        public static string pn_Umpp_TL = "UmppTL";

        public static string pn_Impp_TL = "ImppTL";

        public static string pn_2D_E_gap = "EGap";

        public static string pn_2D_C1 = "C1";

        public static string pn_2D_C2 = "C2";

        public static string pn_2D_M1 = "M1";

        public static string pn_2D_M2 = "M2";

        public static string pn_2D_CS1 = "Cs1";

        public static string pn_2D_CS2 = "Cs2";

        /// <summary>
        /// Unlike the other pn_2D_ values, Rs, Rp and Iph carry an STC suffix.
        /// </summary>
        public static string pn_2D_Rs = "RsSTC";

        public static string pn_2D_Rp = "RpSTC";

        public static string pn_2D_Iph = "IphSTC";

        public static string pn_2D_NrOfStrings = "NrOfStrings";

        public static string pn_dU_dT = "dU_dT";

        public static string pn_dI_dT = "dI_dT";

        public static string pn_dEta_dT = "dEta_dT";

        public static string pn_NrOfCells = "NrOfCells";

        /// <summary>
        /// Chosen in CalculateEfficiencyCurve when pvsolmodel is false, and passed as a separate
        /// port argument after PVGenerator rather than joined with Blocks.Char; the leading
        /// underscore is part of the value.
        /// </summary>
        public static string port_part_OutUmpp = "_OutUmpp";

        /// <summary>
        /// Chosen in CalculateEfficiencyCurve when pvsolmodel is true.
        /// </summary>
        public static string port_part_OutU0 = "_OutU0";

        public static string port_P = "P";
    }
}
