/*
 * Packages a module degradation model as a chart. The model builds the data table for the given
 * number of years, and the result carries resource labels, a percent unit on the y-axis and an
 * x-axis step of 2.
 */
using QuareTix.PV.Main.GUI;
using BravoMex.PV.Models;
using BravoMex.Infrastructure.Resources.Properties;

namespace QuareTix.PV.Main.PvField
{
    public class ModuldegradationForChart
    {
        public static ChartDTO DataForChart(Moduldegradation moduldegradation, int betrachtungsZeitraum)
        {
            var resultChart = new ChartDTO(null)
            {
                Data = moduldegradation.GenerateDataTable(betrachtungsZeitraum),
                BeschriftungXAchse = Resources.RS_ZeitInJahren,
                BeschriftungOhneEinheitYAchse = Resources.RS_VerbleibendeLeistung,
                EinheitYAchse = "%",
                Titel = Resources.rs_Moduldegradation,
                IntervalXAchse = 2
            };
            return resultChart;
        }

        public static ChartDTO DataForChart(Moduldegradation moduldegradation)
        {
            // Uses a default period of 30 years.
            return DataForChart(moduldegradation, 30);
        }
    }
}
