namespace BravoMex.PV.Models.OldModels
{
    /// <summary>
    /// Threshold types of a demand tariff as the tariff stores them (the names of ThreshholdType).
    /// </summary>
    public static class VorhalteMessung
    {
        public const string None = nameof(ThreshholdType.none);
    }
}
