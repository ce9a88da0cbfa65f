using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.Desktop.WinForms.Presenters;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using QuareTix.Common.Forms;
using Xunit;

namespace BravoMex.PV.Tests.Desktop
{
    /// <summary>
    /// The PV field page's (018's ucPvField) shading inputs and links, as PageActionsTests opens the
    /// page (its presenter and tree; LoadPage itself also draws the degradation chart, which needs the
    /// chart control's titles that Mono's chart lacks).
    /// </summary>
    [Collection("Project")]
    public class PvFieldEditsTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Choosing "horizon line" as the kind of shading input and typing a shading percentage
        /// reach the selected area's shading.
        /// </summary>
        [Fact]
        public void PvFieldPageWritesTheShadingInputsIntoTheArea()
        {
            try
            {
                var area = Project.ProjectFileTests.NewProject().PvGeneratorModel.Data.ModuleAreaList[0];
                var shading = area.Data.ShadingModel.Data;
                using (var page = OpenPage(area))
                {
                    Field<UltraOptionSet>(page, "UoHorizontLinieOderProzentwert").CheckedIndex = 1;
                    Field<AlsavexNumericEditor>(page, "NudModuleAreaMaxModulanzahl").Value = 12;

                    Assert.True(shading.IsHorizonShading);
                    Assert.Equal(12, shading.ShadingInPercent.Value);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The link "desired ratio to consumption" opens the dialog that works out the selected
        /// area's module count from the consumption.
        /// </summary>
        [Fact]
        public void PvFieldPageLinkOpensTheModuleCountFromConsumptionDialog()
        {
            try
            {
                var area = Project.ProjectFileTests.NewProject().PvGeneratorModel.Data.ModuleAreaList[0];
                object opened = null;
                using (var page = OpenPage(area))
                using (var closer = new Timer { Interval = 200 })
                {
                    closer.Tick += (s, e) =>
                    {
                        var dialog = Application.OpenForms.OfType<ModulAnzahlAusVerbrauchForm>().FirstOrDefault();
                        if (dialog == null) return;
                        opened = Field<object>(dialog, "m_clsTestModuleArea");
                        dialog.Close();
                    };
                    closer.Start();
                    var link = Field<LinkLabel>(page, "linkLabelFlaechenplan");
                    typeof(LinkLabel).GetMethod("OnLinkClicked", Any).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(new LinkLabel.Link()) });
                }

                Assert.Same(area, opened);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        internal static ucPvField OpenPage(BravoMex.PV.Models.ModuleAreaModel area)
        {
            var page = new ucPvField("PV field");
            page.GetType().GetField("_presenter", Any).SetValue(page, new PvFieldPresenter(page));
            page.LoadTreeview(area.Data.Id);
            Field<UltraTree>(page, "TvwModulFl").Nodes[0].Selected = true;
            return page;
        }

        private static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Any).GetValue(owner);
    }
}
