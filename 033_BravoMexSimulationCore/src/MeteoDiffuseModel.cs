/*
 * Selects and runs one of several models that estimate which share of global horizontal irradiance
 * is diffuse at each simulation step. MeteoDiffuseModel parses a model name once. Its Initialize
 * builds the matching IDiffuseFractionModel and initializes it, and every later GetDiffuseFraction
 * call is forwarded to that model, so Initialize must run before any query. MeteoDiffuseBRL,
 * MeteoDiffuseErbsKleinDuffie and MeteoDiffuseOrgillHollands compute the fraction from their
 * arguments on each call. MeteoDiffuseBRL2010 and MeteoDiffuseHofmann instead fill an array of
 * fractions during Initialize and look up the entry for the requested simulation time in seconds.
 */
using BravoMex.Simulation.Core.Internal.DiffuseModels;
using PVModelling.DiffuseModel;
using System.Linq;
using System;
using System.Collections.Generic;

namespace BravoMex.Simulation.Core{
  public class MeteoDiffuseBRL : IDiffuseFractionModel {

    public void Initialize() {
    }

    public double GetDiffuseFraction(double sinh, double irradiance, double kt, int simulationTime) {
      // Logistic curve in the clearness index: for kt = 0.5 the exponent is -0.702, giving about
      // 0.669, and a higher kt pushes the fraction toward 0.
      var k_d = 1.0 / (1 + Math.Exp(-5.0033 + 8.6025 * kt));
      if (k_d < 0)
        k_d = 0;
      if (k_d > 1.0)
        k_d = 1.0;

      return k_d;
    }
  }

  /// <summary>
  /// Meteorologischer diffuser Anteil nach Boland, Ridley und Lauret (2010)
  /// </summary>
  public class MeteoDiffuseBRL2010 : IDiffuseFractionModel {

    /// <summary>
    /// Precomputed fractions indexed by simulation time divided by step size; this stays null until
    /// Initialize fills it.
    /// </summary>
    private double[] fDiffuseFraction;

    public double GetDiffuseFraction(double sinh, double irradiance, double kt, int simulationTime) {

      // Seconds map to a step index, e.g. 7200 s at a 3600 s step reads index 2.
      int index = simulationTime / (int)this.mySimulationInfo.StepSize;
      double fraction = 0;
      // Before Initialize has built the array, the fraction is 0.
      if (this.fDiffuseFraction != null && this.fDiffuseFraction.Length > 0)
        fraction = this.fDiffuseFraction[index];

      return fraction;
    }

    private SimulationInfo mySimulationInfo;
    private double[] irradianceGlobalHorizontal;  // Anteil in [W/m²]
    private Dictionary<int, SunPosition> sunpositions;

    public MeteoDiffuseBRL2010(SimulationInfo simulationInfo, double[] irradianceGlobalHorizontal, Dictionary<int, SunPosition> sunpositions) {
      this.mySimulationInfo = simulationInfo;
      this.irradianceGlobalHorizontal = irradianceGlobalHorizontal;
      this.sunpositions = sunpositions;
    }

    public void Initialize() {
      int start = (int)this.mySimulationInfo.StartTime;
      int stop = (int)this.mySimulationInfo.StopTime;
      int stepSize = (int)this.mySimulationInfo.StepSize;

      // Every per-step array is sized by the number of sun positions and indexed by time /
      // stepSize. So sunpositions needs an entry for each simulated time and enough entries to
      // cover the largest index.
      int countTimesteps = this.sunpositions.Count;
      var kt = new double[countTimesteps];
      // The clearness index is global irradiance divided by extraterrestrial irradiance times the
      // sine of the elevation in radians. Steps with the sun below the horizon or without
      // irradiance keep 0.
      for (int time = start; time < stop; time += stepSize) {
        double value = 0;

        // sin ueberhaupt positiv
        if (this.sunpositions[time].Elevation >= 0
            && this.irradianceGlobalHorizontal[time / stepSize] > 0) {
          value = this.irradianceGlobalHorizontal[time / stepSize] / (Math.Sin(this.sunpositions[time].Elevation) * this.sunpositions[time].ExtraterrestricIrradiance);
        }
        kt[time / stepSize] = value;
      }

      // One bucket per day of the year; a step's day comes from its seconds added to a fixed start
      // date.
      var ktDay = new List<List<double>>();
      for (int i = 0; i < 365; i++)
        ktDay.Add(new List<double>());

      for (int time = start; time < stop; time += stepSize) {
        // Only values strictly between 0 and 1.5 enter the daily mean, so night steps and outliers
        // are left out. A day with no such value gets a mean of 0.
        if (kt[time / stepSize] > 0
            && kt[time / stepSize] < 1.5) {
          var t = new DateTime(2016, 1, 1).AddSeconds(time);
          ktDay[t.DayOfYear - 1].Add(kt[time / stepSize]);
        }
      }
      var dailyAvgKt = new double[365];
      for (int day = 0; day < 365; day++)
        dailyAvgKt[day] = ktDay[day].Count > 0 ? ktDay[day].Average() : 0;

      // Neighbour value of kt per step: at sunrise it takes the next step, at sunset the previous
      // one, otherwise the mean of both. The first and last steps are not visited and stay 0.
      double[] gradKt;
      {
        gradKt = new double[countTimesteps];
        gradKt[0] = 0; // fuer das erste entfallende plus die Wetterdaten fehlen
        for (int time = start + stepSize; time < stop - stepSize; time += stepSize) {
          if (this.sunpositions[time].Elevation <= 0 && this.sunpositions[time + stepSize].Elevation > 0) {
            gradKt[time / stepSize] = kt[(time + stepSize) / stepSize];
          } else if (this.sunpositions[time].Elevation <= 0 && this.sunpositions[time - stepSize].Elevation > 0) {
            gradKt[time / stepSize] = kt[(time - stepSize) / stepSize];
          } else {
            gradKt[time / stepSize] = (kt[(time - stepSize) / stepSize] + kt[(time + stepSize) / stepSize]) / 2.0;
          }
        }
      }

      // Hour angle in radians from clock time plus the equation of time: at 12:00 with zero
      // correction it is 0, at 18:00 it is -π/2.
      var av = new double[countTimesteps];
      for (int time = start; time < stop; time += stepSize) {
        var t = new DateTime(2016, 1, 1).AddSeconds(time);
        // Fractional hour, e.g. 13:30:00 gives 13.5.
        var localHour = t.Hour + t.Minute / 60.0 + t.Second / 60.0 / 60.0;
        av[time / stepSize] = this.GetAngleAverage(localHour, this.GetEquationOfTime(t.DayOfYear));
      }

      this.fDiffuseFraction = new double[countTimesteps];
      // Steps without positive global irradiance keep 0. All others combine kt, hour angle,
      // elevation, the day's mean kt and the neighbour value.
      for (int time = start; time < stop; time += stepSize) {
        double k_d = 0;
        if (this.irradianceGlobalHorizontal[time / stepSize] > 0) {
          var t = new DateTime(2016, 1, 1).AddSeconds(time);
          k_d = this.CalculateDiffuseFraction(kt[time / stepSize], av[time / stepSize], this.sunpositions[time].Elevation,
            dailyAvgKt[t.DayOfYear - 1], gradKt[time / stepSize]);
        }

        this.fDiffuseFraction[time / stepSize] = k_d;
      }
    }

    private double GetEquationOfTime(double dayOfYear) {
      var day_angle = dayOfYear * 2.0 * Math.PI / 365.0;
      // Sum of three cosine harmonics of the day angle, in minutes.
      var sofst = 0.0066 + 7.3525 * Math.Cos(day_angle + 1.4992378274631288) + 9.9359 * Math.Cos(2 * day_angle + 1.9006635554218252) + 0.3387 * Math.Cos(3 * day_angle + 1.836086373098035);
      sofst = sofst / 60.0; // Umrechnung in Stunden
      return sofst;
    }
    private double GetAngleAverage(double localTime, double equationOfTime) {
      // Each hour away from solar noon moves the angle by 2π/24 rad; it is positive before noon
      // and negative after.
      return (12 - (localTime + equationOfTime)) * 2 * Math.PI / 24.0;
    }

    /// <summary>
    ///     2016, L Boland, B Ridley, http://dx.doi.org/10.1016/j.solener.2016.06.069
    /// </summary>
    /// <param name="kt">Clear sky index.</param>
    /// <param name="ast">Angualar time, Sonnenstand.</param>
    /// <param name="alpha">Solar elevation in rad.</param>
    /// <param name="Kt">Daily average clear sky index.</param>
    /// <param name="psi">Clear sky index gradient.</param>
    /// <returns>Diffuse fraction.</returns>
    public double CalculateDiffuseFraction(double kt, double ast, double alpha, double Kt, double psi) {
      // Logistic model over five predictors; the result is clamped into [0, 1].
      var k_d = 1.0 / (1 + Math.Exp(-5.38 + 6.63 * kt + 0.006 * ast
                                                    - 0.007 * alpha + 1.75 * Kt + 1.31 * psi));
      return Math.Max(0, Math.Min(1, k_d));
    }
  }

  public class MeteoDiffuseErbsKleinDuffie : IDiffuseFractionModel {

    public void Initialize() {
    }

    public double GetDiffuseFraction(double sinh, double irradiance, double kt, int simulationTime) {
      double k_d;
      // Piecewise in kt: linear up to 0.22, a fourth-degree polynomial up to 0.8, constant 0.165
      // above. For kt = 0.5 the polynomial gives about 0.659.
      if (kt <= 0.22)
        k_d = 1.0 - 0.09 * kt;
      else if (kt <= 0.8)
        k_d = 0.9511 - 0.1604 * kt + 4.388 * kt * kt - 16.638 * kt * kt * kt
              + 12.336 * kt * kt * kt * kt;
      else
        k_d = 0.165;

      if (k_d < 0)
        k_d = 0;
      if (k_d > 1.0)
        k_d = 1.0;
      return k_d;
    }
  }

  public class MeteoDiffuseHofmann : IDiffuseFractionModel {

    /// <summary>
    /// External model, created anew by each Initialize call.
    /// </summary>
    private PVModelling.DiffuseModel.DiffuseModel diffuseModel;

    private double[] diffuseFraction;
    private int resolutionInSeconds;
    private int timestepsPerYear;
    private double[] irradianceGlobalHorizontal;
    private LocationInfo locationInfo;

    public MeteoDiffuseHofmann(SimulationInfo simulationInfo, double[] irradianceGlobalHorizontal, LocationInfo locationInfo) {
      // Placeholder until Initialize sets it to the seconds covered by one result entry.
      this.timestepsPerYear = 60;
      this.resolutionInSeconds = (int)simulationInfo.StepSize;
      this.irradianceGlobalHorizontal = irradianceGlobalHorizontal;
      this.locationInfo = locationInfo;
    }

    public void Initialize() {

      this.diffuseModel = new PVModelling.DiffuseModel.DiffuseModel();
      this.diffuseModel.SetConfigInfo(new ConfigInfo {
        UseNrelSpa = false,
        ResolutionInSeconds = this.resolutionInSeconds,
        UsePredefinedRandomNumbers = true
      });
      // Location angles are converted from radians to degrees for the external model.
      this.diffuseModel.SetLocationInfo(new PVModelling.DiffuseModel.LocationInfo {
        Latitude = this.locationInfo.Latitude * 180 / Math.PI,
        Longitude = this.locationInfo.Longitude * 180 / Math.PI,
        Timezone = this.locationInfo.Timezone,
        Height = this.locationInfo.Height
      });
      this.diffuseModel.SetInputData(this.irradianceGlobalHorizontal.ToList());

      // An empty Error string means the input was accepted. Otherwise the message is thrown and
      // Run is never called.
      if (this.diffuseModel.Error.Equals("")) {
        this.diffuseFraction = (double[])this.diffuseModel.Run();
        // 31536000 is the number of seconds in a 365-day year, so 8760 hourly results give 3600 s
        // per entry.
        this.timestepsPerYear = 31536000 / this.diffuseFraction.Length;
      } else {
        throw new Exception(this.diffuseModel.Error);
      }

      // Any NaN among the results aborts initialization instead of handing on invalid fractions.
      for (int i = 0; i < this.diffuseFraction.Length; i++)
        if (double.IsNaN(this.diffuseFraction[i]))
          throw new Exception("Der berechnete diffuse Anteil ist ungültig (NaN).");


    }


    #region Public Methods
    public double GetDiffuseFraction(double sinh, double irradiance, double kt, int simulationTime) {
      // E.g. simulationTime 7200 at 3600 s per entry reads index 2; before Initialize the method
      // returns 0.
      var index = simulationTime / this.timestepsPerYear;
      double fraction = 0;
      if (this.diffuseFraction != null && this.diffuseFraction.Length > 0)
        fraction = this.diffuseFraction[index];
      return fraction;
    }
    #endregion Public Methods

  }
  public class MeteoDiffuseModel {

    /// <summary>
    /// Set once from the name passed to the constructor.
    /// </summary>
    DiffuseModelType diffueModelType;
    IDiffuseFractionModel diffuseModelIntern;
    public MeteoDiffuseModel(string model) {
      // Enum.Parse throws for a name that is not a DiffuseModelType member, and the match is
      // case-sensitive.
      this.diffueModelType = (DiffuseModelType)Enum.Parse(typeof(DiffuseModelType), model);
    }
    /// <summary>
    /// Each call replaces the model with a fresh one. Only the Hofmann, BRL2010 and PerezIneichen
    /// variants receive the irradiance series.
    /// </summary>
    public void Initialize(SimulationInfo simulationInfo, double[] irradianceGlobalHorizontal, LocationInfo locationInfo, Dictionary<int, SunPosition> sunpositions) {
      switch (this.diffueModelType) {
        case DiffuseModelType.Hofmann:
          this.diffuseModelIntern = new MeteoDiffuseHofmann(simulationInfo, irradianceGlobalHorizontal, locationInfo);
          break;
        case DiffuseModelType.OrgillHollands:
          this.diffuseModelIntern = new MeteoDiffuseOrgillHollands();
          break;
        case DiffuseModelType.ErbsKleinDuffie:
          this.diffuseModelIntern = new MeteoDiffuseErbsKleinDuffie();
          break;
        case DiffuseModelType.BRL:
          this.diffuseModelIntern = new MeteoDiffuseBRL();
          break;
        case DiffuseModelType.BRL2010:
          this.diffuseModelIntern = new MeteoDiffuseBRL2010(simulationInfo, irradianceGlobalHorizontal, sunpositions);
          break;
        case DiffuseModelType.PerezIneichen:
          this.diffuseModelIntern = new MeteoDiffusePerezIneichen(simulationInfo, irradianceGlobalHorizontal, sunpositions);
          break;
        case DiffuseModelType.ReindlReduced:
          this.diffuseModelIntern = new MeteoDiffuseReindlReduced();
          break;
        case DiffuseModelType.Skartveit:
          this.diffuseModelIntern = new MeteoDiffuseSkartveit();
          break;
      }
      // Precomputing models fill their arrays here, so this must finish before the first query.
      this.diffuseModelIntern.Initialize();
    }

    /// <param name="sinh">Sin der Höhe des Sonnenstandes</param>
    /// <param name="irradiance">Kurzwellige Einstrahlung in [W/m²]</param>
    /// <param name="kt">Clearness index</param>
    public double GetDiffuseFraction(double sinh, double irradiance, double kt, int simulationTime) {
      return this.diffuseModelIntern.GetDiffuseFraction(sinh, irradiance, kt, simulationTime);
    }

  }

  public class MeteoDiffuseOrgillHollands : IDiffuseFractionModel {

    public void Initialize() {
    }
    public double GetDiffuseFraction(double sinh, double irradiance, double kt, int simulationTime) {

      //http://www.laprovence-photovoltaique.com/resources/divers/orgill-hollands-revisite_1.pdf
      //http://www.tf.uni-kiel.de/matwis/amat/iss/kap_8/backbone/r8_2_2.html#I13
      double k_d;
      // Computes a diffuse irradiance, limits it to [0, irradiance] and divides it by the
      // irradiance. For kt = 0.5 and 400 W/m² it is 254.8 W/m², a fraction of 0.637.
      if (kt <= 0.35)
        k_d = irradiance * (1 - 0.249 * kt);
      else if (kt <= 0.75)
        k_d = irradiance * (1.557 - 1.84 * kt);
      else
        k_d = irradiance * (0.177);

      if (k_d < 0)
        k_d = 0;
      if (k_d > irradiance)
        k_d = irradiance;

      // Without positive irradiance there is no diffuse part, so the fraction is 0.
      return irradiance > 0 ? k_d / irradiance : 0;
    }
  }
}
