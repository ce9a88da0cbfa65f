namespace BravoMex.PV.Models
{
    /// <summary>
    /// A production tariff uses the general tariff rules with no extra rules.
    /// </summary>
    public class ProductionTariffValidator : TariffValidator<ProductionTariff>
    {
        public ProductionTariffValidator() : base() { }
    }
}
