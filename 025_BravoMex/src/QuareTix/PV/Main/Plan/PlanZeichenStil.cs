namespace QuareTix.PV.Main.Plan
{
    /// <summary>
    /// Drawing style choices for a plan.
    /// </summary>
    public enum PlanZeichenStil
    {
        Schaltplan,
        Schema,
        Kabelseite,
        ReducedSchema,
        Graustufen
    }
}
