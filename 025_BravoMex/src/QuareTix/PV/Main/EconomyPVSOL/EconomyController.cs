/*
 * Runs an external economy calculation by round-tripping project data through a zip file.
 * SaveXMLValues copies folder paths, generator power, yearly AC energy in kWh, the commissioning
 * date and the hourly balance series into one shared persistence object and writes it out. The
 * native call then reads that file, and LoadXMLValues reads the results back into the same object.
 * Every path therefore runs save, then the native call, then load. ShowInputView adds an
 * interactive window before the calculation and stops early if the window reports a non-zero code.
 */
namespace QuareTix.PV.Main.EconomyPVSOL
{
    using System;
    using BravoMex.Infrastructure.Common.GUI.Forms;
    using BravoMex.Infrastructure.Common.GUI.Helper;
    using QuareTix.PV.Main.Infrastructure;
    using BravoMex.PV.Main.ProgramManagement;
    using BravoMex.PV.Main.Wow6432;
    using BravoMex.PV.Models;

    public class EconomyController
    {
        /// <summary>
        /// Created once per controller and reused by save and load, so paths and the cash-flow flag
        /// set on it carry over between calls.
        /// </summary>
        private readonly EconomyPersistierung economyPersistierung;

        public EconomyController()
        {
            this.economyPersistierung = new EconomyPersistierung();
        }

        /// <summary>
        ///   Berechnet die Wirtschaftlichkeit.
        /// </summary>
        public void CalculateResults()
        {
            // The native calculation works from the file written here; skipping the save would
            // compute on whatever inputs were last written.
            this.SaveXMLValues();

            var result = Wow6432.PvsolDllController.CalculateEconomy();

            // Any non-zero return code counts as failure: results are not loaded and the exception
            // message carries the code.
            if (result != 0)
            {
                throw new Exception($"Das Produkt PVSOL kann nicht ausgeführt werden: CalculateEconomy - Fehler {result}.");
            }

            this.LoadXMLValues();
        }

        /// <summary>
        ///   Speichert die Eingabedateien.
        /// </summary>
        /// <param name="withGui"> Soll ein Gui angezeigt werden.</param>
        public void SaveXMLValues(bool withGui = false)
        {
            // Ort der Economy.zip.
            var dateiname = ProgramManagement.Paths.EconomyZipPath;

            // Erst mal ein paar Sachen überschreiben.
            this.SetEconomyValues(this.economyPersistierung);

            // Clipped feed-in energy is subtracted only when the system has consumption; otherwise
            // 0 is used and the full AC yield counts as generated.
            var yearlyConsumptionEEGClipping = ProjectController.ProjectModel.SystemHasConsumption
                ? ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ResultsConsumption.FeedInClipping.YearlyValueSI
                : 0;

            // Derived from the current climate location on every save and load, so both directions
            // use the same setting for the present project.
            var addOneYearToCashFlow = ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel.IsGermany;
            this.economyPersistierung.AddOneYearToCashFlow = addOneYearToCashFlow;

            ProjectController.ProjectModel.EconomyModel.Data.PVLeistung =
               ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Generatorleistung;
            // The SI value is in joules; dividing by 3,600,000 gives kWh, e.g. 3.6e10 J minus 0 J
            // clipping gives 10,000 kWh.
            ProjectController.ProjectModel.EconomyModel.Data.ErzeugterStrom =
                (ProjectController.ProjectModel.ResultModel.SimulationResultsModel.PVGeneratorenergieAC.YearlyValueSI -
                 yearlyConsumptionEEGClipping) / 3600000.0; // in kWh
            // Stored as an OLE Automation date, a day count with the time of day as fraction.
            ProjectController.ProjectModel.EconomyModel.Data.DatumDerInbetriebnahme =
              ProjectController.ProjectModel.ProjectInfoModel.Data.InbetriebnahmeDatum.Value.ToOADate();

            // Assigned after the three fields above are written into the model, so the saved model
            // carries them.
            this.economyPersistierung.EconomyModel = ProjectController.ProjectModel.EconomyModel;
            this.economyPersistierung.NetzbezugHourly = ProjectController.ProjectModel.EconomyModel.Data.BilanzierungsModel.Data.NetzbezugHourly;
            this.economyPersistierung.PowerConsumptionHourly = ProjectController.ProjectModel.EconomyModel.Data.BilanzierungsModel.Data.PowerConsumptionHourly;
            this.economyPersistierung.OwnConsumptionHourly = ProjectController.ProjectModel.EconomyModel.Data.BilanzierungsModel.Data.OwnConsumptionHourly;
            this.economyPersistierung.pVErzeugungHourly = ProjectController.ProjectModel.EconomyModel.Data.BilanzierungsModel.Data.PvErzeugungHourly;
            this.economyPersistierung.AutoladungNetzHourly = ProjectController.ProjectModel.EconomyModel.Data.BilanzierungsModel.Data.AutoladungNetzHourly;
            this.economyPersistierung.AutoladungPVHourly = ProjectController.ProjectModel.EconomyModel.Data.BilanzierungsModel.Data.AutoladungPVHourly;
            this.economyPersistierung.AutoDischargeHourly = ProjectController.ProjectModel.EconomyModel.Data.BilanzierungsModel.Data.AutoDischargeHourly;
            this.economyPersistierung.HeatpumpElectricalEnergyConsumption = ProjectController.ProjectModel.EconomyModel.Data.BilanzierungsModel.Data.HeatPumpElectricalConsumption;


            // Und jetzt wegspeichern.
            this.economyPersistierung.Save(dateiname, withGui);
        }

        /// <summary>
        ///   Lädt die Ausgabedateien.
        /// </summary>
        /// <param name="withGui"> Soll ein Gui angezeigt werden.</param>
        public void LoadXMLValues(bool withGui = false)
        {
            var addOneYearToCashFlow = ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel.IsGermany;
            this.economyPersistierung.AddOneYearToCashFlow = addOneYearToCashFlow;
            this.economyPersistierung.Load(ProgramManagement.Paths.EconomyZipPath, withGui);
        }

        /// <summary>
        ///   Setzt die ganzen Werte, welches <see cref="EconomyPersistierung"/> Klasse braucht.
        /// </summary>
        /// <param name="economyPersistierung"> <see cref="EconomyPersistierung"/> Instanz. </param>
        public void SetEconomyValues(EconomyPersistierung economyPersistierung)
        {
            // Every folder path is refreshed from the program's path settings on each save.
            economyPersistierung.DBDir = ProgramManagement.Paths.DbUserDir;
            economyPersistierung.Helpfile = ProgramManagement.Paths.HelpPath;
            economyPersistierung.RootDir = ProgramManagement.Paths.StartUpDir;
            economyPersistierung.ConfigDir = ProgramManagement.Paths.AlsavexConfigPath;
            economyPersistierung.IniFileName = ProgramManagement.Paths.IniPath;
            economyPersistierung.ProjectDir = ProgramManagement.Paths.UserProjectsDir;
            economyPersistierung.TempDir = ProgramManagement.Paths.PrjTempDir;

        }

        /// <summary>
        /// Shows PVSOL-EconomyWindow.
        /// </summary>
        public void ShowInputView()
        {
            new StatisticsTracker().TrackView(nameof(EconomyController));

            this.SaveXMLValues(true);

            using (var form = new FormUIBackgroundWorkerInvisible())
            {
                var settings = new UIBackgroundWorkerSettings(form);
                // The owner is set before the window opens so that it appears in front of the
                // invisible form.
                Wow6432.PvsolDllController.SetOwnerOfUpcomingWindowAndBringItToForeGround(form);
                var res = UIBackgroundWorker.DoWork(settings, () => Wow6432.PvsolDllController.OpenEconomyWindow());
                if (res != 0)
                {
                    // A non-zero result leaves without loading or calculating; the using block
                    // still disposes the form.
                    return;
                }
            }

            // Loading first pulls the window's edits into the model; CalculateResults then saves
            // them again, runs the calculation and loads its results.
            this.LoadXMLValues(true);
            this.CalculateResults();
        }
    }

}
