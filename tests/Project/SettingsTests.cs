using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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
        /// Brazil, like the Netherlands, gets its own tariffs and grid voltage from the regional
        /// settings' Load, so the country change warning (ucSystem) names them for it too.
        /// </summary>
        [Fact]
        public void BrazilHasTariffsAndAcSettings()
        {
            Assert.True(new QuareTix.PV.Main.Project.RegionalSettings().CountryHasTariffsOrAcSettings("BRA"));
        }

        /// <summary>
        /// A climate file in another country, accepted on the system page (ucSystem's
        /// ChangeMeteoFile: the regional settings' Load with the project reset), resets the cables
        /// to what a new project gets, the stored default security devices with them (the new cable
        /// model had none). The reset stops after the cables, at the default tariffs (hidden strings).
        /// </summary>
        [Fact]
        public void CountryChangeResetsCablesToTheStoredDefaultSecurityDevices()
        {
            try
            {
                ProjectFileTests.NewProject();
                var defaults = ProgramManagement.Ini.DefaultSecurityDevices;
                defaults.SecurityDevices_BeforeConsumer = new System.Collections.Generic.List<SecurityDevice> { new SecurityDevice(BravoMex.Infrastructure.Common.Enums.PlanElementType.ElectricMeter_Uni) };
                defaults.SecurityDevices_BeforeInverter = new System.Collections.Generic.List<SecurityDevice> { new SecurityDevice(BravoMex.Infrastructure.Common.Enums.PlanElementType.Fuse_Inverter) };

                Record.Exception(() => new QuareTix.PV.Main.Project.RegionalSettings().Load("ESP", false));

                var cables = QuareTix.PV.Main.ProjectController.ProjectModel.AllCablesModel;
                Assert.True(cables.HasFeedMeterIn);
                Assert.Equal(BravoMex.Infrastructure.Common.Enums.PlanElementType.Fuse_Inverter, Assert.Single(cables.Data.ListOfCablesPerInverter[0].SecurityDevices_BeforeInverter).DeviceType);
            }
            finally
            {
                Call(ProgramManagement.Ini, "LoadForTests");
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A project loaded from an older file in total-loss mode, or whose inverters did not load
        /// as saved, hands the stored default security devices on to its cable model (the project
        /// file loader), as a new project and a newer file do: an inverter added afterwards with the
        /// wiring table's 'new' button gets them on its cable when the cables page syncs (it got none).
        /// </summary>
        [Fact]
        public void InverterAddedToALoadedProjectGetsTheStoredDefaultSecurityDevices()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                ProgramManagement.Ini.DefaultSecurityDevices.SecurityDevices_BeforeInverter = new System.Collections.Generic.List<SecurityDevice> { new SecurityDevice(BravoMex.Infrastructure.Common.Enums.PlanElementType.Fuse_Inverter) };
                var load = typeof(QuareTix.PV.Main.Serialization.Load).Assembly.GetType("BravoMex.PV.Main.ProjectManagement.Serialization.ProjectXml.LoadAllCablesModel").GetMethod("Load", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
                var olderFile = new BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVData { Kabel = new BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVDataKabel { KabelObjekt = new BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVDataKabelKabelObjekt[0] } };
                var areas = model.PvGeneratorModel.Data.ModuleAreaList;

                foreach (var (inverterLoaded, totalLoss) in new[] { (true, true), (false, false) })
                {
                    var cables = (AllCablesModel)load.Invoke(null, new object[] { new AllCablesModel(model.AllInverterModel, model.SystemTypeInfo), olderFile, model.AllInverterModel, model.SystemTypeInfo, inverterLoaded, totalLoss });
                    var wiring = model.AllInverterModel.Data.Verschaltungen[0];
                    AllInverterController.NewWr(model.AllInverterModel.Data.Verschaltungen, wiring, areas.ModulfeldIdListe, wiring[0].Data.Inverter.Data.DbInverter);
                    new QuareTix.PV.Main.Cable.CableController(cables, model.AllInverterModel, model.AcGridModel, areas);

                    Assert.Equal(BravoMex.Infrastructure.Common.Enums.PlanElementType.Fuse_Inverter, Assert.Single(cables.GetInverterCable(wiring[wiring.Count - 1].Data.InverterConfigurationGuid).SecurityDevices_BeforeInverter).DeviceType);
                }
            }
            finally
            {
                Call(ProgramManagement.Ini, "LoadForTests");
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The settings are written by the settings' Save (the user's settings file, here in the test
        /// temp folder, and the parts list settings in their own file) and read back.
        /// </summary>
        [Fact]
        public void SettingsAreSavedAndReadBack()
        {
            try
            {
                Call(ProgramManagement.Ini, "LoadForTests");
                Directory.CreateDirectory(ProgramManagement.Paths.IniFolderPath); // as the program's start makes it
                ProgramManagement.Ini.UserProjectsPath = "/home/planner/Projects";
                ProgramManagement.Ini.Stueckliste.StuecklistenWerte["Wechselrichter"] = new StuecklistenData(false, "WR-4711");
                Call(ProgramManagement.Ini, "SaveForTests");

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

        /// <summary>
        /// A wiring limit switch set as the default (the parameters dialog's "calculate sizing
        /// factor") is saved with the settings and copied into a new project's limits.
        /// </summary>
        [Fact]
        public void WiringLimitsSwitchIsKeptForNewProjects()
        {
            try
            {
                Call(ProgramManagement.Ini, "LoadForTests");
                Directory.CreateDirectory(ProgramManagement.Paths.IniFolderPath);
                ProgramManagement.Ini.Verschaltung.Grenzen.AssignFrom(new VerschaltungsGrenzen { IstDimFaktorBerechnen = true });
                Call(ProgramManagement.Ini, "SaveForTests");
                Call(ProgramManagement.Ini, "LoadForTests");

                var limits = new VerschaltungsGrenzen();
                ProgramManagement.Ini.Verschaltung.Grenzen.CopyTo(limits);

                Assert.True(limits.IstDimFaktorBerechnen);
            }
            finally
            {
                File.Delete(ProgramManagement.Paths.IniPath);
                File.Delete(ProgramManagement.Paths.StuecklistenIniFilePath);
                Call(ProgramManagement.Ini, "LoadForTests");
            }
        }

        /// <summary>
        /// A project planned in 3D whose generator is still empty gets its first module area when
        /// switched to 2D planning (018 ucSystem's Add3DAreaIfEmpty): that area takes the stored
        /// default degradation (the degradation page's save button) with the stored losses, as a
        /// new project's first area and the PV field page's new areas do.
        /// </summary>
        [Fact]
        public void FirstAreaAfterLeaving3DTakesTheDefaultDegradation()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                var stored = new PvModuleDegradationModel();
                stored.Data.TypeOfDegradation = ModuleDegradation.Logarithmisch;
                ProgramManagement.Ini.PvModuleDegradation.AssignFrom(stored);
                model.PvGeneratorModel.Data.ModuleAreaList.Clear();
                model.AllInverterModel.Data.Verschaltungen.Clear();

                typeof(BravoMex.PV.Desktop.WinForms.ucSystem).GetMethod("Add3DAreaIfEmpty", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null);

                Assert.Equal(ModuleDegradation.Logarithmisch, model.PvGeneratorModel.Data.ModuleAreaList[0].Data.PvModuleDegradationModel.Data.TypeOfDegradation);
            }
            finally
            {
                Call(ProgramManagement.Ini, "LoadForTests");
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The 3D view writes its settings (Visu3D) into the settings file; the settings' Save
        /// carries them over from the file on disk.
        /// </summary>
        [Fact]
        public void SaveKeepsThe3DViewsSettings()
        {
            try
            {
                Call(ProgramManagement.Ini, "LoadForTests");
                Directory.CreateDirectory(ProgramManagement.Paths.IniFolderPath);
                Call(ProgramManagement.Ini, "SaveForTests");
                var xml = System.Xml.Linq.XDocument.Parse(File.ReadAllText(ProgramManagement.Paths.IniPath));
                xml.Root.Add(new System.Xml.Linq.XElement("Visu3D", new System.Xml.Linq.XAttribute("Camera", "1")));
                File.WriteAllText(ProgramManagement.Paths.IniPath, xml.ToString());

                Call(ProgramManagement.Ini, "SaveForTests");

                Assert.NotNull(System.Xml.Linq.XDocument.Parse(File.ReadAllText(ProgramManagement.Paths.IniPath)).Root.Element("Visu3D"));
            }
            finally
            {
                File.Delete(ProgramManagement.Paths.IniPath);
                File.Delete(ProgramManagement.Paths.StuecklistenIniFilePath);
                Call(ProgramManagement.Ini, "LoadForTests");
            }
        }

        /// <summary>
        /// The OND import window's size and place are saved with the settings and read back, as the
        /// PAN import window's are.
        /// </summary>
        [Fact]
        public void ImportOndWindowSizeIsSavedAndReadBack()
        {
            try
            {
                Call(ProgramManagement.Ini, "LoadForTests");
                Directory.CreateDirectory(ProgramManagement.Paths.IniFolderPath);
                ProgramManagement.Ini.GuiProperties.ImportOndView.Size = new System.Drawing.Size(900, 650);
                Call(ProgramManagement.Ini, "SaveForTests");

                Call(ProgramManagement.Ini, "LoadForTests");

                Assert.Equal(new System.Drawing.Size(900, 650), ProgramManagement.Ini.GuiProperties.ImportOndView.Size);
            }
            finally
            {
                File.Delete(ProgramManagement.Paths.IniPath);
                File.Delete(ProgramManagement.Paths.StuecklistenIniFilePath);
                Call(ProgramManagement.Ini, "LoadForTests");
            }
        }

        /// <summary>
        /// A report template's sections are saved to the template file with the settings and read
        /// back, the nested ones as well as those at the top.
        /// </summary>
        [Fact]
        public void ReportTemplatesNestedSectionIsReadBack()
        {
            try
            {
                Call(ProgramManagement.Ini, "LoadForTests");
                Directory.CreateDirectory(ProgramManagement.Paths.IniFolderPath);
                var template = ProgramManagement.Ini.Report.Templates[0];
                var model = new ReportDocumentConfigModel();
                template.CopyTo(model);
                bool isChecked = template.GetContentItemById(ReportContentItemId.Uebersicht_PVSystem).Checked;
                model.GetContentItemById(ReportContentItemId.Uebersicht_PVSystem).Data.Checked = !isChecked;
                template.AssignFrom(model);
                Call(ProgramManagement.Ini, "SaveForTests");

                Call(ProgramManagement.Ini, "LoadForTests");

                Assert.Equal(!isChecked, ProgramManagement.Ini.Report.Templates[0].GetContentItemById(ReportContentItemId.Uebersicht_PVSystem).Checked);
            }
            finally
            {
                File.Delete(ProgramManagement.Paths.IniPath);
                File.Delete(ProgramManagement.Paths.StuecklistenIniFilePath);
                File.Delete(ProgramManagement.Paths.IniReportTemplateFilePath);
                Call(ProgramManagement.Ini, "LoadForTests");
            }
        }

        /// <summary>
        /// A settings file whose Misc element has no unit system still loads the sections read
        /// after it: a chart curve's colour is read back.
        /// </summary>
        [Fact]
        public void SettingsWithoutUnitSystemStillLoadTheChartCurves()
        {
            try
            {
                Call(ProgramManagement.Ini, "LoadForTests");
                Directory.CreateDirectory(ProgramManagement.Paths.IniFolderPath);
                ProgramManagement.Ini.LastSelectedChartCurves["Netzeinspeisung"] = System.Drawing.Color.Red;
                Call(ProgramManagement.Ini, "SaveForTests");
                var xml = System.Xml.Linq.XDocument.Parse(File.ReadAllText(ProgramManagement.Paths.IniPath));
                xml.Root.Element("Misc").Attribute("UserUnitSystem").Remove();
                File.WriteAllText(ProgramManagement.Paths.IniPath, xml.ToString());

                Call(ProgramManagement.Ini, "LoadForTests");

                Assert.Equal(System.Drawing.Color.Red.ToArgb(), ProgramManagement.Ini.LastSelectedChartCurves["Netzeinspeisung"].ToArgb());
            }
            finally
            {
                File.Delete(ProgramManagement.Paths.IniPath);
                File.Delete(ProgramManagement.Paths.StuecklistenIniFilePath);
                Call(ProgramManagement.Ini, "LoadForTests");
            }
        }

        /// <summary>
        /// The report templates copy into an array of their interface type, as ToArray makes it.
        /// </summary>
        [Fact]
        public void ReportTemplatesCopyIntoAnInterfaceArray()
        {
            var templates = ProgramManagement.Ini.Report.Templates;

            Assert.Equal(templates.Count, templates.ToArray().Length);
        }

        /// <summary>
        /// A point of a module area's linear degradation (018's ucDegradation grid) entered in a
        /// German UI, with a decimal comma as the grid shows it, keeps its value.
        /// </summary>
        [Fact]
        public void DegradationPointWithDecimalCommaKeepsItsValue()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                var area = ProjectFileTests.NewProject().PvGeneratorModel.Data.ModuleAreaList[0];
                area.Data.PvModuleDegradationModel.Data.LinearPoints.Clear();
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                // Mono's chart cannot be built (see tests/Desktop), so the grid's check is asked without its controls.
                var page = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(BravoMex.PV.Desktop.WinForms.ucDegradation));
                System.GC.SuppressFinalize(page);
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                page.GetType().GetField("_area", flags).SetValue(page, area);

                Assert.True((bool)page.GetType().GetMethod("IsDegradationCorrect", flags).Invoke(page, new object[] { 0, "10", "97,5" }));
                Assert.Equal(97.5, area.Data.PvModuleDegradationModel.Data.LinearPoints[10]);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// First start of a new version after the settings were reset in the previous one: the
        /// reset (ProgramManagementGeneral.ClearReportcreationSettingsFiles) left the previous
        /// version's report template file empty, and this version has none yet. The settings load
        /// writes a new template file and reads it, so the built-in templates are there and the
        /// settings after the report section load too (the empty old file was read again and the
        /// whole settings load failed).
        /// </summary>
        [Fact]
        public void EmptyReportTemplateFileOfThePreviousVersionStillLoadsTheSettings()
        {
            var ini = ProgramManagement.Ini;
            var rootPaths = (IEnumerable<string>)ini.GetType().GetMethod("GetIniRootPaths", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            string root = rootPaths.First();
            string current = ProgramManagement.Paths.IniReportTemplateFilePath;
            string old = Path.Combine(root, ProgramManagement.Paths.IniFolderName, Path.GetFileName(current));
            bool rootExisted = Directory.Exists(root);
            try
            {
                if (File.Exists(current))
                {
                    File.Delete(current);
                }
                Directory.CreateDirectory(Path.GetDirectoryName(old));
                File.WriteAllText(old, "");

                Call(ini, "LoadForTests");

                Assert.Contains(ini.Report.Templates, t => t.Id == ReportDocumentConfigModel.PredefinedDocumentConfigIdCustomerExtended);
            }
            finally
            {
                File.Delete(old);
                if (!rootExisted)
                {
                    Directory.Delete(root, true);
                }
                if (File.Exists(current))
                {
                    File.Delete(current);
                }
                Call(ini, "LoadForTests");
            }
        }
    }
}
