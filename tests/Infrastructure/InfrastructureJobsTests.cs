using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.Main;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.ProjectModel;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Serialization;
using Xunit;

namespace BravoMex.PV.Tests.Infrastructure
{
    /// <summary>
    /// Jobs of the program that rest on 026's helpers (XmlHelper, FileFunctions),
    /// reached through the program's own callers.
    /// </summary>
    [Collection("Project")]
    public class InfrastructureJobsTests
    {
        /// <summary>
        /// The project picture (the file the project page writes to ProjectImageFilePath) goes into
        /// the project XML as Base64 (Save, XmlHelper.ImagePathToBase64) and comes back as the
        /// project's picture on load (LoadProjectInfoModel, XmlHelper.Base64ToImage), pixel for
        /// pixel, as it is stored as PNG.
        /// </summary>
        [Fact]
        public void ProjectPictureIsSavedIntoTheProjectFileAndLoadedBack()
        {
            var imagePath = ProgramManagement.Paths.ProjectImageFilePath;
            try
            {
                Project.ProjectFileTests.NewProject();
                using (var picture = new Bitmap(40, 30))
                {
                    picture.SetPixel(3, 2, Color.Red);
                    picture.Save(imagePath);
                }
                typeof(Project.ProjectFileTests).GetMethod("FillAsThePagesDo", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { ProjectController.ProjectModel });

                Save.SaveProjectNoZip();

                ProjectController.PMC = new ProjectModelController();
                Load("LoadDatabaseJson", ProgramManagement.Paths.DbJsonZipPath);
                Record.Exception(() => Load("LoadProjectXml", ProjectController.ProjectModel)); // stops at the thermal step (ProjectFileTests)
                var loaded = ProjectController.ProjectModel.ProjectInfoModel.Data.Projektabbildung.Value;
                Assert.Equal(new Size(40, 30), loaded.Size);
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)loaded).GetPixel(3, 2).ToArgb());
            }
            finally
            {
                File.Delete(imagePath);
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The report and CSV export of an unsaved project offer the project title as file name,
        /// without the characters a file name cannot hold (ucPresentation, FileFunctions.AdjustPath).
        /// </summary>
        [Fact]
        public void ReportFileNameOfAnUnsavedProjectIsTheTitleWithoutIllegalCharacters()
        {
            var fileName = ProjectController.FileName;
            try
            {
                ProjectController.FileName = null;
                Project.ProjectFileTests.NewProject().ProjectInfoModel.Data.Projekttitel.Value = "Haus Müller: Süd/Ost?";

                var name = typeof(ucPresentation).GetMethod("GetReportFilename", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);

                Assert.Equal("Haus Müller SüdOst", name);
            }
            finally
            {
                ProjectController.FileName = fileName;
                ProjectController.PMC = null;
            }
        }

        private static void Load(string step, object argument) =>
            typeof(Load).GetMethod(step, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new[] { argument });
    }
}
