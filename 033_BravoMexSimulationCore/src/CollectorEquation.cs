namespace BravoMex.Simulation.Core
{	
	/// <summary>
	/// Models the collector temperature for one time step. The fluid mixing step runs first, then
	/// the irradiance and loss step.
	/// </summary>
	public class CollectorEquation
	{
        private double Cc;
        private double k1;
        private double k2;

		/// <summary>
		/// Constructor of the collector class.
		/// </summary>
		/// <param name="Capacity">Heat capacity of the collector [J/m.K]</param>
		/// <param name="HTC">Linear collector heat transfer coefficient [W/m.K]</param>
		/// <param name="HTCquadr">Quadratic collector heat transfer coefficient [W/m.K]</param>
		public CollectorEquation(double Capacity, double HTC, double HTCquadr)
		{
			Cc = Capacity;
			k1 = HTC;
			k2 = HTCquadr;
		}

		/// <summary>
		/// Calculates the collector temperature.
		/// </summary>
		/// <param name="timeStep">Time Step</param>
		/// <param name="Tcoll">Input collector temperature [K]</param>
		/// <param name="Tamb">Ambient temperature [K]</param>
		/// <param name="G">Solar irradiance [W/m^2]</param>
		/// <param name="FlowRate">Working fluid flow rate [kg/m^2]</param>
		/// <param name="TFlow">Input working fluid temperature [K]</param>
		/// <returns>Output collector temperature [K]</returns>
		public double getCollectorTemperature(double timeStep, double Tcoll, double Tamb, double G, double FlowRate, double TFlow)
		{
            double dT = Tcoll - Tamb;
            // The loss is quadratic in the temperature difference, k1*dT + k2*dT². For example,
            // with dT=10, k1=3 and k2=0.01, Qloss is (0.1+3)*10, which is 31.
            double Qloss = (k2*dT + k1)* dT;
            double mc_dt = FlowRate * timeStep;
            double denom = mc_dt * 4161878.0 + Cc;

            // With no flow, or negative flow, mixing is skipped. Cc then has to be non-zero, or
            // the update below divides by zero.
            if (mc_dt > 0.0)
            {
                // The collector temperature becomes a capacity-weighted mix of the incoming fluid
                // and the old collector temperature.
                Tcoll = (TFlow * mc_dt * 4161878.0 + Tcoll * Cc) / denom;

            }
            // Losses use the temperature from before mixing, because dT was computed first.
            Tcoll = Tcoll + (G - Qloss) * timeStep / Cc;

            return Tcoll;
		}
	}
}
