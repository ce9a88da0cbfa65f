/*
 * Builds report content for the presentation from `_projectModel`. Table methods turn the electric
 * vehicle, battery system, AC grid and inverter connection data into `ResultsTable` objects with
 * string columns. Some of these tables hold one nested subtable per item in `Tables`.
 * `AddContentsModulareas` renders module area images to PNG files under
 * `ReportData.ReportDataPath` and registers them in `ReportData` dictionaries keyed by module area
 * id, skipping ids already present. Chart images come from `_resultsPresenter` and are passed to
 * `AddDictionary` with a prefix that differs by orientation.
 */
using QuareTix.Common;
using QuareTix.Common.Logger;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.Presentation;
using QuareTix.PV.Main.PvField;
using QuareTix.PV.Main.Results.ResultsGroup;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.InverterConfiguration;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Properties = BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.GUI
{

    public partial class PresentationPresenter : IDisposable
    {
        #region AddContentsMethoden

        /// <summary>
        /// Returns a two-column outer table that gets no rows of its own, only one three-column
        /// subtable per car group in `ListOfCars`. With no cars the outer table stays empty.
        /// </summary>
        private ResultsTable AddTableElectricVehicles()
        {
            ElectricVehiclesModel evModel = this._projectModel.ElectricVehiclesModel;
            ResultsTable table = QuickTable(2);

            // `index` only numbers the group headers, so the first group is shown as 1.
            int index = 0;
            foreach (ElectricCarAndStationModel car in evModel.ListOfCars)
            {
                ResultsTable carTable = QuickTable(3);
                table.Tables.Add(carTable);
                int anzahl = car.Data.AnzahlFahrzeuge;
                carTable.AddHeaderRow(Properties.Resources.RS_ElektroAuto +  " " + Properties.Resources.RS_Gruppe + " " + (index + 1));

                // Section rows with an empty value, followed by rows indented with "\t", give a
                // grouped layout. The `?? ""` keeps a missing resource from passing null as the
                // label.
                carTable.AddRow(Properties.Resources.RS_ElektroAuto ?? "", "");
                carTable.AddRow("\t" + Properties.Resources.RS_Modell, string.Format("{0} ({1})",car.Data.CarAndStation.Name,car.Data.CarAndStation.Version));
                carTable.AddRow("\t" + Properties.Resources.RS_Hersteller, car.Data.CarAndStation.Company.Name);
                carTable.AddRow("\t" + Properties.Resources.RS_AnzahlFahrzeuge, anzahl.ToString());

                // The three-argument `AddRow` puts the unit text into the third column.
                carTable.AddRow("\t" + Properties.Resources.RS_ReichweiteNefc, car.Data.CarAndStation.ReichweiteNefc, " km");

                carTable.AddRow("\t" + Properties.Resources.RS_Batteriekapazitaet, car.Data.CarAndStation.AkkuKapazitaet, " kWh");
                carTable.AddRow("\t" + Properties.Resources.RS_Verbrauch, car.Data.CarAndStation.VerbrauchInKwhPro100km, " kWh/100km");

                carTable.AddRow(Properties.Resources.RS_LadeStation ?? "", "");
                // The stored charging power is divided by 1000.0 for display in kW, so 11000
                // becomes 11.
                carTable.AddRow("\t" + Properties.Resources.RS_Ladeleistung, (car.Data.CarAndStation.LadeLeistung / 1000.0), " kW");
                carTable.AddRow("\t" + Properties.Resources.RS_Ladetechnik, car.GetLadetechnikText());
                // Line breaks in this resource text are removed so the label fits on one row.
                carTable.AddRow("\t" + Properties.Resources.RS_EntladenZurVerbrauchsdeckung.Replace("\n", ""), car.Data.CarAndStation.CanDischarge.ToYesNoString());

                carTable.AddRow(Properties.Resources.RS_Benutzung ?? "", "");
                // With more than one vehicle the count is prefixed in parentheses, so 3 vehicles
                // and 250 km give "(3) 250". With one vehicle the value follows a single space.
                carTable.AddRow("\t" + Properties.Resources.RS_GewünschteReichweite, (anzahl > 1 ? $"({anzahl}) " : " ") + car.Data.GewuenschteReichweiteProWoche.ToString(), " km");
                carTable.AddRow("\t" + Properties.Resources.RS_FahrleistungProJahr,(anzahl > 1 ? $"({anzahl}) " : " ") + car.GetFahrleistungProJahr().ToString(), " km");

                index++;
            }
            return table;
        }
        /// <summary>
        /// Returns one three-column table: a header, the system model data, then an inverter
        /// section and a battery section with indented rows.
        /// </summary>
        private ResultsTable AddTableBatterySystem()
        {
            // `batModel` and `bsModel` both read the same `BatterySystemModel` property.
            BatterySystemModel batModel = this._projectModel.BatterySystemModel;
            ProductsBatterySystemOngrid batSystem = this._projectModel.BatterySystemModel.Data.BatterySystem;
            BatterySystemModel bsModel = this._projectModel.BatterySystemModel;
            ResultsTable table = QuickTable(3);
            table.AddHeaderRow(new string[] { Properties.Resources.RS_Batteriesystem });

            table.AddRow(Properties.Resources.RS_Modell, string.Format("{0} ({1})",batSystem.Name,batSystem.Version));
            table.AddRow(Properties.Resources.RS_Hersteller, batSystem.Company.Name);
            table.AddRow(Properties.Resources.RS_Anzahl, batModel.Data.AnzahlBatterieSysteme.ToString());

            table.AddRow(Properties.Resources.RS_Batteriewechselrichter, "");
            table.AddRow("\t" + Properties.Resources.RS_ArtDerKopplung, this._projectModel.BatterySystemModel.BatCouplingText);
            // Nominal power is divided by 1000.0 to show kW, and `ToString` formats it in the
            // current culture.
            table.AddRow("\t" + Properties.Resources.RS_Nennleistung, (batSystem.NominalPower / 1000.0).ToString(), " kW");

            table.AddRow(Properties.Resources.RS_Batterie, "");
            table.AddRow("\t" + Properties.Resources.RS_Hersteller, batSystem.Battery.Company.Name);
            table.AddRow("\t" + Properties.Resources.RS_Modell, string.Format("{0} ({1})",batSystem.Battery.Name,batSystem.Battery.Version));
            table.AddRow("\t" + Properties.Resources.RS_Anzahl, bsModel.NumberOfBatteries.ToString());

            // Battery energy is computed from the battery system by `BatterySystemCalculator`
            // rather than read from a stored value.
            BatterySystemCalculator batSysCalculator = new BatterySystemCalculator();
            double akkuEnergie = batSysCalculator.CalculateBatteryEnergyInKwh(batSystem);
            table.AddRow("\t" + Properties.Resources.RS_Batterieenergie, akkuEnergie.ToString(), " kWh");
            string s = batSystem.Battery.GetTypeString();
            table.AddRow("\t" + Properties.Resources.RS_Batterietyp, s);

            return table;
        }
        /// <summary>
        /// Builds its three string columns directly with the names A, B and C instead of using
        /// `QuickTable`.
        /// </summary>
        private ResultsTable AddTableGridConnection()
        {
            ResultsTable table = new ResultsTable();
            table.Columns.Add("A", typeof(string));
            table.Columns.Add("B", typeof(string));
            table.Columns.Add("C", typeof(string));


            AcGridModel acGr = this._projectModel.AcGridModel;
            table.AddHeaderRow(new string[] { Properties.Resources.RS_AC_Netz });

            // Caption, value and unit text are each taken from the parameter object itself, so
            // labels and units follow the model.
            table.AddRow(acGr.Data.AnzahlPhasen.Caption, acGr.Data.AnzahlPhasen.Value.ToString(), acGr.Data.AnzahlPhasen.UnitText);

            table.AddRow(acGr.Data.NetzSpannung.Caption, acGr.Data.NetzSpannung.Value.ToString(), acGr.Data.NetzSpannung.UnitText);

            // The displacement factor is written as "cos φ = value" and leaves the unit column
            // empty.
            table.AddRow(acGr.Data.Verschiebefaktor.Caption, $"cos φ = {acGr.Data.Verschiebefaktor.Value.ToString()}");

            // The curtailment row only appears when percentage curtailment is switched on, and its
            // value is rounded to one decimal place.
            if (acGr.Data.IstProzentualeAbregelung)
            {
                table.AddRow(acGr.Data.ProzentualeAbregelung.Caption, acGr.Data.ProzentualeAbregelung.ValueGuiRounded(1), acGr.Data.ProzentualeAbregelung.UnitText);
            }

            return table;
        }
        /// <summary>
        /// Creates string columns named by position, so 3 gives "1", "2" and "3", and 0 gives a
        /// table with no columns.
        /// </summary>
        private ResultsTable QuickTable(int columncount)
        {
            ResultsTable table = new ResultsTable();
            for (int i = 0; i < columncount; i++)
            {
                table.Columns.Add((i + 1).ToString(), typeof(string));
            }
            return table;
        }
        /// <summary>
        /// Returns an outer table without columns that holds one two-column subtable per inverter
        /// connection, in the order of `Verschaltungen`.
        /// </summary>
        private ResultsTable AddTableWR()
        {
            ResultsTable table = new ResultsTable();

            ModuleAreaList allAreas = this._projectModel.PvGeneratorModel.Data.ModuleAreaList;

            WRVerschaltungen alleVerschalt = this._projectModel.AllInverterModel.Data.Verschaltungen;

            int i = 0;
            foreach (WRVerschaltung verschalt in alleVerschalt)
            {
                ResultsTable wrTable = new ResultsTable();
                wrTable.Columns.Add("A", typeof(string));
                wrTable.Columns.Add("B", typeof(string));
                table.Tables.Add(wrTable);

                // Picks from all module areas only those whose ids are listed as connected to this
                // connection. The same subset is later passed to the validation.
                ModuleAreaList verschaltArea = allAreas.AreaList(verschalt.ConnectedModulAreaIDs);

                // Verschaltung
                wrTable.AddHeaderRow(new string[] { Properties.Resources.RS_Verschaltung + " " + (i + 1) });
                // Chooses the singular or plural module area label by how many areas are
                // connected.
                string strModuleArea = verschaltArea.Count == 1 ?
                    Properties.Resources.RS_Modulflaeche : Properties.Resources.RS_Modulflaechen;
                string moduleArea = verschaltArea.Bezeichnung;
                wrTable.AddRow(strModuleArea, moduleArea);
                //  Wechselrichter
                int j = 0;
                // Enumerating a connection yields its inverter models, and `j` numbers them from 1
                // within each connection.
                foreach (WrModel inverter in verschalt)
                {
                    wrTable.AddRow($"{Properties.Resources.RS_Wechselrichter} {j + 1}", "");
                    wrTable.AddRow("\t" + Properties.Resources.RS_Modell, string.Format("{0} ({1})",inverter.Data.Inverter.Data.DbInverter.Name,inverter.Data.Inverter.Data.DbInverter.Version));
                    wrTable.AddRow("\t" + Properties.Resources.RS_Hersteller, inverter.Data.Inverter.Data.DbInverter.Company.Name);
                    wrTable.AddRow("\t" + Properties.Resources.RS_Anzahl, $"x {inverter.Data.Quantity}");
                    // The sizing factor comes from the validation object built for this inverter
                    // and its connected areas, with "%" appended.
                    wrTable.AddRow("\t" + Properties.Resources.RS_Dimensionierungsfaktor, ValidationFactory.GetValidationWr(inverter, verschaltArea, this._projectModel).DimensionsierungsfaktorRound(this._projectModel).ToString()+"%");
                    // Wechselrichter Verschaltung
                    for (int k = 0; k < inverter.MppText.Count; k++)
                    {
                        // Only the first MPP text row gets the label. Later rows leave the label
                        // cell empty so they read as its continuation.
                        strModuleArea = k == 0 ? "\t" + Properties.Resources.RS_Verschaltung : "";
                        wrTable.AddRow(strModuleArea, inverter.MppText[k]);
                    }
                    j++;
                }
                int indexPowerOptimizer = 0;
                // Lists each distinct power optimizer product once, together with the count
                // returned for this connection.
                foreach (KeyValuePair<ProductsPowerOptimizer, int> optimizerCountPair in verschalt.GetUsedPowerOptimizerWithCount())
                {
                    wrTable.AddRow($"{Properties.Resources.RS_Poweroptimizer} {indexPowerOptimizer + 1}", "");
                    wrTable.AddRow("\t" + Properties.Resources.RS_Modell, string.Format("{0} ({1})",optimizerCountPair.Key.Name,optimizerCountPair.Key.Version));
                    wrTable.AddRow("\t" + Properties.Resources.RS_Hersteller, optimizerCountPair.Key.Company.Name);
                    wrTable.AddRow("\t" + Properties.Resources.RS_Anzahl, $"x {optimizerCountPair.Value}");
                    indexPowerOptimizer++;
                }
                i++;
            }
            return table;
        }

        /// <summary>
        /// Chooses which kind of image to produce from `questionCategory`. One `ChartPV` is shared
        /// by the whole loop and disposed at the end.
        /// </summary>
        private void AddContentsModulareas(ReportConfigItemId questionCategory)
        {
            using (ChartPV chart = new ChartPV())
            {
                // `i` is the module area's position in the list. It names the files (d0.png,
                // p0.png, …), feeds `FirstCharacter` for the caption, and indexes
                // `ScreenshotsPerModuleArea`. Each pass increments it exactly once, either before
                // a `continue` or at the bottom, so it stays in step with the list.
                int i = 0;
                foreach (ModuleAreaModel modulArea in this._projectModel.PvGeneratorModel.Data.ModuleAreaList)
                {
                    Guid id = modulArea.Data.Id;

                    // Roof plans are produced for both the on-screen view and the headless PDF
                    // save, and only for areas marked as roofs.
                    if (questionCategory == ReportConfigItemId.DachplanView || questionCategory == ReportConfigItemId.DachplanSavePdfHeadless)
                    {
                        if (modulArea.IsRoof)
                        {
                            // An area whose id is already registered is skipped, so repeated calls
                            // neither re-render the image nor add the key twice.
                            if (ReportData.DachplanBilder.ContainsKey(id))
                            {
                                i++;
                                continue;
                            }
                            string bildpfad = System.IO.Path.Combine(ReportData.ReportDataPath, $"d{i}.png");
                            string bildname = Properties.Resources.RS_Dachansicht + "_" + FirstCharacter(i);
                            ReportImage rptImage = new ReportImage(bildpfad, bildname);

                            // The generated bitmap is disposed right after saving. `?.` skips the
                            // save when no picture is returned.
                            using (System.Drawing.Bitmap bmp = Roof2DPresenter.GeneratePicture(modulArea))
                            {
                                bmp?.Save(bildpfad);
                            }

                            ReportData.DachplanBilder.Add(id, rptImage);
                        }
                    }
                    if (questionCategory == ReportConfigItemId.PhotoplanView || questionCategory == ReportConfigItemId.PhotoplanSavePdfHeadless)
                    {
                        if (modulArea.Data.HasPhotoplan)
                        {
                            // The photo plan is looked up in the photoplan directory taken from
                            // the program paths.
                            PhotoPlanModel photo = new PhotoPlanModel(modulArea, ((IPathProperties)ProgramManagement.Paths).PhotoplanDir);
                            // No entry is created when the photo plan picture file does not exist.
                            if (photo.PhotoPlanPictureExists())
                            {

                                if (ReportData.PhotoplanBilder.ContainsKey(id))
                                {
                                    i++;
                                    continue;
                                }
                                string bildpfad = System.IO.Path.Combine(ReportData.ReportDataPath, $"p{i}.png");
                                string bildname = Properties.Resources.RS_Foto_Vorschau + "_" + FirstCharacter(i);
                                ReportImage rptImage = new ReportImage(bildpfad, bildname);

                                // Loads the photo plan result image and saves it again under the
                                // report directory as `p{i}.png`.
                                using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(photo.ImgResultPath))
                                {
                                    bmp?.Save(bildpfad);
                                }
                                ReportData.PhotoplanBilder.Add(id, rptImage);
                            }
                        }
                    }
                    if (questionCategory == ReportConfigItemId.ModuldegradationView)
                    {
                        if (ReportData.ModuldegradationBilder.ContainsKey(id))
                        {
                            i++;
                            continue;
                        }

                        // The economic review period is cast to int and passed to the chart data.
                        int betrachungszeitraum = (int)this._projectModel.EconomyModel.Data.Betrachtungszeitraum;
                        // Degradation is computed in yearly steps for this module area.
                        Moduldegradation modDeg = new Moduldegradation(modulArea, Moduldegradation.Schrittweite.Jahr);
                        // Failures are logged with the area index, and the loop continues with the
                        // next area. No entry is added for a failed area, so a later call tries it
                        // again.
                        try
                        {
                            string bildpfad = System.IO.Path.Combine(ReportData.ReportDataPath, $"nD{i}.png");
                            string bildname = Properties.Resources.rs_Moduldegradation + "_" + FirstCharacter(i);
                            ReportImage rptImage = new ReportImage(bildpfad, bildname);

                            ModuldegradationForChart input = ModuldegradationForChart.DataForChart(modDeg, betrachungszeitraum);
                            System.Drawing.Bitmap bmp = chart.CreateBitmapForExport(input);
                            bmp?.Save(bildpfad);
                            bmp?.Dispose();

                            ReportData.ModuldegradationBilder.Add(id, rptImage);
                        }
                        catch (Exception ex)
                        {
                            _logger.Error($"Fehler beim Ermitteln der Moduldegradationen im Berichtsmodul {i}"+ex);
                        }
                    }
                    // With `ModuleAreaHorizontOneView` only the first area (i == 0) gets a horizon
                    // picture, while `ModuleAreaHorizontAllView` exports one for every area.
                    bool exportHorizontPicture = false;
                    if (i == 0 && questionCategory == ReportConfigItemId.ModuleAreaHorizontOneView)
                    {
                        exportHorizontPicture = true;
                    }
                    if (questionCategory == ReportConfigItemId.ModuleAreaHorizontAllView)
                    {
                        exportHorizontPicture = true;
                    }
                    if (exportHorizontPicture)
                    {
                        if (ReportData.Horizontbilder.ContainsKey(id))
                        {
                            i++;
                            continue;
                        }
                        Dictionary<int, double> horizontPoints = null;
                        // Horizon points come from the area's own shading model when the system
                        // has no 3D. With 3D they come from the generator-wide 3D horizon. If the
                        // matching horizon shading is not enabled, the points stay null and no
                        // picture is made.
                        if (!this._projectModel.SystemTypeInfo.Has3D && modulArea.Data.ShadingModel.Data.IsHorizonShading)
                        {
                            horizontPoints = modulArea.Data.ShadingModel.Data.HorizonPoints;
                        }
                        if (this._projectModel.SystemTypeInfo.Has3D && this._projectModel.PvGeneratorModel.Data.HorizonShading3D.Data.IsHorizonShading)
                        {
                            horizontPoints = this._projectModel.PvGeneratorModel.Data.HorizonShading3D.Data.HorizonPoints;
                        }
                        if (horizontPoints != null)
                        {
                            ClimateLocationModel climateLocModel = this._projectModel.MeteoModel.Data.ClimateLocationModel;
                            // The horizon is drawn with a fixed 14 pt Arial font.
                            QuareTix.PV.Main.PvField.HorizonPresenter horizon = new QuareTix.PV.Main.PvField.HorizonPresenter(horizontPoints, climateLocModel)
                            {
                                UsedFont =  new Font("Arial", 14, GraphicsUnit.Point)

                            };
                            try
                            {
                                string bildpfad = System.IO.Path.Combine(ReportData.ReportDataPath, $"h{i}.png");
                                string bildname = Properties.Resources.RS_Horizont + "_" + FirstCharacter(i);
                                ReportImage rptImage = new ReportImage(bildpfad, bildname);

                                // The horizon picture is rendered at 1151 × 637 pixels, saved, and
                                // then disposed.
                                System.Drawing.Bitmap bmp = horizon.DrawHorizon(1151, 637);
                                bmp?.Save(bildpfad);
                                bmp?.Dispose();

                                ReportData.Horizontbilder.Add(id, rptImage);
                            }
                            catch (Exception ex)
                            {
                                _logger.Error($"Fehler beim Ermitteln des Horizonts im Berichtsmodul {i}"+ex);
                            }
                        }
                    }
                    if (questionCategory == ReportConfigItemId.Visual3dScreenshot)
                    {
                        // Screenshots are only registered when a per-area screenshot list exists.
                        // The list is indexed by the area position `i`.
                        if (this._projectModel.Visual3DModel.Data.ScreenshotsPerModuleArea != null)
                        {
                            if (ReportData.ModulFlaechenBilder3D.ContainsKey(id))
                            {
                                i++;
                                continue;
                            }
                            // The existing screenshot path is used as is, with no copy made into
                            // the report directory, and the caption is just `FirstCharacter(i)`.
                            string bildpfad = this._projectModel.Visual3DModel.Data.ScreenshotsPerModuleArea[i];
                            string bildname = FirstCharacter(i);
                            ReportImage rptImage = new ReportImage(bildpfad, bildname);
                            ReportData.ModulFlaechenBilder3D.Add(id, rptImage);
                        }
                    }

                    i++;
                }
                return;
            }
        }
        /// <summary>
        /// Requests the horizontal set of charts (`CreateDiagramms(true)`) and hands them to
        /// `AddDictionary` with the prefix "D". The vertical method below uses `false` and "DV".
        /// </summary>
        private Dictionary<ChartId, ReportImage> ErstelleAlleDiagrammebilderHorizontalErstellen(String reportDataPath)
        {
            List<ChartDTO> diagramme = this._resultsPresenter.CreateDiagramms(true);
            return AddDictionary(diagramme, reportDataPath, "D");
        }
        private Dictionary<ChartId, ReportImage> ErstelleAlleDiagrammeVertikalErstellen(String reportDataPath)
        {
            List<ChartDTO> diagramme = this._resultsPresenter.CreateDiagramms(false);
            return AddDictionary(diagramme, reportDataPath, "DV");
        }
        #endregion
    }
}
