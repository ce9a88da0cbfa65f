/*
 * Six thermal system kinds numbered zero to five: the three Heizstab variants come first, then the
 * three Waermepumpe variants in the same order.
 */
using Newtonsoft.Json;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.Models
{
    public enum ThermalSystemType
    {
        HeizstabNurWarmwasser,
        HeizstabNurHeizung,
        HeizstabWarmwasserHeizung,
        WaermepumpeNurWarmwasser,
        WaermepumpeNurHeizung,
        WaermepumpeWarmwasserHeizung,
    }
}
