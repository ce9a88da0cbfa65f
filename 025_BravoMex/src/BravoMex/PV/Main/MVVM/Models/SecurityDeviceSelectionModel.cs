/*
 * Carries a security-device template location together with a flag that says whether the dynamic
 * clipping element is already used. Both values are set once in the constructor and exposed
 * through getter-only properties.
 */
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.MVVM.Models
{
    public class SecurityDeviceSelectionModel
    {
        private readonly SecurityDeviceTemplateLocation _location;
        private readonly bool _dynamicClippingElementIsAlreadyUsed;

        public SecurityDeviceSelectionModel(SecurityDeviceTemplateLocation location, bool dynamicClippingElementIsAlreadyUsed)
        {
            _location = location;
            _dynamicClippingElementIsAlreadyUsed = dynamicClippingElementIsAlreadyUsed;
        }

        public SecurityDeviceTemplateLocation Location => _location;
        public bool DynamicClippingElementIsAlreadyUsed => _dynamicClippingElementIsAlreadyUsed;
    }
}
