/*
 * Models a DC maximum-power-point tracker that runs as a two-pass step in each time step. In pass
 * 0 it reads a current-over-voltage curve and finds its unconstrained maximum power. It optionally
 * scales the curve down when the power optimiser is enabled, searches again inside the voltage
 * window and the current and power limits, and publishes the DC power after MPPT efficiency. Pass
 * 1 waits for a DC power limit fed back from the AC side and re-solves the operating point if that
 * limit differs. It then publishes voltage, currents and energy sums, and books the gap to the
 * maximum under one or more curtailment causes. Private fields carry the results and limit flags
 * from pass 0 into pass 1.
 */
using System;
using BravoMex.Simulation.MathHelpers;
using System.Linq;

namespace BravoMex.Simulation.ElectricalSystems {
    public class MPPTracker : Component {
        public Parameter<bool> WRcheck;

        public Parameter<double> Uwr_min;

        public Parameter<double> Uwr_max;

        public Parameter<double> ETA_Mpp_20;

        public Parameter<double> ETA_Mpp_100;

        public Parameter<double> P_DC_Nenn;

        public Parameter<double> I_DC_max;

        public Parameter<double> P_DC_max;

        public Parameter<bool> Leistungsoptimierer;

        private double UDC;

        private double IDC;

        /// <summary>
        /// Number of evenly spaced voltages sampled in each refinement pass of GetMpp; the
        /// constructor sets it to 20.
        /// </summary>
        private int Stützstellen;

        /// <summary>
        /// Unconstrained maximum power of the current curve, computed in pass 0. Pass 1 uses it as
        /// the reference for curtailment loss and as the divisor of the optimiser scale.
        /// </summary>
        private double Pmpp;

        private double PDC;

        /// <summary>
        /// Set when the operating point was moved because the current limit was hit; in pass 1 it
        /// selects the current-limit loss bucket.
        /// </summary>
        private bool IDCmaxGrenze;

        /// <summary>
        /// Set when the DC power limit, or the optimiser scaling in pass 0, capped the operating
        /// point; it selects the power-limit loss bucket.
        /// </summary>
        private bool PDCmaxGrenze;

        private bool PoptimizerAbregelung;

        /// <summary>
        /// Set in pass 1 when the AC-side limit caps the operating point. After the flag
        /// reconciliation it selects the AC loss bucket, or the start-up bucket when PDC is below
        /// 10 % of P_DC_Nenn.
        /// </summary>
        private bool StartabregelungAchtungMitspeichern;

        /// <summary>
        /// Sum of the InSTCPower array, read once. While it is 0.0, pass 0 cannot proceed without
        /// that input; once it is non-zero it is never re-read.
        /// </summary>
        private double STCPower;

        /// <summary>
        /// Factor by which the curve currents are scaled for optimiser curtailment (1.0 means
        /// none), published through OutPPoptimizerAbregelung.
        /// </summary>
        private double PAbegrenzung;

        public Port<LinearInterpolation> InKennlinie;

        public Port<double> OutPPoptimizerAbregelung;

        public Port<double> InPDCmaxACAbregelung;

        public Port<double[]> InSTCPower;

        public Port<double> OutUDC;

        public Port<double> OutIDC;

        public Port<double> OutIFeld;

        public Port<double> OutPDCTest;

        public Port<double> OutSTCPower;

        public SumPort Ea;

        public SumPort Eb;

        public SumPort EverlustAbregelungPdcStart;

        public SumPort EverlustAbregelungU;

        public SumPort EverlustAbregelungI;

        public SumPort EverlustAbregelungP;

        public SumPort EverlustAbregelungPAC;

        public MPPTracker(string name, SimulationInfo info)
            : base(name, info) {
            this.Stützstellen = 20;
            this.PAbegrenzung = 1.0;
            this.InKennlinie = new Port<LinearInterpolation>(this, "Kennlinie", info, Contexts.Unspecific, PortClassification.Inlet);
            this.InPDCmaxACAbregelung = new Port<double>(this, "PDCmaxAC", info, Contexts.Power, PortClassification.Inlet);
            this.InSTCPower = new Port<double[]>(this, "STCPower", info, Contexts.Power, PortClassification.Inlet);
            this.OutPPoptimizerAbregelung = new Port<double>(this, "PPoptimizerAbregelung", info, Contexts.Factor0To1, PortClassification.Outlet);
            this.OutUDC = new Port<double>(this, "UDC", info, Contexts.Voltage, PortClassification.Outlet);
            this.OutIDC = new Port<double>(this, "IDC", info, Contexts.Current, PortClassification.Outlet);
            this.OutPDCTest = new Port<double>(this, "PDCTest", info, Contexts.Power, PortClassification.Outlet);
            this.OutIFeld = new Port<double>(this, "IFeld", info, Contexts.Current, PortClassification.Outlet);
            this.OutSTCPower = new Port<double>(this, "STCPowerOut", info, Contexts.Power, PortClassification.Outlet);
            this.Ea = new SumPort(this, "Ea", info, Contexts.Power, PortClassification.Outlet);
            this.Eb = new SumPort(this, "DC-Ausgangsleistung", info, Contexts.Power, PortClassification.Outlet);
            this.EverlustAbregelungPdcStart = new SumPort(this, "EverlustAbregelungPdcStart", info, Contexts.Power, PortClassification.Outlet);
            this.EverlustAbregelungU = new SumPort(this, "EverlustAbregelungU", info, Contexts.Power, PortClassification.Outlet);
            this.EverlustAbregelungI = new SumPort(this, "EverlustAbregelungI", info, Contexts.Power, PortClassification.Outlet);
            this.EverlustAbregelungP = new SumPort(this, "EverlustAbregelungP", info, Contexts.Power, PortClassification.Outlet);
            this.EverlustAbregelungPAC = new SumPort(this, "EverlustAbregelungPAC", info, Contexts.Power, PortClassification.Outlet);
            this.WRcheck = new Parameter<bool>(this, "WR-Check", Contexts.YesNo);
            this.Uwr_min = new Parameter<double>(this, "Uwr_min", Contexts.Voltage);
            this.Uwr_max = new Parameter<double>(this, "Uwr_max", Contexts.Voltage);
            this.ETA_Mpp_20 = new Parameter<double>(this, "Wirkungsgrad MPPT bei 20% PDC,Nenn", Contexts.Factor0To1);
            this.ETA_Mpp_100 = new Parameter<double>(this, "Wirkungsgrad MPPT bei 100% PDC,Nenn", Contexts.Factor0To1);
            this.P_DC_Nenn = new Parameter<double>(this, "P_DC_Nenn", Contexts.Power);
            this.I_DC_max = new Parameter<double>(this, "IDCmax", Contexts.Current);
            this.P_DC_max = new Parameter<double>(this, "PDCDmax", Contexts.Power);
            this.Leistungsoptimierer = new Parameter<bool>(this, "Leistungsoptimierer", Contexts.YesNo);
        }

        private bool CompareHigher(double a, double b) {
            return a > b;
        }

        /// <summary>
        /// For positive f this tests whether a·f exceeds b. With a current, a power limit and a
        /// voltage: 10 A at 400 V against 3500 W gives 10 &gt; 8.75, so the limit is exceeded.
        /// </summary>
        private bool CompareHigher(double a, double b, double f) {
            return a > b / f;
        }

        /// <summary>
        /// Returns {voltage, current} of the best point that respects the voltage window and the
        /// current and power limits, and reports through IDCcheck and PDCcheck which limit moved
        /// it. It scans the samples for the global maximum, then for the maximum inside the window,
        /// then swaps in a sample below the current or power limit if needed. When the global
        /// maximum was not reachable, a bracketed grid search of up to four passes refines the
        /// point between samples. The curve must have at least one sample, and the PDC_max == 0
        /// branch reads two.
        /// </summary>
        private double[] GetMpp(LinearInterpolation KennlinieImpp, int Intervall, double Uwr_min, double Uwr_max, double IDC_max, double PDC_max, ref bool IDCcheck, ref bool PDCcheck) {
            double pMPP = 0.0;
            double uMPP = 1.0;
            double iMPP = 0.0;
            double uStart = Uwr_min;
            // The window cannot extend past the last sampled voltage; if that leaves the window
            // empty, the result is {0, 0}.
            Uwr_max = Math.Min(Uwr_max, KennlinieImpp.xWerte[KennlinieImpp.xWerte.Length - 1]);
            if (Uwr_max < Uwr_min) {
                return new double[2];
            }
            double uEnd = Uwr_max;
            bool grenzeErreicht;
            for (int i = 0; i < KennlinieImpp.xWerte.Length; i++) {
                double uWert = KennlinieImpp.xWerte[i];
                double iWert = KennlinieImpp.yWerte[i];
                double pWert = uWert * iWert;
                // Uses >= so that, among equal powers, the later sample wins; pMax keeps this
                // maximum as an upper bound for the refinement below.
                if (pWert >= pMPP) {
                    pMPP = pWert;
                    uMPP = uWert;
                    iMPP = iWert;
                }
            }
            double pMax = pMPP;
            // begrenzt is true when the global maximum lies outside the window or breaks a limit.
            // The refinement loop runs only in that case, because verbessert starts with this
            // value.
            bool begrenzt = uMPP > Uwr_max || uMPP < Uwr_min || iMPP > IDC_max || pMPP > PDC_max;
            // Second scan finds the best point inside the window and brackets ±10 % of its
            // voltage, clipped to the window: 400 V in a 200–800 V window gives 360–440 V. If no
            // sample lies inside, pMPP stays 0 and uMPP keeps its first-scan value.
            pMPP = 0.0;
            for (int i = 0; i < KennlinieImpp.xWerte.Length; i++) {
                double uWert = KennlinieImpp.xWerte[i];
                if (uWert >= Uwr_min && uWert <= Uwr_max) {
                    double iWert = KennlinieImpp.yWerte[i];
                    if (uWert * iWert > pMPP) {
                        pMPP = uWert * iWert;
                        uMPP = uWert;
                        iMPP = iWert;
                        uStart = Math.Max(Uwr_min, 0.9 * uWert);
                        uEnd = Math.Min(Uwr_max, 1.1 * uWert);
                    }
                }
            }
            // The current at the chosen point is pMPP/uMPP. If it exceeds IDC_max, the first
            // sample with current below the limit is taken, bracketed by its predecessor; index 0
            // is bumped to 1 so that j - 1 stays valid.
            IDCcheck = CompareHigher(pMPP / uMPP, IDC_max);
            if (IDCcheck) {
                for (int j = 0; j < KennlinieImpp.yWerte.Length; j++) {
                    if (KennlinieImpp.yWerte[j] < IDC_max) {
                        if (j == 0) {
                            j = 1;
                        }
                        pMPP = KennlinieImpp.xWerte[j] * KennlinieImpp.yWerte[j];
                        uMPP = KennlinieImpp.xWerte[j];
                        iMPP = KennlinieImpp.yWerte[j];
                        uStart = Math.Max(Uwr_min, KennlinieImpp.xWerte[j - 1]);
                        uEnd = Math.Min(Uwr_max, KennlinieImpp.xWerte[j]);
                        break;
                    }
                }
            }
            // If the chosen point's power exceeds PDC_max, the current flag is cleared so that
            // only the power limit is reported. The point then moves to the sample just before the
            // first one above PDC_max, passing over candidates at voltage 0 or below. If none
            // qualifies, pMPP stays 0.
            PDCcheck = CompareHigher(pMPP / uMPP, PDC_max, uMPP);
            if (PDCcheck) {
                IDCcheck = false;
                pMPP = 0.0;
                if (PDC_max == 0.0) {
                    pMPP = KennlinieImpp.xWerte[0] * KennlinieImpp.yWerte[0];
                    uMPP = KennlinieImpp.xWerte[0];
                    iMPP = KennlinieImpp.yWerte[0];
                    uStart = Math.Max(Uwr_min, uMPP);
                    uEnd = Math.Min(Uwr_max, KennlinieImpp.xWerte[1]);
                } else {
                    for (int k = 0; k < KennlinieImpp.yWerte.Length; k++) {
                        if (KennlinieImpp.xWerte[k] * KennlinieImpp.yWerte[k] > PDC_max) {
                            if (k == 0) {
                                k = 1;
                            }
                            if (!(KennlinieImpp.xWerte[k - 1] <= 0.0)) {
                                pMPP = KennlinieImpp.xWerte[k - 1] * KennlinieImpp.yWerte[k - 1];
                                uMPP = KennlinieImpp.xWerte[k - 1];
                                iMPP = KennlinieImpp.yWerte[k - 1];
                                uStart = Math.Max(Uwr_min, KennlinieImpp.xWerte[k - 1]);
                                // Reads xWerte[k] unless the curve has a single sample, where
                                // index 0 is read instead.
                                uEnd = Math.Min(Uwr_max, KennlinieImpp.xWerte[(KennlinieImpp.xWerte.Length > 1) ? k : 0]);
                                break;
                            }
                        }
                    }
                }
            }
            // Shortcut for a limited maximum: if the bracket's upper voltage, interpolated with
            // GetY, meets both limits and beats the sampled point, it is returned without
            // refinement.
            if (begrenzt) {
                double uTest = uEnd;
                double iTest = KennlinieImpp.GetY(uTest);
                if (!CompareHigher(iTest, IDC_max) && !CompareHigher(iTest, PDC_max, uTest) && uTest * iTest > pMPP) {
                    double[] array = new double[2] {
                        uTest,
                        iTest
                    };
                    return array;
                }
            }
            grenzeErreicht = false;
            bool verbessert = begrenzt;
            double untereGrenze = uStart;
            double obereGrenze = uEnd;
            int durchlauf = 0;
            // Each pass samples Intervall points across [untereGrenze, obereGrenze] and repeats
            // only while the last pass improved power or hit a limit. There are at most four
            // passes, and the loop stops once the step is below 0.01; 20 points over 360–440 V
            // give a step of 80/19 ≈ 4.21 V.
            while ((grenzeErreicht || verbessert) && untereGrenze < obereGrenze && durchlauf < 4) {
                grenzeErreicht = false;
                verbessert = false;
                double schritt = 1.0 / (Intervall - 1.0) * (obereGrenze - untereGrenze);
                if (schritt < 0.01) {
                    break;
                }
                uStart = untereGrenze;
                uEnd = obereGrenze;
                for (int n = 0; n < Intervall; n++) {
                    double uPunkt = uStart + n * schritt;
                    if (uPunkt > uEnd) {
                        break;
                    }
                    double iPunkt = KennlinieImpp.GetLinearY(uPunkt);
                    // Caps interpolated currents so that no sampled power exceeds pMax.
                    if (iPunkt > pMax / uPunkt) {
                        iPunkt = pMax / uPunkt;
                    }
                    // Above the current limit, the lower bound moves one step past this point and
                    // the pass ends, so the next pass searches higher voltages.
                    if (CompareHigher(iPunkt, IDC_max)) {
                        untereGrenze = uPunkt;
                        untereGrenze += schritt;
                        grenzeErreicht = true;
                        break;
                    }
                    // Above the power limit, the next pass searches between the previous point and
                    // this one.
                    if (CompareHigher(iPunkt, PDC_max, uPunkt)) {
                        untereGrenze = uPunkt - schritt;
                        obereGrenze = uPunkt;
                        grenzeErreicht = true;
                        break;
                    }
                    // Gains of 0.1 or less are ignored; on a gain the bracket narrows to one step
                    // above the new best point.
                    if (uPunkt * iPunkt > pMPP + 0.1) {
                        pMPP = uPunkt * iPunkt;
                        uMPP = uPunkt;
                        iMPP = iPunkt;
                        verbessert = true;
                        untereGrenze = uPunkt;
                        obereGrenze = uPunkt + schritt;
                        if (obereGrenze >= uEnd) {
                            break;
                        }
                    }
                }
                durchlauf++;
            }
            double[] array2 = new double[2] {
                uMPP,
                iMPP
            };
            return array2;
        }

        /// <summary>
        /// Returns ETA100 at a load a = U·I/Pnenn of 0.2 or more. Below that the result is linear
        /// in a, passing ETA20 at a = 0.1 and ETA100 at 0.2. With ETA100 = 0.98 and ETA20 = 0.96, a
        /// = 0.1 gives 0.96 and a = 0 gives 0.94.
        /// </summary>
        private double GetETA(double U, double I, double Pnenn, double ETA100, double ETA20) {
            double auslastung = U * I / Pnenn;
            if (auslastung < 0.2) {
                return ETA100 - 2.0 * (ETA100 - ETA20) + auslastung / 0.2 * 2.0 * (ETA100 - ETA20);
            }
            return ETA100;
        }

        /// <summary>
        /// Two-pass state machine on base.loop. Case 0 advances loop and returns RepeatStep; case 1
        /// resets loop to 0 and returns Restart. While an awaited input is absent, either case
        /// returns Successful without advancing.
        /// </summary>
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize) {
            SimulationStatus result = SimulationStatus.Successful;
            switch (base.loop) {
                case 0: {
                        // Limit flags are recomputed from scratch in each time step.
                        this.IDCmaxGrenze = false;
                        this.PDCmaxGrenze = false;
                        this.StartabregelungAchtungMitspeichern = false;
                        if (this.STCPower.Equals(0.0)) {
                            if (!this.InSTCPower.NewValueAvailable) {
                                return result;
                            }
                            this.STCPower = this.InSTCPower.NewValue.Sum();
                        }
                        if (InKennlinie.NewValueAvailable) {
                            LinearInterpolation KennlinieImpp = InKennlinie.NewValue;
                            // Unconstrained search (no window or limits) gives Pmpp; the flags it
                            // writes are overwritten by the second call.
                            double[] mPP = GetMpp(KennlinieImpp, Stützstellen, 0.0, double.MaxValue, double.MaxValue, double.MaxValue, ref IDCmaxGrenze, ref PDCmaxGrenze);
                            Pmpp = mPP[0] * mPP[1];
                            // Works on a copy so that the scaling leaves the input curve
                            // unchanged: Pmpp = 5000 W with P_DC_max = 4000 W scales every current
                            // by 0.8.
                            LinearInterpolation linearInterpolation = new LinearInterpolation((double[])InKennlinie.NewValue.xWerte.Clone(), (double[])InKennlinie.NewValue.yWerte.Clone());
                            PAbegrenzung = 1.0;
                            if (Leistungsoptimierer.Value && Pmpp > P_DC_max.Value) {
                                PAbegrenzung = P_DC_max.Value / Pmpp;
                                for (int i = 0; i < linearInterpolation.yWerte.Length; i++) {
                                    linearInterpolation.yWerte[i] *= PAbegrenzung;
                                }
                            }
                            double[] mPP2 = GetMpp(linearInterpolation, Stützstellen, Uwr_min.Value, Uwr_max.Value, I_DC_max.Value, P_DC_max.Value, ref IDCmaxGrenze, ref PDCmaxGrenze);
                            UDC = mPP2[0];
                            IDC = mPP2[1];
                            // Caps the current so that the constrained point never reports more
                            // power than Pmpp.
                            if (Pmpp < UDC * IDC) {
                                IDC = Pmpp / UDC;
                            }
                            // Optimiser scaling counts as power-limit curtailment.
                            if (PAbegrenzung < 1.0) {
                                PDCmaxGrenze = true;
                                IDCmaxGrenze = false;
                            }
                            // Efficiency is looked up with the unscaled curve's current at UDC,
                            // not with IDC.
                            PDC = UDC * IDC * GetETA(UDC, KennlinieImpp.GetY(UDC), P_DC_Nenn.Value, ETA_Mpp_100.Value, ETA_Mpp_20.Value);
                            OutPDCTest.NewValue = PDC;
                            OutSTCPower.NewValue = this.STCPower;
                            base.loop++;
                            result = SimulationStatus.RepeatStep;
                        }
                        break;
                    }
                // Waits for the DC limit from the AC side. When it equals the pass-0 PDC to within
                // 1e-6, UDC and IDC from pass 0 are kept and only the outputs are written.
                case 1: {
                        PAbegrenzung = 1.0;
                        if (InPDCmaxACAbregelung.NewValueAvailable) {
                            if (!(Math.Abs(InPDCmaxACAbregelung.NewValue - PDC) < 1E-06)) {
                                // This curve wraps copies of the input arrays.
                                LinearInterpolation kennlinieUDC = new LinearInterpolation((double[])InKennlinie.NewValue.xWerte.Clone(), (double[])InKennlinie.NewValue.yWerte.Clone());
                                if (Leistungsoptimierer.Value) {
                                    // A NaN limit leaves the scale at 1.0; otherwise scale =
                                    // limit/Pmpp, so 3000 W over 5000 W gives 0.6.
                                    PAbegrenzung = (double.IsNaN(InPDCmaxACAbregelung.NewValue) ? 1.0 : (InPDCmaxACAbregelung.NewValue / Pmpp));
                                    for (int j = 0; j < kennlinieUDC.yWerte.Length; j++) {
                                        kennlinieUDC.yWerte[j] *= PAbegrenzung;
                                    }
                                }
                                // A zero limit shuts the tracker off and counts as AC curtailment.
                                if (Math.Abs(InPDCmaxACAbregelung.NewValue - 0.0) < 1E-06) {
                                    UDC = 0.0;
                                    IDC = 0.0;
                                    StartabregelungAchtungMitspeichern = true;
                                } else {
                                    // The AC limit replaces P_DC_max, and GetMpp's power-limit
                                    // result is written straight into the AC flag.
                                    double[] mPP = GetMpp(kennlinieUDC, Stützstellen, Uwr_min.Value, Uwr_max.Value, I_DC_max.Value, InPDCmaxACAbregelung.NewValue, ref IDCmaxGrenze, ref StartabregelungAchtungMitspeichern);
                                    UDC = mPP[0];
                                    IDC = mPP[1];
                                    // Negative results are treated as a shutdown.
                                    if (UDC < 0.0 || IDC < 0.0) {
                                        UDC = 0.0;
                                        IDC = 0.0;
                                        StartabregelungAchtungMitspeichern = true;
                                    }
                                }
                                if (!double.IsNaN(InPDCmaxACAbregelung.NewValue) && PAbegrenzung < 1.0) {
                                    StartabregelungAchtungMitspeichern = true;
                                    IDCmaxGrenze = false;
                                }
                            }
                            OutIFeld.NewValue = IDC;
                            OutPPoptimizerAbregelung.NewValue = PAbegrenzung;
                            OutUDC.NewValue = UDC;
                            // Current after MPPT efficiency, again evaluated with the input
                            // curve's current at UDC.
                            double idcAusgang = (OutIDC.NewValue = IDC * GetETA(UDC, InKennlinie.NewValue.GetY(UDC), P_DC_Nenn.Value, ETA_Mpp_100.Value, ETA_Mpp_20.Value));
                            // When the pass-0 PDC already exceeded the AC limit, the AC cause
                            // takes over and the DC limit flags are cleared.
                            if (!double.IsNaN(InPDCmaxACAbregelung.NewValue) && PDC > InPDCmaxACAbregelung.NewValue && StartabregelungAchtungMitspeichern) {
                                PDCmaxGrenze = false;
                                IDCmaxGrenze = false;
                            }
                            // The AC flag survives only if neither DC limit applies; abregelungU
                            // covers the case where no limit flag is set.
                            StartabregelungAchtungMitspeichern = StartabregelungAchtungMitspeichern && !IDCmaxGrenze && !PDCmaxGrenze;
                            bool abregelungU = !IDCmaxGrenze && !PDCmaxGrenze && !StartabregelungAchtungMitspeichern;
                            Ea.NewValue = UDC * IDC;
                            // AC curtailment while PDC is below 10 % of P_DC_Nenn moves to the
                            // start-up bucket: PDC 400 W with P_DC_Nenn 5000 W qualifies.
                            bool startAbregelung = StartabregelungAchtungMitspeichern && PDC < 0.1 * P_DC_Nenn.Value;
                            if (startAbregelung) {
                                StartabregelungAchtungMitspeichern = false;
                            }
                            // Loss is Pmpp minus the DC power before efficiency. Each bucket
                            // receives it only when its flag is set; otherwise it gets 0.
                            double verlust = Pmpp - UDC * IDC;
                            EverlustAbregelungPdcStart.NewValue = (startAbregelung ? verlust : 0.0);
                            EverlustAbregelungU.NewValue = (abregelungU ? verlust : 0.0);
                            EverlustAbregelungI.NewValue = (IDCmaxGrenze ? verlust : 0.0);
                            EverlustAbregelungP.NewValue = (PDCmaxGrenze ? verlust : 0.0);
                            EverlustAbregelungPAC.NewValue = (StartabregelungAchtungMitspeichern ? verlust : 0.0);
                            Eb.NewValue = UDC * idcAusgang;
                            base.loop = 0;
                            result = SimulationStatus.Restart;
                        }
                        break;
                    }
            }
            return result;
        }
    }
}
