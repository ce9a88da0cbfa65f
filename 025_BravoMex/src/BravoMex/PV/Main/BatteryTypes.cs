/*
 * Six internal battery setups: none, three on-grid kinds and two off-grid kinds.
 */
namespace BravoMex.PV.Main
{
    internal enum BatteryTypes
    {
        NoBattery,
        OnGrid,
        OnGridElektroAuto,
        OnGridBatteryAndElektroAuto,
        OffGrid,
        OffGridBackup
    }
}
