/*
 * Bit flags for the system conditions a report item can be tied to, each a single shifted bit from
 * 1 << 0 to 1 << 22, so any combination fits the uint base, and None is zero. Combining with |
 * adds bits; for example, ThreeD | HasCablePlan is 2 + 32768 = 32770.
 */
using System;

namespace BravoMex.PV.Models
{
    [Flags]
    public enum ReportContentItemSystemRestriction : uint
    {
        None = 0,
        TwoD = 1 << 0,
        ThreeD = 1 << 1,
        RoofPlan = 1 << 2,
        PhotoPlan = 1 << 3,
        OffGrid = 1 << 4,
        OnGrid = 1 << 5,
        ElectricVehicle = 1 << 6,
        BackupGenerator = 1 << 7,
        Battery = 1 << 8,
        Enev = 1 << 9,
        Netmetering = 1 << 10,
        BatterySystem = 1 << 11,
        HasThreeDScreenshots = 1 << 12,
        HasDimensioningPlan = 1 << 13,
        HasStringPlan = 1 << 14,
        HasCablePlan = 1 << 15,
        NoPolystring = 1 << 16,
        Consumption = 1 << 17,
        ThermalSystem = 1 << 18,
        HasResultDiagramsOfDiagramEditor = 1 << 19,
        HasFurtherPictures = 1 << 20,
        HasPowerOptimizer = 1 << 21,
        HasOverviewPlan = 1 << 22
    }
}
