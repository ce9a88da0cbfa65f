using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ErrorHandling;
using Xunit;

namespace BravoMex.PV.Tests.Desktop
{
    /// <summary>
    /// Values a user types or picks that the desktop program's dialogs (018) refuse, and plant
    /// rules that the plant checks (025's OnGridUeberpruefung, OffGridUeberpruefung) report.
    /// </summary>
    [Collection("Project")]
    public class DialogErrorPathsTests
    {
        /// <summary>
        /// The holiday dialog (018's FormUrlaub): a consumption share above 100 % (with a message)
        /// or one that is not a number keeps the user in the box and the profile's share as it was;
        /// a share from 0 to 100 is taken.
        /// </summary>
        [Fact]
        public void HolidayDialogTakesOnlySharesFromZeroToHundred()
        {
            var profile = new QuareTix.PV.Main.Consumption.ConsumptionGeneratedViewModelItem { StrombedarfUrlaub = 100 };
            using (var form = new FormUrlaub())
            using (var closer = new Timer { Interval = 200 })
            {
                form.LoadValues(profile);
                closer.Tick += (s, e) => CloseMessageBoxes();
                closer.Start();
                var box = Field<TextBox>(form, "stromsVerbrauchUrlaubTextBox");

                foreach (var refused in new[] { "150", "abc" })
                {
                    box.Text = refused;
                    Assert.True(Validate(form, "StromsVerbrauchUrlaubTextBox_Validating", box));
                    Assert.Equal(100, profile.StrombedarfUrlaub);
                }
                box.Text = "40";
                Assert.False(Validate(form, "StromsVerbrauchUrlaubTextBox_Validating", box));
                Assert.Equal(40, profile.StrombedarfUrlaub);
            }
        }

        /// <summary>
        /// The demand tariff dialog (018's FormDemandTariff) refuses on OK a minimum amount in kWh
        /// per month where it cannot apply: with more than one tariff time, and with yearly
        /// balancing.
        /// </summary>
        [Fact]
        public void DemandTariffRefusesAMinimumAmountPerMonthWhereItCannotApply()
        {
            using (var form = new FormDemandTariff(BravoMex.PV.Main.MVVM.Models.PageStatus.Edit))
            {
                var tariff = new DbDemandTarifEditViewModel { HtNt = new HtNt(), MinimumPrice = 10, MinimumPriceUnit = MindestPreisUnit.kWh_Monat, PeriodicDuration = BilanzierungsPeriodenDauer.Monatlich };
                form.ViewModel = tariff;
                Assert.Equal("", Call(form, "ValidateTariff"));

                tariff.HtNt.EnergyTariffRanges.Add(new EnergyTariffRangeValuesList(1));
                Assert.StartsWith("RS_Bei_unterschiedlichen_Tarifzeiten", (string)Call(form, "ValidateTariff"));

                tariff.HtNt.EnergyTariffRanges.RemoveAt(1);
                tariff.PeriodicDuration = BilanzierungsPeriodenDauer.Jaehrlich;
                Assert.StartsWith("RS_Mindestmenge_nicht_in", (string)Call(form, "ValidateTariff"));
            }
        }

        /// <summary>
        /// The options dialog (018's FormParameter): a logo file that is no image is reported (a
        /// message box) and leaves no logo, so the logo shown before is gone and cannot be deleted.
        /// </summary>
        [Fact]
        public void OptionsDialogDropsALogoFileThatIsNoImage()
        {
            var logo = Path.Combine(Path.GetTempPath(), "bravomex-test-logo-" + Guid.NewGuid().ToString("N") + ".png");
            var noImage = Path.Combine(Path.GetTempPath(), "bravomex-test-noimage-" + Guid.NewGuid().ToString("N") + ".png");
            using (var image = new System.Drawing.Bitmap(4, 4))
            {
                image.Save(logo, System.Drawing.Imaging.ImageFormat.Png);
            }
            File.WriteAllText(noImage, "no image");
            try
            {
                using (var form = FormsTests.OpenOptionsDialog())
                using (var closer = new Timer { Interval = 200 })
                {
                    closer.Tick += (s, e) => CloseMessageBoxes();
                    closer.Start();
                    Call(form, "LoadLogo", logo);

                    Call(form, "LoadLogo", noImage);

                    Assert.Null(Field<PictureBox>(form, "pictureBoxLogo").Image);
                    Assert.False(Field<Button>(form, "buttonDeleteLogo").Enabled);
                }
            }
            finally
            {
                ProjectController.PMC = null;
                File.Delete(logo);
                File.Delete(noImage);
            }
        }

        /// <summary>
        /// The off-grid plant check: more than one cluster is only allowed on a three-phase grid.
        /// </summary>
        [Fact]
        public void OffGridCheckAllowsSeveralClustersOnlyOnAThreePhaseGrid()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(SystemTypeId.OffGridPV);
                var clusters = model.ClusterConfigurationModel.Data.Clusters;
                clusters.Add(new ClusterModel("2"));
                // The shipped battery's type is read by a hidden column name (README), so it is set here.
                clusters.ForEach(cluster => cluster.Data.BatteryOffGridModel.Data.Battery.BatteryType = BatteryType.LeadAcidEnclosedGel);

                Assert.DoesNotContain(new OffGridUeberpruefung().CheckAll(), e => e.ErrorText == "RS_Meldung_MultiClusterSysteme");
                model.AcGridModel.Data.AnzahlPhasen.Value = 1;
                Assert.Contains(new OffGridUeberpruefung().CheckAll(), e => e.ErrorText == "RS_Meldung_MultiClusterSysteme");
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The thermal plant check: a heat pump's second lock period must start two hours after
        /// the first one ends (times in seconds); one hour is reported as an error.
        /// </summary>
        [Fact]
        public void HeatPumpLockPeriodsCloserThanTwoHoursAreReported()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithThermal);
                var thermal = model.ThermalModel.Data;
                thermal.SystemType = ThermalSystemType.WaermepumpeWarmwasserHeizung;
                thermal.HeatPumpHasSwitchOff = true;
                thermal.HeatPumpNumberOfSwitchOffPhases = 2;
                Assert.Empty(new OnGridUeberpruefung().CheckThermalSystem(model).Where(e => e.Typ == ErrorType.Error));

                thermal.HeatPumpSwitchOff2Start = thermal.HeatPumpSwitchOff1End + 3600;
                thermal.HeatPumpSwitchOff2End = thermal.HeatPumpSwitchOff2Start + 3600;

                Assert.Contains(new OnGridUeberpruefung().CheckThermalSystem(model), e => e.Typ == ErrorType.Error && e.ErrorText.StartsWith("RS_StartzeitSperrzeitXMussMindestensZweiStunden"));
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The chart page's series choice (018's MultiSelection, given a new list of the series
        /// and the page's selection, as ucGrafikAusgabe opens it): the user unticks the first
        /// selected series, unticks and ticks again the second, and cancels; the page's selected
        /// series keep their colours (the first had lost its colour, the second had the first's).
        /// </summary>
        [Fact]
        public void ChartSeriesChoiceCancelledLeavesTheSelectedSeriesColours()
        {
            var purple = System.Drawing.Color.FromArgb(System.Drawing.Color.MediumPurple.ToArgb());
            var green = System.Drawing.Color.FromArgb(System.Drawing.Color.LimeGreen.ToArgb());
            var selected = new System.Collections.Generic.Dictionary<string, QuareTix.PV.Main.GUI.SeriesUnitInfo>
            {
                { "First", new QuareTix.PV.Main.GUI.SeriesUnitInfo("First [kW]") { SeriesColor = purple } },
                { "Second", new QuareTix.PV.Main.GUI.SeriesUnitInfo("Second [kW]") { SeriesColor = green } },
            };
            var series = selected.Keys.ToDictionary(name => name, name => new QuareTix.PV.Main.GUI.SeriesUnitInfo(name + " [kW]"));
            using (var dialog = new MultiSelection(series, selected, new[] { System.Drawing.Color.MediumPurple, System.Drawing.Color.LimeGreen }, 10))
            {
                var grid = Field<DataGridView>(dialog, "dataGridView");
                foreach (var (row, ticked) in new[] { (0, false), (1, false), (1, true) })
                {
                    grid.Rows[row].Cells[0].Value = ticked;
                    Call(dialog, "dataGridView_CellContentClick", grid, new DataGridViewCellEventArgs(0, row));
                }

                Assert.Equal(purple, selected["First"].SeriesColor);
                Assert.Equal(green, selected["Second"].SeriesColor);
            }
        }

        private static bool Validate(object owner, string handler, object sender)
        {
            var args = new CancelEventArgs();
            Call(owner, handler, sender, args);
            return args.Cancel;
        }

        private static void CloseMessageBoxes()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    form.Close();
                    return;
                }
            }
        }

        private static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// The main window's save (018's MainPresenter.ProjectSave, not driven by a macro) runs the
        /// save on the background worker's thread and ends: here with false after its error box,
        /// as the archive check cannot pass (it hung, as the calling thread held the autosave lock
        /// that the save takes on the worker's thread).
        /// </summary>
        [Fact]
        public void ProjectSaveThroughTheBackgroundWorkerEnds()
        {
            var file = Path.Combine(Path.GetTempPath(), "H2309Tests-" + Guid.NewGuid().ToString("N") + ".pvprj");
            File.WriteAllText(file, "");
            try
            {
                Project.ProjectFileTests.NewProject();
                if (FormMain.Presenter == null)
                {
                    new FormMain();
                }
                QuareTix.PV.Main.ProjectController.FileName = file;
                bool? saved = null;
                var saving = new System.Threading.Thread(() => saved = FormMain.Presenter.ProjectSave()) { IsBackground = true };
                using (var closer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    closer.Tick += (s, e) => CloseMessageBoxes();
                    closer.Start();
                    saving.Start();
                    var end = DateTime.Now.AddSeconds(60);
                    while (saving.IsAlive && DateTime.Now < end)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                }
                bool ended = !saving.IsAlive;
                if (!ended)
                {
                    saving.Abort(); // frees the autosave lock for the other tests
                }

                Assert.True(ended, "the save did not end within 60 s");
                Assert.False(saved);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.FileName = "";
                QuareTix.PV.Main.ProjectController.PMC = null;
                File.Delete(file);
            }
        }
    }
}
