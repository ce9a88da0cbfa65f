using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BravoMex.Infrastructure.Common.Wow6432Models;
using BravoMex.Infrastructure.Ipc;
using BravoMex.PV.Internal.ResultLogger;
using BravoMex.PV.Main;
using Newtonsoft.Json;
using QuareTix.PV.DB;
using QuareTix.PV.Main.DB;
using Xunit;

namespace BravoMex.PV.Tests.Infrastructure
{
    /// <summary>
    /// What the other programs (030 result logger, 024 helper) and the
    /// database layer do with bad input: missing or foreign files, old versions, a peer that is gone.
    /// </summary>
    [Collection("Project")]
    public class ProgramsErrorPathsTests : IDisposable
    {
        private readonly string _folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "errorpaths-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// 024 over 011: the helper ignores a command it does not know (the request times out) and
        /// still answers the next one; when the helper dies, a request still waiting ends at once
        /// (cancelled), nothing more is sent, and its end is reported as not asked for.
        /// </summary>
        [Fact]
        public void Helper_IgnoresAnUnknownCommand_AndItsEndCancelsAWaitingRequest()
        {
            var helperExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Wow6432Commands.TargetProcessFileName);
            var startParameters = new Wow6432StartParameters { Mode = Wow6432Mode.Visual3D, LogFilePath = Path.Combine(_folder, "Wow6432.log"), TwoLetterIsoLanguageName = "en" };
            using (var server = new IpcServer())
            {
                Assert.Equal(IpcServerErrorCode.NoError, server.StartClientProcessAndSyncWithIpcClient(helperExe, 30000, IntPtr.Zero, JsonConvert.SerializeObject(startParameters)));
                var ended = new TaskCompletionSource<bool>();
                server.ClientProcessExited += (sender, e) => ended.TrySetResult(e.ShutdownRequested);

                Assert.False(server.SendAndWaitForResponse("Visual3D:Unknown", "Visual3D:UnknownDone", string.Empty, 1000));
                Assert.True(server.SendAndWaitForResponse(Visual3DCommands.Initialize, Visual3DCommands.InitializeDone, string.Empty, 20000));

                Task<string> waiting = server.SendAndGetResponse("Visual3D:Unknown", "Visual3D:UnknownDone", string.Empty, 60000);
                server.KillPartnerProcess();

                Assert.True(ended.Task.Wait(10000));
                Assert.False(ended.Task.Result);
                Assert.True(waiting.IsCanceled);
                Assert.False(server.Send(Visual3DCommands.Initialize, string.Empty));
            }
        }

        /// <summary>
        /// 011: after its first helper was shut down on request, the server reports the death of
        /// the next helper it starts as not asked for.
        /// </summary>
        [Fact]
        public void Helper_StartedAgainAfterAShutdown_ItsDeathIsNotReportedAsRequested()
        {
            var helperExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Wow6432Commands.TargetProcessFileName);
            string startParameters = JsonConvert.SerializeObject(new Wow6432StartParameters { Mode = Wow6432Mode.Visual3D, LogFilePath = Path.Combine(_folder, "Wow6432.log"), TwoLetterIsoLanguageName = "en" });
            using (var server = new IpcServer())
            {
                Assert.Equal(IpcServerErrorCode.NoError, server.StartClientProcessAndSyncWithIpcClient(helperExe, 30000, IntPtr.Zero, startParameters));
                // A helper that does not leave within the wait is killed; the shutdown still
                // counts as requested, and the next start waits for the end of this helper.
                var firstEnded = new ManualResetEventSlim();
                server.ClientProcessExited += (sender, e) => firstEnded.Set();
                server.ShutdownClient(5000);
                Assert.True(firstEnded.Wait(10000));
                Assert.Equal(IpcServerErrorCode.NoError, server.StartClientProcessAndSyncWithIpcClient(helperExe, 30000, IntPtr.Zero, startParameters));
                var ended = new TaskCompletionSource<bool>();
                server.ClientProcessExited += (sender, e) => ended.TrySetResult(e.ShutdownRequested);

                server.KillPartnerProcess();

                Assert.True(ended.Task.Wait(10000));
                Assert.False(ended.Task.Result);
            }
        }

        /// <summary>
        /// The old database import (025's ChooseOldSdfDatabaseForImportViewModel through
        /// DatabaseChecker) takes a database of version 5.1 with a Configurations table only: one
        /// of another version or without that table is not valid, and a file that is no database
        /// throws, which the dialog turns into "not valid".
        /// </summary>
        [Fact]
        public void OldDatabaseImport_TakesOnlyAVersion51DatabaseWithConfigurations()
        {
            string Old(string name, int major, int minor, bool configurations)
            {
                string file = Path.Combine(_folder, name);
                string connectionString = string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), file);
                new SqlCeEngine(connectionString).CreateDatabase();
                using (var connection = new SqlCeConnection(connectionString))
                {
                    connection.Open();
                    new SqlCeCommand("CREATE TABLE tbl_SoftwareStatus (dbschemaversion int, dbschemaversionminor int)", connection).ExecuteNonQuery();
                    new SqlCeCommand($"INSERT INTO tbl_SoftwareStatus VALUES ({major}, {minor})", connection).ExecuteNonQuery();
                    if (configurations)
                    {
                        new SqlCeCommand("CREATE TABLE Configurations (Id int)", connection).ExecuteNonQuery();
                    }
                }
                return file;
            }

            var checker = new DatabaseChecker();
            string valid = Old("valid.sdf", 5, 1, true);
            Assert.True(checker.DatabaseHasAllowedVersion(valid, 5.1) && checker.DatabaseContainsTable(valid, "Configurations"));
            Assert.False(checker.DatabaseHasAllowedVersion(Old("older.sdf", 5, 0, true), 5.1));
            Assert.False(checker.DatabaseContainsTable(Old("noconfig.sdf", 5, 1, false), "Configurations"));
            string foreign = Path.Combine(_folder, "foreign.sdf");
            File.WriteAllText(foreign, "not a database");
            Assert.ThrowsAny<Exception>(() => checker.DatabaseHasAllowedVersion(foreign, 5.1));
        }
    }

    /// <summary>
    /// The result logger's folder is a process-wide setting that its other tests set too, so this
    /// runs with the program's tests, after the parallel ones.
    /// </summary>
    [Collection("Project")]
    public class ResultLoggerErrorPathsTests : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "resultlogger-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Directory.Delete(_root, true);
        }

        /// <summary>
        /// 030: with no folders yet the logger starts with no projects; "reference" is refused as a
        /// save folder (the results stay in the temp folder); a project whose results file one of
        /// the compared folders lacks gets the single row "FEHLER!".
        /// </summary>
        [Fact]
        public void ResultLogger_StartsEmpty_RefusesReference_AndMarksAMissingResultsFile()
        {
            Environment.SetEnvironmentVariable(ResultLoggerFolders.SettingName, _root);
            try
            {
                var empty = new BravoMex.PV.Internal.ResultLogger.ResultLogger();
                empty.InitResultLogger(true, BravoMex.PV.Internal.ResultLogger.ResultLogger.ProjectType.All);
                Assert.Empty(empty.projects);
                empty.formresultLogger.Dispose();

                File.WriteAllText(Path.Combine(ResultLoggerFolders.Projects, "P.pvprj"), "");
                var logger = new BravoMex.PV.Internal.ResultLogger.ResultLogger();
                logger.InitResultLogger(true, BravoMex.PV.Internal.ResultLogger.ResultLogger.ProjectType.All);
                WriteResults(logger, "P.epa");
                logger.SaveResults("a", true);
                WriteResults(logger, "Q.epa");
                logger.SaveResults("reference", true);
                Assert.False(Directory.Exists(Path.Combine(logger.DirResults, "reference")));
                logger.SaveResults("b", true);

                var form = logger.formresultLogger;
                form.Show();
                form.comboBoxWert1.SelectedItem = "a";
                form.comboBoxWert2.SelectedItem = "b";
                form.checkedListBoxProj.SetItemChecked(0, true);
                form.buttonVergleichen.PerformClick();

                Assert.Equal(new[] { "P.pvprj", "FEHLER!" }, form.listView1.Items.Cast<System.Windows.Forms.ListViewItem>().Select(i => i.Text));
                form.Dispose();
            }
            finally
            {
                Environment.SetEnvironmentVariable(ResultLoggerFolders.SettingName, null);
            }
        }


        private static void WriteResults(BravoMex.PV.Internal.ResultLogger.ResultLogger logger, string file)
        {
            string path = Path.Combine(Directory.CreateDirectory(logger.DirTempResults).FullName, file);
            File.WriteAllLines(path, new[] { "Name;Wert;Einheit", "Ertrag;200;kWh" });
        }
    }
}
