using System;
using System.Collections.Generic;
using System.ComponentModel;
using BravoMex.Simulation.MathHelpers;

namespace BravoMex.Simulation.ElectricalSystems
{
    /// <summary>
    /// Represents a PVModul.
    /// </summary>
    public class PVModul : SubComponent, IPvModul
    {
        /// <summary>
        /// Voltage drop per conducting bypass diode, in the units of the curve's voltage values;
        /// the shaded-curve builders subtract it once per shaded diode, and GetDiodeLosses adds it
        /// to the module voltage to form the loss share.
        /// </summary>
        private readonly double strangDiodenVerlustProBypassdiode = 1.0;
        /// <summary>
        /// Diffuse shading factor in 0..1; it scales the current of the diffuse curve directly and,
        /// multiplied by the diffuse share of irradiance, the current of the whole curve (see
        /// CalculateKennlinie).
        /// </summary>
        public Parameter<double> AbschattungDiffus;

        //---------------------PARAMETER--------------------------------------------------------------------------------------------
        public ParameterArray<sbyte> AbschattungsgradHorizontal;
        /// <summary>
        /// Vertical counterpart with the same indexing and percent scale; after scaling, both
        /// directions must reach 0.001 before any diode counts as shaded.
        /// </summary>
        public ParameterArray<sbyte> AbschattungsgradVertikal;
        //-----------Intern

        //--------------------Variablen allgemein------------------------
        private double[] cacheAbschattung;
        /// <summary>
        /// These cache keys start negative, so the first call with a non-negative time and step
        /// size always computes instead of returning a cached result.
        /// </summary>
        private int cacheSchrittweite = -10;
        private int cacheZeitAbschattung = -1000;

        private int cacheZeitKennlinie = -10;
        /// <summary>
        /// Shading of the last sample as fractions, returned for any wrapped time after
        /// letzterZeitpunkt.
        /// </summary>
        private double[] letzteAbschattung;
        /// <summary>
        /// Copied from the ZeitReihe length in AktualisiereParameter; bounds the search loop in
        /// GetAbschattungsgrad.
        /// </summary>
        private int anzahlZeitpunkte;
        /// <summary>
        /// Bypass diode count of the reference module; half-cell modules count shading in half
        /// cells, two per diode.
        /// </summary>
        private int anzahlDioden;
        private int letzterZeitpunkt;
        /// <summary>
        /// Index where the previous lookup stopped, so consecutive ascending times scan forward
        /// from there instead of from the first sample.
        /// </summary>
        private int suchStartIndex;
        /// <summary>
        /// Holds the shaded count: diodes, half cells for half-cell modules, or -1 when the module
        /// has no diodes; it is logged as a sum.
        /// </summary>
        public StateVariable<int> NrOfShadowedStrings;
        //------------Parameters--------------------------------------------------------------
        private bool istHalbzellenModul = false;
        /// <summary>
        /// True for cell type ids 0, 1 and 7; selects the sub-curve model over the current-offset
        /// model in CalculateKennlinie.
        /// </summary>
        private bool cacheIst1ProNRZelle;

        public Parameter<string> PVFeld;
        public Parameter<string> Ref;
        private bool istVertikal;
        /// <summary>
        /// Set only through SetRefMod; nearly every member dereferences it, so it must be set
        /// before AktualisiereParameter, CalculateKennlinie or any property that reads the
        /// reference module.
        /// </summary>
        private IRefModul refModul;

        public Parameter<int> Strang;
        public LinearInterpolation UvonIKennlinieDiffus;
        /// <summary>
        /// Curve before the power optimizer is applied, stored by the curve builders when the
        /// reference module has an optimizer; GetDiodeLosses reads voltages from it in that case.
        /// </summary>
        public LinearInterpolation UvonIKennlinieVerdecktDurchLeistungsoptimierer;
        /// <summary>
        /// Static diode loss used as a voltage factor (1 - loss) in SkaliereKennlinie; it is 0 when
        /// a shading series exists, since shaded diodes are then modelled in the curve itself.
        /// </summary>
        private double verlustBeiUberDimensionierung;
        /// <summary>
        /// Manufacturer loss applied as a voltage factor (1 - loss), or 0 when CalculateKennlinie
        /// is told there are no mismatch losses.
        /// </summary>
        private double mismatchVerlust;
        /// <summary>
        /// Sample times compared against the simulation time after it is wrapped into one period;
        /// the lookup expects them in ascending order.
        /// </summary>
        public ParameterArray<int> ZeitReihe;

        /// <summary>
        /// Reference id plus whole-percent diffuse shading; GetIdForUniqueModule appends the shaded
        /// count to it.
        /// </summary>
        private string uniqueModuleId;

        /// <summary>
        /// Current on x, voltage on y, so GetY(current) yields the voltage at that current.
        /// </summary>
        private LinearInterpolation uvonIKennlinie;

        private double pmpp;

        /// <summary>
        /// Holds shaded Pmpp divided by unshaded Pmpp, or 1 minus the diffuse shading when no
        /// diodes are shaded.
        /// </summary>
        private double ratioPmppOhneSchattenZuPmppMit;

        /// <summary>
        /// Tracked Pmpp minus the highest power of the optimizer output curve.
        /// </summary>
        private double powerOptimizerLosses;

        /// <summary>
        ///     Gibt die UI-Kennlinie des PV-Moduls
        /// </summary>
        public LinearInterpolation UvonIKennlinie
        {
            get => uvonIKennlinie;
            set => uvonIKennlinie = value;
        }

        /// <summary>
        ///     Der Punkt auf der I-U-Kennlinie mit dem größten Produkt aus Strom * Spannung
        ///     -> Arbeitspunkt mit maximaler Leistung
        /// </summary>
        public double Pmpp
        {
            get => pmpp;
            set => pmpp = value;
        }

        /// <summary>
        /// With an optimizer and more than two points, scans this module's own curve for the
        /// largest current × voltage and returns that point's voltage; otherwise the reference
        /// module's value. Ties keep the first point, and with no point of positive power the
        /// result is 0.
        /// </summary>
        public double Umpp
        {
            get
            {
                if (refModul.Modul.HasPowerOptimizer.Value &&
                    UvonIKennlinie       != null &&
                    UvonIKennlinie.xWerte.Length > 2)
                {
                    var p = 0.0;
                    var U = 0.0;
                    for (var i = 0; i < UvonIKennlinie.xWerte.Length; i++)
                    {
                        var u = UvonIKennlinie.yWerte[i];
                        var i0 = UvonIKennlinie.xWerte[i];
                        var p0 = u * i0;
                        if (p0 > p)
                        {
                            p = p0;
                            U = u;
                        }
                    }

                    return U;
                }

                return refModul.Modul.Umpp;
            }
        }

        /// <summary>
        /// Same scan as Umpp but returns the current of the best point; for points (8 A, 30 V) and
        /// (9 A, 28 V) powers are 240 and 252, so 9 is returned.
        /// </summary>
        public double Impp
        {
            get
            {
                if (refModul.Modul.HasPowerOptimizer.Value &&
                    UvonIKennlinie       != null &&
                    UvonIKennlinie.xWerte.Length > 2)
                {
                    var p = 0.0;
                    var I = 0.0;
                    for (var i = 0; i < UvonIKennlinie.xWerte.Length; i++)
                    {
                        var u = UvonIKennlinie.yWerte[i];
                        var i0 = UvonIKennlinie.xWerte[i];
                        var p0 = u * i0;
                        if (p0 > p)
                        {
                            p = p0;
                            I = i0;
                        }
                    }

                    return I;
                }

                return refModul.Modul.Impp;
            }
        }

        public double RatioPmppOhneSchattenZuPmppMit
        {
            get => ratioPmppOhneSchattenZuPmppMit;
            set => ratioPmppOhneSchattenZuPmppMit = value;
        }

        public double TemperaturVerlust => refModul.Modul.TemperatureLoss;

        public double HerstellerAngabenVerlust => refModul.Modul.Ver_Herstellerangaben.Value;

        /// <summary>
        /// True when the reference curve has at least two points, the same condition under which
        /// CalculateKennlinie builds a real curve instead of the zero placeholder.
        /// </summary>
        public bool RefModHasIvCurveOtherThan0 =>
            refModul.UvonIKennlinie       != null &&
            refModul.UvonIKennlinie.xWerte.Length > 1;

        /// <summary>
        /// Creates all parameters and the shaded-count state variable, so these fields are non-null
        /// after construction; the reference module is not set here and must come through
        /// SetRefMod.
        /// </summary>
        public PVModul(Component parent, string name) : base(parent, name)
        {
            base.TypesOfComponentThatUseThisClass.Add(typeof(PVGenerator));
            Ref = new Parameter<string>(this, Definitions.LID_Parameter_RowValue, Contexts.Guid); //intern
            PVFeld = new Parameter<string>(this, Definitions.LID_Parameter_PVFeldbezeichnung, Contexts.IndikatorString);
            //Intern
            Strang = new Parameter<int>(this, Definitions.LID_Parameter_StringNumber, Contexts.NumberOf);
            ZeitReihe = new ParameterArray<int>(this, Definitions.LID_Parameter_TimeSeries, Contexts.Time);
            AbschattungsgradHorizontal =
                new ParameterArray<sbyte>(this, Definitions.LID_Parameter_ShadowingHorizontal, Contexts.Factor0To1);
            AbschattungsgradVertikal =
                new ParameterArray<sbyte>(this, Definitions.LID_Parameter_ShadowingVertical, Contexts.Factor0To1);
            AbschattungDiffus =
                new Parameter<double>(this, Definitions.LID_Parameter_DiffuseShadowingFactor, Contexts.Factor0To1);
            NrOfShadowedStrings = new StateVariable<int>(this, Definitions.LID_StateVar_ShadowedStrings, parent.Info,
                                                         Contexts.NumberOf, LogValueType.Sum);
        }

        public void CalculateKennlinie(SimulationInfo info, bool isThereEverShadow, bool hasNoMismatchLosses)
        {
            var time = info.SimulationTime;
            var stepSize = info.StepSize;
            // The cache key is only the whole-second time and step size; a repeated call within
            // the same second and step returns at once even if the shadow or mismatch flags
            // differ.
            if ((int) time == cacheZeitKennlinie && (int) stepSize == cacheSchrittweite)
            {
                return;
            }

            cacheZeitKennlinie = (int) time;
            cacheSchrittweite = (int) stepSize;
            mismatchVerlust =
                hasNoMismatchLosses ? 0 : refModul.Modul.Ver_Herstellerangaben.Value;
            var anzahlVerschattet = 0;
            double abschattungHorizontal = 0, abschattungVertikal = 0;
            // Without shading the count stays 0, so the full reference curve is only scaled for
            // diffuse shading.
            if (isThereEverShadow)
            {
                var abschattung = GetAbschattungsgrad(time, stepSize);
                abschattungHorizontal = abschattung[0];
                abschattungVertikal = abschattung[1];
                anzahlVerschattet =
                    BerechneAnzahlVerschatteterDioden(abschattungVertikal, abschattungHorizontal,
                                                      anzahlDioden);
            }

            NrOfShadowedStrings.Value = anzahlVerschattet;

            // With fewer than two reference points no curve can be shaped: single-point zero
            // curves, zero Pmpp and losses and a ratio of 1 are stored. The shaded count set above
            // is kept.
            if (refModul.UvonIKennlinie  == null ||
                refModul.UvonIKennlinie.xWerte.Length < 2)
            {
                UvonIKennlinie = new LinearInterpolation(new double[1], new double[1]);
                UvonIKennlinieDiffus = new LinearInterpolation(new double[1], new double[1]);
                Pmpp = 0;
                PowerOptimizerLosses = 0;
                RatioPmppOhneSchattenZuPmppMit = 1;
                return;
            }

            LinearInterpolation kennlinieOhneSchatten = null;
            if (refModul.UvonIKennlinieDiffus != null)
            {
                UvonIKennlinieDiffus =
                    new LinearInterpolation(refModul.UvonIKennlinieDiffus.xWerte,
                                                  refModul.UvonIKennlinieDiffus.yWerte);
            }

            // Share of current lost to diffuse shading: the diffuse share of irradiance times
            // AbschattungDiffus, or AbschattungDiffus alone when no new diffuse value exists.
            // Example: diffuse 200, G 800, factor 0.4 gives 0.25 × 0.4 = 0.1, so currents are
            // scaled by 0.9.
            var diffuseVerschattung = (refModul.Modul.einstrahlungDiffusIn.NewValueAvailable
                ? refModul.Modul.einstrahlungDiffusIn.NewValue /
                  refModul.Modul.G.NewValue
                : 1.0) * AbschattungDiffus.Value;

            // Cell types 0, 1 and 7 combine direct and diffuse curves per shaded diode; the others
            // compress the shaded part of the curve along the current axis by the shading in
            // string direction.
            if (cacheIst1ProNRZelle)
            {
                UvonIKennlinie =
                    BerechneKennlinieMitSubkennlinien(refModul.UvonIKennlinie, refModul.UvonIKennlinieDiffus,
                                                      anzahlVerschattet, anzahlDioden,
                                                      strangDiodenVerlustProBypassdiode, true,
                                                      AbschattungDiffus.Value, diffuseVerschattung);
                // The unshaded comparison curve is built only when diodes are shaded, with
                // berechnePmpp false so Pmpp keeps the shaded maximum, and with no diffuse
                // shading.
                if (anzahlVerschattet > 0)
                {
                    kennlinieOhneSchatten =
                        BerechneKennlinieMitSubkennlinien(refModul.UvonIKennlinie, refModul.UvonIKennlinieDiffus,
                                                          0, anzahlDioden, strangDiodenVerlustProBypassdiode,
                                                          false, 0.0, 0.0);
                }
            }
            else
            {
                UvonIKennlinie =
                    BerechneKennlinie(abschattungVertikal, abschattungHorizontal, istVertikal,
                                      refModul.UvonIKennlinie, refModul.UvonIKennlinieDiffus,
                                      anzahlVerschattet, anzahlDioden, strangDiodenVerlustProBypassdiode, true,
                                      AbschattungDiffus.Value, diffuseVerschattung);
                if (anzahlVerschattet > 0)
                {
                    kennlinieOhneSchatten =
                        BerechneKennlinie(0.0, 0.0, istVertikal, refModul.UvonIKennlinie,
                                          refModul.UvonIKennlinieDiffus, 0, anzahlDioden,
                                          strangDiodenVerlustProBypassdiode, false, 0.0, 0.0);
                }
            }

            // Compares the highest current × voltage of the shaded and unshaded curves; the stored
            // value is shaded over unshaded, e.g. 240 / 300 = 0.8. A count of -1 skips this and
            // falls to the diffuse-only ratio.
            if (anzahlVerschattet > 0                 &&
                kennlinieOhneSchatten  != null       &&
                kennlinieOhneSchatten.xWerte.Length > 1)
            {
                var pmppOhneSchatten = 0.0;
                for (var i = 0; i < kennlinieOhneSchatten.xWerte.Length; i++)
                {
                    var c = kennlinieOhneSchatten.xWerte[i] * kennlinieOhneSchatten.yWerte[i];
                    if (c > pmppOhneSchatten)
                    {
                        pmppOhneSchatten = c;
                    }
                }

                var pmppMitSchatten = 0.0;
                for (var i = 0; i < UvonIKennlinie.xWerte.Length; i++)
                {
                    var c = UvonIKennlinie.xWerte[i] * UvonIKennlinie.yWerte[i];
                    if (c > pmppMitSchatten)
                    {
                        pmppMitSchatten = c;
                    }
                }

                RatioPmppOhneSchattenZuPmppMit = pmppMitSchatten / pmppOhneSchatten;
                //<0.0001 : If comparing the power values of the two different curves, the module without shadow usually yields the same Pmpp or a slightly higher one, but not a lower: just some ignorable rounding error
                if (RatioPmppOhneSchattenZuPmppMit > 1.0001)
                {
                    RatioPmppOhneSchattenZuPmppMit = 1;
                }
            }
            else
            {
                // Without shaded diodes only diffuse shading lowers power, so a diffuse shading of
                // 0.1 gives 0.9.
                RatioPmppOhneSchattenZuPmppMit = 1 - diffuseVerschattung;
            }
        }

        /// <summary>
        /// Shading counts only if both directions reach 0.001, the threshold also used by
        /// BerechneAnzahlVerschatteterDioden and GetAbschattungInStrangrichtung; a shadow in one
        /// direction alone is ignored.
        /// </summary>
        public bool HasShadow(double time, double stepSize)
        {
            var abschattung = GetAbschattungsgrad(time, stepSize);
            return abschattung[0] >= 0.001 && abschattung[1] >= 0.001;
        }

        /// <summary>
        /// True when the module has more than two shading samples and the reference module has a
        /// positive static diode loss.
        /// </summary>
        public bool DiodeLossesAreCalculatedFor3D => ZeitReihe.Value.Length > 2 &&
                                                     refModul.Modul.Ver_Dioden.Value > 0;

        /// <summary>
        /// Returns the share of module voltage lost in bypass diodes at the given current, as diode
        /// voltage over diode plus module voltage. Example: 2 shaded diodes of a full-cell module
        /// give 2 × 1.0 = 2, and a module voltage of 28 gives 2 / 30 ≈ 0.067.
        /// </summary>
        public double GetDiodeLosses(double strom, double abregelungsFaktorLO, double time, double stepSize,
                                     bool hasExternalPO)
        {
            // Fewer than two samples means no shading series, so the static diode loss of the
            // reference module is returned.
            if (ZeitReihe.Value.Length < 2)
            {
                return refModul.Modul.Ver_Dioden.Value;
            }

            if (HasShadow(time,
                          stepSize)   == false) //ohne Verschattung keine Diodenverluste
            {
                return 0;
            }

            // With an optimizer the given current is replaced by that of the first point on the
            // pre-optimizer curve whose power equals Pmpp × abregelungsFaktorLO within 0.0001; if
            // no point matches, the given current stays.
            if (HasPowerOptimizer)
            {
                for (var i = 0; i < UvonIKennlinieVerdecktDurchLeistungsoptimierer.xWerte.Length; i++)
                {
                    if (Math.Abs(UvonIKennlinieVerdecktDurchLeistungsoptimierer.xWerte[i] *
                                 UvonIKennlinieVerdecktDurchLeistungsoptimierer.yWerte[i] -
                                 Pmpp * abregelungsFaktorLO) < 0.0001)
                    {
                        strom = UvonIKennlinieVerdecktDurchLeistungsoptimierer.xWerte[i];
                        break;
                    }
                }
            }

            // Below the last current value of the diffuse curve the result is 0; without a diffuse
            // curve this check is skipped.
            if (UvonIKennlinieDiffus != null
                && strom < UvonIKennlinieDiffus.xWerte[UvonIKennlinieDiffus.xWerte.Length - 1])
            {
                return 0.0;
            }

            var anzahlVerschattet = GetAnzahlVerschatteterDioden(time, stepSize);
            // Half-cell counts are in half cells, two per diode, so 3 shaded half cells give
            // ceil(1.5) = 2 diodes and a drop of 2.
            var diodenSpannung =
                istHalbzellenModul
                    ? Math.Ceiling(anzahlVerschattet / 2.0) * strangDiodenVerlustProBypassdiode
                    : anzahlVerschattet * strangDiodenVerlustProBypassdiode;
            // When every diode (or every half cell) is shaded the result is fixed: 0 with a module
            // or external optimizer, 0.99 otherwise.
            if (anzahlVerschattet == (istHalbzellenModul ? 2 * anzahlDioden : anzahlDioden))
            {
                //alle verschattet
                return HasPowerOptimizer || hasExternalPO
                    ? 0.0
                    : 0.99;
            }

            var modulSpannung = HasPowerOptimizer
                ? UvonIKennlinieVerdecktDurchLeistungsoptimierer.GetY(strom)
                : UvonIKennlinie.GetY(strom);
            // A module voltage near zero returns 0; otherwise the share would approach 1.
            if (modulSpannung < 0.001)
            {
                return 0;
            }

            var gesamtSpannung = modulSpannung + diodenSpannung;
            return diodenSpannung / gesamtSpannung;
        }

        /// <summary>
        /// A horizontal shading series with more than one entry marks the module as shaded; the
        /// vertical array is not checked.
        /// </summary>
        public bool IsWithShadows() => AbschattungsgradHorizontal.Value.Length > 1;

        /// <summary>
        /// Key for modules that can share one curve calculation. Example: reference id M1 and
        /// diffuse factor 0.25 give M1_25_, and 3 shaded diodes at this time give M1_25_3.
        /// </summary>
        public string GetIdForUniqueModule(double simulationTime, double stepSize)
        {
            var anzahlVerschattet = GetAnzahlVerschatteterDioden(simulationTime, stepSize);
            var builder = new System.Text.StringBuilder();
            builder.Append(uniqueModuleId);
            builder.Append(anzahlVerschattet);
            return builder.ToString();
        }

        /// <summary>
        /// Takes curves, Pmpp, optimizer losses and ratio from a module with the same key instead
        /// of computing them; the curves are assigned by reference, so both modules hold the same
        /// curve objects. NrOfShadowedStrings is not copied; SetShadows sets it.
        /// </summary>
        public void CopyFromUniqueModule(IPvModul uniqueModule)
        {
            // Throws InvalidCastException if the argument is another IPvModul implementation.
            var c = (PVModul) uniqueModule;
            Pmpp = c.Pmpp;
            PowerOptimizerLosses = c.PowerOptimizerLosses;
            RatioPmppOhneSchattenZuPmppMit = c.RatioPmppOhneSchattenZuPmppMit;
            UvonIKennlinie = c.UvonIKennlinie;
            UvonIKennlinieDiffus = c.UvonIKennlinieDiffus;
            UvonIKennlinieVerdecktDurchLeistungsoptimierer = c.UvonIKennlinieVerdecktDurchLeistungsoptimierer;
        }

        /// <summary>
        /// Modules are grouped by reference module id; the optimizer variant returns the same key.
        /// </summary>
        public List<string> GetRefModComparer() => new List<string> {refModul.Modul.Id.Value};

        public List<string> GetRefModWithPowerOptimizerComparer() => GetRefModComparer();

        /// <summary>
        /// Sets the shaded count from the time series without building any curve.
        /// </summary>
        public void SetShadows(SimulationInfo info) =>
            NrOfShadowedStrings.Value = GetAnzahlVerschatteterDioden(info.SimulationTime, info.StepSize);

        /// <summary>
        /// Invariant culture keeps the decimal separator the same on every machine locale, so equal
        /// factors compare equal.
        /// </summary>
        public string GetDiffuseShadowComparer() =>
            AbschattungDiffus.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>
        /// With soiling share k, Irradiance / (1 - k) is the value that, reduced by k, gives
        /// Irradiance; its k share times the area is returned. Example: 800 / 0.98 × 0.02 × 1.7 ≈
        /// 27.76.
        /// </summary>
        public double GetVerschmutzung(int month)
        {
            var k = refModul.Modul.Verschmutzung(month);
            return refModul.Modul.Irradiance / (1 - k) * k * refModul.Modul.Area.Value;
        }

        /// <summary>
        /// One minus the bifacially weighted irradiance over the plain sum. Example: front 800,
        /// back 100, factor 0.7 give 1 - 870 / 900 ≈ 0.033; with no back irradiance the result is
        /// 0.
        /// </summary>
        public double GetBifacialityRatio()
        {
            var einstrahlungVorderseite = refModul.Modul.G.NewValue;
            var einstrahlungRueckseite = refModul.Modul.IrradianceBackside.NewValueAvailable
                ? refModul.Modul.IrradianceBackside.NewValue
                : 0;
            var bifacialityFactor = refModul.Modul.BifacialityFactor.Value;
            return 1 - (einstrahlungVorderseite + bifacialityFactor * einstrahlungRueckseite) /
                   (einstrahlungVorderseite + einstrahlungRueckseite);
        }

        public double GetArea() => refModul.Modul.Area.Value;

        public double GetStcPower() => refModul.Modul.StcPower;

        /// <summary>
        /// Derives the cached values that lookups and curve builders read; run after SetRefMod and
        /// after the parameters hold their values, and again whenever they change.
        /// </summary>
        internal void AktualisiereParameter()
        {
            anzahlZeitpunkte = ZeitReihe.Value.Length;
            istVertikal = refModul.Modul.StringOrientation.Value
                                  .Equals(Definitions.LID_Value_Vertikal, StringComparison.Ordinal);
            anzahlDioden = (int) refModul.Modul.NrOfDiodes.Value;
            cacheIst1ProNRZelle = refModul.Modul.CellTypeID.Value == 0       ||
                                  refModul.Modul.CellTypeID.Value == 1 ||
                                  refModul.Modul.CellTypeID.Value == 7;
            istHalbzellenModul = refModul.Modul.IsHalfCellModule.Value;
            // The static diode loss applies only without a shading series; with one, diode losses
            // come from the shaded curves and GetDiodeLosses.
            verlustBeiUberDimensionierung =
                IsWithShadows() ? 0 : refModul.Modul.Ver_Dioden.Value;
            // Needs at least one sample: an empty series makes these indexes -1 and throws. The
            // shading arrays must be at least as long as ZeitReihe.
            letzterZeitpunkt = ZeitReihe.Value[ZeitReihe.Value.Length - 1];
            letzteAbschattung = new[]
            {
                AbschattungsgradHorizontal.Value[ZeitReihe.Value.Length - 1] / 100.0,
                AbschattungsgradVertikal.Value[ZeitReihe.Value.Length - 1] / 100.0
            };
            // The diffuse factor is cut to whole percent, so 0.254 and 0.25 give the same id.
            uniqueModuleId = refModul.Modul.Id.Value + "_" + ((int) (AbschattungDiffus.Value * 100)) + "_";
        }

        /// <summary>
        /// Returns {horizontal, vertical} shading as fractions, holding each sample's value until
        /// the next one. Example: samples at 0, 3600 and 7200 with horizontal 0, 40 and 80 give 0.4
        /// for time 5000.
        /// </summary>
        private double[] GetAbschattungsgrad(double time, double stepSize)
        {
            // A cache hit returns the cached array itself, so callers must not modify the returned
            // values.
            if (cacheZeitAbschattung == (int) time)
            {
                return cacheAbschattung;
            }

            // Folds the time into [0, 31536000) by whole periods, so the series repeats with that
            // period; the step size is not used here.
            while (time < 0)
            {
                time += 31536000;
            }

            while (time >= 31536000)
            {
                time -= 31536000;
            }

            double abschattungHorizontal = 0, abschattungVertikal = 0;
            var i = 0;
            // After the last sample the last shading applies; this path updates neither the cache
            // nor the search index.
            if (time > letzterZeitpunkt)
            {
                return letzteAbschattung;
            }

            // The search resumes at the previous hit and restarts at the first sample when time moves
            // back before it. A time earlier than the sample at the start index falls into the j - 1
            // branch, and at j = 0 that reads index -1.
            if (suchStartIndex > 0 && time < ZeitReihe.Value[suchStartIndex - 1])
            {
                suchStartIndex = 0;
            }
            for (var j = suchStartIndex; j < anzahlZeitpunkte; j++)
            {
                // An exact sample match uses that sample's values.
                if (ZeitReihe.Value[j] == time)
                {
                    abschattungHorizontal = AbschattungsgradHorizontal.Value[j];
                    abschattungVertikal = AbschattungsgradVertikal.Value[j];
                    suchStartIndex = j;
                    break;
                }

                // The first later sample means the time lies in the previous interval, so sample j
                // - 1 supplies the values.
                if (ZeitReihe.Value[j] > time)
                {
                    abschattungHorizontal = AbschattungsgradHorizontal.Value[j - 1];
                    abschattungVertikal = AbschattungsgradVertikal.Value[j - 1];
                    suchStartIndex = j;
                    break;
                }

                // More than 8760 scanned samples in one call throw.
                i++;
                if (i > 8760)
                {
                    throw new Exception(Definitions.LID_Exception_WrongArrayInAbschattungsgradAtPVModul);
                }
            }

            // Percent values become fractions, e.g. 40 becomes 0.4.
            var abschattung = new[] {abschattungHorizontal / 100.0, abschattungVertikal / 100.0};
            cacheZeitAbschattung = (int) time;
            cacheAbschattung = abschattung;
            return abschattung;
        }

        internal int GetAnzahlVerschatteterDioden(double time, double stepSize)
        {
            var abschattung = GetAbschattungsgrad(time, stepSize);
            double abschattungHorizontal = abschattung[0], abschattungVertikal = abschattung[1];
            return BerechneAnzahlVerschatteterDioden(abschattungVertikal, abschattungHorizontal,
                                                     anzahlDioden);
        }

        //Gibt die Anzahl der verschatteten Bypassdioden zurück. 0 -> keine Abschattung, -1 -> keine Dioden
        private int BerechneAnzahlVerschatteterDioden(double abschattungVertikal, double abschattungHorizontal, int anzahlDioden)
        {
            // Either direction below 0.001 means no shadow, even when the other direction is
            // large.
            if (abschattungVertikal < 0.001 || abschattungHorizontal < 0.001)
            {
                return 0; // keine Abschattung
            }

            if (anzahlDioden < 1)
            {
                return -1;
            }

            double anteilProDiodeVertikal, anteilProDiodeHorizontal;
            // Half cells: each diode has two half cells across the module, and the count
            // multiplies both directions. Example for horizontal strings with 3 diodes: vertical
            // 0.4 gives ceil(1.2) = 2, horizontal 0.7 gives ceil(1.4) = 2, so 4 of 6 half cells.
            if (istHalbzellenModul)
            {
                var anteilProHalbzelleVertikal = istVertikal ? 0.5 : 1d / (1d * anzahlDioden);
                var anteilProHalbzelleHorizontal = istVertikal ? 1d / (1d * anzahlDioden) : 0.5;
                var halbzellenVertikal = Math.Ceiling(abschattungVertikal / anteilProHalbzelleVertikal);
                var halbzellenHorizontal =
                    Math.Ceiling(abschattungHorizontal / anteilProHalbzelleHorizontal);
                return (int)(halbzellenVertikal * halbzellenHorizontal);
            }

            // Full cells: the string direction is split into one share per diode, the other
            // direction counts as one. Example with 3 diodes and horizontal strings: vertical 0.4
            // gives ceil(1.2) = 2, horizontal 0.5 gives ceil(0.5) = 1, and the larger value 2 is
            // returned.
            anteilProDiodeVertikal = istVertikal ? 1d : 1d / (1d * anzahlDioden);
            anteilProDiodeHorizontal = istVertikal ? 1d / (1d * anzahlDioden) : 1;
            var diodenVertikal = Math.Ceiling(abschattungVertikal / anteilProDiodeVertikal);
            var diodenHorizontal = Math.Ceiling(abschattungHorizontal / anteilProDiodeHorizontal);
            return (int) Math.Max(diodenVertikal, diodenHorizontal);
        }

        /// <summary>
        /// Picks the curve for the shaded count: 0 scales the full curve's current by
        /// diffuseVerschattung, -1 or every diode (half cell) shaded scales the diffuse curve by
        /// abschattungDiffus, and anything between combines both. With berechnePmpp, Pmpp is reset
        /// here and raised by each point the builders pass to AktualisierePmpp.
        /// </summary>
        private LinearInterpolation BerechneKennlinieMitSubkennlinien(LinearInterpolation kennlinie,
                                                                      LinearInterpolation kennlinieDiffus,
                                                                      int anzahlVerschattet, int anzahlDioden,
                                                                      double verlustProBypassdiode, bool berechnePmpp,
                                                                      double abschattungDiffus, double diffuseVerschattung)
        {
            if (berechnePmpp)
            {
                Pmpp = 0;
            }

            LinearInterpolation ergebnis;
            // With an optimizer no mismatch voltage loss is applied.
            var mismatchAnteil = refModul.Modul.HasPowerOptimizer.Value ? 0 : mismatchVerlust;
            if (anzahlVerschattet == 0)
            {
                ergebnis = SkaliereKennlinie(kennlinie, berechnePmpp,
                                             diffuseVerschattung, mismatchAnteil,
                                             verlustBeiUberDimensionierung);
            }
            else if (anzahlVerschattet == -1 || (!istHalbzellenModul && anzahlVerschattet == anzahlDioden) || (istHalbzellenModul && anzahlVerschattet == 2 * anzahlDioden))
            {
                ergebnis = SkaliereKennlinie(kennlinieDiffus, berechnePmpp,
                                             abschattungDiffus, mismatchAnteil,
                                             verlustBeiUberDimensionierung);
            }
            else
            {
                ergebnis = BerechneTeilverschatteteKennlinie(kennlinie, kennlinieDiffus, anzahlVerschattet,
                                                             anzahlDioden, verlustProBypassdiode,
                                                             berechnePmpp,
                                                             abschattungDiffus, diffuseVerschattung,
                                                             mismatchAnteil);
            }

            // With an optimizer the unoptimized curve is stored and the optimizer output is
            // returned, from the reference module's CalculatePowerOptimizer or, when the mode
            // contains the sub-curve id, from BerechneSubkennlinienPowerOptimizer.
            if (refModul.Modul.HasPowerOptimizer.Value)
            {
                UvonIKennlinieVerdecktDurchLeistungsoptimierer = ergebnis;
                IsoInterpolation kennliniePowerOptimizer;
                if (!refModul.Modul.PowerOptimizerMode.Value.Contains(Definitions.LID_Value_Subkennlinie))
                {
                    kennliniePowerOptimizer =
                        refModul.Modul.CalculatePowerOptimizer(ergebnis);
                }
                else
                {
                    kennliniePowerOptimizer =
                        BerechneSubkennlinienPowerOptimizer(kennlinie, kennlinieDiffus, anzahlVerschattet,
                                                            anzahlDioden, berechnePmpp,
                                                            abschattungDiffus, diffuseVerschattung);
                }

                if (berechnePmpp)
                {
                    var pmppPowerOptimizer = 0d;
                    for (var i = 0; i < kennliniePowerOptimizer.xWerte.Length; i++)
                    {
                        var power = kennliniePowerOptimizer.xWerte[i] * kennliniePowerOptimizer.yWerte[i];
                        if (power > pmppPowerOptimizer)
                        {
                            pmppPowerOptimizer = power;
                        }
                    }

                    // Loss is the tracked Pmpp minus the optimizer curve's highest power, e.g. 300
                    // - 291 = 9.
                    PowerOptimizerLosses = Pmpp - pmppPowerOptimizer;
                }

                return kennliniePowerOptimizer;
            }

            return ergebnis;
        }

        /// <summary>
        /// Current-offset counterpart: -1 uses the diffuse curve, 0 the full curve scaled by
        /// diffuse shading, and any other count, even every diode shaded, goes through
        /// BerechneTeilverschatteteKennlinieMitVersatz with the shading in string direction.
        /// </summary>
        private LinearInterpolation BerechneKennlinie(double abschattungVertikal, double abschattungHorizontal, bool vertikal,
                                                      LinearInterpolation kennlinie, LinearInterpolation kennlinieDiffus,
                                                      int anzahlVerschattet, int anzahlDioden,
                                                      double verlustProBypassdiode, bool berechnePmpp,
                                                      double abschattungDiffus, double diffuseVerschattung)
        {
            var abschattungInStrangrichtung =
                GetAbschattungInStrangrichtung(abschattungVertikal, abschattungHorizontal, vertikal);
            if (berechnePmpp)
            {
                Pmpp = 0;
            }

            LinearInterpolation ergebnis;
            var mismatchAnteil = refModul.Modul.HasPowerOptimizer.Value ? 0 : mismatchVerlust;
            if (anzahlVerschattet == -1)
            {
                ergebnis = SkaliereKennlinie(kennlinieDiffus, berechnePmpp,
                                             abschattungDiffus, mismatchAnteil,
                                             verlustBeiUberDimensionierung);
            }
            else if (anzahlVerschattet == 0)
            {
                ergebnis = SkaliereKennlinie(kennlinie, berechnePmpp,
                                             diffuseVerschattung, mismatchAnteil,
                                             verlustBeiUberDimensionierung);
            }
            else
            {
                ergebnis =
                    BerechneTeilverschatteteKennlinieMitVersatz(kennlinie, kennlinieDiffus, anzahlVerschattet,
                                                                anzahlDioden, verlustProBypassdiode, berechnePmpp,
                                                                abschattungInStrangrichtung, abschattungDiffus,
                                                                diffuseVerschattung);
            }

            if (refModul.Modul.HasPowerOptimizer.Value)
            {
                UvonIKennlinieVerdecktDurchLeistungsoptimierer = ergebnis;
            }

            // Only modes without the sub-curve id pass through the optimizer here; in sub-curve
            // mode the unoptimized curve is returned and the optimizer losses are left as they
            // were.
            if (refModul.Modul.HasPowerOptimizer.Value &&
                !refModul.Modul.PowerOptimizerMode.Value.Contains(Definitions.LID_Value_Subkennlinie))
            {
                UvonIKennlinieVerdecktDurchLeistungsoptimierer = ergebnis;
                var kennliniePowerOptimizer =
                    refModul.Modul.CalculatePowerOptimizer(ergebnis);

                if (berechnePmpp)
                {
                    var pmppPowerOptimizer = 0d;
                    for (var i = 0; i < kennliniePowerOptimizer.xWerte.Length; i++)
                    {
                        var power = kennliniePowerOptimizer.xWerte[i] * kennliniePowerOptimizer.yWerte[i];
                        if (power > pmppPowerOptimizer)
                        {
                            pmppPowerOptimizer = power;
                        }
                    }

                    PowerOptimizerLosses = Pmpp - pmppPowerOptimizer;
                }

                return kennliniePowerOptimizer;
            }

            return ergebnis;
        }

        /// <summary>
        /// Scales current by (1 - stromVerlust) and voltage by (1 - mismatch) × (1 - diode loss).
        /// Example: point (9, 30) with 0.1, 0.02 and 0 becomes (8.1, 29.4), power 238.14.
        /// </summary>
        private LinearInterpolation SkaliereKennlinie(LinearInterpolation kennlinie,
                                                      bool berechnePmpp, double stromVerlust,
                                                      double mismatchAnteil, double Ver_Diode)
        {
            var stromWerte = new double[kennlinie.xWerte.Length];
            var spannungWerte = new double[kennlinie.xWerte.Length];
            for (var i = 0; i < kennlinie.xWerte.Length; i++)
            {
                var strom = kennlinie.xWerte[i] * (1 - stromVerlust);
                var spannung =
                    kennlinie.yWerte[i] * (1 - mismatchAnteil) * (1 - Ver_Diode);
                if (berechnePmpp)
                {
                    AktualisierePmpp(strom, spannung);
                }

                stromWerte[i] = strom;
                spannungWerte[i] = spannung;
            }

            return new LinearInterpolation(stromWerte, spannungWerte);
        }

        private LinearInterpolation BerechneTeilverschatteteKennlinie(LinearInterpolation UvonIKennlinieDirektkomponente,
                                                                      LinearInterpolation kennlinieDiffus,
                                                                      int anzahlVerschattet, int AnzahlDiode,
                                                                      double verlustProBypassdiode, bool berechnePmpp,
                                                                      double abschattungDiffus, double diffuseVerschattung,
                                                                      double mismatchAnteil)
        {
            // Share of the string in unshaded diodes (or half cells); the rest is the shaded
            // share. Example: 3 diodes, 1 shaded give 2/3 and 1/3.
            var anteilStringDurchAbgeregeltenAbgriffeUe =
                (AnzahlDiode - anzahlVerschattet) / (1d * AnzahlDiode);
            if (istHalbzellenModul)
            {
                anteilStringDurchAbgeregeltenAbgriffeUe =
                    (2d * AnzahlDiode - anzahlVerschattet) / (2d  * AnzahlDiode);
            }

            var anteilStringDurchNichtAbgeregeltenAbgriffeU0 = 1 - anteilStringDurchAbgeregeltenAbgriffeUe;

            // Negative voltage of the conducting bypass diodes, used where the shaded part gives
            // no positive voltage; half cells are rounded up to whole diodes.
            var diodenLI =
                istHalbzellenModul
                    ? -verlustProBypassdiode * Math.Ceiling(anzahlVerschattet / 2.0)
                    : -verlustProBypassdiode * anzahlVerschattet;
            var UvonIKennlinieVerschattetOberenBereich = new List<double>();
            var IvonIKennlinieVerschattetOberenBereich = new List<double>();
            // First pass over the direct curve's points: the unshaded part gives its scaled direct
            // voltage, and the shaded part adds the scaled diffuse voltage at the same current, or
            // the diode drop when that is not positive.
            for (var i = 0; i < UvonIKennlinieDirektkomponente.xWerte.Length; i++)
            {
                var strom = UvonIKennlinieDirektkomponente.xWerte[i];
                var spannungDirekt = UvonIKennlinieDirektkomponente.yWerte[i] * anteilStringDurchAbgeregeltenAbgriffeUe;
                var spannungDiffus = kennlinieDiffus != null
                    ? kennlinieDiffus.GetY(strom) * anteilStringDurchNichtAbgeregeltenAbgriffeU0
                    : 0;
                // Example: direct 30 × 2/3 = 20, no diffuse voltage, one diode drop: (20 - 1) ×
                // 0.98 = 18.62 with a mismatch of 0.02.
                var spannung =
                    ((spannungDiffus > 0 ? spannungDiffus : diodenLI) + spannungDirekt) *
                    (1.0 - mismatchAnteil);
                strom *= 1 - diffuseVerschattung;
                if (berechnePmpp)
                {
                    AktualisierePmpp(strom, spannung);
                }

                UvonIKennlinieVerschattetOberenBereich.Add(strom);
                IvonIKennlinieVerschattetOberenBereich.Add(spannung);
            }

            // Second pass over the diffuse curve's points, only with more than two of them: the
            // direct voltage is added only where positive. Points are appended after the first
            // pass without sorting.
            if (kennlinieDiffus         != null &&
                kennlinieDiffus.xWerte.Length > 2)
            {
                for (var i = 0; i < kennlinieDiffus.xWerte.Length; i++)
                {
                    var strom = kennlinieDiffus.xWerte[i];
                    var spannungDiffus = kennlinieDiffus.yWerte[i] * anteilStringDurchNichtAbgeregeltenAbgriffeU0;
                    var spannungDirekt = UvonIKennlinieDirektkomponente.GetY(strom) * anteilStringDurchAbgeregeltenAbgriffeUe;
                    var spannung = ((spannungDirekt > 0 ? spannungDirekt : 0) + spannungDiffus) *
                                   (1 - mismatchAnteil);
                    // These currents are scaled by the diffuse shading factor, the first pass's by
                    // the diffuse share of irradiance times that factor.
                    strom *= 1 - abschattungDiffus;
                    if (berechnePmpp)
                    {
                        AktualisierePmpp(strom, spannung);
                    }

                    UvonIKennlinieVerschattetOberenBereich.Add(strom);
                    IvonIKennlinieVerschattetOberenBereich.Add(spannung);
                }
            }

            // When the diffuse curve reaches above 0.5, one point 0.005 above its last current is
            // added with direct voltage plus diode drop.
            if (kennlinieDiffus != null && kennlinieDiffus.xWerte[kennlinieDiffus.xWerte.Length - 1] > 0.5)
            {
                var strom = kennlinieDiffus.xWerte[kennlinieDiffus.xWerte.Length - 1] + 0.005;
                var spannungDirekt = UvonIKennlinieDirektkomponente.GetY(strom) *
                                     anteilStringDurchAbgeregeltenAbgriffeUe +
                                     diodenLI;
                var spannung = spannungDirekt * (1 - mismatchAnteil);

                UvonIKennlinieVerschattetOberenBereich.Add(strom * (1 - abschattungDiffus));
                IvonIKennlinieVerschattetOberenBereich.Add(spannung);
            }

            return new LinearInterpolation(UvonIKennlinieVerschattetOberenBereich.ToArray(),
                                                     IvonIKennlinieVerschattetOberenBereich.ToArray());
        }

        private LinearInterpolation BerechneTeilverschatteteKennlinieMitVersatz(LinearInterpolation UvonIKennlinieDirektkomponente, LinearInterpolation kennlinieDiffus,
                                                                                int anzahlVerschattet, int AnzahlDiode,
                                                                                double verlustProBypassdiode, bool berechnePmpp, double abschattungInStrangrichtung,
                                                                                double abschattungDiffus,
                                                                                double diffuseVerschattung)
        {
            // Unshaded share as in BerechneTeilverschatteteKennlinie, counted in half cells for
            // half-cell modules.
            var anteilUnverschattet = istHalbzellenModul
                ? (2d * AnzahlDiode - anzahlVerschattet) / (2d * AnzahlDiode)
                : (AnzahlDiode - anzahlVerschattet) / (1d * AnzahlDiode);
            var anteilVerschattet = 1 - anteilUnverschattet;
            var stromFaktor = 0d;
            // Scales the current available to the shaded part. Example: last direct current 10,
            // last diffuse current 2, shading 0.5 give 1 - 0.8 × 0.5 = 0.6. With a last direct
            // current of 0 it stays 0 and the diode drop is used.
            if (UvonIKennlinieDirektkomponente.xWerte[UvonIKennlinieDirektkomponente.xWerte.Length - 1] != 0)
            {
                stromFaktor =
                    1 - (UvonIKennlinieDirektkomponente.xWerte[UvonIKennlinieDirektkomponente.xWerte.Length - 1] -
                         (kennlinieDiffus != null ? kennlinieDiffus.xWerte[kennlinieDiffus.xWerte.Length - 1] : 0)) /
                    UvonIKennlinieDirektkomponente.xWerte[UvonIKennlinieDirektkomponente.xWerte.Length - 1] *
                    abschattungInStrangrichtung;
            }

            var UvonIKennlinieVerschattetOberenBereich = new List<double>();
            var IvonIKennlinieVerschattetOberenBereich = new List<double>();
            // Each point adds the direct voltage at current / stromFaktor, weighted by the shaded
            // share, to the unshaded voltage; where that is not positive, the diode drop per
            // shaded count is used, without half-cell rounding.
            for (var i = 0; i < UvonIKennlinieDirektkomponente.xWerte.Length; i++)
            {
                var strom = UvonIKennlinieDirektkomponente.xWerte[i];
                var spannungUnverschattet = UvonIKennlinieDirektkomponente.yWerte[i] * anteilUnverschattet;
                var spannungVerschattet = stromFaktor != 0
                    ? UvonIKennlinieDirektkomponente.GetY(strom / stromFaktor) * anteilVerschattet
                    : 0;
                var spannung =
                    ((spannungVerschattet > 0
                        ? spannungVerschattet
                        : -verlustProBypassdiode * anzahlVerschattet) + spannungUnverschattet) *
                    (1.0 - (refModul.Modul.HasPowerOptimizer.Value ? 0 : mismatchVerlust));
                // Current is scaled by the diffuse share of irradiance times the diffuse factor
                // after the voltage has been read at the unscaled current.
                strom *= 1 - diffuseVerschattung;

                if (berechnePmpp)
                {
                    AktualisierePmpp(strom, spannung);
                }

                UvonIKennlinieVerschattetOberenBereich.Add(strom);
                IvonIKennlinieVerschattetOberenBereich.Add(spannung);
            }

            return new LinearInterpolation(UvonIKennlinieVerschattetOberenBereich.ToArray(),
                                                     IvonIKennlinieVerschattetOberenBereich
                                                        . ToArray());
        }

        /// <summary>
        /// Builds the optimizer curve per sub-curve: unshaded and diffuse curves each pass through
        /// the optimizer, and their voltages are added with the unshaded and shaded shares at equal
        /// currents. The shares here use full diodes even for half-cell modules.
        /// </summary>
        private IsoInterpolation BerechneSubkennlinienPowerOptimizer(LinearInterpolation kennlinie,
                                                                     LinearInterpolation kennlinieDiffus, int anzahlVerschattet,
                                                                     int AnzahlDiody, bool berechnePmpp, double abschattungDiffus,
                                                                     double diffuseVerschattung)
        {
            var UvonIKennlinieVerschattetOberenBereich = new List<double>();
            var IvonIKennlinieVerschattetOberenBereich = new List<double>();
            var anteilUnverschattet = (AnzahlDiody - anzahlVerschattet) / (1d * AnzahlDiody);
            double maxLeistung = 0;
            // Unshaded input: reference currents scaled by diffuse shading; maxLeistung comes from
            // the unscaled points and selects the optimizer efficiency.
            for (var i = 0; i < kennlinie.xWerte.Length; i++)
            {
                var strom = kennlinie.xWerte[i];
                var spannung = kennlinie.yWerte[i];
                UvonIKennlinieVerschattetOberenBereich.Add(strom * (1 - diffuseVerschattung));
                IvonIKennlinieVerschattetOberenBereich.Add(spannung);
                var leistung = kennlinie.xWerte[i] * kennlinie.yWerte[i];
                if (leistung > maxLeistung)
                {
                    maxLeistung = leistung;
                }
            }

            var kennlinieUnverschattet =
                new LinearInterpolation(UvonIKennlinieVerschattetOberenBereich.ToArray(),
                                        IvonIKennlinieVerschattetOberenBereich.ToArray());
            var kennliniePoUnverschattet = refModul.Modul.CalculatePowerOptimizer(kennlinieUnverschattet);
            var wirkungsgrad = refModul.Modul.GetEtaForPower(maxLeistung);

            UvonIKennlinieVerschattetOberenBereich = new List<double>();
            IvonIKennlinieVerschattetOberenBereich = new List<double>();
            var anteilVerschattet = 1 - anteilUnverschattet;
            // Without a diffuse curve of more than two points the shaded part adds no voltage and
            // no second optimizer curve is built.
            var hatDiffuseKennlinie = kennlinieDiffus != null &&
                                      kennlinieDiffus.xWerte.Length > 2;
            if (hatDiffuseKennlinie)
            {
                for (var i = 0; i < kennlinieDiffus.xWerte.Length; i++)
                {
                    var strom = kennlinieDiffus.xWerte[i];
                    var spannung = kennlinieDiffus.yWerte[i];
                    UvonIKennlinieVerschattetOberenBereich.Add(strom * (1 - abschattungDiffus));
                    IvonIKennlinieVerschattetOberenBereich.Add(spannung);
                }
            }

            var kennlinieVerschattet =
                new LinearInterpolation(UvonIKennlinieVerschattetOberenBereich.ToArray(),
                                        IvonIKennlinieVerschattetOberenBereich.ToArray());
            var kennliniePoVerschattet =
                hatDiffuseKennlinie
                    ? refModul.Modul.CalculatePowerOptimizer(kennlinieVerschattet)
                    : null;
            UvonIKennlinieVerschattetOberenBereich = new List<double>();
            IvonIKennlinieVerschattetOberenBereich = new List<double>();
            // First the optimized unshaded points, then the optimized shaded points, each combined
            // with the other curve's voltage at the same current.
            for (var i = 0; i < kennliniePoUnverschattet.xWerte.Length; i++)
            {
                var strom = kennliniePoUnverschattet.xWerte[i];
                var spannungUnverschattet = kennliniePoUnverschattet.yWerte[i] * anteilUnverschattet;
                var spannungVerschattet = hatDiffuseKennlinie
                    ? kennliniePoVerschattet.GetY(strom) * anteilVerschattet
                    : 0;
                var spannung = spannungUnverschattet + spannungVerschattet;

                if (berechnePmpp)
                {
                    // Pmpp is tracked with current divided by the efficiency, so 285 W of output
                    // at efficiency 0.95 counts as 300 W.
                    AktualisierePmpp(strom / wirkungsgrad, spannung);
                }

                UvonIKennlinieVerschattetOberenBereich.Add(strom);
                IvonIKennlinieVerschattetOberenBereich.Add(spannung);
            }

            if (hatDiffuseKennlinie)
            {
                for (var i = 0; i < kennliniePoVerschattet.xWerte.Length; i++)
                {
                    var strom = kennliniePoVerschattet.xWerte[i];
                    var spannungVerschattet = kennliniePoVerschattet.yWerte[i] * anteilVerschattet;
                    var spannungUnverschattet = kennliniePoUnverschattet.GetY(strom) * anteilUnverschattet;
                    var spannung = spannungUnverschattet + spannungVerschattet;

                    if (berechnePmpp)
                    {
                        AktualisierePmpp(strom / wirkungsgrad, spannung);
                    }

                    UvonIKennlinieVerschattetOberenBereich.Add(strom);
                    IvonIKennlinieVerschattetOberenBereich.Add(spannung);
                }
            }

            return new IsoInterpolation(UvonIKennlinieVerschattetOberenBereich.ToArray(),
                                                  IvonIKennlinieVerschattetOberenBereich
                                                     . ToArray());
        }

        /// <summary>
        /// Returns the shading along the string: horizontal for non-vertical strings, vertical
        /// otherwise, and 0 when either direction is below 0.001.
        /// </summary>
        private double GetAbschattungInStrangrichtung(double abschattungVertikal, double abschattungHorizontal, bool vertikal)
        {
            if (abschattungVertikal < 0.001 || abschattungHorizontal < 0.001)
            {
                return 0;
            }

            if (!vertikal)
            {
                return abschattungHorizontal;
            }

            return abschattungVertikal;
        }

        /// <summary>
        /// Running maximum of current × voltage; callers reset Pmpp to 0 before a curve is built,
        /// so Pmpp ends as that curve's highest point.
        /// </summary>
        private void AktualisierePmpp(double strom, double spannung)
        {
            var pointPower = strom * spannung;
            if (pointPower > Pmpp)
            {
                Pmpp = pointPower;
            }
        }

        /// <summary>
        /// Same rule as verlustBeiUberDimensionierung, but read from the current parameters instead
        /// of the cached value.
        /// </summary>
        internal double GetStatischeDiodenVerluste()
        {
            return IsWithShadows()
                ? 0d
                : refModul.Modul
                          .Ver_Dioden.Value;
        }

        public void SetRefMod(IRefModul refModul) => this.refModul = refModul;

        public double PowerOptimizerLosses
        {
            get => powerOptimizerLosses;
            set => powerOptimizerLosses = value;
        }

        public bool HasPowerOptimizer => refModul.Modul.HasPowerOptimizer.Value;

        /// <summary>
        /// Lower-cases the mode before the check, whereas the sub-curve checks elsewhere use the
        /// mode as stored.
        /// </summary>
        public bool HasSubstringPowerOptimizer => HasPowerOptimizer && 
                                                  refModul.Modul.PowerOptimizerMode.Value
                                                          .ToLower().Contains(Definitions.LID_Value_Substring);

        public double UocStc => refModul.Modul.U0STC.Value;
    }
}
