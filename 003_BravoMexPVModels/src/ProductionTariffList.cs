/*
 * Keeps a list of production tariffs. It offers bulk and per-ID updates of each tariff's
 * start-of-use date and a check for consumption tariffs flagged as an expense.
 */
using System;
using System.Collections.Generic;
using FluentValidation;
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    public class ProductionTariffList
    {
        private List<ProductionTariffModel> m_liProductionTariffModels;

        public ProductionTariffList()
        {
            ProductionTariffModels = new List<ProductionTariffModel>();
        }

        public List<ProductionTariffModel> ProductionTariffModels
        {
            get { return m_liProductionTariffModels; }
            set { m_liProductionTariffModels = value; }
        }
        
        public void UpdateTariffGueltigkeit(bool setTariffGueltigkeitAsInbetriebnahmedatum, DateTime date)
        {
            // When the flag is false, no tariff is touched. When it is true, every tariff in the
            // list gets the same date.
            if (setTariffGueltigkeitAsInbetriebnahmedatum)
            {
                foreach (var tariff in ProductionTariffModels)
                {
                    tariff.Data.InUseFrom = date;
                }
            }
        }

        public void SetInUseFrom(Guid id, DateTime date)
        {
            // Find returns the first tariff with this ID. An unknown ID changes nothing.
            var tariff = ProductionTariffModels.Find(x => x.Data.ID == id);
            if (tariff != null)
            {
                tariff.Data.InUseFrom = date;
            }
        }

        public bool HasIsExpense()
        {
            foreach (var tariff in ProductionTariffModels)
            {
                // Returns at the first consumption tariff flagged as an expense. An empty list
                // gives false.
                if (tariff.Data.ConsumptionTariff.IsExpense)
                    return true;
            }
            return false;
        }
    }
}
