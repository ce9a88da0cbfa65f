namespace BravoMex.Common.UnitConversion.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strings of the unit conversion, read from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("BravoMex.Common.UnitConversion.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// No standard unit for quantity {0} in system {1}.
        /// </summary>
        internal static string ErrorNoStandardUnit
        {
            get { return ResourceManager.GetString("ErrorNoStandardUnit", Culture); }
        }
    }
}
