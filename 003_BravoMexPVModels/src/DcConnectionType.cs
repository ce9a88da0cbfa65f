/*
 * Lists DC connection kinds from None at -1 to TPlug_spd at 3, and tags each with an EnumIdString
 * id; explicit values keep the numbers fixed.
 */
using Newtonsoft.Json;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.Models
{
    public enum DcConnectionType
    {
        [EnumIdString("dcConnection_none")]
        None = -1,
        [EnumIdString("dcConnection_gcb")]
        GCB = 0,
        [EnumIdString("dcConnection_tPlug")]
        TPlug = 1,
        [EnumIdString("dcConnection_gcbSpd")]
        GCB_spd = 2,
        [EnumIdString("dcConnection_tPlugSpd")]
        TPlug_spd = 3,

        // The names the cable calculation uses for the same connections.
        [EnumIdString("dcConnection_none")]
        SimpleConnected = None,
        [EnumIdString("dcConnection_none")]
        Off = None,
        [EnumIdString("dcConnection_gcb")]
        TSteckerParallel = GCB,
        [EnumIdString("dcConnection_tPlug")]
        Cross = TPlug,
        [EnumIdString("dcConnection_gcbSpd")]
        TSteckerCross = GCB_spd,
        [EnumIdString("dcConnection_tPlugSpd")]
        Parallel = TPlug_spd
    }
}
