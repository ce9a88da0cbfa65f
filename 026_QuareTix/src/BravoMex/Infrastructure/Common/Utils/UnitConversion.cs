namespace BravoMex.Infrastructure.Common.Utils
{
    /// <summary>
    /// Unit texts of cable dimensions.
    /// </summary>
    public static class UnitConversion
    {
        /// <summary>
        /// Unit of a cable's cross section: square millimetres.
        /// </summary>
        public static string GetFullMillimeterString()
        {
            return "mm²";
        }

        /// <summary>
        /// Unit of a cable's length: metres.
        /// </summary>
        public static string GetFullMeterString()
        {
            return "m";
        }
    }
}
