/*
 * Turns a piecewise constant yearly profile into the share of the yearly total that falls within
 * the current step. Initialise builds the step function from the TimeSeries abscissa and the
 * Profile ordinate and integrates it once over a 365-day year, so it must run before the first
 * step. Each step folds the simulation time into that year and divides the step's integral by the
 * yearly one.
 */
using BravoMex.Simulation.General.Methods;

namespace BravoMex.Simulation.General
{
    /// <summary>
    /// Auswertung eines jährlichen Tagesprofiles.
    /// </summary>
    public class AnnualProfile : BravoMex.Simulation.Component
    {
        public ParameterArray<int> TimeSeries;
        public ParameterArray<double> Profile;
        public Port<double> Fraction;

        private PiecewiseConstantFunction annualProfile;

        private double yearIntegral;

        /// <summary>
        /// Initiiert eine Instanz der Klasse AnnualProfile.
        /// </summary>
        /// <param name="name">Name der Instanz.</param>
        /// <param name="info">Referenz auf die SimluationInfo-Klasse.</param>
        public AnnualProfile(string name, SimulationInfo info)
            : base(name, info)
        {
            TimeSeries = new ParameterArray<int>(this, "TimeSeries");
            Profile = new ParameterArray<double>(this, "Profile");
            Fraction = new Port<double>(this, "Fraction", info, Contexts.Current, PortClassification.Output);
        }

        /// <summary>
        /// Initialisierung der Simulation.
        /// </summary>
        protected override void Initialise()
        {
            base.Initialise();
            annualProfile = new PiecewiseConstantFunction("Annual Profile", TimeSeries.Value.Length);
            annualProfile.SetAbscissa(TimeSeries.Value);
            annualProfile.SetOrdinate(Profile.Value);
            // The year is taken as 31,536,000 seconds (365 days, with no leap day), and this
            // integral is the denominator for every step.
            yearIntegral = annualProfile.GetIntegral(0,365 * 24 * 60 * 60);
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            SimulationStatus status = SimulationStatus.Successful;

            // Wrapping keeps start within [0, 31,536,000), so a time of 31,539,600 (one year plus
            // an hour) becomes 3,600. The end is not wrapped, so a step can reach past the year's
            // end.
            int start = (int)info.SimulationTime;
            while (start < 0)
                start += 365 * 24 * 60 * 60;
            while (start >= 365 * 24 * 60 * 60)
                start -= 365 * 24 * 60 * 60;
            int end = (int)(start + info.StepSize);
            double integral = annualProfile.GetIntegral(start, end);
            
            Fraction.NewValue = integral/yearIntegral;

            return status;
        }
    }
}
