/*
 * Derives weighted degradation factors for a whole module field by building one degradation table
 * per module area and averaging them by each area's share of total generator power. The monthly
 * and yearly variants differ only in table step, number of columns read and starting column.
 */
using System.Collections.Generic;
using System.Linq;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.PV.Models;

public class Degradation
{
    readonly ProjectModel _projekt;

    public double[] NetzeinspeisungImErstenJahr { get; set; }

    /// <summary>
    /// The array length is the extended time frame in months, one slot per month.
    /// </summary>
    public Degradation(int _extendedCalculationTimeFrameInMonths)
    {
        NetzeinspeisungImErstenJahr = new double[_extendedCalculationTimeFrameInMonths];
    }

    public static List<double> GetMonthlyDegradation(ModuleAreaList modulflaechen, int timeFrame, int TimeFrameFullInYears)
    {
        double[] retval = new double[timeFrame];

        List<List<double>> eachModuleTypeList = new();

        // Each area's weight is its power over this total, e.g. 6000 Wp and 4000 Wp give 0.6 and
        // 0.4; a total of zero makes the weights non-finite.
        double wp_gesamt = modulflaechen.Generatorleistung;
        foreach (ModuleAreaModel modul in modulflaechen)
        {
            System.Data.DataTable tbl = new Moduldegradation(modul, Moduldegradation.Schrittweite.Monatlich).GenerateDataTable(TimeFrameFullInYears);

            List<double> monthlyDegradationList = new();

            for (int i = 1; i < timeFrame + 1; i++)
            {
                // Column 0 is skipped, so columns 1 to timeFrame are read; percentages become
                // fractions, e.g. 99% and 98% weighted 0.6 and 0.4 give 0.986.
                double d = System.Convert.ToDouble(tbl.Rows[0][i]) / 100;
                monthlyDegradationList.Add(d);
                retval[i - 1] += d * (modul.Generatorleistung / wp_gesamt);
            }

            eachModuleTypeList.Add(monthlyDegradationList);
        }
        return retval.ToList<double>();
    }

    public static List<double> GetYearlyDegradation(ModuleAreaList modulflaechen, int years)
    {
        double[] retval = new double[years + 1];

        List<List<double>> eachModuleTypeList = new();

        double wp_gesamt = modulflaechen.Generatorleistung;
        foreach (ModuleAreaModel modul in modulflaechen)
        {
            System.Data.DataTable tbl = new Moduldegradation(modul, Moduldegradation.Schrittweite.Jaehrlich).GenerateDataTable(years + 1);

            List<double> yearlyDegradationList = new();

            for (int i = 1; i < years + 2; i++)
            {
                // Unlike the monthly variant, reading starts at column 0 and covers years + 1
                // columns, so the result holds a value for the start plus each year.
                double d = System.Convert.ToDouble(tbl.Rows[0][i - 1]) / 100;
                yearlyDegradationList.Add(d);
                retval[i - 1] += d * (modul.Generatorleistung / wp_gesamt);
            }
            eachModuleTypeList.Add(yearlyDegradationList);
        }

        return retval.ToList<double>();
    }
}
