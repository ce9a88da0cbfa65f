using System.Data;
using System.Linq;
using System.Reflection;
using BravoMex.PV.Desktop.WinForms;
using Xunit;
using Res = BravoMex.Infrastructure.Resources.Properties.Resources;

namespace BravoMex.PV.Tests.Desktop
{
    /// <summary>The main pages of the desktop program (018): economy (see FormsTests for how pages are opened).</summary>
    [Collection("Project")]
    public class MainPagesTests
    {
        /// <summary>
        /// The off-grid economy page (018's ucEconomyOffGrid) of a new off-grid project: its cost
        /// table names each component the price list holds by its plural label, the PV inverters
        /// and batteries included.
        /// </summary>
        [Fact]
        public void OffGridEconomyPageNamesEveryComponentOfThePriceList()
        {
            try
            {
                Project.ProjectFileTests.NewProject();
                var offGrid = BravoMex.PV.Main.ProjectTypeList.GetListOfSystemTypes().First(type => type.Id.Equals(BravoMex.PV.Models.Enums.SystemTypeId.OffGridPV));
                QuareTix.PV.Main.ProjectController.PMC.InitProjectModel(offGrid, BravoMex.PV.Models.Enums.Einspeisekonzept.NotSpecified);
                using (var page = new ucEconomyOffGrid("Economy"))
                {
                    page.LoadPage();

                    var table = (DataTable)typeof(ucEconomyOffGrid).GetField("dataGrid", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                    Assert.Equal(new[] { Res.RS_Module, Res.RS_WechselrichterPlural, Res.RS_BatterieWRplural, Res.RS_Batterien },
                        table.Rows.Cast<DataRow>().Select(row => row[0]));
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A save whose project file cannot be written (Save.SaveProjectAndZip failing) leaves the
        /// project modified, so closing it still asks to save the changes (the failed save took
        /// its files as saved).
        /// </summary>
        [Fact]
        public void ProjectStaysModifiedWhenItsSaveFails()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                typeof(Project.ProjectFileTests).GetMethod("FillAsThePagesDo", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { model });
                QuareTix.PV.Main.Serialization.Save.SaveProjectNoZip(); // as after loading a project
                model.ProjectInfoModel.Data.Projekttitel.Value = "Edited";

                var result = QuareTix.PV.Main.Serialization.Save.SaveProjectAndZip(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "no such folder", "Edited.pvprj"));

                Assert.True(result.Failed);
                Assert.True(QuareTix.PV.Main.Serialization.Save.SaveNeeded());
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }
    }
}
