/*
 * Builds the tables and image files that a PV report is put together from, as one part of the
 * PresentationPresenter class. The table builders read the project model and fill ResultsTable
 * instances. Nested tables are attached through the Tables collection of an outer table. The image
 * builders render roof plans, photo plans, degradation curves, horizons and result charts to files
 * named with a .png extension under the report paths. Each image is recorded as a ReportImage,
 * either in ReportData's per-area dictionaries keyed by module area id or in returned collections.
 * Dispose releases ReportData, and ConvertRtfToPdf runs DocConverter from ReportPvrxFilePath to
 * ReportPvrpFilePath.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using QuareTix.Common.Logger;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.Presentation;
using QuareTix.PV.Main.PvField;
using static QuareTix.PV.Main.Results.ResultsGroup;
using BravoMex.Infrastructure.DocConverter;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Desktop.WinForms.Chart;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Extensions;
using BravoMex.PV.Tools.InverterConfiguration;

namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    public partial class PresentationPresenter : IDisposable
    {
        /// <summary>
        /// Builds an outer two-column table that holds one three-column sub-table per entry in
        /// ListOfBatterySystems. With no entries, the outer table comes back with no sub-tables.
        /// Each sub-table lists the battery inverter block first, then the battery block.
        /// </summary>
        private ResultsTable CreateBatterySystemTable()
        {
            var batterySystemDTO = projectModel.BatterySystemModel;
            var batterySystemTable = CreateEmptyResultsTable(2);
            foreach (var bdto in projectModel.BatterySystemModel.ListOfBatterySystems)
            {
                var bs = bdto.BatterySystem;
                var singleBattryTable = CreateEmptyResultsTable(3);
                batterySystemTable.Tables.Add(singleBattryTable);
                singleBattryTable.AddHeaderRow(Resources.RS_Batteriesystem + "-" + bdto.Name);
                singleBattryTable.AddRow(Resources.RS_Modell,
                    string.Format("{0} {1}", bs.Name,
                        bs.Version));
                singleBattryTable.AddRow(Resources.RS_Hersteller, bs.Company.Name);
                singleBattryTable.AddRow(Resources.RS_Anzahl, bdto.AnzahlBatterieSysteme.ToString());
                // The empty value makes this a group row, and the dash-prefixed rows that follow
                // belong to it.
                singleBattryTable.AddRow(Resources.RS_Batteriewechselrichter, "");
                singleBattryTable.AddRow("‐ " + Resources.RS_ArtDerKopplung, bdto.BatCouplingText);
                // NominalPower is divided by 1000 to be shown with unit kW, so 5000 is shown as 5.
                singleBattryTable.AddRow("‐ " + Resources.RS_Nennleistung, bs.NominalPower / 1000, "kW");
                singleBattryTable.AddRow(Resources.RS_Batterie, "");
                singleBattryTable.AddRow("‐ " + Resources.RS_Hersteller,
                    bs.Battery.Company.Name);
                singleBattryTable.AddRow("‐ " + Resources.RS_Modell,
                    string.Format("{0} {1}", bs.Battery.Name,
                        bs.Battery.Version));
                singleBattryTable.AddRow("‐ " + Resources.RS_Anzahl, bdto.NumberOfBatteries.ToString());

                // A new calculator is made per battery system, and the energy is computed from bs
                // alone.
                var energyInKw = new BatterySystemCalculator().CalculateBatteryEnergyInKwh(bs);

                singleBattryTable.AddRow("‐ " + Resources.RS_Batterieenergie, energyInKw, "kWh");

                var batteryTypeText = bs.Battery.BatteryType.GetDisplayName();
                
                singleBattryTable.AddRow("‐ " + Resources.RS_Batterietyp, batteryTypeText);
            }

            return batterySystemTable;
        }

        /// <summary>
        /// Builds a single three-column table with a header, the phase count and grid voltage (each
        /// with its field's own caption and unit), and the displacement factor prefixed by "cos φ".
        /// A clipping row is added only when HasAbregelung is set.
        /// </summary>
        private ResultsTable CreateAcGridTable()
        {
            var acGridModel = projectModel.AcGridModel;
            var acGridTable = CreateEmptyResultsTable(3);
            acGridTable.AddHeaderRow(Resources.RS_AC_Netz);
            acGridTable.AddRow(acGridModel.Data.AnzahlPhasen.Caption, acGridModel.Data.AnzahlPhasen.Value,
                acGridModel.Data.AnzahlPhasen.UnitText);
            acGridTable.AddRow(acGridModel.Data.NetzSpannung.Caption, acGridModel.Data.NetzSpannung.Value,
                acGridModel.Data.NetzSpannung.UnitText);
            acGridTable.AddRow(acGridModel.Data.Verschiebefaktor.Caption,
                "cos φ " + acGridModel.Data.Verschiebefaktor.Value);

            if (acGridModel.Data.HasAbregelung)
            {
                // Clipping relative to installed DC power is shown as the field's value rounded to
                // one decimal, with the field's caption and unit. Otherwise the absolute limit is
                // shown in kW under a resource caption.
                if (acGridModel.Data.IsClippingRelativeToInstalledDCPower)
                {
                    acGridTable.AddRow(acGridModel.Data.ProzentualeAbregelung.Caption, acGridModel.Data.ProzentualeAbregelung.ValueGuiRounded(1), acGridModel.Data.ProzentualeAbregelung.UnitText);
                }
                else
                {
                    acGridTable.AddRow(Resources.RS_EinspeiseAbregelung, acGridModel.AbsoluteAbregelungInKW, "kW");
                }
            }

            return acGridTable;
        }

        /// <summary>
        /// Columns are typed string and named by their one-based position, so passing 3 gives
        /// columns "1", "2" and "3". Passing zero gives a table with no columns.
        /// </summary>
        private ResultsTable CreateEmptyResultsTable(int numberOfColumns)
        {
            var resultsTable = new ResultsTable();
            for (int i = 0; i < numberOfColumns; i++)
            {
                resultsTable.Columns.Add((i + 1).ToString(), typeof(string));
            }
            return resultsTable;
        }

        /// <summary>
        /// These one-line members are aliases: the five table helpers all delegate to
        /// CreateEmptyResultsTable, and the properties below expose backing fields under other
        /// names.
        /// </summary>
        private ResultsTable CreateDataTableHeader(int numberOfColumns) => CreateEmptyResultsTable(numberOfColumns);
        private ResultsTable InitTable(int numberOfColumns) => CreateEmptyResultsTable(numberOfColumns);
        private ResultsTable InitNewTable(int numberOfColumns) => CreateEmptyResultsTable(numberOfColumns);
        private ResultsTable GenerateHorizontalTable(int numberOfColumns) => CreateEmptyResultsTable(numberOfColumns);
        private ResultsTable TablePageHeader(int numberOfColumns) => CreateEmptyResultsTable(numberOfColumns);
        private ModuleAreaList GetModuleAreas() => PVModuleAreaList;
        /// <summary>
        /// Turns a zero-based index into a one-based label, so index 0 gives "1".
        /// </summary>
        private string GetModuleAreaNumber(int index) => (index + 1).ToString();
        private BravoMex.PV.Models.ProjectModel projectModel => _projectModel;
        private IAlsavexLogger presenterLogger => _logger;
        private ResultsPresenter chartResultsPresenter => _resultsPresenter;
        private BravoMex.PV.Main.ProjectManagement.Services.GetDbEntriesService getDbEntriesService => _getGeneralDbEntriesService;

        /// <summary>
        /// Builds an outer table with one sub-table per Verschaltung, each with a Rs_Parameter
        /// column and a RS_Wert column. Each sub-table starts with a numbered header, then the
        /// connected module areas. A block follows for each inverter with model, manufacturer,
        /// quantity, Dimensionierungsfaktor, MPP lines and any power optimizers.
        /// </summary>
        private ResultsTable CreateInverterAndInverterDataTable_FotovoltaikGenerator()
        {
            var tableWithSubTables = new ResultsTable();

            var modulAreas = projectModel.PvGeneratorModel.Data.ModuleAreaList;

            var verschaltungen = projectModel.AllInverterModel.Data.Verschaltungen;

            var anzahlVerschaltung = 0;
            foreach (var verschaltung in verschaltungen)
            {
                //Innere Tabelle für die einzelne Verschaltung
                var verschaltungTable = new ResultsTable();
                verschaltungTable.Columns.Add(Resources.Rs_Parameter, typeof(string));
                verschaltungTable.Columns.Add(Resources.RS_Wert, typeof(string));
                // The sub-table is attached before it is filled. Rows added afterwards still show
                // in the outer table because the same instance is referenced.
                tableWithSubTables.Tables.Add(verschaltungTable);

                //Zugehörige Modulflächen
                var areaListOfVerschaltung = modulAreas.AreaList(verschaltung.ConnectedModulAreaIDs);

                // anzahlVerschaltung is zero-based, so the first header reads RS_Verschaltung
                // followed by " 1".
                verschaltungTable.AddHeaderRow(Resources.RS_Verschaltung +
                                               string.Format(@" {0}", (anzahlVerschaltung + 1)));

                // The singular caption is used only for exactly one area. Zero or several areas
                // use the plural resource.
                var areaCaption = areaListOfVerschaltung.Count == 1
                    ? Resources.RS_Modulflaeche
                    : Resources.RS_Modulflaechen;

                var areaNames = areaListOfVerschaltung.Bezeichnung;

                verschaltungTable.AddRow(areaCaption, areaNames);

                var wechselrichter = 0;
                foreach (var inverter in verschaltung)
                {
                    //Spacer
                    verschaltungTable.AddRow(string.Format("{0} {1}", Resources.RS_Wechselrichter, wechselrichter + 1),
                        "");

                    verschaltungTable.AddRow("\t" + Resources.RS_Modell,
                        string.Format("{0} {1}", inverter.Data.Inverter.Data.DbInverter.Name,
                            inverter.Data.Inverter.Data.DbInverter.Version));
                    verschaltungTable.AddRow("\t" + Resources.RS_Hersteller,
                        inverter.Data.Inverter.Data.DbInverter.Company.Name);
                    verschaltungTable.AddRow("\t" + Resources.RS_Anzahl,
                        string.Format("{0}", inverter.Data.Quantity));

                    // The factor is validated per inverter against the areas of this Verschaltung
                    // only, and the rounded result gets a " %" suffix.
                    verschaltungTable.AddRow("\t" + Resources.RS_Dimensionierungsfaktor,
                        ValidationFactory.GetValidationWr(inverter, areaListOfVerschaltung, projectModel)
                            .DimensionsierungsfaktorRound(projectModel) + " %");
                    
                    //Mpps
                    for (int i = 0; i < inverter.MppText.Count; i++)
                    {
                        // Only the first MPP line carries the tab-indented caption. Later lines
                        // get an empty caption, so they read as one labelled group.
                        var verschaltungCaption = i == 0 ? "\t" + Resources.RS_Verschaltung : "";
                        verschaltungTable.AddRow(verschaltungCaption, inverter.MppText[i]);
                    }

                    // Each optimizer and count pair becomes one line, with the caption on the
                    // first line only. A count of 2 gives "2x" followed by company, name and
                    // version.
                    var dic = inverter.GetUsedPowerOptimizerWithCount();
                    if (dic.Any())
                    {
                        int counter = 0;
                        //Eingebundene Leistungsoptimierer
                        foreach (var item in dic)
                        {
                            var powerOptimizerCaption = counter == 0 ? "\t" + Resources.RS_Poweroptimizer : "";
                            verschaltungTable.AddRow(powerOptimizerCaption,
                                string.Format("{0}x {1} {2} {3}", item.Value,
                                    item.Key.Company.Name, item.Key.Name, item.Key.Version));
                            counter++;
                        }
                    }

                    // wechselrichter numbers inverters within the current Verschaltung only and
                    // starts again at 0 for the next one.
                    wechselrichter++;
                }

                anzahlVerschaltung++;
            }

            return tableWithSubTables;
        }

        /// <summary>
        /// Renders per-area images for a single report item into ReportData's dictionaries. These
        /// are keyed by area id, so an area that already has an entry is not rendered again.
        /// counter follows the area's position in ModuleAreaList and feeds both the file name and
        /// the one-based caption. Every path out of an iteration advances it. One ChartPV instance
        /// serves all degradation charts of this call and is disposed when the loop ends.
        /// </summary>
        private void CreateUserGuiChartsToBitmaps(ReportContentItemId reportContentItemId)
        {
            using (ChartPV chartPv = new ChartPV())
            {
                var counter = 0;
                foreach (var area in projectModel.PvGeneratorModel.Data.ModuleAreaList)
                {
                    var id = area.Data.Id;
                    // Roof plan images are made only for roof areas, and other areas add nothing
                    // in this section.
                    if (reportContentItemId == ReportContentItemId.AufbauAnlage_ModulFlaechen_BildDachplan ||
                        reportContentItemId == ReportContentItemId.DachplanImAnhang)
                    {
                        if (area.IsRoof)
                        {
                            if (ReportData.DachplanBilder.ContainsKey(id))
                            {
                                // The counter is advanced before leaving here, so the next area
                                // keeps its own index.
                                counter++;
                                continue;
                            }

                            // The {0:000} format pads counter to three digits, so counter 4 gives
                            // Image_Rooftop_004.png while the caption ends in 5.
                            string bitmapPath =
                                Path.Combine(ReportData.ReportDataPath, string.Format(@"Image_Rooftop_{0:000}.png", counter));

                            var image = new ReportImage(bitmapPath,
                                Resources.RS_Dachansicht + " " + (counter + 1));
                            // When GeneratePicture returns null, the null-conditional Save writes
                            // nothing. The ReportImage is still recorded below.
                            using (var b = Roof2DPresenter.GeneratePicture(area))
                            {
                                b?.Save(bitmapPath);
                            }

                            ReportData.DachplanBilder.Add(id, image);
                        }
                    }

                    if (reportContentItemId == ReportContentItemId.AufbauAnlage_ModulFlaechen_BildPhotoPlan ||
                        reportContentItemId == ReportContentItemId.Photoplan)
                    {
                        if (area.Data.HasPhotoplan)
                        {
                            // The photo plan model is built only for areas flagged HasPhotoplan,
                            // and it is used only when PhotoPlanPictureExists returns true.
                            var photoplanModel = new PhotoPlanModel(area,
                                ProgramManagement.Paths.PhotoplanDir,
                                ProgramManagement.Paths.StartUpDir);
                            if (photoplanModel.PhotoPlanPictureExists())
                            {
                                if (ReportData.PhotoplanBilder.ContainsKey(id))
                                {
                                    // As with the roof view, the counter is advanced before
                                    // continuing.
                                    counter++;
                                    continue;
                                }

                                string bitmapPath =

                                    Path.Combine(ReportData.ReportDataPath, string.Format(@"Image_Photoplan_{0:000}.png", counter));

                                var image = new ReportImage(bitmapPath,
                                    Resources.RS_Foto_Vorschau + " " + (counter + 1));
                                // The result picture is loaded and saved again under
                                // ReportDataPath, so the report refers to its own copy. The using
                                // block releases the loaded bitmap straight away.
                                using (var b = new Bitmap(photoplanModel.ImgResultPath))
                                {
                                    b?.Save(bitmapPath);
                                }

                                ReportData.PhotoplanBilder.Add(id, image);
                            }
                        }
                    }

                    if (reportContentItemId == ReportContentItemId.AufbauAnlage_ModulFlaechen_DegradationKennlinie)
                    {
                        if (ReportData.ModuldegradationBilder.ContainsKey(id))
                        {
                            // The counter is advanced before continuing; every later section is
                            // skipped for this area.
                            counter++;
                            continue;
                        }

                        // The period is cast to int and passed as the year count, together with
                        // monthly steps, to build the chart data.
                        var year = (int) projectModel.EconomyModel.Data.Betrachtungszeitraum;
                        var moduldegradation = new Moduldegradation(area, Moduldegradation.Schrittweite.Monatlich);
                        // A failure here is logged with the area's counter. Because Add comes
                        // last, no ModuldegradationBilder entry is left for that area, and a later
                        // call tries it again.
                        try
                        {
                            var bitmapPath = Path.Combine(ReportData.ReportDataPath,
                                string.Format(@"Image_Moduldegradation_{0:000}.png", counter));
                            var image = new ReportImage(bitmapPath,
                                Resources.rs_Moduldegradation + " " + (counter + 1));
                            // Uses the same quality, width and height values that
                            // CreateDiagrammBitmap falls back to when no width is given.
                            var b = chartPv.CreateBitmapForExport(
                                ModuldegradationForChart.DataForChart(moduldegradation, year),
                                3, 964, 600);
                            b?.Save(bitmapPath);
                            b?.Dispose();
                            ReportData.ModuldegradationBilder.Add(id, image);
                        }
                        catch (Exception ex)
                        {
                            presenterLogger.Error("Moduldegradation Chart " + counter + ": " + ex);
                        }
                    }

                    var createHorizonChart = false;
                    // The 3D horizon is shared, so only the first area gets its chart (the report
                    // looks it up there), while the 2D shading item draws each area's own horizon.
                    if (counter == 0 && reportContentItemId == ReportContentItemId.AufbauAnlage_Horizont3D)
                    {
                        createHorizonChart = true;
                    }

                    if (reportContentItemId == ReportContentItemId.AufbauAnlage_ModulFlaechen_Verschattung)
                    {
                        createHorizonChart = true;
                    }

                    if (createHorizonChart)
                    {
                        if (ReportData.Horizontbilder.ContainsKey(id))
                        {
                            // Continuing here skips the 3D screenshot section below; the counter
                            // is advanced first.
                            counter++;
                            continue;
                        }

                        // Without 3D, the points come from the area's own shading model. With 3D,
                        // they come from the shared HorizonShading3D. If horizon shading is off in
                        // the chosen source, horizonList stays null and no image is made.
                        Dictionary<int, double> horizonList = null;

                        if (!projectModel.SystemTypeInfo.Has3D)
                        {
                            if (area.Data.ShadingModel.Data
                                .IsHorizonShading)
                            {
                                horizonList = area.Data.ShadingModel.Data.HorizonPoints;
                            }
                        }

                        if (projectModel.SystemTypeInfo.Has3D)
                        {
                            if (projectModel.PvGeneratorModel.Data.HorizonShading3D.Data
                                .IsHorizonShading)
                            {
                                horizonList = projectModel.PvGeneratorModel.Data.HorizonShading3D.Data
                                    .HorizonPoints;
                            }
                        }

                        if (horizonList != null)
                        {
                            var climateLocationDto = projectModel.MeteoModel.Data.ClimateLocationModel;
                            // The presenter is built from HorizonShading3D data and the climate
                            // location in both cases. The points actually drawn are set through
                            // HorizonList below.
                            var horizonPresenter =
                                new HorizonPresenter(projectModel.PvGeneratorModel
                                        .Data.HorizonShading3D.Data, climateLocationDto)
                                {
                                    UsedFont = new Font("Segoe UI", 14.0f, GraphicsUnit.Point)
                                };

                            // A failure in drawing or saving is logged with counter and leaves no
                            // Horizontbilder entry for the area.
                            try
                            {
                                var bitmapPath = Path.Combine(ReportData.ReportDataPath,
                                    string.Format(@"Image_Horizon_{0:000}.png", counter));
                                var image = new ReportImage(bitmapPath,
                                    Resources.RS_Horizont + " " + (counter + 1));
                                horizonPresenter.HorizonList = horizonList;
                                var b = horizonPresenter.DrawHorizon(1151, 637);
                                b?.Save(bitmapPath);
                                b?.Dispose();
                                ReportData.Horizontbilder.Add(id, image);
                            }
                            catch (Exception ex)
                            {
                                presenterLogger.Error("Horizon Chart " + counter + ": " + ex);
                            }
                        }
                    }

                    if (reportContentItemId == ReportContentItemId.AufbauAnlage_ModulFlaechen_Bild3D)
                    {
                        // A null screenshot list means no 3D images are added for any area.
                        if (projectModel.Visual3DModel.Data.ScreenshotsPerModuleArea != null)
                        {
                            if (ReportData.ModulFlaechenBilder3D.ContainsKey(id))
                            {
                                // The counter is advanced before continuing, so it keeps
                                // matching the area position.
                                counter++;
                                continue;
                            }

                            // Screenshots are picked by counter, so counter 0 reads the first
                            // entry, matching the first area in ModuleAreaList. Nothing is
                            // rendered here; the existing path is recorded as it is.
                            string filePath = projectModel.Visual3DModel.Data.ScreenshotsPerModuleArea[counter];
                            string title = Resources.RS_3DSzene + " " + (counter + 1);

                            var reportImage = new ReportImage(filePath, title);
                            ReportData.ModulFlaechenBilder3D.Add(id, reportImage);
                        }
                    }

                    // This is reached only when no section above left the iteration early. Each
                    // early exit does its own increment, so counter stays equal to the area's
                    // position.
                    counter++;
                }
            }
        }

        /// <summary>
        /// Uses CreateDiagramms(true) with prefix Image_Diagramm, while the next method uses false
        /// with Image_Diagramm_B. Both sets can therefore share one folder, for example
        /// Image_Diagramm_01.png and Image_Diagramm_B_01.png.
        /// </summary>
        private Dictionary<ChartId, ReportImage> CreateGuiChartsToBitmaps(string reportBasePath)
        {
            var chartDtos = chartResultsPresenter.CreateDiagramms(true);
            return UpdateImageFilePaths(chartDtos, reportBasePath, @"Image_Diagramm");
        }

        private Dictionary<ChartId, ReportImage> CreateFurtherGuiChartsToBitmaps(string reportBasePath)
        {
            var chartDtos = chartResultsPresenter.CreateDiagramms(false);
            return UpdateImageFilePaths(chartDtos, reportBasePath, @"Image_Diagramm_B");
        }

        /// <summary>
        /// Only charts flagged IsPartOfReport get a file, and index counts only those. The third
        /// included chart becomes prefix_03.png even when excluded charts come between. Because the
        /// result is keyed by chart id, two included charts with the same Id make Add throw.
        /// </summary>
        private Dictionary<ChartId, ReportImage> UpdateImageFilePaths(List<ChartDTO> chartDtos, string reportBasePath, string fileNamePrefix)
        {

            var reportImages = new Dictionary<ChartId, ReportImage>();
            var index = 1;
            foreach (var chartDto in chartDtos.Where(chartDTO => chartDTO.IsPartOfReport))
            {
                var reportImage =
                    new ReportImage(Path.Combine(reportBasePath, string.Format("{0}_{1:00}.png", fileNamePrefix, index)), chartDto.Titel);
                // Rendering errors are caught and logged inside CreateDiagrammBitmap, so the image
                // is recorded in the result even when no file was written.
                CreateDiagrammBitmap(chartDto, reportImage.FilePath);
                reportImages.Add(chartDto.Id, reportImage);
                index++;
            }
            return reportImages;
        }

        /// <summary>
        /// Numbers files the same way as UpdateImageFilePaths, but returns a list in chart order
        /// and passes quality and size through to the renderer.
        /// </summary>
        private List<ReportImage> CreateGuiModuldegradationsToBitmaps(List<ChartDTO> chartDtos, string reportBasePath, string fileNamePrefix, int quality = 3, int width = 964, int height = 600)
        {
            var reportImages = new List<ReportImage>();
            var index = 1;

            foreach (var chartDto in chartDtos.Where(ok => ok.IsPartOfReport))
            {
                var reportImage = new ReportImage(Path.Combine(reportBasePath, string.Format("{0}_{1:00}.png", fileNamePrefix, index)), chartDto.Titel);
                CreateDiagrammBitmap(chartDto, reportImage.FilePath, quality, width, height);

                reportImages.Add(reportImage);
                index++;
            }
            return reportImages;
        }

        /// <summary>
        /// A null chartDTO does nothing. A width of zero or less selects the 964 by 600 size and
        /// ignores height; a positive width uses width and height as given. Exceptions are logged
        /// with the path and chart id rather than thrown.
        /// </summary>
        private void CreateDiagrammBitmap(ChartDTO chartDTO, string filePath, int quality = 3, int width = 0, int height = 0)
        {
            if (chartDTO != null)
            {
                try
                {
                    var b = width > 0 ? new ChartPV().CreateBitmapForExport(chartDTO, quality, width, height) :
                        new ChartPV().CreateBitmapForExport(chartDTO, quality, 964, 600);
                    b?.Save(filePath);
                    b?.Dispose();
                }
                catch (Exception ex)
                {
                    presenterLogger.Error($"Can not create Image \"{filePath}\" from ChartDTO {chartDTO.Id}.", ex);
                }
            }
        }

        public void Dispose()
        {
            // The null-conditional call lets Dispose run when ReportData was never set.
            ReportData?.Dispose();
        }

        /// <summary>
        /// Returns silently when conversion succeeds. On failure, it rethrows the converter's own
        /// exception, or throws a generic one when the result carries none.
        /// </summary>
        private void ConvertRtfToPdf()
        {
            var conversionResult =
                DocConverter.ConvertFile(ReportData.ReportPvrxFilePath, ReportData.ReportPvrpFilePath);
            if (!conversionResult.Failed) return;
            if (conversionResult.Exception != null)
            {
                throw conversionResult.Exception;
            }
            else
            {
                throw new Exception("Unknown conversion failure.");
            }
        }
    }
}
