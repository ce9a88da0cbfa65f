/*
 * Holds depreciation settings whose defaults, 20 years at 5 percent, write off the full value
 * linearly (20 × 0.05 = 1).
 */
using BravoMex.Infrastructure.Common;

namespace BravoMex.PV.Models;

public class DepreciationModelData
{
    internal DepreciationModelData()
    {
        DepreciationType = 0;
        DepreciationDuration = 20.0;
        DepreciationRate = 0.05f; // 5% linear
    }

    public int DepreciationType { get; set; }

    public double DepreciationRate { get; set; }

    public double DepreciationDuration { get; set; }
}
