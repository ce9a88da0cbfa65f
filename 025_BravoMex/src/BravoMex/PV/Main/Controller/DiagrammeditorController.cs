/*
 * Builds chart data for three result views: a line chart over a date range, a carpet plot for one
 * signal, and current-voltage and power-voltage curves for a chosen timestamp. Callers set the
 * range, selection and flag properties first. The Create methods then read them, resolve each
 * selected key through CustomChartStringList to a log name, and load values via DataSeries or the
 * IV curve sets from ResultsPresenterIvCurves. Results come back as a ChartDTO carrying series,
 * legend, units and the shared ColorList, or as a Bitmap from a reused CarpetPlot. The ContainsKey
 * and HasKennlinien properties let callers check that a request can be served before calling the
 * matching Create method.
 */
using QuareTix.PV.Main;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using BravoMex.PV.Calculation.Simulation;
using BravoMex.PV.Main.ProjectManagement;
using BravoMex.PV.Models;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.PV.Main.Controller
{
  /// <summary>
  /// Holds the current selections for each chart view between calls; the Create methods take no
  /// arguments and read these properties, so they must be set beforehand.
  /// </summary>
  public class DiagrammeditorController
  {
    //Liniendiagramm
    private Color[] ColorList;

    private DateTime von_LinienDiagramm;
    public DateTime Von_Liniendiagramm
    {
      get { return von_LinienDiagramm; }
      set { von_LinienDiagramm = value; }
    }

    private DateTime bis_LinienDiagramm;
    public DateTime Bis_Liniendiagramm
    {
      get { return bis_LinienDiagramm; }
      set { bis_LinienDiagramm = value; }
    }

    /// <summary>
    /// Curves to plot on the line chart; each Key is looked up in CustomChartStringList and each
    /// Series supplies the color of its plotted series.
    /// </summary>
    public List<KeyAndSeries> SelectedCurves_Liniendiagramm;

    private bool Is_IrradianceInOneMinuteResolution
    {
      get { 
              return QuareTix.PV.Main.ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;
      }
    }

    /// <summary>
    /// True when at least one selected key exists in the map, which is the condition
    /// CreateLineDiagramm needs before it indexes its first loaded series. Returns false for an
    /// empty selection.
    /// </summary>
    public bool ContainsKey_Liniendiagramm
    {
      get
      {
        var result = false;
        foreach (var curve in SelectedCurves_Liniendiagramm)
        {
          if (CustomChartStringList().ContainsKey(curve.Key))
          {
            result = true;
          }
        }
        return result;
      }
    }

    //Carpetplot
    public DateTime Von_Carpetplot
    {
      get { return von_Carpetplot; }
      set { von_Carpetplot = value; }
    }
    private DateTime von_Carpetplot;

    public DateTime Bis_Carpetplot
    {
      get { return bis_Carpetplot; }
      set { bis_Carpetplot = value; }
    }
    private DateTime bis_Carpetplot;

    public String SelectedCurve_Carpetplot
    {
      get { return selectedCurve_Carpetplot; }
      set { selectedCurve_Carpetplot = value; }
    }
    private String selectedCurve_Carpetplot;

    /// <summary>
    /// Guards CreateCarpetplot, whose dictionary lookup throws KeyNotFoundException for an unknown
    /// key; a null selection throws ArgumentNullException here as well.
    /// </summary>
    public bool ContainsKey_Carpetplot
    {
      get
      {
        return CustomChartStringList().ContainsKey(SelectedCurve_Carpetplot);
      }
    }

    public CarpetPlot CarpetPlot
    {
      get { return carpetPlot; }
      set { carpetPlot = value; }
    }
    private CarpetPlot carpetPlot;

    //Kennlinie
    public bool HasIV_Kennlinie
    {
      get { return hasIV_Kennlinie; }
      set { hasIV_Kennlinie = value; }
    }
    private bool hasIV_Kennlinie;

    public bool HasPV_Kennlinie
    {
      get { return hasPV_Kennlinie; }
      set { hasPV_Kennlinie = value; }
    }
    private bool hasPV_Kennlinie;

    /// <summary>
    /// Key into each per-curve timestamp dictionary; HasKennlinien and CreateKennlinienDiagramm
    /// both select the curve stored under it.
    /// </summary>
    public int Timestamp_Kennlinie
    {
      get { return timestamp_Kennlinie; }
      set { timestamp_Kennlinie = value; }
    }
    private int timestamp_Kennlinie;

    /// <summary>
    /// Date used to reload the IV curve sets when the cached ones are empty or lack
    /// Timestamp_Kennlinie.
    /// </summary>
    public DateTime Date_Kennlinie
    {
      get { return date_Kennlinie; }
      set { date_Kennlinie = value; }
    }
    private DateTime date_Kennlinie;

    /// <summary>
    /// Curves for the IV view; a Key matches a curve set whose key contains it as a substring, and
    /// the first such set wins.
    /// </summary>
    public List<KeyAndSeries> SelectedIvCurves_Kennlinie;

    public DiagrammeditorController()
    {
      SelectedCurves_Liniendiagramm = new List<KeyAndSeries>();
      SelectedIvCurves_Kennlinie = new List<KeyAndSeries>();
      ColorList = new Color[]{ Color.FromArgb(91, 155, 213), Color.FromArgb(255, 200, 0), Color.FromArgb(165, 165, 165), Color.FromArgb(112, 173, 71),
                                Color.FromArgb(237, 125, 49), Color.FromArgb(120, 120, 120), Color.MediumPurple, Color.LightSkyBlue, Color.FromArgb(237, 50, 50),
                                Color.LimeGreen};
    }

    /// <summary>
    /// Draws the selected signal between Von_Carpetplot and Bis_Carpetplot into a bitmap of the
    /// given pixel size; ContainsKey_Carpetplot must be true first.
    /// </summary>
    public Bitmap CreateCarpetplot(int width, int height, Boolean smallFont = false)
    {
      var chartStringList = CustomChartStringList();
      var logName = chartStringList[SelectedCurve_Carpetplot];

      var dataSeries = new DataSeries(logName, Von_Carpetplot, Bis_Carpetplot);

      // Created on first use and then kept, so later calls draw with the same CarpetPlot instance.
      CarpetPlot = CarpetPlot ?? new CarpetPlot();

      return CarpetPlot.Draw(dataSeries, width, height, smallFont);
    }

    /// <summary>
    /// Loads every selected curve that the map knows, skipping unknown keys without notice, and
    /// stacks them as time series on the primary axis.
    /// </summary>
    public ChartDTO CreateLineDiagramm()
    {
      var legendeCurveQuantitySign = new List<string>();
      var usedUnit = new List<string>();

      var dataSeries = new List<DataSeries>();
      var dataValueSeries = new List<DataValueSeries>();
      var von = Von_Liniendiagramm;
      var bis = Bis_Liniendiagramm;
      var list = SelectedCurves_Liniendiagramm;
      var chartStringList = CustomChartStringList();

      foreach (var selectedCurve in list)
      {
        if (chartStringList.ContainsKey(selectedCurve.Key))
        {
          var logName = chartStringList[selectedCurve.Key];
          var dataSeriesOne = new DataSeries(logName, von, bis);
          dataSeries.Add(dataSeriesOne);

          usedUnit.Add(dataSeriesOne.UnitDisplay);
          legendeCurveQuantitySign.Add($"{dataSeriesOne.SeriesName} ({dataSeriesOne.UnitDisplay})");

          // A sign of 1 keeps values unchanged and puts the series on the primary Y axis.
          var series = CreateDataSeries(dataSeriesOne.Values, von, 1, true);
          series.SeriesInfo = new SeriesUnitInfo(logName);
          series.SeriesInfo.SeriesColor = selectedCurve.Series.SeriesColor;
          dataValueSeries.Add(series);
        }

      }
      // Unit labels are deduplicated while the legend keeps one entry per series: units W, W, %
      // become W, %.
      usedUnit = usedUnit.Distinct().ToList();

      // The Y-axis label and unit come from the first loaded series only; with no loaded series,
      // dataSeries[0] throws.
      var chartDto = new ChartDTO(null)
      {
        BeschriftungOhneEinheitYAchse = dataSeries[0].SeriesName,
        EinheitYAchse = dataSeries[0].UnitDisplay,
        DataXY = dataValueSeries,
        UsedUnits = usedUnit,
        ChartType = SeriesChartType.FastLine,
        Colors = ColorList,
        IntervalXAchse = -1
      };
      chartDto.Legende = legendeCurveQuantitySign;

      return chartDto;
    }

    /// <summary>
    /// Turns a flat value list into a time-keyed series starting at von. The step is 60 s when the
    /// hourly results folder holds one-minute data, else 3600 s, so index 3 maps to von plus 180 s
    /// or plus 10800 s. Values are multiplied by vorzeichen, and a non-positive sign moves the
    /// series to the secondary Y axis.
    /// </summary>
    public static DataValueSeries CreateDataSeries(List<double> values, DateTime von, double vorzeichen, bool display)
    {
      var folderPath = ProgramManagement.ProgramManagement.Paths.SimResultsHourlyPath;
      var isInOneMinuteResolution = QuareTix.PV.Main.ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;
      var isOneMinuteResolution = ResultsToFileWriteController.IsInOneMinuteResolution(folderPath, isInOneMinuteResolution);
      var twoMinutesFactor = isOneMinuteResolution ? 60 : 3600;

      var seriesValues = new Dictionary<object, double>();
      for (var i = 0; i < values.Count; i++)
      {
        // Each index gives a different time, so Add never meets a duplicate key.
        seriesValues.Add(von.AddSeconds(i * twoMinutesFactor), vorzeichen * values[i]);
      }
      var seriesInfoPsoloar = new DataValueSeries
      {
        YAxisType = vorzeichen > 0 ? AxisType.Primary : AxisType.Secondary,
        XValueType = ChartValueType.DateTime,
        Values = seriesValues,
        Display = display,
      };

      return seriesInfoPsoloar;
    }

    /// <summary>
    /// Maps curve keys to the log names that DataSeries loads. Without 3D the LogNameToSignalMap
    /// instance itself is returned; with 3D a copy is built in which the shading entry with ID 11
    /// is filed under the diffuse shading key instead of its own key.
    /// </summary>
    public Dictionary<string, string> CustomChartStringList()
    {
      var list = ResultsToFileWriteController.LogNameToSignalMap;
      if (QuareTix.PV.Main.ProjectController.ProjectModel.SystemTypeInfo.Has3D)
      {
        var listCopy = new Dictionary<string, string>();
        foreach (var resultListItem in list)
        {
          if (resultListItem.Value.Equals(BravoMex.Infrastructure.Resources.Properties.Resources.RS_EB_Meteo3_Verschattung + " (ID=11)"))
          {
            // Add throws ArgumentException if another entry already used this key in the copy.
            listCopy.Add(BravoMex.Infrastructure.Resources.Properties.Resources.RS_EB_Meteo3A_AbschattungDiffus, resultListItem.Value);
          }
          else
          {
            listCopy.Add(resultListItem.Key,resultListItem.Value);
          }
        }

        list = listCopy;
      }

      return list;

    }

    /// <summary>
    /// True only when a curve kind is requested, curves are available and loaded without running
    /// out of memory, and at least one selected key matches a curve set. A matching curve whose
    /// stored JSON for the timestamp has fewer than two points makes the result false at once.
    /// </summary>
    public bool HasKennlinien
    {
      get
      {
        if (!HasIV_Kennlinie && !HasPV_Kennlinie)
        {
          return false;
        }

        var ivCurves = ResultsPresenterIvCurves.GetIvCurves();
        if (!ResultsPresenterIvCurves.KennlinienVorhanden)
        {
          return false;
        }
        if (ResultsPresenterIvCurves.OutOfMemoryExceptionThrown)
        {
          return false;
        }
        var returnPVCurve = false;
        foreach (var key in SelectedIvCurves_Kennlinie)
        {
          // Two-point placeholder used when the timestamp is missing, so the length check below
          // passes and the key still counts as found.
          var kennlinie = new IvData { x = new double[] { 0, 1 }, y = new double[] { 0, 0 } };
          if (ivCurves.Keys.Any(x => x.Contains(key.Key)))
          {
            returnPVCurve = true;
            var timestampAndKennlinie = ivCurves.FirstOrDefault(x => x.Key.Contains(key.Key)).Value;
            if (timestampAndKennlinie.ContainsKey(Timestamp_Kennlinie))
            {
              var kennlinieString = timestampAndKennlinie[Timestamp_Kennlinie];
              kennlinie = JsonConvert.DeserializeObject<IvData>(kennlinieString);
            }

            if (kennlinie.x.Length < 2)
            {
              return false;
            }
          }
        }
        return returnPVCurve;
      }
    }

    /// <summary>
    /// Builds current and/or power against voltage for Timestamp_Kennlinie, one or two series per
    /// selected key depending on HasIV_Kennlinie and HasPV_Kennlinie. Keys without a curve set or
    /// without the timestamp are left out of the chart.
    /// </summary>
    public ChartDTO CreateKennlinienDiagramm()
    {
      var legendeCurveQuantitySign = new List<string>();
      var dataValueSeries = new List<DataValueSeries>();
      var timestamp = Timestamp_Kennlinie;
      var hasIV = HasIV_Kennlinie;
      var hasPV = HasPV_Kennlinie;

      var isInOneMinuteResolution = QuareTix.PV.Main.ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;

      var systemModelString = QuareTix.PV.Main.ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelString;

      var usedUnit = new List<string>();
      // Order matters: the IV series reads usedUnit[0] and the PV series the last entry, so with
      // both flags they get current and power, and with one flag both indices point at the same
      // unit.
      if (hasIV)
      {
        usedUnit.Add(BravoMex.Infrastructure.Resources.Properties.Resources.rs_Strom + " in A");
      }
      if (hasPV)
      {
        usedUnit.Add(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Leistung + " in W");
      }

      foreach (var key in SelectedIvCurves_Kennlinie)
      {
        var kennlinie = new IvData { x = new double[] { 0, 1 }, y = new double[] { 0, 0 } };
        // Fetched again for each key; if empty, the set for Date_Kennlinie is loaded, passing the
        // inverted resolution flag as the second argument.
        var ivCurves = ResultsPresenterIvCurves.GetIvCurves();
        if (ivCurves == null || ivCurves.Count == 0)
          ivCurves = ResultsPresenterIvCurves.GetIvCurves(Date_Kennlinie, !isInOneMinuteResolution, systemModelString);

        if (ivCurves.Keys.Any(x => x.Contains(key.Key)))
        {
          var timestampAndKennlinie = ivCurves.FirstOrDefault(x => x.Key.Contains(key.Key)).Value;
          // If the cached curve set lacks the requested timestamp, it is reloaded for the date.
          // The curve is skipped if the reloaded set still lacks the key or the timestamp.
          if (!timestampAndKennlinie.ContainsKey(timestamp) || ivCurves.Count == 0)
          {
            ivCurves = ResultsPresenterIvCurves.GetIvCurves(Date_Kennlinie, !isInOneMinuteResolution, systemModelString);
            timestampAndKennlinie = ivCurves?.FirstOrDefault(x => x.Key.Contains(key.Key)).Value;
          }
          if (timestampAndKennlinie == null || !timestampAndKennlinie.ContainsKey(timestamp))
          {
            continue;
          }
          var kennlinieString = timestampAndKennlinie[timestamp];
          kennlinie = JsonConvert.DeserializeObject<IvData>(kennlinieString);

          // Both coordinates are divided by LinearInterpolationScalingFactor before plotting, with
          // x on the voltage axis.
          for (var i = 0; i < kennlinie.x.Length; i++)
          {
            kennlinie.x[i] = kennlinie.x[i] / AlsavexMathConstants.LinearInterpolationScalingFactor;
            kennlinie.y[i] = kennlinie.y[i] / AlsavexMathConstants.LinearInterpolationScalingFactor;
          }


          // The title comes from the part of the set key before "@@": for "A:B@C@@D" the date part
          // is "A:B@C" and the title "A und C".
          var date = ivCurves.FirstOrDefault(x => x.Key.Contains(key.Key)).Key.Split(new string[] { "@@" }, StringSplitOptions.None)[0];
          var curveTitle = date.Split(':')[0] + " und " + date.Split('@')[1];

          if (hasIV)
          {
            legendeCurveQuantitySign.Add("Kennlinie: " + curveTitle);
            var seriesOne = new DataValueSeries();
            seriesOne.Values = new Dictionary<object, double>();
            // The caller's SeriesUnitInfo object is reused, so setting UnitDisplay here also
            // changes it on the KeyAndSeries entry.
            seriesOne.SeriesInfo = key.Series;
            seriesOne.SeriesInfo.UnitDisplay = usedUnit[0];
            for (var i = 0; i < kennlinie.x.Length; i++)
            {
              // Values is keyed by voltage, so a repeated x keeps only its first point.
              if (!seriesOne.Values.ContainsKey(kennlinie.x[i]))
              {
                seriesOne.Values.Add(kennlinie.x[i], kennlinie.y[i]);
              }
            }
            dataValueSeries.Add(seriesOne);
          }

          if (hasPV)
          {
            legendeCurveQuantitySign.Add("Kennlinie: " + curveTitle);
            var seriesOne = new DataValueSeries();
            seriesOne.Values = new Dictionary<object, double>();
            // The power curve is drawn in a lighter shade: each channel is scaled by 1.3 and
            // capped at 255, so 91 becomes 118 and 213 becomes 255.
            var color = Color.FromArgb((int)Math.Min(255,key.Series.SeriesColor.R*1.3), (int)Math.Min(255, key.Series.SeriesColor.G * 1.3), (int)Math.Min(255, key.Series.SeriesColor.B * 1.3));
            seriesOne.SeriesInfo = new SeriesUnitInfo(key.Series.SeriesName) { SeriesColor = color, UnitDisplay = usedUnit[usedUnit.Count - 1] };
            seriesOne.YAxisType = AxisType.Secondary;

            for (var i = 0; i < kennlinie.x.Length; i++)
            {
              if (!seriesOne.Values.ContainsKey(kennlinie.x[i]))
              {
                // Power is current times voltage at each point, placed on the secondary Y axis.
                seriesOne.Values.Add(kennlinie.x[i], kennlinie.y[i]*kennlinie.x[i]);
              }
            }

            dataValueSeries.Add(seriesOne);
          }

        }
      }
      var chartDto = new ChartDTO(null);
      chartDto.BeschriftungOhneEinheitYAchse = "";
      chartDto.DataXY = dataValueSeries;
      chartDto.UsedUnits = usedUnit;
      chartDto.ChartType = SeriesChartType.FastLine;
      chartDto.Colors = ColorList;
      chartDto.IntervalXAchse = -1;
      chartDto.BeschriftungXAchse = BravoMex.Infrastructure.Resources.Properties.Resources.rs_Spannung_in_V;
      chartDto.Legende = legendeCurveQuantitySign;
      

      return chartDto;
    }
  }
  /// <summary>
  /// Pairs a curve key with the display info (name, color, unit) used for its plotted series.
  /// </summary>
  public class KeyAndSeries
  {
    public string Key
    {
      get { return key; }
      set { key = value; }
    }
    private string key;

    public SeriesUnitInfo Series
    {
      get { return series; }
      set { series = value; }
    }
    private SeriesUnitInfo series;
  }

  /// <summary>
  /// Holds a GetDbEntriesService and the DatabaseEntriesSource flags that pick where entries are
  /// read from.
  /// </summary>
  public class GetUsedDatabaseEntriesService
  {
    private readonly BravoMex.PV.Main.ProjectManagement.Services.GetDbEntriesService getDatabaseEntriesService;

    public GetUsedDatabaseEntriesService()
    {
      this.getDatabaseEntriesService = new BravoMex.PV.Main.ProjectManagement.Services.GetDbEntriesService();
      
    }

    public DatabaseEntriesSource DatabaseEntriesSource { get; set; }

    private List<K> GetUsedDatabaseEntries<K>()
      where K : DbEntry
    {
      var databaseEntries = new List<K>();

      if (this.DatabaseEntriesSource.HasFlag(DatabaseEntriesSource.LoadedProjectFile))
      {
      }

      if (this.DatabaseEntriesSource.HasFlag(DatabaseEntriesSource.DbModelsFrom3d))
      {
      }

      if (this.DatabaseEntriesSource.HasFlag(DatabaseEntriesSource.ProjectModel))
      {
      }

      return databaseEntries;
    }

    /// <summary>
    /// Merges newDbEntries into acculumatorInstances, treating entries with equal Id and Version as
    /// the same. If the accumulator starts empty, every new entry is added in one step without
    /// checking the new entries against each other. Otherwise each is compared against the
    /// accumulator as it grows, so for existing (1,v1) and new (1,v1),(1,v2) only (1,v2) is added.
    /// </summary>
    private void AddDatabaseEntry_IfItDoesNotAlreadyExist<T>(List<T> acculumatorInstances, List<T> newDbEntries)
      where T : DbEntry
    {
      if (!newDbEntries.Any())
      {
        return;
      }

      if (acculumatorInstances.Any())
      {
        foreach (var dbEntry in newDbEntries)
        {
          var alreadyExists = acculumatorInstances.Any(x => x.Id == dbEntry.Id && x.Version == dbEntry.Version);
          if (!alreadyExists)
          {
            acculumatorInstances.Add(dbEntry);
          }
        }
      }
      else
      {
        acculumatorInstances.AddRange(newDbEntries);
      }
    }
  }
}
