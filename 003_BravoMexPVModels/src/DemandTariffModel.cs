/*
 * Wraps demand-tariff data for JSON storage and derives from it a display name, a localized
 * customer-type text and a threshold. It also sets the customer type from text.
 */
using System;
using FluentValidation;
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class DemandTariffModel
    {
        [JsonProperty]
        public DemandTariffModelData Data;

        public DemandTariffModel()
        {
            Data = new DemandTariffModelData();
        }

        public string FullName
        {
            get
            {
                // Produces the tariff name followed by the utility company name in parentheses.
                return Data.Name + " (" + Data.UtilityCompanyName + ")";
            }
        }

        public string TypeOfCostumerString
        {
            get
            {
                switch (Data.TypeOfCostumer)
                {
                    case OldModels.TypeOfCostumer.Residential:
                        return Infrastructure.Resources.Properties.Resources.RS_Privat;
                    case OldModels.TypeOfCostumer.Commercial:
                        return Infrastructure.Resources.Properties.Resources.RS_Gewerbe;
                }
                // Any customer type other than the two listed gives an empty string.
                return string.Empty;
            }
        }

        public OldModels.BilanzierungsThreshold Threshold
        {
            // A new threshold object is created from the first threshold type and value on every
            // read.
            get { return new OldModels.BilanzierungsThreshold(Data.ThresholdType_1, Data.ThresholdValue_1); }
        }
        public void SetTypeOfCustomerFromString(string typeOfCustomer)
        {
                    
            // Residential is the fallback. Only an exact, case-sensitive match of the Commercial
            // name switches it.
            Data.TypeOfCostumer = OldModels.TypeOfCostumer.Residential;

            if (typeOfCustomer == null)
                return;

            if (typeOfCustomer.Equals(OldModels.TypeOfCostumer.Commercial.ToString()))
                Data.TypeOfCostumer = OldModels.TypeOfCostumer.Commercial;

        }
    }
}
