using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using Xunit;

namespace BravoMex.PV.Tests.Desktop
{
    /// <summary>The desktop program's (018) own jobs beyond its pages: its menus, the comparison's file list and the plan export.</summary>
    [Collection("Project")]
    public class MoreDesktopJobsTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private const string Extension = "." + QuareTix.PV.Main.SerializationManager.PVProjectExtension;

        /// <summary>
        /// The project comparison offers the project files of the chosen folder (the files the
        /// program saves, with its project file extension), and no other files.
        /// </summary>
        [Fact]
        public void ProjectComparisonListsTheProjectFilesOfTheChosenFolder()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "comparison-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                File.WriteAllText(Path.Combine(folder, "Plant" + Extension), "");
                File.WriteAllText(Path.Combine(folder, "Notes.txt"), "");
                // (the form's own constructor takes the Mono test host down; the controls the list uses are set in its place)
                var form = FormatterServices.GetUninitializedObject(typeof(FormProjektvergleich));
                var files = new ListBox();
                var path = FormatterServices.GetUninitializedObject(typeof(QuareTix.Common.Forms.AlsavexTextBox));
                typeof(QuareTix.Common.Forms.AlsavexTextBox).GetField("_textBox", Any).SetValue(path, new RichTextBox { Text = folder });
                typeof(FormProjektvergleich).GetField("_path", Any).SetValue(form, path);
                typeof(FormProjektvergleich).GetField("_lbx1", Any).SetValue(form, files);

                typeof(FormProjektvergleich).GetMethod("BefülleProjekteListe", Any).Invoke(form, null);

                Assert.Equal(new[] { "Plant" + Extension }, files.Items.Cast<string>());
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// The main window's recent projects menu lists the recently loaded project files that
        /// still exist, each item carrying the path it loads.
        /// </summary>
        [Fact]
        public void RecentProjectsMenuListsTheProjectFilesThatStillExist()
        {
            var file = Path.Combine(Path.GetTempPath(), "Recent" + Extension);
            var gone = Path.Combine(Path.GetTempPath(), "Gone" + Extension);
            try
            {
                File.WriteAllText(file, "");
                ProgramManagement.Ini.RecentProjects.Add(file);
                ProgramManagement.Ini.RecentProjects.Add(gone);
                if (FormMain.Presenter == null) new FormMain();
                var form = (FormMain)QuareTix.Common.Forms.Helper.AlsavexMessageBox.UIMainWindow;
                var listType = typeof(FormMain).GetNestedType("ProjectListType", BindingFlags.NonPublic);

                typeof(FormMain).GetMethod("RefreshListOfProjects", Any).Invoke(form, new[] { Enum.Parse(listType, "RecentlyLoaded") });

                var menu = (ToolStripMenuItem)typeof(FormMain).GetField("recentProjectsMenuItem", Any).GetValue(form);
                var paths = menu.DropDownItems.Cast<ToolStripItem>().Select(item => (string)item.Tag).ToList();
                Assert.Contains(file, paths);
                Assert.DoesNotContain(gone, paths);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// The plans page's SVG export writes the plan 1200 pixels wide, narrowed by the aspect
        /// ratio for a plan higher than wide: a plan twice as high as wide is 600 pixels wide.
        /// </summary>
        [Fact]
        public void PlanSvgExportNarrowsAPortraitPlan()
        {
            var file = Path.Combine(Path.GetTempPath(), "MoreDesktopJobsTests.pln");
            Vector2 V(int x, int y) => new Vector2 { X = x.ToString(), Y = y.ToString() };
            var plan = new PlanData
            {
                Layers = new[] { new PlanDataLayers { Name = "Roof" } },
                Elements = new[]
                {
                    new ElementType
                    {
                        LayerId = "0", Position = V(0, 0), LineColor = "#000000",
                        SpecificData = new ElementTypeSpecificData { Item = new PolygonType { LineType = "0", Vectors = new[] { V(0, 0), V(100, 0), V(100, 200), V(0, 200) } } },
                    },
                },
            };
            try
            {
                using (var writer = new StreamWriter(file))
                {
                    new System.Xml.Serialization.XmlSerializer(typeof(PlanData)).Serialize(writer, plan);
                }

                new PlanPresenter { CurrentPath = file }.ExportToSvg(Path.ChangeExtension(file, ".svg"), QuareTix.PV.Main.Plan.PlanType.Bemassungsplan);

                var svg = System.Xml.Linq.XDocument.Load(Path.ChangeExtension(file, ".svg")).Root;
                Assert.StartsWith("600", (string)svg.Attribute("width"));
            }
            finally
            {
                File.Delete(file);
                File.Delete(Path.ChangeExtension(file, ".svg"));
            }
        }

        /// <summary>The tariff panel draws a one-pixel border in the program's border colour around what it paints.</summary>
        [Fact]
        public void TariffPanelDrawsItsBorderInTheThemeColour()
        {
            using (var panel = new TariffPanel { Size = new System.Drawing.Size(40, 30), BackColor = System.Drawing.Color.White })
            using (var bitmap = new System.Drawing.Bitmap(40, 30))
            {
                panel.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, 40, 30));

                Assert.Equal(ProgramManagement.Gui.Colors.BorderColor.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
                Assert.Equal(System.Drawing.Color.White.ToArgb(), bitmap.GetPixel(20, 15).ToArgb());
            }
        }
    }
}
