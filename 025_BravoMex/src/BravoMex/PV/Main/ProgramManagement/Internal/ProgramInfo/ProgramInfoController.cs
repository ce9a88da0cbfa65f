/*
 * Collects fixed program metadata once, at construction. The executable's directory and file name
 * come from the assembly of a type passed in, and the icon from this class's own assembly.
 * Database and file format versions are hard-coded, and version strings are derived from the
 * executable's assembly version. Settings are loaded last, and a Premium id switches three of them
 * to values from a separate config file. Properties such as ProgramFolderName, MutexName and the
 * window title are rebuilt on every read from these stored values.
 */
using System;
using System.IO;
using System.Configuration;
using System.Drawing;
using System.Reflection;
using QuareTix.Common.Forms;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Main.Properties;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.PV.Main.ProgramManagement.Internal.ProgramInfo
{
    internal class ProgramInfoController : IProgramInfo, IProgramInfoForTestsOnly
    {
        #region server
        internal const string DbApiUrlString = "https://db-api-v2.vendor.example";
        #endregion server

        #region Construction and Initialize

        /// <summary>
        /// The type only selects an assembly, so any type compiled into the executable yields its
        /// location and version.
        /// </summary>
        public ProgramInfoController(Type typeImplementedInExeAssembly)
        {
            var assemblyLocal = Assembly.GetAssembly(typeImplementedInExeAssembly);
            string sFilename = assemblyLocal.Location;
            var tmpFile = new FileInfo(sFilename);
            // DirectoryName is null for a root path; failing here keeps startupDir set, and the
            // Premium config path built from it depends on that.
            startupDir = tmpFile.DirectoryName ?? throw new InvalidOperationException("Error while get Directory from main.exe");
            exeName = tmpFile.Name;
            // The icon is taken from the assembly holding this class, which need not be the one
            // passed in.
            var sFilename2 = Assembly.GetAssembly(typeof(ProgramInfoController)).Location;
            applicationIcon = Icon.ExtractAssociatedIcon(sFilename2);
            // Settings must come after startupDir is set, because a Premium id builds its config
            // path from StartupDir.
            InitializeVersions();
            InitializeProgramVersion(assemblyLocal.GetName().Version);
            InitializeSettings();
            GuiConfig.Instance.ApplicationIcon = ApplicationIcon;
        }

        private void InitializeVersions()
        {
            DbVersion = 5.1;
            DbVersionConsumption = 1;

            // Each assignment overwrites the one before, so FileVersion ends this method at 20.0.
            FileVersion = 7.0;

            FileVersion = 8.0;

            FileVersion = 9.0;

            FileVersion = 10.0;

            FileVersion = 11.0;

            FileVersion = 12.0;

            FileVersion = 13.0;

            FileVersion = 14.0;

            FileVersion = 15.0;

            FileVersion = 16.0;

            FileVersion = 17.0;

            FileVersion = 18.0;

            FileVersion = 19.0;

            FileVersion = 20.0;
        }

        private void InitializeProgramVersion(Version version)
        {
            ProgrammVersion = version.ToString();
            Minor = version.Minor.ToString();
            Major = version.Major.ToString();
            VersionsnummerRelease = string.Format("{0}.{1}", version.Major, version.Minor);
        }

        private void InitializeSettings()
        {
            DocumentsRootDir = Settings.Default.DocumentsRootDir;
            IniName = Settings.Default.IniName;
            InstallationIniName = Settings.Default.InstallationIniName;
            CompanyName = Settings.Default.Company;
            ProductName = Settings.Default.ProductName;
            MeteoDataFileName = Settings.Default.MeteoData;
            CompanyInfo = new CompanyInformation
            {
                Address1 = Settings.Default.Address1,
                Address2 = Settings.Default.Address2,
                Address3 = Settings.Default.Address3,
                Internet = Settings.Default.Internet,
                Email = Settings.Default.Email,
                Company = Settings.Default.Company,
                Fax = Settings.Default.Fax,
                Phone = Settings.Default.Phone
            };
            CopyRightInSplashVisible = Settings.Default.CopyRightInSplashVisible;
            CompanyLogoVisible = Settings.Default.CompanyLogoVisible;
            SplashStartY = Settings.Default.SplashStartY;
            // On the first call ProgrammId is null and comes from settings; a later call keeps an
            // id already set through the test setter.
            ProgrammId = ProgrammId ?? Settings.Default.ProgrammID;
            ProgrammServerUpdateName = Settings.Default.ProgrammServerUpdateName;
            // IsPremium calls Contains on ProgrammId, so a null id from settings throws here.
            if (IsPremium)
            {
                // Resolves to StartupDir\Premium\main.exe.config.
                var pathPremium = Path.Combine(StartupDir, PremiumFolderName, "main.exe.config");
                var exeConfigurationFileMap = new ExeConfigurationFileMap()
                {
                    ExeConfigFilename = pathPremium
                };
                var configuration = ConfigurationManager.OpenMappedExeConfiguration(exeConfigurationFileMap, ConfigurationUserLevel.None);
                var clientSettingsSection = (ClientSettingsSection)configuration.GetSection("applicationSettings/main.Properties.Settings");
                // Takes the raw inner text of the setting's XML value, with no type conversion.
                string ReadSettingsValue(string settingsName) =>
                    clientSettingsSection.Settings.Get(settingsName).Value.ValueXml.InnerText;
                // Only these three values replace the defaults read above; all other settings keep
                // their default values.
                DocumentsRootDir = ReadSettingsValue("PremiumDocumentsRootDir");
                ProductName = ReadSettingsValue("PremiumProductName");
                ProgrammServerUpdateName = ReadSettingsValue("PremiumProgrammServerUpdateName");
            }

        }

        /// <summary>
        /// Reachable only through the interface. Settings already loaded are not re-read, so
        /// IsPremium changes at once, but the Premium paths and names change only after
        /// InitializeSettings runs again.
        /// </summary>
        void IProgramInfoForTestsOnly.SetProgramId(string programId)
        {
            ProgrammId = programId;
        }

        internal void SetTestValues()
        {
            // Re-running settings lets a test-set ProgrammId take effect, including the Premium
            // overrides.
            InitializeSettings();
            MeteoDataFileName = "Meteo_1992_1996_klimazeit_VDI4710.MTO";
        }

        #endregion Construction and Initialize



        /// <summary>
        /// Contains is ordinal and case-sensitive, so "PV_Premium" matches and "PV_premium" does
        /// not.
        /// </summary>
        public bool IsPremium => ProgrammId.Contains("Premium");
        public string PremiumFolderName => "Premium";
        public string GardazoFolderName => "Gardazo";
        private readonly Icon applicationIcon;
        public Icon ApplicationIcon => applicationIcon;
        public CompanyInformation CompanyInfo { get; private set; }
        public bool CompanyLogoVisible { get; private set; }
        public string CompanyName { get; private set; }
        public bool CopyRightInSplashVisible { get; private set; }
        public double DbVersion { get; private set; }
        public double DbVersionConsumption { get; private set; }
        public string DocumentsRootDir { get; private set; }
        public double FileVersion { get; private set; }
        public string IniName { get; private set; }
        public string InstallationIniName { get; private set; }
        public string Major { get; private set; }
        public string MeteoDataFileName { get; private set; }
        public string Minor { get; private set; }
        public string ProductName { get; private set; }



        public string ProgrammId { get; private set; }

        /// <summary>
        /// With DocumentsRootDir "C:\Docs" and Major "3", this gives "C:\Docs\3".
        /// </summary>
        public string ProgramFolderName => Path.Combine(DocumentsRootDir, Major);

        public string ProgrammServerUpdateName { get; private set; }
        public string ProgrammVersion { get; private set; }



        public int SplashStartY { get; private set; }
        public string VersionsnummerRelease { get; private set; }
        private readonly string exeName;
        public string ExeName => exeName;
        private readonly string startupDir;
        public string StartupDir => startupDir;
        /// <summary>
        /// Every case-sensitive "PhotoVoltaik" is removed. "XPhotoVoltaik" with Major "3" gives
        /// "PVXMutex3", so different major versions get distinct names.
        /// </summary>
        public string MutexName => "PV" + ProductName.Replace("PhotoVoltaik", string.Empty) + "Mutex" + Major;
        public string ProgrammNameVersionRelease
        {
            get
            {
                var title = ProductName + "  Versionsnummer: " + VersionsnummerRelease;
                // The trial resource text is appended, after two spaces, only while the
                // test-version flag is set.
                title += ProgramManagement.Lm.IsTestVersion ? "  " + Infrastructure.Resources.Properties.Resources.RS_Trialversion : "";
                return title;
            }
        }

        /// <summary>
        /// Passed through ServerHost.Redirect on every read, so any change in the redirect is
        /// picked up without restarting.
        /// </summary>
        public string DbApiUrl => ServerHost.Redirect(DbApiUrlString);
    }
}
