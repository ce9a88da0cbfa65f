/*
 * Location bits for device templates; no member is zero, so the empty set has no name.
 */
using System;

namespace BravoMex.PV.Models
{
    [Flags]
    public enum SecurityDeviceTemplateLocation
    {
        AcCable = 0x1,
        InverterIntegrated = 0x2,
        DcCable = 0x4
    }
}
