using System.Reflection;
using System.Windows.Forms;
using BravoMex.PV.Desktop.WinForms;
using Infragistics.Win.UltraWinTree;
using QuareTix.Common.Forms;
using Xunit;

namespace BravoMex.PV.Tests.Desktop
{
    /// <summary>
    /// Forms and pages of the desktop program (018) filled from their model and edited: what is
    /// typed in reaches the model, and filling the page writes nothing back.
    /// </summary>
    [Collection("Project")]
    public class FormLoadSaveTests
    {
        /// <summary>
        /// The PV field page (018's ucPvField), filled with the selected area as selecting it does:
        /// the module count, the tilt, the azimuth and the kind of tracking chosen reach the area.
        /// </summary>
        [Fact]
        public void PvFieldPageWritesItsInputsIntoTheArea()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                // No grid inverters: their check simulates the wiring, whose results file cannot be read back (hidden separators).
                model.AllInverterModel.Data.Verschaltungen.Clear();
                var area = model.PvGeneratorModel.Data.ModuleAreaList[0];
                int count = area.Data.ModulanzahlDirekteEingabe.Value + 1;
                using (var page = PvFieldEditsTests.OpenPage(area))
                {
                    page.LoadArea(area);

                    Field<AlsavexNumericEditor>(page, "NudIndexModulanzahlAlleFlaechen").Value = count;
                    Field<AlsavexNumericEditor>(page, "NudPvTrackingRotationLimitOne").Value = 20;
                    Field<AlsavexNumericEditor>(page, "NudPvTrackingRotationLimitTwo").Value = 10;

                    Assert.Equal(count, area.Data.ModulanzahlDirekteEingabe.Value);
                    Assert.Equal(20, area.Data.ModulneigungDirekteEingabe.Value);
                    Assert.Equal(10, area.Data.ModulausrichtungDirekteEingabe.Value);

                    Field<ComboBox>(page, "cbPvMeasureKind").SelectedIndex = 1;
                    Assert.Equal(1, area.Data.PvTrackingModel.Data.KindOfTracking.Value);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The PV field page's tree: with an area's degradation node clicked, the copy command
        /// names the degradation it copies (it named the shading for either node).
        /// </summary>
        [Fact]
        public void PvFieldPageNamesTheSelectedDegradationInItsCopyCommand()
        {
            try
            {
                var area = Project.ProjectFileTests.NewProject().PvGeneratorModel.Data.ModuleAreaList[0];
                using (var host = new Form())
                using (var page = PvFieldEditsTests.OpenPage(area))
                {
                    host.Controls.Add(page);
                    host.Show();
                    var tree = Field<UltraTree>(page, "TvwModulFl");
                    tree.Focus();

                    tree.Nodes[0].Nodes[1].Selected = true;

                    Assert.Contains(BravoMex.Infrastructure.Resources.Properties.Resources.rs_Moduldegradation, Field<ToolStripMenuItem>(page, "tscmCopy").Text);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        private static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }
}
