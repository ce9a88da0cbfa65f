using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.Models;
using QuareTix.Common.Forms;
using Xunit;
using Resources = BravoMex.Infrastructure.Resources.Properties.Resources;

namespace BravoMex.PV.Tests.Desktop
{
    /// <summary>
    /// What the desktop program's (018) forms compute for display, checked on the forms as the
    /// user opens them.
    /// </summary>
    [Collection("Project")]
    public class FormLogicSlipsTests
    {
        /// <summary>
        /// The load shedding dialog's day chart (018's ucChart in ucPrioritaet) spans the 1440
        /// minutes of a day with six ticks, so its middle tick is noon and is labelled 12 (the
        /// labels read 2, 4, 06 ... 12, half the hour they mark).
        /// </summary>
        [Fact]
        public void LoadSheddingChartLabelsItsMiddleTickNoon()
        {
            var socSwitch = new SocSwitchModel();
            socSwitch.Data.Time1.Value = "06:00";
            socSwitch.Data.Time2.Value = "20:00";
            using (var form = new FormLastabwurf(socSwitch))
            {
                form.Show();
                var priority = Field<Panel>(form, "panel4").Controls[0];
                var chart = Field<Panel>(priority, "panel1").Controls.OfType<ucChart>().Single();
                var drawn = Field<Bitmap>(chart, "chartBitmap");

                // Where ucChart puts the middle label: the plot runs from x 22 over width - 67
                // pixels, the label starts 14 pixels left of tick 3 of 6, on the line below the axis.
                float plotWidth = drawn.Width - 67;
                var at = new PointF(22 + plotWidth * 3f / 6 - 14, drawn.Height - 15);
                AssertDrawnText(drawn, "12", at, Rectangle.FromLTRB((int)at.X, drawn.Height - 14, (int)(at.X + plotWidth / 6), drawn.Height));
            }
        }

        /// <summary>
        /// The off-grid clusters page (018's ucClusters) gives its clusters' total power in kW, on
        /// its label and its bar's title, and the battery energy bar's title in kWh (they said
        /// kW*h and kW*h*h).
        /// </summary>
        [Fact]
        public void ClustersPageGivesTotalPowerInKwAndBatteryEnergyInKwh()
        {
            try
            {
                using (var page = InfragisticsControlsTests.OpenClustersPage(out var model))
                {
                    Assert.Equal(model.ClusterConfigurationModel.GesamtLeistungEineNachkommastelle + " kW", Field<Label>(page, "lblGesamtLeistungValue").Text);
                    AssertTitle(Field<PictureBox>(page, "picGesamtLeistung"), Resources.RS_Gesamtleistung + " (kW):");
                    AssertTitle(Field<PictureBox>(page, "picGesamtBatterieenergie"), Resources.RS_Gesamtbatterieenergie + " (kW*h):");
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A bar's title is drawn at its top left corner (QuareTix BalkenPainter).
        /// </summary>
        /// <summary>
        /// The economy page offers a plant with consumption surplus feed-in or net metering, the
        /// concept the rest of the program reads (regional settings, tariff calculator, heat-pump
        /// tariff): a net metering project keeps it when the page opens. Its production tariff grid
        /// shows each tariff's name (with its installation type) in its name column (bound to a
        /// member the tariff lacks, it was empty).
        /// </summary>
        [Fact]
        public void EconomyPageKeepsNetMetering()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithElectricityUsageAdvanced);
                model.AllInverterModel.Data.Verschaltungen.Clear(); // its checks read the engine's results file
                model.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept = BravoMex.PV.Models.Enums.Einspeisekonzept.NetMetering;
                var tariff = new ProductionTariffModel();
                (tariff.Data.Name, tariff.Data.InstallationType, tariff.Data.InUseFrom) = ("Tariff A", "Roof", new DateTime(2024, 1, 1));
                tariff.Data.FeedInTariff = new TariffVm { TariffConcept = BravoMex.PV.Models.OldModels.ProductionTariffConcept.FeedIn };
                tariff.Data.ConsumptionTariff = new TariffVm { TariffConcept = BravoMex.PV.Models.OldModels.ProductionTariffConcept.Consumption };
                tariff.Data.GenerationTariff = new TariffVm { TariffConcept = BravoMex.PV.Models.OldModels.ProductionTariffConcept.Generation };
                model.EconomyModel.Data.ProductionTariffList.ProductionTariffModels.Clear();
                model.EconomyModel.Data.ProductionTariffList.ProductionTariffModels.Add(tariff);
                using (var page = new ucEconomy("Economy"))
                {
                    page.LoadPage();

                    Assert.Equal(BravoMex.PV.Models.Enums.Einspeisekonzept.NetMetering, model.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept);
                    Assert.Equal(BravoMex.PV.Models.Enums.Einspeisekonzept.NetMetering, Field<ComboBox>(page, "feedInConceptComboBox").SelectedValue);
                    Assert.Equal("Tariff A (Roof)", Field<DataGridView>(page, "productionTariffGridView").Rows[0].Cells["TariffName"].Value);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        private static void AssertTitle(PictureBox box, string title)
        {
            var drawn = (Bitmap)box.Image;
            var size = TextRenderer.MeasureText(title, GuiConfig.Instance.SmallFont);
            AssertDrawnText(drawn, title, PointF.Empty, new Rectangle(0, 0, Math.Min(size.Width, drawn.Width), Math.Min(size.Height - 2, drawn.Height)));
        }

        /// <summary>
        /// The pixels of <paramref name="region"/> in <paramref name="drawn"/> are those of the text
        /// drawn in the forms' small font at <paramref name="at"/> on white.
        /// </summary>
        private static void AssertDrawnText(Bitmap drawn, string text, PointF at, Rectangle region)
        {
            using (var expected = new Bitmap(drawn.Width, drawn.Height))
            {
                using (var g = Graphics.FromImage(expected))
                {
                    g.Clear(Color.White);
                    g.DrawString(text, GuiConfig.Instance.SmallFont, Brushes.Black, at);
                }

                for (int x = region.Left; x < region.Right; x++)
                {
                    for (int y = region.Top; y < region.Bottom; y++)
                    {
                        Assert.Equal(expected.GetPixel(x, y).ToArgb(), drawn.GetPixel(x, y).ToArgb());
                    }
                }
            }
        }

        /// <summary>
        /// The wiring quality dialog (018's FormGuete) labels each criterion's bar with its share
        /// in percent: an inverter efficiency loss of 4.95 % of the 5 % allowed scores 0.01 and
        /// reads "1 %".
        /// </summary>
        [Fact]
        public void QualityBarLabelsItsShareInPercent()
        {
            var wiring = new AutomaticPvSystem { Wirkungsgradverlust = 0.0495 };
            // Several module lists: three criteria, the efficiency loss in the third row.
            var limits = new BravoMex.PV.Tools.InverterConfiguration.PunkteDTO { MaxAnzahlWr = 10, AbsMaxDimFaktor = 1, AbsMinDimFaktor = 1, RelMaxFaktor = 1, RelMinFaktor = 1 };
            using (var form = new FormGuete(wiring, limits))
            {
                var drawn = (Bitmap)Field<PictureBox>(form, "picAnzahlVerschaltungen").Image;
                using (var expected = new Bitmap(drawn.Width, drawn.Height))
                {
                    using (var g = Graphics.FromImage(expected))
                    {
                        g.Clear(Color.White);
                        g.DrawString("1 %", GuiConfig.Instance.SmallFont, new SolidBrush(((BravoMex.Infrastructure.Common.Interfaces.IAlsavexColors)BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors).HeadersAndDiagram), new PointF(35f, 2f));
                    }

                    // The text's area, right of the (2-pixel) fill and inside the bar's frame.
                    for (int x = 35; x < drawn.Width - 1; x++)
                        for (int y = 1; y < drawn.Height - 1; y++)
                            Assert.Equal(expected.GetPixel(x, y).ToArgb(), drawn.GetPixel(x, y).ToArgb());
                }
            }
        }

        /// <summary>
        /// The system page's climate file fast selection (018's UserControlMeteoFastSelection):
        /// when the user's typing in the focused country box matches no country, its selection is
        /// empty and the view model keeps the country it had (the handler unboxed the empty value
        /// to a Guid and threw).
        /// </summary>
        [Fact]
        public void FastSelectionKeepsTheCountryWhenTheTypedTextMatchesNone()
        {
            var germany = Guid.NewGuid();
            var viewModel = new QuareTix.PV.Contracts.MeteoFastSelectionViewModel { SelectedCountryId = germany };
            viewModel.Countries.Add(germany, "Deutschland");
            viewModel.Countries.Add(Guid.NewGuid(), "Chile");
            using (var host = new Form())
            using (var selection = new UserControlMeteoFastSelection { ViewModel = viewModel })
            {
                host.Controls.Add(selection);
                host.Show();
                selection.Initialize();
                var countries = Field<ComboBox>(selection, "cmbLaender");
                countries.Focus();

                countries.SelectedIndex = -1;

                Assert.Equal(germany, viewModel.SelectedCountryId);
            }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }
    }
}
