using System;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common.Helper;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.Tests.Startup
{
    /// <summary>
    /// The start of 018's Program.Main up to the licence check, in its order, run in a child
    /// process (StartupTests) so that the user's home can be a fresh folder. Instead of the modal
    /// language dialog it applies the preselected language the way the dialog's OK does; instead
    /// of the modal message boxes it prints what the program would show.
    /// </summary>
    public static class StartupHost
    {
        public static int Run()
        {
            ThreadHelper.OnMainStart("Main");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ProgramManagement.WarmUp(typeof(StartupHost));
            bool createdNew;
            bool createdNewProcess;
            using (new AlsavexMutex(false, ProgramManagement.AppInfo.MutexName, out createdNew))
            using (var mutexProcess = new AlsavexMutex(false, ProgramManagement.AppInfo.MutexName + "_Processing", out createdNewProcess))
            {
                if (!mutexProcess.AcquireOwnerShip(1000))
                {
                    return 2;
                }

                ProgramManagement.Init(typeof(StartupHost));
                // Program.Main passes its FormPleaseWait (018) here.
                BravoMex.PV.Main.Controller.Database.Init(null);
                Console.WriteLine("database mode: " + BravoMex.PV.Main.Controller.Database.Mode);

                Console.WriteLine("language asked: " + string.IsNullOrEmpty(ProgramManagement.Ini.LanguageTag));
                var vModel = ProgramManagement.Language;
                vModel.ApplyNewLanguage(vModel.GuiLanguages.First().LanguageTag);
                ProgramManagement.Ini.LanguageTag = vModel.CurrentGuiLanguageTag;

                if (ProgramManagement.Ini.DecimalAndThousandSeparatorCharacterAreEqual())
                {
                    return -1;
                }

                string fileName;
                if (!ProgramManagement.General.CheckAllDocumentsExists(out fileName))
                {
                    Console.WriteLine("missing system file: " + fileName);
                    return -1;
                }

                Console.WriteLine("settings folder: " + ProgramManagement.Paths.ProgramUserDir);
                Console.WriteLine("user database: " + ProgramManagement.Paths.DbConsumptionUserPath);
                Console.WriteLine("user database: " + ProgramManagement.Paths.PvsolOfflineDbUserFilePath);
                if (!ProgramManagement.Lm.ValidateLicense())
                {
                    Console.WriteLine("licence refused: " + ProgramManagement.Lm.ValidationErrorMsg);
                    return 0;
                }

                Console.WriteLine("licence accepted");
                return 1;
            }
        }
    }
}
