using System;
using System.IO;
using System.Xml.Linq;
using BravoMex.PV.Main.ProgramManagement;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    [Collection("Project")]
    public class SettingsTests
    {
        private static void LoadSettings() => ProgramManagement.Ini.GetType().GetMethod("LoadForTests").Invoke(ProgramManagement.Ini, null);

        /// <summary>
        /// With no user settings file the shipped default settings are read and the welcome window
        /// is asked for; the user's settings file, once there, is read instead. (The program's own
        /// save, SaveForTests, cannot run under Mono: it fits the window position to the screens
        /// through user32's EnumDisplaySettings; so the user file here is the shipped one, edited.)
        /// </summary>
        [Fact]
        public void SettingsAreReadFromTheUserFileElseFromTheShippedDefaults()
        {
            File.Delete(ProgramManagement.Paths.IniPath);
            LoadSettings();
            Assert.True(ProgramManagement.Ini.GuiProperties.ShowWelcomeWindow);
            Assert.Equal(new Guid("3aef282c-2f1b-4e78-adf8-f84881c68b65"), ProgramManagement.Ini.UserUnitSystem);
            Assert.Equal(string.Empty, ProgramManagement.Ini.UserProjectsPath);

            var user = XDocument.Load(ProgramManagement.Paths.IniDefaultPath);
            user.Root.SetAttributeValue("LastUsedVersion", ProgramManagement.AppInfo.Major + "." + ProgramManagement.AppInfo.Minor);
            user.Root.Element("Misc").SetAttributeValue("UserProjectsPath", "/home/planner/Projects");
            user.Save(ProgramManagement.Paths.IniPath);
            LoadSettings();

            Assert.Equal("/home/planner/Projects", ProgramManagement.Ini.UserProjectsPath);
        }
    }
}
