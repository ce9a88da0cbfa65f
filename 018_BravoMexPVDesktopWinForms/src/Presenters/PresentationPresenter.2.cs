using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.Plan;
using QuareTix.PV.Main.Presentation;
using QuareTix.PV.Main.Results;
using static QuareTix.PV.Main.Results.ResultsGroup;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Common.InterfaceImplementations;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.GUI.Compositors.Plans.Controller;
using BravoMex.PV.Main.Controller;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using static BravoMex.PV.Models.ReportModel;

namespace BravoMex.PV.Desktop.WinForms.Presenters
{
  public partial class PresentationPresenter : IDisposable
  {
    private void CollectReportContent(ReportContentItemModel item, bool includeChildren = true)
    {
      if (!new ReportContentItemController(item).IsContentItemPartOfReport(this.project))
        return;

      switch (item.Data.Id)
      {
        case ReportContentItemId.OverviewImage3D:
          ReportData.OverviewImage3DFilePath = ProgramManagement.Paths.ProjScreenShot3DPath;

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.OverviewPlan:
          ReportData.OverviewPVSystem = this.CreateOverviewPVSystem();

          try
          {
            CircuitDiagramController circuitDiagramController = new CircuitDiagramController();
            circuitDiagramController.CreateCircuitDiagram(this.project, new PageProperties(PaperFormat.A4)
            {
              IsLandscape = true
            }, FitOption.PageWidth, ColorOption.BlackWhite, false, PlanLegendPosition.DoesNotDraw, Color.Black, false, ConsumersDrawingOption.Invisible, 4U);

            if (!circuitDiagramController.ConvertCircuitDiagramToPng(ReportData.Schaltschema.FilePath))
              throw new Exception(Resources.RS_FehlerBeimErzeugenDesSchaltplans);

            if (!File.Exists(ReportData.Schaltschema.FilePath))
              throw new FileNotFoundException(Resources.RS_FehlerBeimErzeugenDesSchaltplans);
          }
          catch (Exception ex)
          {
            this.logger.Error(MethodInfo.GetCurrentMethod().Name, ex);
            this.project.ReportModel.ReportCreationErrors.Add(ReportErrors.FehlerSchaltschema);
          }

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.OverviewPVYield:
          ReportData.OverviewPVYield = this.CreateOverviewPVYield();

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.OverviewThermalSystem:
          ReportData.OverviewThermalSystem = this.CreateOverviewThermalSystem();

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.OverviewEconomy:
          ReportData.EconomyData = this.resultsPresenter.MappingOfEconomy();

          ReportData.OverviewEconomy = this.CreateOverviewEconomy(ReportData.EconomyData);

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.OverviewFootNoteDeviation:
          ReportData.FootNoteDeviation = Resources.RS_DieErgebnisseSindDurchEineMathematischeModellrechnungDerFirma;

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.SystemSetupOverview:
          ReportData.SystemSetupOverview = this.CreateSystemSetupOverview();

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.SystemSetup_Module:
          this.AddSystemSetupModules(ReportData.SystemSetupOverview);

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.SystemSetup_Inverters:
          this.AddSystemSetupInverters(ReportData.SystemSetupOverview);

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.SystemSetup_Battery:
          this.AddSystemSetupBattery(ReportData.SystemSetupOverview);

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.SystemSetup_ElektroFahrzeug:
          this.AddSystemSetupElectricVehicle(ReportData.SystemSetupOverview);

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.ModulAreaOverview:
          this.CreateModuleAreaOverview();

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.Modulflaechen_Stricken:
          if (ReportData.ModuleAreas == null)
            ReportData.ModuleAreas = this.CreateModuleAreas();

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.Modulflaechen_Stricken_Offnungswinkel:
          this.AddModuleAreaOpeningAngles(ReportData.ModuleAreas);

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.Modulflaechen_Modulwechsel:
        case ReportContentItemId.Modulflaechen_Stringflaechen:
        case ReportContentItemId.Modulflaechen_Stringflaechen_Offnungswinkel:
          this.CreateModuleAreaImages(item.Data.Id);

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.Modulflaechen_Stricken_NachAusrichtungNeigung:
          this.AddModuleAreaOrientation(ReportData.ModuleAreas);

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.Modulflaechen_Stricken_NachInbetriebnahme:
          this.CreateModuleAreaImages(item.Data.Id);

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.Modulflaechen_NachNummerierung:
          this.CreateModuleAreaImages(item.Data.Id);

          this.AddModuleAreaNumbering(ReportData.ModuleAreas);

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.Modulflaechen_Bruch:
          this.CreateModuleAreaImages(item.Data.Id);

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.WechselrichterKonfigurationsliste:
          ReportData.InverterConfiguration = this.CreateInverterConfiguration();

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.AcNetz:
          ReportData.AcMains = this.CreateAcMains();

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.ThermalSystem:
          ReportData.ThermalSystem = this.CreateThermalSystem();

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.BatterieSystem:
          ReportData.BatterySystem = this.CreateBatterySystem();

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.ElectricVehicle:
          ReportData.ElectricVehicle = this.CreateElectricVehicle();

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.OffGrid:
          ReportData.OffGrid = this.CreateOffGrid();

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.SimulationsErgebnisse:
          ReportData.SimulationsErgebnisse = this.resultsPresenter.CreateGridSimulation(true);

          List<ChartDTO> chartDtos = ReportData.SimulationsErgebnisse.TablesWithCharts.Select(x => x.Chart).Where(y => y != null).ToList();

          ReportData.SimulationsErgebnissePieCharts = this.CreatePieCharts(chartDtos, ReportData.ReportDataPath, Resources.RS_Tortengrafik, 1, 250, 250);

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.SimulationsBilder:
          ReportData.SimulationsBilder = this.CreateSimulationImages(ReportData.ReportDataPath);

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.EnergieflussGrafik:
          Image energieflussdiagram = this.resultsPresenter.CreateEnergieflussGrafik();
          energieflussdiagram?.Save(ReportData.EnergieflussGrafik.FilePath);
          energieflussdiagram?.Dispose();

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.TabelleErgebnisberichtGrafiken:
          this.CreateResultTableGraphics();

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.EnergieBilanz:
          ReportData.EnergieBilanz = this.resultsPresenter.CreateGridEnergieBilanz(false);

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.EconomyReport:
          if (ReportData.EconomyData == null)
            ReportData.EconomyData = this.resultsPresenter.MappingOfEconomy();

          ReportData.EconomyBilder = this.CreateEconomyImages(ReportData.ReportDataPath);

          ReportData.EconomyErgebnisse = this.resultsPresenter.EconomyResultGroup();

          ResultsTable tableEnergieKonto = ReportData.EconomyErgebnisse.Tables.FirstOrDefault(x => x.TableStyle == (int)EconomyReportController.TableStyle.EnergieKonto);

          if (tableEnergieKonto != null)
          {
            int indexOfTable = ReportData.EconomyErgebnisse.Tables.IndexOf(tableEnergieKonto);
            ReportData.EconomyErgebnisse.Tables.RemoveAt(indexOfTable);
            ReportData.EconomyErgebnisse.Tables.Insert(indexOfTable, this.TransformEnergieKontoTabelle(tableEnergieKonto));

            foreach (ResultsTable table in tableEnergieKonto.Tables)
            {
              ReportData.EconomyErgebnisse.Tables[indexOfTable].Tables.Add(this.TransformEnergieKontoTabelle(table));
            }
          }

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.AnhangModulDatenblatt:
          ReportData.DatenBlaetterPVModul = this.CreateModuleDataSheets();

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.AnhangWechselrichterDatenblatt:
          ReportData.DatenBlaetterWechselrichter = this.CreateInverterDataSheets();

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.AnhangLeistungsoptimiererDatenblatt:
          ReportData.DatenBlaetterLeistungsoptimierer = this.CreatePowerOptimizerDataSheets();

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.AnhangZusatzGeneratorDatenblatt:
          ReportData.DatenBlaetterZusatzGenerator = this.CreateAdditionalGeneratorDataSheets();

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.AnhangBatterieDatenblatt:
          ReportData.DatenBlaetterBatterie = this.CreateBatteryDataSheets();

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.AnhangBatterieSystemDatenblatt:
          ReportData.DatenBlaetterBatterieSystem = this.CreateBatterySystemDataSheets();

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.AnhangBatterieWechselrichterDatenblatt:
          ReportData.DatenBlaetterBatterieWechselrichter = this.CreateBatteryInverterDataSheets();

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.AnhangElektroFahrzeugDatenblatt:
          ReportData.DatenBlaetterElektroFahrzeug = this.CreateElectricVehicleDataSheets();

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.ModulAreas_Image3D:
        case ReportContentItemId.ModulAreas_ImageVis2D:
          this.CreateModuleAreaImages(item.Data.Id);

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.Schaltschema:
          try
          {
            CircuitDiagramController circuitDiagramController = new CircuitDiagramController();

            ISchaltplanConfig ini = ProgramManagement.Ini.Schaltplan;

            IPageProperties pageProperties = new PageProperties(PaperFormat.A3)
            {
              IsLandscape = ini.PageProperties.IsLandscape
            };

            circuitDiagramController.CreateCircuitDiagram(this.project, pageProperties, ini.FitOption, ini.Data.ColorOption, ini.Data.MitZeichungsRahmen, ini.PlanLegendPosition, ini.Data.LegendColor, true, ini.ConsumersDrawingOption, 0U);

            if (!circuitDiagramController.ConvertCircuitDiagramToPng(ReportData.SchaltPlan.FilePath))
              throw new Exception(Resources.RS_FehlerBeimErzeugenDesSchaltplans);

            if (!File.Exists(ReportData.SchaltPlan.FilePath))
              throw new FileNotFoundException(Resources.RS_FehlerBeimErzeugenDesSchaltplans);

            if (ProgramManagement.Ini.Schaltplan.PageProperties.IsLandscape)
            {
              Bitmap image;
              using (var source = new Bitmap(ReportData.SchaltPlan.FilePath))
                image = new Bitmap(source);
              image.RotateFlip(RotateFlipType.Rotate270FlipNone);
              image.Save(ReportData.SchaltPlan.FilePath);
              image.Dispose();
            }
          }
          catch (Exception ex)
          {
            this.logger.Error(MethodInfo.GetCurrentMethod().Name, ex);
            this.project.ReportModel.ReportCreationErrors.Add(ReportErrors.FehlerSchaltplan);
          }

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.UebersichtSchaltplan:
        {
          if (!File.Exists(ProgramManagement.Paths.Visu3DUebersichtsplanFilePath))
            goto case ReportContentItemId.OverviewVoidRoot;

          PlanPresenter planPresenter = new PlanPresenter
          {
            PlanAusfuehrung = PlanZeichenStil.Schaltplan,
            MitAktivenBauwerken = ProgramManagement.Ini.Schaltplan.Data.MitAktivenBauwerken,
            MitSperrflaechen = ProgramManagement.Ini.Schaltplan.Data.MitSperrflaechen,
            MitUmgebung = ProgramManagement.Ini.Schaltplan.Data.MitUmgebung,
            MitSchwarzWeissMassPl = ProgramManagement.Ini.Schaltplan.Data.MitSchwarzWeissMassPl,
            Uebersichtsplaene = new Dictionary<string, string>
            {
              {
                ProgramManagement.Paths.Visu3DUebersichtsplanFilePath, Resources.RS_Uebersichtsplan
              }
            },
            CurrentPath = ProgramManagement.Paths.Visu3DUebersichtsplanFilePath,

          };

          planPresenter.GeneratePlan(PlanType.Bemassungsplan);

          planPresenter.CalculateBitmapSize(this.planBitmapWidth);

          string colscreenshotPath = Path.Combine(ReportData.ReportDataPath, string.Format("{0}.png", Resources.RS_Uebersichtsplan));

          ReportImage planReportImage = new ReportImage(colscreenshotPath, Resources.RS_Uebersichtsplan);

          var planImage = planPresenter.PaintPlan();

          if (planPresenter.HeightBitmap < planPresenter.WidthBitmap)
            planImage?.RotateFlip(RotateFlipType.Rotate270FlipNone);

          planImage?.Save(colscreenshotPath);
          planImage?.Dispose();

          ReportData.Uebersichtsplan = planReportImage;

          goto case ReportContentItemId.OverviewVoidRoot;
        }
        case ReportContentItemId.Bemassungsplaene:
        {
          if (StandardVektoren.Bemassungsplaene == null)
            goto case ReportContentItemId.OverviewVoidRoot;

          PlanPresenter planPresenter = new PlanPresenter
          {
            PlanAusfuehrung = PlanZeichenStil.Schaltplan,
            Bemassungsplaene = StandardVektoren.Bemassungsplaene,
            MitBemassungen = ProgramManagement.Ini.Schaltplan.Data.MitBemassungen,
            MitSchwarzWeissMassPl = ProgramManagement.Ini.Schaltplan.Data.MitSchwarzWeissMassPl,
          };

          int bemassungsplanCount = planPresenter.Bemassungsplaene.Count;

          int width = Math.Max(1200, this.planBitmapWidth - (bemassungsplanCount - 1) * 50);

          int height = (int)((width / (1d * this.planBitmapWidth)) * this.planBitmapHeight);

          int counter = 1;

          foreach (KeyValuePair<string, string> kvp in planPresenter.Bemassungsplaene)
          {
            planPresenter.CurrentPath = kvp.Key;

            planPresenter.GeneratePlan(PlanType.Bemassungsplan);

            planPresenter.CalculateBitmapSize(width);

            planPresenter.HeightBitmap = height;

            string planGraphicsFilePath = Path.Combine(ReportData.ReportDataPath, string.Format(ProgramManagement.Paths.PlanImagePatternBemassung, counter));

            ReportImage planReportImage = new ReportImage(planGraphicsFilePath, kvp.Value);

            var planImage = planPresenter.PaintPlan();

            planImage?.RotateFlip(RotateFlipType.Rotate270FlipNone);

            planImage?.Save(planGraphicsFilePath);
            planImage?.Dispose();

            ReportData.Bemassungsplaene.Add(planReportImage);

            counter++;
          }

          goto case ReportContentItemId.OverviewVoidRoot;
        }
        case ReportContentItemId.Strangplaene:
        {
          if (StandardVektoren.Strangplaene == null)
            goto case ReportContentItemId.OverviewVoidRoot;

          PlanPresenter planPresenter = new PlanPresenter
          {
            PlanAusfuehrung = PlanZeichenStil.Schaltplan,
            Strangplaene = StandardVektoren.Strangplaene,
            MitVSchaltText = ProgramManagement.Ini.Schaltplan.Data.MitVSchaltText,
            MitSchwarzWeissStrPl = ProgramManagement.Ini.Schaltplan.Data.MitSchwarzWeissStrPl,
          };

          int strangplanCount = planPresenter.Strangplaene.Count;

          int width = Math.Max(1200, this.planBitmapWidth - (strangplanCount - 1) * 50);

          int height = (int)((width / (1d * this.planBitmapWidth)) * this.planBitmapHeight);

          int counter = 1;

          foreach (KeyValuePair<string, string> kvp in planPresenter.Strangplaene)
          {
            planPresenter.CurrentPath = kvp.Key;

            planPresenter.GeneratePlan(PlanType.StrangPlan);

            planPresenter.CalculateBitmapSize(width);

            planPresenter.HeightBitmap = height;

            string planGraphicsFilePath = Path.Combine(ReportData.ReportDataPath, string.Format(ProgramManagement.Paths.PlanImagePatternStrang, counter));

            ReportImage planReportImage = new ReportImage(planGraphicsFilePath, kvp.Value);

            var planImage = planPresenter.PaintPlan();

            planImage?.RotateFlip(RotateFlipType.Rotate270FlipNone);

            planImage?.Save(planGraphicsFilePath);
            planImage?.Dispose();

            ReportData.Strangplaene.Add(planReportImage);

            counter++;
          }

          goto case ReportContentItemId.OverviewVoidRoot;
        }
        case ReportContentItemId.Kabelplaene:
        {
          ScreenShotsPerTitle screenShotsPerTitle = this.project.Visual3DModel.Data.ScreenshotsProjectReport.ScreenShotsForTitle(Resources.RS_Kabelplan);

          if (screenShotsPerTitle == null)
            goto case ReportContentItemId.OverviewVoidRoot;

          int screenshotCounter = 0;

          foreach (ScreenShot screenShot in screenShotsPerTitle.ScreenShots)
          {
            if (!File.Exists(screenShot.FilePath))
              throw new FileNotFoundException(Resources.RS_ScreenshotXPathFehlt + screenShot.FilePath + Resources.RS_ExistiertNicht);

            string colscreenshotPath = Path.Combine(ReportData.ReportDataPath, string.Format(ProgramManagement.Paths.Visu3DKabelplanImagePattern, screenshotCounter));
            string caption = Resources.RS_Kabelplan + @" " + screenShot.Description;
            ReportImage screenshotReportImage = new ReportImage(colscreenshotPath, caption);

            using (Bitmap bitmapScreenShot = new Bitmap(screenShot.FilePath))
            {
              bitmapScreenShot.RotateFlip(RotateFlipType.Rotate270FlipNone);
              bitmapScreenShot.Save(colscreenshotPath);
            }

            ReportData.Kabelplaene.Add(screenshotReportImage);

            screenshotCounter++;
          }

          goto case ReportContentItemId.OverviewVoidRoot;
        }
        case ReportContentItemId.Stueckliste:
          ReportData.Stueckliste = this.CreatePartsList(this.project);

          goto case ReportContentItemId.OverviewVoidRoot;
        case ReportContentItemId.VisualisierungenRaum3DModulflaechen:
        {
          int count = 0;

          foreach (ScreenShotsPerTitle screenshotsFor3D in (List<ScreenShotsPerTitle>)this.project.Visual3DModel.Data.ScreenshotsProjectReport)
          {
            if (!screenshotsFor3D.Title.Equals(Resources.RS_Kabelplan))
            {
              Dictionary<string, string> reportImageScreenShots = null;

              if (screenshotsFor3D.Title == Resources.RS_Umgebung)
                reportImageScreenShots = ReportData.ScreenShotsUmgebung;

              if (screenshotsFor3D.Title == Resources.RS_3DModulflaechen)
                reportImageScreenShots = ReportData.ScreenShotsModulflaechen;

              if (screenshotsFor3D.Title == Resources.RS_Verschaltung)
                reportImageScreenShots = ReportData.ScreenShotsVerschaltung;

              if (screenshotsFor3D.Title == Resources.RS_Verschattung)
                reportImageScreenShots = ReportData.ScreenShotsVerschattung;

              if (reportImageScreenShots != null)
              {
                foreach (ScreenShot screenshot in screenshotsFor3D.ScreenShots)
                {
                  if (!File.Exists(screenshot.FilePath))
                    throw new FileNotFoundException(Resources.RS_ScreenshotXPathFehlt + screenshot.FilePath + Resources.RS_ExistiertNicht);

                  if (ProgramManagement.Ini.Report.ScreenshotsQuerformat)
                  {
                    using (var bitmapScreenShot = new Bitmap(screenshot.FilePath))
                    {
                      bitmapScreenShot.RotateFlip(RotateFlipType.Rotate270FlipNone);

                      string colscreenshotPath = Path.Combine(ReportData.ReportDataPath, Resources.RS_Screenshot + count++ + @".png");

                      bitmapScreenShot.Save(colscreenshotPath);
                      reportImageScreenShots.Add(colscreenshotPath, screenshot.Description);
                    }
                  }
                  else
                  {
                    reportImageScreenShots.Add(screenshot.FilePath, screenshot.Description);
                  }
                }
              }
            }
          }

          goto case ReportContentItemId.OverviewVoidRoot;
        }
        case ReportContentItemId.EinlageDatenblaetter:
          this.AddDataSheetInserts();

          goto case ReportContentItemId.OverviewVoidRoot;
        default:
          throw new ArgumentOutOfRangeException();
        case ReportContentItemId.OverviewVoidRoot:
        case ReportContentItemId.Overview:
        case ReportContentItemId.Modulflaechen:
        case ReportContentItemId.Modulflaechen_Bruch_division:
        case ReportContentItemId.Bilder3DImport:
        case ReportContentItemId.DeklarationDivisionRoot:
        case ReportContentItemId.DeklarationDivison:
        case ReportContentItemId.DeklarationDivison1:
        case ReportContentItemId.DeklarationDivison2:
        case ReportContentItemId.DeklarationDivison3:
        case ReportContentItemId.EinlageDatenBlattDivision:
        case ReportContentItemId.EinlageDatenBlattDivision1:
        case ReportContentItemId.EinlageDatenBlattDivision2:
        case ReportContentItemId.EinlageDatenBlattDivision3:
        case ReportContentItemId.EinlageDatenBlattDivision4:
        case ReportContentItemId.EinlageDatenBlattDivision5:
        case ReportContentItemId.EinlageDatenBlattDivision6:
        case ReportContentItemId.EinlageDatenBlattDivision7:
          if (includeChildren)
          {
            foreach (ReportContentItemModel childItem in item.Data.Childs)
              this.CollectReportContent(childItem);

            break;
          }

          break;
      }
    }
  }
}
