/*
 * Reads off-grid battery inverter JSON, applying only the inherited efficiency-curve scaling.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BravoMex.PV.Models
{
    public class BugFixBatteryInverterConverter : BugFixProductBaseWithEtaCurveConverter<ProductsBatteryInverterOffgrid>
    {   
    }
}
