/*
 * Turns a daily profile, given as change times in seconds of the day with one value each, into the
 * share of a whole day's total that falls in the current simulation step. Initialise builds a
 * piecewise constant function from TimeSeries and Profile and integrates it over one day, so it
 * must run before the first step. Each step wraps simulation time into that day, integrates the
 * profile over the step and divides by the daily integral; that share feeds all three outputs.
 */
using BravoMex.Simulation.General.Methods;

namespace BravoMex.Simulation.General {
  public class DailyProfile : Component {
    public ParameterArray < int > TimeSeries;
    public ParameterArray < double > Profile;
    public Parameter < double > DailyDemand;
    public Port < double > Fraction;
    public Port < double > FractionPerSecond;
    public AveragePort Demand;
    private PiecewiseConstantFunction ConstantProfile;
    /// <summary>
    /// Integral of the profile over 0 to 86400 seconds, used as the divisor for every output; a
    /// profile whose daily integral is zero gives non-finite outputs.
    /// </summary>
    private double integralOfProfile;
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DailyProfile(string name, SimulationInfo info) : base(name, info) {
      TimeSeries = new ParameterArray < int >(this, "TimeSeries", Contexts.Time);
      Profile = new ParameterArray < double >(this, "Profile");
      DailyDemand = new Parameter < double >(this, "DailyDemand");
      Fraction = new Port < double >(this, "Fraction", info, Contexts.Factor0To1, PortClassification.OUT);
      FractionPerSecond = new Port < double >(this, "FractionPerSecond", info, Contexts.Factor0To1, PortClassification.OUT);
      this.Demand = new AveragePort(this, "Demand", info, Contexts.Current, PortClassification.OUT);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void Initialise() {
      base.Initialise();
      // The function is sized by the number of entries in TimeSeries, and Profile supplies the
      // ordinates.
      ConstantProfile = new PiecewiseConstantFunction("ConstantProfile", this.TimeSeries.Value.Length);
      ConstantProfile.SetAbscissa(this.TimeSeries.Value);
      ConstantProfile.SetOrdinate(this.Profile.Value);
      integralOfProfile = ConstantProfile.GetIntegral(0, 86400);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)  {
      SimulationStatus status = SimulationStatus.TERMINATED_SUCCESSFULLY;
      int currentTimeOfDay = (int)info.SimulationTime;
      // Folds the time into 0 to 86399, e.g. -3600 becomes 82800 and 90000 becomes 3600; the int
      // cast drops fractional seconds first.
      while (currentTimeOfDay < 0) {
        currentTimeOfDay += 86400;
      }
      while (currentTimeOfDay >= 86400) {
        currentTimeOfDay -= 86400;
      }
      // endTime is not wrapped, so a step that crosses midnight asks for an interval ending past
      // 86400.
      int endTime = (int)(currentTimeOfDay + info.StepSize);
      double currentProfileIntegral = ConstantProfile.GetIntegral(currentTimeOfDay, endTime);
      // Example: if the step's integral is a quarter of the daily one, Fraction is 0.25,
      // FractionPerSecond is 0.25 divided by the step size, and Demand is 0.25 times DailyDemand.
      this.Fraction.NewValue = currentProfileIntegral / this.integralOfProfile;
      this.FractionPerSecond.NewValue = currentProfileIntegral / this.integralOfProfile / info.StepSize;
      this.Demand.NewValue = currentProfileIntegral / this.integralOfProfile * this.DailyDemand.Value;
      return status;
    }
  }
}
