using System.Reflection;
using System.Windows.Forms;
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

        private static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Any).GetValue(owner);
    }
}
