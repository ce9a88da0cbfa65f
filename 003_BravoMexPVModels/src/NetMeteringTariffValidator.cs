namespace BravoMex.PV.Models
{
    /// <summary>
    /// A net metering tariff uses the general tariff rules with no extra rules.
    /// </summary>
    public class NetMeteringTariffValidator : TariffValidator<NetMeteringTariff>
    {
        public NetMeteringTariffValidator() : base() { }
    }
}
