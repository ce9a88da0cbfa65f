/*
 * Unit correction shared by products with an efficiency curve. Each of the eight points E0 to E100
 * is divided by 100, so 96.5 becomes 0.965.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BravoMex.PV.Models
{
    public class BugFixProductBaseWithEtaCurveConverter<T> : BugFixProductBaseConverter<T> where T : ProductsBaseWithEtaCurve, new()
    {        
        public override void ConvertUnits(T product)
        {
            product.E0 /= 100;
            product.E5 /= 100;            
            product.E10 /= 100;            
            product.E20 /= 100;            
            product.E30 /= 100;            
            product.E50 /= 100;            
            product.E75 /= 100;            
            product.E100 /= 100; 
        }
    }
}
