using System;
using System.IO;
using System.Reflection;
using BravoMex.PV.Main.ProgramManagement;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    /// <summary>
    /// The program's statics (paths, settings, current project) are shared, so these tests run
    /// one at a time, after the parallel ones.
    /// </summary>
    [CollectionDefinition("Project", DisableParallelization = true)]
    public class ProjectCollection : ICollectionFixture<ProgramForTests>
    {
    }

    /// <summary>
    /// Sets the program up the way its own ProgramManagement.InitForTests does (test paths in a
    /// temp folder, settings not saved unless asked), with two differences: under Mono the GUI
    /// controller cannot be made (its colours are WPF brushes), and the test runner runs a shadow
    /// copy of this assembly, so the program's files are found in the build folder instead.
    /// </summary>
    public class ProgramForTests
    {
        private const BindingFlags Any = BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private static readonly Type Internal = typeof(ProgramManagement).Assembly.GetType("BravoMex.PV.Main.ProgramManagement.Internal.ProgramManagementInternal");

        public ProgramForTests()
        {
            try
            {
                ProgramManagement.WarmUp(typeof(ProgramForTests));
            }
            catch (TypeLoadException)
            {
                // The controllers before the GUI controller are made.
            }

            string buildDir = Path.GetDirectoryName(new Uri(typeof(ProgramForTests).Assembly.CodeBase).LocalPath);
            object appInfo = Controller("AppInfoController");
            appInfo.GetType().GetField("startupDir", Any).SetValue(appInfo, buildDir);
            Renew("PathsController");
            Renew("IniController");
            if (Controller("LmController") == null) Renew("LmController"); // made after the GUI controller

            QuareTix.Common.Logger.AlsavexLoggingConfiguration.Configure(QuareTix.Common.Logger.AlsavexLoggingConfigType.Default,
                Path.Combine(Path.GetTempPath(), "bravomex-test-logs"), "", QuareTix.Common.Logger.AlsavexLogLevel.Debug);
            BravoMex.Common.UnitConversion.UnitConvert.Repository = new BravoMex.Common.UnitConversion.Internal.UnitConverterRepository(Path.Combine(buildDir, "UnitConverterData.xml"));
            QuareTix.PV.Main.Units.UnitSystems.CurrentSystemId = QuareTix.PV.Main.Units.UnitSystems.Systems[0].ID;
            Call(appInfo, "InitializeSettings"); // SetTestValues would pick a climate file that is not shipped
            Call(Controller("PathsController"), "SetTestValues");
            Call(Controller("LanguageController"), "Init");
            Controller("IniController").GetType().GetProperty("SkipSaveForTests").SetValue(Controller("IniController"), true);
            // The product database, offline, as the program's own tests set it up; the shipped file
            // itself, which the program copies to the user's file on its first start.
            BravoMex.PV.Main.Controller.Database.InitForTests(new DateTime(2030, 1, 1), "http://localhost/", ProgramManagement.Paths.PvsolOfflineDbConfigFilePath);
            // The IoC container, as Program.Main makes it (the shipped consumption database; an empty climate data folder).
            QuareTix.PV.IoC.IoCFactory.Initialize(new QuareTix.PV.IoC.IoCFactoryConfiguration
            {
                ConsumptionSdfFilePath = ProgramManagement.Paths.DbConsumptionConfigPath,
                ExeName = Path.GetFileNameWithoutExtension(ProgramManagement.AppInfo.ExeName),
                MeteoSynDirPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bravomex-test-meteosyn")).FullName,
            });
        }

        private static object Controller(string name) => Internal.GetField(name, Any).GetValue(null);

        private static void Renew(string name) => Internal.GetField(name, Any).SetValue(null, Activator.CreateInstance(Internal.GetField(name, Any).FieldType, true));

        private static void Call(object target, string method) => target.GetType().GetMethod(method, Any).Invoke(target, null);
    }
}
