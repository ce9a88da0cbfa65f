/*
 * Loads and saves the program's user settings as XML, spread over many section objects that each
 * read from and write to one shared root element. Setup runs in two steps: the constructor resets
 * and configures the object mappings and builds default sections in Init, and Load must be called
 * afterwards to fill them from disk. Load first reads usage statistics from the
 * installation-folder ini and the database user ids. It then reads every other section from the
 * first source found: the user ini, a legacy ini from an older program version, or the default
 * ini. Save writes every section except usage statistics to the user ini, carrying over a Visu3D
 * block from the existing file. Usage statistics go to the installation ini, which Save skips when
 * that file is locked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using AutoMapper;
using QuareTix.Common;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
using QuareTix.PV.Main.Units;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Main.ProgramManagement.Internal.Ini.Report;
using BravoMex.PV.Main.ProgramManagement;
using Resources = BravoMex.Infrastructure.Resources;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    internal class IniSettingsController : IIniSettings, IIniSettingsForTestsOnly
    {
        /// <summary>
        /// Created on first use and then shared by every instance, because the field is static.
        /// </summary>
        private static IAlsavexLogger _logger;

        private static IAlsavexLogger Logger
        {
            get { return _logger ?? (_logger = AlsavexLoggingConfiguration.GetLogger<IniSettingsController>()); }
        }

        /// <summary>
        /// Each section field is replaced with a fresh default object by Init, so a second Init
        /// discards everything loaded before.
        /// </summary>
        private ProgramGuiConfig _guiProperties;
        private Benutzerdaten _userData;
        private UsageStatistics _usageStatistics;
        private Verschaltung _verschaltung;
        private StuecklisteIni _stueckliste;
        private DbConfig _db;
        private ReportSettings _report;
        private ResultsVerwaltung _results;
        private SchaltplanConfig _schaltplan;
        private LadestrategieConfig _ladestrategie;
        private MeteoConfig _meteo;
        private NetzConfig _acNetz;
        private PrioConfig _prio;
        private Internet_Update _update;
        private PVVerlusteKonfig _verlustePV;
        private PvModuleDegradationConfig _pvModuleDegradation;
        private WirkungsgradBatterie _wirkungsgrad;
        
        private BatterieschonbetriebConfig _batterieschonbetrieb;

        private AutoSaveSettings _autosave;
        private ExportConfig _export;
        private ProjectTypeOnProgramStart _projectTypeOnProgramStart;
        private DefaultSecurityDevices _defaultSecurityDevices;

        /// <summary>
        /// Read from the Misc element by LoadMisc, but SaveMisc writes UnitSystems.CurrentSystemId
        /// rather than this field.
        /// </summary>
        private Guid _userUnitSystem;
        private string _userProjectsPath;
        private string _languageTag;
        private string _lastUsedVersion;

        private RecentProjects _recentProjects;

        public Guid UserUnitSystem
        {
            get { return _userUnitSystem; }
            set { _userUnitSystem = value; }
        }

        public string UserProjectsPath
        {
            get { return _userProjectsPath; }
            set { _userProjectsPath = value; }
        }

        public string LanguageTag
        {
            get { return _languageTag; }
            set { _languageTag = value; }
        }

        /// <summary>
        /// Created once with the instance and never replaced by Init; neither Load nor Save reads
        /// or writes it.
        /// </summary>
        public IPhotoplanConfig Photoplan { get; } = new PhotoplanConfig();

        public string LastUsedVersion
        {
            get { return _lastUsedVersion; }
            set { _lastUsedVersion = value; }
        }

        public IDbConfig Db
        {
            get { return _db; }
        }

        public IGuiProperties GuiProperties
        {
            get { return _guiProperties; }
        }

        public IRecentProjects RecentProjects
        {
            get { return _recentProjects; } 
        }

        public IUserData UserData
        {
            get { return _userData; }
        }

        public IUsageStatastics UsageStatistics
        {
            get { return _usageStatistics; }
        }

        public IVerschaltung Verschaltung
        {
            get { return _verschaltung; }
        }

        public IStueckliste Stueckliste
        {
            get { return _stueckliste; }
        }

        public IReportConfig Report
        {
            get { return _report; }
        }

        public IResultsConfig Results
        {
            get { return _results; }
        }

        public ISchaltplanConfig Schaltplan
        {
            get { return _schaltplan; }
        }

        public ILadestrategieConfig Ladestrategie
        {
            get { return _ladestrategie; }
        }

        public IAcNetzConfig AcNetz
        {
            get { return _acNetz; }
        }

        public IVerlustePVConfig VerlustePV
        {
            get { return _verlustePV; }
        }

        public IPvModuleDegradation PvModuleDegradation
        {
            get { return _pvModuleDegradation; }
        }

        public IMeteoConfig Meteo
        {
            get { return _meteo; }
        }

        public IPrioConfig Prio
        {
            get { return _prio; }
        }

        public IWirkungsgradConfig Wirkungsgrad
        {
            get { return _wirkungsgrad; }
        }

        public IUpdateConfig Update
        {
            get { return _update; }
        }

        public IAutosaveConfig Autosave
        {
            get { return _autosave; }
        }

        public IBatterieschonbetriebConfig Batterieschonbetrieb
        {
            get { return _batterieschonbetrieb; }
        }

        public IExportConfig Export
        {
            get { return _export; }
        }

        public IProjectTypeOnProgramStart ProjectTypeOnProgramStart
        {
            get { return _projectTypeOnProgramStart; }
        }

        public IDefaultSecurityDevices DefaultSecurityDevices
        {
            get { return _defaultSecurityDevices; }
        }

        private bool _isFormerDbFilesImported;
        /// <summary>
        /// Maps a chart curve key to its last chosen colour; Init seeds three defaults, and a
        /// Charts element in the ini replaces them all.
        /// </summary>
        private Dictionary<string, Color> _lastSelectedChartCurves;

        public bool FormerDbFilesImported
        {
            get { return _isFormerDbFilesImported; }
            set { _isFormerDbFilesImported = value; }
        }

        public Dictionary<string, Color> LastSelectedChartCurves
        {
            get { return _lastSelectedChartCurves; }
            private set { _lastSelectedChartCurves = value; }
        }

        /// <summary>
        /// When true, Save returns at once; SaveForTests clears it only for the duration of its own
        /// call.
        /// </summary>
        private bool _skipSaveForTests = false;

        /// <summary> Falls die Ini<see cref="Save"/> aus Tests gestartet werden, soll die Ini nicht überschrieben werden, da sonst echte Ini-Einstellungen überschrieben werden. </summary>
        public bool SkipSaveForTests
        {
            internal set { _skipSaveForTests = value; }
            get { return _skipSaveForTests; }
        }

        /// <summary>
        /// The mapping configuration is global, so it is reset before the project mappings are
        /// registered again; calling Configure on an already configured mapper without the reset
        /// would register the maps twice.
        /// </summary>
        public IniSettingsController()
        {
            Mapper.Reset();
            Mapping.PVSOLprojektMapping.Configure();

            // Only defaults are set up here; nothing is read from disk until Load is called.
            Init();
        }

        private string IniDefaultPath
        {
            get { return ProgramManagement.Paths.IniDefaultPath; }
        }

        private string IniPath
        {
            get { return ProgramManagement.Paths.IniPath; }
        }

        private string _installationIniPath
        {
            get { return ProgramManagement.Paths.InstallationIniPath; }
        }

        // A-Teil zu Konstruktor
        private void Init()
        {
            // Every value set in Init acts as the fallback for attributes or elements that the
            // loaded ini lacks, because the Load methods pass the current value as the default to
            // ReadAttribute.
            FormerDbFilesImported = false;

            LastUsedVersion = string.Empty;

            _db = new DbConfig(ProgramManagement.Paths.IniDbUserIdsFilePath);

            UserProjectsPath = string.Empty;

            _verschaltung = new Verschaltung();
            _stueckliste = new StuecklisteIni();
            LanguageTag = string.Empty;
            _recentProjects = new RecentProjects();
            _guiProperties = new ProgramGuiConfig();
            _userData = new Benutzerdaten();
            _update = new Internet_Update();
            _usageStatistics = new UsageStatistics();
            _schaltplan = new SchaltplanConfig(ProgramManagement.Paths.IniSecurityDeviceTemplateFilePath);
            _results = new ResultsVerwaltung();
            _meteo = new MeteoConfig();
            _acNetz = new NetzConfig();
            _report = new ReportSettings();
            _wirkungsgrad = new WirkungsgradBatterie();
            _ladestrategie = new LadestrategieConfig();
            _verlustePV = new PVVerlusteKonfig();
            _pvModuleDegradation = new PvModuleDegradationConfig();
            _batterieschonbetrieb = new BatterieschonbetriebConfig();
            _prio = new PrioConfig();
            _export = new ExportConfig();
            _projectTypeOnProgramStart = new ProjectTypeOnProgramStart();
            _autosave = new AutoSaveSettings();
            LastSelectedChartCurves = new Dictionary<string, Color>
                                          {
                                              {ChartCurveKeys.Einspeisevergütung, Color.FromArgb(-14336)},
                                              {ChartCurveKeys.FesteRate, Color.FromArgb(-10773547)},
                                               {ChartCurveKeys.Kreditrate, Color.DarkGray},
                                          };
            _defaultSecurityDevices = new DefaultSecurityDevices();

            // GetDirectoryName returns null or empty for a root or bare file name, and creating
            // such a path would throw, so the check skips it.
            string dirPath = Path.GetDirectoryName(IniPath);
            if (!string.IsNullOrEmpty(dirPath) && !Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }

            // Created here so that the later Save has a folder to write into, even on a first
            // start with no ini.
            if (!Directory.Exists(ProgramManagement.Paths.IniFolderPath))
            {
                Directory.CreateDirectory(ProgramManagement.Paths.IniFolderPath);
            }
        }

        // B-Teil zu Konstruktor
        internal void Load()
        {
            // Usage statistics live only in the installation-folder ini and are read from there
            // whatever user ini is found below.
            if (File.Exists(_installationIniPath))
            {
                LoadUsageStatistics(_installationIniPath);
            }
            _db.LoadDbUser();

            // 1. Benutzerordner und lokaler Installationsordner (z.B. Programme x86, dev
            if (File.Exists(IniPath))
            {
                // false marks a current-format file, which the autosave and default security
                // device sections treat differently from a legacy file.
                LoadAllExceptUsageStatistics(IniPath, false);

                // An empty version means the ini never stored one, which is handled like a first
                // start.
                if (string.IsNullOrEmpty(LastUsedVersion))
                {
                    GuiProperties.ShowWelcomeWindow = true;
                }
                else
                {
                    // Das Wizard wird nur nach einem Programmupdate angezeigt
                    string[] lastUsedVersionSplit = LastUsedVersion.Split('.');
                    int lastUsedMajor;
                    int lastUsedMinor;
                    int iniMajor;
                    int iniMinor;
                    // The welcome window is shown only if the running major.minor is newer than
                    // the stored one. For example, stored "2023.1" with running major 2024 gives
                    // 2024 > 2023, so it is shown. Stored "2024.2" with running 2024.2 fails both
                    // comparisons, so it is not. A stored value with fewer than two parts, or any
                    // part that does not parse as an int, also leaves the flag as loaded.
                    if (lastUsedVersionSplit.Length >= 2
                        && int.TryParse(lastUsedVersionSplit[0], out lastUsedMajor) 
                        && int.TryParse(lastUsedVersionSplit[1], out lastUsedMinor) 
                        && int.TryParse(ProgramManagement.AppInfo.Major, out iniMajor) 
                        && int.TryParse(ProgramManagement.AppInfo.Minor, out iniMinor)
                        && (iniMajor > lastUsedMajor || iniMajor == lastUsedMajor && iniMinor > lastUsedMinor))
                    {
                        GuiProperties.ShowWelcomeWindow = true;
                    }
                }
            }
            else
            {
                // 3. VESINI 1.0
                string inivespv10;
                string defaultProjectsPath;
                // Returns an empty string when no legacy ini exists or the search throws;
                // defaultProjectsPath is then the projects folder beside the legacy file.
                inivespv10 = GetIniPathOfPVSOLVersion_1_0(out defaultProjectsPath);

                if (!string.IsNullOrEmpty(inivespv10))
                {
                    LoadAllExceptUsageStatistics(inivespv10, true);

                    // A projects path that still points at the old version's default folder is
                    // moved to the projects folder beside the current ini, while a user-chosen
                    // path is kept as it was.
                    if (UserProjectsPath == defaultProjectsPath)
                    {
                        UserProjectsPath = Path.Combine(Path.GetDirectoryName(IniPath), ProgramManagement.Paths.ProjectsFolderName);
                    }
                }
                else
                {
                    // 5. vesini.xml-Datei, die Installer mitgeliefert hat
                    LoadAllExceptUsageStatistics(IniDefaultPath, false);
                }
                // Reached whether the legacy or the default ini was used, because neither counts
                // as a prior run of this version.
                GuiProperties.ShowWelcomeWindow = true;
            }

            // Set after all loading, so the next Save stores the running version and the next Load
            // compares against it.
            LastUsedVersion = ProgramManagement.AppInfo.Major + "." + ProgramManagement.AppInfo.Minor;
        }

        public void LoadForTests()
        {
            // Init runs first so that values from an earlier load cannot leak into this one.
            Init();
            Load();
        }

        public void SaveForTests()
        {
            // The flag is restored in finally, so an exception from Save still leaves it as the
            // caller had set it.
            var skip = SkipSaveForTests;
            try
            {
                SkipSaveForTests = false;
                Save();
            }
            finally
            {
                SkipSaveForTests = skip;
            }
        }

        private void LoadUsageStatistics(string path)
        {
            try
            {
                // Any read or parse failure is only logged, which leaves the usage statistics at
                // their Init defaults.
                XDocument xdoc = XDocument.Parse(XmlHelper.ReadXML(path));
                XElement xinstall = xdoc.Element(ProgramManagement.Paths.IniRoot);

                this._usageStatistics.Load(xinstall);
            }
            catch (Exception e)
            {
                Logger.Error("load ini file", e);
            }
        }

        private void LoadAllExceptUsageStatistics(string path, bool isFormerVersionIni)
        {
            try
            {
                XDocument xdoc = XDocument.Parse(XmlHelper.ReadXML(path));
                XElement xinstall = xdoc.Element(ProgramManagement.Paths.IniRoot);

                // Each attribute falls back to its current value, so a missing attribute keeps
                // what Init or an earlier load set.
                FormerDbFilesImported = xinstall.ReadAttribute(IniConstants.ATTRIBUTE_FORMER_DB_FILES_IMPORTED, FormerDbFilesImported);
                LastUsedVersion = xinstall.ReadAttribute(IniConstants.ATTRIBUTE_LAST_USED_VERSION, LastUsedVersion);

                this._verschaltung.Load(xinstall);
                this._db.Load(xinstall);
                this._schaltplan.Load(xinstall);
                this._results.Load(xinstall);
                this._report.Load(xinstall);
                this._ladestrategie.Load(xinstall);
                this._wirkungsgrad.Load(xinstall);
                this._verlustePV.Load(xinstall);
                this._pvModuleDegradation.Load(xinstall);
                this._acNetz.Load(xinstall);
                // The element name "Prio" is passed in and must match the name used by Save for
                // the section to round-trip.
                _prio.Load(xinstall, "Prio");
                this._export.Load(xinstall);
                this._projectTypeOnProgramStart.Load(xinstall);
                this._meteo.Load(xinstall);
                this._batterieschonbetrieb.Load(xinstall);
                // The legacy flag reaches only the autosave section here and the default security
                // devices below; every other section reads both formats the same way.
                this._autosave.Load(xinstall, isFormerVersionIni);
                
                // Takes no XML element, so this section reads from its own storage rather than
                // from this ini.
                this._stueckliste.Load();

                this.LoadLanguage(xinstall);
                // Must run after LoadLanguage only by convention; it reads user data, update
                // settings, form properties and the Misc element, in that order.
                this.LoadMisc1(xinstall);
                
                _recentProjects.Load(xinstall);
                // A duplicate Key in the Charts element makes Dictionary.Add throw, which lands in
                // the catch below after earlier sections are already loaded.
                LoadChartCurveProperties(xinstall);
                _defaultSecurityDevices.Load(xinstall, isFormerVersionIni);
            }
            catch (Exception e)
            {
                // Sections loaded before the exception keep their values, and the rest keep their
                // Init defaults.
                Logger.Error("load ini file", e);
                ProgramManagement.ShowErrorWithMantisReporting(Resources.Properties.Resources.RS_EineKonfigurationsdateiVonPVSOLkonnteNnichtGeladenWerden, e);
                // Predefined report templates are added only if the report section ended up with
                // none, so a failed load still leaves a usable template list.
                if(!_report.Templates.Any())
                    ReportPredefinedTemplates.CreateNew().ToList().ForEach(AddTemplateToReportTemplates);
            }
        }

        private void LoadChartCurveProperties(XElement parent)
        {
            var options = parent.Element("Charts");
            if (options != null)
            {
                // Every child element is read, whatever its name, although Save writes them as
                // ChartCurve.
                var lastSelectedChartCurves = options.Elements();
                // Cleared only when a Charts element exists; otherwise the Init defaults stay in
                // place.
                LastSelectedChartCurves.Clear();
                foreach (var lastSelectedChartCurve in lastSelectedChartCurves)
                {
                    var key = lastSelectedChartCurve.ReadAttribute("Key", string.Empty);
                    var color = lastSelectedChartCurve.ReadAttribute("Color", string.Empty);
                    // The colour is stored as a signed ARGB integer, matching ToArgb in
                    // ChartCurveSave; an empty attribute is handed to ToInt as it stands.
                    LastSelectedChartCurves.Add(key, Color.FromArgb(color.ToInt()));
                }
            }
        }

        /// <summary>
        /// Writes one ChartCurve element per dictionary entry, in the dictionary's enumeration
        /// order.
        /// </summary>
        public void ChartCurveSave(XElement parent)
        {
            var chartCurveSettings = new XElement("Charts");
            foreach (var element in LastSelectedChartCurves)
            {
                var chartCurve = new XElement("ChartCurve");
                chartCurve.Add(new XAttribute("Key", element.Key));
                chartCurve.Add(new XAttribute("Color", element.Value.ToArgb()));
                chartCurveSettings.Add(chartCurve);
            }

            parent.Add(chartCurveSettings);
        }

        private void LoadMisc(XElement parent)
        {
            XElement misc = parent.Element("Misc");
            if (misc != null)
            {
                // Each attribute keeps the current value when it is absent from the element.
                UserProjectsPath = misc.ReadAttribute("UserProjectsPath", UserProjectsPath);
                // A Misc element without UserUnitSystem keeps the unit system read so far
                // (Guid.Empty at first, which selects the first unit system).
                UserUnitSystem = misc.ReadAttribute("UserUnitSystem", UserUnitSystem);
            }
        }

        private void SaveMisc(XElement parent)
        {
            XElement ini = new XElement("Misc");
            ini.Add(new XAttribute("UserProjectsPath", UserProjectsPath));
            // The id of the unit system active at save time is written, so a change made elsewhere
            // through UnitSystems is persisted even if UserUnitSystem was never updated.
            ini.Add(new XAttribute("UserUnitSystem", UnitSystems.CurrentSystemId));
            parent.Add(ini);
        }

        private void LoadLanguage(XElement parent)
        {
            XElement language = parent.Element(Language.IniConstants.ROOT);
            if (language != null)
            {
                // Without a language element, or without the tag attribute, the tag stays as it
                // was, which is empty after Init.
                LanguageTag = language.ReadAttribute(Language.IniConstants.ATTRIBUTE_TAG, LanguageTag);
            }
        }

        private void SaveLanguage(XElement parent)
        {
            // Writes the tag even when it is empty, so the element is always present after a save.
            XElement ini = new XElement(Language.IniConstants.ROOT, new XAttribute(Language.IniConstants.ATTRIBUTE_TAG, LanguageTag));
            parent.Add(ini);
        }

        private void LoadMisc1(XElement parent)
        {
            // Groups sections whose loads take no format flag; LoadMisc runs last among them.
            _userData.Load(parent);
            _update.Load(parent);
            _guiProperties.LoadFormProperties(parent);
            LoadMisc(parent);
        }

        private string GetIniPathOfPVSOLVersion_1_0(out string defaultProjectsPath)
        {
            // Only this one file name is searched for in each root path; the premium migration
            // name is tried as a second candidate in the same folder.
            string path = ProgramManagement.AppInfo.IniName + "v1_0.xml";
            defaultProjectsPath = string.Empty;

            try
            {
                // Root paths are tried newest version first, so the first match is the most recent
                // older installation.
                foreach (string basePath in GetIniRootPaths())
                {
                    string possibleIniSettingsPath = Path.Combine(basePath, path);
                    if (File.Exists(possibleIniSettingsPath))
                    {
                        // The legacy default projects folder is derived from the folder that held
                        // the found ini, for comparison in Load.
                        defaultProjectsPath = Path.Combine(Path.GetDirectoryName(possibleIniSettingsPath), ProgramManagement.Paths.ProjectsFolderName);
                        return possibleIniSettingsPath;
                    }
                    else
                    {
                        // wenn Premium nach Premium update auf Standard
                        if (ProgramManagement.AppInfo.IsPremium)
                        {
                            possibleIniSettingsPath = Path.Combine(basePath, ProgramManagement.Paths.IniNameStandardPremiumMigration);
                            if (File.Exists(possibleIniSettingsPath))
                            {
                                defaultProjectsPath = Path.Combine(Path.GetDirectoryName(possibleIniSettingsPath), ProgramManagement.Paths.ProjectsFolderName);
                                return possibleIniSettingsPath;
                            }
                        }
                    }
                }
                // No candidate existed in any root path.
                return string.Empty;
            }
            catch (Exception e)
            {
                Logger.Error("GetIniPathOfPVSOLVersion_1_0", e);
                // Any exception, for example from a path operation, is treated the same as finding
                // nothing.
                return string.Empty;
            }
        }

        private static IEnumerable<string> GetIniRootPaths()
        {
            // All candidate roots sit below the user's Documents folder.
            string personalFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // <datapath>
            string dataPath = Path.Combine(personalFolder, ProgramManagement.AppInfo.GardazoFolderName);

            List<string> iniRootPaths = new List<string>();

            int versionMajor;
            // An unparsable major version skips the per-version roots, leaving only the two suffix
            // roots.
            if (!int.TryParse(ProgramManagement.AppInfo.Major, out versionMajor))
            {
                Logger.Error("The program version is invalid");
            }
            else
            {
                // For example, major 2019 adds roots for 2018, 2017 and 2016, and major 3000 is
                // capped to 2021 and adds 2020 down to 2016. Major 2016 or lower adds none, since
                // the loop starts at major minus one.
                if (versionMajor > 2100) versionMajor = 2021; // Falls eine sehr hohe versionsnummer bekannt gemacht wird: Das Programm will nur bis 2021 automaitisch updaten
                for (int version = versionMajor - 1; version >= 2016; version--)
                {
                    // 6. Documents\<datapath>\PVSOL\ini\vesini.xml für aktuelle Version (2016 bis "PV-Programm-Version" - 1)
                    iniRootPaths.Add(Path.Combine(dataPath, string.Format(ProgramManagement.Paths.ProgramNameGeneric, ProgramManagement.AppInfo.DocumentsRootDir, version)));
                }
            }
            // 7. Documents\<datapath>\PVSOL\ini\vesini.xml für Version 2015 bzw. 2016
            iniRootPaths.Add(Path.Combine(dataPath, $"{ProgramManagement.AppInfo.DocumentsRootDir}{ProgramManagement.Paths.ProgramSuffixPremium}"));
            // The premium-suffix root is added before the standard one, so a premium folder wins
            // when both exist.
            iniRootPaths.Add(Path.Combine(dataPath, $"{ProgramManagement.AppInfo.DocumentsRootDir}{ProgramManagement.Paths.ProgramSuffixStandard}"));
            return iniRootPaths;

        }

        /// <summary>
        /// Looks inside the ini subfolder of each older version root, newest first, and returns the
        /// first existing file, or an empty string when none is found.
        /// </summary>
        public static string GetPathOfFileExpectedInOldVersionsIniFolder(string nameOfFileExpectedInOldVersionsIniFolder)
        {
            foreach (string basePath in GetIniRootPaths())
            {
                string possibleIniSettingsPath = Path.Combine(basePath, ProgramManagement.Paths.IniFolderName, nameOfFileExpectedInOldVersionsIniFolder);
                if (File.Exists(possibleIniSettingsPath))
                {
                    return possibleIniSettingsPath;
                }
            }
            return "";
        }
            
        public void Save()
        {
            // Returns before anything is written, including the database user ids.
            if (_skipSaveForTests)
            {
                return;
            }

            // Database user ids go to their own file and are written before the ini, independent
            // of whether the ini save succeeds.
            _db.SaveDbUser();

            // 4. Documents\<datapath>\PVSOL\ini\vesini.xml
            XDocument xdoc = new XDocument(
                new XDeclaration(IniConstants.XML_VERSION, IniConstants.XML_ENCODING, IniConstants.XML_STANDALONE), new XElement(ProgramManagement.Paths.IniRoot));
            XElement xinstall = xdoc.Element(ProgramManagement.Paths.IniRoot);
            // The bool is written with ToString, giving "True" or "False".
            xinstall.Add(new XAttribute(IniConstants.ATTRIBUTE_FORMER_DB_FILES_IMPORTED, FormerDbFilesImported.ToString()));
            xinstall.Add(new XAttribute(IniConstants.ATTRIBUTE_LAST_USED_VERSION, LastUsedVersion));

            // Sections are appended in this order, which sets their order in the file; the load
            // side finds each by element name, so the order differs from Load without harm.
            _guiProperties.SaveFormProperties(xinstall);

            SaveLanguage(xinstall);
            _userData.Save(xinstall);
            _update.Save(xinstall);
            SaveMisc(xinstall);
            _verschaltung.Save(xinstall);

            _db.Save(xinstall);
            _recentProjects.Save(xinstall);
            _schaltplan.Save(xinstall);
            _results.Save(xinstall);
            _report.Save(xinstall);
            _ladestrategie.Save(xinstall);
            _wirkungsgrad.Save(xinstall);
            _verlustePV.Save(xinstall);
            this._pvModuleDegradation.Save(xinstall);
            this._acNetz.Save(xinstall);
            this._meteo.Save(xinstall);
            this._batterieschonbetrieb.Save(xinstall);

            _prio.Save(xinstall, "Prio");
            this._export.Save(xinstall);
            this._projectTypeOnProgramStart.Save(xinstall);

            this._autosave.Save(xinstall);
            this.ChartCurveSave(xinstall);
            this._defaultSecurityDevices.Save(xinstall);
            // Like its load, this save takes no element and writes outside this ini.
            _stueckliste.Save();

            // Read from the ini still on disk, before it is overwritten, because no section object
            // here produces the Visu3D block; without this step the block would be lost on every
            // save.
            XElement visu3DInformation = ReadVisu3dInformation(xinstall);
            if (visu3DInformation != null)
            {
                xinstall.Add(visu3DInformation);
            }

            try
            {
                // The save is retried through Retry.Do with a 100 ms interval and a count of 5;
                // only a failure that escapes it reaches the catch.
                Retry.Do(() => { xdoc.Save(IniPath); }, TimeSpan.FromMilliseconds(100), 5);
            }
            catch (Exception e)
            {
                Logger.Error("save ini file (" + IniPath + ")", e);
                StringBuilder message = new StringBuilder();
                // Detected only by the path containing "dropbox", ignoring case.
                bool isDropbox = IniPath.ToLower().Contains("dropbox");
                bool isOneDrive = false;

                Func<Exception, bool> isOneDriveException = ie =>
                    ie.Message.ToLower().Contains("signal value cannot be sent");

                // The shared-storage case is recognised only when the failure is an
                // AggregateException whose inner exceptions include a message containing "signal
                // value cannot be sent"; any other failure gets the generic could-not-save text.
                if (e is AggregateException aggregateException && aggregateException.InnerExceptions.Any(isOneDriveException))
                {
                    message.AppendLine(Resources.Properties.Resources.RS_IniDateiAufOneDriveGeradeInBenutzung + Environment.NewLine + IniPath).AppendLine();
                    isOneDrive = true;
                }
                else
                {
                    message.AppendFormat(Resources.Properties.Resources.RS_KonnteDateiNichtSpeichern, Path.GetFileName(IniPath)).AppendLine().AppendLine();
                }

                message.AppendLine(Resources.Properties.Resources.RS_Hinweis + ":");
                message.AppendFormat(Resources.Properties.Resources.RS_SieBenoetigenSchreibrechteFuerDasVerzeichnis_, Path.GetDirectoryName(IniPath)).AppendLine().AppendLine();

                if (isDropbox)
                {
                    message.AppendLine(Resources.Properties.Resources.RS_DerPfadVerweistAufEinDropboxVerzeichnisBittePruefenSieObSieZugangZuDiesemVerzeichnisHaben).AppendLine();
                }

                // The restart hint is added only when neither the cloud-folder case nor the
                // dropbox path applies.
                if (!isOneDrive && !isDropbox)
                {
                    message.AppendLine(Resources.Properties.Resources.RS_EinNeustartVonPVSOLKoennteDasProblemBeheben).AppendLine();
                }

                // The error is reported but not rethrown, so Save continues with the installation
                // ini.
                ProgramManagement.ShowErrorWithMantisReporting(message.ToString(), e);
            }

            // A locked installation ini skips only the usage statistics write; the user ini has
            // already been handled.
            if (FileFunctions.IsFileLockedForWriting(_installationIniPath))
            {
                return;
            }

            // 2. <installpath>/vesini.xml
            xdoc = new XDocument(
                new XDeclaration(IniConstants.XML_VERSION, IniConstants.XML_ENCODING, IniConstants.XML_STANDALONE), new XElement(ProgramManagement.Paths.IniRoot));
            xinstall = xdoc.Element(ProgramManagement.Paths.IniRoot);

            // This document holds nothing but the usage statistics, which are never written to the
            // user ini.
            _usageStatistics.Save(xinstall);
            
            try
            {
                xdoc.Save(_installationIniPath);
            }
            catch (Exception e)
            {
                // A failure here is logged and otherwise ignored.
                Logger.Error("load ini file", e);
            }
        }

        private XElement ReadVisu3dInformation(XElement xinstall)
        {
            XElement visu3D = null;

            if (File.Exists(IniPath))
            {
                try
                {
                    XDocument doc = XDocument.Parse(XmlHelper.ReadXML(IniPath));

                    // The block is looked up under a root named "PVSOL_INI" by XPath, independent
                    // of the root name configured in Paths.
                    XElement pvsolini = doc.XPathSelectElement("PVSOL_INI");
                    visu3D = pvsolini != null ? pvsolini.XPathSelectElement("Visu3D") : null;

                    if (visu3D == null)
                    {
                        return null;
                    }

                    try
                    {
                        // Reading the whole fragment through an XmlReader only checks that it is
                        // well-formed XML; the loop body is empty because nothing is extracted.
                        using (XmlReader reader = XmlReader.Create(new StringReader(visu3D.ToString())))
                        {
                            while (reader.Read())
                            {
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // An unreadable block is dropped, so it is not carried into the new file.
                        Logger.Error("the visu 3D informration cannnot be read -> will be deleted", e); // sehr ungewöhnlich
                        visu3D = null;
                    }

                    // The adjuster receives the block, possibly null after the check above,
                    // together with the new root element.
                    Visu3DIniAdjuster handler = new Visu3DIniAdjuster();
                    handler.AdjustForDpiSettings(visu3D, xinstall);
                }
                catch (Exception e)
                {
                    // Any failure in parsing or adjusting leaves visu3D as it was at that point,
                    // which may already hold the found block.
                    Logger.Error("load visu3d information", e);
                }
            }

            // Null when the ini does not exist, has no Visu3D block, or the block failed the
            // well-formedness check.
            return visu3D;
        }

        public void FilterFavorites()
        {
            _db.FilterFavorites();
        }

        public bool DecimalAndThousandSeparatorCharacterAreEqual()
        {
            // The current culture decides; for example, a culture using "." for both decimal and
            // group separator returns true.
            NumberFormatInfo numberFormatInfo = CultureInfo.CurrentCulture.NumberFormat;
            string numberDecimalSeparator = numberFormatInfo.NumberDecimalSeparator;
            string numberGroupSeparator = numberFormatInfo.NumberGroupSeparator;
            return numberDecimalSeparator == numberGroupSeparator;
        }
        
        private void AddTemplateToReportTemplates(ReportDocumentConfig template)
        {
            // Used as the callback that adds each predefined template after a failed load.
            _report.Templates.Add(template);
        }
    }
}
