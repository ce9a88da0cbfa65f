using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BravoMex.PV.Models;
using QuareTix.Common.Forms;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    /// <summary>
    /// Slips in 003's models' own computations (limits, defaults), reached as the program's pages reach them.
    /// </summary>
    [Collection("Project")]
    public class ModelLogicSlipsTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// The PV field page: choosing another kind of tracking shows, in its second editor, the
        /// default 003 sets for that kind: the 200° azimuth sweep of vertical-axis and two-axis
        /// tracking, and the 360° (north facing) orientation without tracking in the southern
        /// hemisphere (their limits were 180° and 270°, so showing them threw); after east-west
        /// tracking (tilt up to 5°) the tilt has its full range back.
        /// </summary>
        [Theory]
        [InlineData(1, 3, 50, 200)]
        [InlineData(1, 4, 50, 200)]
        [InlineData(1, 0, -30, 360)]
        [InlineData(2, 0, 50, 180)]
        public void PvFieldPageShowsTheDefaultsOfTheTrackingChosen(int before, int kind, double latitude, int shown)
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                model.AllInverterModel.Data.Verschaltungen.Clear();
                model.MeteoModel.Data.ClimateLocationModel.Data.LatitudeInDegrees = latitude;
                var area = model.PvGeneratorModel.Data.ModuleAreaList[0];
                using (var page = Desktop.PvFieldEditsTests.OpenPage(area))
                {
                    page.LoadArea(area);
                    Field<ComboBox>(page, "cbPvMeasureKind").SelectedIndex = before;

                    Field<ComboBox>(page, "cbPvMeasureKind").SelectedIndex = kind;

                    Assert.Equal(kind, area.Data.PvTrackingModel.Data.KindOfTracking.Value);
                    Assert.Equal(shown, Field<AlsavexNumericEditor>(page, "NudPvTrackingRotationLimitTwo").Value);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The results export (003's ResultsToFileWriteController, as 018's ucPresentation calls
        /// it) of results whose first group sums to zero, so that no yearly and monthly summaries
        /// were made, as after a start when the unchanged plant's stored results are reused: the
        /// units line and every hour are written, the summary lines stay empty (the missing
        /// summaries threw at the units line, which and the first hour were lost).
        /// </summary>
        [Fact]
        public void ResultsExportWithoutSummariesKeepsTheUnitsAndEveryHour()
        {
            var statics = typeof(ResultsToFileWriteController).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(f => !f.IsInitOnly).Select(f => (Field: f, Value: f.GetValue(null))).ToList();
            var source = Path.GetTempFileName();
            var target = Path.GetTempFileName();
            try
            {
                statics.Where(s => s.Field.Name.EndsWith("AverageValueDictionary")).ToList().ForEach(s => s.Field.SetValue(null, null)); // as at the program's start
                var group = new SimulationManagerResult();
                group.DirectResultsList.Add(new SimulationResult { MonthlyValuesSI = new double[12] }, null);
                group.Loggings.Add(new SimulationManagerLogging("Inv", "P", "Export P", 0));
                ResultsToFileWriteController.RememberResultGroups(new List<SimulationManagerResult> { group });
                File.WriteAllLines(source, new[] { "Zeit;Inv/P", "s;W", "3600;5", "7200;6" });

                new ResultsToFileWriteController().WriteResultsToFile(target, new ExportOptions { ListSeparator = ";" }, true, source);

                var lines = File.ReadAllLines(target);
                Assert.Equal(";W;", lines[1]);
                Assert.Equal(new[] { "01.01.2014 00:00:00", "01.01.2014 01:00:00" }, lines.Where(line => line.StartsWith("01.01.2014")).Select(line => line.Split(';')[0]));
            }
            finally
            {
                statics.ForEach(s => s.Field.SetValue(null, s.Value));
                File.Delete(source);
                File.Delete(target);
            }
        }

        private static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Any).GetValue(owner);
    }
}
