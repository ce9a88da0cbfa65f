/*
 * Copies saved result-view settings from the project XML into the result model. First it restores
 * the last chart's interval, start time and curve colours. Then, if present, it restores the
 * diagram-editor entries for the project report: time series, carpet plots and characteristic
 * curves. Colours are stored as ARGB integers and rebuilt with Color.FromArgb.
 */
using System;
using System.Drawing;
using QuareTix.Common;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProjectManagement.Serialization
{
    internal class LoadResultsModelProjectXml
    {
        public static void Load(ResultModel resultModel, PVDataErgebnisse pvDataErgebnisse)
        {
            ChartValues chartValues = resultModel.LastSelectedChart;

            // If LastCharts is missing, the last chart settings stay as they were.
            if (pvDataErgebnisse?.LastCharts != null)
            {
                chartValues.Interval = pvDataErgebnisse.LastCharts.Interval.ToInt();
                chartValues.IntervalCount = pvDataErgebnisse.LastCharts.IntervalCount.ToInt();

                // The invariant culture makes the stored date parse the same way whatever the
                // current locale is.
                chartValues.ChartStart = Convert.ToDateTime(pvDataErgebnisse.LastCharts.ChartStart, System.Globalization.CultureInfo.InvariantCulture);

                if (pvDataErgebnisse.LastCharts.LastSelectedChartCurves != null)
                {
                    foreach (PVDataErgebnisseLastChartsLastSelectedChartCurves pvDataCharts in pvDataErgebnisse.LastCharts.LastSelectedChartCurves)
                    {
                        int intColor = pvDataCharts.Color.ToInt();
                        // The integer holds all four ARGB channels; for example, -16776961
                        // (0xFF0000FF) is opaque blue.
                        Color colorFromCurveName = Color.FromArgb(intColor);

                        chartValues.LastSelectedChartCurves.Add(pvDataCharts.CurveName, colorFromCurveName);
                    }
                }
            }

            // 建立用於項目報告(報表)的diagram配置並寫到resultsmodel
            DiagrammeditorForReport dataFromDiagrammeditorForProjectReport = resultModel.DataFromDiagrammeditorForProjectReport;

            // Without diagram editor data there is nothing to add to the report configuration.
            if (pvDataErgebnisse?.DiagrammeditorForReport == null)
            {
                return;
            }

            // 建立時間序列的diagram配置
            if (pvDataErgebnisse.DiagrammeditorForReport.ZeitreihenListe != null)
            {
                foreach (PVDataErgebnisseDiagrammeditorForReportZeitreihenListe ts in pvDataErgebnisse.DiagrammeditorForReport.ZeitreihenListe)
                {
                    Zeitreihe neueZeitreihe = new Zeitreihe();
                    neueZeitreihe.Von = ts.Von;
                    neueZeitreihe.Bis = ts.Bis;
                    // The Guid constructor throws on a malformed ID. That applies to all three
                    // lists below.
                    neueZeitreihe.Id = new Guid(ts.Id);
                    neueZeitreihe.Beschriftung = ts.Beschriftung;

                    // A time series is added only when it has a curve list; an entry without
                    // CurveIds is dropped.
                    if (ts.CurveIds != null)
                    {
                        foreach (PVDataErgebnisseDiagrammeditorForReportZeitreihenListeCurveIds cid in ts.CurveIds)
                        {
                            string key = cid.Key;
                            int intColor = cid.Color.ToInt();
                            Color colorFromCurveName = Color.FromArgb(intColor);

                            neueZeitreihe.CurveIds.Add(key, colorFromCurveName);
                        }

                        // Entries are appended to the existing list, so loading into a model that
                        // is already filled adds to what is there.
                        dataFromDiagrammeditorForProjectReport.ZeitreihenListe.Add(neueZeitreihe);
                    }
                }
            }

            if (pvDataErgebnisse.DiagrammeditorForReport.CarpetplotListe != null)
            {
                foreach (PVDataErgebnisseDiagrammeditorForReportCarpetplotListe cp in pvDataErgebnisse.DiagrammeditorForReport.CarpetplotListe)
                {
                    Carpetplot neuerCarpetplot = new Carpetplot();
                    neuerCarpetplot.Von = cp.Von;
                    neuerCarpetplot.Bis = cp.Bis;
                    neuerCarpetplot.Id = new Guid(cp.Id);
                    neuerCarpetplot.CurveId = cp.CurveId;
                    neuerCarpetplot.Beschriftung = cp.Beschriftung;

                    // Carpet plots are added unconditionally, since each holds one curve ID and
                    // not a list.
                    dataFromDiagrammeditorForProjectReport.CarpetplotListe.Add(neuerCarpetplot);
                }
            }

            // 建立簡報的I-V & P-v的diagram配置
            if (pvDataErgebnisse.DiagrammeditorForReport.Kennlinienliste != null)
            {
                foreach (PVDataErgebnisseDiagrammeditorForReportKennlinienliste std in pvDataErgebnisse.DiagrammeditorForReport.Kennlinienliste)
                {
                    Kennlinie neueKennlinie = new Kennlinie();
                    neueKennlinie.HasIV = std.HasIV;
                    neueKennlinie.HasPV = std.HasPV;
                    neueKennlinie.Id = new Guid(std.Id);
                    neueKennlinie.Startdate = std.Startdate;
                    neueKennlinie.Timestamp = std.Timestamp.ToInt();
                    neueKennlinie.Timestring = std.Timestring;
                    neueKennlinie.Beschriftung = std.Beschriftung;

                    // Unlike the time series, this loop has no null check on CurveIds.
                    foreach (PVDataErgebnisseDiagrammeditorForReportKennlinienlisteCurveIds cid in std.CurveIds)
                    {
                        string key = cid.Key;
                        string name = cid.Name;
                        int intColor = cid.Color.ToInt();
                        Color color = Color.FromArgb(intColor);

                        // Each curve key maps to its display name together with its colour.
                        neueKennlinie.CurveIds.Add(key, new System.Collections.Generic.KeyValuePair<string, Color>(name, color));
                    }

                    dataFromDiagrammeditorForProjectReport.KennlinienListe.Add(neueKennlinie);
                }
            }
        }
    }
}
