using System.IO;
using System.Xml.Linq;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    [Collection("Project")]
    public class SettingsTests
    {
        private static void Call(object target, string method) => target.GetType().GetMethod(method).Invoke(target, null);

        /// <summary>
        /// The settings are read from the user's settings file (here in the test temp folder, so
        /// nothing in the home folder counts), and the parts list settings, which the settings' Save
        /// writes to their own file, read back. The settings' Save as a whole cannot run under Mono:
        /// it fits the saved window position to the screens through user32's EnumDisplaySettings
        /// (AlsavexScreen); so the user file here is the shipped default, edited.
        /// </summary>
        [Fact]
        public void SettingsAreReadFromTheUserFileAndThePartsListSettingsComeBack()
        {
            try
            {
                Call(ProgramManagement.Ini, "LoadForTests");
                Directory.CreateDirectory(ProgramManagement.Paths.IniFolderPath); // as the program's start makes it
                var user = XDocument.Load(ProgramManagement.Paths.IniDefaultPath);
                user.Root.Element("Misc").SetAttributeValue("UserProjectsPath", "/home/planner/Projects");
                user.Save(ProgramManagement.Paths.IniPath);
                ProgramManagement.Ini.Stueckliste.StuecklistenWerte["Wechselrichter"] = new StuecklistenData(false, "WR-4711");
                Call(ProgramManagement.Ini.Stueckliste, "Save");

                Call(ProgramManagement.Ini, "LoadForTests");

                Assert.Equal("/home/planner/Projects", ProgramManagement.Ini.UserProjectsPath);
                var partsList = ProgramManagement.Ini.Stueckliste.StuecklistenWerte["Wechselrichter"];
                Assert.Equal("WR-4711", partsList.Artikelnummer);
                Assert.False(partsList.IsVisible);
            }
            finally
            {
                File.Delete(ProgramManagement.Paths.IniPath);
                File.Delete(ProgramManagement.Paths.StuecklistenIniFilePath);
                Call(ProgramManagement.Ini, "LoadForTests");
            }
        }
    }
}
