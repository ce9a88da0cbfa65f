/*
 * Three unit system choices; US is zero and so the default value.
 */
namespace QuareTix.PV.Main.Units
{
    public enum UnitEnum
    {
        US,
        USmetric,
        PVexpress
    }
}
