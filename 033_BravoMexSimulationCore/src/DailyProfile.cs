/*
 * Spreads a daily demand over the day according to a piecewise constant profile. Initialise builds
 * the function from TimeSeries and Profile, paired by index, and stores its integral over 86,400
 * s. Each step wraps the time into one day and integrates the profile across the step. The share
 * of the daily total is published three ways: as a fraction, as that fraction per second of step,
 * and scaled by DailyDemand.
 */
namespace BravoMex.Simulation.Core
{
    public class DailyProfile : Component
    {
        public ParameterArray<int> TimeSeries;
        public ParameterArray<double> Profile;
        public Parameter<double> DailyDemand;
        public Port<double> Fraction;
        public Port<double> FractionPerSecond;
        public AveragePort Demand;

        private PiecewiseConstantFunction profileFunction;
        private double dailyIntegral;

        public DailyProfile(string name, SimulationInfo info) : base(name, info)
        {
            this.TimeSeries = new ParameterArray<int>(this, "TimeSeries", Contexts.Time);
            this.Profile = new ParameterArray<double>(this, "Profile");
            this.DailyDemand = new Parameter<double>(this, "DailyDemand");
            this.Fraction = new Port<double>(this, "Fraction", info, Contexts.Factor0To1, PortClassification.Output);
            this.FractionPerSecond = new Port<double>(this, "FractionPerSecond", info, Contexts.Factor0To1, PortClassification.Output);
            this.Demand = new AveragePort(this, "Demand", info, Contexts.Current, PortClassification.Output);
        }

        public override void Initialise()
        {
            base.Initialise();

            this.profileFunction = new PiecewiseConstantFunction("profileFunction", this.TimeSeries.Value.Length);
            this.profileFunction.SetAbscissa(TimeSeries.Value);
            this.profileFunction.SetOrdinate(Profile.Value);
            
            this.dailyIntegral = this.profileFunction.GetIntegral(0,24*60*60);
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            SimulationStatus status = SimulationStatus.Success;
            // The time is truncated to whole seconds, then shifted by whole days into [0, 86,400):
            // 90,000 s becomes 3600 s, and -3600 s becomes 82,800 s.
            int normalizedSimulationTime = (int)info.SimulationTime;
            while (normalizedSimulationTime < 0)
            {
                normalizedSimulationTime += 24 * 60 * 60;
            }
            while (normalizedSimulationTime >= 24 * 60 * 60)
            {
                normalizedSimulationTime -= 24 * 60 * 60;
            }

            int normalizedNextSimulationTime = (int)(normalizedSimulationTime + info.StepSize);
            double integral = profileFunction.GetIntegral(normalizedSimulationTime, normalizedNextSimulationTime);
            
            // Example: a 3600 s step holding a tenth of the daily integral gives Fraction 0.1 and
            // FractionPerSecond 0.1 / 3600 ≈ 0.0000278; with DailyDemand 50 it gives Demand 5.
            this.Fraction.NewValue = integral / dailyIntegral;
            this.FractionPerSecond.NewValue = integral / dailyIntegral / info.StepSize;
            this.Demand.NewValue = (integral / dailyIntegral) * this.DailyDemand.Value;
            return status;
        } 
    }
}
