/*
 * Turns the monthly kWh values of each consumption group into a stacked-column chart description.
 * DataForChart first collects the values month by month, one array per month with one entry per
 * group. SetDataTable then turns that around into a table with one column per month name and one
 * row per group. The group names become the legend, in the same order as the rows.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QuareTix.Common.Helper;
using QuareTix.PV.Main.GUI;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;
using System.Windows.Forms.DataVisualization.Charting;

namespace QuareTix.PV.Main.PvField
{
    public class ConsumptionForChart
    {
        public ChartDTO DataForChart(ConsumptionModel consumptionModel)
        {
            var werte = new List<double[]>();
            // Each group's month array must hold at least 12 entries, or the month index below
            // throws.
            var consumptionGroups = consumptionModel.Data.ConsumptionGroups.Select(verbrauch => verbrauch.LastSummeW.MonateInkWh).ToList();

            // Werte pro Monat
            for (int monat = 0; monat < 12; monat++)
            {
                // With 3 groups, each month array holds 3 values, and werte ends up with 12 such
                // arrays.
                var wert = new double[consumptionGroups.Count];

                // Werte pro Verbrauchergruppe
                for (var gruppennr = 0; gruppennr < consumptionGroups.Count; gruppennr++)
                {
                    var consumption = consumptionGroups[gruppennr];
                    wert[gruppennr] = consumption[monat];
                }

                werte.Add(wert);
            }

            var chart = new ChartDTO(null)
            {
                BeschriftungOhneEinheitYAchse = Resources.RS_Energie,
                EinheitYAchse = "kWh",
                Data = SetDataTable(werte),
                ChartType = SeriesChartType.StackedColumn,
                Colors = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.StackedBarChartPalette,
                Legende = consumptionModel.Data.ConsumptionGroups.Select(verbrauch => verbrauch.Name).ToList(),
            };

            return chart;
        }

        public DataTable SetDataTable(List<double[]> werte)
        {
            var dataTable = new DataTable("Hist");
            foreach (string monat in Date.Months)
            {
                dataTable.Columns.Add(monat, typeof(double));
            }

            if (werte.Count > 0)
            {
                // Rows count groups (werte[0].Length) and columns count months (werte.Count), so 3
                // groups give 3 rows of 12 values. With no groups, no rows are added.
                for (int zeilenDurchlauf = 0; zeilenDurchlauf < werte[0].Length; zeilenDurchlauf++)
                {
                    var row = new object[werte.Count];

                    for (int spaltenDurchlauf = 0; spaltenDurchlauf < werte.Count; spaltenDurchlauf++)
                    {
                        row[spaltenDurchlauf] = werte[spaltenDurchlauf][zeilenDurchlauf];
                    }

                    dataTable.Rows.Add(row);
                }
            }

            return dataTable;
        }
    }
}
