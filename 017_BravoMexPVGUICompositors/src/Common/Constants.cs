namespace BravoMex.PV.GUI.Compositors.Common
{
    /// <summary>
    /// Ids of the groups a plan is made of in the written SVG.
    /// </summary>
    public static class Constants
    {
        public static class PlanSubGroup
        {
            public const string CIRCUIT_DIAGRAM = "CircuitDiagram";
            public const string INVERTERS = "Inverters";
            public const string DC_CABLE = "DcCable";
        }
    }
}
