/*
 * One Range, Key and Value entry inside a tariff concept. It refers back to its TariffConcept by
 * TariffConceptId.
 */
namespace BravoMex.PV.Models
{
    using System;

    public class TariffRangeValue
    {
        public Guid Id
        {
            get;
            set;
        }

        public double Range
        {
            get;
            set;
        }


        public double Key
        {
            get;
            set;
        }

        public double Value
        {
            get;
            set;
        }

        public Guid TariffConceptId
        {
            get;
            set;
        }
    }
}
