/*
 * Models a PV module's current-voltage curve from STC data plus a second data set at a lower
 * irradiance named GT, for use by PVGenerator. Initialise builds the thermal model first, then the
 * electric part: manufacturer-deviation currents, irradiance coefficients and fill-factor values,
 * which later steps read back. Each Simulate call derives I0, U0, Impp and Umpp for the module's
 * present irradiance and temperature. It then builds a two-segment Bezier curve through short
 * circuit, MPP and open circuit, stored as a voltage-from-current interpolation that GetU queries.
 * Results are written into the RefPVModul object, so Simulate must follow Initialise.
 */
using BravoMex.Infrastructure.Shared;
using BravoMex.Simulation.MathHelpers;
using System;
using System.Collections.Concurrent;
using System.Linq;

namespace BravoMex.Simulation.ElectricalSystems
{
    public class RefPVModulPVSol : SubComponent, IRefModul
    {
        public RefPVModulPVSol(Component parent, string name) : base(parent, name)
        {
            base.TypesOfComponentThatUseThisClass.Add(typeof(PVGenerator));
            GTL = new Parameter<double>(this, "GT", Contexts.Radiation);
            I0TL = new Parameter<double>(this, "GTL - I0", Contexts.Current);
            U0TL = new Parameter<double>(this, "GTL - U0", Contexts.Voltage);
            UmppTL = new Parameter<double>(this, "GTL - Umpp", Contexts.Voltage);
            ImppTL = new Parameter<double>(this, "GTL - Impp", Contexts.Current);
            Modul = new RefPVModul(this, name);
        }

        public RefPVModul Modul { get; set; }

        /// <summary>
        /// Irradiance at which the GTL values were measured. CalcCharacteristicValues also uses it
        /// as the threshold below which short-circuit current and the MPP ratio are computed by
        /// simpler linear rules.
        /// </summary>
        public Parameter<double> GTL;

        public Parameter<double> I0TL;

        public Parameter<double> U0TL;

        public Parameter<double> UmppTL;

        public Parameter<double> ImppTL;

        /// <summary>
        /// The GTL short-circuit and MPP currents after ApplyHerstellerabweichung.
        /// InitialiseElectric sets them before GetCoefficients and GetFillFactorParameters read
        /// them.
        /// </summary>
        internal double I0HS_TL;

        internal double IMppHS_TL;

        internal double beta_TL;

        internal double alpha_TL;

        internal double alpha_MPP_TL;

        internal double beta_MPP;

        internal double alpha_MPP;

        internal double g0;

        internal double[] FF_All;

        internal double RDS;

        internal double I0STC0;

        internal double UoChung;

        public LinearInterpolation UvonIKennlinie { get; set; }

        public LinearInterpolation UvonIKennlinieDiffus { get; set; }

        /// <summary>
        /// Simulate replaces this with an empty dictionary on every call, so any cached curve lasts
        /// only for one simulation step.
        /// </summary>
        public ConcurrentDictionary<string, LinearInterpolation> SchonGerechneteUvonIKennlinie { get; set; }

        private void CalcStandardSeriesResistance()
        {
            var cellType = (PVModulEnums.CellTypes)Modul.CellTypeID.Value;
            PVSolModel.CalcutateStandardParameters(Modul.U0STC.Value, Modul.I0STC.Value, Modul.UmppSTC.Value, Modul.ImppSTC.Value, cellType);
        }

        public void Initialise(SimulationInfo info)
        {
            InitialiseThermics(info);
            InitialiseElectric();
            Modul.InitialisePowerOptimizer();
        }

        public void InitialiseElectric()
        {
            Modul.InitialiseParameterArrays();

            // A requested point count of 20 or less is ignored, and the module keeps its existing
            // NumberOfCurvePoints.
            if (Modul.NumberOfPointsPerIUCurve.Value > 20) Modul.NumberOfCurvePoints = Modul.NumberOfPointsPerIUCurve.Value;

            // A U0TL of zero or below counts as "no GTL data entered", so standard parameters are
            // calculated from the STC values and cell type instead.
            Modul.StandardparameterVerwenden = U0TL.Value <= 0;
            if (Modul.StandardparameterVerwenden)
            {
                CalcStandardSeriesResistance();
            }
            else
            {
                // The GTL values go into PVSolModel.ModelParameter because the deviation step,
                // GetCoefficients and GetFillFactorParameters all read them back from there, not
                // from these Parameters.
                PVSolModel.ModelParameter.UocTL = U0TL.Value;
                PVSolModel.ModelParameter.IscTL = I0TL.Value;
                PVSolModel.ModelParameter.UmppTL = UmppTL.Value;
                PVSolModel.ModelParameter.ImppTL = ImppTL.Value;
            }

            // These four lines must run before GetCoefficients and GetFillFactorParameters, which
            // take the deviation-adjusted currents as input.
            Modul.I0STCHS = Modul.ApplyHerstellerabweichung(Modul.I0STC.Value, Modul.Herstellerabweichung.Value);
            Modul.ImppSTCHS = Modul.ApplyHerstellerabweichung(Modul.ImppSTC.Value, Modul.Herstellerabweichung.Value);
            I0HS_TL = Modul.ApplyHerstellerabweichung(PVSolModel.ModelParameter.IscTL, Modul.Herstellerabweichung.Value);
            IMppHS_TL = Modul.ApplyHerstellerabweichung(PVSolModel.ModelParameter.ImppTL, Modul.Herstellerabweichung.Value);


            GetCoefficients(Modul);

            GetFillFactorParameters(Modul);

            // Leistung MPP bei 1000W/m2;
            Modul.PmppSTC = Modul.ImppSTC.Value * Modul.UmppSTC.Value;
        }

        public void InitialiseThermics(SimulationInfo info)
        {
            Modul.ThermieKlassisch = new ModulThermieKlassisch(info)
            {
                Einbau = Modul.Einbau.Value,
                Area = Modul.Area.Value,
                Weight = Modul.Weight.Value,
                IsHalfCellModule = Modul.IsHalfCellModule.Value,
            };

            Modul.ThermieKlassisch.Initialise();
        }

        public void Simulate(bool withDiffuse)
        {
            // Reset the data dictionary...
            SchonGerechneteUvonIKennlinie = new ConcurrentDictionary<string, LinearInterpolation>();


            CalcCharacteristicValues(Modul, false);

            UvonIKennlinie = GetBezierKennlinie(Modul);

            if (Modul.Umpp != 0 && Modul.Impp != 0)
            {
                // Module temperature is in kelvin, so 25 °C (298.15 K) is the reference. Example:
                // dEta_dT 0.004 at 318.15 K gives -0.004 × 20 = -0.08.
                var dP_STC_T_relativ = -Modul.dEta_dT.Value * (Modul.mTmodul.Value - (25 + 273.15));
                Modul.LeistungsverlustDurchTemperatur = dP_STC_T_relativ;
            }
            else
            { Modul.LeistungsverlustDurchTemperatur = 0; }



            if (withDiffuse)
            {
                // Beim Simulieren des Diffuslichtes wird die Temperatur des Moduls aus der realen Strahlung
                // genommen
                var r = Modul.Irradiation;
                // The second CalcCharacteristicValues call overwrites U0, I0, Umpp and Impp on the
                // module. After Simulate with diffuse light, those fields hold the diffuse-light
                // values, while UvonIKennlinie still holds the full-irradiance curve.
                Modul.Irradiation = Modul.DiffuseIrradiation;
                CalcCharacteristicValues(Modul, false);
                UvonIKennlinieDiffus = GetBezierKennlinie(Modul);

                Modul.Irradiation = r;

            }
        }

        public static LinearInterpolation GetBezierKennlinie(RefPVModul modul)
        {
            if (PVSolModel.CheckIfValuesAreReasonable(modul) == false)
            {
                // Unreasonable values yield a one-point curve with zero current and zero voltage.
                return new LinearInterpolation(new double[1], new double[1]);
            }

            var I0 = modul.I0;
            var Impp = modul.Impp;
            var U0 = modul.U0;
            var Umpp = modul.Umpp;
            var cellType = modul.CellTypeID.Value;
            // The cubic first segment below is used only for cell type IDs 0, 1, 7 and 9, the flag
            // named perovskite.
            var perovskite = (cellType == 0 || cellType == 1 || cellType == 7 || cellType == 9);

            // At the maximum power point dP/dU = 0, so the curve's slope there is -Impp/Umpp. Both
            // segments use this line as their tangent at the MPP, so the curve has no kink there.
            var m = -Impp / Umpp;

            // The first segment runs from short circuit (0, I0) to the MPP. Its control point (x1,
            // I0) is where the MPP tangent meets the flat I0 line. Example: I0 10, Impp 9, Umpp 30
            // gives m -0.3 and x1 = 30 - 1/0.3 ≈ 26.67.
            var dI = I0 - Impp;
            double x0 = 0, y0 = I0,
                x1 = Umpp + dI / m, y1 = I0,
                x2 = Umpp, y2 = Impp;
            // The cubic variant adds a second control point at 2·x1 - Umpp on the I0 line (≈23.33
            // in the example). It is used only while that point lies at positive voltage.
            double xc = Umpp - 2 * (Umpp - x1), yc = I0;

            // The second segment's control point lies on the MPP tangent, h of the way from Umpp
            // to U0. Example: U0 40 and h 0.6667 give a point near (36.67, 7.0).
            var h = perovskite ? 0.5 : 0.6667;
            var dv = (U0 - Umpp) * h;
            var cx1 = Umpp + dv;
            var cy1 = Impp + m * dv;
            double cx2 = U0, cy2 = 0;

            var count = 0;
            // Each segment gets about half the points. With 100 points, add is 0.02: the first
            // loop runs 50 times, the MPP adds one point and the second loop 50 more, filling all
            // 101 slots.
            var add = 1.0 / modul.NumberOfCurvePoints * 2;
            var xres = new double[modul.NumberOfCurvePoints + 1];
            var yres = new double[modul.NumberOfCurvePoints + 1];
            for (var t = 0.0; t < 1 - add / 4; t += add)
            {
                if (perovskite && xc > 0)
                {
                    xres[count] = (1 - t) * (1 - t) * (1 - t) * x0 +
                        3 * (1 - t) * (1 - t) * t * xc +
                        3 * (1 - t) * t * t * x1 +
                        t * t * t * x2;

                    yres[count] = (1 - t) * (1 - t) * (1 - t) * y0 +
                        3 * (1 - t) * (1 - t) * t * yc +
                        3 * (1 - t) * t * t * y1 +
                        t * t * t * y2;
                }
                else
                {
                    xres[count] = (1 - t) * (1 - t) * x0 + 2 * t * (1 - t) * x1 + t * t * x2;
                    yres[count] = (1 - t) * (1 - t) * y0 + 2 * t * (1 - t) * y1 + t * t * y2;
                }

                count++;
            }

            xres[count] = x2;
            yres[count] = y2;
            count++;

            // The second segment starts at t = add so the MPP, already the endpoint of the first
            // segment, is not sampled twice; it ends at open circuit (U0, 0). The bounds lie a
            // quarter step off the grid, so floating-point drift cannot add or drop a pass.
            for (var t = add; t <= 1 + add / 4; t += add)
            {
                xres[count] = (1 - t) * (1 - t) * x2 + 2 * t * (1 - t) * cx1 + t * t * cx2;
                yres[count] = (1 - t) * (1 - t) * y2 + 2 * t * (1 - t) * cy1 + t * t * cy2;
                count++;
            }

            // Current is passed as the x axis and voltage as y, so GetLinearY(i) on the result
            // returns voltage for a given current.
            return new LinearInterpolation(yres, xres);
        }

        /// <summary>
        /// Gibt die Spannung am PV-Modul für eine gegebene Stromstärke zurück
        /// </summary>
        /// <param name="i">Die Stromstärke am PV-Modul</param>
        /// <returns>Gibt die Spannung des PV-Moduls bei gegebener Stromstärke  </returns>
        private double GetUfromLinearInterpolationPolynomial(double i)
        {
            // Reads only the full-irradiance curve, never UvonIKennlinieDiffus.
            return UvonIKennlinie.GetLinearY(i);
        }

        /// <summary>
        /// Gibt die Spannung am PV-Modul für eine gegebene Stromstärke zurück
        /// </summary>
        /// <param name="i">Die Stromstärke am PV-Modul</param>
        /// <returns>Gibt die Spannung des PV-Moduls bei gegebener Stromstärke  </returns>
        public double GetU(double i)
        {
            return GetUfromLinearInterpolationPolynomial(i);
        }

        private void GetCoefficients(RefPVModul modul)
        {
            // Each beta value is computed from its alpha, so each pair must be computed in this
            // order. g0 links STC and GTL open-circuit voltage, which CalcCharacteristicValues
            // uses for U0.
            alpha_TL = PVSolModel.GetMI0(modul.I0STCHS, I0HS_TL, GTL.Value);
            beta_TL = PVSolModel.GetBI0(modul.I0STCHS, alpha_TL);

            alpha_MPP_TL = PVSolModel.GetMI0TL(I0HS_TL, GTL.Value);
            var uIstc = PVSolModel.GetVImppI0STC(modul.ImppSTCHS, modul.I0STCHS);
            alpha_MPP = PVSolModel.GetMvImppI0(uIstc, PVSolModel.GetVImppI0TL(IMppHS_TL, I0HS_TL), GTL.Value);
            beta_MPP = PVSolModel.GetBvImppI0(uIstc, alpha_MPP);

            g0 = PVSolModel.GetG0(modul.U0STC.Value, PVSolModel.ModelParameter.UocTL, GTL.Value);
        }

        private void GetFillFactorParameters(RefPVModul modul)
        {
            // Fill factors at STC and at GT are combined into FF_All, from which
            // CalcCharacteristicValues takes the fill factor at any irradiance.
            FF_All = PVSolModel.GetFFValues(PVSolModel.GetFFSTC(modul.U0STC.Value, modul.UmppSTC.Value, modul.I0STCHS, modul.ImppSTCHS),
                                            PVSolModel.GetFFTL(PVSolModel.ModelParameter.UocTL, PVSolModel.ModelParameter.UmppTL, I0HS_TL, IMppHS_TL), GTL.Value);
        }

        private double CalcCharacteristicValues(RefPVModul modul, bool ignoreTemperature)
        {
            // When ignoreTemperature is true, all temperature corrections are zero. Simulate
            // always passes false.
            double dU0 = ignoreTemperature ? 0 : PVSolModel.GetDU0(modul.dU_dT.Value, modul.mTmodul.Value);
            double dI0 = ignoreTemperature ? 0 : PVSolModel.GetDI0(modul.dI_dT.Value, modul.mTmodul.Value);
            double dEfficiency = ignoreTemperature ? 0 : modul.dEta_dT.Value;

            var sqrtFEta = PVSolModel.GetSqrtFEta(PVSolModel.GetFEta(modul.U0STC.Value, modul.I0STCHS, dU0, dI0, dEfficiency, modul.mTmodul.Value));
            var G = modul.Irradiation;
            modul.FF = PVSolModel.GetFF(G, FF_All);
            // The values are computed only when CheckAmAnfang returns true; otherwise the module
            // keeps its previous values. The method returns Umpp either way.
            if (PVSolModel.CheckAmAnfang(ref modul, g0, dU0))
            {
                modul.U0 = PVSolModel.GetU0(modul.U0STC.Value, g0, dU0, G);
                modul.I0 = PVSolModel.GetI0(alpha_TL, beta_TL, GTL.Value, dI0, G);
                // Below GT, short-circuit current is scaled linearly from the GT point. Example:
                // I0HS_TL 2, GTL 200, G 100, dI0 0.05 gives 1 + 0.005 = 1.005.
                if (G < GTL.Value) { modul.I0 = I0HS_TL / GTL.Value * G + dI0 * G / 1000.0; }

                var vImppI0 = PVSolModel.GetVImppI0(beta_MPP, alpha_MPP, GTL.Value, G, I0HS_TL, IMppHS_TL, sqrtFEta);
                var vUmppU0 = PVSolModel.GetVUmppU0(modul.FF, vImppI0, sqrtFEta);

                if (G < GTL.Value)
                {
                    // Below GT, the ratio Impp/I0 comes from the GT currents scaled by 1.1·√FF,
                    // capped at 1. Example: FF 0.64 gives 0.88.
                    var FF_GT = Math.Min(1, Math.Sqrt(modul.FF) * 1.1);
                    vImppI0 = IMppHS_TL / I0HS_TL * FF_GT;
                    vUmppU0 = PVSolModel.GetVUmppU0(modul.FF, vImppI0, sqrtFEta);
                }
                PVSolModel.AdjustVImppI0VUmppU0(ref vImppI0, ref vUmppU0, sqrtFEta);
                modul.Impp = PVSolModel.GetImpp(modul.I0, vImppI0, sqrtFEta);
                modul.Umpp = PVSolModel.GetUmpp(modul.U0, vUmppU0, sqrtFEta);
                PVSolModel.CheckKennlinieZumSchluss(ref modul);
            }
            return modul.Umpp;
        }

        public double IULinear(double u, RefPVModul modul)
        {
            // This is a piecewise-linear I(U) through (0, I0), (Umpp, Impp) and (U0, 0). Above U0
            // the second line continues into negative current.
            if (u > modul.Umpp)
            {
                return modul.Impp + ((0 - modul.Impp) / (modul.U0 - modul.Umpp)) * (u - modul.Umpp);
            }
            else
            {
                return modul.I0 + ((modul.Impp - modul.I0) / (modul.Umpp - 0)) * (u - 0);
            }
        }

        public double UILinear(double i, RefPVModul modul)
        {
            // This is the inverse of IULinear. Currents below Impp lie on the high-voltage
            // segment, and the rest lie on the segment from short circuit to the MPP.
            if (i < modul.Impp)
            {
                return modul.Umpp + ((modul.U0 - modul.Umpp) / (0 - modul.Impp)) * (i - modul.Impp);
            }
            else
            {
                return 0 + ((modul.Umpp - 0) / (modul.Impp - modul.I0)) * (i - modul.I0);
            }
        }

        private double GetIIterativ(double u, RefPVModul modul, Fitkoeffizienten koeffizienten)
        {
            if (u < 0)
            {
                return 0;
            }
            // Voltage at exactly zero is nudged to 1e-5, because the relative deviation below
            // divides by u.
            if (Math.Abs(u - 0) < 1e-06)
            {
                u = 1e-05;
            }

            // The estimate starts from the straight-line model. Each pass moves the current toward
            // I0 by a fraction proportional to the relative voltage error: a curve voltage above u
            // raises i, one below lowers it. The loop stops once the error is within 0.01 %.
            var i = IULinear(u, modul);
            var uKennlinie = GetUfromLinearInterpolationPolynomial(i);
            var abweichung = Math.Abs((u - uKennlinie) / u);
            while (abweichung > 0.0001)
            {
                var dI = (uKennlinie - u) / u * (modul.I0 - i);
                i += dI;
                uKennlinie = GetUfromLinearInterpolationPolynomial(i);
                abweichung = Math.Abs((u - uKennlinie) / u);
            }
            return i;
        }

        /// <summary>
        /// Fit-coefficient container with fill-factor, I0 and Impp terms plus coefficient arrays
        /// for U0 and Umpp; GetIIterativ accepts one as a parameter.
        /// </summary>
        public class Fitkoeffizienten
        {
            internal double a_FF;
            internal double b_FF;
            internal double c_FF;
            internal double d_FF;
            internal double e_FF;

            internal double f_FF;
            internal double a_I0;
            internal double b_I0;
            internal double a_IM;
            internal double b_IM;

            internal double c_IM;

            internal double d_IM;
            internal double[] c_U0;

            internal double[] c_UM;
        }
    }
}
