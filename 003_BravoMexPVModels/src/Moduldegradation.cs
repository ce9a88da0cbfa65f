/*
 * Turns the module field's degradation settings into a one-row DataTable of remaining performance
 * in percent. There is one column per time step, and each column is named with its time in years.
 * GenerateDataTable builds either a linear table from year/percent points or an exponential curve
 * fitted to a first and a last point. Otherwise it returns a single-cell table holding 0. The step
 * between columns comes from the Schrittweite given at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models
{
  public class Moduldegradation
  {
    public Moduldegradation(ModuleAreaModel anModulfeld, Schrittweite anGewaehlteSchrittweite)
    {
      Modulfeld = anModulfeld;
      _gewaehlteSchrittweite = anGewaehlteSchrittweite;
    }

    public ModuleAreaModel Modulfeld { get; set; }

    /// <summary>
    /// Step in years as a decimal: 1/12 for monthly, 0.5 for half-yearly, and 1 for yearly or any
    /// other enum value. The loops count in decimal and convert to double only per column.
    /// </summary>
    private decimal _schließWeite => _gewaehlteSchrittweite == Schrittweite.Monatlich ? 0.0833333333333333333333333333M
                                     : _gewaehlteSchrittweite == Schrittweite.HalbJaehrlich ? new decimal(0.5) : 1M;
    private Schrittweite _gewaehlteSchrittweite;

    public enum Schrittweite
    {
      HalbJaehrlich = 0,
      Jaehrlich,
      Monatlich
    }

    public DataTable GenerateDataTable(int minMaxJahre)
    {
      // A linear model with no points skips both branches and gets the fallback table, since its
      // type is not Logarithmisch.
      if (Modulfeld.Data.PvModuleDegradationModel.Data.TypeOfDegradation == ModuleDegradation.Linear)
      {
        var linearPoints = Modulfeld.Data.PvModuleDegradationModel.Data.LinearPoints;
        if (linearPoints.Count > 0)
        {
          return GenerateDegradationByLinearPoints(minMaxJahre, linearPoints);
        }
      }

      if (Modulfeld.Data.PvModuleDegradationModel.Data.TypeOfDegradation == ModuleDegradation.Logarithmisch)
      {
        var yearLast = Modulfeld.Data.PvModuleDegradationModel.Data.LastYear.Value;
        var parcentLast = Modulfeld.Data.PvModuleDegradationModel.Data.LastValue.Value;
        var yearFirst = Modulfeld.Data.PvModuleDegradationModel.Data.FirstYear.Value;
        var parcentFirst = Modulfeld.Data.PvModuleDegradationModel.Data.FirstValue.Value;

        if (Modulfeld.Data.PvModuleDegradationModel.CheckData())
        {
          return GenerateDegradationByLogarithmicalFunc(minMaxJahre, yearLast, yearFirst, parcentLast, parcentFirst);
        }
      }

      // The fallback table has one column named by the simulation-step resource, holding a single
      // 0.
      var table = new DataTable();
      table.Columns.Add(Resources.RS_Simulationsschritt, typeof(double));
      table.Rows.Add(0);
      return table;
    }

    private SortedDictionary<int, double> SortedDictionaryFromDictionary(Dictionary<int, double> linearPoints)
    {
      // Copying into a SortedDictionary orders the points by year; keys are already unique in the
      // source dictionary.
      var sortedLinearPoints = new SortedDictionary<int, double>();
      foreach (var point in linearPoints)
        sortedLinearPoints.Add(point.Key, point.Value);

      return sortedLinearPoints;
    }

    private DataTable GenerateDegradationByLinearPoints(int maxYear, Dictionary<int, double> linearPoints)
    {
      var table = new DataTable();
      var values = new List<object>();
      SortedDictionary<int, double> sortedLinearPoints = SortedDictionaryFromDictionary(linearPoints);

      // Relies on the caller's check for at least one point, since Max throws on an empty
      // sequence.
      var maxSortDictValue = sortedLinearPoints.Keys.Max();
      int yearCount = 0;
      for (var i = (decimal)0; i <= Math.Max(maxSortDictValue, maxYear); i += _schließWeite)
      {
        // Moves to the next point once the time passes the current point's year, at most one point
        // per step. With whole-number years and steps of at most a year, no point is skipped.
        if (i > sortedLinearPoints.Keys.ElementAt(yearCount))
          if (yearCount + 1 < sortedLinearPoints.Count)
            yearCount++;

        var tuple = sortedLinearPoints.ElementAt(yearCount);
        var lastYear = 0;
        // Before the first point, the segment starts at year 0 with 100 %.
        double lastPercent = 100;
        if (yearCount > 0)
        {
          var lastTuple = sortedLinearPoints.ElementAt(yearCount - 1);
          lastYear = lastTuple.Key;
          lastPercent = lastTuple.Value;
        }

        var m = CalculateM(tuple.Key, tuple.Value, lastYear, lastPercent);
        double thisYear = (double)i;
        // Interpolates linearly through the previous and current point. Example with points {10:
        // 90, 25: 80}, yearly: year 5 uses (0,100)-(10,90) and gives 95. Year 11 switches to
        // (10,90)-(25,80), slope -2/3, intercept 96.67. Year 30 gives 76.67 by extending that last
        // line.
        var result = tuple.Key == lastYear ? tuple.Value
                     : (m * thisYear) + (lastPercent * tuple.Key - tuple.Value * lastYear) / (tuple.Key * 1.0 - lastYear * 1.0);
        // Values below 0 % are clamped to 0.
        result = Math.Max(0, result);
        table.Columns.Add(thisYear.ToString(), typeof(double));
        values.Add(result);
      }

      table.Rows.Add(values.ToArray());

      return table;
    }

    private double CalculateM(int thisYear, double thisPercentDegratuion, int lastYear, double lastPercentDegragration)
    {
      // Slope is 0 when the point year is 0; the caller then uses the point's percent directly
      // if lastYear is also 0.
      return thisYear != 0 ? (thisPercentDegratuion - lastPercentDegragration) / (thisYear * 1.0 - lastYear * 1.0) : 0;
    }

    private double CalculateLambda(double thisYear, double afterLastYearNewValue, double firstYear, double firstYearValue)
    {
      // A zero amplitude is replaced by 0.001 so the division inside the logarithm is defined.
      var afterLastYear = thisYear == 0 ? 0.001 : thisYear;
      // Solves first = A·e^(−t1/λ) + C for λ, with A the amplitude, C the asymptote and t1 the
      // first year.
      return -firstYear / Math.Log((-afterLastYearNewValue + firstYearValue) / afterLastYear);
    }

    private DataTable GenerateDegradationByLogarithmicalFunc(int maxYear, int lastYear, int firstYear, double lastYearValue, double firstYearValue)
    {
      DataTable table = new DataTable();
      var values = new List<object>();
      double lastYearNewValue;
      double lambda;
      // The curve is A·e^(−t/λ) + C, starting with A = 100 − last percent and C = last percent, so
      // A + C = 100.
      double afterLastYearPercentOfLastYear = 100 - lastYearValue;
      double afterLastYearNewValue = lastYearValue;
      double firstYearNewValue;
      do
      {
        lambda = CalculateLambda(afterLastYearPercentOfLastYear, afterLastYearNewValue, firstYear, firstYearValue);

        lastYearNewValue = (afterLastYearPercentOfLastYear * Math.Exp(-lastYear / lambda)) + afterLastYearNewValue;
        // Lowers C and raises A in 0.1 steps, keeping their sum at 100, until the curve meets the
        // last point within 0.1. The outer loop then refits λ until the first point also lies
        // within 0.1.
        while (Math.Abs((lastYearNewValue - lastYearValue)) > 0.1)
        {
          afterLastYearNewValue -= 0.1;
          afterLastYearPercentOfLastYear += 0.1;
          lastYearNewValue = (afterLastYearPercentOfLastYear * Math.Exp(-lastYear / lambda)) + afterLastYearNewValue;
        }
        firstYearNewValue = (afterLastYearPercentOfLastYear * Math.Exp(-firstYear / lambda)) + afterLastYearNewValue;
      } while (Math.Abs((firstYearNewValue - firstYearValue)) > 0.1);

      // Runs to the later of lastYear and maxYear inclusive, as the linear table does.
      for (var i = (decimal)0; i <= Math.Max(lastYear, maxYear); i += _schließWeite)
      {
        double thisYear = (double)i;
        var result = (afterLastYearPercentOfLastYear * Math.Exp(-thisYear / lambda)) + afterLastYearNewValue;

        // Year 0 is pinned to 100, which A + C equals only up to the floating-point rounding of
        // the repeated 0.1 steps.
        if (i == 0)
          result = 100;

        table.Columns.Add(thisYear.ToString(), typeof(double));
        // Negative values are clamped to 0.
        if (result < 0) result = 0;
        values.Add(result);
      }

      table.Rows.Add(values.ToArray());
      return table;
    }
  }
}
