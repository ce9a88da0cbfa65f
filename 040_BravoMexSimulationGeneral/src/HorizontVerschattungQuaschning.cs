/*
 * Applies horizon shading to incoming radiation for a module with fixed tilt and orientation.
 * Initialise turns the arrays HorizontWinkel and HoehenWinkel into a ring of horizon points,
 * projects the module tilt onto each point's azimuth, and sums per-sector shaded portions into
 * formFaktor. Each step picks a point from the sun azimuth in whole degrees, zeroes the
 * anisotropic input when that point's effective elevation is above the sun, and scales the
 * isotropic input by one minus formFaktor. The sum of both outputs is published as irradiance and,
 * multiplied by the step size, as energy.
 */
using BravoMex.Simulation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BravoMex.Simulation.General {
  public class HorizontVerschattungQuaschning : Component {
    /// <summary>
    /// Share of the isotropic input removed by the horizon, set once in Initialise.
    /// </summary>
    private double formFaktor;
    /// <summary>
    /// Holds one point per HorizontWinkel entry in array order; the step indexes it by whole
    /// degrees of azimuth, so an index matches its point only when entries start at 0 and lie one
    /// degree apart.
    /// </summary>
    private List < HorizontPunkt > horizontPunkte;
    public Parameter < double > festerAufstellWinkel;
    public Parameter < double > festerAusrichtungsWinkel;
    public ParameterArray < double > HoehenWinkel;
    public ParameterArray < double > HorizontWinkel;
    public Port < double > azimutSonneIn;
    public AveragePort einstrahlungAnisotropIn;
    public AveragePort einstrahlungAnisotropOut;
    public AveragePort einstrahlungBruttoOut;
    public AveragePort einstrahlungIsotropIn;
    public AveragePort einstrahlungIsotropOut;
    public Port < double > hoehenWinkelSonneIn;
    public SumPort strahlungsEnergieBruttoOut;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public HorizontVerschattungQuaschning(string name, SimulationInfo info) : base(name, info) {
      HorizontWinkel = new ParameterArray < double >(this, "HorizontWinkel", Contexts.Angle);
      HoehenWinkel = new ParameterArray < double >(this, "HoehenWinkel", Contexts.Angle);
      festerAusrichtungsWinkel = new Parameter < double >(this, "festerAusrichtungsWinkel", Contexts.Angle);
      festerAufstellWinkel = new Parameter < double >(this, "festerAufstellWinkel", Contexts.Angle);
      azimutSonneIn = new Port < double >(this, "azimutSonneIn", info, Contexts.Angle, PortClassification.IN);
      hoehenWinkelSonneIn = new Port < double >(this, "hoehenWinkelSonneIn", info, Contexts.Angle, PortClassification.IN);
      einstrahlungIsotropIn = new AveragePort(this, "einstrahlungIsotropIn", info, Contexts.Radiation, PortClassification.IN);
      einstrahlungAnisotropIn = new AveragePort(this, "einstrahlungAnisotropIn", info, Contexts.Radiation, PortClassification.IN);
      einstrahlungIsotropOut = new AveragePort(this, "einstrahlungIsotropOut", info, Contexts.Radiation, PortClassification.OUT);
      einstrahlungAnisotropOut = new AveragePort(this, "einstrahlungAnisotropOut", info, Contexts.Radiation, PortClassification.OUT);
      einstrahlungBruttoOut = new AveragePort(this, "einstrahlungBruttoOut", info, Contexts.Radiation, PortClassification.OUT);
      strahlungsEnergieBruttoOut = new SumPort(this, "strahlungsEnergieBruttoOut", info, Contexts.RadiationEnergy, PortClassification.OUT);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)  {
      if (!this.azimutSonneIn.NewValueAvailable) {
        return SimulationStatus.NotInitialised;
      }
      if (!hoehenWinkelSonneIn.NewValueAvailable) {
        return SimulationStatus.NotInitialised;
      }
      if (!einstrahlungAnisotropIn.NewValueAvailable) {
        return SimulationStatus.NotInitialised;
      }
      if (!einstrahlungIsotropIn.NewValueAvailable) {
        return SimulationStatus.NotInitialised;
      }
      // Radians are converted to degrees and truncated, e.g. 1.0 rad gives 57.29 and index 57.
      int sektorNummer = (int)(azimutSonneIn.NewValue * 180 / Math.PI);
      // The effective elevation is the larger of the horizon elevation and the projected module
      // angle at that point.
      bool abgeschattet = horizontPunkte[sektorNummer].GetEffektiverHoehenWinkel() > hoehenWinkelSonneIn.NewValue;
      double einstrahlungAnisotropieneu = einstrahlungAnisotropIn.NewValue;
      einstrahlungAnisotropOut.NewValue = abgeschattet ? 0d : einstrahlungAnisotropieneu;
      einstrahlungIsotropOut.NewValue = (1 - formFaktor) * einstrahlungIsotropIn.NewValue;
      double einstrahlungBrutto = einstrahlungAnisotropOut.NewValue + einstrahlungIsotropOut.NewValue;
      einstrahlungBruttoOut.NewValue = einstrahlungBrutto;
      // Energy is irradiance times step seconds, e.g. 500 times 60 gives 30000.
      strahlungsEnergieBruttoOut.NewValue = einstrahlungBrutto * info.StepSize;
      return SimulationStatus.TERMINATED_SUCCESSFULLY;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void Initialise() {
      base.Initialise();
      // The capacity of 360 only preallocates; HoehenWinkel needs at least as many entries as
      // HorizontWinkel because both are read at index i.
      horizontPunkte = new List < HorizontPunkt >(360);
      for (int i = 0; i < HorizontWinkel.Value.Length; i++) {
        horizontPunkte.Add(new HorizontPunkt() {
          Azimut = HorizontWinkel.Value[i], HoehenWinkel = HoehenWinkel.Value[i]});
      }
      foreach (HorizontPunkt punkt in horizontPunkte) {
        BerechneModulWinkel(punkt);
      }
      // count points at the following list entry; the last point gets a synthetic neighbour one
      // degree further on with the first point's elevation, which closes the ring.
      int count = 1;
      foreach (HorizontPunkt punkt in horizontPunkte) {
        HorizontPunkt naechsterPunkt;
        if (count < HorizontWinkel.Value.Length) {
          naechsterPunkt = horizontPunkte[count];
        }
        else {
          naechsterPunkt = new HorizontPunkt() {
            Azimut = punkt.Azimut + 1 * Math.PI / 180, HoehenWinkel = horizontPunkte[0].HoehenWinkel};
        }
        punkt.Verschattung = BerechneVerschattungsAnteil(punkt.Azimut, naechsterPunkt.Azimut, punkt.HoehenWinkel, naechsterPunkt.HoehenWinkel);
        // Where the projected module surface rises above zero at either end, that part is
        // subtracted, so horizon lying below the module plane is not counted twice.
        if (punkt.Verschattung > 0) {
          if ((punkt.ModulWinkel > 0) || (naechsterPunkt.ModulWinkel > 0)) {
            punkt.Verschattung -= BerechneVerschattungsAnteil(punkt.Azimut, naechsterPunkt.Azimut, punkt.ModulWinkel, naechsterPunkt.ModulWinkel);
          }
        }
        // Negative results, where the module plane is higher than the horizon, are clamped to
        // zero.
        if (punkt.Verschattung < 0) {
          punkt.Verschattung = 0;
        }
        ++count;
      }
      double verschattungsSumme = horizontPunkte.Sum(h => h.Verschattung);
      // The divisor depends only on tilt: π for a horizontal module and π/2 for a vertical one.
      formFaktor = verschattungsSumme / (Math.PI / 2 * (1 + Math.Cos(festerAufstellWinkel.Value)));
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void BerechneModulWinkel(HorizontPunkt punkt) {
      //berechnung des projezierten Moduloberflaechenwinkel
      if (festerAufstellWinkel.Value < (Math.PI / 2)) {
        // Example: with a 30° tilt and an azimuth equal to the orientation, cos(π) is -1, so
        // ModulWinkel is about -30°; the opposite azimuth gives +30°.
        double tanProjektion = Math.Tan(festerAufstellWinkel.Value) * Math.Cos(punkt.Azimut - festerAusrichtungsWinkel.Value + Math.PI);
        punkt.ModulWinkel = Math.Atan(tanProjektion);
      }
      else {
        // A tilt of 90° or more is handled apart from the tangent, taking ±π/2 from the sign of
        // the cosine alone.
        if (Math.Cos(punkt.Azimut - festerAusrichtungsWinkel.Value + Math.PI) > 0) {
          punkt.ModulWinkel = Math.PI / 2;
        }
        else {
          punkt.ModulWinkel = -Math.PI / 2;
        }
      }
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private double BerechneVerschattungsAnteil(double thetaB, double thetaP, double hoehe1, double hoehe2) {
      //formel 5.6 and 5.7
      if (hoehe1 == hoehe2) {
        // Equal heights need their own branch because the general formula divides by hoehe2 -
        // hoehe1. Example: a 1° sector (0.01745 rad) at 30° gives 0.5 × 0.01745 × 0.25 ≈ 0.00218.
        return ((0.5 * (thetaP - thetaB)) * Math.Pow(Math.Sin(hoehe1), 2));
      }
      else {
        return ((0.5 * (thetaP - thetaB)) * (0.5 + 0.25 * (Math.Sin(2 * hoehe1) - Math.Sin(2 * hoehe2)) / (hoehe2 - hoehe1)));
      }
    }
    private class HorizontPunkt {
      public double Verschattung;
      public double Azimut;
      public double HoehenWinkel;
      public double ModulWinkel;
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public double GetEffektiverHoehenWinkel()  {
        return Math.Max(this.HoehenWinkel, this.ModulWinkel);
      }
    }
  }
}
