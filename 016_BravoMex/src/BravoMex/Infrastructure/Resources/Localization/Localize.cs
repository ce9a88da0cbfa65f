namespace BravoMex.Infrastructure.Resources.Localization
{
    /// <summary>
    /// Localized names that are used as identifiers rather than shown as text: file names of
    /// generated report images. Each value is its own name.
    /// </summary>
    public static class Localize
    {
        public static class LocalizedStrings
        {
            public static string TH_Name_WiringDiagram => nameof(TH_Name_WiringDiagram);
            public static string TH_Name_SitePlan => nameof(TH_Name_SitePlan);
            public static string TH_Name_EnergyFlow => nameof(TH_Name_EnergyFlow);
        }
    }
}
