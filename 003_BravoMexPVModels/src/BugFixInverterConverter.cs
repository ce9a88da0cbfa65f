/*
 * Reads PV inverter JSON, and for records not flagged as kilowatts it scales the efficiency curve,
 * multiplies power ratings by 1000 and divides the efficiency fractions by 100.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BravoMex.PV.Models
{
    public class BugFixInverterConverter : BugFixProductBaseWithEtaCurveConverter<ProductsPVInverter>
    {   
        public override void ConvertUnits(ProductsPVInverter product)
        {
            // Runs the inherited E-curve division before the inverter-specific fields are scaled.
            base.ConvertUnits(product);
            
            product.DC_PowerRating *= 1000;
            product.AC_PowerRating *= 1000;         
        
            product.MaxAC_Power *= 1000;
            product.MaxDC_Power *= 1000;
            product.MPPT1_MaxPower *= 1000;
            product.MPPT2_MaxPower *= 1000;
            product.MPPT3_MaxPower *= 1000;
            product.ChangeOfEtaDependentOnVoltage /= 100; ;
            // For example, 98 becomes 0.98.
            product.MatchingEtaMPP100 /= 100;
            product.MatchingEtaMPP20 /= 100;
        }
    }
}
