/*
 * Seven device categories: positions around feed meter and inverter, plus Dc and String.
 */
namespace BravoMex.PV.GUI.Presenters
{
    public enum SecurityDeviceCategory
    {
        AfterFeedMeterIn,
        BeforeFeedMeterInOut,
        AfterFeedMeterInOut,
        AfterInverter,
        BeforeInverter,
        Dc,
        String
    }
}
