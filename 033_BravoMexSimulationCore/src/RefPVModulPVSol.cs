/*
 * Derives a PV module's characteristic values from STC and TL reference data through PVSolModel
 * and turns them into a current-to-voltage curve. Initialise must run before Simulate.
 * InitialiseElectric settles the TL values, corrects the STC and TL currents by the manufacturer
 * deviation, and precomputes the energy-loss and fill-factor intermediates kept in this object's
 * fields. Each Simulate call reads irradiance and module temperature from Modul and writes U0, I0,
 * Umpp and Impp back to it. It then samples two Bézier segments through those points into the
 * curve that GetU reads.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.Simulation.Core
{
    public class RefPVModulPVSol : SubComponent, IRefModul
    {
        /// <summary>
        /// Irradiance the TL values belong to; every PVSolModel intermediate takes it, and in
        /// CalculateKennwerte irradiances below it switch the Impp/I0 ratio to a fill-factor-based
        /// value.
        /// </summary>
        public Parameter<double> GTL;
        /// <summary>
        /// The four TL values are copied into PVSolModel.ModelParameter only when U0TL is above
        /// zero; otherwise InitialiseElectric does not read them.
        /// </summary>
        public Parameter<double> I0TL;
        public Parameter<double> U0TL;
        public Parameter<double> UmppTL;
        public Parameter<double> ImppTL;

        // References
        private RefPVModul modul;

        // Energieverlust
        internal double i0TLKorrigiert;
        /// <summary>
        /// TL currents scaled by the manufacturer deviation in InitialiseElectric; they feed both
        /// intermediate sets and the below-GTL Impp ratio.
        /// </summary>
        internal double imppTLKorrigiert;
        /// <summary>
        /// Set once by CalculateEnergieverlust and read on every CalculateKennwerte call, so they
        /// are valid only after InitialiseElectric has run.
        /// </summary>
        internal double bI0;
        internal double mI0;
        internal double mI0TL;
        internal double bVImppI0;
        internal double mVImppI0;
        /// <summary>
        /// Derived from U0STC, UocTL and GTL; CalculateKennwerte passes it with the shift dU0 to
        /// CheckAmAnfang and GetU0.
        /// </summary>
        internal double g0;

        // Füllfaktoren
        internal double[] ffValues;

        internal double reserveA;
        internal double reserveB;
        internal double reserveC;

        private LinearInterpolation uvonIKennlinie;
        private LinearInterpolation uvonIKennlinieDiffus;
        private ConcurrentDictionary<string, LinearInterpolation> schonGerechneteUvonIKennlinie;

        // Konstruktor
        public RefPVModulPVSol(Component parent, string name)
            : base(parent, name)
        {
            TypesOfComponentThatUseThisClass.Add(typeof(PVGenerator));

            GTL = new Parameter<double>(this, "GTL", Contexts.Radiation);
            I0TL = new Parameter<double>(this, "I0TL", Contexts.Current);
            U0TL = new Parameter<double>(this, "U0TL", Contexts.Voltage);
            UmppTL = new Parameter<double>(this, "UmppTL", Contexts.Voltage);
            ImppTL = new Parameter<double>(this, "ImppTL", Contexts.Current);

            modul = new RefPVModul(this, name);
        }
        public RefPVModul Modul { get => modul; set => modul = value; }
        public LinearInterpolation UvonIKennlinie { get => uvonIKennlinie; set => uvonIKennlinie = value; }
        public LinearInterpolation UvonIKennlinieDiffus { get => uvonIKennlinieDiffus; set => uvonIKennlinieDiffus = value; }
        public ConcurrentDictionary<string, LinearInterpolation> SchonGerechneteUvonIKennlinie { get => schonGerechneteUvonIKennlinie; set => schonGerechneteUvonIKennlinie = value; }

        private void CalculateStandardParameters()
        {
            PVModulEnums.CellTypes cellType = (PVModulEnums.CellTypes)Modul.CellTypeID.Value;
            PVSolModel.CalcutateStandardParameters(Modul.U0STC.Value, Modul.I0STC.Value, Modul.UmppSTC.Value, Modul.ImppSTC.Value, cellType);
        }

        /// <summary>
        /// Runs thermics, then the electric setup, then the power optimizer; Simulate depends on
        /// the electric intermediates set here.
        /// </summary>
        public void Initialise(SimulationInfo info)
        {
            InitialiseThermics(info);
            InitialiseElectric();
            Modul.InitialisePowerOptimizer();
        }

        public void InitialiseElectric()
        {
            Modul.InitialiseParameterArrays();
            // Counts of 20 or less leave NumberOfPointsPerIUCurveReal at its current value, which
            // sizes the arrays in GetBezierKennlinie.
            if (Modul.NumberOfPointsPerIUCurve.Value > 20)
                Modul.NumberOfPointsPerIUCurveReal = Modul.NumberOfPointsPerIUCurve.Value;

            // A U0TL of zero or less takes the standard-parameter path and leaves the four TL
            // parameters unread; any positive value copies them as given.
            Modul.CalculateWithStandardParameters = (U0TL.Value <= 0);
            if (Modul.CalculateWithStandardParameters)
            {
                CalculateStandardParameters();
            }
            else
            {
                PVSolModel.ModelParameter.UocTL = U0TL.Value;
                PVSolModel.ModelParameter.IscTL = I0TL.Value;
                PVSolModel.ModelParameter.UmppTL = UmppTL.Value;
                PVSolModel.ModelParameter.ImppTL = ImppTL.Value;
            }

            // CalculateEnergieverlust, CalculateFuellfaktor and CalculateKennwerte use these
            // corrected currents rather than I0STC and ImppSTC.
            Modul.I0Korrigiert = Modul.GetCorrectedValue(Modul.I0STC.Value, Modul.Herstellerabweichung.Value);
            Modul.ImppKorrigiert = Modul.GetCorrectedValue(Modul.ImppSTC.Value, Modul.Herstellerabweichung.Value);

            i0TLKorrigiert = Modul.GetCorrectedValue(PVSolModel.ModelParameter.IscTL, Modul.Herstellerabweichung.Value);
            imppTLKorrigiert = Modul.GetCorrectedValue(PVSolModel.ModelParameter.ImppTL, Modul.Herstellerabweichung.Value);

            // Both read the corrected currents set just above, so they must stay after them;
            // CalculateKennwerte needs their results later.
            CalculateEnergieverlust(Modul);
            CalculateFuellfaktor(Modul);

            // Uses the uncorrected STC values, e.g. 9.5 A × 32 V = 304 W.
            Modul.PmppSTC = Modul.ImppSTC.Value * Modul.UmppSTC.Value;
        }

        public void InitialiseThermics(SimulationInfo info)
        {
            Modul.ThermieKlassisch = new ModulThermieKlassisch(info)
            {
                Einbau = Modul.Einbau.Value,
                Area = Modul.Area.Value,
                Weight = Modul.Weight.Value,
                IsHalfCellModule = Modul.IsHalfCellModule.Value
            };

            Modul.ThermieKlassisch.Initialise();
        }

        public void Simulate(bool withDiffuse)
        {
            SchonGerechneteUvonIKennlinie = new ConcurrentDictionary<string, LinearInterpolation>();
            CalculateKennwerte(Modul, false);
            UvonIKennlinie = GetBezierKennlinie(Modul);
            if (Modul.Umpp != 0 && Modul.Impp != 0)
            {
                // Loss measured against 298.15 K (25 °C): dEta_dT = -0.004 per K and a module at
                // 318.15 K give 0.004 × 20 = 0.08.
                double temperatureLoss = (0.0 - Modul.dEta_dT.Value) * (Modul.mTmodul.Value - 298.15);
                Modul.LeistungsverlustDurchTemperatur = temperatureLoss;
            }
            else
            {
                Modul.LeistungsverlustDurchTemperatur = 0.0;
            }

            if (withDiffuse)
            {
                // The diffuse curve is computed by temporarily swapping the diffuse irradiance
                // into the same field, then restoring it; CalculateKennwerte writes into Modul, so
                // Modul's characteristic values are restored to the total result as well.
                double savedIrradiance = Modul.Irradiance;
                double u0 = Modul.U0, i0 = Modul.I0, umpp = Modul.Umpp, impp = Modul.Impp;
                Modul.Irradiance = Modul.DiffuseIrradiance;
                CalculateKennwerte(Modul, false);
                UvonIKennlinieDiffus = GetBezierKennlinie(Modul);
                Modul.Irradiance = savedIrradiance;
                Modul.U0 = u0;
                Modul.I0 = i0;
                Modul.Umpp = umpp;
                Modul.Impp = impp;
                // If the diffuse curve has collapsed to one point while the total curve has more,
                // the total curve is replaced by the single point (0, 0) and the temperature loss
                // is cleared.
                if (UvonIKennlinieDiffus.xWerte.Length <= 1 && UvonIKennlinie.xWerte.Length > 1)
                {
                    UvonIKennlinie = new LinearInterpolation(new double[1], new double[1]);
                    Modul.LeistungsverlustDurchTemperatur = 0.0;
                }
            }
        }

        /// <summary>
        /// The temperature is written into the mTmodul parameter, so it stays set after the call;
        /// only the total-irradiance curve is built.
        /// </summary>
        public void Simulate(double irradiance, double temperature)
        {
            Modul.Irradiance = irradiance;
            Modul.mTmodul.Value = temperature;
            Simulate(withDiffuse: false);
        }

        /// <summary>
        /// Returns the single point (0, 0) when PVSolModel rejects the values; otherwise samples a
        /// first segment from short circuit (0, I0) to the MPP, then a quadratic second segment
        /// from the MPP to open circuit (U0, 0).
        /// </summary>
        public static LinearInterpolation GetBezierKennlinie(RefPVModul modul)
        {
            if (!PVSolModel.CheckIfValuesAreReasonable(modul))
            {
                return new LinearInterpolation(new double[1], new double[1]);
            }

            double i0 = modul.I0;
            double impp = modul.Impp;
            double u0 = modul.U0;
            double umpp = modul.Umpp;
            BravoMex.Infrastructure.Shared.PVModulEnums.CellTypes cellTypeID = (BravoMex.Infrastructure.Shared.PVModulEnums.CellTypes)modul.CellTypeID.Value;
            bool useCubic = cellTypeID == BravoMex.Infrastructure.Shared.PVModulEnums.CellTypes.Monokristalline_EPFL || cellTypeID == BravoMex.Infrastructure.Shared.PVModulEnums.CellTypes.CSG_Silicone || cellTypeID == BravoMex.Infrastructure.Shared.PVModulEnums.CellTypes.CSG_Amorphous_Silicone || cellTypeID == BravoMex.Infrastructure.Shared.PVModulEnums.CellTypes.CdTe_Thin_Film_Module;
            // Curve slope at the MPP, where dP/dU = 0 gives dI/dU = -I/U.
            double slope = (0.0 - impp) / umpp;
            double startU = 0.0;
            double startI = i0;
            double deltaI = i0 - impp;
            // Point where the MPP tangent reaches I0, so the first segment leaves short circuit
            // flat and meets the MPP along the tangent; I0 = 10, Impp = 9 and Umpp = 30 give slope
            // -0.3 and controlU = 30 - 3.333 = 26.667.
            double controlU = umpp + deltaI / slope;
            double controlI = i0;
            // Places the extra cubic control point twice as far left of the MPP, here 30 - 6.667 =
            // 23.333; the cubic form is used only while this stays above zero.
            double cubicControlU = umpp - 2.0 * (umpp - controlU);
            double cubicControlI = i0;
            double mppU = umpp;
            double mppI = impp;
            double shapeFactor = (useCubic ? 0.5 : 0.6667);
            // The second control point lies on the same tangent, this fraction of U0 - Umpp past
            // the MPP; U0 = 37 with 0.6667 gives deltaU = 4.667 and the point (34.667, 7.6).
            double deltaU = (u0 - umpp) * shapeFactor;
            double secondControlI = impp + slope * deltaU;
            double secondControlU = umpp + deltaU;
            double endU = u0;
            double endI = 0.0;
            // N + 1 slots: for N = 20 the step is 0.1, the first loop fills indices 0 to 9 (t = 0
            // to 0.9), the MPP takes index 10, and the second loop fills 11 to 20 (t = 0.1 to
            // 1.0), ending at (U0, 0).
            double[] uValues = new double[modul.NumberOfPointsPerIUCurveReal + 1];
            double[] iValues = new double[modul.NumberOfPointsPerIUCurveReal + 1];
            int index = 0;
            double step = 1.0 / (double)modul.NumberOfPointsPerIUCurveReal * 2.0;
            // The bounds lie a quarter step off the grid, so floating-point drift cannot add or drop
            // a pass; the MPP closes the first segment, so the arrays are filled to their last slot.
            for (double t = 0.0; t < 1.0 - step / 4.0; t += step)
            {
                if (useCubic && cubicControlU > 0.0)
                {
                    uValues[index] = (1.0 - t) * (1.0 - t) * (1.0 - t) * startU + 3.0 * (1.0 - t) * (1.0 - t) * t * cubicControlU + 3.0 * (1.0 - t) * t * t * controlU + t * t * t * mppU;
                    iValues[index] = (1.0 - t) * (1.0 - t) * (1.0 - t) * startI + 3.0 * (1.0 - t) * (1.0 - t) * t * cubicControlI + 3.0 * (1.0 - t) * t * t * controlI + t * t * t * mppI;
                }
                else
                {
                    uValues[index] = (1.0 - t) * (1.0 - t) * startU + 2.0 * t * (1.0 - t) * controlU + t * t * mppU;
                    iValues[index] = (1.0 - t) * (1.0 - t) * startI + 2.0 * t * (1.0 - t) * controlI + t * t * mppI;
                }

                index++;
            }

            uValues[index] = mppU;
            iValues[index] = mppI;
            index++;

            // Starts one step in so the MPP is not stored twice.
            for (double t = step; t <= 1.0 + step / 4.0; t += step)
            {
                uValues[index] = (1.0 - t) * (1.0 - t) * mppU + 2.0 * t * (1.0 - t) * secondControlU + t * t * endU;
                iValues[index] = (1.0 - t) * (1.0 - t) * mppI + 2.0 * t * (1.0 - t) * secondControlI + t * t * endI;
                index++;
            }

            // Current is the x axis and voltage the y axis, so the curve gives U for a given I.
            return new LinearInterpolation(iValues, uValues);
        }

        public double GetI(double u)
        {
            // Only voltage-from-current is offered; every call throws.
            throw new NotSupportedException();
        }
        private double GetUFromKennlinie(double i)
        {
            return UvonIKennlinie.GetLinearY(i);
        }

        public double GetU(double i)
        {
            return GetUFromKennlinie(i);
        }

        // Berechnung der Zwischenergebnisse
        // Zwischenwerte Energieverlust
        private void CalculateEnergieverlust(RefPVModul modul)
        {
            // mI0 comes before bI0 and mVImppI0 before bVImppI0, since the second of each pair is
            // built from the first; all use the corrected STC and TL currents and GTL.
            mI0 = PVSolModel.GetMI0(modul.I0Korrigiert, i0TLKorrigiert, GTL.Value);
            bI0 = PVSolModel.GetBI0(modul.I0Korrigiert, mI0);

            mI0TL = PVSolModel.GetMI0TL(i0TLKorrigiert, GTL.Value);

            double vImppI0 = PVSolModel.GetVImppI0STC(modul.ImppKorrigiert, modul.I0Korrigiert);
            mVImppI0 = PVSolModel.GetMvImppI0(vImppI0, PVSolModel.GetVImppI0TL(imppTLKorrigiert, i0TLKorrigiert), GTL.Value);
            bVImppI0 = PVSolModel.GetBvImppI0(vImppI0, mVImppI0);

            g0 = PVSolModel.GetG0(modul.U0STC.Value, PVSolModel.ModelParameter.UocTL, GTL.Value);
        }

        // Zwischenwerte Füllfaktor
        private void CalculateFuellfaktor(RefPVModul modul)
        {
            ffValues = PVSolModel.GetFFValues(PVSolModel.GetFFSTC(modul.U0STC.Value, modul.UmppSTC.Value, modul.I0Korrigiert, modul.ImppKorrigiert), PVSolModel.GetFFTL(PVSolModel.ModelParameter.UocTL, PVSolModel.ModelParameter.UmppTL, i0TLKorrigiert, imppTLKorrigiert), GTL.Value);
        }

        /// <summary>
        /// A standardA of true drops all temperature corrections; both callers pass false and
        /// ignore the returned Umpp, reading the values written into modul instead.
        /// </summary>
        private double CalculateKennwerte(RefPVModul modul, bool standardA)
        {
            double dU0 = (standardA ? 0.0 : PVSolModel.GetDU0(modul.dU_dT.Value, modul.mTmodul.Value));
            double dI0 = (standardA ? 0.0 : PVSolModel.GetDI0(modul.dI_dT.Value, modul.mTmodul.Value));
            double dEta = (standardA ? 0.0 : modul.dEta_dT.Value);
            double fEta = PVSolModel.GetFEta(modul.U0STC.Value, modul.I0Korrigiert, dU0, dI0, dEta, modul.mTmodul.Value);
            double irradiance = modul.Irradiance;
            modul.FillFactor = PVSolModel.GetFF(irradiance, ffValues);
            // If CheckAmAnfang returns false, U0, I0, Impp and Umpp keep whatever modul holds
            // after that call; FillFactor is updated either way.
            if (PVSolModel.CheckAmAnfang(ref modul, g0, dU0))
            {
                modul.U0 = PVSolModel.GetU0(modul.U0STC.Value, g0, dU0, irradiance);
                modul.I0 = PVSolModel.GetI0(mI0, bI0, GTL.Value, dI0, irradiance);

                double vImppI0 = PVSolModel.GetVImppI0(bVImppI0, mVImppI0, GTL.Value, irradiance, i0TLKorrigiert, imppTLKorrigiert);
                if (irradiance < GTL.Value)
                {
                    // Below GTL the ratio is the TL ratio times min(1, 1.1·√FF): FF = 0.64 gives
                    // 0.88, so a TL ratio of 0.9 becomes 0.792.
                    double ffFactor = Math.Min(1.0, Math.Sqrt(modul.FillFactor) * 1.1);
                    vImppI0 = imppTLKorrigiert / i0TLKorrigiert * ffFactor;
                }

                modul.Impp = vImppI0 * modul.I0;
                // FF = Umpp·Impp/(U0·I0) solved for Umpp, then scaled by fEta: FF = 0.75, U0 = 36,
                // I0 = 9 and Impp = 8.5 give 28.59 before fEta.
                modul.Umpp = modul.FillFactor * modul.U0 * modul.I0 / modul.Impp * fEta;
                PVSolModel.CheckKennlinieZumSchluss(ref modul);
            }

            return modul.Umpp;
        }
    }
}
