namespace BravoMex.Simulation.General.MeteoModels {
    /// <summary>
    /// Interface for diffuse irradiance models
    /// </summary>
    internal interface IDiffuseModel {
        void Initialize();

        /// <summary>
        /// Apply diffuse model to calculate the diffuse fraction
        /// </summary>
        double GetDiffuseFraction(
            double clearnessIndex,
            double hourAngle,
            double clearnessIndexSkyClear,
            int localTimeZone);
    }
}
