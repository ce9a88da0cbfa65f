using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Enthält alle Einnahme und Ausgabekonzepte
    /// </summary>
    public class IncentiveConcepts
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IncentiveConcepts"/> class.
        /// </summary>
        public IncentiveConcepts()
        {
            // A zero-length period gives empty sequences whose first-year and total values are 0.
            FeedIn = new EconomySequence(0);
            Consumption = new EconomySequence(0);
            Generation = new EconomySequence(0);
            DirectSaleOfPower = new EconomySequence(0);
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="IncentiveConcepts"/> class. Die Anzahl der Monate die betrachtet werden.
        /// </summary>
        /// <param name="timeFrameInMonths">Anzahl der Monate die betrachtet werden</param>
        public IncentiveConcepts(int timeFrameInMonths)
        {
            FeedIn = new EconomySequence(timeFrameInMonths);
            Consumption = new EconomySequence(timeFrameInMonths);
            Generation = new EconomySequence(timeFrameInMonths);
            DirectSaleOfPower = new EconomySequence(timeFrameInMonths);
        }

        /// <summary>
        /// Gets or sets the FeedIn.
        /// </summary>
        public EconomySequence FeedIn { get; set; }

        /// <summary>
        /// Gets or sets the Consumption.
        /// </summary>
        public EconomySequence Consumption { get; set; }

        /// <summary>
        /// Gets or sets the Generation.
        /// </summary>
        public EconomySequence Generation { get; set; }

        /// <summary>
        /// Gets or sets the DirectSaleOfPower.
        /// </summary>
        public EconomySequence DirectSaleOfPower { get; set; }
    }
}
