/*
 * Extension methods that fill a PV inverter record and read it back. They group MPP trackers into
 * up to three groups of identical limits, set and derive points of the efficiency curve, and map a
 * parsed OND file onto the inverter. The mapping turns the cubic efficiency profiles into the E0
 * to E100 points by linear interpolation. It also derives how efficiency changes with input
 * voltage. The MPP and efficiency setters change the inverter in place, so the order in which
 * trackers are added decides which group each one lands in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.Infrastructure.Shared;
using BravoMex.Simulation.Core;

namespace BravoMex.PV.Models;

public static class ProductsPVInverterExtensions
{
    /// <summary>
    /// Total tracker count is the sum of the three group counts, so it matches the number of
    /// entries GetListOfMppTrackers returns.
    /// </summary>
    public static int GetNrOfMPPTrackers(this ProductsPVInverter inverter)
    {
        return inverter.MPPT1_NrOf + inverter.MPPT2_NrOf + inverter.MPPT3_NrOf;
    }

    /// <returns>true if values were different from current values, thus the inverter has different MPP trackers</returns>
    public static bool SetMppTrackerValues(this ProductsPVInverter pvInverter, double maxCurrent, double maxPower, double uMppMax, double uMppMin)
    {
        // Becomes false only when a tracker matches group 1 while group 2 already exists, or
        // matches group 2 while group 3 exists. For example, adding A, A, B gives group 1 = 2 and
        // group 2 = 1; adding A again raises group 1 to 3 and returns false.
        var isIdenticalWithTwoMpp = true; //is default value if there are only 2 MPP trackers (or less, so leave it as is)

        // Groups fill in order, so an empty group 1 always takes the first tracker. Only one
        // current is given, so the short-circuit limit is set to the same value.
        if (pvInverter.MPPT1_NrOf == 0) //first MPP Tracker
        {
            pvInverter.MPPT1_NrOf = 1;
            pvInverter.MPPT1_MaxCurrent = maxCurrent;
            pvInverter.MPPT1_MaxShortCircuitCurrent = maxCurrent;
            pvInverter.MPPT1_MaxPower = maxPower;
            pvInverter.MPPT1_U_MPP_Min = uMppMin;
            pvInverter.MPPT1_U_MPP_Max = uMppMax;
            return isIdenticalWithTwoMpp;
        }
        // Values count as equal when every field differs by less than 0.001 in absolute terms, so
        // a tracker within that tolerance joins an existing group instead of opening a new one.
        if (System.Math.Abs(maxCurrent - pvInverter.MPPT1_MaxCurrent) < 0.001 &&
            System.Math.Abs(maxPower - pvInverter.MPPT1_MaxPower) < 0.001 &&
            System.Math.Abs(uMppMin - pvInverter.MPPT1_U_MPP_Min) < 0.001 &&
            System.Math.Abs(uMppMax - pvInverter.MPPT1_U_MPP_Max) < 0.001)
        {
            //has currently set values, add 1
            if (pvInverter.MPPT2_NrOf > 0) isIdenticalWithTwoMpp = false;

            pvInverter.MPPT1_NrOf++;
        }
        else if (pvInverter.MPPT2_NrOf == 0) //second MPP Tracker
        {
            pvInverter.MPPT2_NrOf = 1;
            pvInverter.MPPT2_MaxCurrent = maxCurrent;
            pvInverter.MPPT2_MaxShortCircuitCurrent = maxCurrent;
            pvInverter.MPPT2_MaxPower = maxPower;
            pvInverter.MPPT2_U_MPP_Min = uMppMin;
            pvInverter.MPPT2_U_MPP_Max = uMppMax;
            return isIdenticalWithTwoMpp;
        }
        else if (System.Math.Abs(maxCurrent - pvInverter.MPPT2_MaxCurrent) < 0.001 &&
                 System.Math.Abs(maxPower - pvInverter.MPPT2_MaxPower) < 0.001 &&
                 System.Math.Abs(uMppMin - pvInverter.MPPT2_U_MPP_Min) < 0.001 &&
                 System.Math.Abs(uMppMax - pvInverter.MPPT2_U_MPP_Max) < 0.001)
        {
            //has currently set values, add 1
            if (pvInverter.MPPT3_NrOf > 0) isIdenticalWithTwoMpp = false;

            pvInverter.MPPT2_NrOf++;
        }
        else if (pvInverter.MPPT3_NrOf == 0) //third MPP Tracker
        {
            pvInverter.MPPT3_NrOf = 1;
            pvInverter.MPPT3_MaxCurrent = maxCurrent;
            pvInverter.MPPT3_MaxShortCircuitCurrent = maxCurrent;
            pvInverter.MPPT3_MaxPower = maxPower;
            pvInverter.MPPT3_U_MPP_Min = uMppMin;
            pvInverter.MPPT3_U_MPP_Max = uMppMax;
            return isIdenticalWithTwoMpp;
        }
        else if (System.Math.Abs(maxCurrent - pvInverter.MPPT3_MaxCurrent) < 0.001 &&
                 System.Math.Abs(maxPower - pvInverter.MPPT3_MaxPower) < 0.001 &&
                 System.Math.Abs(uMppMin - pvInverter.MPPT3_U_MPP_Min) < 0.001 &&
                 System.Math.Abs(uMppMax - pvInverter.MPPT3_U_MPP_Max) < 0.001)
        {
            //has currently set values, add 1
            pvInverter.MPPT3_NrOf++;
        }
        else
        {
            // A fourth distinct set of limits has no group to go into, so the call fails instead
            // of dropping the tracker.
            throw new IndexOutOfRangeException("Error in ");
        }

        return isIdenticalWithTwoMpp;
    }

    /// <summary>
    /// set ProductsPVInverter.E5 or .E10... dependent on given value
    /// </summary>
    /// <param name="efficiencyPointEtaX">x value</param>
    /// <param name="efficiencyPointEtaY">y value, null keeps the current value</param>
    public static void SetInverterEfficiencyPoint(this ProductsPVInverter pvInverter, double? efficiencyPointEtaX, double? efficiencyPointEtaY)
    {
        // A missing x value leaves every point unchanged.
        if (!efficiencyPointEtaX.HasValue) return;

        // Only x values of exactly 5, 10, 20, 30, 50, 75 or 100 match a case. Any other value,
        // including 0, changes nothing.
        switch (efficiencyPointEtaX)
        {
            case 5:
                {
                    pvInverter.E5 = efficiencyPointEtaY ?? pvInverter.E5;
                    break;
                }
            case 10:
                {
                    pvInverter.E10 = efficiencyPointEtaY ?? pvInverter.E10;
                    break;
                }
            case 20:
                {
                    pvInverter.E20 = efficiencyPointEtaY ?? pvInverter.E20;
                    break;
                }
            case 30:
                {
                    pvInverter.E30 = efficiencyPointEtaY ?? pvInverter.E30;
                    break;
                }
            case 50:
                {
                    pvInverter.E50 = efficiencyPointEtaY ?? pvInverter.E50;
                    break;
                }
            case 75:
                {
                    pvInverter.E75 = efficiencyPointEtaY ?? pvInverter.E75;
                    break;
                }
            case 100:
                {
                    pvInverter.E100 = efficiencyPointEtaY ?? pvInverter.E100;
                    break;
                }
        }
    }

    /// <summary>
    /// if 75=0 then set it in between 50 and 100
    /// </summary>
    public static void CalculateInverterEfficiencyPoint75IfZero(this ProductsPVInverter pvInverter)
    {
        // Uses exact comparison with 0. For example, E50 = 0.96 and E100 = 0.94 give E75 = 0.95. A
        // nonzero E75 is kept.
        if (pvInverter.E75 == 0)
        {
            pvInverter.E75 = (pvInverter.E50 + pvInverter.E100) / 2;
        }
    }

    /// <summary>
    /// Builds one entry per tracker: group 1 first, then group 2, then group 3. Each entry copies
    /// its group's limits. If all counts are 0, the list is empty.
    /// </summary>
    public static List<MppWrapper> GetListOfMppTrackers(this ProductsPVInverter pvInverter)
    {
        var mppTrackers = new List<MppWrapper>();
        for (var i = 0; i < pvInverter.MPPT1_NrOf; i++)
        {
            mppTrackers.Add(new MppWrapper()
            {
                MaxCurrent = pvInverter.MPPT1_MaxCurrent,
                MaxShortCircuitCurrent = pvInverter.MPPT1_MaxShortCircuitCurrent,
                MaxPower = pvInverter.MPPT1_MaxPower,
                UmppMax = pvInverter.MPPT1_U_MPP_Max,
                UmppMin = pvInverter.MPPT1_U_MPP_Min
            });
        }

        for (var i = 0; i < pvInverter.MPPT2_NrOf; i++)
        {
            mppTrackers.Add(new MppWrapper()
            {
                MaxCurrent = pvInverter.MPPT2_MaxCurrent,
                MaxShortCircuitCurrent = pvInverter.MPPT2_MaxShortCircuitCurrent,
                MaxPower = pvInverter.MPPT2_MaxPower,
                UmppMax = pvInverter.MPPT2_U_MPP_Max,
                UmppMin = pvInverter.MPPT2_U_MPP_Min
            });
        }

        for (var i = 0; i < pvInverter.MPPT3_NrOf; i++)
        {
            mppTrackers.Add(new MppWrapper()
            {
                MaxCurrent = pvInverter.MPPT3_MaxCurrent,
                MaxShortCircuitCurrent = pvInverter.MPPT3_MaxShortCircuitCurrent,
                MaxPower = pvInverter.MPPT3_MaxPower,
                UmppMax = pvInverter.MPPT3_U_MPP_Max,
                UmppMin = pvInverter.MPPT3_U_MPP_Min
            });
        }

        return mppTrackers;
    }

    /// <summary>
    /// Every call assigns a new Id and Version 1, so the result is a new record, not an update.
    /// PublishedAt uses local time.
    /// </summary>
    public static void MapOndFileToPvInverter(this ProductsPVInverter pvInverter, OndFile ondFile)
    {
        pvInverter.Id = Guid.NewGuid();
        pvInverter.Version = 1;
        pvInverter.PublishedAt = DateTime.Now;
        pvInverter.Description = ondFile.Comment;
        pvInverter.Name = ondFile.Model;

        pvInverter.CompanyId = Guid.Parse("9366FECC-3DAF-49B8-C1CE-08D51757B1E5");
        pvInverter.DbEntryType = Enums.DbEntryType.Inverter;
        pvInverter.ProductType = Enums.ProductType.Inverter;
        // Power values from the file are scaled by 1000, while voltages and currents are copied
        // unchanged.
        pvInverter.DC_PowerRating = ondFile.PNomDC * 1000;
        pvInverter.MaxDC_Power = ondFile.PMaxDC * 1000;
        pvInverter.NominalVoltageDC = ondFile.VmppNom;
        pvInverter.MaxInputVoltageDC = ondFile.VAbsMax;
        pvInverter.MaxCurrentDC = ondFile.INomDC;
        pvInverter.MaxShortCircuitCurrentDC = ondFile.IMaxDC;
        pvInverter.DC_InputCount = ondFile.NbInputs;
        pvInverter.AC_PowerRating = ondFile.PNomConv * 1000;
        pvInverter.MaxAC_Power = ondFile.PMaxOUT * 1000;
        pvInverter.VoltageAC = ondFile.VOutConv;
        pvInverter.NumberOfPhases = 3; //we don't know from OndFile the number of phases, its always default 3
        // Any Transfo value other than exactly "NoTransfo" is treated as having a transformer.
        pvInverter.WithTransformer = ondFile.Transfo != "NoTransfo";
        pvInverter.FeedInFrom = ondFile.PSeuil;
        pvInverter.NightConsumption = ondFile.Night_Loss;
        pvInverter.MatchingEtaMPP100 = 0.999;
        pvInverter.MatchingEtaMPP20 = 0.999;
        // All trackers from the file go into group 1 with the same limits. Groups 2 and 3 are not
        // set here.
        pvInverter.MPPT1_NrOf = ondFile.NbMPPT;
        pvInverter.MPPT1_MaxCurrent = ondFile.INomDC;
        pvInverter.MPPT1_MaxShortCircuitCurrent = ondFile.IMaxDC;
        pvInverter.MPPT1_MaxPower = ondFile.PMaxDC * 1000;
        pvInverter.MPPT1_U_MPP_Min = ondFile.VMppMin;
        pvInverter.MPPT1_U_MPP_Max = ondFile.VMPPMax;

        // DATE=20180920: The next logic concerns TranslatedEfficiency points. It is identified whether (compared to nominal input voltage) there are inverter specific efficiency curves available or not
        // Based on VMPPMax and VMPPMIN values of the inverter TranslatedEfficiency points are calculated
        // For ond file format
        var efficiencyPointsAvailable = false;
        // Set when the last point of profile 0 has an input above 1.3 times nominal DC power. For
        // example, PNomDC = 5 gives 5000, and a last input of 7000 gives a ratio of 1.4.
        var isOnlyOneValue = false;
        // Set when any point of profile 0 reaches 5% of nominal DC power. PNomDC = 5 gives a
        // threshold of 250.
        var isFirstEntryZero = false;

        if (ondFile.VNomEff != null)
        {
            // Efficiency points count as available only when the voltage list and the profile list
            // differ in length.
            if (ondFile.VNomEff.Count != ondFile.TCubicProfiles.Count)
            {
                efficiencyPointsAvailable = true;
            }
        }

        if (efficiencyPointsAvailable && ondFile.TCubicProfiles != null)
        {
            if (ondFile.TCubicProfiles[0].Last().Item1 / (ondFile.PNomDC * 1000) > 1.3)
            {
                isOnlyOneValue = true;
            }

            foreach (var eff in ondFile.TCubicProfiles[0])
            {
                if (eff.Item1 >= ondFile.PNomDC * 1000 * 0.05)
                {
                    isFirstEntryZero = true;
                    break;
                }
            }
        }

        // Selects which cubic profile gives the main E points. It stays 0 when no voltage matches.
        var index = 0;

        if (ondFile.VNomEff != null)
        {
            if (isOnlyOneValue)
            {
                // When the flag is set, profile 1 is used instead of profile 0, and the voltage
                // slope below also starts at profile 1.
                index = 1;
            }
            else
            {
                // Looks for the exact double that equals VmppNom, and the first match wins.
                for (var i = 0; i < ondFile.VNomEff.Count; i++)
                {
                    if (ondFile.VNomEff[i] == ondFile.VmppNom)
                    {
                        index = i;
                        break;
                    }
                }
            }
        }

        if (ondFile.TCubicProfiles != null) //only cubic profiles can be used: "CalcCoeff" and cube root is not required anymore.
        {
            // First we have to calculate cubic profiles to get the right values for each point
            var translatedCurveList = new List<Tuple<double, double>>();
            var factor = 0d;
            var vin = 0d;
            // Inputs are divided by nominal AC output power, not DC power, so an x value of 1
            // means DC input equal to nominal AC power.
            var pout = ondFile.PNomConv * 1000;

            var tmpResultList = new List<List<double>>();
            var interpolationStepList = new List<double>();

            foreach (var eff in ondFile.TCubicProfiles[index])
            {
                // Points with zero input are skipped to avoid dividing by zero.
                if (eff.Item1 == 0) continue;
                // Each point becomes (input relative to nominal output, output/input ratio). For
                // example, input 5000, output 4800 and pout 5000 give (1.0, 0.96).
                factor = eff.Item2 / eff.Item1;
                vin = eff.Item1 / pout;

                translatedCurveList.Add(new Tuple<double, double>(vin, factor));
            }

            {
                // Efficiency at each load fraction is read off this interpolation and rounded to
                // four decimals. E0 is fixed at 0.
                var interPol = new LinearInterpolation(translatedCurveList.Select(x => x.Item1).ToArray(),
                    translatedCurveList.Select(x => x.Item2).ToArray());

                pvInverter.E100 = Math.Round(interPol.GetLinearY(1), 4);
                pvInverter.E75 = Math.Round(interPol.GetLinearY(.75), 4);
                pvInverter.E50 = Math.Round(interPol.GetLinearY(.50), 4);
                pvInverter.E30 = Math.Round(interPol.GetLinearY(.30), 4);
                pvInverter.E20 = Math.Round(interPol.GetLinearY(.20), 4);
                pvInverter.E10 = Math.Round(interPol.GetLinearY(.10), 4);
                pvInverter.E0 = 0;

                // E5 is taken from profile 0 only when the file has its own voltage curves,
                // profile 0 reaches at least 5% load, and the one-value case does not apply.
                if (efficiencyPointsAvailable && isFirstEntryZero && !isOnlyOneValue)
                {
                    translatedCurveList.Clear();

                    foreach (var eff in ondFile.TCubicProfiles[0])
                    {
                        if (eff.Item1 == 0) continue;
                        factor = eff.Item2 / eff.Item1;
                        vin = eff.Item1 / pout;

                        translatedCurveList.Add(new Tuple<double, double>(vin, factor));
                    }

                    var interPol2 = new LinearInterpolation(translatedCurveList.Select(x => x.Item1).ToArray(),
                        translatedCurveList.Select(x => x.Item2).ToArray());

                    pvInverter.E5 = Math.Round(interPol2.GetLinearY(0.05), 4);
                }
                else // if there are no real inverter curves calculate E5 with 0,9 multiplier: https://conext.schneider-electric.com/MimodiWebApi/pdf/InverterPerformanceMeasurements/?inverterId=193
                {
                    // Without such a curve, E5 is estimated as 0.9 times E10. For example, E10 =
                    // 0.92 gives E5 = 0.828.
                    pvInverter.E5 = Math.Round(0.9 * pvInverter.E10, 4);
                }

                // Also calculate variation of EtaMPP in function of voltage (only if voltage values are given)
                if (ondFile.VNomEff != null)
                {
                    // Each step is the voltage gap between neighbouring curves divided by 100. For
                    // example, 300 V and 400 V give a step of 1.
                    var stepList = new List<double>();

                    for (var i = 0; i < ondFile.VNomEff.Count - 1; i++)
                    {
                        stepList.Add(Math.Abs((ondFile.VNomEff[i + 1] - ondFile.VNomEff[i]) / 100));
                    }

                    var startIndex = 0;

                    if (isOnlyOneValue)
                    {
                        startIndex = 1;
                    }

                    // Each entry holds one curve's output/input ratios for its nonzero inputs.
                    // Entries are paired with stepList by position.
                    for (var i = startIndex; i < ondFile.TCubicProfiles.Count; i++)
                    {
                        var tmpList = new List<double>();

                        foreach (var efficiency in ondFile.TCubicProfiles[i])
                        {
                            if (efficiency.Item1 == 0) continue;
                            tmpList.Add(efficiency.Item2 / efficiency.Item1);
                        }

                        tmpResultList.Add(tmpList);
                    }

                    // The slope uses the change in mean efficiency between neighbouring curves per
                    // voltage step; the mean of these slopes is stored. Curve pairs without a
                    // voltage step are skipped.
                    for (var i = 0; i < tmpResultList.Count - 1 && i < stepList.Count; i++)
                    {
                        interpolationStepList.Add(Math.Abs(
                            (tmpResultList[i + 1].Average() - tmpResultList[i].Average()) / stepList[i]));
                    }

                    // When there are no slopes, ChangeOfEtaDependentOnVoltage keeps its earlier
                    // value.
                    if (interpolationStepList.Count > 0)
                        pvInverter.ChangeOfEtaDependentOnVoltage = Math.Round(interpolationStepList.Average(), 4);
                }
            }
        }
    }
}
