/*
 * Gathers everything one report needs around a single working directory: results tables and
 * groups, chart and plan images, screenshot maps, and replacement text data. The constructor
 * stores the directory and builds three fixed images that point into it. It also creates empty
 * image and screenshot collections. Most tables and groups start null and are assigned later by
 * callers. Dispose releases whichever tables are set and then deletes the whole directory, so
 * anything written there has to be read before the object is disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuareTix.Common.DirectoryMethods;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.Results;
using BravoMex.Infrastructure.Resources.Localization;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Calculation.Economy;

namespace QuareTix.PV.Main.Presentation
{
	public class ReportDataObject : IDisposable
	{
		#region Konstruktor

		/// <summary>
		/// Path.Combine throws on a null dataPath, so a null argument fails here and not later.
		/// </summary>
		public ReportDataObject(string dataPath)
		{
            ReportDataPath = dataPath;

			ReplaceData = new ReplaceDataCollection();

			// Each fixed image is given a file path inside the data directory and a resource. The
			// file name comes from a localized string, so it depends on the UI language active
			// when the constructor runs.
			Schaltschema = new ReportImage(Path.Combine(ReportDataPath, Localize.LocalizedStrings.TH_Name_WiringDiagram), Resources.RS_Schaltschema);
			SchaltPlan = new ReportImage(Path.Combine(ReportDataPath, Localize.LocalizedStrings.TH_Name_SitePlan), Resources.RS_Schaltplan);
			EnergieflussGrafik = new ReportImage(Path.Combine(ReportDataPath, Localize.LocalizedStrings.TH_Name_EnergyFlow), Resources.RS_EnergieFluss);

			// These Guid-keyed dictionaries and the lists below start empty, so callers can add to
			// them without null checks. EconomyBilder, SimulationsBilder and
			// SimulationsErgebnissePieCharts are not created here and stay null until assigned.
			Horizontbilder = new Dictionary<Guid, ReportImage>();
			PhotoplanBilder = new Dictionary<Guid, ReportImage>();
			DachplanBilder = new Dictionary<Guid, ReportImage>();
			ModulFlaechenBilder3D = new Dictionary<Guid, ReportImage>();
			ModuldegradationBilder = new Dictionary<Guid, ReportImage>();
			Kabelplaene = new List<ReportImage>();

			// Screenshot maps from string to string, also empty at start.
			ScreenShotsModulflaechen = new Dictionary<string, string>();
			ScreenShotsUmgebung = new Dictionary<string, string>();
			ScreenShotsVerschaltung = new Dictionary<string, string>();
			ScreenShotsVerschattung = new Dictionary<string, string>();

			Bemassungsplaene = new List<ReportImage>();
            Strangplaene = new List<ReportImage>();
            DiagrammeditorBilder = new List<ReportImage>();
            FurtherPictures = new List<ReportImage>();          
		}

		#endregion

		#region Öffentliche Properties
		/// <summary>
		/// Set only in the constructor. Both derived file paths and the directory deletion in
		/// Dispose depend on it.
		/// </summary>
		public string ReportDataPath { get; }

	    public string ReportPvrxFilePath
	    {
	        // Computed on each read. For example, a data path of C:\tmp\r1 gives
	        // C:\tmp\r1\ReportData.pvrx.
	        get { return Path.Combine(ReportDataPath, "ReportData.pvrx"); }
	    }

        public string ReportPvrpFilePath
		{
			get { return Path.Combine(ReportDataPath, "Pvp.pvrp"); }
		}

		/// <summary>
		/// Settable, so callers may replace the collection the constructor created.
		/// </summary>
		public ReplaceDataCollection ReplaceData { get; set; }
		
		public string OverviewImage3DFilePath { get; set; }

		public ResultsGroup.ResultsTable OverviewPVSystem { get; set; }

		public ResultsGroup.ResultsTable OverviewPVYield { get; set; }

		public ResultsGroup.ResultsTable OverviewThermalSystem { get; set; }

		public ResultsGroup.ResultsTable OverviewEconomy { get; set; }

		public ResultsGroup.ResultsTable SystemSetupOverview { get; set; }

		public ResultsGroup.ResultsTable ModuleAreas { get; set; }

		public ResultsGroup.ResultsTable InverterConfiguration { get; set; }

		public ResultsGroup.ResultsTable AcMains { get; set; }

		public ResultsGroup.ResultsTable ThermalSystem { get; set; }

		public ResultsGroup.ResultsTable BatterySystem { get; set; }

		public ResultsGroup.ResultsTable ElectricVehicle { get; set; }

		public ResultsGroup.ResultsTable OffGrid { get; set; }

		/// <summary>
		/// For each ResultsGroup, Dispose releases only its MainTable.
		/// </summary>
		public ResultsGroup SimulationsErgebnisse { get; set; }

		public List<ReportImage> SimulationsErgebnissePieCharts { get; set; }

		public ResultsGroup EnergieBilanz { get; set; }

		public EconomyWrapper EconomyData { get; set; }

		public ResultsGroup EconomyErgebnisse { get; set; }


		/// <summary>
		/// Null until assigned, since the constructor does not create it.
		/// </summary>
		public Dictionary<ChartId, ReportImage> EconomyBilder { get; set; }

		public ResultsGroup.ResultsTable DatenBlaetterPVModul { get; set; }

		public ResultsGroup.ResultsTable DatenBlaetterWechselrichter { get; set; }

		public ResultsGroup.ResultsTable DatenBlaetterLeistungsoptimierer { get; set; }

		public ResultsGroup.ResultsTable DatenBlaetterBatterie { get; set; }

		public ResultsGroup.ResultsTable DatenBlaetterBatterieWechselrichter { get; set; }

		public ResultsGroup.ResultsTable DatenBlaetterElektroFahrzeug { get; set; }

		public ResultsGroup.ResultsTable DatenBlaetterBatterieSystem { get; set; }

		public ResultsGroup.ResultsTable DatenBlaetterZusatzGenerator { get; set; }

		public Dictionary<ChartId, ReportImage> SimulationsBilder { get; set; }

        public Dictionary<Guid, ReportImage> ModuldegradationBilder { get; set; }

        /// <summary>
		///     Horizontbilder, Key = Guid Pv-Graph, Value = Horizontbild
		/// </summary>
		public Dictionary<Guid, ReportImage> Horizontbilder { get; set; }

		/// <summary>
		///     Photoplan-Bilder, Key = Guid Pv-Graph, Value = PVPlan-Bild mit Dreiecks-Diagramm
		/// </summary>
		public Dictionary<Guid, ReportImage> PhotoplanBilder { get; set; }

		/// <summary>
		///     Dachplan-Bilder, Key = Guid Pv-Graph
		/// </summary>
		public Dictionary<Guid, ReportImage> DachplanBilder { get; set; }

        /// <summary>
        /// Photoplan-Bilder 3D, Key = Guid Pv-Graph, Value = PVPlan-Bild mit Dreiecks-Diagramm
        /// </summary>
        public Dictionary<Guid, ReportImage> ModulFlaechenBilder3D { get; set; }

		///     Übersichtsplan
		public ReportImage Uebersichtsplan { get; set; }

		/// <summary>
		///     Bemaßungspläne
		/// </summary>
		public List<ReportImage> Bemassungsplaene { get; set; }

		/// <summary>
		///     Strangpläne
		/// </summary>
		public List<ReportImage> Strangplaene { get; set; }

		/// <summary>
		///     Kabelpläne
		/// </summary>
		public List<ReportImage> Kabelplaene { get; set; }

		/// <summary>
		///     Stückliste
		/// </summary>
		public ResultsGroup.ResultsTable Stueckliste { get; set; }

		public Dictionary<string, string> ScreenShotsUmgebung { get; set; }

		public Dictionary<string, string> ScreenShotsModulflaechen { get; set; }

		public Dictionary<string, string> ScreenShotsVerschaltung { get; set; }

		public Dictionary<string, string> ScreenShotsVerschattung { get; set; }

		/// <summary>
		/// Schaltschema, SchaltPlan and EnergieflussGrafik are public fields, not properties. All
		/// three are created in the constructor.
		/// </summary>
		public ReportImage Schaltschema;

		public ReportImage SchaltPlan;

		/// <summary>
		/// Stays null unless a caller sets it.
		/// </summary>
		public string FootNoteDeviation;

		public ReportImage EnergieflussGrafik;

        public ReportImage Verbrauchsgrafik { get; set; }

		public List<ReportImage> DiagrammeditorBilder { get; set; }
        
        public List<ReportImage> FurtherPictures { get; set; }

        #endregion

        #region Öffentliche Methoden

        /// <summary>
        /// Null-conditional calls skip every table or group that was never assigned. The groups are
        /// reached through their MainTable. The directory is removed only after the tables are
        /// released.
        /// </summary>
        public void Dispose()
        {
            OverviewPVSystem?.Dispose();
            OverviewPVYield?.Dispose();
            OverviewThermalSystem?.Dispose();
            OverviewEconomy?.Dispose();
            SystemSetupOverview?.Dispose();
            ModuleAreas?.Dispose();
            InverterConfiguration?.Dispose();
            AcMains?.Dispose();
            ThermalSystem?.Dispose();
            BatterySystem?.Dispose();
            ElectricVehicle?.Dispose();
            OffGrid?.Dispose();           
            EconomyErgebnisse?.MainTable?.Dispose();           
            SimulationsErgebnisse?.MainTable?.Dispose();            
            EnergieBilanz?.MainTable?.Dispose();
            DatenBlaetterPVModul?.Dispose();
            DatenBlaetterWechselrichter?.Dispose();
            DatenBlaetterLeistungsoptimierer?.Dispose();
            DatenBlaetterBatterie?.Dispose();
            DatenBlaetterBatterieWechselrichter?.Dispose();
            DatenBlaetterBatterieSystem?.Dispose();
            DatenBlaetterZusatzGenerator?.Dispose();
            
            // The existence check means a missing directory, or a second Dispose after a
            // successful delete, skips the deletion.
            if (Directory.Exists(ReportDataPath))
            {
                // Any exception from the deletion is swallowed, so Dispose never throws for this
                // step. If deletion fails, the directory can remain on disk.
                try
                {
                    AlsavexDirectory.DeleteSynchronously(ReportDataPath, true, 5000);
                }
                catch
                {
                    // ignored
                }
            }
        }

		#endregion

		/// <summary>
		/// Nested enum with three members, numbered from Data = 0.
		/// </summary>
		public enum ModuleAreasSubTable
		{
            Data,
            Degradation,
            Shading
		};

        public class ReplaceDataCollection
		{
			#region Konstruktor

			/// <summary>
			/// All four parts are created here, so none is null right after construction.
			/// </summary>
			public ReplaceDataCollection()
			{
                General = new ReplaceDataGeneral();
                SystemPlanner = new ReplaceDataSystemPlanner();
				Customer = new ReplaceDataCustomer();
			    Project = new ReplaceDataProject();
			}

			#endregion

			#region

			public ReplaceDataSystemPlanner SystemPlanner { get; set; }

			public ReplaceDataCustomer Customer { get; set; }

		    public ReplaceDataProject Project { get; set; }

            public ReplaceDataGeneral General { get; set; }

            #endregion

        }
	}
}
