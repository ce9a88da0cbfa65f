namespace BravoMex.PV.Models
{
    /// <summary>
    /// A net metering tariff is stored like a demand tariff, so it is converted the same way: the
    /// tariff, its Company and each entry of its TariffConcepts array.
    /// </summary>
    public class NetMeteringTariffConverter : DemandTariffConverter
    {
        public NetMeteringTariffConverter(CompanyConverter companyConverter, TariffConceptConverter tariffConceptConverter)
            : base(companyConverter, tariffConceptConverter)
        {
        }
    }
}
