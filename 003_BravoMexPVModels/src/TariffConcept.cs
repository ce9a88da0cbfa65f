/*
 * One component of a tariff. It holds a list of TariffRangeValue items and refers back to its
 * tariff by TariffId and TariffVersion.
 */
namespace BravoMex.PV.Models
{
    using System;
    using System.Collections.Generic;

    public class TariffConcept
    {
        public Guid Id
        {
            get;
            set;
        }

        /// <summary>
        /// Not initialized by this class, so it is null until assigned, unlike
        /// Tariff.TariffConcepts.
        /// </summary>
        public List<TariffRangeValue> TariffRangeValues
        {
            get;
            set;
        }

        public int Concept
        {
            get;
            set;
        }

        public string TariffUnit
        {
            get;
            set;
        }

        public bool IsExpense
        {
            get;
            set;
        }

        /// <summary>
        /// Together with TariffVersion, identifies which tariff and which version this concept
        /// belongs to.
        /// </summary>
        public Guid TariffId
        {
            get;
            set;
        }

        public int TariffVersion
        {
            get;
            set;
        }
    }
}
