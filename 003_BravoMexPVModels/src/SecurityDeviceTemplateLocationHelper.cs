using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Provides display names for the locations of a <see cref="SecurityDeviceTemplate"/>
    /// </summary>
    public class SecurityDeviceTemplateLocationHelper
    {
        /// <summary>
        /// Returns the translated name for the given <see cref="SecurityDeviceTemplateLocation"/>
        /// </summary>
        /// <returns></returns>
        public string GetName(SecurityDeviceTemplateLocation location)
        {
            // Each location maps to a localized resource string, so names follow the current
            // resource culture.
            switch (location)
            {
                case SecurityDeviceTemplateLocation.AcCable:
                    return Resources.RS_ACKabel;
                case SecurityDeviceTemplateLocation.InverterIntegrated:
                    return Resources.RS_ImWechselrichterIntegriert;
                case SecurityDeviceTemplateLocation.DcCable:
                    return Resources.RS_DC_Leitung;
                default:
                    // Any value outside the three known locations, such as an undefined enum value
                    // cast from an int, throws instead of returning an empty name.
                    throw new System.ArgumentOutOfRangeException();
            }
        }
    }
}
