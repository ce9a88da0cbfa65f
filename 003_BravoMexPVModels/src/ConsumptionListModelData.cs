/*
 * Extends a list of doubles with its intended value count and a leap-year flag. The count defaults
 * to 8760, which equals 365 × 24.
 */
using System.Collections.Generic;

namespace BravoMex.PV.Models
{
    public class ConsumptionListModelData : List<double>
    {
        #region Properties
        public int NoOfValues { get; internal set; }

        public bool IsLeapYear { get; set; }
        #endregion

        #region Constructor
        internal ConsumptionListModelData() : this(8760)
        {
        }
        /// <summary>
        /// The base call only reserves capacity, so the list still starts with Count 0. NoOfValues
        /// records the intended size.
        /// </summary>
        internal ConsumptionListModelData(int noOfValues) : base(noOfValues)
        {
            NoOfValues = noOfValues;
        }
        #endregion
    }
}
