/*
 * For power optimizer records not flagged as kilowatts, scales the curve through the base and
 * divides mismatch and Voc reduction by 100.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BravoMex.PV.Models
{
    public class BugFixPowerOptimizerConverter : BugFixProductBaseWithEtaCurveConverter<ProductsPowerOptimizer>
    {
        public override void ConvertUnits(ProductsPowerOptimizer product)
        {
            base.ConvertUnits(product);

            product.MaxMismatch /= 100;
            product.VocReduction /= 100;
        }
    }
}
