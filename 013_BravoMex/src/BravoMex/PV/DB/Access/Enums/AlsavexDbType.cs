/*
 * Names three database kinds, each pinned to a fixed integer from 0 to 2.
 */
namespace BravoMex.PV.DB.Access.Enums
{
    public enum AlsavexDbType
    {
        Manufacturer = 0,

        PvsolOnline = 1,

        PvsolOffline = 2,
    }
}
