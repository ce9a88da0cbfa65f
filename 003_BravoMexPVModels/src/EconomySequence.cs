using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Schema;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Entity, welches eine einfache monatliche Sequenz beinhaltet
    /// </summary>
    public class EconomySequence
    {        
        /// <summary>
        /// Initializes a new instance of the <see cref="EconomySequence"/> class.
        /// </summary>
        public EconomySequence()
        {
            Monthly = new double[0];
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EconomySequence"/> class. Legt außerdem fest, wieviele
        /// Monate dargestellt werden sollen
        /// </summary>
        /// <param name="timeFrameInMonths">Zeitraum der betrachtet wird in Monaten</param>
        public EconomySequence(int timeFrameInMonths)
        {
            Monthly = new double[timeFrameInMonths];
        }

        /// <summary>
        /// Gets or sets an array where every month contains information situationally specific information
        /// </summary>     
        public double[] Monthly { get; set; }

        /// <summary>
        /// Gets the first year's accumulated value.
        /// </summary>
        public double FirstYear
        {
            get
            {
                double res = 0;

                // With fewer than 12 months there is no full first year, so the result is 0.
                if (Monthly != null && Monthly.Length > 11)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        res += Monthly[i];
                    }
                }
                return res;
            }
        }

        /// <summary>
        /// Sums 12 consecutive months, starting at the first non-zero month; leading zero months
        /// are skipped.
        /// </summary>
        public double FirstYearWithPayout
        {
            get
            {
                double res = 0;
                int validMonth = 0;
                bool paymentExist = false;
                // Needs at least 12 entries; if payouts start late and fewer than 12 months
                // remain, the sum covers only those.
                if (Monthly != null && Monthly.Length > 11)
                {
                    for (int i = 0; i < Monthly.Length; i++)
                    {
                        // Once the first payment is seen, later zero months still count toward the
                        // 12.
                        if (validMonth >= 12)
                        {
                            break;
                        }
                        if (Monthly[i] != 0 || paymentExist)
                        {
                            paymentExist = true;
                            validMonth++;
                            res += Monthly[i];
                        }
                    }
                }
                return res;
            }
        }
        /// <summary>
        /// Sums every month of the whole period, with 0 for a null array.
        /// </summary>
        public double Total
        {
            get
            {
                double res = 0;
                if (Monthly != null)
                {
                    for (int i = 0; i < Monthly.Length; i++)
                    {
                            res += Monthly[i];
                    }
                }
                return res;
            }
        }
    }
}
