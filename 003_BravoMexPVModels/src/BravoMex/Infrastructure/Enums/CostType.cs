namespace BravoMex.Infrastructure.Enums
{
    /// <summary>
    /// How a payment sequence's amount (PaymentSequenceModelData.Spezifisch) is given.
    /// </summary>
    public static class CostType
    {
        /// <summary>An absolute amount.</summary>
        public const double Absolute = 0;

        /// <summary>An amount per kWp.</summary>
        public const double Specific = 1;

        /// <summary>A percentage of the investment per year.</summary>
        public const double Percentage = 2;
    }
}
