/*
 * Pairs a security-device template location with the name of its corresponding cable. Both are set
 * once in the constructor and exposed read-only. No check is made on the cable name, so it may be
 * null or empty.
 */
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.MVVM.Models
{
    public class SecurityDeviceTemplateModel
    {
        private readonly SecurityDeviceTemplateLocation _securityDeviceTemplateLocation;
        private readonly string _correspondingCableName;

        public SecurityDeviceTemplateModel(SecurityDeviceTemplateLocation securityDeviceTemplateLocation, string correspondingCableName)
        {
            _securityDeviceTemplateLocation = securityDeviceTemplateLocation;
            _correspondingCableName = correspondingCableName;
        }

        public SecurityDeviceTemplateLocation SecurityDeviceTemplateLocation => _securityDeviceTemplateLocation;

        public string CorrespondingCableName => _correspondingCableName;

    }
}
