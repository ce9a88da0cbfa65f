/*
 * A Tariff subtype that passes DbEntryType.DemandTariff to the Tariff base constructor.
 */
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models
{
    public class DemandTariff : Tariff
    {
        public DemandTariff()
            : base(DbEntryType.DemandTariff)
        {
        }
    }
}
