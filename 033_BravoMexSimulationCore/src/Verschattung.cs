using System;

namespace BravoMex.Simulation.Core{
  /// <summary>
  /// Scales direct and diffuse irradiance by one minus the shading share and also reports their
  /// total and the resulting energy.
  /// </summary>
  public class Verschattung : Component{
    /// <summary>
    /// Eingabeparameter für die Verschattung von 0 bis 1
    /// </summary>
    public Parameter<double> prozentualeVerschattung;
    public Parameter<bool> DiffuseOnly;
    /// <summary>
    /// Eingabewert Direkte Strahlung in kWh je qm
    /// </summary>
    public AveragePort einstrahlungAnisotropIn;
    /// <summary>
    /// Eingabewerte Diffuse Strahlung in kWh je qm
    /// </summary>
    public AveragePort einstrahlungIsotropIn;
    /// <summary>
    /// Ausgabewerte Direkte Strahlung in kWh je qm
    /// </summary>
    public AveragePort einstrahlungAnisotropOut;
    /// <summary>
    /// Ausgabewerte Diffuse Strahlung in kWh je qm
    /// </summary>
    public AveragePort einstrahlungIsotropOut;
    /// <summary>
    /// Ausgabewert Gesamteinstrahlung in kWh je qm
    /// </summary>
    public AveragePort einstrahlungBruttoOut;
    /// <summary>
    /// Ausgabewert Nutzbare Strahlungsenergie in kWh je qm
    /// </summary>
    public SumPort strahlungsEnergieBruttoOut;
    /// <summary>
    /// Rechnungsparameter Diffuse Strahlung
    /// </summary>
    private double verschattungIso;
    /// <summary>
    /// Rechnungsparameter Direkte Strahlung
    /// </summary>
    private double verschattungDirekt;

    public Verschattung(string name, SimulationInfo info) : base(name, info) {

      prozentualeVerschattung =         new Parameter<double>(this, "prozentualeVerschattung", Contexts.Factor0To1);
      DiffuseOnly =                     new Parameter<bool>(this, "DiffuseOnly", Contexts.YesNo);
      einstrahlungIsotropIn =          new AveragePort(this, "einstrahlungIsotropIn", info, Contexts.Radiation, PortClassification.Input);
      einstrahlungAnisotropIn =         new AveragePort(this, "einstrahlungAnisotropIn", info, Contexts.Radiation, PortClassification.Input);
      einstrahlungIsotropOut =         new AveragePort(this, "einstrahlungIsotropOut", info, Contexts.Radiation, PortClassification.Output);
      einstrahlungAnisotropOut =        new AveragePort(this, "einstrahlungAnisotropOut", info, Contexts.Radiation, PortClassification.Output);
      einstrahlungBruttoOut =          new AveragePort(this, "einstrahlungBruttoOut", info, Contexts.Radiation, PortClassification.Output);
      strahlungsEnergieBruttoOut =     new SumPort(this, "strahlungsEnergieBruttoOut", info, Contexts.RadiationEnergy, PortClassification.Output);
    }

    public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize) {
      if (einstrahlungAnisotropIn.NewValueAvailable && einstrahlungIsotropIn.NewValueAvailable) {
        var einstr_direkt = verschattungDirekt * einstrahlungAnisotropIn.NewValue; //Direkte Einstrahlung
        var einstr_iso = verschattungIso * einstrahlungIsotropIn.NewValue; //Diffuse Einstrahlung
        einstrahlungAnisotropOut.NewValue = einstr_direkt;
        einstrahlungIsotropOut.NewValue = einstr_iso;
        einstrahlungBruttoOut.NewValue = einstr_direkt + einstr_iso;
        // Energy is irradiance times step size; for example, 0.5 over a step of 3600 gives 1800.
        strahlungsEnergieBruttoOut.NewValue = (einstr_direkt + einstr_iso) * info.StepSize;
        return SimulationStatus.Success;
      }
      return SimulationStatus.Waiting;
    }

    /// <summary>
    /// The factors are derived once per run here, so a parameter change takes effect only after the
    /// next initialisation.
    /// </summary>
    public override void Initialise() {
      base.Initialise();
      this.verschattungIso = (1 - prozentualeVerschattung.Value);
      // With DiffuseOnly set, direct radiation passes unshaded and only the diffuse part is
      // reduced. For example, a shading of 0.3 gives factors of 0.7 for diffuse and 1 for direct.
      this.verschattungDirekt = this.DiffuseOnly.Value ? 1 : (1 - prozentualeVerschattung.Value);
      // A shading value outside 0 to 1 yields a factor outside that range and aborts
      // initialisation.
      if ((this.verschattungIso < 0.0) | (this.verschattungIso > 1.0) | (this.verschattungDirekt < 0.0) | (this.verschattungDirekt > 1.0)) {
        throw new Exception("Verschattung liegt nicht im Bereich von 0 bis 1.");
      }
    }

  }
}
