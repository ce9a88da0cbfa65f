/*
 * A Tariff subtype that passes DbEntryType.ProductionTariff to the Tariff base constructor.
 */
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models
{
    public class ProductionTariff : Tariff
    {
        public ProductionTariff()
            : base(DbEntryType.ProductionTariff)
        {
        }
    }
}
