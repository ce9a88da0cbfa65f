using System;
using System.IO;
using System.Linq;
using Xunit;

namespace BravoMex.PV.Tests.Desktop
{
    // Not beside the other start (tests/Startup): both set up the user databases in the common application data folder.
    [Collection("Project")]
    public class DesktopStartTests
    {
        /// <summary>
        /// The desktop program's start behind the licence check (which nothing passes), called step
        /// by step as 018's Program.Main goes on after it, in a child process with a fresh home
        /// folder: mappings, units, the IoC container (its scan of the main library and the
        /// program), the weather and consumption database updates, the favourites and the
        /// ZalbeRa rules. Where it stops: ProjectController.NewProject rebuilds the model
        /// controller, which simulates the heating load and reads the result back from 033's
        /// results file, whose separator is a hidden string (LoggingController.GetResultsFile,
        /// 033 src/LoggingController.cs); the main form and its pages need that project.
        /// The weather data folder (MS2) that the installer puts under the common application
        /// data folder is given in the home folder.
        /// </summary>
        [Fact]
        public void StartBehindTheLicenceCheckRunsUpToTheNewProject()
        {
            string outDir = Path.GetDirectoryName(new Uri(typeof(DesktopStartTests).Assembly.CodeBase).LocalPath);
            string home = Path.Combine(Path.GetTempPath(), "bravomex-home-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            try
            {
                string output = Run(outDir, home);
                string[] steps = output.Split('\n').Where(l => l.StartsWith("step: ")).Select(l => l.Substring(6).Trim()).ToArray();
                Assert.True(new[] { "system files", "mappings", "units", "ioc", "meteosyn db", "consumption db", "favourites", "zalbera rules" }.SequenceEqual(steps), output);
            }
            finally
            {
                Directory.Delete(home, true);
            }
        }

        private const string LauncherSource = @"
using System; using System.IO; using System.Linq; using System.Threading; using System.Windows.Forms;
using BravoMex.PV.Main.ProgramManagement;
class DesktopLauncher {
  static void Step(string name, Action step) {
    try { step(); Console.WriteLine(""step: "" + name); }
    catch (Exception e) { Console.WriteLine(""failed: "" + name + "": "" + e); }
  }
  [STAThread] static void Main() {
    var closer = new Thread(() => { for (;;) { Thread.Sleep(500);
      foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) {
        Console.WriteLine(""form: "" + form.GetType().FullName);
        Form shown = form; shown.BeginInvoke(new Action(() => shown.Close()));
      } } }) { IsBackground = true };
    closer.Start();
    // Program.Main up to the licence check (its first-start language dialog answered as closed).
    Type program = System.Reflection.Assembly.LoadFrom(""BravoMex.PV.Desktop.WinForms.exe"").GetType(""BravoMex.PV.Desktop.WinForms.Program"");
    ProgramManagement.WarmUp(program);
    ProgramManagement.Init(program);
    BravoMex.PV.Main.Controller.Database.Init(new BravoMex.PV.Desktop.WinForms.FormPleaseWait(BravoMex.Infrastructure.Resources.Properties.Resources.RS_BitteWarten));
    ProgramManagement.Ini.LanguageTag = ProgramManagement.Language.CurrentGuiLanguageTag;
    string missing;
    Step(""system files"", () => { if (!ProgramManagement.General.CheckAllDocumentsExists(out missing)) throw new Exception(missing); });
    // Behind the licence check.
    Step(""mappings"", () => QuareTix.PV.Main.Infrastructure.Mappings.CreateMappings());
    Step(""units"", () => {
      BravoMex.Common.UnitConversion.UnitConvert.Repository = new BravoMex.Common.UnitConversion.Internal.UnitConverterRepository(ProgramManagement.Paths.UnitConverterData);
      QuareTix.PV.Main.Units.UnitSystems.CurrentSystemId = ProgramManagement.Ini.UserUnitSystem; });
    Step(""ioc"", () => QuareTix.PV.IoC.IoCFactory.Initialize(new QuareTix.PV.IoC.IoCFactoryConfiguration {
      ConsumptionSdfFilePath = ProgramManagement.Paths.DbConsumptionUserPath,
      ExeName = Path.GetFileNameWithoutExtension(ProgramManagement.AppInfo.ExeName),
      MeteoSynDirPath = Directory.CreateDirectory(Path.Combine(Environment.GetEnvironmentVariable(""HOME""), ""MS2"")).FullName }));
    var loader = new BravoMex.PV.Desktop.WinForms.ViewLoader.PVDBViewLoader();
    Step(""meteosyn db"", () => loader.UpdateMeteoSynDb());
    Step(""consumption db"", () => loader.UpdateConsumptionDb());
    Step(""favourites"", () => ProgramManagement.Ini.FilterFavorites());
    Step(""zalbera rules"", () => BravoMex.PV.Tools.InverterConfiguration.Validation.ZalbeRaRules.Init(ProgramManagement.Paths.ZalbeRaRulesFilePath));
  } }";

        private static string Run(string outDir, string home)
        {
            string source = Path.Combine(home, "DesktopLauncher.cs");
            string launcher = Path.Combine(home, "DesktopLauncher.exe");
            File.WriteAllText(source, LauncherSource);
            string references = string.Join(" ", new[] { "BravoMex.PV.Main.dll", "BravoMex.PV.Desktop.WinForms.exe", "BravoMex.Common.UnitConversion.dll", "BravoMex.Infrastructure.Resources.dll" }
                .Select(name => $"-r:\"{Path.Combine(outDir, name)}\""));
            Assert.Equal(0, Startup.StartupTests.RunProcess("mcs", $"-out:\"{launcher}\" -r:System.Windows.Forms {references} \"{source}\"", outDir, home, out string compilerOutput));
            // Run from the program folder, as the program is; the launcher is copied there under a name of its own.
            string copy = Path.Combine(outDir, "DesktopLauncher" + Guid.NewGuid().ToString("N") + ".exe");
            File.Copy(launcher, copy);
            try
            {
                Startup.StartupTests.RunProcess("mono", $"\"{copy}\"", outDir, home, out string output);
                return output;
            }
            finally
            {
                File.Delete(copy);
            }
        }
    }
}
