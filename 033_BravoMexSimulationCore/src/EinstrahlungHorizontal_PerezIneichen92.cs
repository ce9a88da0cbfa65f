/*
 * Splits measured horizontal irradiance into direct and diffuse parts once per simulation step.
 * SimulateTimeStep waits until five input ports carry new values, then zeroes all outputs and
 * state while the sun elevation is negative. Otherwise it derives an air-mass value with calcM and
 * an adjusted clearness value with Division and limitKt for the previous, current and next step,
 * and stores these and their mean change in the state variables. A beam value from
 * calcEinstrahlungD and wc, times the sine of elevation, becomes the direct output, and the rest
 * of the input becomes diffuse.
 */
using System;

namespace BravoMex.Simulation.Core
{
 /// <summary>
 /// The state variables expose the intermediate clearness values of each step, while the ports
 /// carry irradiance and angles in and the split irradiance and step energy out.
 /// </summary>
 public class EinstrahlungHorizontal_PerezIneichen92 : Component
 {
  public Parameter<double> verlusteSpektrumsAbweichung;
  /// <summary>
  /// Adjusted clearness value of the current step after limitKt, so it is at most 0.82; it is zero
  /// while the sun is below the horizon.
  /// </summary>
  public StateVariable<double> kt;
  /// <summary>
  /// The same value computed from the current ports' OldValue side and from the next-step After
  /// ports; either can be NaN when its elevation drives calcM out of range, which calcdktAverage
  /// tolerates.
  /// </summary>
  public StateVariable<double> ktBefore; public StateVariable<double> ktAfter;
  /// <summary>
  /// Mean absolute change of kt toward its neighbours, as returned by calcdktAverage.
  /// </summary>
  public StateVariable<double> dktPrime;
  public AveragePort einstrahlungIn;
  public AveragePort einstrahlungExtrateristrischIn;
  public AveragePort hoehenWinkelSonneIn;
  public AveragePort azimutSonneIn;
  /// <summary>
  /// Next-step irradiance, elevation and extraterrestrial values, read only to derive ktAfter.
  /// </summary>
  public AveragePort einstrahlungAfterIn;
  public AveragePort hoehenWinkelSonneAfterIn;
  public AveragePort einstrahlungExtrateristrischAfterIn;
  public AveragePort einstrahlungDiffusOut;
  public AveragePort einstrahlungDirektOut;
  public AveragePort einstrahlungOut;
  /// <summary>
  /// Receives irradiance multiplied by the step size, an energy amount for the step.
  /// </summary>
  public SumPort strahlungsEnergieOut;

  /// <summary>
  /// Each parameter, port and state variable is created with this component as its owner; the
  /// Contexts argument tags its quantity kind and PortClassification fixes its direction.
  /// </summary>
  public EinstrahlungHorizontal_PerezIneichen92(string name, SimulationInfo info) : base(name, info)
  {
   verlusteSpektrumsAbweichung = new Parameter<double>(this, "Verluste Spektrums Abweichung", Contexts.Factor0To1);

   einstrahlungIn = new AveragePort(this, "Einstrahlung In", info, Contexts.Radiation, PortClassification.Input);
   einstrahlungExtrateristrischIn = new AveragePort(this, "Einstrahlung Extrateristrisch In", info, Contexts.Radiation, PortClassification.Input);
   // Elevation values are treated as radians downstream: SimulateTimeStep passes them to Math.Sin
   // and converts them to degrees with 180/π.
   hoehenWinkelSonneIn = new AveragePort(this, "Höhenwinkel Sonne In", info, Contexts.Angle, PortClassification.Input);
   azimutSonneIn = new AveragePort(this, "Azimut Sonne In", info, Contexts.Angle, PortClassification.Input);
   einstrahlungAfterIn = new AveragePort(this, "Einstrahlung After In", info, Contexts.Radiation, PortClassification.Input);
   hoehenWinkelSonneAfterIn = new AveragePort(this, "Höhenwinkel Sonne After In", info, Contexts.Angle, PortClassification.Input);
   einstrahlungExtrateristrischAfterIn = new AveragePort(this, "Einstrahlung Extrateristrisch After In", info, Contexts.Radiation, PortClassification.Input);
   kt = new StateVariable<double>(this, "kt", info, Contexts.Factor0To1);
   ktBefore = new StateVariable<double>(this, "ktBefore", info, Contexts.Factor0To1);
   ktAfter = new StateVariable<double>(this, "ktAfter", info, Contexts.Factor0To1);
   dktPrime = new StateVariable<double>(this, "dktPrime", info, Contexts.Factor0To1);
   einstrahlungDirektOut = new AveragePort(this, "Einstrahlung Direkt Out", info, Contexts.Radiation, PortClassification.Output);
   einstrahlungDiffusOut = new AveragePort(this, "Einstrahlung Diffus Out", info, Contexts.Radiation, PortClassification.Output);
   einstrahlungOut = new AveragePort(this, "Einstrahlung Out", info, Contexts.Radiation, PortClassification.Output);
   strahlungsEnergieOut = new SumPort(this, "Strahlungsenergie Out", info, Contexts.RadiationEnergy, PortClassification.Output);
  }

  /// <summary>
  /// The requested step-size arguments are left unchanged; the method either waits or finishes the
  /// step in one call.
  /// </summary>
  public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
  {
   // Returning Waiting before any read or write leaves outputs and state untouched until upstream
   // components have supplied this step's values.
   if (!einstrahlungIn.NewValueAvailable || !einstrahlungExtrateristrischIn.NewValueAvailable
    || !hoehenWinkelSonneIn.NewValueAvailable || !azimutSonneIn.NewValueAvailable || !hoehenWinkelSonneAfterIn.NewValueAvailable)
   {
    return SimulationStatus.Waiting;
   }
   double einstrahlung = einstrahlungIn.NewValue;
   double einstrahlungExtrateristrisch = einstrahlungExtrateristrischIn.NewValue;
   double hoehenWinkelSonne = hoehenWinkelSonneIn.NewValue;
   double azimutSonne = azimutSonneIn.NewValue;

   double sinh = Math.Sin(hoehenWinkelSonne);
   // Below the horizon there is no split to compute, so all four outputs and all four state
   // variables are zeroed and the step succeeds; an elevation of exactly zero continues to the
   // full calculation.
   if (hoehenWinkelSonne < 0) 
   {
    einstrahlungDiffusOut.NewValue = 0;
    einstrahlungDirektOut.NewValue = 0;
    einstrahlungOut.NewValue = 0;
    strahlungsEnergieOut.NewValue = 0;
    ktBefore.Value = 0;
    this.ktAfter.Value = 0;
    this.kt.Value = 0;
    dktPrime.Value = 0;
    return SimulationStatus.Success;
   }

   // ktBefore comes from the OldValue side of the current-step ports, ktAfter from the After ports
   // and kt from the NewValue side, giving the three clearness values that calcdktAverage
   // compares.
   double m = calcM(hoehenWinkelSonneIn.OldValue);
   double kt = limitKt(Division(einstrahlungIn.OldValue, einstrahlungExtrateristrischIn.OldValue), m);
   ktBefore.Value = kt;
   double mAfter = calcM(hoehenWinkelSonneAfterIn.NewValue);
   double ktAfter = limitKt(Division(einstrahlungAfterIn.NewValue, einstrahlungExtrateristrischAfterIn.NewValue), mAfter);
   this.ktAfter.Value = ktAfter;
   double m2 = calcM(hoehenWinkelSonne);
   double kt2 = limitKt(Division(einstrahlung, einstrahlungExtrateristrisch), m2);
   this.kt.Value = kt2;
   int f = gf_getIndex(kt2);
   double dkt = calcdktAverage(kt2, kt, ktAfter);
   int e = getIndexDktPrime(dkt);
   e = 7;
   // dktPrime stores the averaged change itself, not its bin index.
   dktPrime.Value = dkt;
   int c = gc_getIndex();
   // Zenith angle in degrees from elevation in radians: an elevation of π/6 (30°) gives 60. It
   // feeds gb_getIndex and, under its hoehenWinkelSonne parameter name, calcEinstrahlungD.
   double indexhoehenWinkelSonnen = 90 - hoehenWinkelSonne * 180 / Math.PI;
   int b = gb_getIndex(indexhoehenWinkelSonnen);

   double faktor = wb_faktor(b, f, c, e);
   // Beam value from calcEinstrahlungD projected onto the horizontal with the sine of elevation.
   // Example: elevation 30°, extraterrestrial 1360 and input 400 give about 467 in wc, so g is
   // about 233.5 and the diffuse part about 166.5.
   double g = calcEinstrahlungD(einstrahlung, indexhoehenWinkelSonnen, einstrahlungExtrateristrisch, m2) * Math.Sin(hoehenWinkelSonne);
   // Diffuse is the remainder, so direct and diffuse add up to einstrahlung; when
   // calcEinstrahlungD returns 0 the whole input is reported as diffuse.
   double einstrahlungDiffus = einstrahlung - g;
   einstrahlungDiffusOut.NewValue = einstrahlungDiffus;
   einstrahlungDirektOut.NewValue = g;
   einstrahlungOut.NewValue = einstrahlung;
   // Energy for the step is irradiance times info.StepSize.
   strahlungsEnergieOut.NewValue = einstrahlung * info.StepSize;
   return SimulationStatus.Success;
  }

  /// <summary>
  /// Guards the wc result: it becomes 0 when negative, when the zenith angle passed in exceeds 87
  /// degrees, or when the measured irradiance is negative, so a returned number is never negative.
  /// </summary>
  private double calcEinstrahlungD(double einstrahlung, double hoehenWinkelSonne, double einstrahlungExtrateristrisch, double m)
  {
   double F1 = wc(einstrahlung, hoehenWinkelSonne, einstrahlungExtrateristrisch, m);
   if (F1 < 0 || hoehenWinkelSonne > 87 || einstrahlung < 0)
   {
    F1 = 0;
   }
   return F1;
  }

  /// <summary>
  /// Normalises the horizontal irradiance by the extraterrestrial value on the horizontal, takes
  /// coefficients a, b and c from one of two polynomial fits in that ratio, and returns a quartic
  /// in the air mass m minus a + b·exp(c·m), scaled back by the extraterrestrial value.
  /// </summary>
  private double wc(double einstrahlungHorizontal, double hoehenWinkelSonne, double einstrahlungExtrateristrisch, double m)
  {
   // Extraterrestrial value projected with the cosine of the zenith angle; at 60 degrees it is
   // halved, so 1360 becomes 680.
   double f = einstrahlungExtrateristrisch * Math.Cos(hoehenWinkelSonne * Math.PI / 180);
   // Ratio of measured to horizontal extraterrestrial irradiance, floored at 0 so negative input
   // gives 0; 400/680 is about 0.588.
   double extraterristrischeEinstrahlung = Math.Max(einstrahlungHorizontal / f, 0);
   double extraterristrischeEinstrahlung2 = extraterristrischeEinstrahlung * extraterristrischeEinstrahlung;
   double extraterristrischeEinstrahlung3 = extraterristrischeEinstrahlung2 * extraterristrischeEinstrahlung;
   // The ratio selects the coefficient set: at 0.6 or below the first polynomials apply, above it
   // the second; 0.588 takes the first branch.
   bool intervalWasZero = extraterristrischeEinstrahlung <= 0.600;
   // With ratio 0.588 the first branch gives a ≈ -0.067, b ≈ 0.936 and c ≈ -0.44.
   double a = intervalWasZero ? 0.512 - (1.56 * extraterristrischeEinstrahlung) + (2.286 * extraterristrischeEinstrahlung2) - (2.222 * extraterristrischeEinstrahlung3) : -5.743 + (21.77 * extraterristrischeEinstrahlung) - (27.49 * extraterristrischeEinstrahlung2) + (11.56 * extraterristrischeEinstrahlung3);
   double b = intervalWasZero ? 0.37 + (0.962 * extraterristrischeEinstrahlung) : 41.400 - (118.500 * extraterristrischeEinstrahlung) + (66.050 * extraterristrischeEinstrahlung2) + (31.900 * extraterristrischeEinstrahlung3);
   double c = intervalWasZero ? -0.280 + (0.932 * extraterristrischeEinstrahlung) - (2.048 * extraterristrischeEinstrahlung2) : -47.01 + (184.2 * extraterristrischeEinstrahlung) - (222.000 * extraterristrischeEinstrahlung2) + (73.81 * extraterristrischeEinstrahlung3);
   // With m ≈ 1.993 this is -0.067 + 0.936·exp(-0.877), about 0.323.
   double power = a + (b * Math.Exp(c * m));
   double m2 = m * m;
   double m3 = m2 * m;
   double m4 = m3 * m;
   // The quartic in m is about 0.666 for m ≈ 1.993; minus 0.323 and times 1360 this gives about
   // 467.
   double F1 = (0.866 - 0.122 * m + 0.0121 * m2 - 0.000653 * m3 + 0.0000140 * m4 - power) * einstrahlungExtrateristrisch;
   return F1;
  }

  /// <summary>
  /// Takes an elevation in radians despite the parameter name; the zenith y is used as a cosine
  /// and, in degrees, in the correction term. Elevation 30° gives cos 0.5 plus about 0.0018, so m ≈
  /// 1.993; at the zenith m is about 1.0. Beyond 93.885 degrees of zenith Math.Pow gets a negative
  /// base with a fractional exponent and returns NaN.
  /// </summary>
  private double calcM(double sinh)
  {
   double y = Math.PI / 2 - sinh;
   double hoehenwinkelInDeg = y * 180 / Math.PI;

   return 1 / (Math.Cos(y) + 0.15 * Math.Pow(93.885 - hoehenwinkelInDeg, -1.25300));
  }

  /// <summary>
  /// Divides a clearness ratio by an air-mass-dependent term and caps the result at 0.82, with no
  /// lower bound. With m ≈ 1.993 the divisor is 1.031·exp(-1.4/5.617) + 0.1 ≈ 0.904, so 0.6 becomes
  /// about 0.664. NaN passes through because the comparison with 0.82 is false, and positive
  /// infinity is capped to 0.82.
  /// </summary>
  private double limitKt(double kt, double m)
  {
   double newkt = kt / (1.031 * Math.Exp(-1.400 / (0.9 + (9.400 / m))) + 0.1);
   if (newkt > 0.82)
   {
    newkt = 0.82;
   }
   return newkt;
  }

  /// <summary>
  /// Plain floating-point division: a zero denominator yields infinity or NaN instead of throwing,
  /// and limitKt then caps these or passes them on.
  /// </summary>
  private double Division(double top, double bot)
  {
   return (top / bot);
  }

  /// <summary>
  /// Mean absolute difference between kt and its two neighbours, falling back to one neighbour when
  /// the other is NaN. Example: kt 0.5, before 0.4 and after 0.7 give 0.5·(0.1 + 0.2) = 0.15; with
  /// after NaN the result is 0.1. If both neighbours are NaN, the first branch returns NaN.
  /// </summary>
  private double calcdktAverage(double kt, double ktBefore, double ktAfter)
  {
   if (double.IsNaN(ktAfter)) 
   {
    return Math.Abs(kt - ktBefore);
   }
   else if (double.IsNaN(ktBefore))
   {
    return Math.Abs(kt - ktAfter);
   }
   else
   {
    return (0.5 * (Math.Abs(kt - ktBefore) + Math.Abs(kt - ktAfter)));
   }
  }

  /// <summary>
  /// Bins an adjusted clearness value into 1 to 6 at 0.24, 0.4, 0.56, 0.7 and 0.8, each bound
  /// exclusive above; 0.664 gives 4. Because limitKt caps at 0.82, bin 6 covers only 0.8 to 0.82
  /// for finite input, and NaN also lands in 6 because every comparison fails.
  /// </summary>
  private int gf_getIndex(double kt)
  {
   if (kt < 0.24)
   {
    return 1;
   }
   else if (kt < 0.4)
   {
    return 2;
   }
   else if (kt < 0.56)
   {
    return 3;
   }
   else if (kt < 0.70)
   {
    return 4;
   }
   else if (kt < 0.8)
   {
    return 5;
   }
   return 6;
  }

  /// <summary>
  /// Bins a zenith angle in degrees into 1 to 6 at 25, 40, 55, 70 and 80; 60 gives 4, and anything
  /// from 80 up, including NaN, gives 6.
  /// </summary>
  private int gb_getIndex(double a)
  {
   if (a < 25)
   {
    return 1;
   }
   else if (a < 40)
   {
    return 2;
   }
   else if (a < 55)
   {
    return 3;
   }
   else if (a < 70)
   {
    return 4;
   }
   else if (a < 80)
   {
    return 5;
   }

   return 6;
  }

  private int gd_getIndex(double kt)
  {
   if (kt < 1.0000)
   {
    return 1;
   }
   else if (kt < 2.0000)
   {
    return 2;
   }
   else if (kt < 3.0000)
   {
    return 3;
   }
   return 4;
  }

  /// <summary>
  /// Fixed selector; as the third argument of wb_faktor it picks the last of the five table
  /// columns.
  /// </summary>
  private int gc_getIndex()
  {
   return 5;
  }

  /// <summary>
  /// Bins the averaged change into 1 to 6 at 0.015, 0.035, 0.07, 0.15 and 0.3; a change of exactly
  /// 0.15 falls into 5 because each bound is exclusive.
  /// </summary>
  private int getIndexDktPrime(double kt)
  {
   if (kt < 0.015)
   {
    return 1;
   }
   else if (kt < 0.035)
   {
    return 2;
   }
   else if (kt < 0.07)
   {
    return 3;
   }
   else if (kt < 0.15)
   {
    return 4;
   }
   else if (kt < 0.3)
   {
    return 5;
   }
   return 6;
  }
  private int gc_get_index()
  {
   return 7;
  }
  /// <summary>
  /// Looks up one coefficient in nested tables, all indices 1-based: a picks one of six groups, b
  /// one of six tables in that group, and f the row and c the column of a 7-by-5 table. The tables
  /// are rebuilt on every call, and indices outside these ranges throw IndexOutOfRangeException.
  /// </summary>
  private double wb_faktor(int a, int b, int c, int f)
  {
   double[,] wb122 = {
{0.38523,0.38523,0.38523,0.46288,0.31744 },
{0.33839,0.33839,0.22127,0.31673,0.50365 },
{0.23568,0.23568,0.24128,0.15783,0.26944 },
{0.83013,0.83013,0.17197,0.84107,0.45737 },
{0.54801,0.54801,0.47800,0.96688,1.03637 },
{0.54801,0.54801,1.00000,3.01237,1.97654 },
{0.58269,0.58269,0.22972,0.89271,0.56995 } };

   double[,] wb123 = {
{0.13128,0.13128,0.38546,0.51107,0.12794 },
{0.22371,0.22371,0.19356,0.30456,0.19394 },
{0.22997,0.22997,0.27502,0.31273,0.24461 },
{0.09010,0.18458,0.26050,0.68748,0.57944 },
{0.13153,0.13153,0.37019,1.38035,1.05227 },
{1.11625,1.11625,0.92803,3.52549,2.31692 },
{0.09010,0.23700,0.30004,0.81247,0.66497 } };

   double[,] wb124 = {
{0.58751,0.13000,0.40000,0.53721,0.83249 },
{0.30621,0.12983,0.20446,0.50000,0.68164 },
{0.22402,0.26062,0.33408,0.50104,0.35047 },
{0.42154,0.75397,0.75066,3.70684,0.98379 },
{0.70668,0.37353,1.24567,0.86486,1.99263 },
{4.86440,0.11739,0.26518,0.35918,3.31082 },
{0.39208,0.49329,0.65156,1.93278,0.89873 }  };
   double[,] wb125 = {
{0.12697, 0.12697,0.12697,0.12697,0.12697 },
{0.81082,0.81082,0.81082,0.81082,0.81082 },
{3.24168,2.50000,2.29144,2.29144,2.29144 },
{4.00000,3.00000,2.00000,0.97543,1.96557 },
{12.49417,12.49417,8.00000,5.08352,8.79239 },
{21.74424,21.74424,21.74424,21.74424,21.74424 },
{3.24168,12.49417,1.62076,1.37525,2.33162 } };

   double[,] wb126 = {
{0.12697, 0.12697,0.12697,0.12697,0.12697 },
{0.81082,0.81082,0.81082,0.81082,0.81082 },
{3.24168,2.50000,2.29144,2.29144,2.29144 },
{4.00000,3.00000,2.00000,0.97543,1.96557 },
{12.49417,12.49417,8.00000,5.08352,8.79239 },
{21.74424,21.74424,21.74424,21.74424,21.74424 },
{3.24168,12.49417,1.62076,1.37525,2.33162 }  };

   double[,] wb127 = {
{0.12697, 0.12697,0.12697,0.12697,0.12697 },
{0.81082,0.81082,0.81082,0.81082,0.81082 },
{3.24168,2.50000,2.29144,2.29144,2.29144 },
{4.00000,3.00000,2.00000,0.97543,1.96557 },
{12.49417,12.49417,8.00000,5.08352,8.79239 },
{21.74424,21.74424,21.74424,21.74424,21.74424 },
{3.24168,12.49417,1.62076,1.37525,2.33162 }  };

   // Groups six tables so that the second index of wb_faktor selects among them.
   double[][,] wb12 = new[] { wb122,wb123,wb124,wb125,wb126,wb127 };

   double[,] wb132 = {
{0.33744,0.33744,0.96911,1.09719,1.11608 },
{0.33744,0.33744,0.96911,1.11603,0.62390 },
{0.33744,0.33744,1.53059,1.02442,0.90848 },
{0.58404,0.58404,0.84725,0.91494,1.28930 },
{0.33744,0.33744,0.31024,1.43502,1.85283 },
{0.33744,0.33744,1.01501,1.09719,2.11723 },
{0.33744,0.33744,0.96911,1.14573,1.47640 } };

   double[,] wb133 = {
{0.30000,0.30000,0.70000,1.10000,0.79694 },
{0.21987,0.21987,0.52653,0.80961,0.64930 },
{0.38665,0.38665,0.11932,0.57612,0.68546 },
{0.74673,0.39983,0.47097,0.98653,0.78537 },
{0.57542,0.93670,1.64920,1.49584,1.33559 },
{1.31967,4.00257,1.27639,2.64455,2.51867 },
{0.66519,0.67891,1.01236,1.19994,0.98658 }  };

   double[,] wb134 = {
{0.37887,0.97406,0.50000,0.49188,0.66529 },
{0.10521,0.26347,0.40704,0.55346,0.58259 },
{0.31290,0.34524,1.14418,0.85479,0.61228 },
{0.11907,0.36512,0.56052,0.79372,0.80260 },
{0.78161,0.83739,1.27042,1.53798,1.29295 },
{1.15229,1.15229,1.49208,1.24537,2.17710 },
{0.42466,0.52955,0.96691,1.03346,0.95873 }  };

   double[,] wb135 = {
{0.31059,0.71441,0.25245,0.50000,0.60760 },
{0.97519,0.36342,0.50000,0.40000,0.50280 },
{0.17558,0.19625,0.47636,1.07247,0.49051 },
{0.71928,0.69862,0.65777,1.19084,0.68111 },
{0.42624,1.46484,0.67855,1.15773,0.97843 },
{2.50112,1.78913,1.38709,2.39418,2.39418 },
{0.49164,0.67761,0.68561,1.08240,0.73541 }  };

   double[,] wb136 = {
{0.59700,0.50000,0.30000,0.31005,0.41351 },
{0.31479,0.33631,0.40000,0.40000,0.44246 },
{0.16651,0.46044,0.55257,1.00000,0.46161 },
{0.40102,0.55911,0.40363,1.01671,0.67149 },
{0.40036,0.75083,0.84264,1.80260,1.02383 },
{3.31530,1.51038,2.44365,1.63882,2.13399 },
{0.53079,0.74585,0.69305,1.45804,0.80450 }  };

   double[,] wb137 = {
{0.59700,0.50000,0.30000,0.31005,0.80092 },
{0.31479,0.33631,0.40000,0.40000,0.23704 },
{0.16651,0.46044,0.55257,1.00000,0.58199 },
{0.40102,0.55911,0.40363,1.01671,0.89857 },
{0.40036,0.75083,0.84264,1.80260,3.40039 },
{3.31530,1.51038,2.44365,1.63882,2.50878 },
{0.20434,1.15774,2.00308,2.62208,1.40938 } };

   double[][,] wb13 = new[] { wb132,wb133,wb134,wb135,wb136,wb137 };

   double[,] hz211 = { { 1.24221, 1.24221, 1.24221, 1.24221, 1.24221 }, { 0.056980, 0.056980, 0.656990, 0.656990, 0.925160 }, { 0.089090, 0.089090, 1.040430, 1.232480, 1.205300 }, { 1.053850, 1.053850, 1.399690, 1.084640, 1.233340 }, { 1.151540, 1.151540, 1.118290, 1.531640, 1.411840 }, { 1.494980, 1.494980, 1.700000, 1.800810, 1.671600 }, { 1.018450, 1.018450, 1.153600, 1.321890, 1.294670 } };

   double[,] hz212 = { { 0.700000, 0.700000, 1.023460, 0.700000, 0.945830 }, { 0.886300, 0.886300, 1.333620, 0.800000, 1.066620 }, { 0.902180, 0.902180, 0.954330, 1.126690, 1.097310 }, { 1.095300, 1.075060, 1.176490, 1.139470, 1.096110 }, { 1.201660, 1.201660, 1.438200, 1.256280, 1.198060 }, { 1.525850, 1.525850, 1.869160, 1.985410, 1.911590 }, { 1.288220, 1.082810, 1.286370, 1.166170, 1.119330 } };

   double[,] hz213 = { { 0.600000, 1.029910, 0.859890, 0.550000, 0.813600 }, { 0.604450, 1.029910, 0.859890, 0.656700, 0.928840 }, { 0.455850, 0.750580, 0.804930, 0.823000, 0.911000 }, { 0.526580, 0.932310, 0.908620, 0.983520, 0.988090 }, { 1.036110, 1.100690, 0.848380, 1.035270, 1.042380 }, { 1.048440, 1.652720, 0.900000, 2.350410, 1.082950 }, { 0.817410, 0.976160, 0.861300, 0.974780, 1.004580 } };

   double[,] hz214 = { { 0.782110, 0.564280, 0.600000, 0.600000, 0.665740 }, { 0.894480, 0.680730, 0.541990, 0.800000, 0.669140 }, { 0.487460, 0.818950, 0.841830, 0.872540, 0.709040 }, { 0.709310, 0.872780, 0.908480, 0.953290, 0.844350 }, { 0.863920, 0.947770, 0.876220, 1.078750, 0.936910 }, { 1.280350, 0.866720, 0.769790, 1.078750, 0.975130 }, { 0.725420, 0.869970, 0.868810, 0.951190, 0.829220 } };

   double[,] hz215 = { { 0.791750, 0.654040, 0.483170, 0.409000, 0.597180 }, { 0.566140, 0.948990, 0.971820, 0.653570, 0.718550 }, { 0.648710, 0.637730, 0.870510, 0.860600, 0.694300 }, { 0.637630, 0.767610, 0.925670, 0.990310, 0.847670 }, { 0.736380, 0.946060, 1.117590, 1.029340, 0.947020 }, { 1.180970, 0.850000, 1.050000, 0.950000, 0.888580 }, { 0.700560, 0.801440, 0.961970, 0.906140, 0.823880 } };

   double[,] hz216 = { { 0.500000, 0.500000, 0.586770, 0.470550, 0.629790 }, { 0.500000, 0.500000, 1.056220, 1.260140, 0.658140 }, { 0.500000, 0.500000, 0.631830, 0.842620, 0.582780 }, { 0.554710, 0.734730, 0.985820, 0.915640, 0.898260 }, { 0.712510, 1.205990, 0.909510, 1.078260, 0.885610 }, { 1.899260, 1.559710, 1.000000, 1.150000, 1.120390 }, { 0.653880, 0.793120, 0.903320, 0.944070, 0.796130 } };

   double[][,] hz21 = new[] { hz211, hz212, hz213, hz214, hz215, hz216 };

   double[,] hz221 = { { 1.00000, 1.00000, 1.05000, 1.17038, 1.17809 }, { 0.960580, 0.960580, 1.059530, 1.179030, 1.131690 }, { 0.871470, 0.871470, 0.995860, 1.141910, 1.114600 }, { 1.201590, 1.201590, 0.993610, 1.109380, 1.126320 }, { 1.065010, 1.065010, 0.828660, 0.939970, 1.017930 }, { 1.065010, 1.065010, 0.623690, 1.119620, 1.132260 }, { 1.071570, 1.071570, 0.958070, 1.114130, 1.127110 } };

   double[,] hz222 = { { 0.950000, 0.973390, 0.852520, 1.092200, 1.096590 }, { 0.804120, 0.913870, 0.980990, 1.094580, 1.042420 }, { 0.737540, 0.935970, 0.999940, 1.056490, 1.050060 }, { 1.032980, 1.034540, 0.968460, 1.032080, 1.015780 }, { 0.900000, 0.977210, 0.945960, 1.008840, 0.969960 }, { 0.600000, 0.750000, 0.750000, 0.844710, 0.899100 }, { 0.926800, 0.965030, 0.968520, 1.044910, 1.032310 } };

   double[,] hz223 = { { 0.850000, 1.029710, 0.961100, 1.055670, 1.009700 }, { 0.818530, 0.960010, 0.996450, 1.081970, 1.036470 }, { 0.765380, 0.953500, 0.948260, 1.052110, 1.000140 }, { 0.775610, 0.909610, 0.927800, 0.987800, 0.952100 }, { 1.000990, 0.881880, 0.875950, 0.949100, 0.893690 }, { 0.902370, 0.875960, 0.807990, 0.942410, 0.917920 }, { 0.856580, 0.928270, 0.946820, 1.032260, 0.972990 } };

   double[,] hz224 = { { 0.750000, 0.857930, 0.983800, 1.056540, 0.980240 }, { 0.750000, 0.987010, 1.013730, 1.133780, 1.038250 }, { 0.800000, 0.947380, 1.012380, 1.091270, 0.999840 }, { 0.800000, 0.914550, 0.908570, 0.999190, 0.915230 }, { 0.778540, 0.800590, 0.799070, 0.902180, 0.851560 }, { 0.680190, 0.317410, 0.507680, 0.388910, 0.646710 }, { 0.794920, 0.912780, 0.960830, 1.057110, 0.947950 } };

   double[,] hz225 = { { 0.750000, 0.833890, 0.867530, 1.059890, 0.932840 }, { 0.979700, 0.971470, 0.995510, 1.068490, 1.030150 }, { 0.858850, 0.987920, 1.043220, 1.108700, 1.044900 }, { 0.802400, 0.955110, 0.911660, 1.045070, 0.944470 }, { 0.884890, 0.766210, 0.885390, 0.859070, 0.818190 }, { 0.615680, 0.700000, 0.850000, 0.624620, 0.669300 }, { 0.835570, 0.946150, 0.977090, 1.049350, 0.979970 } };

   double[,] hz226 = { { 0.689220, 0.809600, 0.900000, 0.789500, 0.853990 }, { 0.854660, 0.852840, 0.938200, 0.923110, 0.955010 }, { 0.938600, 0.932980, 1.010390, 1.043950, 1.041640 }, { 0.843620, 0.981300, 0.951590, 0.946100, 0.966330 }, { 0.694740, 0.814690, 0.572650, 0.400000, 0.726830 }, { 0.211370, 0.671780, 0.416340, 0.297290, 0.498050 }, { 0.843540, 0.882330, 0.911760, 0.898420, 0.960210 } };

   double[][,] hz22 = new[] { hz221, hz222, hz223, hz224, hz225, hz226 };

   double[,] hz11 = { { 1.05488, 1.07521, 1.06846, 1.15337, 1.06922 }, { 1.00000, 1.06222, 1.01347, 1.08817, 1.04620 }, { 0.885090, 0.993530, 0.942590, 1.054990, 1.012740 }, { 0.920000, 0.950000, 0.978720, 1.020280, 0.984440 }, { 0.850000, 0.908500, 0.839940, 0.985570, 0.962180 }, { 0.800000, 0.800000, 0.810080, 0.950000, 0.961550 }, { 1.038590, 1.063200, 1.034440, 1.112780, 1.037800 } };

   double[,] hz12 = { { 1.017610, 1.028360, 1.058960, 1.133180, 1.045620 }, { 0.920000, 0.998970, 1.033590, 1.089030, 1.022060 }, { 0.912370, 0.949930, 0.979770, 1.020420, 0.981770 }, { 0.847160, 0.935300, 0.930540, 0.955050, 0.946560 }, { 0.880260, 0.867110, 0.874130, 0.972650, 0.883420 }, { 0.627150, 0.627150, 0.700000, 0.774070, 0.845130 }, { 0.973700, 1.006240, 1.026190, 1.071960, 1.017240 } };

   double[,] hz13 = { { 1.028710, 1.017570, 1.02590, 1.081790, 1.02424 }, { 0.924980, 0.985500, 1.01410, 1.092210, 0.99961 }, { 0.828570, 0.934920, 0.994950, 1.024590, 0.94971 }, { 0.900810, 0.901330, 0.928830, 0.979570, 0.91310 }, { 0.761030, 0.845150, 0.805360, 0.936790, 0.85346 }, { 0.626400, 0.546750, 0.730500, 0.850000, 0.68905 }, { 0.957630, 0.985480, 0.991790, 1.050220, 0.98790 } };

   double[,] hz14 = { { 0.992730, 0.993880, 1.017150, 1.059120, 1.017450 }, { 0.975610, 0.987160, 1.026820, 1.075440, 1.007250 }, { 0.87109, 0.933190, 0.974690, 0.979840, 0.952730 }, { 0.828750, 0.868090, 0.834920, 0.905510, 0.871530 }, { 0.781540, 0.782470, 0.767910, 0.764140, 0.795890 }, { 0.743460, 0.693390, 0.514870, 0.630150, 0.715660 }, { 0.934760, 0.957870, 0.959640, 0.972510, 0.981640 } };

   double[,] hz15 = { { 0.965840, 0.941240, 0.987100, 1.022540, 1.011160 }, { 0.988630, 0.994770, 0.976590, 0.950000, 1.034840 }, { 0.958200, 1.018080, 0.974480, 0.920000, 0.989870 }, { 0.811720, 0.869090, 0.812020, 0.850000, 0.821050 }, { 0.682030, 0.679480, 0.632450, 0.746580, 0.738550 }, { 0.668290, 0.445860, 0.500000, 0.678920, 0.696510 }, { 0.926940, 0.953350, 0.959050, 0.876210, 0.991490 } };

   double[,] hz16 = { { 0.948940, 0.997760, 0.850000, 0.826520, 0.998470 }, { 1.017860, 0.970000, 0.850000, 0.700000, 0.988560 }, { 1.000000, 0.950000, 0.850000, 0.606240, 0.947260 }, { 1.000000, 0.746140, 0.751740, 0.598390, 0.725230 }, { 0.922210, 0.500000, 0.376800, 0.517110, 0.548630 }, { 0.500000, 0.450000, 0.429970, 0.404490, 0.539940 }, { 0.960430, 0.881630, 0.775640, 0.596350, 0.937680 } };

   double[][,] hz1 = new[] { hz11, hz12, hz13, hz14, hz15, hz16 };


   // First index level; positions 5 and 6 both refer to hz1, so a = 5 and a = 6 give the same
   // coefficients.
   double[][][,] results = new[] { wb12, wb13, hz21, hz22, hz1, hz1 };
   // Example: a 4, b 4, c 5 and f 7 read hz22, its fourth table hz224, last row and last column,
   // giving 0.947950.
   return results[a - 1][b - 1][f - 1, c - 1];
  }
 }
}
