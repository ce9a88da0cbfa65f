/*
 * Reads on-grid battery system JSON, and for records not flagged as kilowatts it scales the curve,
 * power and state-of-charge values.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BravoMex.PV.Models
{
    public class BugFixBatterySystemConverter : BugFixProductBaseWithEtaCurveConverter<ProductsBatterySystemOngrid>
    {
        public override void ConvertUnits(ProductsBatterySystemOngrid product)
        {
            // Divides the E-curve points by 100 first; without this call they stay unscaled.
            base.ConvertUnits(product);

            product.NominalPower *= 1000;
            product.MaxCharge *= 1000;
            product.MaxDischarge *= 1000;
            // For example, SocMin 20 becomes 0.2.
            product.SocBoostStart /= 100;
            product.SocBoostEnd /= 100;
            product.SocEqualEnd /= 100;
            product.SocFloatStart /= 100;
            product.SocFullEnd /= 100;
            product.SocMin /= 100;
        }
    }
}
