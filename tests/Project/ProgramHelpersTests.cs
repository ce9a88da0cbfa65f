using System.IO;
using System.Reflection;
using BravoMex.PV.Main.ProgramManagement;
using QuareTix.PV.Main.Infrastructure;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    [Collection("Project")]
    public class ProgramHelpersTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// The usage statistics read the 3D features of a project from the main view file in the
        /// project's 3D folder (Paths.Visu3dDirPath).
        /// </summary>
        [Fact]
        public void UsageStatisticsRead3DFeaturesFromTheMainViewFileInThe3DFolder()
        {
            string dir = ProgramManagement.Paths.Visu3dDirPath;
            bool made = !Directory.Exists(dir);
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "MainviewData.epv");
            File.WriteAllLines(file, new[] { "<Object Type=\"MeshImport\" />" });
            try
            {
                object features = typeof(StatisticsTracker).GetMethod("FileSearchfor3DElementInFile", Any).Invoke(new StatisticsTracker(), null);

                Assert.True((bool)features.GetType().GetField("MeshImport", Any).GetValue(features));
            }
            finally
            {
                File.Delete(file);
                if (made) Directory.Delete(dir, true);
            }
        }
    }
}
