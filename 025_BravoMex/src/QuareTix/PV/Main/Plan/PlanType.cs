namespace QuareTix.PV.Main.Plan
{
    /// <summary>
    /// Kind of plan. Undefined is last, so its numeric value is 5 and not 0.
    /// </summary>
    public enum PlanType
    {
        Schaltplan,
        Bemassungsplan,
        Strangplan,
        Stueckliste,
        Uebersichtsplan,
        Undefined,
        Rolldach,
        Aufstaenderung
    }
}
