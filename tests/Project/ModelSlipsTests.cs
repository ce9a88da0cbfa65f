using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.InverterConfiguration;
using Infragistics.Win.UltraWinTree;
using QuareTix.Common.Forms;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    /// <summary>
    /// Slips in 003's model copies and 005's wiring checks, reached as the program's pages reach them.
    /// </summary>
    [Collection("Project")]
    public class ModelSlipsTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// The PV field page's copy and paste of shading (003's ShadingModel.Copy): after the first
        /// area's shading is pasted onto the second, a shading typed for the second leaves the
        /// first's as it was (the copy shared the percentage with its source).
        /// </summary>
        [Fact]
        public void PvFieldPagePastedShadingIsTheTargetAreasOwn()
        {
            try
            {
                var areas = ProjectFileTests.NewProject().PvGeneratorModel.Data.ModuleAreaList;
                var first = areas[0];
                first.Data.ShadingModel.Data.ShadingInPercent.Value = 5;
                using (var page = new ucPvField("PV field"))
                {
                    // the page's presenter and tree, as PageActionsTests opens the page
                    page.GetType().GetField("_presenter", Any).SetValue(page, new PvFieldPresenter(page));
                    page.LoadTreeview(first.Data.Id);
                    var tree = Field<UltraTree>(page, "TvwModulFl");
                    tree.Nodes[0].Selected = true;
                    Field<ToolStripButton>(page, "tsbtnModuleAreaDuplicate").PerformClick();

                    tree.Nodes[0].Nodes[0].Selected = true;
                    Click(page, "mnuEinfügen_Click"); // the tool bar's "copy"
                    tree.Nodes[1].Nodes[0].Selected = true;
                    Click(page, "mnuKopieren_Click"); // the tool bar's "paste"
                    Field<AlsavexNumericEditor>(page, "NudModuleAreaMaxModulanzahl").Value = 12;

                    Assert.Equal(12, areas[1].Data.ShadingModel.Data.ShadingInPercent.Value);
                    Assert.Equal(5, first.Data.ShadingModel.Data.ShadingInPercent.Value);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The wiring check's "currents within the strings differ" (005's ValidationMppTracker
        /// IsStromImSubstrangGleich) names the currents of the string that differs most: a tracker
        /// of two strings in series, the first of one and two parallel substrings (I and 2 I), the
        /// second of two equal ones, reports I and 2 I (it reported the last string's, I and I).
        /// </summary>
        [Fact]
        public void WiringCheckNamesTheCurrentsOfTheMostUnevenString()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                var area = model.PvGeneratorModel.Data.ModuleAreaList[0].Data.Id;
                var wr = model.AllInverterModel.UsedInverters[0];
                var tracker = wr.Data.ListOfMppTrackers[0];
                var strings = tracker.Data.Strings;
                strings.Data.StringsInSeries = true;
                strings.Clear();
                foreach (var (parallel, strang) in new[] { (1, 0), (2, 0), (1, 1), (1, 1) })
                    strings.Add(new SingleConfiguration(parallel, 4, area, tracker.MppTrackerId, wr.Data.InverterConfigurationGuid, strang));
                var testPoints = new Dictionary<Guid, PruefstellenResultsDTO> { { area, new PruefstellenResultsDTO { U0 = 45, UMax = 40, UMin = 30 } } };

                var check = new ValidationWr(wr, model.PvGeneratorModel.Data.ModuleAreaList, model).MppValidListe(model, testPoints)[0];
                var (ok, min, max) = check.IsStromImSubstrangGleich(true);

                Assert.False(ok);
                Assert.Equal(2 * min, max, 6);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        private static void Click(object page, string handler) =>
            page.GetType().GetMethod(handler, Any).Invoke(page, new object[] { page, EventArgs.Empty });

        private static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Any).GetValue(owner);
    }
}
