namespace BravoMex.PV.Calculation.Services
{
	/// <summary>
	/// Holds names used to look up simulation components, parameters and ports. None of the fields
	/// are assigned here, so each stays null until something sets it. Lookups such as
	/// GetElementsByTagName(Parameter) depend on that having happened first.
	/// </summary>
	public static class SimDict

	{
        public static string Plant;

        public static string Component;

        public static string Parameter;

        public static string ArrayVorgabe;

        public static string MeteoData;

        public static string MeteoBlock;

        public static string MeteoBlockModule;

        public static string EinstrahlungHorizontal;

        public static string EinstrahlungAufModul;

        public static string SonnenStand;

        public static string Reflektion;

        public static string Verschattung;

        public static string KonstanteG;

        public static string KonstanteU;

        public static string KonstanteT;

        public static string Verbraucher;

        public static string Ueberschussverbraucher;

        public static string Verschaltungverteiler;

        public static string Leitung;

        public static string EHorizontal;

        public static string ClusterV2;

        public static string Wechselrichter;

        public static string MPPTracker;

        public static string BatterySystemMaster;

        public static string BatterySystem;

        public static string ChargingStation;

        public static string Batterie;

        public static string ChargingStationMaster;

        public static string Auto;

        public static string Availability;

        public static string DCLaderegler;

        public static string DCBatterySystemMaster;

        public static string Nachfuehrung;

        public static string EGeneigt;

        public static string PVGenerator;

        public static string SocController;

        public static string PVModul;

        public static string Inselnetz;

        public static string PVFeld;

        public static string Leistungsoptimierer;

        public static string Zusatzgenerator;

        public static string AnschlussBatterieWechselrichter;

        public static string AusgangGleichEingang;

        public static string Netz;

        public static string Hochsetzsteller;

        public static string Verteiler;

        public static string VerteilerNetzVerbraucher;

        public static string Gesamtverteiler;

        public static string EinspeiseAbregler;

        public static string Addition;

        public static string EnergieBilanz;

        public static string EnergieBilanzZoneMeteo;

        public static string EnergieBilanzZonePV;

        public static string EnergieBilanzZoneWR;

        public static string AnschlussVerbraucher;

        public static string AnschlussHochsetzsteller;

        public static string RefPVModulPvSol;

        public static string RefPVModul2D;

        public static string StorageTank;

        public static string WarmWaterProfileGenerator;

        public static string HeatingProfileGenerator;

        public static string Boiler;

        public static string HeatPump;

        public static string GeneratorControl;

        public static string IVDensityArray;

        public static string HeatDemandNorth;

        public static string HeatDemandEast;

        public static string HeatDemandSouth;

        public static string HeatDemandWest;

        public static string CalcBkt_Out_Parts_IV_iter_no_;

        public static class Blocks
        {
            public static string Char;
        }

        /// <summary>
        /// Fields with the pn_ prefix are parameter names of PV module components.
        /// </summary>
        public static string pn_I0_STC;

        public static string pn_U0_STC;

        public static string pn_Impp_STC;

        public static string pn_Umpp_STC;

        public static string pn_mTmodul;

        public static string pn_G_TL;

        public static string pn_I0_TL;

        public static string pn_U0_TL;

        public static string pn_Umpp_TL;

        public static string pn_Impp_TL;

        public static string pn_2D_E_gap;

        public static string pn_2D_C1;

        public static string pn_2D_C2;

        public static string pn_2D_M1;

        public static string pn_2D_M2;

        public static string pn_2D_CS1;

        public static string pn_2D_CS2;

        public static string pn_2D_Rs;

        public static string pn_2D_Rp;

        public static string pn_2D_Iph;

        public static string pn_2D_NrOfStrings;

        public static string pn_dU_dT;

        public static string pn_dI_dT;

        public static string pn_dEta_dT;

        public static string pn_NrOfCells;

        /// <summary>
        /// Output port names of the PV generator that CalculateEfficiencyCurve reads. Which one is
        /// used depends on pvsolmodel.
        /// </summary>
        public static string port_part_OutUmpp;

        public static string port_part_OutU0;

        public static string port_P;
    }
}
