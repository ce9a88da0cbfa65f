/*
 * Holds bare file names, plus a few folder names and one extension, grouped by the folder they
 * belong in. None contains a path separator, so callers join each one to its folder. Changing a
 * value changes the name the program reads and writes, so files saved under the old name are no
 * longer found. Several values do not match their constant names.
 */
namespace BravoMex.PV.Main.ProgramManagement.Internal.Paths
{
    /// <summary>
    /// Names of the files the program reads and writes, combined with the folders of ProgramPathsController.
    /// </summary>
    internal static class RS
    {
        #region program data (Common folder)

        /// <summary>
        /// An extension with its leading dot, not a file name, so it can be appended to a base
        /// name.
        /// </summary>
        public const string TxtDateiTyp = ".txt";
        public const string AnimatedMouseDat = "AnimatedMouse.ani";
        public const string RssFeedsDat = "RssFeeds.dat";
        /// <summary>
        /// Despite its name this is a bare file name like the others, not a path.
        /// </summary>
        public const string RSS_WELCOME_PATH = "RssWelcome.dat";
        public const string VerbraucherDefinitionFileName = "Verbraucher.xsd";
        public const string UnitConverterDataXml = "UnitConverterData.xml";
        public const string ZalbeRaRulesJson = "ZalbeRaRules.json";
        public const string EnevBerechnungXml = "EnevBerechnung.xml";
        /// <summary>
        /// Both databases are SDF files; the constant says config, but the value names the product
        /// database file itself.
        /// </summary>
        public const string DBConfigFile = "ProductDatabase.sdf";
        public const string DBConsumptionConfigFile = "ConsumptionDatabase.sdf";
        public const string MeteoDatabaseJson = "MeteoDatabase.json";
        /// <summary>
        /// The value names a folder, not a file.
        /// </summary>
        public const string DatabaseFolderName = "Databases";
        public const string UserDbFileName = "PsProjects.sdf";
        /// <summary>
        /// The two required-files lists differ only by the ProgramData infix, so both can sit in
        /// one folder without clashing.
        /// </summary>
        public const string RequiredFilesXml = "RequiredFiles.xml";
        public const string RequiredFilesProgramDataXml = "RequiredFilesProgramData.xml";

        #endregion program data (Common folder)

        #region ini folder

        /// <summary>
        /// Keep the value exactly as written; nothing in the constant's name reflects it.
        /// </summary>
        public const string StuecklistenIniFile = "msvc1006.ini";
        public const string IniDbUserIdsFile = "IniDbUserIds.ini";
        public const string IniSecurityDeviceTemplateFile = "IniSecurityDeviceTemplate.csv";
        public const string IniReportTemplateFile = "IniReportTemplate.json";

        #endregion ini folder

        #region project temp folder

        /// <summary>
        /// The project temp names are fixed, so each project temp folder holds at most one file of
        /// each kind, and a second write goes to the same file.
        /// </summary>
        public const string RoofGraficFileName = "RoofGrafic.png";
        public const string RoofTempPathFileName = "RoofTemp.xml";
        public const string EconomyZip = "Economy.zip";
        /// <summary>
        /// DbXml.zip and DbJson.zip are separate archives, so both formats can exist side by side.
        /// </summary>
        public const string DBFileXmlZip = "DbXml.zip";
        public const string DBFileJsonZip = "DbJson.zip";
        public const string ReportModelDataJsonFileName = "ReportModelData.json";
        public const string FurtherPicturesJsonFileName = "FurtherPictures.json";
        /// <summary>
        /// A folder in the project temp folder, with the same value as ImgPhotoplanDir in the
        /// images region.
        /// </summary>
        public const string PhotoPlanDirName = "Photoplan";
        public const string OffGridXmlData = "OffGrid.xml";
        /// <summary>
        /// Verbrauch.xml differs from the image Verbrauch.png only in its extension.
        /// </summary>
        public const string Consumption = "Verbrauch.xml";
        /// <summary>
        /// The hourly results exist as a .dat file and an XML file under different base names.
        /// </summary>
        public const string SimResultFileHourlyDat = "SimResultsHourly.dat";
        public const string SimulationHourly = "SimulationHourly.xml";
        /// <summary>
        /// The constant's name and its value differ; the file is Roof.xml.
        /// </summary>
        public const string PhotovoltaikGridOrRoot = "Roof.xml";
        public const string TarifXml = "Tarif.xml";
        public const string ProjectXmlFileName = "Project.xml";
        public const string MapExtractCopyPng = "MapExtractCopy.png";
        public const string ProjImage = "ProjImage.jpg";

        #endregion project temp folder

        #region temp folder

        /// <summary>
        /// The SVG and PDF of the circuit diagram share a base name and differ only by extension,
        /// while the cable diagram has its own name.
        /// </summary>
        public const string CircuitDiagramSvgFile = "CircuitDiagram.svg";
        public const string CircuitDiagramPdfFile = "CircuitDiagram.pdf";
        public const string CircuitDiagramCablePdfFile = "CircuitDiagramCable.pdf";
        public const string CefSharpLogFile = "CefSharp.log";

        #endregion temp folder

        #region user folders

        /// <summary>
        /// Both values are folder names, not files.
        /// </summary>
        public const string PhotoplanHelpDirName = "PhotoplanHelp";
        public const string ExampleImages = "ExampleImages";

        #endregion user folders

        #region images (ImagesAuto folder)

        /// <summary>
        /// In this region, constants ending in Path hold only file names, just like those without
        /// it, and all are looked up in the ImagesAuto folder.
        /// </summary>
        public const string ImgBackPath = "Back.png";
        public const string ImgBatterieInvConfigPath = "BatterieInvConfig.png";
        public const string ImgBatterieSystem = "BatterieSystem.png";
        public const string ImgBatteriePath = "Batterie.png";
        public const string ImgElektroautoPath = "Elektroauto.png";
        public const string ImgCablePath = "Cable.png";
        public const string ImgPlanPath = "Plan.png";
        public const string ImgCompanyPath = "Company.png";
        public const string ImgCompanyTop = "CompanyTop.png";
        public const string ImgEconomyPath = "Economy.png";
        public const string ImgFehlerPath = "Fehler.png";
        public const string ImgHeaderPath = "Header.png";
        public const string ImgInfoPath = "Info.png";
        public const string ImgKeineSimulationPath = "KeineSimulation.png";
        public const string ImgModulPath = "Modul.png";
        public const string Img3DVisu = "3DVisu.png";
        public const string ImgModulVerschaltung = "ModulVerschaltung.png";
        public const string ImgNextPath = "Next.png";
        public const string ImgArrUp = "ArrUp.png";
        public const string ImgArrDown = "ArrDown.png";
        public const string ImgProjectSelection = "ProjectSelection.png";
        public const string ImgProjectdataPath = "Projectdata.png";
        /// <summary>
        /// The PV system variant images share the PV prefix, and each variant needs its own file in
        /// ImagesAuto.
        /// </summary>
        public const string ImgPVVolleinspeisungPath = "PVVolleinspeisung.png";
        public const string ImgPVUeberschussPath = "PVUeberschuss.png";
        public const string ImgPVBatteriePath = "PVBatterie.png";
        public const string ImgPVElektroAutoPath = "PVElektroAuto.png";
        public const string ImgPVElektroAutoBatteriePath = "PVElektroAutoBatterie.png";
        public const string ImgPVNetzautarkPath = "PVNetzautark.png";
        public const string ImgPVNetzautarkBackUpPath = "PVNetzautarkBackUp.png";
        /// <summary>
        /// One energy flow image per system configuration; the DC battery variants are separate
        /// files from the plain battery ones.
        /// </summary>
        public const string ImgEnergyFlowGridOnly = "EnergyFlowGridOnly.png";
        public const string ImgEnergyFlowWithConsumption = "EnergyFlowWithConsumption.png";
        public const string ImgEnergyFlowWithBattery = "EnergyFlowWithBattery.png";
        public const string ImgEnergyFlowWithBatteryDC = "EnergyFlowWithBatteryDC.png";
        public const string ImgEnergyFlowWithCar = "EnergyFlowWithCar.png";
        public const string ImgEnergyFlowWithBatteryAndCar = "EnergyFlowWithBatteryAndCar.png";
        public const string ImgEnergyFlowWithBatteryDCAndCar = "EnergyFlowWithBatteryDCAndCar.png";
        public const string ImgEnergyFlowWithThermal = "EnergyFlowWithThermal.png";
        public const string ImgEnergyFlowWithHeatpump = "EnergyFlowWithHeatpump.png";
        public const string ImgEnergyFlowOffgridWithGenerator = "EnergyFlowOffgridWithGenerator.png";
        public const string ImgEnergyFlowOffgridWithoutGenerator = "EnergyFlowOffgridWithoutGenerator.png";
        /// <summary>
        /// One image per tracking mode: three single-axis orientations and one two-axis.
        /// </summary>
        public const string ImgTracking1AxisEastWest = "Tracking1AxisEastWest.png";
        public const string ImgTracking1AxisNorthSouth = "Tracking1AxisNorthSouth.png";
        public const string ImgTracking1AxisVertical = "Tracking1AxisVertical.png";
        public const string ImgTracking2Axis = "Tracking2Axis.png";
        public const string ImgResultsPath = "Results.png";
        public const string ImgSimulationPath = "Simulation.png";
        public const string ImgSplashPath = "Splash.png";
        public const string ImgRegistrationPath = "Registration.png";
        public const string ImgTitelbildPath = "Titelbild.png";
        public const string ImgVerbrauchPath = "Verbrauch.png";
        public const string ImgThermiePath = "Thermie.png";
        public const string ImgWarnungPath = "Warnung.png";
        public const string ImgLeftWelcomepagePath = "LeftWelcomepage.png";
        public const string ImgWelcomePath = "Welcome.png";
        public const string ImgZusatzgeneratorPath = "Zusatzgenerator.png";
        public const string ImgFavoritenPath = "Favoriten.png";
        /// <summary>
        /// A folder name, not an image file, with the same value as PhotoPlanDirName.
        /// </summary>
        public const string ImgPhotoplanDir = "Photoplan";
        public const string ImgBifacialViewFactor = "BifacialViewFactor.png";
        public const string ImgBifacialVertical = "BifacialVertical.png";
        public const string ImgBlueMarker = "BlueMarker.png";

        #endregion images (ImagesAuto folder)
    }
}
