namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// The engine's string resources (the names of the lead battery's state variables), read from
    /// Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BravoMex.Simulation.Core.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string BleiBatterie_BatterieTausch => ResourceManager.GetString("BleiBatterie_BatterieTausch", resourceCulture);

        internal static string BleiBatterie_BauartId => ResourceManager.GetString("BleiBatterie_BauartId", resourceCulture);

        internal static string BleiBatterie_C => ResourceManager.GetString("BleiBatterie_C", resourceCulture);

        internal static string BleiBatterie_CEntladeBilanz => ResourceManager.GetString("BleiBatterie_CEntladeBilanz", resourceCulture);

        internal static string BleiBatterie_CEntnommen => ResourceManager.GetString("BleiBatterie_CEntnommen", resourceCulture);

        internal static string BleiBatterie_DOD => ResourceManager.GetString("BleiBatterie_DOD", resourceCulture);

        internal static string BleiBatterie_IsCarAvailable => ResourceManager.GetString("BleiBatterie_IsCarAvailable", resourceCulture);

        internal static string BleiBatterie_MehrAlsMöglich => ResourceManager.GetString("BleiBatterie_MehrAlsMöglich", resourceCulture);

        internal static string BleiBatterie_SOC_C10 => ResourceManager.GetString("BleiBatterie_SOC_C10", resourceCulture);

        internal static string BleiBatterie_SOH => ResourceManager.GetString("BleiBatterie_SOH", resourceCulture);

        internal static string BleiBatterie_t => ResourceManager.GetString("BleiBatterie_t", resourceCulture);

        internal static string BleiBatterie_ZyklenbelastungBeimTausch => ResourceManager.GetString("BleiBatterie_ZyklenbelastungBeimTausch", resourceCulture);
    }
}
