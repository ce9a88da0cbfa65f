/*
 * Fills the shared ReportData with the content of one report configuration item, then recurses
 * into that item's children. CreateDataOfConfigItem first asks ReportConfigItemController whether
 * the item belongs to the report for the project. If it does not, neither the item nor its subtree
 * produces anything. Each case either stores a value built by a method of this partial class or of
 * _resultsPresenter, or renders an image to a PNG file under the ReportData paths and records it.
 * Failed circuit diagram rendering is logged and added to ReportCreationErrors, while a missing
 * plan or screenshot file throws to the caller. Several cases read ReportData.ModuleAreas, which
 * only the PvGeneratorDescription case fills, so the order of the items matters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using AutoMapper;
using QuareTix.Common.Logger;
using QuareTix.MeteoSyn.Api;
using QuareTix.PV.Main.Plan;
using QuareTix.PV.Main.Presentation;
using QuareTix.PV.Main.Results;
using QuareTix.PV.Main.Tools.CalculationsModule;
using QuareTix.PV.Main.Translation;
using QuareTix.PV.Models.Exceptions;
using GalaSoft.MvvmLight.Ioc;
using BravoMex.Simulation;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Common.Helpers;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Common.InterfaceImplementations;
using BravoMex.Infrastructure.Compositors.Common;
using BravoMex.Infrastructure.Controls.CameraCommon;
using BravoMex.Infrastructure.DocConverter;
using BravoMex.Infrastructure.IoC;
using BravoMex.Infrastructure.Resources;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Translator;
using BravoMex.PV.GUI.Compositors.Plans.Common;
using BravoMex.PV.GUI.Compositors.Plans.Controller;
using BravoMex.PV.GUI.ViewModels.PDF;
using BravoMex.PV.Main.Construction.PVConstruction;
using BravoMex.PV.Main.Plan;
using BravoMex.PV.Main.Plan.Common.Models;
using BravoMex.PV.Main.ProductDescription;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.PVEconomy;
using BravoMex.PV.Main.PVInverter;
using BravoMex.PV.Main.PVSimulation.Common;
using BravoMex.PV.Main.PVSimulation.CySi.Compositors.Grid;
using BravoMex.PV.Main.PVSimulation.Energikontobilanz;
using BravoMex.PV.Main.PVSimulation.Energikontobilanz.Compositors;
using BravoMex.PV.Main.ReportModel;
using BravoMex.PV.Main.Temperature;
using BravoMex.PV.Main.Weather.Meteocontrol;
using BravoMex.PV.Main.Weather.RASP;
using BravoMex.PV.Main.Weather.TMY3;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.Common.Helpers;
using BravoMex.PV.Tools.Common.Views.DockingViews.Properties;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ApplicationContext = BravoMex.Infrastructure.Common.ApplicationContext;
using ReportMode = BravoMex.PV.Main.Presentation.ReportMode;
using ResultsTable = QuareTix.PV.Main.Results.ResultsGroup.ResultsTable;

namespace BravoMex.PV.GUI
{
    public partial class PresentationPresenter  : IDisposable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateDataOfConfigItem(ReportConfigItemModel configItem, bool isGetChildsNeeded = true)
        {
            // Returning here also skips the recursion at the end, so an excluded item's children
            // are never processed.
            if (!new ReportConfigItemController(configItem).IsConfigItemPartOfReport(_projectModel,
                ProgramManagement.Paths.PhotoplanDir))
                return;

            // Every ReportConfigItemId needs its own case. An id that none of the cases lists
            // reaches the default and throws ArgumentOutOfRangeException.
            switch (configItem.Id)
            {
                case ReportConfigItemId.Overview3D:
                    {
                        // Only the path of the 3D screenshot is stored here. Its existence is not
                        // checked.
                        ReportData.OverviewImage3DFilePath = ProgramManagement.Paths.ProjScreenShot3DPath;
                        break;
                    }
                case ReportConfigItemId.OverviewPvSystem:
                    {
                        ReportData.OverviewPVSystem = OverviewPVSystem();

                        #region Circuit

                        try
                        {
                            var circuitDiagramController = new CircuitDiagramController();
                            // Renders the overview circuit diagram on A4 landscape, fitted to the
                            // page, in standard colours with a black legend placed below the first
                            // string.
                            circuitDiagramController.CreateCircuitDiagram(
                                _projectModel,
                                new PageProperties(PaperFormat.A4) { IsLandscape = true },
                                FitOption.FitPage,
                                ColorOption.Standard, false, PlanLegendPosition.BelowFirstStrang, Color.Black, false, 4);

                            // A false result is turned into an exception so that it takes the same
                            // logging path as any other failure.
                            if (!circuitDiagramController.ConvertCircuitDiagramToPng(ReportData.Schaltschema.FilePath))
                                throw new Exception("CircuitDiagram: ConvertCircuitDiagramToPng!");
                            // The file is checked as well, because the report later reads the
                            // image from this path.
                            if (!File.Exists(ReportData.Schaltschema.FilePath))
                                throw new FileNotFoundException("Schaltschemagrafik nicht gefunden!");
                        }
                        catch (Exception exception)
                        {
                            // Every exception is caught, so the report goes on without the diagram
                            // and only records OverviewCircuitDiagram as an error.
                            _logger.Error("ConvertCircuitDiagramToPng()", exception);
                            _projectModel.ReportModel.ReportCreationErrors.Add(ReportModel.ReportErrors.OverviewCircuitDiagram);
                        }

                        #endregion

                        break;
                    }
                case ReportConfigItemId.OverviewSimulationResults:
                    {
                        ReportData.OverviewPVYield = OverviewPVYield();
                        break;
                    }
                case ReportConfigItemId.OverviewEconomy:
                    {
                        // EconomyData is stored first because OverviewEconomy builds the overview
                        // from it.
                        ReportData.EconomyData = _resultsPresenter.MappingOfEconomy();

                        ReportData.OverviewEconomy = OverviewEconomy(ReportData.EconomyData);
                        break;
                    }
                case ReportConfigItemId.FootnoteDeviation:
                    {
                        // A fixed resource text, independent of the project.
                        ReportData.FootNoteDeviation = Resources.RS_DieErgebnisseSindDurchEineMathematischeModellrechnungDerFirma;
                        break;
                    }
                case ReportConfigItemId.SystemSetup:
                    {
                        ReportData.SystemSetup = SystemSetup();
                        break;
                    }
                case ReportConfigItemId.PvGeneratorDescription:
                    {
                        // Module areas are computed only once. The shading, yield and
                        // shading-factor cases reuse this list.
                        if (ReportData.ModuleAreas == null)
                            ReportData.ModuleAreas = GetModuleflaechen();
                        break;
                    }
                case ReportConfigItemId.ShadingAnalysis:
                    {
                        // Receives whatever ModuleAreas holds, which is null unless
                        // PvGeneratorDescription was processed earlier.
                        ShadingAnalysis(ReportData.ModuleAreas);
                        break;
                    }
                case ReportConfigItemId.HorizontSurrounding:
                case ReportConfigItemId.Irradiation:
                case ReportConfigItemId.AzimuthInclination:
                    {
                        // These three setup pages differ only by the id passed to
                        // CreateScreenShotOfSetUpPage.
                        CreateScreenShotOfSetUpPage(configItem.Id);
                        break;
                    }
                case ReportConfigItemId.YieldAndIrradiation:
                    {
                        // Depends on ModuleAreas in the same way as the shading analysis.
                        GetYieldAndIrradiationForAllModuleBlocks(ReportData.ModuleAreas);
                        break;
                    }
                case ReportConfigItemId.ShadingFactors:
                    {
                        CreateScreenShotOfSetUpPage(configItem.Id);
                        break;
                    }
                case ReportConfigItemId.ShadingFactorsDiagram:
                    {
                        CreateScreenShotOfSetUpPage(configItem.Id);
                        // This item adds a diagram built from the module areas to the page
                        // screenshot.
                        GenerateSFTByNormNdchHDistanceDiagramm(ReportData.ModuleAreas);
                        break;
                    }
                case ReportConfigItemId.Inverter:
                    {
                        CreateScreenShotOfSetUpPage(configItem.Id);
                        break;
                    }
                case ReportConfigItemId.InverterConfiguration:
                    {
                        ReportData.InverterConfiguration = InverterConfiguration();

                        break;
                    }
                case ReportConfigItemId.AcMains:
                    {
                        ReportData.AcMains = AcMains();
                        break;
                    }
                case ReportConfigItemId.BatteryStorageSystem:
                    {
                        ReportData.BatterySystem = BatterySystem();
                        break;
                    }
                case ReportConfigItemId.ElectricVehicle:
                    {
                        ReportData.ElectricVehicle = ElectricVehicle();
                        break;
                    }
                case ReportConfigItemId.OffGrid:
                    {
                        ReportData.OffGrid = OffGrid();
                        break;
                    }
                case ReportConfigItemId.Simulation:
                    {
                        // The grid built by the results presenter is stored as it is, with no
                        // conversion.
                        ReportData.SimulationsErgebnisse = _resultsPresenter.CreateGridSimulation();
                        break;
                    }
                case ReportConfigItemId.SimulationCharts:
                    {
                        // Chart images are written under ReportDataPath and the result is stored.
                        ReportData.SimulationsBilder = GetAllSimulationsChartsImages(ReportData.ReportDataPath);
                        break;
                    }
                case ReportConfigItemId.EnergyFlowChart:
                    {
                        // A null image writes no file. The bitmap is disposed after saving so its
                        // memory is released.
                        var image = _resultsPresenter.CreateEnergieflussGrafik();
                        image?.Save(ReportData.EnergieflussGrafik.FilePath);
                        image?.Dispose();
                        break;
                    }
                case ReportConfigItemId.EnEVMonthlyTable:
                    {
                        ReportData.EnevErgebnisse = _resultsPresenter.CreateEnEVMonatswerteTable();
                        break;
                    }
                case ReportConfigItemId.BalanceTable:
                    {
                        ReportData.EnergieBilanz = _resultsPresenter.CreateGridEnergieBilanz();
                        break;
                    }
                case ReportConfigItemId.EconomyResults:
                    {
                        ReportData.EconomyBilder = GetAllEconomyImages(ReportData.ReportDataPath);
                        ReportData.EconomyErgebnisse = _resultsPresenter.MainEconomyTable();

                        // Looks for the energy account table among the economy tables by its
                        // UniqueKey.
                        var energieKontoTabelleTables = ReportData.EconomyErgebnisse.Tables.FirstOrDefault(table => table.UniqueKey == ResultsPresenter.ENERGIEKONTO_COMPOSITE_RESULT_ID);

                        // Without an energy account table, the economy results stay as
                        // MainEconomyTable built them.
                        if (energieKontoTabelleTables == null) break;

                        // The transformed table replaces the original at the same index, which
                        // keeps the order of the tables.
                        var index = ReportData.EconomyErgebnisse.Tables.IndexOf(energieKontoTabelleTables);
                        ReportData.EconomyErgebnisse.Tables.RemoveAt(index);
                        ReportData.EconomyErgebnisse.Tables.Insert(index, TransformEnergieKontoTabelle(energieKontoTabelleTables));

                        // Iterates the sub-tables of the original table, which is no longer in the
                        // list. It appends their transformed copies to the replacement table.
                        foreach (var table in energieKontoTabelleTables.Tables)
                        {
                            ReportData.EconomyErgebnisse.Tables[index].Tables.Add(TransformEnergieKontoTabelle(table));
                        }

                        break;
                    }
                case ReportConfigItemId.DatasetsPvModule:
                    {
                        // Each datasheet case stores a table built by its own builder method.
                        ReportData.DatenBlaetterPVModul = NewDatasheetsPVModules();
                        break;
                    }
                case ReportConfigItemId.DatasetsInverter:
                    {
                        ReportData.DatenBlaetterWechselrichter = NewDatasheetsTable();
                        break;
                    }
                case ReportConfigItemId.DatasetsAdditionalGenerator:
                    {
                        ReportData.DatenBlaetterZusatzGenerator = NewDatasheetsGenericGenerator();
                        break;
                    }
                case ReportConfigItemId.DatasetsBattery:
                    {
                        ReportData.DatenBlaetterBatterie = NewDatasheetsPVBatterie();
                        break;
                    }
                case ReportConfigItemId.DatasetBatterySystem:
                    {
                        ReportData.DatenBlaetterBatterieSystem = NewDatasheetTableBatterieSystem();
                        break;
                    }
                case ReportConfigItemId.DatasetsBatteryInverter:
                    {
                        ReportData.DatenBlaetterBatterieWechselrichter = NewDatasheetsBatteryInverter();
                        break;
                    }
                case ReportConfigItemId.DatasetsElectricVehicle:
                    {
                        ReportData.DatenBlaetterElektroFahrzeug = NewDatasheetsElectricVehicle();
                        break;
                    }
                case ReportConfigItemId.CircuitDiagramSetUp:
                    {
                        // The circuit diagram setup page only contributes a screenshot.
                        CreateScreenShotOfSetUpPage(configItem.Id);

                        break;
                    }
                case ReportConfigItemId.InverterCircuitDiagram:
                    {
                        CreateScreenShotOfSetUpPage(configItem.Id);

                        break;
                    }
                case ReportConfigItemId.CircuitDiagram:
                    {
                        #region Circuit

                        try
                        {
                            var circuitDiagramController = new CircuitDiagramController();
                            // Unlike the overview diagram, this diagram takes its layout, colours,
                            // frame and legend from the Schaltplan settings of the ini file,
                            // printed on A3.
                            var config = ProgramManagement.Ini.Schaltplan;

                            circuitDiagramController.CreateCircuitDiagram(
                                _projectModel,
                                new PageProperties(PaperFormat.A3) { IsLandscape = config.PageProperties.IsLandscape },
                                config.FitOption,
                                config.Data.ColorOption, config.Data.MitZeichungsRahmen, config.PlanLegendPosition, config.Data.LegendColor,forReport: true);

                            // Failure is handled the same way as for the overview diagram, but the
                            // error is recorded as CircuitDiagram.
                            if (!circuitDiagramController.ConvertCircuitDiagramToPng(ReportData.SchaltPlan.FilePath))
                                throw new Exception("CircuitDiagram: ConvertCircuitDiagramToPng!");
                            if (!File.Exists(ReportData.SchaltPlan.FilePath))
                                throw new FileNotFoundException("Schaltplangrafik nicht gefunden!");
                            if (ProgramManagement.Ini.Schaltplan.PageProperties.IsLandscape)
                            {
                                Bitmap bmp;
                                // A Bitmap loaded from a file keeps that file locked until it is
                                // disposed. The copy lets the original be disposed, so the rotated
                                // image can be saved back to the same path.
                                using (var original = new Bitmap(ReportData.SchaltPlan.FilePath))
                                    bmp = new Bitmap(original);
                                // Landscape plans are turned by 270 degrees before they are saved.
                                bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                bmp.Save(ReportData.SchaltPlan.FilePath);
                                bmp.Dispose();
                            }
                        }
                        catch (Exception exception)
                        {
                            _logger.Error("CircuitDiagram: ConvertCircuitDiagramToPng()", exception);
                            _projectModel.ReportModel.ReportCreationErrors.Add(ReportModel.ReportErrors.CircuitDiagram);
                        }

                        #endregion

                        break;
                    }
                case ReportConfigItemId.Dimensioning:
                    {
                        #region Dimensioning

                        // Without dimension plans, this item adds nothing.
                        if (StandardVektoren.Bemassungsplaene == null)
                            break;

                        var planPresenter = new PlanPresenter { PlanAusfuehrung = PlanZeichenStil.Standard };

                        planPresenter.Bemassungsplaene = StandardVektoren.Bemassungsplaene;

                        planPresenter.MitBemassungen =
                            ProgramManagement.Ini.Schaltplan.Data.MitBemassungen;

                        planPresenter.MitSchwarzWeissMassPl =
                            ProgramManagement.Ini.Schaltplan.Data.MitSchwarzWeissMassPl;

                        var anzMassPl = planPresenter.Bemassungsplaene.Count;
                        // Each extra plan takes 50 pixels off the plant width, with a floor of
                        // 1200. A width of 2000 gives 1900 for 3 plans, and the floor of 1200 for
                        // 30 plans.
                        var newPlanWidth = Math.Max(1200, (_anlagenWidth - (anzMassPl - 1) * 50));
                        // The height keeps the plant's aspect ratio; the factor 1.0 forces
                        // floating-point division. A width of 1900 out of 2000 scales the plant
                        // height by 0.95.
                        var newHeight = (int)((newPlanWidth / (_anlagenWidth * 1.0)) * _anlagenHeight);
                        var planNr = 1;
                        foreach (var massPl in planPresenter.Bemassungsplaene)
                        {
                            // One PlanPresenter is reused. CurrentPath picks the plan that the
                            // following GeneratePlan and paint calls work on.
                            planPresenter.CurrentPath = massPl.Key;
                            planPresenter.GeneratePlan(PlanType.Dimensioning);
                            planPresenter.PaintElements(newPlanWidth);
                            planPresenter.HeightBitmap = newHeight;

                            // Files are numbered from 1: Bemasssungsplan1.png,
                            // Bemasssungsplan2.png, and so on.
                            var filePath = Path.Combine(ReportData.ReportDataPath, string.Format("Bemasssungsplan{0}.png", planNr));
                            var photoreportBemassungsPlan = new ReportImage(filePath, massPl.Value);

                            var image = planPresenter.PaintPlan();
                            // Each plan image is turned by 270 degrees like the other plans. A
                            // null image writes no file.
                            image?.RotateFlip(RotateFlipType.Rotate270FlipNone);
                            image?.Save(filePath);
                            image?.Dispose();

                            ReportData.Bemassungsplaene.Add(photoreportBemassungsPlan);
                            planNr++;
                        }

                        #endregion
                        break;
                    }
                case ReportConfigItemId.CircuitDiagramOfPower:
                    {
                        #region LeistungsPlan

                        // Without string plans, this item adds nothing.
                        if (StandardVektoren.Strangplaene == null)
                            break;

                        var planPresenter = new PlanPresenter { PlanAusfuehrung = PlanZeichenStil.Standard };
                        planPresenter.Strangplaene = StandardVektoren.Strangplaene;

                        planPresenter.MitVSchaltText =
                            ProgramManagement.Ini.Schaltplan.Data.MitVSchaltText;

                        planPresenter.MitSchwarzWeissStrPl =
                            ProgramManagement.Ini.Schaltplan.Data.MitSchwarzWeissStrPl;

                        //Analog zu SchaltplanOverview

                        var anzStrPl = planPresenter.Strangplaene.Count;
                        // Uses the same width and height rule as the dimension plans.
                        var newPlanWidth = Math.Max(1200, (_anlagenWidth - (anzStrPl - 1) * 50));
                        var newHeight = (int)((newPlanWidth / (_anlagenWidth * 1.0)) * _anlagenHeight);

                        var planNr = 1;
                        foreach (var strPl in planPresenter.Strangplaene)
                        {
                            planPresenter.CurrentPath = strPl.Key;
                            planPresenter.GeneratePlan(PlanType.StringPlan);
                            planPresenter.PaintElements(newPlanWidth);
                            planPresenter.HeightBitmap = newHeight;

                            // Files are numbered from 1: StrPlan1.png, and so on. The plan's value
                            // becomes the image caption.
                            var filePath = Path.Combine(ReportData.ReportDataPath, string.Format("StrPlan{0}.png", planNr));
                            var photoreportVerschPlan = new ReportImage(filePath, strPl.Value);

                            var image = planPresenter.PaintPlan();
                            image?.RotateFlip(RotateFlipType.Rotate270FlipNone);
                            image?.Save(filePath);
                            image?.Dispose();

                            ReportData.Strangplaene.Add(photoreportVerschPlan);
                            planNr++;
                        }

                        #endregion
                        break;
                    }
                case ReportConfigItemId.CablePlan:
                    {
                        #region CablePlan

                        // Only the screenshots stored under the cable plan title are used. A
                        // missing title skips the item.
                        var screenshotsCablePlanReport =
                            _projectModel.Visual3DModel.Data.ScreenshotsProjectReport.ScreenShotsForTitle(
                                ResultsPresenter.CABLE_PLAN_REPORT);

                        if (screenshotsCablePlanReport == null)
                            break;

                        var screenShotNumber = 0;
                        foreach (var screenShot in screenshotsCablePlanReport.ScreenShots)
                        {
                            // A missing screenshot is not caught here. It aborts this call, and
                            // with it the data of the remaining items.
                            if (!File.Exists(screenShot.FilePath))
                                throw new FileNotFoundException("Kabelplangrafik \"" + screenShot.FilePath + "\" nicht gefunden!");

                            // Output files are numbered from 0 and written to the report data
                            // folder. The source screenshots are left unchanged.
                            var filePath = Path.Combine(ReportData.ReportDataPath, string.Format("KaEBB1l{0}.png", screenShotNumber));
                            var capitalForFrom = Resources.RS_Kabelplan + ": " + screenShot.Description;

                            var reportImage = new ReportImage(filePath, capitalForFrom);

                            // The source is only read. The rotated copy goes to a different path,
                            // so the file lock does not matter here.
                            using (var bmp = new Bitmap(screenShot.FilePath))
                            {
                                bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                bmp.Save(filePath);
                            }

                            ReportData.Kabelplaene.Add(reportImage);
                            screenShotNumber++;
                        }

                        #endregion
                        break;
                    }
                case ReportConfigItemId.ComponentList:
                    {
                        ReportData.Stueckliste = PartsList();
                        break;
                    }
                case ReportConfigItemId.ScreenshotAppendix:
                    {
                        // One counter runs across all entries, so every rotated copy gets a unique
                        // name: sca0.png, sca1.png, and so on.
                        var screenshotNumber = 0;
                        foreach (var entry in _projectModel.Visual3DModel.Data.ScreenshotsProjectReport)
                        {
                            // Cable plan screenshots are left out here because the CablePlan case
                            // handles them.
                            if (entry.Title.Equals(ResultsPresenter.CABLE_PLAN_REPORT))
                                continue;

                            Dictionary<string, string> aktuellesDictionaryScreenShot = null;
                            // The entry title is compared with titles produced by
                            // StringEncryption.Decrypt to choose one of four ReportData
                            // dictionaries. If several match, the last one wins. Entries with no
                            // match are skipped.
                            if (entry.Title == StringEncryption.Decrypt("X1g0nBvtpPsPkEo0NWC7dg==", EncodeMode.Default, "GwxAAO2XUZhF07gMxg9g8Q=="))
                            {
                                aktuellesDictionaryScreenShot = ReportData.ScreenShotsUmgebung;
                            }
                            if (entry.Title == StringEncryption.Decrypt("w3hQs6eYR2tCsH0NRK3xXQ==", EncodeMode.Default, "MRamCsR/iEDAPKDt0V8bhw=="))
                            {
                                aktuellesDictionaryScreenShot = ReportData.ScreenShotsModulflaechen;
                            }
                            if (entry.Title == StringEncryption.Decrypt("ocmrJ2vc7LqEy3XNyuAA/g==", EncodeMode.Default, "7WN5NWKje95qOiKgDFBcyg=="))
                            {
                                aktuellesDictionaryScreenShot = ReportData.ScreenShotsVerschaltung;
                            }
                            if (entry.Title == StringEncryption.Decrypt("Vhi7XLCUWFvcV96RvNogmQ==", EncodeMode.Default, "wfPeXQjcVfuAMzSGeOR4AQ=="))
                            {
                                aktuellesDictionaryScreenShot = ReportData.ScreenShotsVerschattung;
                            }
                            if (aktuellesDictionaryScreenShot != null)
                            {
                                foreach (var screenshot in entry.ScreenShots)
                                {
                                    if (!File.Exists(screenshot.FilePath))
                                        throw new FileNotFoundException("Screenshot \"" + screenshot.FilePath + "\" nicht gefunden!");
                                    // With the ScreenshotsQuerformat setting, rotated copies are
                                    // written to the report folder. Otherwise the original file
                                    // path is stored. Dictionary.Add throws if the same path is
                                    // added twice.
                                    if (ProgramManagement.Ini.Report.ScreenshotsQuerformat)
                                    {
                                        using (var bmp = new Bitmap(screenshot.FilePath))
                                        {
                                            bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                            var fileNameSC = "sca" + screenshotNumber++ + ".png";
                                            var result = Path.Combine(ReportData.ReportDataPath, fileNameSC);

                                            bmp.Save(result);
                                            aktuellesDictionaryScreenShot.Add(result, screenshot.Description);
                                        }
                                    }
                                    else
                                        aktuellesDictionaryScreenShot.Add(screenshot.FilePath, screenshot.Description);
                                }
                            }
                        }
                    }
                    break;
                // These items have no data of their own. They fall through to the recursion below,
                // which still processes their children.
                case ReportConfigItemId.CoverSheet:
                case ReportConfigItemId.Overview:
                case ReportConfigItemId.SetUp:
                case ReportConfigItemId.Shading:
                case ReportConfigItemId.ProductionForecast:
                case ReportConfigItemId.ConsumptionTable:
                case ReportConfigItemId.BatteryResults:
                case ReportConfigItemId.ElectricVehicleResults:
                case ReportConfigItemId.EnEV:
                case ReportConfigItemId.EconomyParameters:
                case ReportConfigItemId.CashFlowTable:
                case ReportConfigItemId.CashFlowChart:
                case ReportConfigItemId.AccruedCashFlow:
                case ReportConfigItemId.TariffOverview:
                case ReportConfigItemId.Datasets:
                case ReportConfigItemId.Plans:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Children are processed depth-first in Childs order, after their parent. The flag is
            // passed on, so it applies to the whole subtree.
            if (isGetChildsNeeded)
                foreach (var item in configItem.Data.Childs)
                    CreateDataOfConfigItem(item, isGetChildsNeeded);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ResultsTable NewDatasheetsPVModules()
        {
            #region DatenBlaetterPvModul

            // The outer table collects one datasheet sub-table for each module type.
            var datasheetsPvModuleTable = DatasheetTable(0);

            //DatenBlätter PV_MODULE
            foreach (var module in _projectModel.PvGeneratorModel.GetDistinctPvModules())
            {
                // GetDistinctPvModules yields each module type once, so a type used in several
                // places gets only one datasheet.
                datasheetsPvModuleTable.Tables.Add(NewDatasheetTablePVModule(module));
            }
            return datasheetsPvModuleTable;

            #endregion
        }
    }
}
