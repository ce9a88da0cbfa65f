/*
 * Builds the report's consumption, backup generator and electric vehicle tables, and writes the
 * chart and figure images the report embeds. The table builders create nested ResultsTable objects
 * through CreateEmptyResultsTable and fill them with header rows and label/value/unit rows. The
 * image builders render or take bitmaps, save them as files under ReportData.ReportDataPath, and
 * register ReportImage entries (path plus headline) on ReportData. Project data is read through
 * m_projectModel and ProjectController.ProjectModel. Results go into ReportData, so these methods
 * must run after ReportData.ReportDataPath is set.
 */
using System;
using System.IO;
using QuareTix.Common;
using QuareTix.Common.Logger;
using QuareTix.PV.Main;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.Presentation;
using QuareTix.PV.Main.PvField;
using static QuareTix.PV.Main.Results.ResultsGroup;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.Controller;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Extensions;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;
    public partial class PresentationPresenter : IDisposable
    {
        /// <summary>
        /// Gives this part of the partial class its own names for the logger and project model held
        /// by the other part.
        /// </summary>
        private IAlsavexLogger m_logger => _logger;

        private ProjectModel m_projectModel => _projectModel;

        private void AddVerbrauch(ResultsTable verbrauchTable)
        {
            // When the system type has no consumption, verbrauchTable is left unchanged and no
            // consumption section appears.
            if (m_projectModel.SystemTypeInfo.HasConsumption == true)
            {
                //Verbrauch
                var verbrauchRowAufbau = CreateEmptyResultsTable(3);
                // Tags the sub-table as the consumption part of the system setup overview so it
                // can be told apart from its sibling tables.
                verbrauchRowAufbau.TableType = ResultsTable.ResultTableType.Report_SystemSetupOverviewDataConsumption;
                verbrauchTable.Tables.Add(verbrauchRowAufbau);
                verbrauchRowAufbau.AddHeaderRow(Resources.RS_Verbrauch);
                // The total annual consumption row comes before the per-group breakdown. Each row
                // has three columns: label, value and unit.
                verbrauchRowAufbau.AddRow(Resources.RS_Gesamtverbrauch,
                                          ConsumptionModel.Verbrauch.JahreswertkWh,
                                          Resources.RS_kWhPerAnno);
                foreach (ConsumptionGroupModel group in m_projectModel.ConsumptionModel.Data.ConsumptionGroups)
                {
                    // Group heading rows and the tab indent are used only when there are several
                    // groups. Example: groups "A" and "B" give a heading row for A, then "\tName"
                    // rows, then the same for B. A single group lists its consumers flush with no
                    // heading.
                    var pad = "";
                    if (m_projectModel.ConsumptionModel.Data.ConsumptionGroups.Count > 1)
                    {
                        verbrauchRowAufbau.AddRow(Resources.RS_Verbrauchergruppe + group.Name, "");
                        pad = "\t";
                    }

                    // The six consumer collections of a group are written in this fixed order, one
                    // row each with its annual kWh. Reordering these loops reorders the report
                    // rows.
                    foreach (IConsumption eV in group.Data.ImportedLastprofil)
                    {
                        verbrauchRowAufbau.AddRow(pad + eV.Name, eV.Values.JahreswertkWh, Resources.RS_kWhPerAnno);
                    }

                    foreach (IConsumption eV in group.Data.Lastprofil)
                    {
                        verbrauchRowAufbau.AddRow(pad + eV.Name, eV.Values.JahreswertkWh, Resources.RS_kWhPerAnno);
                    }

                    foreach (IConsumption eV in group.Data.Einzelverbraucher)
                    {
                        verbrauchRowAufbau.AddRow(pad + eV.Name, eV.Values.JahreswertkWh, Resources.RS_kWhPerAnno);
                    }

                    foreach (IConsumption eV in group.Data.NetMeteringVerbrauch)
                    {
                        verbrauchRowAufbau.AddRow(pad + eV.Name, eV.Values.JahreswertkWh, Resources.RS_kWhPerAnno);
                    }

                    foreach (IConsumption eV in group.Data.LastprofilNeu)
                    {
                        verbrauchRowAufbau.AddRow(pad + eV.Name, eV.Values.JahreswertkWh, Resources.RS_kWhPerAnno);
                    }

                    foreach (IConsumption eV in group.Data.EinzelverbraucherNeu)
                    {
                        verbrauchRowAufbau.AddRow(pad + eV.Name, eV.Values.JahreswertkWh, Resources.RS_kWhPerAnno);
                    }
                }

                // The peak load row closes the section, after every group has been listed.
                verbrauchRowAufbau.AddRow(Resources.RS_Spitzenlast,
                                          ConsumptionModel.VerbrauchsleistungMaxkW,
                                          Resources.RS_kW);
            }
        }
        
        
        /// <summary>
        /// Has zero columns because it serves only as a container: CreateBackupGeneratorResultBox
        /// adds its section tables to its Tables list.
        /// </summary>
        private ResultsTable CreateResultBoxElement()
        {
            return CreateEmptyResultsTable(0);
        }

        private void CreateVerbrauchsGrafikPowerPoint()
        {
            //Verbrauch
            if (m_projectModel.SystemTypeInfo.HasConsumption == true)
            {
                // The chart object is disposed at the end of the using block. The exported bitmap
                // is disposed separately once it has been saved.
                using (var chartVerbrauch = new Chart.ChartPV())
                {
                    // The file name is fixed and has no extension, so each call overwrites the
                    // same consumption chart file.
                    var savePath = Path.Combine(ReportData.ReportDataPath, nameof(ConsumptionForChart));
                    var headline = Resources.RS_Verbrauch;
                    var image = new ReportImage(savePath, headline);
                    var bmpVerbrauch = chartVerbrauch.CreateBitmapForExport(new ConsumptionForChart().DataForChart(m_projectModel.ConsumptionModel), 3, 964, 600);
                    // If no bitmap is returned, nothing is written. Verbrauchsgrafik is still set
                    // to an image that points at savePath.
                    bmpVerbrauch?.Save(savePath);
                    bmpVerbrauch?.Dispose();
                    ReportData.Verbrauchsgrafik = image;
                }
            }
        }

        /// <summary>
        /// Example: 3 gives "Image3". CreateDiagrammeditorBilder uses it to name its chart files.
        /// </summary>
        private string GetNamePicture(int shortNumber) => string.Format("Image{0}", shortNumber);

        private void CreateAbbildungen()
        {
                       
            // Reads the project through ProjectController.ProjectModel rather than m_projectModel.
            // Entries that are null or have no image are skipped.
            foreach (AbbildungsEntry tableEntry in ProjectController.ProjectModel.ProjectInfoModel.Data.AbbildungenModel)
            {
                if (tableEntry != null && tableEntry.Abbildung != null)
                {
                    // Files are named by entry Id, so two entries with the same Id write to the
                    // same file and both get a list entry pointing at it.
                    var savePath = Path.Combine(ReportData.ReportDataPath,
                                        tableEntry.Id + ".jpg");
                    var headline = tableEntry.Beschriftung;
                    var image = new ReportImage(savePath, headline);
                    // Saving happens before the image is added to the list. There is no try here,
                    // so a failed save stops the loop and propagates to the caller.
                    tableEntry.Abbildung.Save(savePath);
                    //anderen Bildern in die Liste einfügen
                    ReportData.FurtherPictures.Add(image);
                }
            }
        }

        /// <summary>
        /// One controller instance is reused for every chart, and its selection properties are
        /// overwritten per chart. shortNumber counts across all three chart kinds, so files are
        /// numbered in order: time series, then carpet plots, then characteristic curves. Example:
        /// two time series, one carpet plot and one curve give Image1 to Image4. A chart skipped
        /// for lack of data still uses up its number.
        /// </summary>
        private void CreateDiagrammeditorBilder()
        {
            var prov = new DiagrammeditorController();
            var dataFromControler = ProjectController.ProjectModel.ResultModel.DataFromDiagrammeditorForProjectReport;                                          
            int shortNumber = 0;
            // The try covers the whole loop. An exception ends the remaining time series, is
            // logged and shown, and processing goes on with carpet plots from the current
            // shortNumber.
            try
            {
                foreach (Zeitreihe zeit in dataFromControler.ZeitreihenListe)
                {
                    shortNumber++;
                    var savePath = Path.Combine(ReportData.ReportDataPath,
                                       GetNamePicture(shortNumber) + ".jpg");
                    var headline = Resources.RS_Zeitreihe;
                    // An empty or null caption keeps the plain label. Otherwise the headline
                    // becomes "<label>: <caption>".
                    if ((zeit.Beschriftung != string.Empty) && 
                        (zeit.Beschriftung != null))
                    {
                        headline = headline + ": " + zeit.Beschriftung;
                    }
                    var image = new ReportImage(savePath, headline);
                    using (var chartPV = new Chart.ChartPV())
                    {
                        // Clearing is needed because the controller is shared. Without it, curves
                        // of earlier time series would pile up in later charts.
                        prov.SelectedCurves_Liniendiagramm.Clear();
                        prov.Von_Liniendiagramm = zeit.Von;
                        prov.Bis_Liniendiagramm = zeit.Bis;
                        foreach (var item in zeit.CurveIds)
                        {
                            // In a time series, each CurveIds key is the series key and its value
                            // is the series colour.
                            var curve = new SeriesUnitInfo(item.Key);
                            curve.SeriesColor = item.Value;
                            var keyAndSeries = new KeyAndSeries();
                            keyAndSeries.Key = item.Key;
                            keyAndSeries.Series = curve;
                            prov.SelectedCurves_Liniendiagramm.Add(keyAndSeries);
                        }
                        // Only charts for which the controller reports data are saved and
                        // registered.
                        if (prov.ContainsKey_Liniendiagramm == true)
                        {
                            var bmpKur = chartPV.CreateBitmapForExport(prov.CreateLineDiagramm(), 3, 964, 600);
                            bmpKur?.Save(savePath);
                            bmpKur?.Dispose();
                            ReportData.DiagrammeditorBilder.Add(image);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                m_logger.Error("CSReporting_RelativesPfad", ex);
                ProgramManagement.ShowErrorWithMantisReporting(Resources.RS_BeimErzeugenDesLiniendiagrammsIstEinProblemAufgetreten,
                                                               ex);
            }
            //Carpetplot
            try
            {
                // Carpet plots are rendered by the controller itself at 4500 by 1800, with no
                // ChartPV. Each plot has one curve, so overwriting SelectedCurve_Carpetplot is
                // enough and no clearing is needed.
                foreach (Carpetplot carpet in dataFromControler.CarpetplotListe)
                {
                    shortNumber++;
                    var savePath = Path.Combine(ReportData.ReportDataPath,
                                                GetNamePicture(shortNumber) + ".jpg");
                    var headline = Resources.RS_CarpetPlot;
                    if ((carpet.Beschriftung != string.Empty) && 
                        (carpet.Beschriftung != null))
                    {
                        headline = headline + ": " + carpet.Beschriftung;
                    }
                    var image = new ReportImage(savePath, headline);
                    prov.Von_Carpetplot = carpet.Von;
                    prov.Bis_Carpetplot = carpet.Bis;
                    prov.SelectedCurve_Carpetplot = carpet.CurveId;
                    if (prov.ContainsKey_Carpetplot == true)
                    {
                        var bmpCarpet = prov.CreateCarpetplot(4500, 1800, false);
                        bmpCarpet?.Save(savePath);
                        bmpCarpet?.Dispose();
                        ReportData.DiagrammeditorBilder.Add(image);
                    }
                }
            }
            catch (Exception ex)
            {
                m_logger.Error("CSReporting_RelativesPfad", ex);
                ProgramManagement.ShowErrorWithMantisReporting(Resources.RS_EsIstEinProblemAufgetreten, ex);
            }
            //Kennlinie
            foreach (Kennlinie kennl in dataFromControler.KennlinienListe)
            {
                shortNumber++;
                var savePath = Path.Combine(ReportData.ReportDataPath,
                                            GetNamePicture(shortNumber) + ".jpg");
                // Example: Timestring "12:00" and caption "Roof" give "<label>: Zeitstempel-
                // 12:00; Roof". Without a caption the headline ends at the semicolon.
                var headline = Resources.RS_Kennlinie +
                               ": Zeitstempel- " + kennl.Timestring + ";";
                if ((kennl.Beschriftung != string.Empty) &&
                    (kennl.Beschriftung != null))
                {
                    headline = headline + " " + kennl.Beschriftung;
                }
                var image = new ReportImage(savePath, headline);
                using (var chartPV = new Chart.ChartPV())
                {
                    prov.SelectedIvCurves_Kennlinie.Clear();
                    prov.HasIV_Kennlinie = kennl.HasIV;
                    prov.HasPV_Kennlinie = kennl.HasPV;
                    prov.Timestamp_Kennlinie = kennl.Timestamp;
                    // Here each CurveIds value is itself a pair of series key and colour, while
                    // the outer key becomes the KeyAndSeries key. This differs from time series,
                    // where one key serves both.
                    foreach (var item in kennl.CurveIds)
                    {
                        var curve = new SeriesUnitInfo(item.Value.Key);
                        curve.SeriesColor = item.Value.Value;
                        var keyAndSeries = new KeyAndSeries();
                        keyAndSeries.Key = item.Key;
                        keyAndSeries.Series = curve;
                        prov.SelectedIvCurves_Kennlinie.Add(keyAndSeries);
                    }
                    prov.Date_Kennlinie = kennl.Startdate;
                    // HasKennlinien is checked only after all curve, flag, timestamp and date
                    // inputs have been set on the controller.
                    if (prov.HasKennlinien == true)
                    {
                        var bmpKur = chartPV.CreateBitmapForExport(prov.CreateKennlinienDiagramm(), 3, 964, 600,true);
                        bmpKur?.Save(savePath);
                        bmpKur?.Dispose();
                        ReportData.DiagrammeditorBilder.Add(image);
                    }
                }
            }
        }

        /// <summary>
        /// The local backupGeneratorModel holds ClusterConfigurationModel, which supplies the
        /// inverter and battery data. The generator rows read m_projectModel.BackupGeneratorModel
        /// directly. The result is one container with two sections: the generator, then the
        /// inverter and battery totals followed by per-cluster details.
        /// </summary>
        private ResultsTable CreateBackupGeneratorResultBox()
        {
            var backupGeneratorModel = m_projectModel.ClusterConfigurationModel;
            var backupGeneratorTable = CreateResultBoxElement();

            // generator
            var sectionGenerator = CreateEmptyResultsTable(3);
            sectionGenerator.AddHeaderRow(Resources.RS_Zusatzgenerator);
            sectionGenerator.AddRow(Resources.RS_Modell ?? "",
                                    $"{m_projectModel.BackupGeneratorModel.Data.ProductsGenerator.Name} {m_projectModel.BackupGeneratorModel.Data.ProductsGenerator.Version}");
            sectionGenerator.AddRow(Resources.RS_Hersteller ?? "", m_projectModel.BackupGeneratorModel.Data.ProductsGenerator.Company.Name);
            // Rated power is divided by 1000 to show it in kW. Example: 8000 becomes 8.0.
            sectionGenerator.AddRow(Resources.RS_Dauerleistung,
                                    m_projectModel.BackupGeneratorModel.Data.ProductsGenerator.AC_RatedPower / 1000.0d,
                                    Resources.RS_kW);

            backupGeneratorTable.Tables.Add(sectionGenerator);

            // inverter
            var sectionInverter = CreateEmptyResultsTable(3);
            sectionInverter.AddHeaderRow(new object[] { Resources.RS_Batteriewechselrichter + " " + Resources.RS_und + " " + Resources.RS_Batterie });
            // Totals are rounded to one decimal place. The autonomy value below is passed
            // unrounded.
            sectionInverter.AddRow(Resources.RS_Gesamtleistung, backupGeneratorModel.GesamtLeistung.Round(1), Resources.RS_kW);
            sectionInverter.AddRow(Resources.RS_Gesamtbatterieenergie,
                                   backupGeneratorModel.GesamtBatterieenergieKwh.Round(1),
                                   Resources.RS_kWh);
            // The consumption model derives the autonomy time in days from the total battery
            // energy.
            var autonomie = m_projectModel.ConsumptionModel.IstAutonomiezeit(backupGeneratorModel.GesamtBatterieenergieKwh);
            sectionInverter.AddRow(Resources.RS_Autonomiezeit, autonomie, Resources.RS_Tage);

            foreach (var cluster in backupGeneratorModel.Data.Clusters)
            {
                // Each cluster gets a name row with tab-indented rows for power, inverter model,
                // maker and count, then its battery details.
                sectionInverter.AddRow(cluster.Data.ClusterName, "");
                sectionInverter.AddRow("\t" + Resources.RS_Leistung, cluster.GetClusterleistung(0.5), Resources.RS_kVA);

                sectionInverter.AddRow("\t" + Resources.RS_Batteriewechselrichter, "");
                sectionInverter.AddRow("\t" + Resources.RS_Modell,
                                       $"{cluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Name} {cluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Version}");
                sectionInverter.AddRow("\t" + Resources.RS_Hersteller,
                                       cluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Company.Name);
                sectionInverter.AddRow("\t" + Resources.RS_Anzahl, cluster.Data.AnzahlWR.Value.ToString());

                var battery = cluster.Data.BatteryOffGridModel.Data.Battery;
                sectionInverter.AddRow("\t" + Resources.RS_Batterie, "");
                sectionInverter.AddRow("\t" + Resources.RS_Modell, $"{battery.Name} {battery.Version}");
                sectionInverter.AddRow("\t" + Resources.RS_Hersteller, battery.Company.Name);
                
                // Example: AnzahlBatt 2, AnzahlBattReihe 4 and AnzahlBattStraenge 3 give "2 x 4S x
                // 3P".
                var strings = $"{cluster.Data.AnzahlBatt.Value} x {cluster.Data.AnzahlBattReihe}S x {cluster.AnzahlBattStraenge}P";
                sectionInverter.AddRow("\t" + Resources.RS_Anzahl, strings);
                var typ = battery.BatteryType.GetDisplayName();
                sectionInverter.AddRow("\t" + Resources.RS_Batterietyp, typ);
            }
            backupGeneratorTable.Tables.Add(sectionInverter);


            return backupGeneratorTable;
        }

        /// <summary>
        /// The outer two-column table holds one three-column sub-table per car, so an empty car
        /// list returns an empty outer table.
        /// </summary>
        private ResultsTable CreateElektroauto()
        {
            var elektroModel = m_projectModel.ElectricVehiclesModel;
            var autoresultTable = CreateEmptyResultsTable(2);
            foreach (var autoItem in elektroModel.ListOfCars)
            {
                var autoresult = CreateEmptyResultsTable(3);
                autoresultTable.Tables.Add(autoresult);

                var anzahl = autoItem.Data.AnzahlFahrzeuge;
                // Wraps the car's CarAndStation product so the rows below can read its name,
                // maker, range, battery and charging data.
                var modelByGuid = new ProductCarAndStationViewModel<ProductsCarAndStation>();
                modelByGuid.SetViewModel(autoItem.Data.CarAndStation);
                autoresult.AddHeaderRow(Resources.RS_ElektroAuto + ": " + autoItem.Data.Name);
                autoresult.AddRow(Resources.RS_ElektroAuto ?? "", "");
                autoresult.AddRow("\t" + Resources.RS_Modell, $"{modelByGuid.Name} {modelByGuid.Version}");
                autoresult.AddRow("\t" + Resources.RS_Hersteller, modelByGuid.Company.Name);
                autoresult.AddRow("\t" + Resources.RS_AnzahlFahrzeuge, anzahl, "");
                autoresult.AddRow("\t" + Resources.RS_ReichweiteWltp, modelByGuid.ReichweiteNefc, Resources.RS_km);
                autoresult.AddRow("\t" + Resources.RS_Batteriekapazitaet, modelByGuid.AkkuKapazitaet, Resources.RS_kWh);
                autoresult.AddRow("\t" + Resources.RS_Verbrauch, modelByGuid.VerbrauchInKwhPro100km, Resources.RS_kWhPro100km);
                autoresult.AddRow(Resources.RS_LadeStation ?? "", "");
                autoresult.AddRow("\t" + Resources.RS_Ladeleistung, modelByGuid.LadeLeistung, Resources.RS_kW);
                autoresult.AddRow("\t" + Resources.RS_Ladetechnik, modelByGuid.LadeTechnik.GetDisplayName());
                autoresult.AddRow("\t" + Resources.RS_Lademodus, autoItem.Data.ChargingMode.GetDisplayName());
                // Line breaks in the resource text are removed so the label fits on one row.
                autoresult.AddRow("\t" + Resources.RS_EntladenZurVerbrauchsdeckung.Replace("\r\n", ""), modelByGuid.CanDischarge.ToYesNoString());
                autoresult.AddRow(Resources.RS_Benutzung ?? "", "");
                // Figures are per vehicle. With more than one vehicle they get a count prefix
                // instead of being multiplied: anzahl 3 and a weekly range of 200 give "(3x) 200".
                // The concatenation makes the value a string in both cases.
                autoresult.AddRow("\t" + Resources.RS_GewünschteReichweite,
                                  (anzahl > 1 ? string.Format($"({anzahl}x) ") : "") +
                                  autoItem.Data.GewuenschteReichweiteProWoche,
                                  Resources.RS_kmPerWeek);
                autoresult.AddRow("\t" + Resources.RS_FahrleistungProJahr,
                                  (anzahl > 1 ? string.Format($"({anzahl}x) ") : "") +
                                  autoItem.GetFahrleistungProJahr(),
                                  Resources.RS_kmPerAnno);
            }

            return autoresultTable;
        }
    }
}
