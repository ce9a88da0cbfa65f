/*
 * Validates demand tariffs using only the shared tariff rules.
 */
using BravoMex.PV.Models;

namespace BravoMex.PV.Models
{
    public class DemandTariffValidator : TariffValidator<DemandTariff>
    {
        public DemandTariffValidator() : base() { }
    }
}
