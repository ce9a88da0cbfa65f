namespace QuareTix.PV.Plantbuilder
{
    /// <summary>
    /// The type of a PV simulation.
    /// </summary>
    public enum SimulationType
    {
        /// <summary>
        /// The PV simulation is for an on-grid system.
        /// </summary>
        OnGrid,

        /// <summary>
        /// The PV simulation is for the radiation per square meter for a given PV orientation
        /// </summary>
        RadiationPerSquareMeter,

        /// <summary>
        /// The PV simulation is for an off-grid system.
        /// </summary>
        OffGrid,

        /// <summary>
        /// The PV simulation is to find the best orientation.
        /// </summary>
        BestOrientation,

        /// <summary>
        /// The PV simulation is for the website "Heat Profile Yearly"
        /// </summary>
        HeatProfileYearly,

        /// <summary>
        /// The PV simulation is for the website "Online Standard"
        /// </summary>
        OnlineStandard,

        /// <summary>
        /// The PV simulation is for the website "Online LGE DC Battery"
        /// </summary>
        OnlineLgeDcBattery,

        // The German names the simulation controller uses.
        PVNetz = OnGrid,
        Inselnetz = OffGrid,
        Einstrahlung = RadiationPerSquareMeter,
        Ausrichtung = BestOrientation,
        Waermeprofil = HeatProfileYearly
    }
}
