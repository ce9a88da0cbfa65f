/*
 * Derives the operating points of a PV module from its data-sheet values at 1000 irradiance (STC)
 * and at a second, lower-irradiance reference point (TL), then builds an I-U curve from them.
 * CalcutateStandardParameters derives the TL point from the STC values and per-cell-type constants
 * and stores it in the static ModelParameter fields, so those fields hold the result of the most
 * recent call. The Get* helpers fit lines, a fill-factor curve, a logarithmic open-circuit voltage
 * and temperature corrections across irradiance, while CheckAmAnfang and CheckKennlinieZumSchluss
 * zero a module's U0, I0, Umpp and Impp when the inputs or results fail their tests. Invers,
 * GetRho and the kv/mv/bv and kn/mn/bn helpers supply the coefficients of the two exponential
 * branches that GetIvonU evaluates.
 */
using System;

namespace BravoMex.Simulation.ElectricalSystems
{
    public class PVSolModel
    {

        /// <summary>
        /// Static storage for the TL reference point; every call to CalcutateStandardParameters
        /// overwrites all five fields, so readers see only the last computed module.
        /// </summary>
        public class ModelParameter
        { 
            public static double UocTL;
            public static double IscTL;
            public static double UmppTL;
            public static double ImppTL;
            public static double GTL;
        }

        /// <summary>
        /// Returns four constants per cell type: [0] the TL irradiance written to GTL, [1] g0 for
        /// the logarithmic Uoc scaling, [2] the starting Impp factor and [3] the fill-factor
        /// correction. Several types share identical arrays, and a fresh array is built on every
        /// call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static double[] GetCellTypeParameters(BravoMex.Infrastructure.Shared.PVModulEnums.CellTypes cellType) { 
            switch (cellType)
            {
                case BravoMex.Infrastructure.Shared.PVModulEnums.CellTypes.SingleCrystalBackContact:
                    return new double [] { 200.0, 0.0001, 1.0, 1.05};
            
                case BravoMex.Infrastructure.Shared.PVModulEnums.CellTypes.SingleCrystalBackContactOrSolarCatBackContact:
                    return new double[] { 200.0, 0.0001, 1.0, 1.05};

                case  BravoMex.Infrastructure.Shared.PVModulEnums.CellTypes.SingleCrystalBifacialHorizontalBarOrMBB:
                    return new double[] { 250.0, 0.00000005, 1.03, 1.0};

                case BravoMex.Infrastructure.Shared.PVModulEnums.CellTypes.SingleCrystalBifFourBusBar:
                    return new double[] { 300.0, 0.1, 1.0, 1.05};

                case BravoMex.Infrastructure.Shared.PVModulEnums.CellTypes.SingleCrystalClassic2BusBar:
                    return new double [] { 200.0, 0.0001, 1.0, 1.05};

                case BravoMex.Infrastructure.Shared.PVModulEnums.CellTypes.SingleCrystalClassicFourBusBar:
                    return new double [] { 300.0, 0.1, 1.0, 1.05};

                case BravoMex.Infrastructure.Shared.PVModulEnums.CellTypes.SingleCrystalClassicTwoBusBar35mm:
                    return new double [] { 200.0, 0.0001, 1.0, 1.05};

                case BravoMex.Infrastructure.Shared.PVModulEnums.CellTypes.SingleCrystalQuarterCutPercMbbOrMIB210:
                    return new double [] { 200.0, 0.0000001, 1.04, 1.04};

                case BravoMex.Infrastructure.Shared.PVModulEnums.CellTypes.SingleCrystalSixBusBar:
                    return new double [] { 300.0, 0.1, 1.051, 1.1};

                case BravoMex.Infrastructure.Shared.PVModulEnums.CellTypes.SpireMonoXperium:
                    return new double [] { 200.0, 0.0000001, 1.0, 1.03};

                case BravoMex.Infrastructure.Shared.PVModulEnums.CellTypes.ThinFilmCaseOrOther:
                    return new double [] { 150.0, 0.0000022, 0.9685, 1.03};

                case BravoMex.Infrastructure.Shared.PVModulEnums.CellTypes.ThinFilmCIS:
                    return new double [] { 200.0, 0.0001, 1.0, 1.05};
            }
            // Reached only for enum values without a case above, so any newly added cell type must
            // get its own case.
            throw new ArgumentOutOfRangeException(cellType.ToString(), cellType, null);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CalcutateStandardParameters(double UocSTC, double IscSTC, double UmppSTC, double ImppSTC, BravoMex.Infrastructure.Shared.PVModulEnums.CellTypes cellId)
        {
            double[] parameters = GetCellTypeParameters(cellId);
            double gtl = parameters[0];
            double g0 = parameters[1];
            double imppFactor = parameters[2];
            double fillFactorCorrection = parameters[3];
            ModelParameter.GTL = gtl;
            // Corrected STC fill factor; e.g. Uoc 40, Isc 10, Umpp 33, Impp 9.5 and correction
            // 1.05 give 1.05·9.5·33/400 ≈ 0.823.
            double fillFactor = (fillFactorCorrection * ImppSTC) * UmppSTC / (IscSTC * UocSTC);
            // Logarithmic scaling of Uoc to GTL; with GTL 200 and g0 0.0001 the factor is
            // ln(2e6)/ln(1e7) ≈ 14.509/16.118 ≈ 0.900, so Uoc 40 becomes about 36.0.
            ModelParameter.UocTL = UocSTC * Math.Log(gtl / g0) / Math.Log((double)1000 / g0);
            // Short-circuit current scales linearly with irradiance: 200/1000·10 = 2.0.
            ModelParameter.IscTL = gtl / (double)1000 * IscSTC;
            // Starting UmppTL above UocTL guarantees that the loop body runs at least once.
            ModelParameter.UmppTL = 1.1 * ModelParameter.UocTL;
            ModelParameter.ImppTL = 0.0;
            // Each pass sets ImppTL from imppFactor, then UmppTL so that UmppTL·ImppTL equals
            // fillFactor·IscTL·UocTL. The loop stops once UmppTL no longer exceeds UocTL or
            // imppFactor reaches 2. With the numbers above the first pass gives ImppTL = 0.95·2 =
            // 1.9 and UmppTL ≈ 0.823·2·36.0/1.9 ≈ 31.2, below 36.0, so it ends.
            while (ModelParameter.UmppTL > ModelParameter.UocTL & imppFactor < 2.0)
            {
                // A non-positive IscSTC forces ImppTL and then UmppTL to 0, which also ends the
                // loop.
                if (IscSTC > 0.0)
                {
                    ModelParameter.ImppTL = imppFactor * ImppSTC / IscSTC * ModelParameter.IscTL;
                }
                else
                {
                    ModelParameter.ImppTL = 0.0;
                }
                if (ModelParameter.ImppTL > 0.0)
                {
                    ModelParameter.UmppTL = fillFactor * ModelParameter.IscTL * ModelParameter.UocTL / ModelParameter.ImppTL;
                }
                else
                {
                    ModelParameter.UmppTL = 0.0;
                }
                if (ModelParameter.UmppTL >= ModelParameter.UocTL)
                {
                    // Raising imppFactor by the overshoot plus 10 % increases ImppTL on the next
                    // pass and so lowers UmppTL. A value of 2 or more ends the loop even if UmppTL
                    // is still too high.
                    imppFactor = ModelParameter.UmppTL / ModelParameter.UocTL * 1.1;
                }
            }
            // True only when the TL MPP voltage ended below the TL open-circuit voltage. The loop
            // can also stop through the imppFactor cap or an exact tie, and then the result is
            // false.
            return !(ModelParameter.UmppTL >= ModelParameter.UocTL);
        }


        /// <summary>
        /// Slope of the straight line through (GTL, I0TL) and (1000, I0STC); GetBI0 gives its
        /// intercept. E.g. I0STC 10, I0TL 2 and GTL 200 give 8/800 = 0.01 and an intercept of 10 −
        /// 10 = 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetMI0(double I0STCReal, double I0TLReal, double GTL)
        {
            return (I0STCReal - I0TLReal) / (1000.0 - GTL);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetBI0(double I0STCReal, double mI0)
        {
            return I0STCReal - mI0 * 1000.0;
        }

        /// <summary>
        /// Slope of the line through the origin and the TL point, with no intercept term.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetMI0TL(double I0TLReal, double GTL)
        {
            return I0TLReal / GTL;
        }

        /// <summary>
        /// Impp/I0 ratio at STC; GetVImppI0TL gives the same ratio at TL, and GetMvImppI0 and
        /// GetBvImppI0 fit a line through both ratios the same way GetMI0 and GetBI0 do for I0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetVImppI0STC(double ImppSTCReal, double I0STCReal)
        {
            return ImppSTCReal / I0STCReal;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetVImppI0TL(double ImppTLReal, double I0TLReal)
        {
            return ImppTLReal / I0TLReal;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetMvImppI0(double vImppI0STC, double vImppI0TL, double GTL)
        {
            return (vImppI0STC - vImppI0TL) / (1000 - GTL);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetBvImppI0(double vImppI0STC, double mvImppI0)
        {
            return vImppI0STC - mvImppI0 * 1000.0;
        }

        /// <summary>
        /// Solves for the G0 at which U0 = U0STC·ln(G/G0)/ln(1000/G0) passes through both (1000,
        /// U0STC) and (GTL, U0TL), the form GetU0 uses. The denominator is zero when both voltages
        /// are equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetG0(double U0STC, double U0TL, double GTL)
        {
            return Math.Exp((U0STC * Math.Log(GTL) - U0TL * Math.Log(1000.0)) / (U0STC - U0TL));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetFFSTC(double U0STC, double UmppSTC, double I0STCReal, double ImppSTCReal)
        {
            return (UmppSTC * ImppSTCReal) / (U0STC * I0STCReal);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetFFTL(double U0TL, double UmppTL, double I0TLReal, double ImppTLReal)
        {
            return (UmppTL * ImppTLReal) / (U0TL * I0TLReal);
        }

        /// <summary>
        /// Returns coefficients [a, b, c] for GetFF, where FF(G) = G/(aG² + bG + c). When the two
        /// fill factors differ, the larger one is taken as the reference, and the denominator
        /// reduces to a(G − gRef)² + G/ffRef. The curve therefore reaches ffRef exactly at gRef,
        /// never exceeds it for positive G, and hits ffOther at gOther.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double[] GetFFValues(double ffSTC, double ffTL, double GTL)
        {
            double[] ffValues = new double[3];
            // Equal fill factors within 1e-6 give a = c = 0 and b = 1/ffSTC, so GetFF returns
            // ffSTC for any nonzero irradiance.
            if (Math.Abs(ffSTC - ffTL) < 0.000001)
            {
                double quadratic = 0.0;
                double linear = 1.0 / ffSTC;
                double constant = 0.0;
                ffValues[0] = quadratic;
                ffValues[1] = linear;
                ffValues[2] = constant;
            }
            else if (ffSTC > ffTL)
            {
                double gRef = 1000.0;
                double ffRef = ffSTC;
                double gOther = GTL;
                double ffOther = ffTL;
                double quadratic = gOther * (ffRef - ffOther) / ffRef / ffOther / Math.Pow(gRef - gOther, 2.0);
                double linear = (1.0 - 2.0 * quadratic * gRef * ffRef) / ffRef;
                double constant = quadratic * gRef * gRef;
                ffValues[0] = quadratic;
                ffValues[1] = linear;
                ffValues[2] = constant;
            }
            else
            {
                double gRef = GTL;
                double ffRef = ffTL;
                double gOther = 1000.0;
                double ffOther = ffSTC;
                double quadratic = gOther * (ffRef - ffOther) / ffRef / ffOther / Math.Pow(gRef - gOther, 2.0);
                double linear = (1.0 - 2.0 * quadratic * gRef * ffRef) / ffRef;
                double constant = quadratic * gRef * gRef;
                ffValues[0] = quadratic;
                ffValues[1] = linear;
                ffValues[2] = constant;
            }
            return ffValues;
        }

        /// <summary>
        /// Returns false and zeros U0, I0, Umpp and Impp when irradiance or fill factor is
        /// non-positive, or when the logarithmic voltage term does not exceed DU0·ln(1000/G0). The
        /// irradiance test comes first, so the || short-circuit skips Math.Log for non-positive
        /// irradiance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CheckAmAnfang(ref RefPVModul modul, double G0, double DU0)
        {
            if (modul.Irradiance <= 0.0 || modul.FillFactor <= 0.0 || Math.Log(modul.Irradiance / G0) * modul.U0STC.Value <= Math.Log(1000.0 / G0) * DU0)
            {
                modul.U0 = 0.0;
                modul.I0 = 0.0;
                modul.Umpp = 0.0;
                modul.Impp = 0.0;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Final check on the computed characteristic; on failure it zeros the same four values
        /// that CheckAmAnfang zeros.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CheckKennlinieZumSchluss(ref RefPVModul modul)
        {
            if (!CheckIfValuesAreReasonable(modul))
            {
                modul.U0 = 0.0;
                modul.I0 = 0.0;
                modul.Umpp = 0.0;
                modul.Impp = 0.0;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CheckIfValuesAreReasonable(RefPVModul modul)
        {
            // Rejects non-positive U0 or I0, an Impp no higher than half of I0, and an Umpp no
            // higher than a tenth of U0.
            if (modul.U0 <= 0.0 || modul.I0 <= 0.0 || modul.Impp <= modul.I0 / 2.0 || modul.Umpp <= modul.U0 / 10.0)
            {
                return false;
            }
            double Imp = modul.Impp;
            double Uoc = modul.U0;
            double Ump = modul.Umpp;
            // Negated slope of the line from the origin to the MPP. The test point (U2, I2) is the
            // MPP moved along this slope by a fraction of Uoc − Ump, 0.5 for cell type IDs 0, 1, 7
            // and 9 and 0.6667 otherwise.
            double rhoStraightLine = -Imp / Ump;
            int cellTypeID = modul.CellTypeID.Value;
            bool flag = cellTypeID == 0 || cellTypeID == 1 || cellTypeID == 7 || cellTypeID == 9;
            double Ump2 = Ump;
            double Imp2 = Imp;
            double verhaeltnis = flag ? 0.5 : 0.6667;
            double num = (Uoc - Ump) * verhaeltnis;
            double I2 = Imp + rhoStraightLine * num;
            double U2 = Ump + num;
            double U = Uoc;
            double I = 0.0;
            // slope1 is the chord from the MPP to (Uoc, 0) and slope2 the chord from the test
            // point to (Uoc, 0). E.g. Uoc 40, Ump 33, Imp 9.5 and ratio 0.6667 give I2 ≈ 8.16 and
            // U2 ≈ 37.67, so slope1 ≈ −1.357 and slope2 ≈ −3.50. Since slope2 ≤ slope1, the values
            // pass.
            double slope1 = (I - Imp2) / (U - Ump2);
            double slope2 = (I - I2) / (U - U2);
            return !(slope2 > slope1);
        }

        /// <summary>
        /// Temperature offset from 298.15 K (25 °C); e.g. −0.12 V/K at 318.15 K gives −2.4. GetDI0
        /// applies the same offset to current.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetDU0(double dU_dT, double modulTemperatur)
        {
            return dU_dT * (modulTemperatur - 298.15);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetDI0(double dI_dT, double modulTemperatur)
        {
            return dI_dT * (modulTemperatur - 298.15);
        }

        /// <summary>
        /// Divides the efficiency temperature factor by the factor that U0·I0 changes under DU0 and
        /// DI0. Because GetUmpp and GetImpp each multiply by its square root, their product scales
        /// the MPP power by exactly fEta.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetFEta(double U0STC, double I0STCReal, double DU0, double DI0, double dEta_dT, double modulTemperatur)
        {
            double fEtaTemp = (U0STC + DU0) * (I0STCReal + DI0) / (U0STC * I0STCReal);
            return (1.0 + dEta_dT * (modulTemperatur - 273.15 - 25.0)) / fEtaTemp;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetSqrtFEta(double fEta)
        {
            return Math.Sqrt(fEta);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetFF(double irradiation, double[] FFvalues)
        {
            // Horner evaluation of aG² + bG + c with the coefficients from GetFFValues.
            var denominator = (FFvalues[0] * irradiation + FFvalues[1]) * irradiation + FFvalues[2];
            return irradiation / denominator;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetU0(double U0STC, double G0, double DU0, double irradiation)
        {
            // Logarithmic open-circuit voltage plus the temperature offset; at 1000 it gives U0STC
            // + DU0, and at G0 the log term is zero.
            return U0STC * Math.Log(irradiation / G0) / Math.Log(1000.0 / G0) + DU0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetI0(double mI0, double bI0, double GTL, double DI0, double irradiation)
        {
            // Above GTL, I0 follows the fitted line plus a temperature term scaled by irradiance.
            if (irradiation > GTL)
            {
                return bI0 + mI0 * irradiation + DI0 * irradiation / 1000.0;
            }

            // Below GTL, a·G² + b·G with a = −bI0/GTL² and b = mI0 + 2bI0/GTL. This passes through
            // zero at G = 0 and matches both the value and the slope of the line at GTL, so the
            // two pieces join smoothly.
            double local_These_are_my_constants_that_i_compute = -bI0 / (GTL * GTL);
            double local_These_are_my_constants_that_i_compute2 = mI0 + 2.0 * bI0 / GTL;
            return local_These_are_my_constants_that_i_compute * irradiation * irradiation + local_These_are_my_constants_that_i_compute2 * irradiation + 0.0 + DI0 * irradiation / 1000.0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetUmpp(double U0, double vUmppU0, double sqrtFEta)
        {
            return U0 * vUmppU0 * sqrtFEta;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetImpp(double I0, double vImppI0, double sqrtFEta)
        {
            return I0 * vImppI0 * sqrtFEta;
        }

        /// <summary>
        /// Linear Impp/I0 ratio over irradiance. Below GTL, an intercept of 0 or less is replaced
        /// by the line from 0 at G = 0 to the TL ratio, and an intercept of 1 or more by the line
        /// from 1 at G = 0 to the TL ratio.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetVImppI0(double bvImppI0, double mvImppI0, double GTL, double irradiation, double I0TLReal, double ImppTLReal, double sqrtFEta)
        {
            double num = bvImppI0 + mvImppI0 * irradiation;
            if (irradiation < GTL)
            {
                if (bvImppI0 <= 0.0)
                {
                    num = ImppTLReal / I0TLReal * irradiation / GTL;
                }
                if (bvImppI0 >= 1.0)
                {
                    num = 1.0 - (1.0 - ImppTLReal / I0TLReal) * irradiation / GTL;
                }
            }
            return num;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetVUmppU0(double FF, double vImppI0, double sqrtFEta)
        {
            return FF / vImppI0 * sqrtFEta;
        }

        /// <summary>
        /// Moves any excess of one ratio at or above 1 into the other and sets that ratio to 0.99;
        /// e.g. vUmppU0 1.05 and vImppI0 0.8 become 0.99 and 0.8·1.05·0.99 ≈ 0.832. The second
        /// check runs after the first, so a ratio pushed to 1 or more by the first step is also
        /// clamped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AdjustVImppI0VUmppU0(ref double vImppI0, ref double vUmppU0, double sqrtFEta)
        {
            if (vUmppU0 >= 1.0)
            {
                vImppI0 = vImppI0 * vUmppU0 * 0.99;
                vUmppU0 = 0.99;
            }
            if (vImppI0 >= 1.0)
            {
                vUmppU0 = vUmppU0 * vImppI0 * 0.99;
                vImppI0 = 0.99;
            }
        }

        /// <summary>
        /// Piecewise-linear lookup from the falling xlist onto the rising ylist. y within 1e-6 of 1
        /// gives 0, y of 10 or more gives −10, y from xlist[0] up to 10 gives −y, and y below
        /// xlist[15] gives ylist[15].
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double Invers(double y)
        {
            double[] xlist = new double[]
            {
                5.03391827,
                4.07462944,
                3.15718709,
                2.31303529,
                1.93082538,
                1.58197671,
                1.27074704,
                1.0,
                0.77074704,
                0.58197671,
                0.43082538,
                0.31303529,
                0.15718709,
                0.07462944,
                0.03391827,
                0.00045402
            };
            double[] ylist = new double[]
            {
                -5.0,
                -4.0,
                -3.0,
                -2.0,
                -1.5,
                -1.0,
                -0.5,
                0.0,
                0.5,
                1.0,
                1.5,
                2.0,
                3.0,
                4.0,
                5.0,
                10.0
            };
            double x = 0;
            int i;
            if (Math.Abs(y - 1.0) < 0.000001)
            {
                x = 0.0;
            }
            else if (y > 1.0)
            {
                if (y >= 10.0)
                {
                    x = -10.0;
                }
                else if (y >= xlist[0])
                {
                    x = -y;
                }
                else
                {
                    // Finds the first i with y at or above xlist[i+1]. E.g. y = 2.0 stops at i =
                    // 3, p = (2.0 − 2.313)/(1.931 − 2.313) ≈ 0.819, so x ≈ −2 + 0.819·0.5 ≈ −1.59.
                    for (i = 0; y < xlist[i + 1]; i++)
                    {
                    }
                    double p = (y - xlist[i]) / (xlist[i + 1] - xlist[i]);
                    x = ylist[i] + p * (ylist[i + 1] - ylist[i]);
                }
            }
            else
            {
                if (y < xlist[15])
                {
                    x = ylist[15];
                }
                else
                {
                    // The scan starts at 6 because xlist[7] is 1.0 and y is below 1 here. The
                    // earlier xlist[15] check ensures the loop stops by i = 14.
                    for (i = 6; y < xlist[i + 1]; i++)
                    {
                    }
                    double p = (y - xlist[i]) / (xlist[i + 1] - xlist[i]);
                    x = ylist[i] + p * (ylist[i + 1] - ylist[i]);
                }
            }
            return x;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetExpKvUmpp(double kv, double Umpp)
        {
            return Math.Exp(kv * Umpp);
        }

        /// <summary>
        /// Slope of the linear term that GetIvonU subtracts in both branches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetRho(double I0, double Impp, double Umpp)
        {
            return (I0 - Impp) / (2.0 * Umpp);
        }

        /// <summary>
        /// kv comes from Invers applied to (Impp + irm)/(I0 − Impp − irm), negated and divided by
        /// Umpp.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetKv(double I0, double Impp, double Umpp, double irm)
        {
            double zaehler = Impp + irm;
            double nenner = I0 - zaehler;
            double result = -Invers(zaehler / nenner);
            return result / Umpp;
        }

        /// <summary>
        /// With E = exp(kv·Umpp), GetMv and GetBv solve bv + mv = I0 and bv + mv·E = Impp + irm.
        /// The lower branch of GetIvonU therefore starts at I0 for u = 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetMv(double I0, double Impp, double ExpKvUmpp, double irm)
        {
            double zaehler = Impp + irm - I0;
            double nenner = ExpKvUmpp - 1;
            return zaehler / nenner;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetBv(double I0, double Impp, double ExpKvUmpp, double irm)
        {
            double zaehler = I0 * ExpKvUmpp - (Impp + irm);
            double nenner = ExpKvUmpp - 1;
            return zaehler / nenner;
        }

        /// <summary>
        /// kn comes from Invers applied to U0/Umpp − 1, divided by the gap U0 − Umpp.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetKn(double U0, double Umpp)
        {
            double local_These_are_my_constants_that_i_compute = Invers(U0 / Umpp - 1.0);
            return local_These_are_my_constants_that_i_compute / (U0 - Umpp);
        }

        /// <summary>
        /// GetMn and GetBn make bn + mn·exp(kn·u) equal Impp − ird at Umpp and 0 at U0. The upper
        /// branch of GetIvonU therefore ends at zero current for u = U0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetMn(double U0, double Umpp, double Impp, double ird, double kn)
        {
            return -(Impp - ird) / (Math.Exp(kn * U0) - Math.Exp(kn * Umpp));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetBn(double U0, double Umpp, double Impp, double ird, double kn)
        {
            return (Impp - ird) / (1.0 - Math.Exp(kn * (Umpp - U0)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetIvonU(double bv, double mv, double kv, double bn, double mn, double kn, double rho, double U0, double Umpp, double u)
        {
            // Voltages outside [0, U0] yield zero current. Below Umpp the kv branch applies; from
            // Umpp upward the kn branch applies, with rho·U0 added so that the linear term
            // vanishes at U0.
            if (u < 0.0 || u > U0)
            {
                return 0.0;
            }
            if (u < Umpp)
            {
                return bv + mv * Math.Exp(u * kv) - rho * u;
            }
            return bn + mn * Math.Exp(kn * u) - rho * u + rho * U0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetUvonI(double ut, double iph, double i0, double rpv, double i)
        {
            // Voltage for a given current from the logarithmic diode term minus the resistive
            // drop. A log argument of zero or less, that is i ≥ iph + i0 for positive i0, makes
            // Math.Log return −∞ or NaN.
            return ut * Math.Log((iph - i + i0) / i0) - i * rpv;
        }
    }
}
