/*
 * Works out the file and folder paths the program uses. They come from the startup folder, the
 * user's documents folder, the common and local application data folders, and a per-run temp
 * folder. The constructor fixes the install, user, ini and database paths. TempDir and PrjTempDir
 * stay null until SetTempPaths or CreateNewTempDir assigns them, and most project file paths are
 * rebuilt from PrjTempDir on every read. Many getters prefer a file or folder under the premium
 * subfolder and fall back to the standard location when it is not on disk. Two counters choose the
 * current 3D folder suffix and are reset with each new temp path.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using QuareTix.Common.Logger;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement.Interfaces;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Paths
{
  /// <summary>
  /// The test-only interface is implemented explicitly for its DbUserPath setter, so that setter is
  /// reachable only through an IProgramPathsForTestsOnly reference, not through the class type.
  /// </summary>
  internal class ProgramPathsController : IProgramPaths, IPathProperties, IProgramPathsForTestsOnly
  {
    #region constants

    /// <summary>
    /// Fixed file names inside the current 3D folder. The Visu3D path properties combine them with
    /// Visu3dDirPath, so they move to a new folder whenever the image counter changes the suffix.
    /// </summary>
    private static class ProgramPathes
    {
      internal static class Visu3D
      {
        public const string ProjScreenShot3D = "ProjScreenShot.jpg";
        public const string Visu3DModulVerschaltung = "Modul_Verschaltung.xml";
        public const string Visu3DModulflaechenImport = "Modul_Verschaltung_Temp.xml";
        public const string Visu3DProjDaten = "ProjDaten.xml";
        public const string Visu3DKabel = "Kabel.xml";
        public const string Visu3DGeometrischeDaten = "GeometrischeDaten.xml";
        public const string Visu3DMoSys = "MoSys.xml";
        public const string TempModul3D = "tempmodul.xml";
        public const string TempHorizon3DDat = "TempHorizont.txt";
        public const string BasicHorizon3DData = "BasisHorizont.txt";
        public const string TempHorzScrShot3D = "TempHorzSrcShot.png";
        public const string AbschGradeDir = "DirektAbschattungsgrade.bin";
        public const string AbschGradeDiff = "DiffusAbschattungsgrade.bin";
        public const string AbschGradeDiffComplete = "DiffusAbschGrHorizontal.bin";
        public const string ModulList = "ModulList.bin";
        public const string Uebersichtsplan = "Uebersichtsplan.xml";
      }
    }

    #endregion constants

    #region fields

    /// <summary>
    /// Standard image folder under the startup folder. GetImagePath falls back to it when the
    /// premium image folder lacks the file.
    /// </summary>
    private readonly string _imageAutoDir;
    /// <summary>
    /// Image folder below the premium subfolder. GetImagePath checks it first, so a file placed
    /// here overrides the standard image of the same name.
    /// </summary>
    private readonly string _imageFixedDir;
    private readonly string _iniDefaultName;
    private readonly string _installationIniName;
    /// <summary>
    /// Suffix counter for the 3D folder. At 0, Visu3dDirWithSuffix gives the plain folder name; at
    /// n it appends n. AdjustVisu3DDirPath raises it and SetTempPaths puts it back to 0.
    /// </summary>
    private int _imageCount;
    /// <summary>
    /// Same scheme as _imageCount, but for the 3D backup folder name used by
    /// Visu3dBackupDirWithSuffix.
    /// </summary>
    private int _imageBackupCount;
    private string _programDataDir;
    private string _premiumProgramDataDir;
    /// <summary>
    /// The user's documents folder. ProgramUserDir, InstallationIniPath and
    /// PhotoPlanExampleImagesDir are built on it.
    /// </summary>
    private string _personal;
    private readonly string _gardazoApplicationDataDir;
    private readonly string _programUserDir;
    /// <summary>
    /// Null outside tests. When it is set and names an existing folder, UserProjectsDir returns it
    /// ahead of the ini setting and the default projects folder.
    /// </summary>
    private string _useTemporaryProjectPathForSaveCalculationOnly;

    #endregion fields

    #region public methods

    /// <summary>
    /// Erstelle den PathProvider.
    /// </summary>
    public ProgramPathsController()
    {
      // Everything below depends on StartUpDir, so it is set first.
      StartUpDir = AppInfo.StartupDir;

      _personal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

      // Common data folders of the standard and premium installs. Several getters try the premium
      // one and fall back to the standard one.
      _programDataDir = Path.Combine(StartUpDir, DirName.Common);
      _premiumProgramDataDir = Path.Combine(StartUpDir, AppInfo.PremiumFolderName, DirName.Common);

      _imageAutoDir = Path.Combine(StartUpDir, DirName.ImagesAuto);
      _imageFixedDir = Path.Combine(StartUpDir, AppInfo.PremiumFolderName, DirName.ImagesAuto);
      _programUserDir = Path.Combine(_personal, AppInfo.GardazoFolderName, AppInfo.ProgramFolderName);

      // ProgramUserDir returns _programUserDir, which is assigned just above. Placing this line
      // earlier would pass null to Path.Combine, which throws ArgumentNullException.
      IniFolderPath = Path.Combine(ProgramUserDir, IniFolderName);

      _iniDefaultName = AppInfo.IniName + RS.TxtDateiTyp;
      IniPath = Path.Combine(ProgramUserDir, _iniDefaultName);

      // Only the name is stored here. InstallationIniPath joins it with the documents folder each
      // time it is read.
      _installationIniName = AppInfo.InstallationIniName + RS.TxtDateiTyp;

      var sAppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
      _gardazoApplicationDataDir = Path.Combine(sAppData, AppInfo.GardazoFolderName);

      VerbraucherDefinitionXsdPath = Path.Combine(_programDataDir, RS.VerbraucherDefinitionFileName);
      // GardazoApplicationDataDir reads the field set just above, so these two lines must keep
      // their order.
      DbUserDir = Path.Combine(GardazoApplicationDataDir, RS.DatabaseFolderName, AppInfo.DbUserFolderName);
      // Computed once from DbUserDir. A later change to DbUserDir, as in SetTestValues, does not
      // update this path. Only the test interface's DbUserPath setter replaces it.
      PathToOldPvsolDatabase = Path.Combine(DbUserDir, RS.UserDbFileName);
    }

    /// <summary>
    /// Gives a test run its own temp folder under DirName.TestTempRoot and creates it. The ini
    /// paths are then moved under TempDir, so tests never touch the user's ini. The DbUserDir and
    /// projects paths are relative, so they resolve against the current working directory.
    /// SetTempPaths must run before the ini lines, because they read TempDir.
    /// </summary>
    internal void SetTestValues()
    {
      SetTempPaths(Path.Combine(DirName.TestTempRoot, AppInfo.GardazoFolderName, AppInfo.ProgramFolderName, CreateUniqueSubFolderName()));
      CreateTempDirs();
      DbUserDir = @"..\..\TestFiles";
      IniFolderPath = Path.Combine(TempDir, IniFolderName);
      IniPath = Path.Combine(TempDir, _iniDefaultName);
      _useTemporaryProjectPathForSaveCalculationOnly = @"..\..\TestFiles\UserProjekte";
    }

    #endregion public methods

    /// <summary>
    /// SetTempPaths must be called first. With TempDir still null, Directory.CreateDirectory
    /// throws. Folders that already exist are left as they are. TempDir is also stored in the
    /// AppDomain data slot named by AppInfo.TempPathAppDomainVariableName, so code reading that
    /// slot gets the current temp folder.
    /// </summary>
    public void CreateTempDirs()
    {
      Directory.CreateDirectory(TempDir);
      Directory.CreateDirectory(PrjTempDir);
      AppDomain.CurrentDomain.SetData(AppInfo.TempPathAppDomainVariableName, TempDir);
    }

    /// <summary>
    /// PrjTempDir becomes the given path and TempDir the same path with "1" appended, so the two
    /// are sibling folders. Example: base "...\abc" gives PrjTempDir "...\abc" and TempDir
    /// "...\abc1". Nothing is created on disk here; CreateTempDirs does that.
    /// </summary>
    public void SetTempPaths(string prjTempDirPathBase)
    {
      TempDir = prjTempDirPathBase + "1";
      PrjTempDir = prjTempDirPathBase;

      // Resetting the counters makes a fresh temp folder start with the unsuffixed 3D folder
      // names.
      _imageCount = 0;
      _imageBackupCount = 0;
    }


    #region private methods

    /// <summary>
    /// Returns the candidate path if that file exists, otherwise the fallback. The fallback itself
    /// is not checked and may not exist either.
    /// </summary>
    private string CheckFileExistsAndReturnDefaultIfNotExists(string fileToCheck, string nameToReturnIfNotExists)
      => File.Exists(fileToCheck) ? fileToCheck : nameToReturnIfNotExists;

    /// <summary>
    /// Directory version of the helper above. The fallback folder is returned without checking that
    /// it exists.
    /// </summary>
    private string CheckDirectoryExistsAndReturnDefaultIfNotExists(string dirToCheck, string nameToReturnIfNotExists)
      => Directory.Exists(dirToCheck) ? dirToCheck : nameToReturnIfNotExists;

    private string DocDir => Path.Combine(StartUpDir, DirName.Documentation);

    private string PremiumDocDir => Path.Combine(StartUpDir, AppInfo.PremiumFolderName, DirName.Documentation);

    private string ProgramApplicationDataDir => Path.Combine(GardazoApplicationDataDir, DirName.ProgramApplicationData);

    #endregion private methods

    #region ctor / publice methoden

    /// <summary>
    /// Only raises the counter. On the next read, Visu3dDirPath and every Visu3D file path built on
    /// it point to the next suffixed folder, for example from the plain name to
    /// DirName.Visu3DWithSuffix plus "1". No folder is created.
    /// </summary>
    public void AdjustVisu3DDirPath()
    {
      _imageCount += 1;
    }

    /// <summary>
    /// Raises the backup counter, so Visu3dBackupDirPath names the next suffixed backup folder.
    /// Nothing is created on disk.
    /// </summary>
    public void AdjustVisu3DBackupDirPath()
    {
      _imageBackupCount += 1;
    }

    /// <summary>
    /// Rebuilt on every read under the local, non-roaming application data folder.
    /// CreateUniqueTempDirPath places each new temp folder below it.
    /// </summary>
    public string ProjectTempPathRoot
    {
      get
      {
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
          AppInfo.GardazoFolderName, DirName.TempBase, AppInfo.ProgramFolderName);
      }
    }

    /// <summary>
    /// Only builds the path string. Creating the folders and switching the paths to it is left to
    /// CreateNewTempDir.
    /// </summary>
    public string CreateUniqueTempDirPath()
    {
      var now = CreateUniqueSubFolderName();
      return Path.Combine(ProjectTempPathRoot, now);
    }

    private static string CreateUniqueSubFolderName()
    {
      // The folder name is a timestamp to the millisecond followed by the process id, so each
      // call gets a folder of its own.
      // Example: 6 May 2024 12:30:45.678 with PID 1234 gives "2405061230456781234".
      var now = DateTime.Now.ToString("yyMMddHHmmssfff");
      var subFolderName = now + Process.GetCurrentProcess().Id;
      return subFolderName;
    }

    /// <summary>
    /// The order is required: the path is logged, then assigned to TempDir and PrjTempDir (which
    /// resets the 3D counters), then both folders are created and TempDir is published in the
    /// AppDomain data.
    /// </summary>
    public void CreateNewTempDir()
    {
      string path = CreateUniqueTempDirPath();
      IAlsavexLogger logger = AlsavexLoggingConfiguration.GetLogger<ProgramPathsController>();
      logger.Info("Temp-Verzeichnis für Berechnung: " + path);

      SetTempPaths(path);

      CreateTempDirs();
    }

    public string StartUpDir { get; private set; }

    /// <summary>
    /// xsd fuer verbraucher.xml
    /// </summary>
    public string VerbraucherDefinitionXsdPath { get; private set; }

    public string LogDirPath => Path.Combine(GardazoApplicationDataDir, DirName.Log);

    /// <summary>
    /// Has a public setter and is not assigned anywhere here, so it stays null until a caller sets
    /// it.
    /// </summary>
    public string LogFilePath { set; get; }

    /// <summary>
    /// Prefers the file in the premium common folder and otherwise returns the standard common
    /// folder path, whether or not that file exists.
    /// </summary>
    public string AnimatedMousePath
    {
      get
      {
        return CheckFileExistsAndReturnDefaultIfNotExists(
            Path.Combine(_premiumProgramDataDir, RS.AnimatedMouseDat),
          Path.Combine(_programDataDir, RS.AnimatedMouseDat));
      }
    }
    
    public string GardazoApplicationDataDir => _gardazoApplicationDataDir;

    public string ProgramUserDir => _programUserDir;

    /// <summary>
    /// Project comparison directory
    /// </summary>
    public string ProjektvergleichDir { get; set; }

    public string AdditionalUserDir => Path.Combine(ProgramUserDir, DirName.Additional);

    public string AutosaveDir => Path.Combine(ProgramUserDir, DirName.Autosave);

    public string DownloadLink => AppInfo.DownloadLink;

    /// <summary>
    /// Looks for the license document in the premium documentation folder first, then falls back to
    /// the standard documentation folder.
    /// </summary>
    public string LizenzPath
    {
      get
      {
        return CheckFileExistsAndReturnDefaultIfNotExists(
          Path.Combine(PremiumDocDir, Resources.RS_LizenzvertragPdf), 
          
          Path.Combine(DocDir, Resources.RS_LizenzvertragPdf));
      }
    }

    public string LicensesPath => Path.Combine(_gardazoApplicationDataDir, DirName.Licenses);

    public string RssFeeds
    {
      get
      {
        return CheckFileExistsAndReturnDefaultIfNotExists(
          Path.Combine(_premiumProgramDataDir, RS.RssFeedsDat),
          Path.Combine(_programDataDir, RS.RssFeedsDat));
      }

    }

    public string RssFeedsWelcomePath => Path.Combine(_programDataDir, RS.RSS_WELCOME_PATH);

    // PLZ-Tabelle
    public string UnitConverterData => Path.Combine(_programDataDir, RS.UnitConverterDataXml);

    public string ZalbeRaRulesFilePath => Path.Combine(_programDataDir, RS.ZalbeRaRulesJson);

    public string EnevFilePath => Path.Combine(_programDataDir, RS.EnevBerechnungXml);

    /// <summary>
    /// Decided by whether the folder exists rather than a file. A premium config folder replaces
    /// the standard one as a whole; it is not merged with it.
    /// </summary>
    public string AlsavexConfigPath
    {
      get
      {
        return CheckDirectoryExistsAndReturnDefaultIfNotExists(
          Path.Combine(_premiumProgramDataDir, DirName.AlsavexXmlConfigFiles),
          Path.Combine(_programDataDir, DirName.AlsavexXmlConfigFiles));
      }
    }

    /// <summary>
    /// The help file under the premium subfolder wins when present, otherwise the standard help
    /// folder path is returned.
    /// </summary>
    public string HelpPath => CheckFileExistsAndReturnDefaultIfNotExists(
      Path.Combine(StartUpDir, AppInfo.PremiumFolderName, DirName.Help, Resources.RS_PvsolChm),
      Path.Combine(StartUpDir, DirName.Help, Resources.RS_PvsolChm));

    public string MeteoDefaultPath => Path.Combine(StartUpDir, DirName.MeteoLocation, AppInfo.MeteoDataFileName);

    public string MeteoSynDirPath => Path.Combine(GardazoApplicationDataDir, DirName.Ms2);

    /// <summary> Pfad bis zum Ordner mit den Datenbankdateien </summary>
    public string DbUserDir { get; private set; }

    /// <summary>
    /// Pfad im alten PVsol Datenbank Format
    /// </summary>
    public string PathToOldPvsolDatabase { get; private set; }

    public string DbConsumptionConfigPath => Path.Combine(_programDataDir, RS.DBConsumptionConfigFile);

    public string DbConsumptionUserPath => Path.Combine(DbUserDir, RS.DBConsumptionConfigFile);

    public string PvsolOfflineDbUserFilePath => Path.Combine(ProgramApplicationDataDir, DirName.OfflineDatabase, DirName.Database, RS.DBConfigFile);

    public string PvsolOfflineDbConfigFilePath => Path.Combine(_programDataDir, RS.DBConfigFile);

    public string MeteoDbPath => Path.Combine(GardazoApplicationDataDir, DirName.Ms2, RS.MeteoDatabaseJson);

    /// <summary>
    /// The only way to replace PathToOldPvsolDatabase after construction. It is reachable only
    /// through the test interface.
    /// </summary>
    string IProgramPathsForTestsOnly.DbUserPath { set { PathToOldPvsolDatabase = value; } }

    /// <summary>
    /// Always the unsuffixed 3D folder name, no matter what the image counter is.
    /// Visu3dDirWithSuffix gives the folder currently in use.
    /// </summary>
    public string Visu3dDirInProjFile => DirName.Visu3D;

    public string Visu3dDirWithSuffix
    {
      get
      {
        // Example: a counter of 2 gives DirName.Visu3DWithSuffix followed by "2", with the number
        // appended as text.
        return (_imageCount == 0 ? DirName.Visu3D : (DirName.Visu3DWithSuffix + _imageCount));
      }
    }

    public string Visu3dBackupDirWithSuffix
    {
      get
      {
        return (_imageBackupCount == 0 ? DirName.Visu3DBackup : (DirName.Visu3DBackupWithSuffix + _imageBackupCount));
      }
    }

    /// <summary>
    /// Both stay null after construction until SetTempPaths runs. Until then, every path built on
    /// them below throws when read, because Path.Combine rejects null.
    /// </summary>
    public string TempDir { get; private set; }
    public string PrjTempDir { get; private set; }

    #region temp dir paths

    public string RoofGraficFileName => Path.Combine(PrjTempDir, RS.RoofGraficFileName);

    public string RoofTempPath => Path.Combine(PrjTempDir, RS.RoofTempPathFileName);

    public string EconomyZipPath => Path.Combine(PrjTempDir, RS.EconomyZip);

    /// <summary>
    /// Die Datenbank-Datei gezippt für die Übergabe der Datenbank bei der Visu
    /// </summary>
    public string DbXmlZipPath => Path.Combine(PrjTempDir, RS.DBFileXmlZip);

    public string DbJsonZipPath => Path.Combine(PrjTempDir, RS.DBFileJsonZip);

    public string ReportModelDataJsonPath => Path.Combine(PrjTempDir, RS.ReportModelDataJsonFileName);

    public string FurtherPicturesJsonPath => Path.Combine(PrjTempDir, RS.FurtherPicturesJsonFileName);

    /// <summary>
    /// DAS IST KEIN Temp-PFAD, sondern ein directory lokal im Projekt. 
    /// Er muss aber vor Projektänderungen geschützt werden (ReadOnly-Dateien). 
    /// Der Code nutzt den Temp-Mechanismus, um die ReadOnly-Eigenschaften aufzuheben und die Dateien bei Projektänderungen 
    /// auch wieder ReadOnly zu machen
    /// </summary>
    public string PhotoplanDir => Path.Combine(PrjTempDir, RS.PhotoPlanDirName);

    #endregion temp dir paths

    #region project dir path

    public string OffGridXmlPath => Path.Combine(PrjTempDir, RS.OffGridXmlData);

    public string Verbrauch => Path.Combine(PrjTempDir, RS.Consumption);

    /// <summary> Stunden Simulation </summary>
    public string SimResultsHourlyPath => Path.Combine(PrjTempDir, RS.SimResultFileHourlyDat);

    public string SimResultsXmlPath => Path.Combine(PrjTempDir, RS.SimulationHourly);

    public string RoofPath => Path.Combine(PrjTempDir, RS.PhotovoltaikGridOrRoot);

    public string TariffPath => Path.Combine(PrjTempDir, RS.TarifXml);

    /// <summary>
    /// random path for screenshot creation in case of ErsFa
    /// </summary>
    public string TempImagePath => Path.Combine(PrjTempDir, Guid.NewGuid().ToString());

    public string ProjectXmlFilePath => Path.Combine(PrjTempDir, RS.ProjectXmlFileName);

    #endregion project dir path

    public string Visu3DMapExtractCopyPng => Path.Combine(PrjTempDir, RS.MapExtractCopyPng);


    /// <summary>
    /// Follows the current image counter, so its value changes after AdjustVisu3DDirPath even
    /// though PrjTempDir stays the same.
    /// </summary>
    public string Visu3dDirPath => Path.Combine(PrjTempDir, Visu3dDirWithSuffix);

    #region project temp dir path

    public string ProjectImageFilePath => Path.Combine(PrjTempDir, RS.ProjImage);
    
    /// <summary>
    /// All the Visu3D file paths from here on are combined with Visu3dDirPath on every read, so
    /// they follow both the temp folder and the suffix counter.
    /// </summary>
    public string ProjScreenShot3DPath => Path.Combine(Visu3dDirPath, ProgramPathes.Visu3D.ProjScreenShot3D);

    public string Visu3DModul_VerschaltungPath => Path.Combine(Visu3dDirPath, ProgramPathes.Visu3D.Visu3DModulVerschaltung);

    public string Visu3DImportModulflaechen => Path.Combine(Visu3dDirPath, ProgramPathes.Visu3D.Visu3DModulflaechenImport);

    public string Visu3DProjDatenPath => Path.Combine(Visu3dDirPath, ProgramPathes.Visu3D.Visu3DProjDaten);

    public string Visu3DKabelPath => Path.Combine(Visu3dDirPath, ProgramPathes.Visu3D.Visu3DKabel);

    public string Visu3DGeometrischeDatenPath => Path.Combine(Visu3dDirPath, ProgramPathes.Visu3D.Visu3DGeometrischeDaten);

    public string Visu3DModulList => Path.Combine(Visu3dDirPath, ProgramPathes.Visu3D.ModulList);

    public string Visu3DMoSysPath => Path.Combine(Visu3dDirPath, ProgramPathes.Visu3D.Visu3DMoSys);

    public string Visu3DTempModulPath => Path.Combine(Visu3dDirPath, ProgramPathes.Visu3D.TempModul3D);

    public string Visu3DTempHorizonDataPath => Path.Combine(Visu3dDirPath, ProgramPathes.Visu3D.TempHorizon3DDat);

    public string Visu3DBasicHorizonDataPath => Path.Combine(Visu3dDirPath, ProgramPathes.Visu3D.BasicHorizon3DData);

    public string Visu3DTempHorzScrShotPath => Path.Combine(Visu3dDirPath, ProgramPathes.Visu3D.TempHorzScrShot3D);

    /// <summary>
    /// path for 3DVisu binary complete shade grade direct files
    /// </summary>
    public string Visu3DAbschGradeDirPath => Path.Combine(Visu3dDirPath, ProgramPathes.Visu3D.AbschGradeDir);

    /// <summary>
    /// path for 3DVisu binary complete shade grade diffuse files
    /// </summary>
    public string Visu3DAbschGradeDiffPath => Path.Combine(Visu3dDirPath, ProgramPathes.Visu3D.AbschGradeDiff);

    /// <summary>
    /// path for 3DVisu binary complete shade grade horizonatal diffuse files
    /// </summary>
    public string Visu3DAbschGradeDiffCompletePath => Path.Combine(Visu3dDirPath, ProgramPathes.Visu3D.AbschGradeDiffComplete);

    /// <summary>
    /// path for 3DVisu binary additional image on main plan
    /// </summary>
    public string Visu3DUebersichtsplanFilePath => Path.Combine(Visu3dDirPath, ProgramPathes.Visu3D.Uebersichtsplan);

    #endregion project temp dir path
    #region log sub dir

    /// <summary>
    /// Lies under TempDir, not PrjTempDir, so backups sit in the sibling folder ending in "1"
    /// rather than in the project temp folder.
    /// </summary>
    public string Visu3dBackupDirPath => Path.Combine(TempDir, Visu3dBackupDirWithSuffix);

    #endregion log sub dir

    /// <summary>
    /// Reads TempDir through ProgramManagement.Paths, not through this object's own property. The
    /// result is the same only when that reference is this instance.
    /// </summary>
    public string CircuitDiagramSvgFilePath => Path.Combine(ProgramManagement.Paths.TempDir, RS.CircuitDiagramSvgFile);

    public string CircuitDiagramPdfFilePath => Path.Combine(ProgramManagement.Paths.TempDir, RS.CircuitDiagramPdfFile);

    public string CircuitDiagramCablePdfFilePath => Path.Combine(ProgramManagement.Paths.TempDir, RS.CircuitDiagramCablePdfFile);

    public string CefSharpLogFilePath => Path.Combine(ProgramManagement.Paths.TempDir, RS.CefSharpLogFile);

    /// <summary>
    /// Tries the premium image folder first and returns the standard image folder path otherwise.
    /// The image getters below use it, except the two that combine with _imageAutoDir directly.
    /// </summary>
    private string GetImagePath(string v)
    {
      return CheckFileExistsAndReturnDefaultIfNotExists(
        Path.Combine(_imageFixedDir, v), 
        Path.Combine(_imageAutoDir, v));
    }

    public string ImageBackPath => GetImagePath(RS.ImgBackPath);

    public string ImageBatterieInvConfigPath => GetImagePath(RS.ImgBatterieInvConfigPath);

    public string ImageBatterieSystem => GetImagePath(RS.ImgBatterieSystem);

    public string ImageBatterie => GetImagePath(RS.ImgBatteriePath);

    public string ImageElektroAuto => GetImagePath(RS.ImgElektroautoPath);

    public string ImageCablePath => GetImagePath(RS.ImgCablePath);

    public string ImagePlanPath => GetImagePath(RS.ImgPlanPath);

    public string ImageCompanyPath => GetImagePath(RS.ImgCompanyPath);

    public string ImageCompanyTopPath => GetImagePath(RS.ImgCompanyTop);

    public string ImageEconomyPath => GetImagePath(RS.ImgEconomyPath);

    public string ImageFehlerPath => GetImagePath(RS.ImgFehlerPath);

    public string ImageHeaderPath => GetImagePath(RS.ImgHeaderPath);

    public string ImageInfoPath => GetImagePath(RS.ImgInfoPath);

    public string ImageKeineSimulationPath => GetImagePath(RS.ImgKeineSimulationPath);

    public string ImageModulPath => GetImagePath(RS.ImgModulPath);

    public string Image3DVisuPath => GetImagePath(RS.Img3DVisu);

    public string ImageModulVerschaltungPath => GetImagePath(RS.ImgModulVerschaltung);

    public string ImageNextPath => GetImagePath(RS.ImgNextPath);

    public string ImagePfeilAufPath => GetImagePath(RS.ImgArrUp);

    public string ImagePfeilZuPath => GetImagePath(RS.ImgArrDown);

    public string ImageProjectSelection => GetImagePath(RS.ImgProjectSelection);

    public string ImageProjectdataPath => GetImagePath(RS.ImgProjectdataPath);

    public string ImagePVVolleinspeisungPath => GetImagePath(RS.ImgPVVolleinspeisungPath);

    public string ImagePVUeberschussPath => GetImagePath(RS.ImgPVUeberschussPath);

    public string ImagePVBatteriePath => GetImagePath(RS.ImgPVBatteriePath);

    public string ImagePVElektroAutoPath => GetImagePath(RS.ImgPVElektroAutoPath);

    public string ImagePVElektroAutoBatteriePath => GetImagePath(RS.ImgPVElektroAutoBatteriePath);

    public string ImagePVNetzautarkPath => GetImagePath(RS.ImgPVNetzautarkPath);

    public string ImagePVNetzautarkBackUpPath => GetImagePath(RS.ImgPVNetzautarkBackUpPath);

    public string ImageEnergyFlowGridOnly => GetImagePath(RS.ImgEnergyFlowGridOnly);

    public string ImageEnergyFlowWithConsumption => GetImagePath(RS.ImgEnergyFlowWithConsumption);

    public string ImageEnergyFlowWithBattery => GetImagePath(RS.ImgEnergyFlowWithBattery);

    public string ImageEnergyFlowWithBatteryDC => GetImagePath(RS.ImgEnergyFlowWithBatteryDC);

    public string ImageEnergyFlowWithCar => GetImagePath(RS.ImgEnergyFlowWithCar);

    public string ImageEnergyFlowWithBatteryAndCar => GetImagePath(RS.ImgEnergyFlowWithBatteryAndCar);

    public string ImageEnergyFlowWithBatteryDCAndCar => GetImagePath(RS.ImgEnergyFlowWithBatteryDCAndCar);

    public string ImageEnergyFlowWithThermal => GetImagePath(RS.ImgEnergyFlowWithThermal);

    public string ImageEnergyFlowWithHeatpump => GetImagePath(RS.ImgEnergyFlowWithHeatpump);

    public string ImageEnergyFlowOffgridWithGenerator => GetImagePath(RS.ImgEnergyFlowOffgridWithGenerator);

    public string ImageEnergyFlowOffgridWithoutGenerator => GetImagePath(RS.ImgEnergyFlowOffgridWithoutGenerator);

    public string ImageTracking1AxisEastWest => GetImagePath(RS.ImgTracking1AxisEastWest);

    public string ImageTracking1AxisNorthSouth => GetImagePath(RS.ImgTracking1AxisNorthSouth);

    public string ImageTracking1AxisVertical => GetImagePath(RS.ImgTracking1AxisVertical);

    public string ImageTracking2Axis => GetImagePath(RS.ImgTracking2Axis);

    public string ImageResultsPath
    {
      get { return GetImagePath(RS.ImgResultsPath); }
    }

    public string ImageSimulationPath => GetImagePath(RS.ImgSimulationPath);

    public string ImageSplashPath => GetImagePath(RS.ImgSplashPath);

    public string ImageRegistrationPath => GetImagePath(RS.ImgRegistrationPath);

    /// <summary>
    /// Skips GetImagePath, so no premium image can replace this one; it always comes from the
    /// standard image folder.
    /// </summary>
    public string ImageTitelbildPath => Path.Combine(_imageAutoDir, RS.ImgTitelbildPath);

    public string ImageVerbrauchPath => GetImagePath(RS.ImgVerbrauchPath);

    public string ImageThermiePath => GetImagePath(RS.ImgThermiePath);

    public string ImageWarnungPath => GetImagePath(RS.ImgWarnungPath);

    public string ImageLeftWelcomePagePath => GetImagePath(RS.ImgLeftWelcomepagePath);

    public string ImageWelcomePath => GetImagePath(RS.ImgWelcomePath);

    public string ImageZusatzgeneratorPath => GetImagePath(RS.ImgZusatzgeneratorPath);

    public string ImageFavoritenPath => GetImagePath(RS.ImgFavoritenPath);

    /// <summary>
    /// A folder path taken directly from the standard image folder, with no premium lookup.
    /// </summary>
    public string ImagesPhotoplanDir => Path.Combine(_imageAutoDir, RS.ImgPhotoplanDir);

    public string ImageBifacialViewFactor => GetImagePath(RS.ImgBifacialViewFactor);

    public string ImageBifacialVertical => GetImagePath(RS.ImgBifacialVertical);

    public string ImageBlueMarker => GetImagePath(RS.ImgBlueMarker);

    #region common dir

    /// <summary>
    /// Pfad zur Standard PVsol.ini Datei
    /// </summary>
    public string IniDefaultPath => Path.Combine(_programDataDir, _iniDefaultName);

    /// <summary>
    /// Pfad zur PVsol.ini Datei im Benutzerverzeichnis
    /// </summary>
    public string IniPath { get; private set; }

    /// <summary>
    /// Set in the constructor to the ini folder below ProgramUserDir, and moved below TempDir by
    /// SetTestValues. The ini file paths below follow it.
    /// </summary>
    public string IniFolderPath { get; private set; }

    public string IniFolderName => DirName.IniFolder;

    /// <summary>
    /// Pfad zur Stücklisten msvc1006.ini Datei
    /// </summary>
    public string StuecklistenIniFilePath => Path.Combine(IniFolderPath, RS.StuecklistenIniFile);

    /// <summary>
    /// Pfad zur IniDbUserIds.ini
    /// </summary>
    public string IniDbUserIdsFilePath => Path.Combine(IniFolderPath, RS.IniDbUserIdsFile);

    /// <summary>
    /// Pfad zur IniSecurityDeviceTemplate.csv
    /// </summary>
    public string IniSecurityDeviceTemplateFilePath => Path.Combine(IniFolderPath, RS.IniSecurityDeviceTemplateFile);

    /// <summary>
    /// Pfad zur IniReportTemplate.json
    /// </summary>
    public string IniReportTemplateFilePath => Path.Combine(IniFolderPath, RS.IniReportTemplateFile);

    /// <summary>
    /// Pfad zur Installation2.ini Datei zur Verwendung nach einem Automatischen Backup
    /// </summary>
    public string InstallationIniPath => Path.Combine(_personal, AppInfo.GardazoFolderName, _installationIniName);

    /// <summary>
    /// Built directly on the startup folder, with no premium lookup.
    /// </summary>
    public string RequiredFilesFilePath => Path.Combine(StartUpDir, RS.RequiredFilesXml);

    /// <summary>
    /// Pfad zur RequiredFiles.xml Datei beim Installer (nur auf AddOnCD)
    /// </summary>
    public string RequiredFilesProgramDataFilePath =>
        Path.Combine(StartUpDir, RS.RequiredFilesProgramDataXml);

    #endregion common dir

    #region video help

    /// <summary>
    /// Lies under the common application data folder, while PhotoPlanVideoPath below points to the
    /// documentation folder under the startup folder.
    /// </summary>
    public string PhotoplanHelpDir => Path.Combine(GardazoApplicationDataDir, RS.PhotoplanHelpDirName);

    public string PhotoplanHelpVideoPath => Path.Combine(PhotoplanHelpDir, Resources.RS_VideoAuswahl);

    public string PhotoPlanVideoPath => Path.Combine(DocDir, Resources.RS_VideoAuswahl);

    #endregion video help

    #region user project dir

    public string PhotoPlanExampleImagesDir => Path.Combine(_personal, RS.ExampleImages);

    /// <summary>
    /// Precedence: first the test override folder if it exists, then the folder from the ini
    /// setting if it exists, and otherwise the projects folder under ProgramUserDir. The default
    /// folder is returned without checking that it exists.
    /// </summary>
    public string UserProjectsDir
    {
      get
      {
        // In normal use the field is null, and Directory.Exists returns false for null, so this
        // branch is taken only after SetTestValues.
        if (Directory.Exists(_useTemporaryProjectPathForSaveCalculationOnly))
        {
          return _useTemporaryProjectPathForSaveCalculationOnly;
        }

        // The ini value is read again on every call, so a changed setting takes effect at the next
        // read.
        var projectsPathFromINI = ProgramManagement.Ini.UserProjectsPath;
        return Directory.Exists(projectsPathFromINI) ? projectsPathFromINI : Path.Combine(ProgramUserDir, DirName.Projects);
      }
    }

    /// <summary>
    /// Unlike the file-based fallbacks, the choice here depends only on the AppInfo.IsPremium flag,
    /// not on whether the folder exists.
    /// </summary>
    public string ExampleProjectsDir => AppInfo.IsPremium
        ? Path.Combine(StartUpDir, AppInfo.PremiumFolderName, DirName.Examples)
        : Path.Combine(StartUpDir, DirName.Examples);

    #endregion user project dir

  #region settings file and project file names

  /// <summary>
  /// The roaming application data folder; the user's temp folders lie below it.
  /// </summary>
  public string ApplicationDataFolderPath => Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

  /// <summary>
  /// Root element of the settings file (the 3D view keeps its Visu3D element below it).
  /// </summary>
  public string IniRoot => "PVSOL_INI";

  /// <summary>
  /// Settings file of a standard version, taken over when a premium version finds no own one.
  /// </summary>
  public string IniNameStandardPremiumMigration => "vesini.xml";

  /// <summary>
  /// Program folder of an earlier version: {0} documents root, {1} version (as ProgramFolderName).
  /// </summary>
  public string ProgramNameGeneric => "{0}\\{1}";

  /// <summary>
  /// The leading space separates the suffix from the program name it is appended to.
  /// </summary>
  public string ProgramSuffixPremium => " Premium";

  public string ProgramSuffixStandard => string.Empty;

  public string ProjectsFolderName => DirName.Projects;

  /// <summary>
  /// The folder that stands in for PrjTempDir for files written beside the project's temp folder.
  /// </summary>
  public string ProjectFileTempDirReplacement => TempDir;

  /// <summary>
  /// Lower case, compared with lower-cased file names.
  /// </summary>
  public string DesktopIni => "desktop.ini";

  /// <summary>
  /// Format patterns with one {0} placeholder. For example, string.Format with 2 gives
  /// "PlanBemassung2.png".
  /// </summary>
  public string PlanImagePatternBemassung => "PlanBemassung{0}.png";

  public string PlanImagePatternStrang => "PlanStrang{0}.png";

  public string Visu3DKabelplanImagePattern => "Visu3DKabelplan{0}.png";

  /// <summary>
  /// Created once with this object and exposed without a setter, so every caller shares the same
  /// instance.
  /// </summary>
  public Visu3DFileNames Visu3D { get; } = new Visu3DFileNames();

  #endregion settings file and project file names
    #endregion new from PreResultFactoryT
  }
}
