/*
 * Turns a yearly piecewise constant profile into the share of the yearly total that falls into
 * each time step. Initialise builds the function from TimeSeries and Profile, paired by index, and
 * stores its integral over 365 days (31,536,000 s). SimulateTimeStep then wraps the current time
 * into that year, integrates across one step and divides the result by the stored total.
 */
namespace BravoMex.Simulation.Core
{
    public class AnnualProfile : Component
    {
        public ParameterArray<int> TimeSeries;
        public ParameterArray<double> Profile;
        public Port<double> Fraction;

        private PiecewiseConstantFunction profileFunction;
        private double annualIntegral;

        public AnnualProfile(string name, SimulationInfo info) : base(name, info)
        {
            this.TimeSeries = new ParameterArray<int>(this, "TimeSeries");
            this.Profile = new ParameterArray<double>(this, "Profile");
            this.Fraction = new Port<double>(this, "Fraction", info, Contexts.Current, PortClassification.Output);
        }

        public override void Initialise()
        {
            base.Initialise();

            this.profileFunction = new PiecewiseConstantFunction("profileFunction", this.TimeSeries.Value.Length);
            this.profileFunction.SetAbscissa(TimeSeries.Value);
            this.profileFunction.SetOrdinate(Profile.Value);

            this.annualIntegral = this.profileFunction.GetIntegral(0, 365 * 24 * 60 * 60);
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            SimulationStatus status = SimulationStatus.Success;
            // The time is truncated to whole seconds and then shifted by whole years into [0,
            // 31,536,000): 31,539,600 s becomes 3600 s, and -3600 s becomes 31,532,400 s.
            int normalizedSimulationTime = (int)info.SimulationTime;
            while (normalizedSimulationTime < 0)
            {
                normalizedSimulationTime += 365 * 24 * 60 * 60;
            }
            while (normalizedSimulationTime >= 365 * 24 * 60 * 60)
            {
                normalizedSimulationTime -= 365 * 24 * 60 * 60;
            }

            int normalizedNextSimulationTime = (int)(normalizedSimulationTime + info.StepSize );
            double integral = profileFunction.GetIntegral(normalizedSimulationTime, normalizedNextSimulationTime);

            // A zero annual integral makes this division yield NaN or infinity.
            this.Fraction.NewValue = integral / annualIntegral;
            return status;
        }
    }
}
