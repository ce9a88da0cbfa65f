/*
 * For PV module records not flagged as kilowatts, divides IAM, U0 increase, output power
 * coefficient and bifaciality factor by 100.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BravoMex.PV.Models
{
    public class BugFixPvModuleConverter : BugFixProductBaseConverter<ProductsPVModule>
    {
        public override void ConvertUnits(ProductsPVModule product)
        {
            product.IAM /= 100;
            product.IncreaseU0 /= 100;
            product.OutputpowerCoefficient /= 100;
            product.BifacialityFactor /= 100;
        }
    }
}
