/*
 * Six categories with explicit values 0 to 5, so reordering members leaves each value unchanged.
 */
namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    public enum SecurityDeviceCategory
    {
        BeforeConsumer = 0,
        AfterConsumer = 1,
        AfterInverter = 2,
        BeforeInverter = 3,
        Dc = 4,
        String = 5,
    }
}
