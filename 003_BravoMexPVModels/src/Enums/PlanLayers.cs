namespace BravoMex.PV.Models.Enums
{
    /// <summary>
    /// Layers of a plan, by their position in Layers.List (the plan file's layer order): texts,
    /// dimension chains and the legend.
    /// </summary>
    public enum PlanLayers
    {
        Text = 0,
        Kette = 1,
        PsMpLegend = 2,
    }
}
