/*
 * A Tariff subtype that passes DbEntryType.NetMeteringTariff to the Tariff base constructor.
 */
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models
{
    public class NetMeteringTariff : Tariff
    {
        public NetMeteringTariff()
            : base(DbEntryType.NetMeteringTariff)
        {
        }
    }
}
