using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.Main;
using BravoMex.PV.Main.ProgramManagement;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.WorkflowManager;
using Xunit;

namespace BravoMex.PV.Tests.Desktop
{
    /// <summary>The main pages of the desktop program (018): the workflow between them, saving (see FormsTests for how pages are opened).</summary>
    [Collection("Project")]
    public class MainPagesTests
    {
        /// <summary>
        /// The workflow (025's WorkflowController, as the main window's presenter holds it) opens a
        /// page ahead only if the plant checks allow it (ErrorController.IsPageChangeAllowed): with
        /// the climate file gone, the results page stays closed (it would start the simulation) and
        /// the current page stays, while a page behind still opens, and so do the input pages
        /// before the 3D design step, where the errors are mended (they stayed closed: a project
        /// with errors loaded from the welcome page left the main window empty, and a new project
        /// with consumption could not reach its consumption page). The pages are plain pages here
        /// (the thermal page's icons are hidden), and the project has no wiring, whose checks run
        /// the engine and read its hidden-format results file.
        /// </summary>
        [Fact]
        public void WorkflowOpensNoPageAheadWhileThePlantChecksFindAnError()
        {
            var showMessage = ProgramManagement.Ini.GuiProperties.ShowPageChangeMessage;
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                model.AllInverterModel.Data.Verschaltungen.Clear();
                if (FormMain.Presenter == null)
                {
                    new FormMain();
                }
                var mainPages = typeof(WorkflowController).Assembly.GetType("QuareTix.PV.Main.WorkflowManager.MainPages");
                mainPages.GetMethod("Init").Invoke(null, new object[] { null, FormMain.Presenter });
                mainPages.GetField("PageControls").SetValue(null, ((Dictionary<string, MainPageItem>)mainPages.GetProperty("PageItems").GetValue(null)).Keys.ToDictionary(name => name, name => new Page(name)));
                var workflow = FormMain.Presenter.WorkflowController;
                workflow.UpdatePagesReachability();
                ProgramManagement.Ini.GuiProperties.ShowPageChangeMessage = false; // no dialog to close
                ErrorController.Instance.ErrorBar = new UcErrorBar();
                var currentPage = typeof(WorkflowController).GetField("_currentPageName", BindingFlags.Instance | BindingFlags.NonPublic);

                workflow.GoToPage(nameof(MainPagesEnum.ucEconomy));
                Assert.Equal(nameof(MainPagesEnum.ucEconomy), currentPage.GetValue(workflow));
                model.MeteoModel.GetMeteoValueForGui.Value = "missing.wbv";
                workflow.GoToPage(nameof(MainPagesEnum.ucResults));
                Assert.Equal(nameof(MainPagesEnum.ucEconomy), currentPage.GetValue(workflow));
                workflow.GoToPage(nameof(MainPagesEnum.ucProject));
                Assert.Equal(nameof(MainPagesEnum.ucProject), currentPage.GetValue(workflow));
                workflow.GoToPage(nameof(MainPagesEnum.ucWelcomePicture));
                workflow.GoToPage(nameof(MainPagesEnum.ucResults));
                Assert.Equal(nameof(MainPagesEnum.ucWelcomePicture), currentPage.GetValue(workflow));
                workflow.GoToPage(nameof(MainPagesEnum.ucProject)); // as FormMain opens a project loaded from the welcome page
                workflow.GoToPage(nameof(MainPagesEnum.ucSystem));
                Assert.Equal(nameof(MainPagesEnum.ucSystem), currentPage.GetValue(workflow));
            }
            finally
            {
                ErrorController.Instance.ErrorBar = null;
                ProgramManagement.Ini.GuiProperties.ShowPageChangeMessage = showMessage;
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The workflow's button bar (as the main window makes it) shows one economy step button,
        /// which both economy pages share: after the workflow sets the buttons' visibility for the
        /// project's pages, one button tagged with the economy caption is shown.
        /// </summary>
        [Fact]
        public void ButtonBarShowsOneEconomyStepButton()
        {
            try
            {
                Project.ProjectFileTests.NewProject();
                typeof(WorkflowController).Assembly.GetType("QuareTix.PV.Main.WorkflowManager.MainPages").GetMethod("Init").Invoke(null, new object[] { null, null });
                var workflow = new WorkflowController(null);
                var buttonBar = new UcBtnPanel(workflow);
                typeof(WorkflowController).GetField("_btnPanel", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(workflow, buttonBar);

                workflow.UpdatePagesReachability();

                Assert.Single(buttonBar.Controls.Cast<Control>(), button => button.Visible && Equals(button.Tag, "RS_Wirtschaftlichkeit"));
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
