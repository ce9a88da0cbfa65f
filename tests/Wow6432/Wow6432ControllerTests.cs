using System;
using System.Globalization;
using System.IO;
using BravoMex.Infrastructure.Common.Wow6432Models;
using BravoMex.Infrastructure.Ipc;
using BravoMex.PV.Main;
using BravoMex.PV.Main.ProgramManagement;
using QuareTix.PV.Main.Simulation;
using Newtonsoft.Json;
using Xunit;
using Wow6432Controllers = BravoMex.PV.Main.Wow6432.Wow6432;

namespace BravoMex.PV.Tests.Wow6432
{
    // The helper (024) is copied into the test build folder, where the program looks for it.
    // It sets the program's paths, which the tests of the Project collection share.
    [Collection("Project")]
    public class Wow6432ControllerTests
    {
        [Fact]
        public void TheProgramStartsTheHelperAndItAnswersOverThePipes()
        {
            // The program's start-up; its WPF colours load on no Mono, which ends it after the paths,
            // before the log file is set.
            try { ProgramManagement.WarmUp(typeof(Wow6432ControllerTests)); } catch (TypeLoadException) { }
            ProgramManagement.Paths.LogFilePath = Path.Combine(Path.GetTempPath(), "Wow6432Test.log");
            // xunit runs a shadow copy of this assembly; the helper stays in the build folder.
            ProgramManagement.Paths.GetType().GetProperty("StartUpDir").SetValue(ProgramManagement.Paths, AppDomain.CurrentDomain.BaseDirectory);
            // The helper takes the program's language, which the program sets; here the machine's
            // may be the invariant one, which names no language.
            var uiCulture = CultureInfo.CurrentUICulture;
            CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo("en");
            var visual3D = Wow6432Controllers.Visual3DController;
            try
            {
                // The handshake, then Initialize/InitializeDone.
                Assert.True(visual3D.Initialize(false, IntPtr.Zero));
                // The 3D library loads on no Linux machine: the helper answers the view command
                // with the result it sends when opening the view throws.
                Assert.Equal(-2, visual3D.OpenView());
            }
            finally
            {
                visual3D.Deinitialize();
                CultureInfo.CurrentUICulture = uiCulture;
            }
        }

        /// <summary>
        /// The economy calculation runs in the native library through the helper; the library is
        /// not here, so with the helper running or not the calculation ends in its error.
        /// </summary>
        [Fact]
        public void TheEconomyCalculationEndsInItsErrorWithTheHelperRunningOrNot()
        {
            ProgramManagement.Paths.LogFilePath = Path.Combine(Path.GetTempPath(), "Wow6432Test.log");
            ProgramManagement.Paths.GetType().GetProperty("StartUpDir").SetValue(ProgramManagement.Paths, AppDomain.CurrentDomain.BaseDirectory);
            var uiCulture = CultureInfo.CurrentUICulture;
            CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo("en");
            var pvsolDll = Wow6432Controllers.PvsolDllController;
            try
            {
                Project.ProjectFileTests.NewProject().ProjectInfoModel.Data.InbetriebnahmeDatum.Value = new DateTime(2024, 1, 1);
                Assert.Equal(BravoMex.PV.Main.Wow6432.InitPvsolDllErrorCode.NoError, pvsolDll.Init(IntPtr.Zero));
                Assert.EndsWith("Fehler -1.", Assert.ThrowsAny<Exception>(() => new SimulationController().CalculateEconomy()).Message);
                pvsolDll.Deinit();
                Assert.EndsWith("Fehler -1.", Assert.ThrowsAny<Exception>(() => new SimulationController().CalculateEconomy()).Message);
            }
            finally
            {
                pvsolDll.Deinit();
                CultureInfo.CurrentUICulture = uiCulture;
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        [Fact]
        public void AHelperStartedForAnUnknownModeEndsBeforeTheHandshake()
        {
            var helperExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Wow6432Commands.TargetProcessFileName);
            var startParameters = new Wow6432StartParameters { Mode = (Wow6432Mode)9, LogFilePath = Path.Combine(Path.GetTempPath(), "Wow6432Test.log"), TwoLetterIsoLanguageName = "en" };
            using (var server = new IpcServer())
            {
                Assert.Equal(IpcServerErrorCode.SyncWithRunningClientFailed,
                    server.StartClientProcessAndSyncWithIpcClient(helperExe, 5000, IntPtr.Zero, JsonConvert.SerializeObject(startParameters)));
            }
        }
    }
}
