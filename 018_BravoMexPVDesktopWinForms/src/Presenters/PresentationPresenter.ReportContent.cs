/*
 * Gathers a report's content by walking a tree of report content items. For each item the project
 * includes, it fills the matching slot of ReportData with tables, image files or captions.
 * CollectReportContent dispatches on the item id and builds that part through other presenter
 * methods, the results presenter, circuit diagram controllers and plan presenters. It then jumps
 * to one shared label that recurses into the item's children, so a parent's content is produced
 * before its children are visited. Several cases fill or reuse objects that an earlier case
 * created, and image files are written under ReportData.ReportDataPath.
 */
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
    /// <summary>
    /// Read-only aliases for the presenter's injected fields. The two plan bitmap sizes serve as
    /// the base width and the aspect ratio for the plan images drawn below.
    /// </summary>
    private BravoMex.PV.Models.ProjectModel project => _projectModel;
    private QuareTix.Common.Logger.IAlsavexLogger logger => _logger;
    private ResultsPresenter resultsPresenter => _resultsPresenter;
    private int planBitmapWidth => _imageWidthFromProgram;
    private int planBitmapHeight => _imageHeightFromProgram;

    /// <summary>
    /// Fills ReportData for one content item, then, through the shared Uebersicht label, for its
    /// whole subtree. With includeChildren false only the item itself is collected. Recursive calls
    /// use the default, so each child collects its own subtree.
    /// </summary>
    private void CollectReportContent(ReportContentItemModel item, bool includeChildren = true)
    {
      // An item that is not part of the project's report returns here, and its children are
      // skipped with it.
      if (!new ReportContentItemController(item).IsContentItemPartOfReport(this.project))
        return;

      // Every case except default ends with goto case Uebersicht, so the child recursion lives in
      // one place. A case's own work always runs before its children are collected.
      switch (item.Data.Id)
      {
        // Only the path of the existing 3D screenshot is recorded here; this case neither renders
        // nor checks the file.
        case ReportContentItemId.Uebersicht_3DBild:
          ReportData.OverviewImage3DFilePath = ProgramManagement.Paths.ProjScreenShot3DPath;

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.Uebersicht_PVSystem:
          ReportData.OverviewPVSystem = this.TableSystem();

          // A failed schematic does not stop the report: the exception is logged and
          // SchematicDiagramCreationFailed is added to the project's ReportCreationErrors.
          try
          {
            CircuitDiagramController circuitDiagramController = new CircuitDiagramController();
            // The overview schematic uses a fixed layout: A4 landscape in black and white. It does
            // not read the Schaltplan ini settings that the full Schaltplan case uses.
            circuitDiagramController.CreateCircuitDiagram(this.project, new PageProperties(PaperFormat.DINA4)
            {
              IsLandscape = true
            }, FitOption.GrowAndShrink, ColorOption.BlackAndWhite, false, PlanLegendPosition.None, Color.Black, false, ConsumersDrawingOption.Single, 4U);

            // Failure is caught in two ways: the converter may report false, or it may claim
            // success without writing the file. Both raise an exception so they reach the shared
            // catch.
            if (!circuitDiagramController.ConvertCircuitDiagramToPng(ReportData.Schaltschema.FilePath))
              throw new Exception(Resources.RS_FehlerBeimErzeugenDesSchaltplans);

            if (!File.Exists(ReportData.Schaltschema.FilePath))
              throw new FileNotFoundException(Resources.RS_FehlerBeimErzeugenDesSchaltplans);
          }
          catch (Exception ex)
          {
            this.logger.Error(MethodInfo.GetCurrentMethod().Name, ex);
            this.project.ReportModel.ReportCreationErrors.Add(ReportErrors.SchematicDiagramCreationFailed);
          }

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.Uebersicht_PVErtraege:
          ReportData.OverviewPVYield = this.TablePvSystem();

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.Uebersicht_ThermischesSystem:
          ReportData.OverviewThermalSystem = this.ThermalTable();

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.Uebersicht_Wirtschaftlichkeit:
          // The economy mapping is stored on ReportData so that the Wirtschaftlichkeit case can
          // reuse it instead of mapping again.
          ReportData.EconomyData = this.resultsPresenter.MappingOfEconomy();

          ReportData.OverviewEconomy = this.InitEconomyResultsTable(ReportData.EconomyData);

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.Uebersicht_FussnoteAbweichungen:
          ReportData.FootNoteDeviation = Resources.RS_DieErgebnisseSindDurchEineMathematischeModellrechnungDerFirma;

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.AufbauAnlage_Ueberblick:
          // Creates the result box that the Anlagendaten, Inbetriebnahme, Klimadaten and Verbrauch
          // cases below add to. Those cases read SystemSetupOverview but never assign it here, so
          // this item must be visited before them.
          ReportData.SystemSetupOverview = this.CreateResultBoxElement();

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.AufbauAnlage_Ueberblick_Anlagendaten:
          this.FillResultsTableProjektData(ReportData.SystemSetupOverview);

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.AufbauAnlage_Ueberblick_Anlagendaten_Inbetriebnahme:
          this.AddInbetriebnahmeDatumToTable(ReportData.SystemSetupOverview);

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.AufbauAnlage_Ueberblick_Klimadaten:
          this.FillResultsTableKlimaData(ReportData.SystemSetupOverview);

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.AufbauAnlage_Ueberblick_Verbrauch:
          this.AddVerbrauch(ReportData.SystemSetupOverview);

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.AufbauAnlage_Ueberblick_Verbrauch_Verbrauchsgrafik:
          this.CreateVerbrauchsGrafikPowerPoint();

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.AufbauAnlage_ModulFlaechen:
          // Created only once. If ModuleAreas is already set, later visits keep the existing
          // object and the tables added to it.
          if (ReportData.ModuleAreas == null)
            ReportData.ModuleAreas = this.InitializeModuleAreaData();

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.AufbauAnlage_ModulFlaechen_Daten:
          // The Daten, Degradation and Verschattung cases extend ModuleAreas, which only the
          // AufbauAnlage_ModulFlaechen case above assigns here.
          this.AddModuleAreaTablesTo(ReportData.ModuleAreas);

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.AufbauAnlage_ModulFlaechen_BildDachplan:
        case ReportContentItemId.AufbauAnlage_ModulFlaechen_BildPhotoPlan:
        case ReportContentItemId.AufbauAnlage_ModulFlaechen_Bild3D:
          // The item id is passed on, so one call serves all three image ids.
          this.CreateUserGuiChartsToBitmaps(item.Data.Id);

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.AufbauAnlage_ModulFlaechen_Degradation:
          this.ModuleAreaTablesDegradationWith(ReportData.ModuleAreas);

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.AufbauAnlage_ModulFlaechen_DegradationKennlinie:
          this.CreateUserGuiChartsToBitmaps(item.Data.Id);

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.AufbauAnlage_ModulFlaechen_Verschattung:
          // Renders the shading images and also extends the module area tables with shading data.
          this.CreateUserGuiChartsToBitmaps(item.Data.Id);

          this.GeneratorAreaTablesShadingWith(ReportData.ModuleAreas);

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.AufbauAnlage_Horizont3D:
          this.CreateUserGuiChartsToBitmaps(item.Data.Id);

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.AufbauAnlage_WechselrichterVerschaltung:
          ReportData.InverterConfiguration = this.CreateInverterAndInverterDataTable_FotovoltaikGenerator();

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.AufbauAnlage_Netz:
          ReportData.AcMains = this.CreateAcGridTable();

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.AufbauAnlage_ThermischesSystem:
          ReportData.ThermalSystem = this.InitThermalResultsTable();

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.AufbauAnlage_BatterieSystem:
          ReportData.BatterySystem = this.CreateBatterySystemTable();

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.AufbauAnlage_ElekroFahrzeug:
          ReportData.ElectricVehicle = this.CreateElektroauto();

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.AufbauAnlage_Offgrid:
          ReportData.OffGrid = this.CreateBackupGeneratorResultBox();

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.Ergebnisse_PvSystem:
          // Always rebuilds the simulation results and overwrites any earlier value.
          // Ergebnisse_ProFlaeche and Ergebnisse_Enev reuse this value when it is already set.
          ReportData.SimulationsErgebnisse = this.resultsPresenter.CreateGridSimulation(true);

          // Flattens the charts of every table into one list, skipping tables whose Charts is
          // null. For example, tables holding 2, null and 3 charts give a list of 5.
          List<ChartDTO> chartDtos = ReportData.SimulationsErgebnisse.TablesWithCharts.Select(x => x.Charts).Where(y => y != null).SelectMany(y => y).ToList();

          ReportData.SimulationsErgebnissePieCharts = this.CreateGuiModuldegradationsToBitmaps(chartDtos, ReportData.ReportDataPath, Resources.RS_Tortengrafik, 1, 250, 250);

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.Ergebnisse:
          ReportData.SimulationsBilder = this.CreateFurtherGuiChartsToBitmaps(ReportData.ReportDataPath);

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.Ergebnisse_PvSystem_EnergieflussGrafik:
          Image energieflussdiagram = this.resultsPresenter.CreateEnergieflussGrafik();
          // A null image from the results presenter writes no file; otherwise the image is saved
          // and then disposed to release its GDI+ resources.
          energieflussdiagram?.Save(ReportData.EnergieflussGrafik.FilePath);
          energieflussdiagram?.Dispose();

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.Ergebnisse_PvSystem_GrafikenAusDiagrammeditor:
          this.CreateDiagrammeditorBilder();

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.Ergebnisse_ProFlaeche:
        case ReportContentItemId.Ergebnisse_Enev:
          // Reuses the results built by Ergebnisse_PvSystem when that case ran earlier, and builds
          // them only if it did not.
          if (ReportData.SimulationsErgebnisse == null)
            ReportData.SimulationsErgebnisse = this.resultsPresenter.CreateGridSimulation(true);

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.Energiebilanz:
          ReportData.EnergieBilanz = this.resultsPresenter.CreateGridEnergieBilanz(false);

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.Wirtschaftlichkeit:
          // Reuses the mapping made by Uebersicht_Wirtschaftlichkeit if that case ran earlier.
          if (ReportData.EconomyData == null)
            ReportData.EconomyData = this.resultsPresenter.MappingOfEconomy();

          ReportData.EconomyBilder = this.CreateGuiChartsToBitmaps(ReportData.ReportDataPath);

          ReportData.EconomyErgebnisse = this.resultsPresenter.EconomyResultGroup();

          // The energy account table is found by its resource-string name, and only the first
          // match is taken.
          ResultsTable tableEnergieKonto = ReportData.EconomyErgebnisse.Tables.FirstOrDefault(x => x.TableName == Resources.RS_Energiekonto);

          if (tableEnergieKonto != null)
          {
            // The transformed table takes the original's position, so the table order in the
            // report stays the same. For example, [A, B, E, C] becomes [A, B, T(E), C].
            int indexOfTable = ReportData.EconomyErgebnisse.Tables.IndexOf(tableEnergieKonto);
            ReportData.EconomyErgebnisse.Tables.RemoveAt(indexOfTable);
            ReportData.EconomyErgebnisse.Tables.Insert(indexOfTable, this.TransformEnergieKontoTabelle(tableEnergieKonto));

            // The loop runs over the sub-tables of the original table, which the variable still
            // holds. Each transformed sub-table is appended to the replacement now stored at the
            // same index.
            foreach (ResultsTable table in tableEnergieKonto.Tables)
            {
              ReportData.EconomyErgebnisse.Tables[indexOfTable].Tables.Add(this.TransformEnergieKontoTabelle(table));
            }
          }

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.DatenblattPv:
          ReportData.DatenBlaetterPVModul = this.CreateDataTablePvMoudle();

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.DatenblattInv:
          ReportData.DatenBlaetterWechselrichter = this.CreateInverterTable();

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.DatenblattLeistungsoptimierer:
          ReportData.DatenBlaetterLeistungsoptimierer = this.CreateDataTablePowerOptimizers();

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.DatenblattZusatzGenerator:
          ReportData.DatenBlaetterZusatzGenerator = this.GenerateTableGeneratorValues();

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.DatenblattBatterie:
          ReportData.DatenBlaetterBatterie = this.CreateBatteryTable();

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.DatenblattBatterieSystem:
          ReportData.DatenBlaetterBatterieSystem = this.GenerateTablesBattery();

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.DatenblattBatterieWr:
          ReportData.DatenBlaetterBatterieWechselrichter = this.GenerateTablesBatteryOffgrid();

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.DatenblattElektroFahrzeug:
          ReportData.DatenBlaetterElektroFahrzeug = this.GenerateTablesElectricCar();

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.Photoplan:
        case ReportContentItemId.DachplanImAnhang:
          this.CreateUserGuiChartsToBitmaps(item.Data.Id);

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.Schaltplan:
          // Errors here are handled like the overview schematic: they are logged and recorded as
          // CircuitDiagramCreationFailed, and the report goes on.
          try
          {
            CircuitDiagramController circuitDiagramController = new CircuitDiagramController();

            // The full circuit diagram takes its fit, colour, frame, legend and consumer options
            // from the Schaltplan ini section, drawn on A3.
            ISchaltplanConfig ini = ProgramManagement.Ini.Schaltplan;

            IPageProperties pageProperties = new PageProperties(PaperFormat.DINA3)
            {
              IsLandscape = ini.PageProperties.IsLandscape
            };

            circuitDiagramController.CreateCircuitDiagram(this.project, pageProperties, ini.FitOption, ini.Data.ColorOption, ini.Data.MitZeichungsRahmen, ini.PlanLegendPosition, ini.Data.LegendColor, true, ini.ConsumersDrawingOption, 0U);

            if (!circuitDiagramController.ConvertCircuitDiagramToPng(ReportData.SchaltPlan.FilePath))
              throw new Exception(Resources.RS_FehlerBeimErzeugenDesSchaltplans);

            if (!File.Exists(ReportData.SchaltPlan.FilePath))
              throw new FileNotFoundException(Resources.RS_FehlerBeimErzeugenDesSchaltplans);

            // When the ini asks for landscape, the PNG is turned 270 degrees and written back over
            // the same file.
            if (ProgramManagement.Ini.Schaltplan.PageProperties.IsLandscape)
            {
              Bitmap image;
              // The image is copied and the source disposed first, because a Bitmap opened from a
              // file keeps that file locked. Without the copy, saving to the same path would fail.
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
            this.project.ReportModel.ReportCreationErrors.Add(ReportErrors.CircuitDiagramCreationFailed);
          }

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.Uebersichtsplan:
        {
          // No overview plan file means no image; the item still goes on to its children.
          if (!File.Exists(ProgramManagement.Paths.Visu3DUebersichtsplanFilePath))
            goto case ReportContentItemId.Uebersicht;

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

          // Sizes the bitmap from the presenter's plan bitmap width.
          planPresenter.CalculateBitmapSize(this.planBitmapWidth);

          // The file is named after the resource string, e.g. "<RS_Uebersichtsplan>.png" in the
          // report data folder.
          string colscreenshotPath = Path.Combine(ReportData.ReportDataPath, string.Format("{0}.png", Resources.RS_Uebersichtsplan));

          ReportImage planReportImage = new ReportImage(colscreenshotPath, Resources.RS_Uebersichtsplan);

          var planImage = planPresenter.PaintPlan();

          // Unlike the Bemassungsplan and Strangplan images, which are always rotated, this one is
          // turned 270 degrees only when it is wider than tall.
          if (planPresenter.HeightBitmap < planPresenter.WidthBitmap)
            planImage?.RotateFlip(RotateFlipType.Rotate270FlipNone);

          planImage?.Save(colscreenshotPath);
          planImage?.Dispose();

          ReportData.Uebersichtsplan = planReportImage;

          goto case ReportContentItemId.Uebersicht;
        }
        case ReportContentItemId.Bemassungsplan:
        {
          // Without dimension plans nothing is drawn, and the item still recurses into its
          // children.
          if (StandardVektoren.Bemassungsplaene == null)
            goto case ReportContentItemId.Uebersicht;

          PlanPresenter planPresenter = new PlanPresenter
          {
            PlanAusfuehrung = PlanZeichenStil.Schaltplan,
            Bemassungsplaene = StandardVektoren.Bemassungsplaene,
            MitBemassungen = ProgramManagement.Ini.Schaltplan.Data.MitBemassungen,
            MitSchwarzWeissMassPl = ProgramManagement.Ini.Schaltplan.Data.MitSchwarzWeissMassPl,
          };

          int bemassungsplanCount = planPresenter.Bemassungsplaene.Count;

          // Each extra plan narrows the images by 50 pixels, but never below 1200. For example, a
          // base width of 2000 with 5 plans gives 2000 - 4*50 = 1800. With 20 plans the result,
          // 1050, is raised to 1200.
          int width = Math.Max(1200, this.planBitmapWidth - (bemassungsplanCount - 1) * 50);

          // The 1d makes the division floating point; integer division would give 0 for any width
          // below the base width. For example, 1800 / 2000 * 1500 = 1350.
          int height = (int)((width / (1d * this.planBitmapWidth)) * this.planBitmapHeight);

          int counter = 1;

          foreach (KeyValuePair<string, string> kvp in planPresenter.Bemassungsplaene)
          {
            planPresenter.CurrentPath = kvp.Key;

            planPresenter.GeneratePlan(PlanType.Bemassungsplan);

            planPresenter.CalculateBitmapSize(width);

            // Setting the height after CalculateBitmapSize gives every plan the same height in
            // place of the height just calculated.
            planPresenter.HeightBitmap = height;

            // The file name pattern receives a 1-based counter, so the first plan gets number 1.
            string planGraphicsFilePath = Path.Combine(ReportData.ReportDataPath, string.Format(ProgramManagement.Paths.PlanImagePatternBemassung, counter));

            ReportImage planReportImage = new ReportImage(planGraphicsFilePath, kvp.Value);

            var planImage = planPresenter.PaintPlan();

            planImage?.RotateFlip(RotateFlipType.Rotate270FlipNone);

            planImage?.Save(planGraphicsFilePath);
            planImage?.Dispose();

            ReportData.Bemassungsplaene.Add(planReportImage);

            counter++;
          }

          goto case ReportContentItemId.Uebersicht;
        }
        case ReportContentItemId.Strangplan:
        {
          if (StandardVektoren.Strangplaene == null)
            goto case ReportContentItemId.Uebersicht;

          PlanPresenter planPresenter = new PlanPresenter
          {
            PlanAusfuehrung = PlanZeichenStil.Schaltplan,
            Strangplaene = StandardVektoren.Strangplaene,
            MitVSchaltText = ProgramManagement.Ini.Schaltplan.Data.MitVSchaltText,
            MitSchwarzWeissStrPl = ProgramManagement.Ini.Schaltplan.Data.MitSchwarzWeissStrPl,
          };

          // Same sizing as the dimension plans: 50 pixels narrower per additional plan, at least
          // 1200, with the height scaled from the base bitmap ratio.
          int strangplanCount = planPresenter.Strangplaene.Count;

          int width = Math.Max(1200, this.planBitmapWidth - (strangplanCount - 1) * 50);

          int height = (int)((width / (1d * this.planBitmapWidth)) * this.planBitmapHeight);

          int counter = 1;

          foreach (KeyValuePair<string, string> kvp in planPresenter.Strangplaene)
          {
            planPresenter.CurrentPath = kvp.Key;

            planPresenter.GeneratePlan(PlanType.Strangplan);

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

          goto case ReportContentItemId.Uebersicht;
        }
        case ReportContentItemId.Kabelplan:
        {
          // A null result means the project has no cable plan screenshots, and only the children
          // are collected.
          ScreenShotsPerTitle screenShotsPerTitle = this.project.Visual3DModel.Data.ScreenshotsProjectReport.ScreenShotsForTitle(Resources.RS_Kabelplan);

          if (screenShotsPerTitle == null)
            goto case ReportContentItemId.Uebersicht;

          // Cable plan file numbers start at 0, while the plan images above start at 1.
          int screenshotCounter = 0;

          foreach (ScreenShot screenShot in screenShotsPerTitle.ScreenShots)
          {
            // A missing screenshot throws outside any catch, which ends the whole content
            // collection rather than only this item.
            if (!File.Exists(screenShot.FilePath))
              throw new FileNotFoundException(Resources.RS_ScreenshotXPathFehlt + screenShot.FilePath + Resources.RS_ExistiertNicht);

            string colscreenshotPath = Path.Combine(ReportData.ReportDataPath, string.Format(ProgramManagement.Paths.Visu3DKabelplanImagePattern, screenshotCounter));
            // Caption is the cable plan resource text, a space and the screenshot's own
            // description.
            string caption = Resources.RS_Kabelplan + @" " + screenShot.Description;
            ReportImage screenshotReportImage = new ReportImage(colscreenshotPath, caption);

            // The rotated image is saved to a new path, so disposing the source afterwards is
            // enough here.
            using (Bitmap bitmapScreenShot = new Bitmap(screenShot.FilePath))
            {
              bitmapScreenShot.RotateFlip(RotateFlipType.Rotate270FlipNone);
              bitmapScreenShot.Save(colscreenshotPath);
            }

            ReportData.Kabelplaene.Add(screenshotReportImage);

            screenshotCounter++;
          }

          goto case ReportContentItemId.Uebersicht;
        }
        case ReportContentItemId.Stueckliste:
          ReportData.Stueckliste = this.MakeStuecklistenTablePresentation(this.project);

          goto case ReportContentItemId.Uebersicht;
        case ReportContentItemId.Screenshots:
        {
          int count = 0;

          // Cable plan screenshots are skipped below because the Kabelplan case already handles
          // them.
          foreach (ScreenShotsPerTitle screenshotsFor3D in (List<ScreenShotsPerTitle>)this.project.Visual3DModel.Data.ScreenshotsProjectReport)
          {
            if (!screenshotsFor3D.Title.Equals(Resources.RS_Kabelplan))
            {
              Dictionary<string, string> reportImageScreenShots = null;

              // The title picks the target dictionary. Titles that match none of the four resource
              // strings leave it null, and their screenshots are ignored.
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

                  // In landscape mode each screenshot is turned 270 degrees and saved as a
                  // numbered copy. Otherwise the original file path is used as it is.
                  if (ProgramManagement.Ini.Report.ScreenshotsQuerformat)
                  {
                    using (var bitmapScreenShot = new Bitmap(screenshot.FilePath))
                    {
                      bitmapScreenShot.RotateFlip(RotateFlipType.Rotate270FlipNone);

                      // count is shared across all titles, so copies from different titles never
                      // get the same file name within one run.
                      string colscreenshotPath = Path.Combine(ReportData.ReportDataPath, Resources.RS_Screenshot + count++ + @".png");

                      bitmapScreenShot.Save(colscreenshotPath);
                      // Dictionary.Add throws on a key already present. Keys are either fresh
                      // numbered paths or the screenshots' own file paths.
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

          goto case ReportContentItemId.Uebersicht;
        }
        case ReportContentItemId.WeitereAbbildungen:
          this.CreateAbbildungen();

          goto case ReportContentItemId.Uebersicht;
        // Any id not listed in a case throws, so each new ReportContentItemId needs its own case
        // here.
        default:
          throw new ArgumentOutOfRangeException();
        // These ids only group other items or need no data of their own, so they just fall through
        // to the child recursion.
        case ReportContentItemId.Uebersicht:
        case ReportContentItemId.Titelseite:
        case ReportContentItemId.AufbauAnlage:
        case ReportContentItemId.AufbauAnlage_ModulFlaechen_DegradationWert:
        case ReportContentItemId.Ergebnisse_PvSystem_Grafiken1Ertragsprognose:
        case ReportContentItemId.Ergebnisse_PvSystem_Grafiken2NutzungPVEnergie:
        case ReportContentItemId.Ergebnisse_PvSystem_Grafiken3Verbrauchsdeckung:
        case ReportContentItemId.Ergebnisse_PvSystem_Grafiken4Gesamtverbrauch:
        case ReportContentItemId.Ergebnisse_PvSystem_Grafiken5ThermischesSystem:
        case ReportContentItemId.Wirtschaftlichkeit_Ueberblick:
        case ReportContentItemId.Wirtschaftlichkeit_CashFlow:
        case ReportContentItemId.Wirtschaftlichkeit_CashFlow_Tabelle:
        case ReportContentItemId.Wirtschaftlichkeit_CashFlow_Diagramme:
        case ReportContentItemId.Wirtschaftlichkeit_Energiekonto:
        case ReportContentItemId.Datenblaetter:
        case ReportContentItemId.Plaene:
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
