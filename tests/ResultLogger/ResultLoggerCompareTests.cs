using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using BravoMex.PV.Internal.ResultLogger;
using Xunit;

namespace BravoMex.PV.Tests.ResultLogger
{
    public class ResultLoggerCompareTests : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "resultlogger-" + Guid.NewGuid().ToString("N"));

        public ResultLoggerCompareTests()
        {
            Environment.SetEnvironmentVariable(ResultLoggerFolders.SettingName, _root);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(ResultLoggerFolders.SettingName, null);
            Directory.Delete(_root, true);
        }

        /// <summary>
        /// The runs write their numbers in the German culture, and each value is matched by its
        /// whole name: "Ertrag" takes folder one's "Ertrag" line, not the later line whose name
        /// holds it; a difference of 1 kWh, 0,5 % of 200,5, is the gold band (0.1 to 1 %).
        /// </summary>
        [Fact]
        public void SaveAndCompare_ShowsBothFoldersValuesAndMarksMissingOnes()
        {
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                File.WriteAllText(Path.Combine(ResultLoggerFolders.Projects, "P.pvprj"), "");
                var logger = new BravoMex.PV.Internal.ResultLogger.ResultLogger();
                logger.InitResultLogger(true, BravoMex.PV.Internal.ResultLogger.ResultLogger.ProjectType.All);
                SaveResults(logger, "a", "Ertrag;200,5;kWh", "Ertragsminderung;3;%");
                SaveResults(logger, "b", "Ertrag;199,5;kWh", "Ertragsminderung;3;%", "Verlust;5;%");

                var form = logger.formresultLogger;
                form.Show();
                form.comboBoxWert1.SelectedItem = "a";
                form.comboBoxWert2.SelectedItem = "b";
                form.checkedListBoxProj.SetItemChecked(0, true);
                form.buttonVergleichen.PerformClick();

                var found = form.listView1.Items[1];
                Assert.Equal(new[] { "Ertrag", "kWh", "200,5", "199,5", "-1" }, new[] { found.SubItems[0].Text, found.SubItems[1].Text, found.SubItems[2].Text, found.SubItems[3].Text, found.SubItems[4].Text });
                Assert.Equal(Color.Gold, found.BackColor);
                Assert.Equal("error", form.listView1.Items[3].SubItems[2].Text);
                Assert.False(Directory.Exists(logger.DirTempResults));
                form.Dispose();
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// A save from the form (its save button, under the name typed in) offers the saved folder
        /// for comparing, and not the temp folder of the results it took, which the save deletes.
        /// </summary>
        [Fact]
        public void SaveFromTheForm_OffersTheSavedFolderButNotTemp()
        {
            File.WriteAllText(Path.Combine(ResultLoggerFolders.Projects, "P.pvprj"), "");
            var logger = new BravoMex.PV.Internal.ResultLogger.ResultLogger();
            logger.InitResultLogger(false, BravoMex.PV.Internal.ResultLogger.ResultLogger.ProjectType.All);
            File.WriteAllLines(Path.Combine(Directory.CreateDirectory(logger.DirTempResults).FullName, "P.epa"), new[] { "Name;Wert;Einheit", "Ertrag;200;kWh" });
            var form = logger.formresultLogger;
            form.Show();
            form.textBoxVersion.Text = "a";

            form.buttonSpeichern.PerformClick();

            Assert.Equal(new[] { "a" }, form.comboBoxWert1.Items.Cast<string>());
            form.Dispose();
        }

        private static void SaveResults(BravoMex.PV.Internal.ResultLogger.ResultLogger logger, string folder, params string[] lines)
        {
            string file = Path.Combine(Directory.CreateDirectory(logger.DirTempResults).FullName, "P.epa");
            File.WriteAllLines(file, new[] { "Name;Wert;Einheit" });
            File.AppendAllLines(file, lines);
            logger.SaveResults(folder, true);
        }
    }
}
