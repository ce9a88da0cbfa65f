/*
 * Groups a production tariff concept with its range values and units. RangeValues starts as an
 * empty list, so callers can add items without a null check.
 */
using System;
using System.Collections.Generic;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Models
{
    public class TariffVm
    {
        public TariffVm()
        {
            this.RangeValues = new List<ProductionTariffRangeValues>();
        }
        public Guid ProductionTariffConceptId { get; set; }
        public List<ProductionTariffRangeValues> RangeValues { get; set; }
        public ProductionTariffConcept TariffConcept { get; set; }
        public string TariffUnit { get; set; }
        public string ZoningUnit { get; set; }
        public bool IsExpense { get; set; }
    }
}
