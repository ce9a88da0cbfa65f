/*
 * Opens a zipped project file, checks it in a scratch unzip, then unzips it into the project temp
 * directory and rebuilds ProjectController.ProjectModel from the files found there.
 * LoadProjectData runs the steps in a fixed order: the product and tariff database snapshot (JSON
 * before XML) into the static DatabaseEntries, tariff corrections, the project XML, the report and
 * picture JSON, economy data in the newer or older format, then off-grid data, consumption and
 * simulation results, reporting progress at fixed percentages through the single ProgressReporter
 * instance. Each tariff chosen in the project is compared field by field with its stored versions,
 * and DatabaseEntries gains or loses entries to match what the project uses. BeforeProjectLoad and
 * AfterProjectLoad bracket every load that gets past validation, and NewProject resets the same
 * shared state for an empty project. XML helpers read tariffs from older tariff files and turn
 * stored consumption definitions into model objects.
 */
using QuareTix.Common;
using QuareTix.Common.Forms.Helper;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
using QuareTix.PV.Contracts.Model;
using QuareTix.PV.DB;
using QuareTix.PV.IoC;
using QuareTix.PV.Main.Consumption;
using QuareTix.PV.Main.ErrorHandling;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.DB.Core;
using BravoMex.PV.Main.ProjectManagement.Economy;
using BravoMex.PV.Main.ProjectManagement.Serialization;
using BravoMex.PV.Main.ProjectManagement.Serialization.ProjectXml;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;
using BravoMex.PV.ProjectModel.Enums;
using Controller = BravoMex.PV.Main.Controller;
using ProgramManagement = BravoMex.PV.Main.ProgramManagement;
using Tariff = BravoMex.PV.Models.Tariff;
using Company = BravoMex.PV.Models.Company;
using TariffConcept = BravoMex.PV.Models.TariffConcept;
using DatabaseAccessFlags = BravoMex.PV.ProjectModel.Enums.DatabaseAccessFlags;

namespace QuareTix.PV.Main.Serialization
{
    /// <summary>
    /// All loading members are static; the class is instantiated once, privately, so that the
    /// instance event UIBackgroundWorkerReportProgress can be offered through
    /// IUIBackgroundWorkerProgressReporter.
    /// </summary>
    public class Load : IUIBackgroundWorkerProgressReporter
    {
        /// <summary>
        /// Outcome codes of a load. UnzipAndLoadProject produces FileNotFound, FileNoReadPermission
        /// and WrongFileType, DoesProjectExist and CheckIfSameProgramAndVersion produce the content
        /// and program checks, and LoadProjectData yields NoError or DatabaseEntryLoadingFailed;
        /// CreateLoadFailedResult turns each into a user message.
        /// </summary>
        public enum LoadError
        {
            /// <summary>
            /// Only this value makes a LoadResult convert to true, and it leaves the message empty.
            /// </summary>
            NoError,
            UnexpectedError,
            FileNotFound,
            FileCorrupt,
            FileNoReadPermission,
            FileNoWritePermission,
            WrongFileVersion,
            WrongFileType,
            WrongProgramVersion,
            WrongProgramVersionNotPremium,
            /// <summary>
            /// Returned when one of the sub-loaders folded into the success flag reports false; the
            /// project is still loaded, and AfterProjectLoad still reports the load body as
            /// completed.
            /// </summary>
            DatabaseEntryLoadingFailed,
            LoadCanceledByUser,
        }

        /// <summary>
        /// Raised with a null sender and null arguments, and only after the pre-checks have passed,
        /// so listeners never see it for a file that UnzipAndLoadProject or DoesProjectExist
        /// rejects.
        /// </summary>
        public static event EventHandler BeforeProjectLoad;

        /// <summary>
        /// LoadValidZippedProject raises this from a finally block, so it fires once for every load
        /// that raised BeforeProjectLoad, including loads that end in an exception; the arguments
        /// say whether the load body completed, whether a new project was created, and the project
        /// file version.
        /// </summary>
        public static event EventHandler<AfterProjectLoadEventArgs> AfterProjectLoad;

        /// <summary>
        /// Creating this instance runs the private constructor, which gives DatabaseEntries its
        /// first, empty value before any project is loaded.
        /// </summary>
        private static readonly Load ProgressReporterInstance = new Load();

        /// <summary>
        /// Shared logger for the whole class; every message here is written through Error.
        /// </summary>
        private static readonly IAlsavexLogger log = AlsavexLoggingConfiguration.GetLogger<Load>();

        /// <summary>
        /// One TariffBugFixer is shared by every tariff correction step, both for the lists in
        /// DatabaseEntries and for the tariff models inside the project.
        /// </summary>
        private static readonly TariffBugFixer Fixer = new TariffBugFixer();

        /// <summary>
        /// Only the static field initializer calls this, so DatabaseEntries is non-null from the
        /// first use of the class.
        /// </summary>
        private Load()
        {
            DatabaseEntries = new DatabaseEntries();
        }

        /// <summary>
        /// Shared across the program: LoadDatabaseJson, LoadDatabaseXml and NewProject replace it
        /// with a new object, and later steps of a load change its lists in place (tariff
        /// corrections, AddToSavedTariffs, RemoveFromSavedTariffs). Code that kept a reference to
        /// an earlier object does not see the replacement.
        /// </summary>
        public static DatabaseEntries DatabaseEntries { get; set; }

        /// <summary>
        /// When false, a missing project XML makes ReadPVDataFromProjectXmlFile return null without
        /// a dialog; the flag is also handed to LoadMeteoModel.Load.
        /// </summary>
        public static bool WithMessageBox { get; set; } = true;

        /// <summary>
        /// Callers subscribe to progress through this interface; the event is an instance member,
        /// so it is reached through the private singleton.
        /// </summary>
        public static IUIBackgroundWorkerProgressReporter ProgressReporter => ProgressReporterInstance;
        public event ProgressChangedEventHandler UIBackgroundWorkerReportProgress;

        /// <summary>
        /// Does nothing when no handler is attached. The percentages rise 5, 10, 15, 20 in
        /// LoadValidZippedProject, 25 to 90 in LoadProjectData, then 95 and 100, so a progress bar
        /// only moves forward as long as the calls keep this order. Every caller passes a null
        /// userState.
        /// </summary>
        private static void ReportProgress(int progressPercentage, object userState)
        {
            ProgressReporterInstance.UIBackgroundWorkerReportProgress?.Invoke(ProgressReporterInstance,
                new ProgressChangedEventArgs(progressPercentage, userState));
        }

        /// <summary>
        /// Static event with a null sender; the null-conditional call skips it when nobody has
        /// subscribed.
        /// </summary>
        private static void OnBeforeProjectLoad()
        {
            BeforeProjectLoad?.Invoke(null, null);
        }

        private static void OnAfterProjectLoad(AfterProjectLoadEventArgs e)
        {
            AfterProjectLoad?.Invoke(null, e);
        }

        /// <summary>
        /// Deletes every *.te1 file in the project temp directory except the one the meteo model
        /// points to, then writes the project picture to ProjectImageFilePath when one is set.
        /// Example: files A.te1 and B.te1 with GetMeteoFile equal to the full path of B.te1 in any
        /// letter case leave only B.te1. GetFiles returns full paths, so the meteo path must be in
        /// that same full form to be kept, and it must be non-null whenever a .te1 file exists.
        /// </summary>
        private static void DeleteTeById()
        {
            var meteoFile = ProjectController.ProjectModel.MeteoModel.GetMeteoFile;
            var fileList = Directory.GetFiles(ProgramManagement.ProgramManagement.Paths.PrjTempDir, $"*.te1");
            // Lazy filter; it is evaluated during the foreach, over the snapshot GetFiles has
            // already taken.
            var filteredFileList = fileList.Where(file => !meteoFile.Equals(file, StringComparison.InvariantCultureIgnoreCase));
            foreach (var file in filteredFileList)
            {
                File.Delete(file);
            }

            // Runs after the project XML has been read, so Projektabbildung holds the picture from
            // the loaded file.
            if (ProjectController.ProjectModel.ProjectInfoModel.Data.Projektabbildung.Value != null)
            {
                var path = ProgramManagement.ProgramManagement.Paths.ProjectImageFilePath;
                ProjectController.ProjectModel.ProjectInfoModel.Data.Projektabbildung.Value.Save(path);
            }
        }

        /// <summary>
        /// Calls ResetFehler on the SerializationError singleton so entries recorded during an
        /// earlier load or project do not carry over.
        /// </summary>
        private static void ResetSerializationError()
        {
            SerializationError.Instance.ResetFehler();
        }

        /// <summary>
        /// Rebuilds the whole project model from the unzipped files in PrjTempDir and returns the
        /// outcome with the project file version. Exceptions from the database step are logged and
        /// rethrown; exceptions from later steps reach LoadValidZippedProject unlogged. When any
        /// sub-loader folded into success returns false, the result is DatabaseEntryLoadingFailed
        /// with version 0, otherwise NoError with the version read from the project XML, an int
        /// widened to double.
        /// </summary>
        private static (Load.LoadError Error, double ProjectFileVersion) LoadProjectData()
        {
            // Must run first: every later step reads and writes ProjectController.ProjectModel,
            // which has to be the fresh model and not the previous project's.
            ProjectController.NewProjectModelController();

            ReportProgress(25, null);
            try
            {
                // Cleared before anything is read, so only errors recorded by this load are
                // present afterwards.
                ResetSerializationError();

                // The JSON snapshot takes precedence; the XML snapshot is only read when no JSON
                // file exists, and having neither ends the load with FileNotFoundException.
                var dbJson = ProgramManagement.ProgramManagement.Paths.DbJsonZipPath;
                if (File.Exists(dbJson))
                {
                    LoadDatabaseJson(dbJson);
                }
                else
                {
                    var dbXml = ProgramManagement.ProgramManagement.Paths.DbXmlZipPath;
                    if (File.Exists(dbXml))
                    {
                        LoadDatabaseXml(dbXml);
                    }
                    else
                    {
                        throw new FileNotFoundException(Resources.File_not_available);
                    }
                }

                // Runs on the freshly loaded entries before the project's tariffs are compared and
                // synchronised further down, so those steps work on corrected entries.
                FixTariffsIfRequired();
            }
            catch (Exception e)
            {
                log.Error("Loading failed", e);
                // throw; keeps the original stack trace, and LoadValidZippedProject still raises
                // AfterProjectLoad with a failed flag.
                throw;
            }

            ReportProgress(35, null);
            var projectModel = ProjectController.ProjectModel;

            // success starts from the project XML loaders and can only be narrowed later, by the
            // off-grid loader.
            var (projectFileVersion, success) = LoadProjectXml(projectModel);

            // Both JSON side files are optional; when absent, the report and picture data read
            // from the project XML stay as they are.
            LoadReportConfiguration(projectModel, ProgramManagement.ProgramManagement.Paths.ReportModelDataJsonPath);
            LoadFurtherPictures(projectModel, ProgramManagement.ProgramManagement.Paths.FurtherPicturesJsonPath);

            ReportProgress(60, null);
            // String.Replace is case-sensitive and replaces every lowercase "economy" in the whole
            // path, directory names included. Example: a path ending in economy.zip becomes one
            // ending in Economy.zip. Finding that file selects the newer economy format; otherwise
            // the older loaders below read the unmodified EconomyZipPath.
            var economyZipPath = ProgramManagement.ProgramManagement.Paths.EconomyZipPath.Replace("economy", "Economy");
            if (File.Exists(economyZipPath))
            {
                LoadEconomyData(economyZipPath);

                // A newly loaded economy without a feed-in concept gets the default from the ini
                // settings, but only for on-grid systems with consumption; the number stored in
                // FeedInModel is cast to Einspeisekonzept.
                if (projectModel.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept == Einspeisekonzept.NoData &&
                    projectModel.SystemTypeInfo.HasOnGridConsumption)
                {
                    var einspeiseKonzept = (Einspeisekonzept)ProgramManagement.ProgramManagement.Ini.Results.FeedInModel;
                    ProjectController.PMC.SetEinspeiseKonzeptAndLastabwurfAndWPTarif(einspeiseKonzept);
                }

                // Later code reads and fills this list, so a list missing from the JSON becomes an
                // empty one.
                if (projectModel.EconomyModel.Data.BilanzierungsModel.Data.PowerConsumptionHourly == null)
                {
                    projectModel.EconomyModel.Data.BilanzierungsModel.Data.PowerConsumptionHourly = new List<double>();
                }
            }
            else
            {
                // Older format: both loaders return at once when their file is absent, leaving the
                // defaults NewProjectModelController created.
                LoadOldEconomyData(ProgramManagement.ProgramManagement.Paths.EconomyZipPath, projectFileVersion, projectModel);
                LoadOldTariffs(ProgramManagement.ProgramManagement.Paths.TariffPath, projectFileVersion);
            }

            // Runs for both economy formats. The project's own tariff models are corrected first,
            // then SaveTariffsSelectedInCurrentProject compares them with stored entries, so the
            // comparison uses the corrected values.
            EnsureValidPropertiesInNewTariffModels(projectModel.EconomyModel.Data);
            SaveTariffsSelectedInCurrentProject(projectModel.EconomyModel.Data);

            ReportProgress(65, null);
            // Off-grid data are read only for off-grid systems, and a failure there also turns the
            // result into DatabaseEntryLoadingFailed.
            if (projectModel.SystemTypeInfo.HasOffGrid)
            {
                success &= new LoadOffGrid(projectFileVersion).Load(ProgramManagement.ProgramManagement.Paths.OffGridXmlPath);
            }

            ReportProgress(70, null);
            // This is the LoadDelphiVerbrauch type, not the private static method of the same name
            // further down.
            new LoadDelphiVerbrauch().LoadDelphiVerbrauchXml(projectModel.ConsumptionModel);

            ReportProgress(75, null);
            // Replaces the simulation results model as a whole; the hourly lists below are derived
            // from it.
            projectModel.ResultModel.SimulationResultsModel = new LoadSimResults().Load(ProgramManagement.ProgramManagement.Paths.SimResultsXmlPath);
            // Off-grid projects skip this block, so their hourly balance lists stay as the economy
            // load left them.
            if (!projectModel.SystemTypeInfo.HasOffGrid)
            {
                Einspeisekonzept einspeisekonzept = projectModel.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept;
                BilanzierungsModelData data = projectModel.EconomyModel.Data.BilanzierungsModel.Data;
                // A set feed-in concept together with an hourly PV list summing to exactly zero
                // clears ModelString. Example: 8760 entries of 0.0 clear it, while a single entry
                // of 0.1 keeps it; a null list or a NoData concept also keeps it.
                if (einspeisekonzept != Einspeisekonzept.NoData
                    && data.PvErzeugungHourly != null && data.PvErzeugungHourly.Sum() == 0)
                {
                    projectModel.ResultModel.SimulationResultsModel.Data.ModelString = "";
                }

                var simResultsHourlyPath = ProgramManagement.ProgramManagement.Paths.SimResultsHourlyPath;
                bool inOneMinResolution = projectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;
                SimulationResultsModelData simResults = projectModel.ResultModel.SimulationResultsModel.Data;

                // Filled from the hourly results file only when the economy data carried no heat
                // pump list.
                if (data.HeatPumpElectricalConsumption == null)
                {
                    data.HeatPumpElectricalConsumption = new List<double>();
                    data.HeatPumpElectricalConsumption =
                        simResults.ResultsThermal.HeatpumpElectricalEnergyConsumption.HourlyValuesInSI(
                            5, simResultsHourlyPath, inOneMinResolution);
                }

                // A null AutoladungNetzHourly is taken as the sign that none of the hourly lists
                // were stored. All seven lists are set to empty first, so if the results file is
                // missing or reading fails midway, the lists not yet filled are empty instead of
                // null.
                if (data.AutoladungNetzHourly == null)
                {
                    data.NetzbezugHourly = new List<double>();
                    data.PowerConsumptionHourly = new List<double>();
                    data.OwnConsumptionHourly = new List<double>();
                    data.PvErzeugungHourly = new List<double>();
                    data.AutoladungNetzHourly = new List<double>();
                    data.AutoladungPVHourly = new List<double>();
                    data.AutoDischargeHourly = new List<double>();

                    // Without the hourly results file nothing can be derived, and ModelString is
                    // cleared.
                    if (!File.Exists(ProgramManagement.ProgramManagement.Paths.SimResultsHourlyPath))
                    {
                        projectModel.ResultModel.SimulationResultsModel.Data.ModelString = "";
                    }
                    else
                    {
                        try
                        {
                            // Demand per hour is consumption plus Ueberschuss at the same index.
                            // Example: consumption 1.2 and Ueberschuss 0.3 give 1.5. The loop runs
                            // over consumption.Count, so a shorter Ueberschuss list throws and
                            // lands in the catch below.
                            var ueberschuss = simResults.ResultsConsumption.Ueberschuss.HourlyValuesInSI(5, simResultsHourlyPath, inOneMinResolution);
                            var consumption = simResults.ResultsConsumption.Consumption.HourlyValuesInSI(5, simResultsHourlyPath, inOneMinResolution);
                            data.PowerConsumptionHourly.Clear();
                            for (int i = 0; i < consumption.Count; i++)
                            {
                                data.PowerConsumptionHourly.Add(consumption[i] + ueberschuss[i]);
                            }
                            // Only the first inverter's AC energy is used; an empty inverter
                            // result list throws here and is handled by the catch.
                            data.PvErzeugungHourly = simResults.ResultsEnergyBalanceInverter[0].EB_WR5_PVEnergieAC.HourlyValuesInSI(5, simResultsHourlyPath, inOneMinResolution);
                            data.AutoladungNetzHourly = simResults.ResultsElectricCar.OverallResults.BatteryGridCharge.HourlyValuesInSI(5, simResultsHourlyPath, inOneMinResolution);
                            data.AutoladungPVHourly = simResults.ResultsElectricCar.OverallResults.BatteryPVCharge.HourlyValuesInSI(5, simResultsHourlyPath, inOneMinResolution);
                            data.AutoDischargeHourly = simResults.ResultsElectricCar.OverallResults.BatteryDischarge.HourlyValuesInSI(5, simResultsHourlyPath, inOneMinResolution);
                        }
                        catch (Exception)
                        {
                            projectModel.ResultModel.SimulationResultsModel.Data.ModelString = "";
                        }
                    }
                }

                // Also runs right after the block above, which set OwnConsumptionHourly to an
                // empty list, so the list is refilled here from the direct own-consumption
                // results.
                if (data.OwnConsumptionHourly == null || data.OwnConsumptionHourly.Count == 0)
                {
                    data.OwnConsumptionHourly = simResults.ResultsConsumption.DirectOwnConsumption.HourlyValuesInSI(5, simResultsHourlyPath, inOneMinResolution);
                }
            }

            ReportProgress(80, null);
            // Projects with file version below 4 have their photo plan files moved into a
            // subdirectory keyed by the first module area's Id; ModuleAreaList must then hold at
            // least one entry.
            if (projectFileVersion < 4)
            {
                PhotoPlanModel.MoveFilesToSubDir(projectModel.PvGeneratorModel.Data.ModuleAreaList[0].Data.Id, ProgramManagement.ProgramManagement.Paths.PhotoplanDir);
            }

            ReportProgress(85, null);
            // Runs after the meteo model has been loaded, so the meteo file in use is known and
            // kept.
            DeleteTeById();

            ReportProgress(90, null);
            // On failure the version is reported as 0, which LoadValidZippedProject passes on in
            // AfterProjectLoad.
            return success
                ? (LoadError.NoError, projectFileVersion)
                : (LoadError.DatabaseEntryLoadingFailed, 0);
        }

        /// <summary>
        /// Optional; an absent file leaves the pictures loaded from the project XML. Replace makes
        /// Json.NET create new objects and collections instead of filling the ones constructors
        /// already created, so default entries are not merged with the stored ones.
        /// </summary>
        private static void LoadFurtherPictures(ProjectModel projectModel, string jsonPath)
        {
            if (!File.Exists(jsonPath))
            {
                return;
            }

            var serializerSettings = new JsonSerializerSettings
            {
                ObjectCreationHandling = ObjectCreationHandling.Replace
            };

            var json = File.ReadAllText(jsonPath);
            var furtherPictures = JsonConvert.DeserializeObject<AbbildungenModel>(json, serializerSettings);

            // JSON text consisting of null deserializes to null, which then replaces the model's
            // picture data.
            projectModel.ProjectInfoModel.Data.AbbildungenModel = furtherPictures;
        }

        /// <summary>
        /// Merges the stored report document configurations into those loaded from the project XML.
        /// For each stored one, a configuration with default content items for its Id is created,
        /// overwritten with the stored settings and copied into a fresh model, so items the stored
        /// data lack come from the defaults. Known Ids are overwritten in place with their current
        /// name kept, new Ids are appended, and the selected Id falls back to the first
        /// configuration when it is unknown.
        /// </summary>
        private static void LoadReportConfiguration(ProjectModel projectModel, string jsonPath)
        {
            if (!File.Exists(jsonPath))
            {
                return;
            }

            var serializerSettings = new JsonSerializerSettings
            {
                ObjectCreationHandling = ObjectCreationHandling.Replace
            };

            var newIdTestJson = File.ReadAllText(jsonPath);
            var reportModelData = JsonConvert.DeserializeObject<ReportModelData>(newIdTestJson, serializerSettings);

            foreach (var reportDocumentConfigModel in reportModelData.DocumentConfigCollection)
            {
                // Null names become empty strings before the copy operations use them.
                if (reportDocumentConfigModel.Data.Name == null)
                {
                    reportDocumentConfigModel.Data.Name = string.Empty;
                }

                var configId = reportDocumentConfigModel.Data.Id;
                var reportDocumentConfig = ProgramManagement.ProgramManagement.Ini.Report.Templates.CreateNewWithDefaultContentItems(configId);
                reportDocumentConfig.AssignFrom(reportDocumentConfigModel);
                var config = new ReportDocumentConfigModel();
                reportDocumentConfig.CopyTo(config);

                // Contains and the indexer look configurations up by their Id.
                if (!projectModel.ReportModel.Data.DocumentConfigCollection.Contains(configId))
                {
                    projectModel.ReportModel.Data.DocumentConfigCollection.Add(config);
                }
                else
                {
                    // The name already in the project is saved before DeepCopyTo and restored
                    // afterwards, so a stored configuration never renames an existing one.
                    var name = projectModel.ReportModel.Data.DocumentConfigCollection[configId].Data.Name;
                    config.DeepCopyTo(projectModel.ReportModel.Data.DocumentConfigCollection[configId]);
                    projectModel.ReportModel.Data.DocumentConfigCollection[configId].Data.Name = name;
                }
            }

            // Example: a stored selection matching no configuration selects the first one in the
            // collection. First() throws InvalidOperationException on an empty collection, so at
            // least one configuration must exist by now.
            if (!projectModel.ReportModel.Data.DocumentConfigCollection.Contains(reportModelData.SelectedDocumentConfigId))
            {
                var firstDocumentConfig = projectModel.ReportModel.Data.DocumentConfigCollection.First().Data;
                projectModel.ReportModel.Data.SelectedDocumentConfigId = firstDocumentConfig.Id;
            }
            else
            {
                projectModel.ReportModel.Data.SelectedDocumentConfigId = reportModelData.SelectedDocumentConfigId;
            }
        }

        /// <summary>
        /// Applies the corrections to the three tariff lists of DatabaseEntries in a fixed order:
        /// threshold types, removal of tariffs the fixer flags for too many range values, moving an
        /// old default net-metering tariff, then HtNt corrections. The move comes before the HtNt
        /// pass, so a moved tariff is still handled there as part of NetMeteringTariffs.
        /// </summary>
        private static void FixTariffsIfRequired()
        {
            DatabaseEntries.DemandTariffs.ForEach(Fixer.EnsureValidThresholdType);
            DatabaseEntries.ProductionTariffs.ForEach(Fixer.EnsureValidThresholdType);
            DatabaseEntries.NetMeteringTariffs.ForEach(Fixer.EnsureValidThresholdType);

            // RemoveAll drops every tariff for which the fixer returns true; such tariffs are gone
            // from DatabaseEntries for the rest of the load.
            DatabaseEntries.DemandTariffs.RemoveAll(Fixer.CheckIfToManyTariffRangeValuesAreInTariff);
            DatabaseEntries.ProductionTariffs.RemoveAll(Fixer.CheckIfToManyTariffRangeValuesAreInTariff);
            DatabaseEntries.NetMeteringTariffs.RemoveAll(Fixer.CheckIfToManyTariffRangeValuesAreInTariff);

            MoveOldDefaultNetMeteringTariffIfRequired(DatabaseEntries.DemandTariffs, DatabaseEntries.NetMeteringTariffs);

            DatabaseEntries.DemandTariffs.ForEach(FixHtNtIfRequired);
            DatabaseEntries.NetMeteringTariffs.ForEach(FixHtNtIfRequired);
            DatabaseEntries.ProductionTariffs.ForEach(FixHtNtIfRequired);
        }

        /// <summary>
        /// Decodes HtNtJson, lets the fixer adjust the object and encodes it back, so HtNtJson is
        /// rewritten even when nothing changed. Null list entries are skipped.
        /// </summary>
        private static void FixHtNtIfRequired<T>(T newTariff) where T : Tariff
        {
            if (newTariff == null)
            {
                return;
            }

            var htNt = TariffMapper.GetHtNtObject(newTariff.HtNtJson);
            // ref lets the fixer hand back a different object, and that object is what gets
            // encoded.
            Fixer.HtNtBugFixes(ref htNt, newTariff);
            newTariff.HtNtJson = TariffMapper.GetHtNtBytes(htNt);
        }

        /// <summary>
        /// The project's demand and net-metering tariff models get the full set of checks;
        /// production tariff models only get the version check.
        /// </summary>
        private static void EnsureValidPropertiesInNewTariffModels(EconomyModelData economyModelData)
        {
            FixHtNtDemandTariffIfRequired(economyModelData.DemandTariffModel);
            // The net-metering model takes the same demand-tariff path, as does the cast in
            // SaveTariffsSelectedInCurrentProject.
            FixHtNtDemandTariffIfRequired(economyModelData.NetMeteringTariffModel);
            economyModelData.ProductionTariffList.ProductionTariffModels.ForEach(Fixer.EnsureValidVersion);
        }

        /// <summary>
        /// Runs the fixer's checks in order and then the HtNt correction on the model's own HTNT
        /// object.
        /// </summary>
        private static void FixHtNtDemandTariffIfRequired(DemandTariffModel demandTariffModel)
        {
            Fixer.EnsureValidMinimumPriceUnit(demandTariffModel);
            Fixer.EnsureValidPeriodicDuration(demandTariffModel);
            Fixer.EnsureValidVersion(demandTariffModel);
            Fixer.EnsureValidThresholdType(demandTariffModel);

            FixNewTariffHtNt(demandTariffModel);

            // A tariff pointing at the UtilityCompanyExample Guid is switched to the
            // CompanyExample Guid from DefaultGuids.
            if (demandTariffModel.Data.UtilityCompanyId == DefaultGuids.UtilityCompanyExample)
            {
                demandTariffModel.Data.UtilityCompanyId = DefaultGuids.CompanyExample;
            }
        }

        /// <summary>
        /// Writes the object back because HtNtBugFixes may replace it through ref.
        /// </summary>
        private static void FixNewTariffHtNt(DemandTariffModel demandTariffModel)
        {
            var htNt = demandTariffModel.Data.HTNT;
            Fixer.HtNtBugFixes(ref htNt, demandTariffModel);
            demandTariffModel.Data.HTNT = htNt;
        }

        /// <summary>
        /// Looks up each tariff used in the project (net metering, demand and every production
        /// tariff) by ID and version, then lets GetDbEntryFromDbXmlIfRequired bring DatabaseEntries
        /// in line with the project data. The Version in the project data may change on the way,
        /// when a matching entry is found under another version.
        /// </summary>
        private static void SaveTariffsSelectedInCurrentProject(EconomyModelData economyModelData)
        {
            var getDbEntriesService = new GetDbEntriesService();
            // The cast gives the net-metering model's Data as DemandTariffModelData, the type the
            // demand overload takes.
            var netMeteringTariffData = ((DemandTariffModel)economyModelData.NetMeteringTariffModel).Data;
            var netMeteringTariff = getDbEntriesService.GetDbEntryFromDbXmlOrJson<NetMeteringTariff>(netMeteringTariffData.ID, netMeteringTariffData.Version);
            GetDbEntryFromDbXmlIfRequired(netMeteringTariffData, netMeteringTariff);

            var demandTariff = getDbEntriesService.GetDbEntryFromDbXmlOrJson<DemandTariff>(economyModelData.DemandTariffModel.Data.ID, economyModelData.DemandTariffModel.Data.Version);
            GetDbEntryFromDbXmlIfRequired(economyModelData.DemandTariffModel.Data, demandTariff);

            foreach (var productionTariffModel in economyModelData.ProductionTariffList.ProductionTariffModels)
            {
                var productionTariffModelData = productionTariffModel.Data;
                var newProductionTariff = getDbEntriesService.GetDbEntryFromDbXmlOrJson<ProductionTariff>(productionTariffModelData.ID, productionTariffModelData.Version);
                GetDbEntryFromDbXmlIfRequired(productionTariffModelData, newProductionTariff);
            }
        }

        /// <summary>
        /// Keeps DatabaseEntries in step with one production tariff of the project. No entry under
        /// its ID and version: the first stored version with equal data is added, otherwise a
        /// tariff built from the project data. Entry found and equal: nothing changes. Entry found
        /// but different: same search, and the found entry is removed. Example: ID X version 3
        /// differs, version 2 matches, so Version becomes 2, version 2 is added and version 3
        /// removed.
        /// </summary>
        private static void GetDbEntryFromDbXmlIfRequired(ProductionTariffModelData productionTariffModelData, ProductionTariff newProductionTariff)
        {
            var saveTariff = false;
            var newDataSaved = false;

            if (newProductionTariff == null)
            {
                var sameTariffFound = CheckForAndSaveSameProductionTariff(productionTariffModelData);
                saveTariff = !sameTariffFound;
            }
            else
            {
                var productionTariffModel = TariffMapper.MapTariffToOldTariffModel(newProductionTariff);
                var isCurrentTariffSame = CompareProductionTariffModelData(productionTariffModelData, productionTariffModel.Data);
                if (!isCurrentTariffSame)
                {
                    newDataSaved = true;

                    var sameTariffFound = CheckForAndSaveSameProductionTariff(productionTariffModelData);
                    saveTariff = !sameTariffFound;
                }
            }

            if (saveTariff)
            {
                // Project data without an ID are not turned into a stored tariff; returning here
                // also skips the removal below.
                if (productionTariffModelData.ID.Equals(Guid.Empty))
                {
                    return;
                }

                var newTariff = MapViewModelToProductionTariff(productionTariffModelData, newProductionTariff);
                AddToSavedTariffs(newTariff);
            }

            // newDataSaved is set only when a non-null stored entry differed from the project
            // data, so only that entry is removed.
            if (newDataSaved)
            {
                RemoveFromSavedTariffs(newProductionTariff);
            }
        }

        /// <summary>
        /// Queries all versions of the ID through the database controller, in ascending version
        /// order, and takes the first one whose data equal the project data: the project Version
        /// moves to it and it is added to DatabaseEntries. Example: versions 1, 2 and 3 with 2 and
        /// 3 equal pick 2. An empty ID returns false without a query.
        /// </summary>
        private static bool CheckForAndSaveSameProductionTariff(ProductionTariffModelData productionTariffModelData)
        {
            if (productionTariffModelData.ID == Guid.Empty)
            {
                return false;
            }

            var allProductionTariffs = Controller.Database.Controller
                .GetDbEntryInAllVersions<ProductionTariff>(productionTariffModelData.ID,
                    DatabaseAccessFlags.IncludeFlags.All);

            var orderedVersionList = allProductionTariffs.OrderBy(t => t.Version);
            foreach (var productionTariff in orderedVersionList)
            {
                var productionTariffModel = TariffMapper.MapTariffToOldTariffModel(productionTariff);
                if (!CompareProductionTariffModelData(productionTariffModelData, productionTariffModel.Data))
                {
                    continue;
                }

                // The project now refers to the stored version its data match.
                if (productionTariffModelData.Version != productionTariff.Version)
                {
                    productionTariffModelData.Version = productionTariff.Version;
                }

                AddToSavedTariffs(productionTariff);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Demand and net-metering counterpart of the production overload. T must be DemandTariff
        /// or NetMeteringTariff: ProductionTariff is rejected here, any other type fails in
        /// MapTariffToOldTariffModel. isNetMetering selects which properties CompareDemandTariffs
        /// compares. Here an empty ID only skips the add, and a differing stored entry is still
        /// removed.
        /// </summary>
        private static void GetDbEntryFromDbXmlIfRequired<T>(DemandTariffModelData demandTariffModelData,
            T newTariff) where T : Tariff, new()
        {
            var tariffType = typeof(T);
            if (tariffType == typeof(ProductionTariff))
            {
                throw new ArgumentException("Tariff needs to be a demand tariff type");
            }

            // Net-metering comparisons include the properties CompareDemandTariffs otherwise
            // ignores.
            var isNetMetering = tariffType == typeof(NetMeteringTariff);
            var saveTariff = false;
            var newDataSaved = false;

            if (newTariff == null)
            {
                var sameTariffFound = CheckForAndSaveSameDemandTariff<T>(demandTariffModelData, isNetMetering);
                saveTariff = !sameTariffFound;
            }
            else
            {
                var demandTariffModel = MapTariffToOldTariffModel(newTariff);
                var isCurrentTariffSame = CompareDemandTariffs(demandTariffModelData, demandTariffModel.Data, isNetMetering);
                if (!isCurrentTariffSame)
                {
                    newDataSaved = true;

                    var sameTariffFound = CheckForAndSaveSameDemandTariff<T>(demandTariffModelData, isNetMetering);
                    saveTariff = !sameTariffFound;
                }
            }

            if (saveTariff)
            {
                if (!demandTariffModelData.ID.Equals(Guid.Empty))
                {
                    var newTariff1 = MapViewModelToDemandTariff(demandTariffModelData, newTariff);
                    AddToSavedTariffs(newTariff1);
                }
            }

            if (newDataSaved)
            {
                RemoveFromSavedTariffs(newTariff);
            }
        }

        /// <summary>
        /// Same search as CheckForAndSaveSameProductionTariff for demand-type tariffs: all versions
        /// of the ID ascending, first equal one wins, the project Version moves to it and it is
        /// added.
        /// </summary>
        private static bool CheckForAndSaveSameDemandTariff<T>(DemandTariffModelData demandTariffModelData, bool isNetMering)
            where T : Tariff, new()
        {
            if (demandTariffModelData.ID == Guid.Empty)
            {
                return false;
            }

            var allDemandTariffs = Controller.Database.Controller
                .GetDbEntryInAllVersions<T>(demandTariffModelData.ID,
                    DatabaseAccessFlags.IncludeFlags.All);

            var orderedVersionList = allDemandTariffs.OrderBy(t => t.Version);
            foreach (var demandTariff in orderedVersionList)
            {
                var oldDemandTariffModel = MapTariffToOldTariffModel(demandTariff);

                if (!CompareDemandTariffs(demandTariffModelData, oldDemandTariffModel.Data, isNetMering))
                {
                    continue;
                }

                if (demandTariffModelData.Version != demandTariff.Version)
                {
                    demandTariffModelData.Version = demandTariff.Version;
                }

                AddToSavedTariffs(demandTariff);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Converts by runtime type to the project-side DemandTariffModel so stored and project
        /// data can be compared; any other type throws ArgumentException.
        /// </summary>
        private static DemandTariffModel MapTariffToOldTariffModel<T>(T tariff) where T : Tariff
        {
            if (tariff is DemandTariff demandTariff)
            {
                return TariffMapper.MapTariffToOldTariffModel(demandTariff);
            }

            if (tariff is NetMeteringTariff netMeteringTariff)
            {
                return TariffMapper.MapTariffToOldTariffModel(netMeteringTariff);
            }

            throw new ArgumentException($"Generic type must be of type {typeof(DemandTariff)} or of type {typeof(NetMeteringTariff)}");
        }

        /// <summary>
        /// The type tests are independent ifs, so a tariff is added to every list whose type it
        /// matches. No duplicate check is made, and a null tariff matches none and is ignored.
        /// </summary>
        private static void AddToSavedTariffs<T>(T tariff) where T : Tariff
        {
            if (tariff is DemandTariff demandTariff)
            {
                DatabaseEntries.DemandTariffs.Add(demandTariff);
            }

            if (tariff is NetMeteringTariff netMeteringTariff)
            {
                DatabaseEntries.NetMeteringTariffs.Add(netMeteringTariff);
            }

            if (tariff is ProductionTariff productionTariff)
            {
                DatabaseEntries.ProductionTariffs.Add(productionTariff);
            }
        }

        /// <summary>
        /// List.Remove takes out the first equal element only; a null tariff matches no type and
        /// leaves the lists unchanged.
        /// </summary>
        private static void RemoveFromSavedTariffs<T>(T tariff) where T : Tariff
        {
            if (tariff is DemandTariff demandTariff)
            {
                DatabaseEntries.DemandTariffs.Remove(demandTariff);
            }

            if (tariff is NetMeteringTariff netMeteringTariff)
            {
                DatabaseEntries.NetMeteringTariffs.Remove(netMeteringTariff);
            }

            if (tariff is ProductionTariff productionTariff)
            {
                DatabaseEntries.ProductionTariffs.Remove(productionTariff);
            }
        }

        /// <summary>
        /// Turns the project's production tariff data into a stored ProductionTariff through the
        /// view model mapping. The company is looked up by CompanyId; if that fails, the default
        /// Company entry and its Id are used, and an exception is thrown when no default exists.
        /// The country then comes from the loaded entry or a lookup.
        /// </summary>
        private static ProductionTariff MapViewModelToProductionTariff(ProductionTariffModelData data, ProductionTariff newTariff)
        {
            var productionTariffViewModel = MapProductionModelDataToViewModel(data, newTariff);
            var productionTariff = TariffMapper.MapOldViewModelToTariff<ProductionTariff>(productionTariffViewModel);

            var getDbEntriesService = new GetDbEntriesService();
            productionTariff.Company = getDbEntriesService.GetDbEntry<Company>(productionTariff.CompanyId, -1);
            if (productionTariff.Company == null)
            {
                productionTariff.Company = ProjectController.GetDefaultDatabaseEntry<Company>();
                if (productionTariff.Company == null)
                {
                    throw new Exception("Should not happen");
                }

                productionTariff.CompanyId = productionTariff.Company.Id;
            }

            CopyMinimalyzedDemandTariffProperties(productionTariff, newTariff);

            return productionTariff;
        }

        /// <summary>
        /// Demand-type mapping. When the company lookup fails, a placeholder Company is built with
        /// Version -1 and the ID and name stored in the project data, while CompanyId is left as
        /// mapped. ProductionTariff is rejected with ArgumentException.
        /// </summary>
        private static TariffType MapViewModelToDemandTariff<TariffType>(DemandTariffModelData data, TariffType newTariff) where TariffType : Tariff, new()
        {
            var tariffType = typeof(TariffType);
            if (tariffType == typeof(ProductionTariff))
            {
                throw new ArgumentException("Tariff needs to be a demand tariff type");
            }

            var demandTariffViewModel = MapDemandModelDataToViewModel(data, newTariff);
            var demandTariff = TariffMapper.MapOldViewModelToTariff<TariffType>(demandTariffViewModel);

            var getDbEntriesService = new GetDbEntriesService();
            demandTariff.Company = getDbEntriesService.GetDbEntry<Company>(demandTariff.CompanyId, -1);
            if (demandTariff.Company == null)
            {
                demandTariff.Company = new Company
                {
                    Version = -1,
                    Id = data.UtilityCompanyId,
                    Name = data.UtilityCompanyName,
                    PublishedAt = new DateTime(1980, 3, 16)
                };
            }

            CopyMinimalyzedDemandTariffProperties(demandTariff, newTariff);
            return demandTariff;
        }

        /// <summary>
        /// Reuses the loaded tariff's Country object when it exists and has the same CountryId;
        /// otherwise the country is looked up, and an unknown CountryId throws with the Id in the
        /// message. Serves production and demand tariffs alike.
        /// </summary>
        private static void CopyMinimalyzedDemandTariffProperties<TObjectType>(TObjectType modified, TObjectType loaded) where TObjectType : Tariff
        {
            if (loaded != null && loaded.CountryId == modified.CountryId && loaded.Country != null)
            {
                modified.Country = loaded.Country;
            }

            if (modified.Country == null)
            {
                var country = Controller.Database.Controller.GetCountry(modified.CountryId);
                if (country != null)
                {
                    modified.Country = country;
                }
                else
                {
                    throw new Exception($"{Resources.Country_does_not_exist}, Id: {modified.CountryId}");
                }
            }
        }

        /// <summary>
        /// Compares every public property by reflection, so any property of the type takes part
        /// unless skipped here. HeatPumps, InUseFrom and Results are skipped; TariffVm values are
        /// compared by their JSON text; AssignedHeatPumpId counts as equal when either side is
        /// null; all others go through object.Equals. Example: AssignedHeatPumpId null against any
        /// Guid is equal, two different Guids are not.
        /// </summary>
        private static bool CompareProductionTariffModelData(ProductionTariffModelData m1, ProductionTariffModelData m2)
        {
            var properties = typeof(ProductionTariffModelData).GetProperties();
            foreach (var property in properties)
            {
                if (property.Name == nameof(ProductionTariffModelData.HeatPumps))
                {
                    continue;
                }

                if (property.Name == nameof(ProductionTariffModelData.InUseFrom) || property.Name == nameof(ProductionTariffModelData.Results))
                {
                    continue;
                }

                var v1 = property.GetValue(m1);
                var v2 = property.GetValue(m2);

                if (property.PropertyType == typeof(TariffVm))
                {
                    var tariffVm1 = (TariffVm)v1;
                    var tariffVm2 = (TariffVm)v2;

                    // Comparing JSON text compares content field by field, nested range values
                    // included; two null values both serialize to the same text and count as
                    // equal.
                    var json1 = JsonConvert.SerializeObject(tariffVm1);
                    var json2 = JsonConvert.SerializeObject(tariffVm2);

                    if (!json1.Equals(json2))
                    {
                        return false;
                    }

                    continue;
                }

                if (property.Name == nameof(ProductionTariffModelData.AssignedHeatPumpId))
                {
                    if (v1 == null || v2 == null)
                    {
                        continue;
                    }
                }

                if (!Equals(v1, v2))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Compares every public property by reflection. For demand tariffs the five listed
        /// properties are skipped; for net-metering tariffs nothing is skipped. HtNt values count
        /// as equal when both are null or when their JSON matches after Jahr is removed from every
        /// EnergyTariffRanges entry; GridOperator counts as equal when either side is null.
        /// Example: two HtNt objects differing only in the Jahr of their ranges compare equal.
        /// </summary>
        private static bool CompareDemandTariffs(DemandTariffModelData m1, DemandTariffModelData m2, bool netMeteringTariff)
        {
            var properties = typeof(DemandTariffModelData).GetProperties();
            var ignoreProperties = new List<string>
            {
                nameof(DemandTariffModelData.AssignedHeatPumps),
                nameof(DemandTariffModelData.InUseFrom),
                nameof(DemandTariffModelData.IsInterruptible),
                nameof(DemandTariffModelData.IsHeatPumpT1T2Compatible),
                nameof(DemandTariffModelData.GridNumber),
            };

            foreach (var property in properties)
            {
                if (!netMeteringTariff && ignoreProperties.Contains(property.Name))
                {
                    continue;
                }

                var v1 = property.GetValue(m1);
                var v2 = property.GetValue(m2);
                if (property.PropertyType == typeof(HtNt))
                {
                    var htNt1 = (HtNt)v1;
                    var htNt2 = (HtNt)v2;

                    // Exactly one null side is a difference; two null sides fall through to Equals
                    // and count as equal.
                    if (htNt1 == null && htNt2 != null || htNt1 != null && htNt2 == null)
                    {
                        return false;
                    }

                    if (htNt1 != null)
                    {
                        // JObject.FromObject builds separate trees, so removing Jahr leaves the
                        // model objects untouched.
                        var htNt1Clone = JObject.FromObject(htNt1);
                        var htNt2Clone = JObject.FromObject(htNt2);

                        var ranges1 = htNt1Clone.GetValue(nameof(HtNt.EnergyTariffRanges));
                        foreach (var range in ranges1)
                        {
                            ((JObject)range).Remove(nameof(EnergyTariffRangeValuesList.Jahr));
                        }

                        var ranges2 = htNt2Clone.GetValue(nameof(HtNt.EnergyTariffRanges));
                        foreach (var range in ranges2)
                        {
                            ((JObject)range).Remove(nameof(EnergyTariffRangeValuesList.Jahr));
                        }

                        // Both trees come from the same type, so equal content gives equal
                        // strings.
                        var json1 = JsonConvert.SerializeObject(htNt1Clone);
                        var json2 = JsonConvert.SerializeObject(htNt2Clone);
                        if (!json1.Equals(json2))
                        {
                            return false;
                        }

                        continue;
                    }
                }

                if (property.Name == nameof(DemandTariffModelData.GridOperator))
                {
                    if (v1 == null || v2 == null)
                    {
                        continue;
                    }
                }

                if (!Equals(v1, v2))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the view model that TariffMapper turns into a ProductionTariff, with
        /// SaveAsVersion set to the project Version. Without a stored tariff the result is marked
        /// available with a fixed fallback update date; otherwise availability and PublishedAt come
        /// from that tariff, with the same fallback when PublishedAt is null.
        /// </summary>
        private static ProductionTariffViewModel MapProductionModelDataToViewModel(ProductionTariffModelData data, ProductionTariff oldTariff)
        {
            var productionTariffModel = new ProductionTariffViewModel
            {
                City = data.City,
                CountryId = data.CountryId,
                CountryIso = data.CountryIso,
                ID = data.ID,
                DbUserId = data.DbUserId,
                Version = data.Version,
                SaveAsVersion = data.Version,
                InstallationType = data.InstallationType,
                Name = data.Name,
                PayoutDuration = data.PayoutDuration,
                ValidFrom = data.ValidFrom,
                Zoning = data.Zoning,
                FeedInTariff = data.FeedInTariff,
                GenerationTariff = data.GenerationTariff,
                ConsumptionTariff = data.ConsumptionTariff,
            };

            if (oldTariff == null)
            {
                productionTariffModel.IsAvailable = true;
                productionTariffModel.UpdatedAt = new DateTime(1980, 3, 16);
            }
            else
            {
                productionTariffModel.IsAvailable = oldTariff.IsAvailable;
                productionTariffModel.UpdatedAt = oldTariff.PublishedAt ?? new DateTime(1980, 3, 16);
            }

            return productionTariffModel;
        }

        /// <summary>
        /// Demand-type view model. MinimumPriceUnit and PeriodicDuration are parsed ignoring case,
        /// so text naming no enum member throws ArgumentException and null throws
        /// ArgumentNullException. City comes from City_1, and availability and update date follow
        /// the same rule as the production mapping.
        /// </summary>
        private static DbDemandTarifEditViewModel MapDemandModelDataToViewModel(DemandTariffModelData data, Tariff oldTariff)
        {
            var demandTariffModel = new DbDemandTarifEditViewModel
            {
                BaseTariff = data.BaseTariff,
                MinimumPrice = data.MinimumPrice,
                MinimumPriceUnit = (MindestPreisUnit)Enum.Parse(typeof(MindestPreisUnit), data.MinimumPriceUnit, true),
                City = data.City_1,
                CountryId = data.CountryId,
                CountryIso = data.CountryIso,
                DemandTariff = data.DemandTariff,
                HtNt = data.HTNT,
                ID = data.ID,
                DbUserId = data.DbUserId,
                Version = data.Version,
                SaveAsVersion = data.Version,
                Name = data.Name,
                Zoning = data.Zoning,
                PeriodicDuration = (BilanzierungsPeriodenDauer)Enum.Parse(typeof(BilanzierungsPeriodenDauer), data.PeriodicDuration, true),
                IsNetMetering = data.IsNetMetering,
                SaldoRollover = data.SaldoRollover,
                ThresholdType_1 = data.ThresholdType_1,
                ThresholdValue_1 = data.ThresholdValue_1,
                TypeOfCostumer = data.TypeOfCostumer,
                UtilityCompanyId = data.UtilityCompanyId,
                UtilityCompanyName = data.UtilityCompanyName,
            };

            if (oldTariff == null)
            {
                demandTariffModel.IsAvailable = true;
                demandTariffModel.UpdatedAt = new DateTime(1980, 3, 16);
            }
            else
            {
                demandTariffModel.IsAvailable = oldTariff.IsAvailable;
                demandTariffModel.UpdatedAt = oldTariff.PublishedAt ?? new DateTime(1980, 3, 16);
            }

            return demandTariffModel;
        }

        /// <summary>
        /// Acts only when there are at least two demand tariffs and no net-metering tariff. The
        /// first demand tariff whose Id the fixer recognises is re-created as a NetMeteringTariff
        /// through a JSON round trip, flagged IsNetMetering and moved to the net-metering list.
        /// Example: demand [A, B] with B recognised gives demand [A] and net metering [B]; a single
        /// demand tariff is never moved.
        /// </summary>
        private static void MoveOldDefaultNetMeteringTariffIfRequired(ICollection<DemandTariff> demandTariffs, ICollection<NetMeteringTariff> netMeteringTariffs)
        {
            if (demandTariffs.Count < 2 || netMeteringTariffs.Any())
            {
                return;
            }

            var tariff = demandTariffs.FirstOrDefault(x => Fixer.CheckIfOldDefaultNetMeteringTariffIsUsed(x.Id));
            if (tariff == null)
            {
                return;
            }

            // Serializing before the removal carries every serialized value of the demand tariff
            // into the new object.
            var jsonTariff = JsonConvert.SerializeObject(tariff);
            demandTariffs.Remove(tariff);
            var netMeteringTariff = JsonConvert.DeserializeObject<NetMeteringTariff>(jsonTariff);
            netMeteringTariff.IsNetMetering = true;
            netMeteringTariffs.Add(netMeteringTariff);
        }

        /// <summary>
        /// Reads the project XML into PVData and fills the model section by section. Order matters:
        /// system type before the loaders that take SystemTypeInfo, PV generator before inverters,
        /// inverters and AC grid before cables (wechselrichterNotEmpty, invertersExported). Only
        /// the loaders combined with &amp;= can make the result fail. pvData is used at once, so a
        /// missing XML, for which the reader returns null, ends the load with an exception.
        /// </summary>
        private static (int Version, bool Success) LoadProjectXml(ProjectModel projectModel)
        {
            // Reset before the inverters are loaded, which may set it again.
            projectModel.AllInverterModel.HasImportedAndChangedInverters = false;
            var success = true;
            var pvData = ReadPVDataFromProjectXmlFile(ProgramManagement.ProgramManagement.Paths.ProjectXmlFilePath);
            var projectFileVersion = pvData.Versionsnummer.ToInt();
            LoadProgramsUsedToEditProject.Load(projectModel.ProgramsUsedToEditProject, pvData.ProgramsUsedToEditProject);
            LoadSystemType.Load(projectModel.SystemTypeInfo.Data, pvData.AnlagenTyp);
            LoadProjectInfoModel.Load(projectModel.ProjectInfoModel.Data, pvData);
            LoadMeteoModel.Load(projectModel.MeteoModel, pvData, projectFileVersion, WithMessageBox);
            success &= LoadPvGeneratorModel
                .Load(projectModel.PvGeneratorModel, projectModel.SystemTypeInfo.Has3D, pvData.PVModule,
                    pvData.PVModule2, projectFileVersion);
            var wechselrichterNotEmpty = LoadAllInverterModel.Load(projectModel.AllInverterModel, projectModel.PvGeneratorModel.Data.ModuleAreaList,
                projectModel.PvGeneratorIsEmpty, pvData.Wechselrichter);
            success &= wechselrichterNotEmpty;
            success &= LoadBatterySystemModel.Load(projectModel.BatterySystemModel, pvData.Batteriesystem, projectModel.SystemTypeInfo);
            success &= LoadVisual3DModel.Load(projectModel.Visual3DModel, projectModel.SystemTypeInfo, projectModel.ProgramsUsedToEditProject);
            LoadAcGridModel.Load(projectModel.AcGridModel, pvData, out var invertersExported);
            projectModel.AllCablesModel = LoadAllCablesModel.Load(projectModel.AllCablesModel, pvData, projectModel.AllInverterModel, projectModel.SystemTypeInfo, wechselrichterNotEmpty, invertersExported);
            LoadConsumptionModel.Load(projectModel.ConsumptionModel, pvData.Verbrauch, projectModel.PvGeneratorIsEmpty, projectModel.SystemTypeInfo, projectModel.PvGeneratorModel.Data);
            success &= LoadElectricVehiclesModel.Load(projectModel.ElectricVehiclesModel, pvData.ElektroAuto, projectModel.SystemTypeInfo.HasElectricCar);
            LoadThermalModel.Load(projectModel.ThermalModel, pvData);
            LoadReportModel.Load(projectModel.ReportModel, pvData.Report);
            LoadStuecklistenModel.Load(projectModel.StuecklistenModel, pvData.Stueckliste);
            LoadResultsModelProjectXml.Load(projectModel.ResultModel, pvData.Ergebnisse);

            return (projectFileVersion, success);
        }

        /// <summary>
        /// Fills each product list of the new DatabaseEntries from the XML snapshot and adds
        /// missing companies in their latest version. Tariffs are sorted into the three tariff
        /// lists by type and then get missing companies and countries; a tariff of any other type
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private static void LoadDatabaseEntriesFromXml(DBEntitySerializer mySerializer, XContainer applikationsDbXml)
        {
            DatabaseEntries.Source = DatabaseEntries.DataSource.Xml;
            var dbController = Controller.Database.Controller;
            DatabaseEntries.Batteries = LoadBatteryDbXml.Load(mySerializer, applikationsDbXml);
            AddCarTo(DatabaseEntries.Batteries, dbController);

            DatabaseEntries.BatteryInvertersOffgrid = LoadBatteryInverterOffgridDbXml.Load(mySerializer, applikationsDbXml);
            AddCarTo(DatabaseEntries.BatteryInvertersOffgrid, dbController);

            DatabaseEntries.BatterySystems = LoadBatterySystemDbXml.Load(mySerializer, applikationsDbXml);
            AddCarTo(DatabaseEntries.BatterySystems, dbController);

            DatabaseEntries.CarsAndStations = LoadCarAndStationDbXml.Load(mySerializer, applikationsDbXml);
            AddCarTo(DatabaseEntries.CarsAndStations, dbController);

            DatabaseEntries.Generators = LoadGeneratorDbXml.Load(mySerializer, applikationsDbXml);
            AddCarTo(DatabaseEntries.Generators, dbController);

            DatabaseEntries.PowerOptimizers = LoadPowerOptimizerDbXml.Load(mySerializer, applikationsDbXml);
            AddCarTo(DatabaseEntries.PowerOptimizers, dbController);

            DatabaseEntries.PVInverters = LoadPVInverterDbXml.Load(mySerializer, applikationsDbXml);
            AddCarTo(DatabaseEntries.PVInverters, dbController);

            DatabaseEntries.PVModules = LoadPVModuleDbXml.Load(mySerializer, applikationsDbXml);
            AddCarTo(DatabaseEntries.PVModules, dbController);

            var tariffs = LoadTariffDbXml.Load(mySerializer, applikationsDbXml, dbController);
            foreach (var tariff in tariffs)
            {
                // Every branch ends with continue, so each tariff lands in one list only, the
                // first whose type test succeeds.
                if (tariff is NetMeteringTariff netMeteringTariff)
                {
                    DatabaseEntries.NetMeteringTariffs.Add(netMeteringTariff);
                    continue;
                }

                if (tariff is DemandTariff demandTariff)
                {
                    DatabaseEntries.DemandTariffs.Add(demandTariff);
                    continue;
                }

                if (tariff is ProductionTariff productionTariff)
                {
                    DatabaseEntries.ProductionTariffs.Add(productionTariff);
                    continue;
                }

                throw new ArgumentOutOfRangeException();
            }

            AddCompanyAndCountryTo(DatabaseEntries.ProductionTariffs, dbController);
            AddCompanyAndCountryTo(DatabaseEntries.DemandTariffs, dbController);
            AddCompanyAndCountryTo(DatabaseEntries.NetMeteringTariffs, dbController);
        }

        /// <summary>
        /// Only null Company and Country values are looked up, and a lookup that returns null
        /// leaves them null. Companies come in their latest version regardless of the tariff's own
        /// version.
        /// </summary>
        private static void AddCompanyAndCountryTo<T>(List<T> list, IDatabaseAccess dataBaseAccess) where T : Tariff
        {
            // Where is lazy, but only properties of the items change during the loop, not the list
            // itself, so the enumeration stays valid.
            foreach (var tariff in list.Where(x => x.Company == null))
            {
                tariff.Company = dataBaseAccess.GetDbEntryInLatestVersion<Company>(tariff.CompanyId,
                    DatabaseAccessFlags.IncludeFlags.All);
            }

            foreach (var tariff in list.Where(x => x.Country == null))
            {
                tariff.Country = dataBaseAccess.GetCountry(tariff.CountryId);
            }
        }

        /// <summary>
        /// Same company lookup for product entries; Country is not touched here.
        /// </summary>
        private static void AddCarTo<T>(List<T> list, IDatabaseAccess dataBaseAccess) where T : ProductsBase
        {
            foreach (var productsBase in list.Where(x => x.Company == null))
            {
                productsBase.Company = dataBaseAccess.GetDbEntryInLatestVersion<Company>(productsBase.CompanyId,
                    DatabaseAccessFlags.IncludeFlags.All);
            }
        }

        /// <summary>
        /// Reads the XML snapshot, removes every match of the namespace pattern from its text and
        /// parses it again before the entries are deserialized. DatabaseEntries is replaced first,
        /// so nothing from the previous project remains. The serializer comes from the IoC
        /// container and is disposed after loading.
        /// </summary>
        private static void LoadDatabaseXml(string dbXmlZipPath)
        {
            using (var mySerializer = IoCFactory.Resolve<DBEntitySerializer>())
            {
                var applikationsDbXml = XElement.Load(dbXmlZipPath);

                // The pattern is applied as a regular expression to the whole XML text, element
                // names and values alike.
                var regex = new Regex("BravoMex.PV.Main.Model.DBModel.");
                var cleanXml = regex.Replace(applikationsDbXml.ToString(), string.Empty);
                applikationsDbXml = XElement.Parse(cleanXml);

                DatabaseEntries = new DatabaseEntries();
                LoadDatabaseEntriesFromXml(mySerializer, applikationsDbXml);
            }
        }

        /// <summary>
        /// Reads the JSON snapshot, upgrades its entries to the current model shape on a JObject,
        /// and deserializes it with the BugFix converters. Then every inverter's short-circuit
        /// limits are raised to at least the matching maximum current, and tariffs get their
        /// countries.
        /// </summary>
        private static void LoadDatabaseJson(string dbJsonPath)
        {
            using (var file = File.OpenText(dbJsonPath))
            {
                var json = file.ReadToEnd();
                json = UpgradeDatabaseJson(json);

                DatabaseEntries = JsonConvert.DeserializeObject<DatabaseEntries>(json,
                    new BugFixBatteryConverter(),
                    new BugFixBatteryInverterConverter(),
                    new BugFixBatterySystemConverter(),
                    new BugFixInverterConverter(),
                    new BugFixPvModuleConverter(),
                    new BugFixPowerOptimizerConverter(),
                    new BugFixGeneratorConverter(),
                    new BugFixCarConverter());

                // Source records that these entries came from JSON; the XML path sets
                // DataSource.Xml instead.
                DatabaseEntries.Source = DatabaseEntries.DataSource.Json;
            }

            // Both inverter lists are adjusted, PVInvertersFrom3D included; null entries are
            // skipped.
            DatabaseEntries.PVInverters.ForEach(FixMaxShortCircuit);
            DatabaseEntries.PVInvertersFrom3D.ForEach(FixMaxShortCircuit);

            // workaround for missing country
            DatabaseEntries.DemandTariffs.ForEach(SetCountry);
            DatabaseEntries.ProductionTariffs.ForEach(SetCountry);
            DatabaseEntries.NetMeteringTariffs.ForEach(SetCountry);
        }

        /// <summary>
        /// The country is looked up again when it is missing or its TUR value is null or empty, and
        /// the result replaces it even when the lookup returns null.
        /// </summary>
        private static void SetCountry(Tariff tariff)
        {

            if (tariff == null)
            {
                return;
            }

            if (tariff.Country == null || string.IsNullOrEmpty(tariff.Country.TUR))
            {
                tariff.Country = Controller.Database.Controller.GetCountry(tariff.CountryId);
            }
        }

        /// <summary>
        /// Raises each short-circuit current limit to at least its maximum current, for the DC
        /// input and MPPT 1 to 3. Example: MaxCurrentDC 12 with MaxShortCircuitCurrentDC 10 ends as
        /// 12 and 12, while a limit of 15 stays 15. Equal values are rewritten unchanged.
        /// </summary>
        private static void FixMaxShortCircuit(ProductsPVInverter newInverter)
        {
            if (newInverter == null)
            {
                return;
            }

            if (newInverter.MaxShortCircuitCurrentDC <= newInverter.MaxCurrentDC)
            {
                newInverter.MaxShortCircuitCurrentDC = newInverter.MaxCurrentDC;
            }

            if (newInverter.MPPT1_MaxShortCircuitCurrent <= newInverter.MPPT1_MaxCurrent)
            {
                newInverter.MPPT1_MaxShortCircuitCurrent = newInverter.MPPT1_MaxCurrent;
            }

            if (newInverter.MPPT2_MaxShortCircuitCurrent <= newInverter.MPPT2_MaxCurrent)
            {
                newInverter.MPPT2_MaxShortCircuitCurrent = newInverter.MPPT2_MaxCurrent;
            }

            if (newInverter.MPPT3_MaxShortCircuitCurrent <= newInverter.MPPT3_MaxCurrent)
            {
                newInverter.MPPT3_MaxShortCircuitCurrent = newInverter.MPPT3_MaxCurrent;
            }
        }

        /// <summary>
        /// Upgrades each section of the JSON snapshot in place through a ModelVersionConverter and
        /// returns the text without indentation. One CompanyConverter is shared by all; the PV
        /// module converter also gets the power optimizer converter, the battery system converter
        /// the battery converter, and the three tariff converters share one TariffConceptConverter
        /// built on a TariffRangeValueConverter.
        /// </summary>
        private static string UpgradeDatabaseJson(string json)
        {
            JObject jsonDbs = JObject.Parse(json);

            var companyConverter = new CompanyConverter();

            var productsBatteryConverter = new ProductsBatteryConverter(companyConverter);
            InstantiateParentValues(jsonDbs, nameof(DatabaseEntries.Batteries), productsBatteryConverter);

            var productsPowerOptimizerConverter = new ProductsPowerOptimizerConverter(companyConverter);
            InstantiateParentValues(jsonDbs, nameof(DatabaseEntries.PowerOptimizers), productsPowerOptimizerConverter);

            var productsPvModuleConverter = new ProductsPVModuleConverter(companyConverter, productsPowerOptimizerConverter);
            InstantiateParentValues(jsonDbs, nameof(DatabaseEntries.PVModules), productsPvModuleConverter);

            var productsPvInverterConverter = new ProductsPVInverterConverter(companyConverter);
            InstantiateParentValues(jsonDbs, nameof(DatabaseEntries.PVInverters), productsPvInverterConverter);

            var productsBatteryInverterOffgridConverter = new ProductsBatteryInverterOffgridConverter(companyConverter);
            InstantiateParentValues(jsonDbs, nameof(DatabaseEntries.BatteryInvertersOffgrid), productsBatteryInverterOffgridConverter);

            var productsGeneratorConverter = new ProductsGeneratorConverter(companyConverter);
            InstantiateParentValues(jsonDbs, nameof(DatabaseEntries.Generators), productsGeneratorConverter);

            var productsBatterySystemOngridConverter = new ProductsBatterySystemOngridConverter(companyConverter, productsBatteryConverter);
            InstantiateParentValues(jsonDbs, nameof(DatabaseEntries.BatterySystems), productsBatterySystemOngridConverter);

            var productsCarAndStationConverter = new ProductsCarAndStationConverter(companyConverter);
            InstantiateParentValues(jsonDbs, nameof(DatabaseEntries.CarsAndStations), productsCarAndStationConverter);

            var tariffRangeValueConverter = new TariffRangeValueConverter();
            var tariffConceptConverter = new TariffConceptConverter(tariffRangeValueConverter);
            var demandTariffConverter = new DemandTariffConverter(companyConverter, tariffConceptConverter);
            InstantiateParentValues(jsonDbs, nameof(DatabaseEntries.DemandTariffs), demandTariffConverter);

            var netMeteringTariffConverter = new NetMeteringTariffConverter(companyConverter, tariffConceptConverter);
            InstantiateParentValues(jsonDbs, nameof(DatabaseEntries.NetMeteringTariffs), netMeteringTariffConverter);

            var productionTariffConverter = new ProductionTariffConverter(companyConverter, tariffConceptConverter);
            InstantiateParentValues(jsonDbs, nameof(DatabaseEntries.ProductionTariffs), productionTariffConverter);

            return jsonDbs.ToString(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// Upgrades every element of the named top-level property in place. The property must
        /// exist, since a missing one leaves property null, and every element must be a JSON
        /// object, since other tokens fail the cast.
        /// </summary>
        private static void InstantiateParentValues(JObject jObject, string entryName, ModelVersionConverter converter)
        {
            var property = jObject.Property(entryName);
            foreach (var element in property.Value)
            {
                converter.Upgrade((JObject)element);
            }
        }

        /// <summary>
        /// Reads economy data stored in older formats into the existing EconomyModel. Version below
        /// 4, or up to 5 for off-grid systems, uses LoadOldEconomy; newer files use Load and copy
        /// the hourly lists into the model. Example: version 5 off-grid takes the old reader,
        /// version 5 on-grid the newer one, version 3 always the old one. A missing file leaves the
        /// model unchanged, off-grid components included.
        /// </summary>
        private static void LoadOldEconomyData(string economyFilePath, int projectFileVersion, ProjectModel output)
        {
            if (!File.Exists(economyFilePath))
            {
                return;
            }

            var economyPers = new EconomyPersistierung { EconomyModel = output.EconomyModel };
            // && binds tighter than ||, so this reads as version below 4, or version up to 5 for
            // off-grid systems.
            if (projectFileVersion < 4 || projectFileVersion <= 5 && output.SystemTypeInfo.HasOffGrid)
            {
                economyPers.LoadOldEconomy(economyFilePath);
            }
            else
            {
                economyPers.Load(economyFilePath, false);
                // The hourly lists are copied from the reader object into the balance model after
                // Load has run.
                output.EconomyModel.Data.BilanzierungsModel.Data.NetzbezugHourly = economyPers.NetzbezugHourly;
                output.EconomyModel.Data.BilanzierungsModel.Data.PowerConsumptionHourly = economyPers.PowerConsumptionHourly;
                output.EconomyModel.Data.BilanzierungsModel.Data.OwnConsumptionHourly = economyPers.OwnConsumptionHourly;
                output.EconomyModel.Data.BilanzierungsModel.Data.PvErzeugungHourly = economyPers.pVErzeugungHourly;
                output.EconomyModel.Data.BilanzierungsModel.Data.AutoladungNetzHourly = economyPers.AutoladungNetzHourly;
                output.EconomyModel.Data.BilanzierungsModel.Data.AutoladungPVHourly = economyPers.AutoladungPVHourly;
                output.EconomyModel.Data.BilanzierungsModel.Data.AutoDischargeHourly = economyPers.AutoDischargeHourly;
                output.EconomyModel.Data.BilanzierungsModel.Data.HeatPumpElectricalConsumption = economyPers.HeatpumpElectricalEnergyConsumption;
                InstantiateBilanzierungsKonzeptSection(projectFileVersion, economyPers, output);
            }

            // Off-grid components are kept only for off-grid systems.
            if (!output.SystemTypeInfo.HasOffGrid)
            {
                output.EconomyModel.Data.OffgridKomponente.Clear();
            }
        }

        /// <summary>
        /// Sets the feed-in concept for older economy data. Below version 6 none was stored, so
        /// systems with consumption get NotSpecified and others keep their value. From version 6
        /// the stored concept is used, and for systems with consumption NoData becomes
        /// NotSpecified. Example: version 7 with consumption and NoData stored ends as
        /// NotSpecified; without consumption it stays NoData.
        /// </summary>
        private static void InstantiateBilanzierungsKonzeptSection(int projectFileVersion, EconomyPersistierung economyPersistierung, ProjectModel output)
        {
            if (projectFileVersion < 6)
            {
                if (output.SystemTypeInfo.HasConsumption)
                {
                    output.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept = Einspeisekonzept.NotSpecified;
                }

                return;
            }

            output.EconomyModel.Data.BilanzierungsModel.SetEinspeisekonzept(economyPersistierung.Einspeisekonzept);

            if (!output.SystemTypeInfo.HasConsumption)
            {
                return;
            }

            if (output.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept == Einspeisekonzept.NoData)
            {
                output.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept = Einspeisekonzept.NotSpecified;
            }
        }

        /// <summary>
        /// Resets all shared state for an empty project. Holding
        /// SerializationManager.AutosaveLockObject keeps code that takes the same lock from running
        /// while DatabaseEntries, the selected tariffs, the error state, the temp directory and the
        /// project are replaced. AfterProjectLoad then reports success, a new project and the
        /// program's own file version.
        /// </summary>
        public static void NewProject()
        {
            OnBeforeProjectLoad();

            lock (SerializationManager.AutosaveLockObject)
            {
                DatabaseEntries = new DatabaseEntries();
                GetDbEntriesService.TariffsSelectedInCurrentProject.Clear();
                ResetSerializationError();
                log.Error("Neues Projekt");
                ProgramManagement.ProgramManagement.Paths.CreateNewTempDir();
                ProjectController.NewProject();
            }

            OnAfterProjectLoad(new AfterProjectLoadEventArgs(true, true, ProgramManagement.ProgramManagement.AppInfo.FileVersion));
        }

        /// <summary>
        /// Checks in order that the file exists, is readable and has a project file extension; a
        /// failing check returns a LoadResult without raising any event or progress. Only a file
        /// passing all three reaches LoadValidZippedProject.
        /// </summary>
        public static LoadResult UnzipAndLoadProject(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return CreateLoadFailedResult(LoadError.FileNotFound, filePath);
            }

            if (FileFunctions.IsFileLockedForReading(filePath))
            {
                return CreateLoadFailedResult(LoadError.FileNoReadPermission, filePath);
            }

            if (!FileFunctions.FileHasProjectFileExtension(filePath))
            {
                return CreateLoadFailedResult(LoadError.WrongFileType, filePath);
            }

            return LoadValidZippedProject(filePath);
        }

        /// <summary>
        /// Validates the project in a scratch unzip, and only then raises BeforeProjectLoad and
        /// loads it from PrjTempDir under the autosave lock. From BeforeProjectLoad on, the finally
        /// block raises AfterProjectLoad and reports 100 percent whatever happens. loadSucceded is
        /// true once the load body has run to its end, a DatabaseEntryLoadingFailed result
        /// included; a corrupt zip or an exception leaves it false.
        /// </summary>
        private static LoadResult LoadValidZippedProject(string filePath)
        {
            ReportProgress(5, null);

            // Runs on its own unzip before anything is changed, so a rejected file never touches
            // PrjTempDir or the current project; exceptions from it leave without any event.
            var loadError = DoesProjectExist(filePath);
            if (loadError != LoadError.NoError)
            {
                return CreateLoadFailedResult(loadError, filePath);
            }

            ReportProgress(10, null);

            OnBeforeProjectLoad();
            // Cleared before LoadProjectData registers the project's tariffs again.
            GetDbEntriesService.TariffsSelectedInCurrentProject.Clear();

            ReportProgress(15, null);
            var loadSucceded = false;
            var projectFileVersion = 0.0;

            try
            {
                lock (SerializationManager.AutosaveLockObject)
                {
                    log.Error("Lade " + filePath);
                    // The project is unzipped into the directory set up here, and every later path
                    // points into it.
                    ProgramManagement.ProgramManagement.Paths.CreateNewTempDir();

                    var zipper = new Zipper();
                    try
                    {
                        // Collects entries that UnzipFiles leaves out; they are only logged below
                        // and do not fail the load.
                        var ignoredFiles = new Zipper.AvoidPathTooLongException(5);
                        var unzippedFiles = zipper.UnzipFiles(filePath, ProgramManagement.ProgramManagement.Paths.PrjTempDir, false, ignoredFiles);
                        // Any difference between the zip's entries and the unzipped files gives
                        // FileCorrupt; the finally block still raises AfterProjectLoad with a
                        // failed flag.
                        if (!zipper.CheckIfAllFilesOfZipAreInUnzippedFolder(filePath, ProgramManagement.ProgramManagement.Paths.PrjTempDir, unzippedFiles))
                        {
                            log.Error("Check zipped files and files unzipped failed!");
                            return CreateLoadFailedResult(LoadError.FileCorrupt, filePath);
                        }

                        if (ignoredFiles.IgnoredFiles.Count > 0)
                        {
                            log.Error("Some files are in the project zip, but are not recognized.");
                            foreach (var ignoredFile in ignoredFiles.IgnoredFiles)
                            {
                                log.Error("    -" + ignoredFile);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Only logs; every exception is rethrown, and the outer catch logs an
                        // UnauthorizedAccessException a second time.
                        if (e is UnauthorizedAccessException)
                        {
                            log.Error("The project file cannot be unzipped.", e);
                        }

                        throw;
                    }

                    ReportProgress(20, null);

                    var loadResult = LoadProjectData();
                    loadError = loadResult.Error;
                    projectFileVersion = loadResult.ProjectFileVersion;

                    // Runs for NoError and DatabaseEntryLoadingFailed alike, so a partly loaded
                    // project is still registered under its path and in the recent project list.
                    ProjectController.FileName = filePath;
                    ProgramManagement.ProgramManagement.Ini.RecentProjects.Add(filePath);

                    // Unless the ini fixes the start project type, the loaded project's system
                    // type ID is stored as its SystemTypeId.
                    if (!ProgramManagement.ProgramManagement.Ini.ProjectTypeOnProgramStart.LoadFixProjectType)
                    {
                        ProgramManagement.ProgramManagement.Ini.ProjectTypeOnProgramStart.SystemTypeId = ProjectController.ProjectModel.SystemTypeInfo.ID;
                    }

                    ReportProgress(95, null);
                    loadSucceded = true;
                    // CreateLoadFailedResult builds the result for every outcome here; NoError
                    // gives an empty message and converts to true.
                    return CreateLoadFailedResult(loadError, filePath);
                }
            }
            catch (Exception e)
            {
                // This message is logged for any UnauthorizedAccessException from the load body,
                // whatever its cause.
                if (e is UnauthorizedAccessException)
                {
                    log.Error("Write on delete existing files failed - Task Manager was probably acquiring handles - Task Manager options => disable Fenster list update", e);
                }

                throw;
            }
            finally
            {
                OnAfterProjectLoad(new AfterProjectLoadEventArgs(loadSucceded, false, projectFileVersion));
                ReportProgress(100, null);
            }
        }

        /// <summary>
        /// Maps an error to its localized message. Most file errors format the text with the path,
        /// FileNoWritePermission appends the path, version errors carry no path, and WrongFileType
        /// as well as any unlisted value use the corrupt-file text. NoError leaves the message
        /// empty.
        /// </summary>
        private static LoadResult CreateLoadFailedResult(LoadError error, string path)
        {
            var msg = string.Empty;
            switch (error)
            {
                case LoadError.UnexpectedError:
                    msg = string.Format(Resources.RS_DieDatei_KonnteNichtGeladenWerden, path);
                    break;
                case LoadError.FileNotFound:
                    msg = string.Format(Resources.RS_Datei_nicht_gefunden, path);
                    break;
                case LoadError.FileCorrupt:
                    msg = string.Format(Resources.RS_DateiKorrupt, path);
                    break;
                case LoadError.FileNoReadPermission:
                    msg = string.Format(Resources.RS_KeinLeseberechtigungDerDate, path);
                    break;
                case LoadError.FileNoWritePermission:
                    msg = Resources.RS_WriteHasPermission + path;
                    break;
                case LoadError.WrongFileVersion:
                    msg = Resources.RS_DieProjektdateiWurdeInEinerNeuerenProgrammversionGespeichertUndKannInDieserProgrammversionNichtMehrGeladenWerden;
                    break;
                case LoadError.WrongProgramVersion:
                    msg = Resources.RS_DieDateiKannNichtInDieserProgammversionGeladenWerden;
                    break;
                case LoadError.WrongProgramVersionNotPremium:
                    msg = Resources.RS_DieProjektdateiEnthaeltEine3DPlanungUndKannNurInPVSOLpremiumGeladenWerden;
                    break;
                case LoadError.DatabaseEntryLoadingFailed:
                    msg = Resources.RS_WarnungNichtGeladeneDatensaetze;
                    break;
                case LoadError.WrongFileType:
                    msg = string.Format(Resources.RS_DateiKorrupt, path);
                    break;
                case LoadError.NoError:
                    break;
                default:
                    msg = string.Format(Resources.RS_DateiKorrupt, path);
                    break;
            }

            return new LoadResult(error, msg);
        }

        /// <summary>
        /// Unzips the project into a new unique temp directory and reads its project XML there to
        /// decide whether it can be loaded. Reading errors and a null result give FileCorrupt, a
        /// missing system type WrongFileType; program and version checks follow. A project version
        /// above the program's file version gives WrongFileVersion. Example: program 7.0 with
        /// project 7.5 gives WrongFileVersion, with project 6.0 NoError.
        /// </summary>
        private static LoadError DoesProjectExist(string path)
        {
            var unzipPath = ProgramManagement.ProgramManagement.Paths.CreateUniqueTempDirPath();

            Directory.CreateDirectory(unzipPath);
            try
            {
                var zipper = new Zipper();
                var ignoredFiles = new Zipper.AvoidPathTooLongException(5);
                // Unzip exceptions are logged when they are UnauthorizedAccessException and
                // rethrown in every case, reaching the caller of UnzipAndLoadProject.
                zipper.UnzipFiles(path, unzipPath, false, ignoredFiles);
            }
            catch (Exception e)
            {
                if (e is UnauthorizedAccessException)
                {
                    log.Error("UnzipAndSaveProject throws UnauthorizedAccessException", e);
                }

                throw;
            }

            // The project XML's file name comes from the configured path and is combined with the
            // scratch directory.
            var xmlPath = Path.Combine(unzipPath, Path.GetFileName(ProgramManagement.ProgramManagement.Paths.ProjectXmlFilePath));

            PVData projectData = null;
            try
            {
                projectData = ReadPVDataFromProjectXmlFile(xmlPath);
            }
            catch (Exception exc)
            {
                log.Error("Converting meta data failed", exc);
                return LoadError.FileCorrupt;
            }

            // null also comes back when the zip holds no project XML, after a dialog if
            // WithMessageBox is set.
            if (projectData == null)
            {
                log.Error("Meta data is null");
                return LoadError.FileCorrupt;
            }

            // A project without system type data cannot be classified and counts as the wrong file
            // type.
            if (projectData.AnlagenTyp == null)
            {
                log.Error("SystemTypeInfo is null");
                return LoadError.WrongFileType;
            }

            // The version is read with ToFloat here, while LoadProjectXml reads the same value
            // with ToInt.
            var sameProgram = CheckIfSameProgramAndVersion(projectData.Applikation, projectData.Versionsnummer.ToFloat(), projectData.AnlagenTyp.SystemType);
            if (sameProgram != LoadError.NoError)
            {
                log.Error($"CheckIfSameProgram failed => {sameProgram}");
                return sameProgram;
            }

            var fileVersion = ProgramManagement.ProgramManagement.AppInfo.FileVersion;
            var dataVersion = projectData.Versionsnummer.ToFloat();

            return fileVersion < dataVersion
                ? LoadError.WrongFileVersion
                : LoadError.NoError;
        }

        /// <summary>
        /// Decides from the project's program name and version whether the running program may open
        /// it. Version below 3 is rejected; names containing " 3D", " premium" or "Offgrid" are
        /// rejected whatever runs; the first compared program ID accepts everything else; the
        /// second accepts listed names and substrings and may return WrongProgramVersionNotPremium.
        /// Everything left is WrongProgramVersion. Example: version 2.9 is rejected before the name
        /// is examined. All tests are case-sensitive, and prj_app must not be null.
        /// </summary>
        private static LoadError CheckIfSameProgramAndVersion(string prj_app, float prj_vers, string anlagenTyp)
        {
            if (prj_vers < 3f)
            {
                return LoadError.WrongProgramVersion;
            }

            if (prj_app.Contains(" 3D") || prj_app.Contains(" premium") || prj_app.Contains("Offgrid"))
            {
                return LoadError.WrongProgramVersion;
            }

            // This program ID accepts every project that passed the two checks above.
            if (ProgramManagement.ProgramManagement.AppInfo.ProgrammId.Equals("PVSOLsoft"))
            {
                return LoadError.NoError;
            }

            // This program ID accepts only the names and substrings tested inside this block.
            if (ProgramManagement.ProgramManagement.AppInfo.ProgrammId.Equals("PVSOLpremium"))
            {
                if (prj_app.Equals("PVSOL") || prj_app.Equals("PVSOLsoft"))
                {
                    return LoadError.NoError;
                }

                if (prj_app.Equals("PVSOLdesigner") || prj_app.Equals("PVSOLexpert"))
                {
                    // A system type containing "2D" or "Freiflaechenanlage" gives
                    // WrongProgramVersionNotPremium for these two names; any other system type is
                    // accepted.
                    var ptype = anlagenTyp.Contains("2D") || anlagenTyp.Contains("Freiflaechenanlage");
                    if (!ptype)
                    {
                        return LoadError.NoError;
                    }

                    return LoadError.WrongProgramVersionNotPremium;
                }

                // Substring tests, so any project name containing these texts is accepted.
                if (prj_app.Contains("elektroheld"))
                {
                    return LoadError.NoError;
                }

                if (prj_app.Contains("Energy") || prj_app.Contains("enersier"))
                {
                    return LoadError.NoError;
                }
            }

            // Reached for an unknown running program ID and for names no rule above accepts.
            return LoadError.WrongProgramVersion;
        }

        /// <summary>
        /// Deserializes the project XML into PVData. A missing file returns null, after a dialog
        /// when WithMessageBox is set. The text from XmlHelper.ReadXML is encoded as UTF-8 into a
        /// memory stream and read by an XmlSerializer for PVData; exceptions from reading or
        /// deserializing reach the caller.
        /// </summary>
        public static PVData ReadPVDataFromProjectXmlFile(string projectXmlFile)
        {
            try
            {
                if (!File.Exists(projectXmlFile))
                {
                    var msg = string.Format(Resources.RS_Datei_nicht_gefunden, projectXmlFile);
                    if (WithMessageBox)
                    {
                        AlsavexMessageBox.Show(msg, Resources.RS_Fehler);
                    }

                    return null;
                }

                var text = XmlHelper.ReadXML(projectXmlFile);
                using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(text)))
                {
                    var reader = new XmlSerializer(typeof(PVData));
                    var data = reader.Deserialize(ms) as PVData;
                    return data;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Replaces the whole EconomyModel with one built from the JSON file; an absent file leaves
        /// the model as it is. Replace keeps Json.NET from adding stored items to lists the
        /// constructors already created.
        /// </summary>
        private static void LoadEconomyData(string economyJsonPath)
        {
            if (!File.Exists(economyJsonPath))
            {
                return;
            }

            ProjectController.ProjectModel.EconomyModel = new EconomyModel
            {
                Data = JsonConvert.DeserializeObject<EconomyModelData>(File.ReadAllText(economyJsonPath), new JsonSerializerSettings
                {
                    ObjectCreationHandling = ObjectCreationHandling.Replace
                })
            };
        }

        /// <summary>
        /// Reads the project's tariffs from an older XML tariff file. The first demand tariff
        /// element anywhere in the document is found by the DemandTariffModel name, falling back to
        /// the DemandTariffModelData name; the net-metering tariff is found by its own model name,
        /// falling back to that same data name. Every production tariff element becomes a new
        /// ProductionTariffModel, and when none is found the default production tariffs are used.
        /// </summary>
        private static void LoadOldTariffs(string oldTariffsXmlPath, int projectFileVersion)
        {
            if (!File.Exists(oldTariffsXmlPath))
            {
                return;
            }

            // A null XmlResolver means external entities and DTD references in the file are not
            // resolved.
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.Load(oldTariffsXmlPath);

            var name = typeof(DemandTariffModel).Name;
            // A path starting with // searches the whole document and returns the first match in
            // document order.
            XmlNode demandTariffNode = doc.SelectSingleNode($"//{name}");

            if (demandTariffNode == null)
            {
                name = typeof(DemandTariffModelData).Name;
                demandTariffNode = doc.SelectSingleNode($"//{name}");
            }

            LoadDemandTariff(ProjectController.ProjectModel.EconomyModel.Data.DemandTariffModel, demandTariffNode);

            name = typeof(NetMeteringTariffModel).Name;
            XmlNode netMeteringTariffNode = doc.SelectSingleNode($"//{name}");

            if (netMeteringTariffNode == null)
            {
                name = typeof(DemandTariffModelData).Name;
                netMeteringTariffNode = doc.SelectSingleNode($"//{name}");
            }

            LoadDemandTariff(ProjectController.ProjectModel.EconomyModel.Data.NetMeteringTariffModel, netMeteringTariffNode);

            // The list is replaced before filling, so production tariffs created with the fresh
            // model are discarded.
            ProjectController.ProjectModel.EconomyModel.Data.ProductionTariffList = new ProductionTariffList();
            name = typeof(ProductionTariffModel).Name;
            XmlNodeList productionTariffNodes = doc.SelectNodes($"//{name}");

            if (productionTariffNodes == null || productionTariffNodes.Count == 0)
            {
                name = typeof(ProductionTariffModelData).Name;
                productionTariffNodes = doc.SelectNodes($"//{name}");
            }

            if (productionTariffNodes != null && productionTariffNodes.Count > 0)
            {
                foreach (XmlNode productionTariffNode in productionTariffNodes)
                {
                    var newProductionTariffModel = new ProductionTariffModel();
                    // GetValue prefixes ".", so a path like //City becomes .//City and finds the
                    // first descendant of this tariff node with that name.
                    newProductionTariffModel.Data.City = GetValue(newProductionTariffModel.Data.City, productionTariffNode, $"//{nameof(newProductionTariffModel.Data.City)}");
                    // LoadTarif reads everything under the named child, e.g.
                    // .//ConsumptionTariff//IsExpense.
                    newProductionTariffModel.Data.ConsumptionTariff = LoadTarif(newProductionTariffModel, newProductionTariffModel.Data.ConsumptionTariff, productionTariffNode, $"//{nameof(newProductionTariffModel.Data.ConsumptionTariff)}");
                    newProductionTariffModel.Data.FeedInTariff = LoadTarif(newProductionTariffModel, newProductionTariffModel.Data.FeedInTariff, productionTariffNode, $"//{nameof(newProductionTariffModel.Data.FeedInTariff)}");
                    newProductionTariffModel.Data.GenerationTariff = LoadTarif(newProductionTariffModel, newProductionTariffModel.Data.GenerationTariff, productionTariffNode, $"//{nameof(newProductionTariffModel.Data.GenerationTariff)}");
                    newProductionTariffModel.Data.CountryId = GetValue(newProductionTariffModel.Data.CountryId, productionTariffNode, $"//{nameof(newProductionTariffModel.Data.CountryId)}");
                    newProductionTariffModel.Data.CountryIso = GetValue(newProductionTariffModel.Data.CountryIso, productionTariffNode, $"//{nameof(newProductionTariffModel.Data.CountryIso)}");
                    newProductionTariffModel.Data.ID = GetValue(newProductionTariffModel.Data.ID, productionTariffNode, $"//{nameof(newProductionTariffModel.Data.ID)}");
                    newProductionTariffModel.Data.InUseFrom = GetValue(newProductionTariffModel.Data.InUseFrom, productionTariffNode, $"//{nameof(newProductionTariffModel.Data.InUseFrom)}");
                    // For file version 4 or below, InUseFrom becomes today when the project has no
                    // InbetriebnahmeDatum or InUseFrom still has year 1, the year of an unset
                    // DateTime; otherwise, when SetTariffGueltigkeitAsInebtriebnahmeDatum is set,
                    // it becomes InbetriebnahmeDatum. Example: a default InUseFrom gives today's
                    // date.
                    if (projectFileVersion <= 4)
                    {
                        if (ProjectController.ProjectModel.ProjectInfoModel.Data.InbetriebnahmeDatum == null ||
                            newProductionTariffModel.Data.InUseFrom.Year == 1)
                        {
                            newProductionTariffModel.Data.InUseFrom = DateTime.Today;
                        }
                        else
                        {
                            if (ProjectController.ProjectModel.EconomyModel.Data.SetTariffGueltigkeitAsInebtriebnahmeDatum)
                            {
                                newProductionTariffModel.Data.InUseFrom =
                                    ProjectController.ProjectModel.ProjectInfoModel.Data.InbetriebnahmeDatum.Value;
                            }
                        }
                    }

                    newProductionTariffModel.Data.InstallationType = GetValue(newProductionTariffModel.Data.InstallationType, productionTariffNode, $"//{nameof(newProductionTariffModel.Data.InstallationType)}");
                    newProductionTariffModel.Data.Name = GetValue(newProductionTariffModel.Data.Name, productionTariffNode, $"//{nameof(newProductionTariffModel.Data.Name)}");
                    newProductionTariffModel.Data.PayoutDuration = GetValue(newProductionTariffModel.Data.PayoutDuration, productionTariffNode, $"//{nameof(newProductionTariffModel.Data.PayoutDuration)}");
                    newProductionTariffModel.Data.ValidFrom = GetValue(newProductionTariffModel.Data.ValidFrom, productionTariffNode, $"//{nameof(newProductionTariffModel.Data.ValidFrom)}");
                    newProductionTariffModel.Data.Zoning = GetValue(newProductionTariffModel.Data.Zoning, productionTariffNode, $"//{nameof(newProductionTariffModel.Data.Zoning)}");
                    ProjectController.ProjectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels.Add(newProductionTariffModel);
                }
            }
            else
            {
                // With no production tariff element at all, the project gets the default
                // production tariffs from ProjectController.
                ProjectController.ProjectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels = ProjectController.GetDefaultProductionTariffModels();
            }
        }

        /// <summary>
        /// Fills a DemandTariffModel from an old XML tariff element; a null node leaves the model
        /// untouched. Each field keeps its current value when its element is missing. The HTNT
        /// block is rebuilt from its sub-elements: energy tariff ranges with their range values,
        /// zone definitions as int arrays, and WochenTage, which must exist once HTNT does.
        /// </summary>
        private static void LoadDemandTariff(DemandTariffModel tariff, XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            tariff.Data.Name = GetValue(tariff.Data.Name, node, $"//{nameof(tariff.Data.Name)}");
            tariff.Data.BaseTariff = GetValue(tariff.Data.BaseTariff, node, $"//{nameof(tariff.Data.BaseTariff)}");
            tariff.Data.City_1 = GetValue(tariff.Data.City_1, node, $"//{nameof(tariff.Data.City_1)}");
            tariff.Data.CountryId = GetValue(tariff.Data.CountryId, node, $"//{nameof(tariff.Data.CountryId)}");
            tariff.Data.CountryIso = GetValue(tariff.Data.CountryIso, node, $"//{nameof(tariff.Data.CountryIso)}");
            tariff.Data.DemandTariff = GetValue(tariff.Data.DemandTariff, node, $"//{nameof(tariff.Data.DemandTariff)}");
            // The value comes from an element named htNtSimulettaTariff, the nameof of this local,
            // and stays 0 when absent; it seeds the new HtNt.
            double htNtSimulettaTariff = 0;
            htNtSimulettaTariff = GetValue(htNtSimulettaTariff, node, $"//{nameof(htNtSimulettaTariff)}");
            // A new HtNt replaces the previous one even when the file has no HTNT element.
            tariff.Data.HTNT = new HtNt(htNtSimulettaTariff);

            var htNtNode = node.SelectSingleNode($".//{nameof(tariff.Data.HTNT)}");
            if (htNtNode != null)
            {
                tariff.Data.HTNT.EnergyTariffRanges = new List<EnergyTariffRangeValuesList>();
                var energyTariffRangesNode = htNtNode.SelectSingleNode($".//{nameof(tariff.Data.HTNT.EnergyTariffRanges)}");
                var energyTariffRangesNodes = htNtNode.SelectNodes($".//{nameof(tariff.Data.HTNT.EnergyTariffRanges)}");

                // Each EnergyTariffRanges element becomes one list; the RangeValues elements
                // inside become its entries, with a fresh random Id when theirs is missing and 0
                // for missing numbers.
                foreach (XmlNode range in energyTariffRangesNodes)
                {
                    var energyTariffRangeValuesList = new EnergyTariffRangeValuesList(0);
                    var ranges = range.SelectNodes($".//{nameof(EnergyTariffRangeValuesList.RangeValues)}");
                    foreach (XmlNode rangeValues in ranges)
                    {
                        var productionTariffRangeValues = new ProductionTariffRangeValues
                        {
                            Id = GetValue(Guid.NewGuid(), rangeValues, $"//{nameof(ProductionTariffRangeValues.Id)}"),
                            Key = GetValue(0d, rangeValues, $"//{nameof(ProductionTariffRangeValues.Key)}"),
                            Range = GetValue(0d, rangeValues, $"//{nameof(ProductionTariffRangeValues.Range)}"),
                            Value = GetValue(0d, rangeValues, $"//{nameof(ProductionTariffRangeValues.Value)}"),
                        };

                        energyTariffRangeValuesList.RangeValues.Add(productionTariffRangeValues);
                    }

                    energyTariffRangeValuesList.Tarifname = GetValue(energyTariffRangeValuesList.Tarifname, range, $"//{nameof(EnergyTariffRangeValuesList.Tarifname)}");

                    tariff.Data.HTNT.EnergyTariffRanges.Add(energyTariffRangeValuesList);
                }

                // Cleared so only the zones from the file remain.
                tariff.Data.HTNT.TarriffZoneDefList.Clear();

                var tarriffZoneDefListNodes = htNtNode.SelectNodes($".//{nameof(tariff.Data.HTNT.TarriffZoneDefList)}");
                // Each child of a TarriffZoneDefList element is one definition whose own children
                // are read as ints. Example: children 1, 1, 2 give the array {1, 1, 2}.
                foreach (XmlNode defList in tarriffZoneDefListNodes)
                {
                    var tarriffZoneDefInnerNodes = defList.ChildNodes;
                    foreach (XmlNode definition in tarriffZoneDefInnerNodes)
                    {
                        var defList2 = new List<int>();
                        foreach (XmlNode tarriffZone in definition.ChildNodes)
                        {
                            defList2.Add(tarriffZone.InnerText.ToInt());
                        }

                        tariff.Data.HTNT.TarriffZoneDefList.Add(defList2.ToArray());
                    }
                }

                // Searched under the whole tariff node, not only under HTNT.
                tariff.Data.HTNT.TimePlusXMinutes = GetValue(tariff.Data.HTNT.TimePlusXMinutes, node, $"//{nameof(tariff.Data.HTNT.TimePlusXMinutes)}");
                // SelectSingleNode returns null when WochenTage is absent, and reading ChildNodes
                // then throws.
                var timeReference = htNtNode.SelectSingleNode($".//{nameof(tariff.Data.HTNT.WochenTage)}").ChildNodes;
                var timeReferenceList = new List<string>();
                foreach (XmlNode timeRef in timeReference)
                {
                    timeReferenceList.Add(timeRef.InnerText);
                }

                // The fixer may change the list before it becomes the array.
                Fixer.FixIncorrectCreatedHtNtWochentage(timeReferenceList);
                tariff.Data.HTNT.WochenTage = timeReferenceList.ToArray();
            }

            tariff.Data.ID = GetValue(tariff.Data.ID, node, $"//{nameof(tariff.Data.ID)}");
            tariff.Data.IsNetMetering = GetValue(tariff.Data.IsNetMetering, node, $"//{nameof(tariff.Data.IsNetMetering)}");
            tariff.Data.MinimumPrice = GetValue(tariff.Data.MinimumPrice, node, $"//{nameof(tariff.Data.MinimumPrice)}");
            tariff.Data.MinimumPriceUnit = GetValue(tariff.Data.MinimumPriceUnit, node, $"//{nameof(tariff.Data.MinimumPriceUnit)}");
            tariff.Data.Name = GetValue(tariff.Data.Name, node, $"//{nameof(tariff.Data.Name)}");
            tariff.Data.PeriodicDuration = GetValue(tariff.Data.PeriodicDuration, node, $"//{nameof(tariff.Data.PeriodicDuration)}");
            tariff.Data.SaldoRollover = GetValue(tariff.Data.SaldoRollover, node, $"//{nameof(tariff.Data.SaldoRollover)}");
            tariff.Data.ThresholdType_1 = GetValue(tariff.Data.ThresholdType_1, node, $"//{nameof(tariff.Data.ThresholdType_1)}");
            tariff.Data.ThresholdValue_1 = GetValue(tariff.Data.ThresholdValue_1, node, $"//{nameof(tariff.Data.ThresholdValue_1)}");
            // TypeOfCostumer is read as text with its current ToString as default and handed to
            // SetTypeOfCustomerFromString.
            tariff.SetTypeOfCustomerFromString(GetValue(tariff.Data.TypeOfCostumer.ToString(), node, $"//{nameof(tariff.Data.TypeOfCostumer)}"));
            tariff.Data.UtilityCompanyId = GetValue(tariff.Data.UtilityCompanyId, node, $"//{nameof(tariff.Data.UtilityCompanyId)}");
            tariff.Data.UtilityCompanyName = GetValue(tariff.Data.UtilityCompanyName, node, $"//{nameof(tariff.Data.UtilityCompanyName)}");
            tariff.Data.Zoning = GetValue(tariff.Data.Zoning, node, $"//{nameof(tariff.Data.Zoning)}");
        }

        /// <summary>
        /// Each typed GetValue turns the default into text, reads the element text when the element
        /// exists and parses it back, so a missing element returns the default after a round trip;
        /// bool goes through ToString and ToBool.
        /// </summary>
        private static bool GetValue(bool classValue, XmlNode n, string value)
        {
            return GetValue(classValue.ToString(), n, value).ToBool();
        }

        /// <summary>
        /// int and double defaults are written with the invariant culture. Example: 0d becomes "0"
        /// and is parsed back to 0.
        /// </summary>
        private static int GetValue(int classValue, XmlNode n, string value)
        {
            return GetValue(classValue.ToString(CultureInfo.InvariantCulture), n, value).ToInt();
        }

        private static double GetValue(double classValue, XmlNode n, string value)
        {
            return GetValue(classValue.ToString(CultureInfo.InvariantCulture), n, value).ToDouble();
        }

        /// <summary>
        /// Guid.Parse throws FormatException for malformed text. Callers passing Guid.NewGuid() get
        /// a fresh random Guid whenever the element is missing.
        /// </summary>
        private static Guid GetValue(Guid classValue, XmlNode n, string value)
        {
            return Guid.Parse(GetValue(classValue.ToString(), n, value));
        }

        /// <summary>
        /// Element text is parsed with the invariant culture, the same one used to write the
        /// default.
        /// </summary>
        private static DateTime GetValue(DateTime classValue, XmlNode n, string value)
        {
            return DateTime.Parse(GetValue(classValue.ToString(CultureInfo.InvariantCulture), n, value), CultureInfo.InvariantCulture);
        }

        private static string GetValue(string classValue, XmlNode n, string value)
        {
            // The paths start with "//" and are searched below n ("."), so each tariff node reads
            // its own values. The stored default is kept when the element is missing.
            if (n.SelectSingleNode("." + value) != null)
            {
                // InnerText joins the text of all descendants, so an element with child elements
                // returns their texts run together.
                return n.SelectSingleNode("." + value)?.InnerText;
            }

            return classValue;
        }

        /// <summary>
        /// Builds a new TariffVm from the elements under xPath. Missing values default to false, a
        /// fresh random Guid and empty strings. Example: xPath //FeedInTariff reads IsExpense from
        /// .//FeedInTariff//IsExpense. The concept is read from a TariffConcept element and applied
        /// by SetTariffConceptFromString, and every RangeValues element under xPath becomes one
        /// range entry.
        /// </summary>
        private static TariffVm LoadTarif(ProductionTariffModel productionTariffModel, TariffVm tarif,
            XmlNode node, string xPath)
        {
            tarif = new TariffVm
            {
                IsExpense = GetValue(false, node, xPath + $"//{nameof(TariffVm.IsExpense)}"),
                ProductionTariffConceptId = GetValue(Guid.NewGuid(), node, xPath + $"//{nameof(TariffVm.ProductionTariffConceptId)}"),
                TariffUnit = GetValue("", node, xPath + $"//{nameof(TariffVm.TariffUnit)}"),
                ZoningUnit = GetValue("", node, xPath + $"//{nameof(TariffVm.ZoningUnit)}"),
            };

            productionTariffModel.SetTariffConceptFromString(tarif, GetValue("", node, xPath + $"//{nameof(TariffConcept)}"));
            tarif.RangeValues = new List<ProductionTariffRangeValues>();
            var rangeValuesNodes = node.SelectNodes("." + xPath + $"//{nameof(TariffVm.RangeValues)}");
            foreach (XmlNode values in rangeValuesNodes)
            {
                var productionTariffRangeValues = new ProductionTariffRangeValues
                {
                    Id = GetValue(Guid.NewGuid(), values, $"//{nameof(ProductionTariffRangeValues.Id)}"),
                    Key = GetValue(0d, values, $"//{nameof(ProductionTariffRangeValues.Key)}"),
                    Range = GetValue(0d, values, $"//{nameof(ProductionTariffRangeValues.Range)}"),
                    Value = GetValue(0d, values, $"//{nameof(ProductionTariffRangeValues.Value)}"),
                };

                tarif.RangeValues.Add(productionTariffRangeValues);
            }

            return tarif;
        }

        /// <summary>
        /// Adds each stored consumption definition to the group according to the runtime type of
        /// its Item: net-metering profiles, imported profiles, EinzelverbrauchNeu items, generated
        /// profiles and Delphi profiles. The type tests are separate ifs. HasChanged is set once
        /// per definition, so it ends true whenever the array has an entry.
        /// </summary>
        private static void LoadConsumersIntoVerbrauch(ConsumptionGroupModel verbrauch, PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinition[] projektVerbraucher)
        {
            foreach (var verbrauchsdefinition in projektVerbraucher)
            {
                if (verbrauchsdefinition.Item is PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfile)
                {
                    var pVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfile =
                        verbrauchsdefinition.Item as PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfile;

                    NetMeteringConsumptionModelData netMeteringLastProfilModelData = new NetMeteringConsumptionModel().Data;
                    netMeteringLastProfilModelData.Name = pVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfile.Name;
                    netMeteringLastProfilModelData.IsYearlyValue = pVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfile.isVearlyValue;
                    netMeteringLastProfilModelData.YearlyValues = new List<double[]>();
                    // Each yearly value becomes a one-element array.
                    foreach (var t in
                        pVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfile.YearlyValues)
                    {
                        double[] d = new double[1];
                        d[0] = t.ToDouble();
                        netMeteringLastProfilModelData.YearlyValues.Add(d);
                    }

                    netMeteringLastProfilModelData.MonatsListe = new List<double[]>();
                    // Each monthly entry is split at ';' and its first 12 parts are parsed; fewer
                    // than 12 parts throws. Example: "1;2;3;4;5;6;7;8;9;10;11;12" gives the array
                    // 1 to 12.
                    foreach (var monthlyValues in pVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfile.MonthlyValues)
                    {
                        List<string> valueList = monthlyValues.Split(@";"[0]).ToList();
                        double[] d = new double[12];
                        for (var j = 0; j < 12; j++)
                        {
                            d[j] = valueList[j].ToDouble();
                        }

                        netMeteringLastProfilModelData.MonatsListe.Add(d);
                    }

                    netMeteringLastProfilModelData.Values = new ConsumptionListModel(false);
                    foreach (var s in pVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfile.ValuesNet)
                    {
                        double d = s.ToDouble();
                        netMeteringLastProfilModelData.Values.Data.Add(d);
                    }

                    netMeteringLastProfilModelData.IsTageslastprofil = pVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfile.IsTageslastprofil;

                    var lastprofilModelData = netMeteringLastProfilModelData.Item;
                    var generatedConsumption = pVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfile.GeneratedConsumption;

                    // The generated profile is copied only when it exists and has a name;
                    // otherwise the item keeps its defaults.
                    if (generatedConsumption != null && generatedConsumption.Name != null)
                    {
                        lastprofilModelData.Name = generatedConsumption.Name;
                        // new Guid(string) throws FormatException for text that is not a Guid.
                        lastprofilModelData.Id = new Guid(generatedConsumption.ID);
                        lastprofilModelData.Von = generatedConsumption.Von;
                        lastprofilModelData.Von1 = generatedConsumption.Von1;
                        lastprofilModelData.Von2 = generatedConsumption.Von2;
                        lastprofilModelData.Bis = generatedConsumption.Bis;
                        lastprofilModelData.Bis1 = generatedConsumption.Bis1;
                        lastprofilModelData.Bis2 = generatedConsumption.Bis2;
                        // The StrombedarfUrlaub values are only taken when Wochenverlauf is
                        // present.
                        if (generatedConsumption.Wochenverlauf != null)
                        {
                            lastprofilModelData.StrombedarfUrlaub = generatedConsumption.StrombedarfUrlaub;
                            lastprofilModelData.StrombedarfUrlaub1 = generatedConsumption.StrombedarfUrlaub1;
                            lastprofilModelData.StrombedarfUrlaub2 = generatedConsumption.StrombedarfUrlaub2;
                        }

                        lastprofilModelData.CreatedAt = generatedConsumption.CreatedAt;
                        lastprofilModelData.UpdatedAt = generatedConsumption.UpdatedAt;
                        lastprofilModelData.HasUrlaubszeiten = generatedConsumption.HasUrlaubszeiten;
                        lastprofilModelData.HasDifferentTagesverlauf = generatedConsumption.HasDifferentTagesverlauf;
                        lastprofilModelData.HasDifferentWochenverlauf = generatedConsumption.HasDifferentWochenverlauf;
                        lastprofilModelData.HasDifferentJahresverlauf = generatedConsumption.HasDifferentJahresverlauf;
                        if (generatedConsumption.Gruppe != null)
                        {
                            lastprofilModelData.Gruppe = generatedConsumption.Gruppe;
                        }

                        lastprofilModelData.IsUserDefined = generatedConsumption.IsUserDefined;
                        lastprofilModelData.Strombedarf = generatedConsumption.Strombedarf;
                        // AddRange appends to the lists the item already holds.
                        lastprofilModelData.Tagesverlauf.AddRange(generatedConsumption.Tagesverlauf);
                        lastprofilModelData.Jahresverlauf.AddRange(generatedConsumption.Jahresverlauf);
                        lastprofilModelData.Urlaubstag.AddRange(generatedConsumption.Urlaubstag);
                        lastprofilModelData.Wintertagverlauf.AddRange(generatedConsumption.Wintertagverlauf);
                        lastprofilModelData.Sommertagverlauf.AddRange(generatedConsumption.Sommertagverlauf);
                        lastprofilModelData.Uebergangstagverlauf.AddRange(generatedConsumption.Uebergangstagverlauf);
                        lastprofilModelData.Werktagsverlauf.AddRange(generatedConsumption.Werktagsverlauf);
                        lastprofilModelData.Samstagsverlauf.AddRange(generatedConsumption.Samstagsverlauf);
                        lastprofilModelData.Sonntagsverlauf.AddRange(generatedConsumption.Sonntagsverlauf);
                        lastprofilModelData.SommerWerktag.AddRange(generatedConsumption.SommerWerktag);
                        lastprofilModelData.SommerSamstag.AddRange(generatedConsumption.SommerSamstag);
                        lastprofilModelData.SommerSonntag.AddRange(generatedConsumption.SommerSonntag);
                        lastprofilModelData.UebergangSonntag.AddRange(generatedConsumption.UebergangSonntag);
                        lastprofilModelData.UebergangSamstag.AddRange(generatedConsumption.UebergangSamstag);
                        lastprofilModelData.UebergangWerktag.AddRange(generatedConsumption.UebergangWerktag);
                        lastprofilModelData.WinterSonntag.AddRange(generatedConsumption.WinterSonntag);
                        lastprofilModelData.WinterSamstag.AddRange(generatedConsumption.WinterSamstag);
                        lastprofilModelData.WinterWerktag.AddRange(generatedConsumption.WinterWerktag);
                        if (generatedConsumption.Wochenverlauf != null)
                        {
                            lastprofilModelData.Wochenverlauf.AddRange(generatedConsumption.Wochenverlauf);
                        }
                    }

                    verbrauch.Data.NetMeteringVerbrauch.Add(netMeteringLastProfilModelData);
                }

                if (verbrauchsdefinition.Item is PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionImportierteProfile)
                {
                    var profile = verbrauchsdefinition.Item as PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionImportierteProfile;

                    var importedLastProfilModelData = new ImportedConsumptionModel().Data;
                    // The Id is turned into text and parsed, so it must print as a Guid.
                    importedLastProfilModelData.Id = new Guid(profile.Id.ToString());
                    importedLastProfilModelData.Intervall = profile.Intervall.ToInt();
                    importedLastProfilModelData.IsUserDefined = profile.IsUserDefined.ToBool();
                    importedLastProfilModelData.Name = profile.Name.ToString();
                    importedLastProfilModelData.NoOfDays = profile.NoOfDays.ToInt();
                    importedLastProfilModelData.NoOfValues = profile.NoOfValues.ToInt();
                    importedLastProfilModelData.TotalConsumption = profile.TotalConsumption.ToLong();
                    importedLastProfilModelData.UpdatedAt = profile.UpdatedAt.ToInvariantDate();
                    importedLastProfilModelData.Version = profile.Version.ToInt();
                    importedLastProfilModelData.IsVerschieben = profile.IsVerschoben.ToBool();
                    importedLastProfilModelData.Values = new ConsumptionListModel(false);

                    // User-defined profiles carry their own values in a compressed blob; all
                    // others are fetched from the consumption database by Id.
                    if (importedLastProfilModelData.IsUserDefined)
                    {
                        var bytes = ((byte[])profile.Values);
                        using (var ms = new MemoryStream(bytes, 0, bytes.Length))
                        {
                            using (var zipped = new GZipStream(ms, CompressionMode.Decompress))
                            {
                                // Values are stored as gzip-compressed raw doubles of 8 bytes
                                // each; for example, 35040 values need 280320 bytes. Read is
                                // repeated until the buffer is full or the stream ends.
                                var buffer = new byte[(importedLastProfilModelData.NoOfValues * 8)];
                                int readTotal = 0, readCount;
                                while (readTotal < buffer.Length && (readCount = zipped.Read(buffer, readTotal, buffer.Length - readTotal)) > 0)
                                {
                                    readTotal += readCount;
                                }
                                var values = new double[importedLastProfilModelData.NoOfValues];
                                // BlockCopy copies the full buffer whatever was read, so a stream
                                // shorter than NoOfValues values leaves the rest at 0. Example:
                                // 100 stored values with NoOfValues 200 give 100 values followed
                                // by 100 zeros.
                                Buffer.BlockCopy(buffer, 0, values, 0, values.Length * 8);
                                foreach (var k in values)
                                {
                                    importedLastProfilModelData.Values.Data.Add(k);
                                }
                            }
                        }
                    }
                    else
                    {
                        var consumptionDbContext = IoCFactory.Resolve<ConsumptionDbContext>();
                        var consumptionService = new ConsumptionService(consumptionDbContext);
                        var values = consumptionService.GetProfileArrayForId(importedLastProfilModelData.Id);
                        ConsumptionListModel consumptionListModel = new ConsumptionListModel(true, values.Count());
                        consumptionListModel.Data.Clear();
                        consumptionListModel.Data.AddRange(values);
                        // When the database profile's yearly total differs from TotalConsumption,
                        // Normalize is called with the stored total.
                        if (!consumptionListModel.JahreswertkWhNotRounded.Equals(importedLastProfilModelData.TotalConsumption))
                        {
                            consumptionListModel.Normalize(importedLastProfilModelData.TotalConsumption);
                        }

                        // Shift runs after normalization, and only when IsVerschieben is set.
                        if (importedLastProfilModelData.IsVerschieben)
                        {
                            consumptionListModel.Shift();
                        }

                        importedLastProfilModelData.Values = consumptionListModel;
                    }

                    verbrauch.Data.ImportedLastprofil.Add(importedLastProfilModelData);
                }

                if (verbrauchsdefinition.Item is PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionEinzelverbrauchNeu)
                {
                    var einzelverbrauchDefintion =
                        verbrauchsdefinition.Item as PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionEinzelverbrauchNeu;
                    // The result's Data is added through an as cast, so a Data that does not
                    // implement IConsumption adds null.
                    verbrauch.Data.EinzelverbraucherNeu.Add(LoadEinzelverbraucher(einzelverbrauchDefintion).Data as IConsumption);
                }

                if (verbrauchsdefinition.Item is PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionGeneratedConsumption)
                {
                    var generatedConsumption = verbrauchsdefinition.Item as PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionGeneratedConsumption;
                    verbrauch.Data.LastprofilNeu.Add(LoadLastprofilGeneriert(generatedConsumption).Data as IConsumption);
                }

                if (verbrauchsdefinition.Item is PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionDelphiProfile)
                {
                    var pVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionDelphiProfile =
                        verbrauchsdefinition.Item as PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionDelphiProfile;
                    // The same loader serves both lists; IsEinzelverbraucher picks the target
                    // list.
                    if (pVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionDelphiProfile.IsEinzelverbraucher)
                    {
                        verbrauch.Data.Einzelverbraucher.Add(LoadDelphiVerbrauch(pVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionDelphiProfile).Data as IConsumption);
                    }
                    else
                    {
                        verbrauch.Data.Lastprofil.Add(LoadDelphiVerbrauch(pVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionDelphiProfile).Data as IConsumption);
                    }
                }

                verbrauch.HasChanged = true;
            }
        }

        /// <summary>
        /// Builds an EinzelverbraucherModel from its stored definition. Values come from a gzip
        /// blob for user-defined items; otherwise MakeEinzelverbraucherProfile computes them from
        /// the radiation values of the current meteo model, which must already be loaded. The day,
        /// hour and timer arrays are grouped into nested lists, and an item whose Id is not in the
        /// consumption database yet is added to it.
        /// </summary>
        private static EinzelverbraucherModel LoadEinzelverbraucher(PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionEinzelverbrauchNeu load)
        {
            var model = new EinzelverbraucherModel();
            var data = model.Data;
            data.Name = load.Name;
            data.Id = new Guid(load.ID);
            data.CreatedAt = load.CreatedAt;
            data.UpdatedAt = load.UpdatedAt;
            data.IsUserDefined = load.IsUserDefined;
            data.StandbyLeistung = load.StandbyLeistung;
            data.WeitereEinschraenkungTyp1 = load.WeitereEinschraenkungTyp1.ToInt();
            data.WeitereEinschraenkungTyp3 = load.WeitereEinschraenkungTyp3.ToInt();
            data.schaltetAlle = load.schaltetAlle.ToInt();
            data.AlleTageGleich = load.AlleTageGleich;
            data.IsDauerverbraucher = load.IsDauerverbraucher;
            data.Jahresstrombedarf = load.Jahresstrombedarf;
            data.Leistung = load.Leistung;
            data.NutzungsdauerOrStrombedarf = load.NutzungsdauerOrStrombedarf;
            data.NutzungsdauerOrStrombedarfisActive = load.NutzungsdauerOrStrombedarfIsActive.ToInt();
            data.StundenOrMinuten = load.StundenOrMinuten.ToInt();
            data.Tag = load.Tag.ToInt();
            data.Typ = load.Typ.ToInt();

            if (data.IsUserDefined)
            {
                var bytes = ((byte[])load.Values);
                using (var ms = new MemoryStream(bytes, 0, bytes.Length))
                {
                    using (var zipped = new GZipStream(ms, CompressionMode.Decompress))
                    {
                        // 365 * 24 = 8760 hourly values of 8 bytes, 70080 bytes in all; a shorter
                        // stream leaves the remaining values at 0.
                        var buffer = new byte[(365 * 24) * 8];
                        int readTotal = 0, readCount;
                        while (readTotal < buffer.Length && (readCount = zipped.Read(buffer, readTotal, buffer.Length - readTotal)) > 0)
                        {
                            readTotal += readCount;
                        }
                        var values = new double[365 * 24];
                        Buffer.BlockCopy(buffer, 0, values, 0, values.Length * 8);
                        foreach (var k in values)
                        {
                            data.Values.Data.Add(k);
                        }
                    }
                }
            }
            else
            {
                var viewModelItem = new EinzelverbraucherViewModelItem();
                // The map is registered again on every call, right before mapping.
                BravoMex.PV.Main.Mapping.PVSOLprojektMapping.CreateMap<EinzelverbraucherModelData, EinzelverbraucherViewModelItem>();
                viewModelItem = AutoMapper.Mapper.Map(model.Data, viewModelItem);
                var einzelverbraucherService = new MakeEinzelverbraucherProfile();
                var values = ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel.Data.ValuesRadiation;
                var consumptionListModel = einzelverbraucherService.Calculate(viewModelItem, values);

                data.Values = consumptionListModel;
            }

            var list = new List<bool>();
            // i counts closed months and monatsindex is the first day index after the current
            // month, summed from Date.Monatstage. While day stays below monatsindex, day %
            // monatsindex equals day and the test closes a month on its last day. Example: with a
            // first entry of 31, day 30 closes a list of 31 flags and the next boundary becomes 31
            // plus the second entry. After twelve months monatsindex stops growing, so a leftover
            // day such as a 366th stays in an unsaved list.
            int i = 0, monatsindex = Date.Monatstage[0];
            for (int day = 0; day < load.Jahresschaltuhr.Length; day++)
            {
                bool monatschaltUhrbool = load.Jahresschaltuhr[day];
                list.Add(monatschaltUhrbool);
                if (day % monatsindex == monatsindex - 1)
                {
                    data.Jahresschaltuhr.Add(list);
                    i += 1;

                    if (i != 12)
                    {
                        monatsindex += Date.Monatstage[i];
                    }

                    list = new List<bool>();
                }
            }

            var list2 = new List<int>();
            // Groups the flat array into days of 24 values; a list is stored when its 24th value
            // arrives, so a trailing partial day is dropped. Example: 48 values give two lists,
            // and so do 50.
            for (int j = 0; j < load.BenutzungenProStunde.Length; j++)
            {
                int benutzungenProStunde = load.BenutzungenProStunde[j].ToInt();
                if (j % 24 == 0)
                {
                    list2 = new List<int>();
                }

                list2.Add(benutzungenProStunde);
                if (j % 24 == 23)
                {
                    data.BenutzungenProStunde.Add(list2);
                }
            }

            var list3X = new List<bool>();
            // Same 24-per-day grouping for ZeitschaltuhrTyp1.
            for (int j = 0; j < load.ZeitschaltuhrTyp1.Length; j++)
            {
                bool zeitschaltuhrTyp1 = load.ZeitschaltuhrTyp1[j];
                if (j % 24 == 0)
                {
                    list3X = new List<bool>();
                }

                list3X.Add(zeitschaltuhrTyp1);
                if (j % 24 == 23)
                {
                    data.ZeitschaltuhrTyp1.Add(list3X);
                }
            }

            // Reset, then the same grouping for ZeitschaltuhrTyp3.
            list3X = new List<bool>();
            for (int j = 0; j < load.ZeitschaltuhrTyp3.Length; j++)
            {
                bool zeitschaltuhrTyp3 = load.ZeitschaltuhrTyp3[j];
                if (j % 24 == 0)
                {
                    list3X = new List<bool>();
                }

                list3X.Add(zeitschaltuhrTyp3);
                if (j % 24 == 23)
                {
                    data.ZeitschaltuhrTyp3.Add(list3X);
                }
            }

            var consumptionDbContext = IoCFactory.Resolve<ConsumptionDbContext>();
            var consumptionService = new ConsumptionService(consumptionDbContext);
            var einzelverbraucherViewModelItem = consumptionService.GetEinzelverbraucherForId(data.Id);
            // Loading an item missing from the consumption database writes a copy of it there, so
            // opening a project can add database entries.
            if (einzelverbraucherViewModelItem == null)
            {
                EinzelverbraucherViewModelItem copyViewModelItem = new EinzelverbraucherViewModelItem();
                copyViewModelItem.Leistung = data.Leistung;
                copyViewModelItem.AlleTageGleich = data.AlleTageGleich;
                copyViewModelItem.BenutzungenProStunde = data.BenutzungenProStunde;
                copyViewModelItem.CreatedAt = data.CreatedAt;
                copyViewModelItem.Id = data.Id;
                copyViewModelItem.IsDauerverbraucher = data.IsDauerverbraucher;
                copyViewModelItem.IsUserDefined = data.IsUserDefined;
                copyViewModelItem.Jahresschaltuhr = data.Jahresschaltuhr;
                copyViewModelItem.Jahresstrombedarf = data.Jahresstrombedarf;
                copyViewModelItem.Name = data.Name;
                copyViewModelItem.NutzungsdauerOrStrombedarf = data.NutzungsdauerOrStrombedarf;
                copyViewModelItem.NutzungsdauerOrStrombedarfisActive = data.NutzungsdauerOrStrombedarfisActive;
                copyViewModelItem.StandbyLeistung = data.StandbyLeistung;
                copyViewModelItem.StundenOrMinuten = data.StundenOrMinuten;
                copyViewModelItem.Tag = data.Tag;
                copyViewModelItem.Typ = data.Typ;
                copyViewModelItem.UpdatedAt = data.UpdatedAt;
                copyViewModelItem.WeitereEinschraenkungTyp1 = data.WeitereEinschraenkungTyp1;
                copyViewModelItem.WeitereEinschraenkungTyp3 = data.WeitereEinschraenkungTyp3;
                copyViewModelItem.schaltetAlle = data.schaltetAlle;
                copyViewModelItem.ZeitschaltuhrTyp1 = data.ZeitschaltuhrTyp1;
                copyViewModelItem.ZeitschaltuhrTyp3 = data.ZeitschaltuhrTyp3;
                consumptionService.AddEntryToDatabase(copyViewModelItem);
            }

            return model;
        }

        /// <summary>
        /// Builds a GeneratedConsumptionModel from its stored definition. Hourly values always come
        /// from the gzip blob, 8760 doubles with missing ones left at 0. Profile lists are appended
        /// to the model's lists, the StrombedarfUrlaub values are taken only when Wochenverlauf
        /// exists, and Gruppe keeps its default when null. A profile whose Id is not in the
        /// consumption database is added to it.
        /// </summary>
        private static GeneratedConsumptionModel LoadLastprofilGeneriert(PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionGeneratedConsumption load)
        {
            var model = new GeneratedConsumptionModel();
            var data = model.Data;
            data.Name = load.Name;
            data.Id = new Guid(load.ID);
            data.Von = load.Von;
            data.Von1 = load.Von1;
            data.Von2 = load.Von2;
            data.Bis = load.Bis;
            data.Bis1 = load.Bis1;
            data.Bis2 = load.Bis2;
            if (load.Wochenverlauf != null)
            {
                data.StrombedarfUrlaub = load.StrombedarfUrlaub;
                data.StrombedarfUrlaub1 = load.StrombedarfUrlaub1;
                data.StrombedarfUrlaub2 = load.StrombedarfUrlaub2;
            }

            if (load.Gruppe != null)
            {
                data.Gruppe = load.Gruppe;
            }

            data.CreatedAt = load.CreatedAt;
            data.UpdatedAt = load.UpdatedAt;
            data.HasUrlaubszeiten = load.HasUrlaubszeiten;
            data.HasDifferentTagesverlauf = load.HasDifferentTagesverlauf;
            data.HasDifferentWochenverlauf = load.HasDifferentWochenverlauf;
            data.HasDifferentJahresverlauf = load.HasDifferentJahresverlauf;
            data.IsUserDefined = load.IsUserDefined;
            data.Strombedarf = load.Strombedarf;
            data.Tagesverlauf.AddRange(load.Tagesverlauf);
            data.Jahresverlauf.AddRange(load.Jahresverlauf);
            data.Urlaubstag.AddRange(load.Urlaubstag);
            data.Wintertagverlauf.AddRange(load.Wintertagverlauf);
            data.Sommertagverlauf.AddRange(load.Sommertagverlauf);
            data.Uebergangstagverlauf.AddRange(load.Uebergangstagverlauf);
            data.Werktagsverlauf.AddRange(load.Werktagsverlauf);
            data.Samstagsverlauf.AddRange(load.Samstagsverlauf);
            data.Sonntagsverlauf.AddRange(load.Sonntagsverlauf);
            data.SommerWerktag.AddRange(load.SommerWerktag);
            data.SommerSamstag.AddRange(load.SommerSamstag);
            data.SommerSonntag.AddRange(load.SommerSonntag);
            data.UebergangSonntag.AddRange(load.UebergangSonntag);
            data.UebergangSamstag.AddRange(load.UebergangSamstag);
            data.UebergangWerktag.AddRange(load.UebergangWerktag);
            data.WinterSonntag.AddRange(load.WinterSonntag);
            data.WinterSamstag.AddRange(load.WinterSamstag);
            data.WinterWerktag.AddRange(load.WinterWerktag);
            if (load.Wochenverlauf != null)
            {
                data.Wochenverlauf.AddRange(load.Wochenverlauf);
            }

            // There is no IsUserDefined branch here, so Values must hold a byte array in every
            // case; null makes the MemoryStream constructor throw.
            var bytes = ((byte[])load.Values);
            using (var ms = new MemoryStream(bytes, 0, bytes.Length))
            {
                using (var zipped = new GZipStream(ms, CompressionMode.Decompress))
                {
                    var buffer = new byte[(365 * 24) * 8];
                    int readTotal = 0, readCount;
                    while (readTotal < buffer.Length && (readCount = zipped.Read(buffer, readTotal, buffer.Length - readTotal)) > 0)
                    {
                        readTotal += readCount;
                    }
                    var values = new double[365 * 24];
                    Buffer.BlockCopy(buffer, 0, values, 0, values.Length * 8);
                    foreach (var k in values)
                    {
                        data.Values.Data.Add(k);
                    }
                }
            }

            var consumptionDbContext = IoCFactory.Resolve<ConsumptionDbContext>();
            var consumptionService = new ConsumptionService(consumptionDbContext);
            var generatedConsumptionViewModelItem = consumptionService.GetViewModelById(data.Id);
            // Same rule as for single consumers: a profile missing from the consumption database
            // is written there.
            if (generatedConsumptionViewModelItem == null)
            {
                var copyGeneratedConsumptionViewModelItem = new ConsumptionGeneratedViewModelItem();
                copyGeneratedConsumptionViewModelItem.Bis = data.Bis;
                copyGeneratedConsumptionViewModelItem.Bis1 = data.Bis1;
                copyGeneratedConsumptionViewModelItem.Bis2 = data.Bis2;
                copyGeneratedConsumptionViewModelItem.StrombedarfUrlaub = data.StrombedarfUrlaub;
                copyGeneratedConsumptionViewModelItem.StrombedarfUrlaub1 = data.StrombedarfUrlaub1;
                copyGeneratedConsumptionViewModelItem.StrombedarfUrlaub2 = data.StrombedarfUrlaub2;
                copyGeneratedConsumptionViewModelItem.CreatedAt = data.CreatedAt;
                copyGeneratedConsumptionViewModelItem.HasDifferentJahresverlauf = data.HasDifferentJahresverlauf;
                copyGeneratedConsumptionViewModelItem.HasDifferentTagesverlauf = data.HasDifferentTagesverlauf;
                copyGeneratedConsumptionViewModelItem.HasDifferentWochenverlauf = data.HasDifferentWochenverlauf;
                copyGeneratedConsumptionViewModelItem.Gruppe = data.Gruppe;
                copyGeneratedConsumptionViewModelItem.HasUrlaubszeiten = data.HasUrlaubszeiten;
                copyGeneratedConsumptionViewModelItem.Id = data.Id;
                copyGeneratedConsumptionViewModelItem.IsUserDefined = data.IsUserDefined;
                copyGeneratedConsumptionViewModelItem.Jahresverlauf = data.Jahresverlauf;
                copyGeneratedConsumptionViewModelItem.Name = data.Name;
                copyGeneratedConsumptionViewModelItem.Samstagsverlauf = data.Samstagsverlauf;
                copyGeneratedConsumptionViewModelItem.Sonntagsverlauf = data.Sonntagsverlauf;
                copyGeneratedConsumptionViewModelItem.Werktagsverlauf = data.Werktagsverlauf;
                copyGeneratedConsumptionViewModelItem.SommerSamstag = data.SommerSamstag;
                copyGeneratedConsumptionViewModelItem.SommerSonntag = data.SommerSonntag;
                copyGeneratedConsumptionViewModelItem.SommerWerktag = data.SommerWerktag;
                copyGeneratedConsumptionViewModelItem.Sommertagverlauf = data.Sommertagverlauf;
                copyGeneratedConsumptionViewModelItem.Uebergangstagverlauf = data.Uebergangstagverlauf;
                copyGeneratedConsumptionViewModelItem.Wintertagverlauf = data.Wintertagverlauf;
                copyGeneratedConsumptionViewModelItem.Urlaubstag = data.Urlaubstag;
                copyGeneratedConsumptionViewModelItem.Strombedarf = data.Strombedarf;
                copyGeneratedConsumptionViewModelItem.Tagesverlauf = data.Tagesverlauf;
                copyGeneratedConsumptionViewModelItem.UebergangSamstag = data.UebergangSamstag;
                copyGeneratedConsumptionViewModelItem.UebergangSonntag = data.UebergangSonntag;
                copyGeneratedConsumptionViewModelItem.UebergangWerktag = data.UebergangWerktag;
                copyGeneratedConsumptionViewModelItem.Wochenverlauf = data.Wochenverlauf;
                copyGeneratedConsumptionViewModelItem.UpdatedAt = data.UpdatedAt;
                copyGeneratedConsumptionViewModelItem.Von = data.Von;
                copyGeneratedConsumptionViewModelItem.Von1 = data.Von1;
                copyGeneratedConsumptionViewModelItem.Von2 = data.Von2;
                copyGeneratedConsumptionViewModelItem.WinterSamstag = data.WinterSamstag;
                copyGeneratedConsumptionViewModelItem.WinterSonntag = data.WinterSonntag;
                copyGeneratedConsumptionViewModelItem.WinterWerktag = data.WinterWerktag;
                consumptionService.AddToDatabase(copyGeneratedConsumptionViewModelItem);
            }

            return model;
        }

        /// <summary>
        /// Parses Leistung as a ';'-separated list and stores each value times 1000. Example: "1;2"
        /// gives 1000 and 2000. Name keeps the model default when null, and Leistung and
        /// Verbraucher are also kept as text.
        /// </summary>
        private static DelphiConsumptionModel LoadDelphiVerbrauch(PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionDelphiProfile load)
        {
            var model = new DelphiConsumptionModel(false);
            model.Data.Leistung = load.Leistung.ToString();
            if (load.Name != null)
            {
                model.Data.Name = load.Name;
            }

            model.Data.Verbraucher = load.Verbraucher.ToString();
            // StringSplitOptions.None keeps empty parts, so "1;;2" yields three parts, the middle
            // one empty.
            var strings = load.Leistung.ToString().Split(new[] { ";" }, StringSplitOptions.None);
            var valuesField = new double[strings.Length];
            for (int i = 0; i < strings.Length; i++)
            {
                valuesField[i] = (strings[i].ToDouble() * 1000.0);
            }

            model.Data.Values.Data.AddRange(valuesField);

            return model;
        }

        private static void LoadStringType(ValueForGui<string> fixwert, WerteType load)
        {
            fixwert.Value = load.Value;
        }

        /// <summary>
        /// load must not be null, and Convert.ToInt32 throws when the value is not an integer.
        /// </summary>
        private static void LoadIntType(ValueForGui<int> fixwert, WerteType load)
        {
            fixwert.Value = Convert.ToInt32(load.Value);
        }

        /// <summary>
        /// A null load leaves the value unchanged; NaN and any conversion failure give 0.0.
        /// </summary>
        private static void LoadDoubleType(ValueForGui<double> fixwert, WerteType load)
        {
            if (load == null)
            {
                return;
            }

            try
            {
                fixwert.Value = double.IsNaN(load.Value.ToDouble()) ? 0.0 : load.Value.ToDouble();
            }
            catch
            {
                fixwert.Value = 0.0;
            }
        }

        /// <summary>
        /// Immutable outcome of a load: the error code, its user message and an optional exception
        /// that is null when not passed. Failed and the implicit bool conversion are opposites, and
        /// only NoError converts to true, so a result can be tested directly in an if. Converting a
        /// null LoadResult throws NullReferenceException.
        /// </summary>
        public class LoadResult
        {
            private readonly LoadError _error;
            private readonly string _msg;
            private readonly Exception _exception;

            public LoadResult(LoadError error, string msg, Exception exception = null)
            {
                _error = error;
                _msg = msg;
                _exception = exception;
            }

            public LoadError Error => _error;

            public string Msg => _msg;

            public Exception Exception => _exception;

            public bool Failed => Error != LoadError.NoError;

            public static implicit operator bool(LoadResult loadResult)
            {
                return loadResult.Error == LoadError.NoError;
            }

            /// <summary>
            /// Example: FileNotFound gives "Error:FileNotFound;Msg:" followed by the message.
            /// </summary>
            public override string ToString()
            {
                return "Error:" + Error.ToString() + ";Msg:" + Msg + "";
            }
        }
    }
}
