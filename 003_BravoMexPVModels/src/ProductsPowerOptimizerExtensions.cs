using System.Collections.Generic;
using System.Linq;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Models;

/// <summary>
/// Extensions for ProductsPowerOptimizer that map efficiency points and pick the output current and
/// voltage limits used in sizing.
/// </summary>
public static class ProductsPowerOptimizerExtensions
{
    /// <summary>
    /// get from the old efficiency points (InvEfficiencyPoint) individual fields and set corresponding values
    /// </summary>
    public static void SetEfficiencyPoints(this ProductsPowerOptimizer powerOptimizer, ICollection<InvEfficiencyPoint> invEfficiencyPoints, double e0DefaultValue)
    {
        if (invEfficiencyPoints == null) return;

        // E0 is always set from the caller's default; the input points are never searched for 0.
        powerOptimizer.E0 = e0DefaultValue;

        // FirstOrDefault means a duplicate EtaX keeps the first entry only. A missing point or a
        // null EtaY leaves the existing E value untouched.
        var item = invEfficiencyPoints.FirstOrDefault(x => x.EtaX == 5);
        if (item != null)
        {
            if (item.EtaY.HasValue)
            {
                powerOptimizer.E5 = item.EtaY.Value;
            }
        }

        item = invEfficiencyPoints.FirstOrDefault(x => x.EtaX == 10);
        if (item != null)
        {
            if (item.EtaY.HasValue)
            {
                powerOptimizer.E10 = item.EtaY.Value;
            }
        }

        item = invEfficiencyPoints.FirstOrDefault(x => x.EtaX == 20);
        if (item != null)
        {
            if (item.EtaY.HasValue)
            {
                powerOptimizer.E20 = item.EtaY.Value;
            }
        }

        item = invEfficiencyPoints.FirstOrDefault(x => x.EtaX == 30);
        if (item != null)
        {
            if (item.EtaY.HasValue)
            {
                powerOptimizer.E30 = item.EtaY.Value;
            }
        }

        item = invEfficiencyPoints.FirstOrDefault(x => x.EtaX == 50);
        if (item != null)
        {
            if (item.EtaY.HasValue)
            {
                powerOptimizer.E50 = item.EtaY.Value;
            }
        }

        item = invEfficiencyPoints.FirstOrDefault(x => x.EtaX == 100);
        if (item != null)
        {
            if (item.EtaY.HasValue)
            {
                powerOptimizer.E100 = item.EtaY.Value;

            }
        }

        // E75 is never read from the points; it is always the midpoint of E50 and E100, for
        // example (96 + 98) / 2 = 97.
        powerOptimizer.E75 = (powerOptimizer.E50 + powerOptimizer.E100) / 2;
    }

    /// <summary>
    /// efficiency points E0-E100 to an array of doubles (because loop through values in weather-based calculations: inverter, powerOptimizer...)
    /// </summary>
    public static ICollection<double> GetEfficiencyPoints(this ProductsPowerOptimizer powerOptimizer)
    {
        // The order E0, E5, E10, E20, E30, E50, E75, E100 is what callers loop over, so a reorder
        // shifts every load level.
        return new List<double>
        {
            powerOptimizer.E0, powerOptimizer.E5,
            powerOptimizer.E10, powerOptimizer.E20, powerOptimizer.E30,
            powerOptimizer.E50, powerOptimizer.E75,
            powerOptimizer.E100
        };
    }

    /// <summary>
    /// ZalbeRa has values in A and in optimizer and with third party inverter
    /// OUTPUT (A):  I_MPPT (A): 13,5 (InverterInformation.MaximumOutputCurrent)
    /// OUTPUT (A):  9.7(defined in Product.MaximumOutputCurrent)  
    /// Currently maximum of is being taken
    /// </summary>
    public static double GetMaxOutputCurrent(this ProductsPowerOptimizer po, bool wrIsZalbeRa, double iOut)
    {
        // A non-positive product value means unset, so iOut is used alone; otherwise the larger of
        // the two wins, e.g. 13.5 against 9.7 gives 13.5.
        var maxOutputCurrent = po.MaxOutputCurrent > 0 ? System.Math.Max(po.MaxOutputCurrent, iOut) : iOut;

        // A ZalbeRa optimizer on a non-ZalbeRa inverter ignores the value above and returns
        // the fixed third-party current.
        if (!wrIsZalbeRa && po.ZalbeRaIndOP && po.CompanyId == DefaultGuids.CompanyZalbeRa) //"Should be 9,7A if all ZalbeRa Inverters (Affects also old Power Optimizer values)"
        {
            return po.ZalbeRaMaxOutputCurrentAtThirdPartyInverter; //no matter what data sheet says: ZalbeRa optimizer will operate on 9,7A with third party inverters
        }


        return maxOutputCurrent;
    }

    /// <summary>
    /// ZalbeRa has values in A and in optimizer and with third party inverter
    /// OUTPUT (V):  I_MPPT (A): 115 (InverterInformation.MaximumOutputVoltage and VOC thespot, Maximum output voltage on data sheet)
    /// OUTPUT (V):  60 (defined in power optimizer OUTPUT DURING OPERATION)
    /// </summary>
    public static double GetMaxOutputVoltage(this ProductsPowerOptimizer po, bool wrIsZalbeRa, double vOut)
    {
        // The VocReduction fraction is applied first, so the cap below compares the reduced
        // voltage; e.g. 60 V with 0.1 gives 54 V.
        vOut *= (1 - po.VocReduction);

        var maxOutputVoltage = po.MaxOutputVoltage > 0 ? System.Math.Min(vOut, po.MaxOutputVoltage) : vOut;

        // With a ZalbeRa inverter the product's MaxOutputVoltage is returned as is, even when it
        // is 0 and the reduced vOut was smaller.
        if (wrIsZalbeRa) return po.MaxOutputVoltage;

        return maxOutputVoltage;
    }

    /// <summary>
    /// ZalbeRa Power Optimizer: Continues to operate after a reset (like, for example, after a ground fault) even in a system of only Power Optimizers without connection to an inverter
    /// </summary>
    public static bool IsZalbeRa(this ProductsPowerOptimizer po)
    {
        return po.CompanyId.Equals(DefaultGuids.CompanyZalbeRa);
    }
}
