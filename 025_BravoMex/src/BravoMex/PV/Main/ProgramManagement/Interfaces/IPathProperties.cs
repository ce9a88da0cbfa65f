/*
 * Declares a catalogue of file and directory locations as strings: database and consumption files,
 * images, logs, ini files, temp, project and example directories, 3D visualisation files and a few
 * name fragments. It also exposes one Visu3DFileNames object. Consumers read only the members they
 * need. LogFilePath and ProjektvergleichDir are the only members a holder can reassign through
 * this contract. IProgramPaths extends it with methods that create and adjust directories.
 */
#region
using JetBrains.Annotations;

#endregion

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IPathProperties
    {
        /// <summary>
        /// The [NotNull] marks from JetBrains.Annotations are static-analysis contracts only. They
        /// let callers skip null checks and oblige implementers to return a string, but nothing at
        /// runtime stops a null from coming back. Unmarked members (UnitConverterData, LogFilePath,
        /// MeteoDefaultPath) carry no such promise and need a null check before use.
        /// </summary>
        [NotNull]
        string RssFeeds { get; }
        [NotNull]
        string RssFeedsWelcomePath { get; }
        [NotNull]
        string AdditionalUserDir { get; }
        [NotNull]
        string GardazoApplicationDataDir { get; }
        /// <summary>
        /// The database members come in pairs told apart by Config and User in their names, such as
        /// DbConsumptionConfigPath and DbConsumptionUserPath. This contract does not say which one
        /// applies when both exist; that choice lies with the code that reads them.
        /// </summary>
        [NotNull]
        string DbConsumptionConfigPath { get; }
        [NotNull]
        string DbConsumptionUserPath { get; }
        [NotNull]
        string PvsolOfflineDbUserFilePath { get; }
        [NotNull]
        string PvsolOfflineDbConfigFilePath { get; }
        [NotNull]
        string DbUserDir { get; }
        [NotNull]
        string PathToOldPvsolDatabase { get; }
        [NotNull]
        string DbXmlZipPath { get; }
        [NotNull]
        string DbJsonZipPath { get; }
        [NotNull]
        string ReportModelDataJsonPath { get; }
        [NotNull]
        string FurtherPicturesJsonPath { get; }
        [NotNull]
        string DownloadLink { get; }
        [NotNull]
        string EconomyZipPath { get; }
        /// <summary>
        /// UnitConverterData is the only member in this block without [NotNull], so an
        /// implementation may return null here and callers must handle that case.
        /// </summary>
        string UnitConverterData { get; }
        [NotNull]
        string AlsavexConfigPath { get; }
        [NotNull]
        string HelpPath { get; }
        /// <summary>
        /// The Image* members from here on each name a single picture location as a plain string.
        /// Nothing in this contract checks that the file exists.
        /// </summary>
        [NotNull]
        string ImageBackPath { get; }
        [NotNull]
        string ImageBatterieInvConfigPath { get; }
        [NotNull]
        string ImageBatterieSystem { get; }
        [NotNull]
        string ImageBatterie { get; }
        [NotNull]
        string ImageElektroAuto { get; }
        [NotNull]
        string ImageCablePath { get; }
        [NotNull]
        string ImagePlanPath { get; }
        [NotNull]
        string ImageCompanyPath { get; }
        [NotNull]
        string ImageCompanyTopPath { get; }
        [NotNull]
        string ImageEconomyPath { get; }
        [NotNull]
        string ImageFehlerPath { get; }
        [NotNull]
        string ImageHeaderPath { get; }
        [NotNull]
        string ImageInfoPath { get; }
        [NotNull]
        string ImageKeineSimulationPath { get; }
        [NotNull]
        string ImageModulPath { get; }
        [NotNull]
        string Image3DVisuPath { get; }
        [NotNull]
        string ImageModulVerschaltungPath { get; }
        [NotNull]
        string ImageNextPath { get; }
        [NotNull]
        string ImagePfeilAufPath { get; }
        [NotNull]
        string ImagePfeilZuPath { get; }
        [NotNull]
        string ImageProjectSelection { get; }
        [NotNull]
        string ImageProjectdataPath { get; }
        [NotNull]
        string ImagePVVolleinspeisungPath { get; }
        [NotNull]
        string ImagePVUeberschussPath { get; }
        [NotNull]
        string ImagePVBatteriePath { get; }
        [NotNull]
        string ImagePVElektroAutoPath { get; }
        [NotNull]
        string ImagePVElektroAutoBatteriePath { get; }
        [NotNull]
        string ImagePVNetzautarkPath { get; }
        [NotNull]
        string ImagePVNetzautarkBackUpPath { get; }
        /// <summary>
        /// The ImageEnergyFlow* group has one fixed member per combination spelled out in its name,
        /// with no lookup by key, and choosing among them is left to the caller. Adding a
        /// combination means adding a member here and to every implementation, since a new
        /// interface member breaks each class that implements it.
        /// </summary>
        [NotNull]
        string ImageEnergyFlowGridOnly { get; }
        [NotNull]
        string ImageEnergyFlowWithConsumption { get; }
        [NotNull]
        string ImageEnergyFlowWithBattery { get; }
        [NotNull]
        string ImageEnergyFlowWithBatteryDC { get; }
        [NotNull]
        string ImageEnergyFlowWithCar { get; }
        [NotNull]
        string ImageEnergyFlowWithBatteryAndCar { get; }
        [NotNull]
        string ImageEnergyFlowWithBatteryDCAndCar { get; }
        [NotNull]
        string ImageEnergyFlowWithThermal { get; }
        [NotNull]
        string ImageEnergyFlowWithHeatpump { get; }
        [NotNull]
        string ImageEnergyFlowOffgridWithGenerator { get; }
        [NotNull]
        string ImageEnergyFlowOffgridWithoutGenerator { get; }
        [NotNull]
        string ImageTracking1AxisEastWest { get; }
        [NotNull]
        string ImageTracking1AxisNorthSouth { get; }
        [NotNull]
        string ImageTracking1AxisVertical { get; }
        [NotNull]
        string ImageTracking2Axis { get; }
        [NotNull]
        string ImageResultsPath { get; }
        [NotNull]
        string ImageSimulationPath { get; }
        [NotNull]
        string ImageSplashPath { get; }
        [NotNull]
        string ImageRegistrationPath { get; }
        [NotNull]
        string ImageTitelbildPath { get; }
        [NotNull]
        string ImageVerbrauchPath { get; }
        [NotNull]
        string ImageThermiePath { get; }
        [NotNull]
        string ImageWarnungPath { get; }
        [NotNull]
        string ImageLeftWelcomePagePath { get; }
        [NotNull]
        string ImageWelcomePath { get; }
        [NotNull]
        string ImageZusatzgeneratorPath { get; }
        [NotNull]
        string ImageFavoritenPath { get; }
        [NotNull]
        string ImagesPhotoplanDir { get; }
        [NotNull]
        string ImageBifacialViewFactor { get; }
        [NotNull]
        string ImageBifacialVertical { get; }
        [NotNull]
        string ImageBlueMarker { get; }
        /// <summary>
        /// Unlike the directory member above it, LogFilePath has a setter and no [NotNull]. It may
        /// therefore be null, and any holder of the interface can replace it.
        /// </summary>
        [NotNull]
        string LogDirPath { get; }
        string LogFilePath { set; get; }
        [NotNull]
        string LicensesPath { get; }
        [NotNull]
        string LizenzPath { get; }
        string MeteoDefaultPath { get; }
        [NotNull]
        string MeteoSynDirPath { get; }
        [NotNull]
        string OffGridXmlPath { get; }
        [NotNull]
        string PhotoPlanVideoPath { get; }
        [NotNull]
        string PhotoPlanExampleImagesDir { get; }
        [NotNull]
        string PhotoplanDir { get; }
        /// <summary>
        /// ProjektvergleichDir is settable yet marked [NotNull]. Whoever assigns it must pass a
        /// non-null string to keep the promise made to every reader.
        /// </summary>
        [NotNull]
        string ProjektvergleichDir { set; get; }
        /// <summary>
        /// Being getter-only only stops assignment through this interface; it does not make these
        /// Visu3d/Visu3D values constant. IProgramPaths adds AdjustVisu3DDirPath and
        /// AdjustVisu3DBackupDirPath beside them.
        /// </summary>
        [NotNull]
        string Visu3dDirPath { get; }
        [NotNull]
        string ProjectImageFilePath { get; }
        [NotNull]
        string Visu3dDirWithSuffix { get; }
        [NotNull]
        string Visu3dBackupDirPath { get; }
        [NotNull]
        string Visu3dDirInProjFile { get; }
        [NotNull]
        string PhotoplanHelpDir { get; }
        [NotNull]
        string PhotoplanHelpVideoPath { get; }
        [NotNull]
        string ProjectXmlFilePath { get; }
        [NotNull]
        string ProjScreenShot3DPath { get; }
        [NotNull]
        string Visu3DMapExtractCopyPng { get; }
        [NotNull]
        string Visu3DModul_VerschaltungPath { get; }
        [NotNull]
        string Visu3DImportModulflaechen { get; }
        [NotNull]
        string Visu3DProjDatenPath { get; }
        [NotNull]
        string Visu3DKabelPath { get; }
        [NotNull]
        string Visu3DGeometrischeDatenPath { get; }
        [NotNull]
        string Visu3DModulList { get; }
        [NotNull]
        string Visu3DMoSysPath { get; }
        [NotNull]
        string Visu3DTempModulPath { get; }
        [NotNull]
        string Visu3DTempHorizonDataPath { get; }
        [NotNull]
        string Visu3DBasicHorizonDataPath { get; }
        [NotNull]
        string Visu3DTempHorzScrShotPath { get; }
        [NotNull]
        string Visu3DAbschGradeDirPath { get; }
        [NotNull]
        string Visu3DAbschGradeDiffPath { get; }
        [NotNull]
        string Visu3DAbschGradeDiffCompletePath { get; }
        [NotNull]
        string Visu3DUebersichtsplanFilePath { get; }
        [NotNull]
        string RoofPath { get; }
        [NotNull]
        string RoofTempPath { get; }
        [NotNull]
        string SimResultsXmlPath { get; }
        [NotNull]
        string SimResultsHourlyPath { get; }
        [NotNull]
        string StartUpDir { get; }
        [NotNull]
        string TariffPath { get; }
        /// <summary>
        /// IProgramPaths adds CreateNewTempDir and CreateUniqueTempDirPath alongside these temp
        /// locations.
        /// </summary>
        [NotNull]
        string TempDir { get; }
        [NotNull]
        string AutosaveDir { get; }
        [NotNull]
        string PrjTempDir { get; }
        [NotNull]
        string ProjectTempPathRoot { get; }
        [NotNull]
        string TempImagePath { get; }
        [NotNull]
        string ProgramUserDir { get; }
        [NotNull]
        string UserProjectsDir { get; }
        [NotNull]
        string ExampleProjectsDir { get; }
        [NotNull]
        string Verbrauch { get; }
        [NotNull]
        string VerbraucherDefinitionXsdPath { get; }
        [NotNull]
        string RoofGraficFileName { get; }
        [NotNull]
        string AnimatedMousePath { get; }
        [NotNull]
        string IniDefaultPath { get; }
        [NotNull]
        string IniFolderPath { get; }
        [NotNull]
        string IniPath { get; }
        [NotNull]
        string IniFolderName { get; }
        [NotNull]
        string StuecklistenIniFilePath { get; }
        [NotNull]
        string IniDbUserIdsFilePath { get; }
        [NotNull]
        string IniSecurityDeviceTemplateFilePath { get; }
        [NotNull]
        string IniReportTemplateFilePath { get; }
        [NotNull]
        string InstallationIniPath { get; }
        [NotNull]
        string CircuitDiagramSvgFilePath { get; }
        [NotNull]
        string CircuitDiagramPdfFilePath { get; }
        [NotNull]
        string CircuitDiagramCablePdfFilePath { get; }
        [NotNull]
        string CefSharpLogFilePath { get; }
        [NotNull]
        string RequiredFilesFilePath { get; }
        [NotNull]
        string RequiredFilesProgramDataFilePath { get; }
        [NotNull]
        string ZalbeRaRulesFilePath { get; }
        [NotNull]
        string EnevFilePath { get; }
        [NotNull]
        string ApplicationDataFolderPath { get; }
        [NotNull]
        string IniRoot { get; }
        [NotNull]
        string IniNameStandardPremiumMigration { get; }
        /// <summary>
        /// ProgramNameGeneric, ProgramSuffixPremium, ProgramSuffixStandard, ProjectsFolderName and
        /// DesktopIni are typed exactly like the full paths. Nothing in the type separates a name
        /// fragment from a complete path, so callers must know which one they are combining.
        /// </summary>
        [NotNull]
        string ProgramNameGeneric { get; }
        [NotNull]
        string ProgramSuffixPremium { get; }
        [NotNull]
        string ProgramSuffixStandard { get; }
        [NotNull]
        string ProjectsFolderName { get; }
        [NotNull]
        string ProjectFileTempDirReplacement { get; }
        [NotNull]
        string DesktopIni { get; }
        /// <summary>
        /// The *Pattern members are patterns by name rather than finished paths; their format is
        /// fixed by the implementation, not by this contract.
        /// </summary>
        [NotNull]
        string PlanImagePatternBemassung { get; }
        [NotNull]
        string PlanImagePatternStrang { get; }
        [NotNull]
        string Visu3DKabelplanImagePattern { get; }
        /// <summary>
        /// Visu3D is the one non-string member: it groups further 3D file names in a
        /// Visu3DFileNames object, also promised non-null.
        /// </summary>
        [NotNull]
        Visu3DFileNames Visu3D { get; }
    }
}
