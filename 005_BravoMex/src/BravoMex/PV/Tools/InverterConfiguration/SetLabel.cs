/*
 * Delegate taking an inverter count and maximum plus a value and its maximum, returning a flag.
 */
namespace BravoMex.PV.Tools.InverterConfiguration
{
    public delegate bool SetLabel(int wrAnzahl, int wrMax, int value, int max);
}
