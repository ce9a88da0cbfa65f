/*
 * Models one module's current–voltage curve (x is current, y is voltage) under time-dependent
 * shading, starting from the curve of a referenced module. SetRefMod and then PrepareCalculation
 * must run first, because they supply the reference module and cache the diode count, half-cell
 * flag, orientation and default shading that the calculations read. For each step,
 * CalculateKennlinie looks up the horizontal and vertical shading in the time table and counts the
 * shaded diode units. It then builds the shaded curve with the mono or the general routine, may
 * route it through the reference module's power optimizer, and caches its work per time and step
 * size. Pmpp is rebuilt as a running maximum of current times voltage while curve points are
 * produced. Modules with the same reference id, diffuse shading and shaded-diode count can share
 * results through GetIdForUniqueModule and CopyFromUniqueModule.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using PVModelling.DiffuseModel;

#pragma warning disable 1591
namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Implements IPvModul for one module placed in a generator: the per-module shading data lives
    /// in its own parameters, while all electrical data comes from the reference module given to
    /// SetRefMod.
    /// </summary>
    public class PVModul : SubComponent, IPvModul
    {
        /// <summary>
        /// Length of a 365-day year in seconds; GetHorizontalAndVerticalShadows folds simulation
        /// times into [0, SecondsPerYear) with it, so the shading table repeats every year.
        /// </summary>
        private const double SecondsPerYear = 31536000;

        /// <summary>
        /// Diffuse shading factor: CalculateKennlinie scales the diffuse share of irradiance with
        /// it, the curve routines scale currents by it as shadowDiffus, and the unique module id
        /// contains it as (int)(value * 100).
        /// </summary>
        public Parameter<double> AbschattungDiffus;

        /// <summary>
        /// Shading percentages, one per ZeitReihe entry and read at the same index, divided by 100
        /// on lookup, so 40 becomes 0.4; PrepareCalculation reads the entry at ZeitReihe's last
        /// index, so this array needs at least that many entries.
        /// </summary>
        public ParameterArray<sbyte> AbschattungsgradHorizontal;

        public ParameterArray<sbyte> AbschattungsgradVertikal;

        private bool CellTypeIsMono;
        /// <summary>
        /// Voltage step per shaded diode, set to 1 in the constructor; it sets the negative voltage
        /// offset of shaded curve points and the diode voltage in GetDiodeLosses.
        /// </summary>
        private readonly double defaultStep;
        /// <summary>
        /// Pair {horizontal, vertical} built from the last table entries; returned for any folded
        /// time beyond the last ZeitReihe value.
        /// </summary>
        private double[] DefaultShadowValues;
        private int DiodeNr;
        private bool HalfCell;
        /// <summary>
        /// Result of the last table search, reused while the truncated time equals lastShadowsTime.
        /// </summary>
        private double[] LastShadows;
        private int lastShadowsTime;
        /// <summary>
        /// Truncated time and step size of the last full CalculateKennlinie run; a call with the
        /// same pair returns at once.
        /// </summary>
        private int lastStepSize;
        private int lastTimeStepChange;
        /// <summary>
        /// Index where the last table search stopped; the next search resumes there, so the table
        /// is not rescanned from the start each step.
        /// </summary>
        private int lastZeitIndex;
        private int lastZeitReiheValue;
        private int zeitReiheLength;

        /// <summary>
        /// Logged count of shaded diode units for the current step, written by CalculateKennlinie
        /// and SetShadows; it is -1 when the module has fewer than one diode.
        /// </summary>
        public StateVariable<int> NrOfShadowedStrings;
        /// <summary>
        /// True when the reference module's string orientation is "Cross"; it swaps which shading
        /// direction is split into diode steps and which into strings.
        /// </summary>
        private bool reverseOrientation;
        public Parameter<string> PVFeld;
        public Parameter<string> Ref;
        /// <summary>
        ///     Modul des RefObjektes
        /// </summary>
        private IRefModul refModul;
        public Parameter<int> Strang;
        public LinearInterpolation UvonIKennlinieDiffus;

        /// <summary>
        /// Curve as it is before the power optimizer processes it; GetDiodeLosses reads it, and
        /// CopyFromUniqueModule copies it between modules.
        /// </summary>
        public LinearInterpolation UvonIKennlinieVerdecktDurchLeistungsoptimierer;
        /// <summary>
        /// Datasheet diode loss that ShadeIvCurve applies only when there is no shading table; with
        /// shading, diode losses come from GetDiodeLosses instead.
        /// </summary>
        private double verlustDioden;
        /// <summary>
        /// Datasheet loss for the current step; it is 0 when CalculateKennlinie is told there are
        /// no mismatch losses.
        /// </summary>
        private double verlustHerstellerDateBlatt;

        public ParameterArray<int> ZeitReihe;

        /// <summary>
        /// Prefix of the key used to share results between modules; built by PrepareCalculation.
        /// </summary>
        private string uniqueModuleId;
        private LinearInterpolation _UvonIKennlinie;
        private double _pmpp;
        private double _RatioPmppOhneSchattenZuPmppMit;
        private double _powerOptimizerLosses;

        /// <summary>
        /// Starts the calculation caches at sentinel values so the first shading lookup and curve
        /// build are not skipped, then registers the module's parameters and the logged shading
        /// state with the parent's info.
        /// </summary>
        public PVModul(Component parent, string name) : base(parent, name)
        {
            defaultStep = 1;
            lastStepSize = -10;
            lastShadowsTime = -1000;
            lastTimeStepChange = -10;

            TypesOfComponentThatUseThisClass.Add(typeof(PVGenerator));

            Ref = new Parameter<string>(this, "Ref", Contexts.Guid);
            PVFeld = new Parameter<string>(this, "PVFeld", Contexts.IndikatorString);
            Strang = new Parameter<int>(this, "Strang", Contexts.NumberOf);
            ZeitReihe = new ParameterArray<int>(this, "ZeitReihe", Contexts.Time);
            AbschattungsgradHorizontal = new ParameterArray<sbyte>(
                this,
                "AbschattungsgradHorizontal",
                Contexts.Factor0To1);
            AbschattungsgradVertikal = new ParameterArray<sbyte>(
                this,
                "AbschattungsgradVertikal",
                Contexts.Factor0To1);
            AbschattungDiffus = new Parameter<double>(this, "AbschattungDiffus", Contexts.Factor0To1);
            NrOfShadowedStrings = new StateVariable<int>(
                this,
                "NrOfShadowedStrings",
                parent.Info,
                Contexts.NumberOf,
                LogValueType.Normal);
        }

        
        /// <summary>
        ///     X-und Y-Werte der Kennlinie
        /// </summary>
        public LinearInterpolation UvonIKennlinie
        {
            get => _UvonIKennlinie;
            set => _UvonIKennlinie = value;
        }

        /// <summary>
        ///     MPP-Wert für die Kennlinie
        /// </summary>
        public double Pmpp
        {
            get => _pmpp;
            set => _pmpp = value;
        }

        /// <summary>
        ///     Spannung im MPP
        /// </summary>
        public double Umpp
        {
            get
            {
                // With a power optimizer and a curve of more than two points, scans for the point
                // with the largest current times voltage and returns its voltage (y); otherwise it
                // returns the reference module's Umpp. The result stays 0 if no point has positive
                // power.
                if (refModul.Modul.HasPowerOptimizer.Value &&
                    UvonIKennlinie != null &&
                    UvonIKennlinie.xWerte.Length > 2)
                {
                    var maxP = 0.0;
                    double maxU = 0.0;

                    for (var i = 0; i < UvonIKennlinie.xWerte.Length; i++)
                    {
                        var y = UvonIKennlinie.yWerte[i];
                        var x = UvonIKennlinie.xWerte[i];
                        var p = y * x;

                        if (p > maxP)
                        {
                            maxP = p;
                            maxU = y;
                        }
                    }

                    return maxU;
                }

                return refModul.Modul.Umpp;
            }
        }

        /// <summary>
        ///     Strom im MPP
        /// </summary>
        public double Impp
        {
            get
            {
                // Same scan as Umpp, but returns the current (x) of the highest-power point; e.g.
                // points (8, 30) and (7, 36) give powers 240 and 252, so 7 is returned.
                if (refModul.Modul.HasPowerOptimizer.Value &&
                    UvonIKennlinie != null &&
                    UvonIKennlinie.xWerte.Length > 2)
                {
                    var maxP = 0.0;
                    double maxI = 0.0;

                    for (var i = 0; i < UvonIKennlinie.xWerte.Length; i++)
                    {
                        var y = UvonIKennlinie.yWerte[i];
                        var x = UvonIKennlinie.xWerte[i];
                        var p = y * x;

                        if (p > maxP)
                        {
                            maxP = p;
                            maxI = x;
                        }
                    }

                    return maxI;
                }

                return refModul.Modul.Impp;
            }
        }

        /// <summary>
        ///     Verhältnis Pmpp mit Schatten zu Pmpp ohne Schatten
        /// </summary>
        public double RatioPmppOhneSchattenZuPmppMit
        {
            get => _RatioPmppOhneSchattenZuPmppMit;
            set => _RatioPmppOhneSchattenZuPmppMit = value;
        }

        /// <summary>
        ///     Verlust, der von der Temperatur verursacht wird.
        /// </summary>
        public double TemperaturVerlust => refModul.Modul.TemperatureLoss;

        /// <summary>
        ///     Moduldatenblatt Wirkungsgrad-Verlust Modul
        /// </summary>
        public double HerstellerAngabenVerlust => refModul.Modul.Ver_Herstellerangaben.Value;

        /// <summary>
        ///     Enthält die Referenzanlage eine Kennlinie UvonI
        /// </summary>
        public bool RefModHasIvCurveOtherThan0
        {
            get
            {
                // A null reference curve, or one with only one point, yields false.
                return refModul.UvonIKennlinie != null && refModul.UvonIKennlinie.xWerte.Length > 1;
            }
        }
        /// <summary>
        /// Rebuilds the shaded curve, Pmpp and RatioPmppOhneSchattenZuPmppMit for the current step.
        /// isThereEverShadow gates the shading-table lookup; when it is false, only diffuse shading
        /// applies. PrepareCalculation must already have run, because DiodeNr, HalfCell,
        /// CellTypeIsMono and reverseOrientation come from it.
        /// </summary>
        public void CalculateKennlinie(
            SimulationInfo info,
            bool isThereEverShadow,
            bool hasNoMismatchLosses)
        {
            var time = info.SimulationTime;
            var step = info.StepSize;

            // Time and step are truncated to int for the cache check, so steps that differ only by
            // fractions of a second reuse the previous result.
            var lastTime = (int)time;
            var lastStep = (int)step;

            // um performance zu sparen auf diesen Abschnitt verzichten, falls Zeitschritt und Stepsize sich nicht geändert haben.
            if (lastTime == lastTimeStepChange && lastStep == lastStepSize)
            {
                return;
            }

            lastTimeStepChange = lastTime;
            lastStepSize = lastStep;
            verlustHerstellerDateBlatt = hasNoMismatchLosses ? 0 : refModul.Modul.Ver_Herstellerangaben.Value;
            var newShadowed = 0;
            var horizontal = 0.0;
            var vertical = 0.0;
            // Default {strings, steps} pair for half-cell shading; it stays {0, 0} when there is
            // no shading or the module is not half-cell.
            var shadows = new[] { 0, 0 };

            if (isThereEverShadow)
            {
                // The returned pair is ordered {horizontal, vertical}, while
                // CalculateNrOfShadowedStrings and GetHalfCellShadows take the vertical value
                // first.
                var shadowValues = GetHorizontalAndVerticalShadows(time, step);
                horizontal = shadowValues[0];
                vertical = shadowValues[1];
                newShadowed = CalculateNrOfShadowedStrings(vertical, horizontal, DiodeNr);

                if (HalfCell)
                {
                    shadows = GetHalfCellShadows(shadowValues[1], shadowValues[0], DiodeNr);
                }
            }

            // The count is written before the curve checks, so it is logged even when the
            // reference curve is missing.
            NrOfShadowedStrings.Value = newShadowed;

            // Without a usable reference curve the module produces nothing: single-point zero
            // curves, Pmpp 0 and no optimizer losses. The ratio is set to 1, so no shading loss
            // shows.
            if (refModul.UvonIKennlinie == null || refModul.UvonIKennlinie.xWerte.Length < 2)
            {
                UvonIKennlinie = new LinearInterpolation(new double[1], new double[1]);
                UvonIKennlinieDiffus = new LinearInterpolation(new double[1], new double[1]);
                Pmpp = 0;
                _powerOptimizerLosses = 0;
                RatioPmppOhneSchattenZuPmppMit = 1;
                return;
            }

            LinearInterpolation unbeschattetKennlinie = null;

            // Copies the diffuse curve's arrays into a new interpolation; if the reference has no
            // diffuse curve, the previous value stays.
            if (refModul.UvonIKennlinieDiffus != null)
            {
                UvonIKennlinieDiffus =
                    new LinearInterpolation(refModul.UvonIKennlinieDiffus.xWerte,
                        refModul.UvonIKennlinieDiffus.yWerte);
            }

            // Fraction of irradiance lost to diffuse shading: the diffuse share (the diffuse input
            // divided by G's new value, or 1 when no new diffuse value exists) times
            // AbschattungDiffus. Example: 200 / 800 = 0.25, times 0.4 gives 0.1, so currents are
            // later scaled by 0.9.
            var anteilBeschatteteDiffuseEinstrahlung =
                (refModul.Modul.einstrahlungDiffusIn.NewValueAvailable
                    ? refModul.Modul.einstrahlungDiffusIn.NewValue / refModul.Modul.G.NewValue
                    : 1)
                * AbschattungDiffus.Value;


            // Cell type ids 0, 1 and 7 use the diode-count routine, which also covers half-cell
            // modules; the other types use the general routine, which also takes the shading
            // fractions.
            if (CellTypeIsMono)
            {
                UvonIKennlinie = ShadeModuleMonoTechnology(
                    refModul.UvonIKennlinie,
                    refModul.UvonIKennlinieDiffus,
                    newShadowed,
                    DiodeNr,
                    defaultStep,
                    true,
                    AbschattungDiffus.Value,
                    anteilBeschatteteDiffuseEinstrahlung,
                    shadows);

                // The second pass builds an unshaded curve only for comparison. recalculatePmpp is
                // false, so Pmpp keeps the shaded maximum, and the shaded count and diffuse inputs
                // are zero.
                if (newShadowed > 0)
                {
                    unbeschattetKennlinie = ShadeModuleMonoTechnology(
                        refModul.UvonIKennlinie,
                        refModul.UvonIKennlinieDiffus,
                        0,
                        DiodeNr,
                        defaultStep,
                        false,
                        0,
                        0,
                        shadows);
                }
            }
            else
            {
                UvonIKennlinie = ShadeModule(
                    vertical,
                    horizontal,
                    reverseOrientation,
                    refModul.UvonIKennlinie,
                    refModul.UvonIKennlinieDiffus,
                    newShadowed,
                    DiodeNr,
                    defaultStep,
                    true,
                    AbschattungDiffus.Value,
                    anteilBeschatteteDiffuseEinstrahlung);

                if (newShadowed > 0)
                {
                    unbeschattetKennlinie = ShadeModule(
                        0,
                        0,
                        reverseOrientation,
                        refModul.UvonIKennlinie,
                        refModul.UvonIKennlinieDiffus,
                        0,
                        DiodeNr,
                        defaultStep,
                        false,
                        0,
                        0);
                }
            }


            // The ratio is shaded peak power over unshaded peak power, e.g. 180 / 250 = 0.72; a
            // result above 1.0001 is set to 1.
            if (newShadowed > 0 &&
                unbeschattetKennlinie != null &&
                unbeschattetKennlinie.xWerte.Length > 1)
            {
                // P max unshaded
                var unshadedPmpp = 0.0;
                for (var n = 0; n < unbeschattetKennlinie.xWerte.Length; n++)
                {
                    var power = unbeschattetKennlinie.xWerte[n] * unbeschattetKennlinie.yWerte[n];
                    if (power > unshadedPmpp)
                    {
                        unshadedPmpp = power;
                    }
                }

                // P max shaded
                var shadedPmpp = 0.0;
                for (var n = 0; n < UvonIKennlinie.xWerte.Length; n++)
                {
                    var power = UvonIKennlinie.xWerte[n] * UvonIKennlinie.yWerte[n];
                    if (power > shadedPmpp)
                    {
                        shadedPmpp = power;
                    }
                }

                RatioPmppOhneSchattenZuPmppMit = shadedPmpp / unshadedPmpp;

                if (RatioPmppOhneSchattenZuPmppMit > 1.0001)
                {
                    RatioPmppOhneSchattenZuPmppMit = 1;
                }
            }
            else
            {
                // Without shaded diodes only diffuse shading reduces power, e.g. a diffuse loss of
                // 0.1 gives 0.9.
                RatioPmppOhneSchattenZuPmppMit =
                    1 - anteilBeschatteteDiffuseEinstrahlung;
            }
        }


        /// <summary>
        /// True only when both the horizontal and the vertical fraction reach 0.001; shading in one
        /// direction alone does not count, just as CalculateNrOfShadowedStrings returns 0 in that
        /// case.
        /// </summary>
        public bool HasShadow(double time, double stepSize)
        {
            var shades = GetHorizontalAndVerticalShadows(time, stepSize);
            return !(shades[0] < 0.001) && !(shades[1] < 0.001);
        }


        /// <summary>
        /// True when the shading table has more than two time entries and the reference module has
        /// a positive datasheet diode loss.
        /// </summary>
        public bool DiodeLossesAreCalculatedFor3D => ZeitReihe.Value.Length > 2 &&
                                                     refModul.Modul.Ver_Dioden.Value > 0;


        /// <summary>
        /// Returns the diode loss as a fraction for the given step and current strom. Without a
        /// shading table it returns the datasheet value. Otherwise it relates the voltage dropped
        /// over the shaded diodes to the curve's voltage at that current.
        /// </summary>
        public double GetDiodeLosses(double strom, double abregelungsFaktorLO, double time, double stepSize, bool hasExternalPO)
        {
            if (ZeitReihe.Value.Length < 2)
            {
                return refModul.Modul.Ver_Dioden.Value;
            }

            if (!HasShadow(time, stepSize))
            {
                return 0;
            }


            // With an optimizer, strom is replaced by the current of the pre-optimizer curve point
            // whose power equals Pmpp times abregelungsFaktorLO within 0.0001; if no point
            // matches, strom is kept.
            if (HasPowerOptimizer)
            {
                for (var i = 0; i < UvonIKennlinieVerdecktDurchLeistungsoptimierer.xWerte.Length; i++)
                {
                    if (Math.Abs(UvonIKennlinieVerdecktDurchLeistungsoptimierer.xWerte[i]
                                * UvonIKennlinieVerdecktDurchLeistungsoptimierer.yWerte[i]
                                - Pmpp * abregelungsFaktorLO)
                        < 0.0001)
                    {
                        strom = UvonIKennlinieVerdecktDurchLeistungsoptimierer.xWerte[i];
                        break;
                    }
                }
            }

            // A current below the diffuse curve's last current gives no diode loss.
            if (UvonIKennlinieDiffus != null &&
                strom < UvonIKennlinieDiffus.xWerte[UvonIKennlinieDiffus.xWerte.Length - 1])
            {
                return 0;
            }

            // Shaded diode voltage is the count times defaultStep; for half-cell modules the count
            // is halved and rounded up first, e.g. 3 shaded units give ceil(1.5) = 2.
            var shadedDiodes = GetDiodesShadedForCurrentStep(time, stepSize);

            var voltage = HalfCell
                ? Math.Ceiling(shadedDiodes / 2.0) * defaultStep
                : shadedDiodes * defaultStep;

            // The full count is DiodeNr, or 2 * DiodeNr for half-cell modules.
            if (shadedDiodes == (HalfCell ? 2 * DiodeNr : DiodeNr))
            {
                // ist das Modul komplett verschattet, gibt es keinen Strom. Daher wird es als Fehler ausgewiesen
                return hasExternalPO || HasPowerOptimizer ? 0 : 0.99;
            }

            // Reads the curve's y value at strom, using the pre-optimizer curve when the module
            // has an optimizer.
            var currentHighestSolarCurrent = HasPowerOptimizer
                ? UvonIKennlinieVerdecktDurchLeistungsoptimierer.GetY(strom)
                : UvonIKennlinie.GetY(strom);

            if (currentHighestSolarCurrent < 0.001)
            {
                return 0;
            }

            // The relative loss is voltage / (y + voltage); e.g. 2 shaded diodes (voltage 2) and y
            // = 30 give 2 / 32 = 0.0625.
            var powerLoss = currentHighestSolarCurrent + voltage;
            var relativeDiodenLosses = voltage / powerLoss;

            return relativeDiodenLosses;
        }


        /// <summary>
        /// A horizontal shading table with more than one entry counts as shading data; this also
        /// decides whether datasheet diode losses go into the curve.
        /// </summary>
        public bool IsWithShadows()
        {
            return AbschattungsgradHorizontal.Value.Length > 1;
        }


        /// <summary>
        /// Key for sharing results between modules: the prefix from PrepareCalculation plus the
        /// shaded-diode count; e.g. reference id "A", diffuse shading 0.25 and 2 shaded diodes give
        /// "ADF25SH2".
        /// </summary>
        public string GetIdForUniqueModule(double simulationTime, double stepSize)
        {
            var numberShadedDiodes = GetDiodesShadedForCurrentStep(simulationTime, stepSize);

            var uniqueId = new StringBuilder();
            uniqueId.Append(uniqueModuleId);
            uniqueId.Append(numberShadedDiodes);
            return uniqueId.ToString();
        }


        /// <summary>
        /// Takes over the results of a module with the same unique id instead of recalculating
        /// them. The argument must be a PVModul, otherwise the cast throws InvalidCastException.
        /// </summary>
        public void CopyFromUniqueModule(IPvModul uniqueModule)
        {
            var unique = (PVModul)uniqueModule;
            Pmpp = unique.Pmpp;
            PowerOptimizerLosses = unique.PowerOptimizerLosses;
            RatioPmppOhneSchattenZuPmppMit = unique.RatioPmppOhneSchattenZuPmppMit;
            UvonIKennlinie = unique.UvonIKennlinie;
            UvonIKennlinieDiffus = unique.UvonIKennlinieDiffus;
            UvonIKennlinieVerdecktDurchLeistungsoptimierer = unique.UvonIKennlinieVerdecktDurchLeistungsoptimierer;
        }


        /// <summary>
        /// The comparison key is the reference module id alone; the power-optimizer variant below
        /// returns the same key.
        /// </summary>
        public List<string> GetRefModComparer()
        {
            return new List<string> {refModul.Modul.Id.Value};
        }


        public List<string> GetRefModWithPowerOptimizerComparer()
        {
            return GetRefModComparer();
        }


        /// <summary>
        /// Updates only the logged shaded-diode count and leaves the curves unchanged.
        /// </summary>
        public void SetShadows(SimulationInfo info)
        {
            NrOfShadowedStrings.Value = GetDiodesShadedForCurrentStep(info.SimulationTime, info.StepSize);
        }

        /// <summary>
        /// The invariant culture keeps the key independent of locale, so 0.25 becomes "0.25".
        /// </summary>
        public string GetDiffuseShadowComparer()
        {
            return AbschattungDiffus.Value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Turns the month's dust fraction into a power figure: PowerPerArea / (1 - dust) * dust *
        /// Area; e.g. dust 0.02 gives PowerPerArea * 0.02 / 0.98 * Area.
        /// </summary>
        public double GetVerschmutzung(int month)
        {
            var dust = refModul.Modul.Verschmutzung(month);

            return refModul.Modul.PowerPerArea / (1 - dust) * dust * refModul.Modul.Area.Value;
        }

        /// <summary>
        /// Relative reduction from bifaciality: 1 - (front + factor * back) / (front + back), with
        /// back taken as 0 when no new back value exists. Example: front 800, back 100 and factor
        /// 0.7 give 1 - 870 / 900 ≈ 0.033; with no back irradiance the result is 0.
        /// </summary>
        public double GetBifacialityRatio()
        {
            var irradianceFront = refModul.Modul.G.NewValue;
            var irradianceBack = refModul.Modul.IrradianceBackside.NewValueAvailable
                ? refModul.Modul.IrradianceBackside.NewValue
                : 0;
            var bifacialityFactor = refModul.Modul.BifacialityFactor.Value;
            return 1 - (irradianceFront + bifacialityFactor * irradianceBack)
                       / (irradianceFront + irradianceBack);
        }

        public double GetArea()
        {
            return refModul.Modul.Area.Value;
        }

        public double GetStcPower()
        {
            return refModul.Modul.StcPower;
        }

        /// <summary>
        /// Caches reference module properties and the bounds of the shading table. It must run
        /// after SetRefMod and before any curve or shading calculation, which read these fields.
        /// The table arrays must not be empty, because their last entries are read.
        /// </summary>
        internal void PrepareCalculation()
        {
            zeitReiheLength = ZeitReihe.Value.Length;
            reverseOrientation = refModul.Modul.StringOrientation.Value.Equals("Cross");
            DiodeNr = (int)refModul.Modul.NrOfDiodes.Value;
            CellTypeIsMono = refModul.Modul.CellTypeID.Value == 0
                          || refModul.Modul.CellTypeID.Value == 1
                          || refModul.Modul.CellTypeID.Value == 7;
            HalfCell = refModul.Modul.IsHalfCellModule.Value;
            verlustDioden = IsWithShadows() ? 0 : refModul.Modul.Ver_Dioden.Value;
            lastZeitReiheValue = ZeitReihe.Value[ZeitReihe.Value.Length - 1];
            DefaultShadowValues = new[]
            {
                AbschattungsgradHorizontal.Value[ZeitReihe.Value.Length - 1] / 100.0,
                AbschattungsgradVertikal.Value[ZeitReihe.Value.Length - 1] / 100.0,
            };

            // The cast truncates, so diffuse factors 0.255 and 0.25 both give the id part 25.
            uniqueModuleId = refModul.Modul.Id.Value + "DF" + ((int)(AbschattungDiffus.Value * 100)) + "SH";
        }


        /// <summary>
        /// Returns {horizontal, vertical} shading as fractions for a time. The time is first folded
        /// into one year, and the table entry at or just before it is used.
        /// </summary>
        private double[] GetHorizontalAndVerticalShadows(double time, double stepSize)
        {
            if (lastShadowsTime == (int)time)
            {
                return LastShadows;
            }

            // Folds time into [0, SecondsPerYear), e.g. -100 becomes 31535900.
            while (time < 0)
            {
                time += SecondsPerYear;
            }

            while (time >= SecondsPerYear)
            {
                time -= SecondsPerYear;
            }

            double horizontalShade = 0;
            double verticalShade = 0;
            var i = 0;

            // Times after the last table entry take the last entries' values; this path leaves the
            // cache unchanged.
            if (time > lastZeitReiheValue)
            {
                return DefaultShadowValues;
            }

            // The search starts at the last found index and starts over at the first entry when the
            // time lies before the entry found last, e.g. after the year wraps.
            if (lastZeitIndex > 0 && time < ZeitReihe.Value[lastZeitIndex - 1])
            {
                lastZeitIndex = 0;
            }
            // An exact match uses its own entry. Otherwise the first larger entry ends the search
            // and the entry before it applies. Example: times {0, 3600, 7200} with horizontal {0,
            // 50, 100} and time 5000 give 50, i.e. 0.5, and lastZeitIndex 2.
            for (var j = lastZeitIndex; j < zeitReiheLength; j++)
            {
                if (ZeitReihe.Value[j] == time)
                {
                    horizontalShade = AbschattungsgradHorizontal.Value[j];
                    verticalShade = AbschattungsgradVertikal.Value[j];
                    lastZeitIndex = j;
                    break;
                }

                if (ZeitReihe.Value[j] > time)
                {
                    horizontalShade = AbschattungsgradHorizontal.Value[j - 1];
                    verticalShade = AbschattungsgradVertikal.Value[j - 1];
                    lastZeitIndex = j;
                    break;
                }

                // Guard counter: the method throws once the scan passes more than 8760 entries.
                i++;
                if (i > 8760)
                {
                    throw new Exception("GetHorizontalAndVerticalShadows for-schleife läuft!");
                }
            }

            var shadows = new[] { horizontalShade / 100.0, verticalShade / 100.0 };
            lastShadowsTime = (int)time;
            LastShadows = shadows;
            return shadows;
        }


        /// <summary>
        /// Shaded diode count for a step, taken from the shading table with the same rules as
        /// CalculateKennlinie.
        /// </summary>
        internal int GetDiodesShadedForCurrentStep(double time, double stepSize)
        {
            var shadowValues = GetHorizontalAndVerticalShadows(time, stepSize);
            var horizontal = shadowValues[0];
            var vertical = shadowValues[1];
            return CalculateNrOfShadowedStrings(vertical, horizontal, DiodeNr);
        }


        /// <summary>
        /// Maps the shading fractions to a number of shaded diode units by rounding up in each
        /// direction. Returns 0 when either fraction is below 0.001, and -1 when there is no diode.
        /// </summary>
        private int CalculateNrOfShadowedStrings(double verticalShadingFactor, double horizontalShadingFactor, int diodenNr)
        {
            var stepFactor = 0.0;
            var strangFactor = 0.0;
            if (verticalShadingFactor < 0.001 || horizontalShadingFactor < 0.001)
            {
                return 0;
            }

            if (diodenNr < 1)
            {
                return -1;
            }

            // Half-cell: one direction is split into diodenNr steps, the other into two halves,
            // and the count is their product. Example: 3 diodes, not reversed, vertical 0.4 and
            // horizontal 0.6 give ceil(1.2) * ceil(1.2) = 4.
            if (HalfCell)
            {
                var stepWidth = reverseOrientation
                    ? 1 / 2.0
                    : 1d / diodenNr;
                var stringWidth = reverseOrientation
                    ? 1d / diodenNr
                    : 1 / 2.0;

                var nrOfShadedSteps = Math.Ceiling(verticalShadingFactor / stepWidth);
                var nrOfShadedStrings = Math.Ceiling(horizontalShadingFactor / stringWidth);
                return (int)(nrOfShadedSteps * nrOfShadedStrings);
            }
            else
            {
                // Full cell: one direction is split into diodenNr steps, the other counts as one
                // unit, and the larger count wins. Example: 3 diodes, not reversed, vertical 0.4
                // and horizontal 0.2 give max(ceil(1.2), ceil(0.2)) = 2.
                stepFactor = reverseOrientation
                    ? 1
                    : 1d / diodenNr;
                strangFactor = reverseOrientation
                    ? 1 / (1.0 * diodenNr)
                    : 1;
                var numberOfShadedStepsByVerticalShadow = Math.Ceiling(verticalShadingFactor / stepFactor);
                var numberOfShadedStringsByHorizontalShadow = Math.Ceiling(horizontalShadingFactor / strangFactor);
                return (int)Math.Max(numberOfShadedStepsByVerticalShadow, numberOfShadedStringsByHorizontalShadow);
            }
        }


        /// <summary>
        /// Splits half-cell shading into {shaded strings, shaded steps}, using the same widths as
        /// CalculateNrOfShadowedStrings; unless the orientation is reversed, the two counts are
        /// swapped. Example: 3 diodes, vertical 0.4 and horizontal 0.3 give steps 2 and strings 1,
        /// returned as {2, 1}.
        /// </summary>
        private int[] GetHalfCellShadows(double verticalShadingFactor, double horizontalShadingFactor, int diodenNr)
        {
            var stepWidth = reverseOrientation ? 0.5 : 1d / diodenNr;
            var stringWidth = reverseOrientation ? 1d / diodenNr : 0.5;

            var shadedSteps = (int)Math.Ceiling(verticalShadingFactor / stepWidth);
            var shadedStrings = (int)Math.Ceiling(horizontalShadingFactor / stringWidth);
            if (!reverseOrientation)
            {
                var temp = shadedSteps;
                shadedSteps = shadedStrings;
                shadedStrings = temp;
            }

            return new[] { shadedStrings, shadedSteps };
        }


        /// <summary>
        /// Chooses the curve construction by the shaded count: 0 scales the unshaded curve, while
        /// -1 or all units shaded uses the diffuse curve. Any other count uses the half-cell or
        /// full-cell mixing routine. With a power optimizer, the result is then processed by the
        /// optimizer model.
        /// </summary>
        private LinearInterpolation ShadeModuleMonoTechnology(
            LinearInterpolation unshadedConstantTemperatureKennlinie,
            LinearInterpolation unshadedDiffusConstantTemperatureKennlinie,
            int nrOfShadedStrings,
            int numberDiodes,
            double singleMinimalUnitStep,
            bool recalculatePmpp,
            double shadowDiffus,
            double anteilBeschatteteDiffuseEinstrahlung,
            int[] shadows)
        {
            // Pmpp starts at 0, so the routines below rebuild it as the largest power of the
            // points they produce.
            if (recalculatePmpp)
            {
                Pmpp = 0;
            }

            LinearInterpolation newKennlinie;
            // With a power optimizer, the datasheet loss is left out of the curve.
            var verlust = refModul.Modul.HasPowerOptimizer.Value ? 0 : verlustHerstellerDateBlatt;


            if (nrOfShadedStrings == 0)
            {
                newKennlinie = ShadeIvCurve(unshadedConstantTemperatureKennlinie, recalculatePmpp,
                    anteilBeschatteteDiffuseEinstrahlung, verlust, verlustDioden);
            }
            else if (nrOfShadedStrings == -1
                  || !HalfCell && nrOfShadedStrings == numberDiodes
                  || HalfCell && nrOfShadedStrings == 2 * numberDiodes)
            {
                newKennlinie = ShadeIvCurve(unshadedDiffusConstantTemperatureKennlinie, recalculatePmpp, shadowDiffus,
                    verlust, verlustDioden);
            }
            else if (HalfCell)
            {
                var shadedStrings = shadows[0];
                var shadedSteps = shadows[1];

                newKennlinie = ShadeModuleForMonoHalfCellTechnology(
                    unshadedConstantTemperatureKennlinie,
                    unshadedDiffusConstantTemperatureKennlinie,
                    shadedSteps,
                    shadedStrings,
                    singleMinimalUnitStep,
                    recalculatePmpp,
                    shadowDiffus,
                    anteilBeschatteteDiffuseEinstrahlung,
                    verlust);
            }
            else
            {
                newKennlinie = ShadeModuleForMonoTechnology(
                    unshadedConstantTemperatureKennlinie,
                    unshadedDiffusConstantTemperatureKennlinie,
                    nrOfShadedStrings,
                    numberDiodes,
                    singleMinimalUnitStep,
                    recalculatePmpp,
                    shadowDiffus,
                    anteilBeschatteteDiffuseEinstrahlung,
                    verlust);
            }

            if (refModul.Modul.HasPowerOptimizer.Value)
            {
                UvonIKennlinieVerdecktDurchLeistungsoptimierer = newKennlinie;
                IsoInterpolation kennlinie;

                // In "NoVoltageLimit" mode a dedicated routine rebuilds the curve from the
                // reference curves; in any other mode the mixed curve goes through the reference
                // module's optimizer.
                if (!refModul.Modul.PowerOptimizerMode.Value.Contains("NoVoltageLimit"))
                {
                    kennlinie = refModul.Modul.CalculatePowerOptimizer(newKennlinie);
                }
                else
                {
                    kennlinie = Calculate_kennlinie_for_except_for_vmppOptimizers(
                        unshadedConstantTemperatureKennlinie, unshadedDiffusConstantTemperatureKennlinie,
                        nrOfShadedStrings, numberDiodes, recalculatePmpp, anteilBeschatteteDiffuseEinstrahlung,
                        shadowDiffus);
                }

                // PowerOptimizerLosses is Pmpp as accumulated so far minus the peak power of the
                // optimizer output, e.g. 300 - 291 = 9.
                if (recalculatePmpp)
                {
                    // Avoid overestimating power optimizer efficiency with PowerOptimizerLosses variable on time-based (and not current-based) monofacial or bifacial, since the same P might have multiple efficiencies:
                    double pmpp___old = 0;
                    for (int n = 0; n < kennlinie.xWerte.Length; n++)
                    {
                        var leistung2 = kennlinie.xWerte[n] * kennlinie.yWerte[n];
                        if (leistung2 > pmpp___old)
                        {
                            pmpp___old = leistung2;
                        }
                    }
                    PowerOptimizerLosses = Pmpp - pmpp___old;
                }

                return kennlinie;
            }

            return newKennlinie;
        }


        /// <summary>
        /// General shading routine for the other cell types. 0 shaded units scale the unshaded
        /// curve and -1 uses the diffuse curve. Any other count mixes the unshaded curve with a
        /// current-scaled copy of itself, whose scale comes from the diffuse curve's last current
        /// and the shading fractions. Unlike the mono routine, "NoVoltageLimit" mode returns the
        /// mixed curve without optimizer processing.
        /// </summary>
        private LinearInterpolation ShadeModule(
            double verticalShadingFactor,
            double horizontalShadingFactor,
            bool reverseOrientation,
            LinearInterpolation unshadedConstantTemperatureKennlinie,
            LinearInterpolation unshadedDiffusConstantTemperatureKennlinie,
            int nrOfShadedStrings,
            int numberDiodes,
            double singleMinimalUnitStep,
            bool recalculatePmpp,
            double shadowDiffus,
            double anteilBeschatteteDiffuseEinstrahlung)
        {
            // Shading fraction along the string direction, or 0 when either fraction is
            // negligible; it feeds the current factor of the mixing routine.
            var validIrradiation = GetValidIrradiation(verticalShadingFactor, horizontalShadingFactor, reverseOrientation);

            if (recalculatePmpp)
            {
                Pmpp = 0;
            }

            LinearInterpolation newKennlinie;
            var verlust = refModul.Modul.HasPowerOptimizer.Value ? 0 : verlustHerstellerDateBlatt;

            if (nrOfShadedStrings != -1)
            {
                if (nrOfShadedStrings != 0)
                {
                    newKennlinie = ShadeModuleForMonoTechnologyWithCheckedVoltageFactor(
                        unshadedConstantTemperatureKennlinie,
                        unshadedDiffusConstantTemperatureKennlinie,
                        nrOfShadedStrings, numberDiodes,
                        singleMinimalUnitStep,
                        recalculatePmpp,
                        shadowDiffus,
                        validIrradiation,
                        anteilBeschatteteDiffuseEinstrahlung);
                }
                else
                {
                    newKennlinie = ShadeIvCurve(unshadedConstantTemperatureKennlinie, recalculatePmpp,
                        anteilBeschatteteDiffuseEinstrahlung, verlust, verlustDioden);
                }
            }
            else
            {
                newKennlinie = ShadeIvCurve(unshadedDiffusConstantTemperatureKennlinie, recalculatePmpp,
                    shadowDiffus, verlust, verlustDioden);
            }

            if (refModul.Modul.HasPowerOptimizer.Value)
            {
                UvonIKennlinieVerdecktDurchLeistungsoptimierer = newKennlinie; // nicht vergessen wegzupacken
            }

            // geänderte Kennlinie durch den Leistungsoptimierer schicken
            if (refModul.Modul.HasPowerOptimizer.Value && !refModul.Modul.PowerOptimizerMode.Value.Contains("NoVoltageLimit"))
            {
                var kennlinie = refModul.Modul.CalculatePowerOptimizer(newKennlinie);
                if (recalculatePmpp)
                {
                    // Avoid overestimating power optimizer efficiency with PowerOptimizerLosses variable on time-based (and not current-based) monofacial or bifacial, since the same P might have multiple efficiencies:
                    double pmpp___old = 0;
                    for (int n = 0; n < kennlinie.xWerte.Length; n++)
                    {
                        var leistung2 = kennlinie.xWerte[n] * kennlinie.yWerte[n];
                        if (leistung2 > pmpp___old)
                        {
                            pmpp___old = leistung2;
                        }
                    }
                    PowerOptimizerLosses = Pmpp - pmpp___old;
                }
                return kennlinie;
            }
            return newKennlinie;
        }


        /// <summary>
        /// Scales each point: current by (1 - shadowDiffus), and voltage by the datasheet and diode
        /// losses. Example: current 9 with shadowDiffus 0.1 gives 8.1; voltage 40 with losses 0.02
        /// and 0.005 gives 40 * 0.98 * 0.995 = 39.004.
        /// </summary>
        private LinearInterpolation ShadeIvCurve(
            LinearInterpolation constantUnshadedTemp,
            bool recalculatePmpp,
            double shadowDiffus,
            double verlust,
            double verlustDioden)
        {
            var newUx = new double[constantUnshadedTemp.xWerte.Length];
            var newUy = new double[constantUnshadedTemp.xWerte.Length];

            for (var i = 0; i < constantUnshadedTemp.xWerte.Length; i++)
            {
                var x = constantUnshadedTemp.xWerte[i] * (1 - shadowDiffus);
                var y = constantUnshadedTemp.yWerte[i] * (1 - verlust) * (1 - verlustDioden);

                if (recalculatePmpp)
                {
                    RecalculatePmpp(x, y);
                }

                newUx[i] = x;
                newUy[i] = y;
            }

            return new LinearInterpolation(newUx, newUy);
        }


        /// <summary>
        /// Builds the curve of a module with some shaded diodes. At each current it adds the
        /// unshaded curve's voltage, weighted with the unshaded share, to the diffuse curve's
        /// voltage, weighted with the shaded share. Points from the unshaded curve, then from the
        /// diffuse curve, then one extra point are appended in that order, with no merging or
        /// sorting here.
        /// </summary>
        private LinearInterpolation ShadeModuleForMonoTechnology(
            LinearInterpolation constantUnshadedTemp,
            LinearInterpolation constTempKennlinieShaded,
            int nrOfShadedStrings,
            int diodenNr,
            double singleMinimalUnitStep,
            bool recalculatePmpp,
            double shadowDiffus,
            double anteilBeschatteteDiffuseEinstrahlung,
            double verlust)
        {
            // Shares of unshaded and shaded units: e.g. 3 diodes with 1 shaded give 2/3 and 1/3.
            // Half-cell modules count 2 * diodenNr units, so 1 shaded unit out of 6 gives 5/6.
            var anteilUnbeschattet = (diodenNr - nrOfShadedStrings) / (1.0 * diodenNr);
            if (HalfCell)
            {
                anteilUnbeschattet = (2 * diodenNr - nrOfShadedStrings) / (2.0 * diodenNr);
            }

            var anteilBeschattet = 1 - anteilUnbeschattet;
            // Negative voltage used where the shaded part delivers none at a current:
            // -singleMinimalUnitStep per shaded diode, with half-cell counts halved and rounded
            // up, e.g. 3 half-cell units and step 1 give -2.
            var großeUnsicherheitabKurzschlTest = HalfCell
                ? -singleMinimalUnitStep * Math.Ceiling(nrOfShadedStrings / 2.0)
                : -singleMinimalUnitStep * nrOfShadedStrings;

            var newUx = new List<double>();
            var newUy = new List<double>();

            // new ConstTempUnshadeded
            for (var i = 0; i < constantUnshadedTemp.xWerte.Length; i++)
            {
                var x = constantUnshadedTemp.xWerte[i];
                var unbeschottetY = constantUnshadedTemp.yWerte[i] * anteilUnbeschattet;

                var shadedPartForCurrent = constTempKennlinieShaded.GetY(x) * anteilBeschattet;
                // Example: unshaded voltage 36 and diffuse voltage 30 at this current, with 1 of 3
                // diodes shaded, give 24 + 10 = 34, times (1 - 0.02) = 33.32. If the diffuse
                // voltage is not positive, the offset -1 is used instead, giving 22.54.
                var shadedYvalue = ((shadedPartForCurrent > 0 ? shadedPartForCurrent : großeUnsicherheitabKurzschlTest) + unbeschottetY) * (1 - verlust);
                x *= 1 - anteilBeschatteteDiffuseEinstrahlung;

                if (recalculatePmpp)
                {
                    RecalculatePmpp(x, shadedYvalue);
                }

                newUx.Add(x);
                newUy.Add(shadedYvalue);
            }

            // Adds the diffuse curve's own points so its current range is covered; here the
            // unshaded part is clipped at 0 instead of taking the negative offset.
            if (constTempKennlinieShaded != null && constTempKennlinieShaded.xWerte.Length > 2)
            {
                for (var i = 0; i < constTempKennlinieShaded.xWerte.Length; i++)
                {
                    var x = constTempKennlinieShaded.xWerte[i];
                    var shDiffAnteil = constTempKennlinieShaded.yWerte[i] * anteilBeschattet;
                    var unbeschottetY = constantUnshadedTemp.GetY(x) * anteilUnbeschattet;
                    var fertigesY = ((unbeschottetY > 0 ? unbeschottetY : 0) + shDiffAnteil) * (1 - verlust);


                    x *= 1 - shadowDiffus;
                    if (recalculatePmpp)
                    {
                        RecalculatePmpp(x, fertigesY);
                    }

                    newUx.Add(x);
                    newUy.Add(fertigesY);
                }
            }

            // Falls shadedImmernochNichtAnÜbergangStehen, neue Y-Werte mit xDif einreihen
            if (constTempKennlinieShaded != null &&
                constTempKennlinieShaded.xWerte[constTempKennlinieShaded.xWerte.Length - 1] > 0.5)
            {
                // Adds one point 0.005 beyond the diffuse curve's last current, using the negative
                // offset, when that last current exceeds 0.5.
                var xDif = constTempKennlinieShaded.xWerte[constTempKennlinieShaded.xWerte.Length - 1] + 0.005;
                var unbeschottetY = constantUnshadedTemp.GetY(xDif) * anteilUnbeschattet;
                var fertigesY = (unbeschottetY + großeUnsicherheitabKurzschlTest) * (1 - verlust);
                newUx.Add(xDif * (1 - shadowDiffus));
                newUy.Add(fertigesY);
            }

            return new LinearInterpolation(newUx.ToArray(), newUy.ToArray());
        }

        /// <summary>
        /// Builds a half-cell curve from three sections in series, each carrying a third of the
        /// module voltage. The shaded string count decides how many sections take the shaded step
        /// count; e.g. 2 strings shade the upper and lower sections. Without a shaded upper
        /// section, the unshaded curve is returned unchanged, with no losses and no Pmpp update.
        /// </summary>
        private LinearInterpolation ShadeModuleForMonoHalfCellTechnology(
            LinearInterpolation constantUnshadedTemp,
            LinearInterpolation constantDiffusUnshadedTemp,
            int verticalShadedSteps,
            int horizontalShadedStrings,
            double singleMinimalUnitStep,
            bool recalculatePmpp,
            double shadowDiffus,
            double anteilBeschatteteDiffuseEinstrahlung,
            double verlust)
        {
            var upperShadedSteps = horizontalShadedStrings >= 1 ? verticalShadedSteps : 0;
            var lowerShadedSteps = horizontalShadedStrings >= 2 ? verticalShadedSteps : 0;
            var reallyLowerShadedSteps = horizontalShadedStrings == 3 ? verticalShadedSteps : 0;

            if (upperShadedSteps == 0)
            {
                return constantUnshadedTemp;
            }

            var upperPart = CalculateHalfCellModuleDefaultKennlinie(upperShadedSteps, constantUnshadedTemp,
                constantDiffusUnshadedTemp, shadowDiffus, anteilBeschatteteDiffuseEinstrahlung, verlust);
            var lowerPart = CalculateHalfCellModuleDefaultKennlinie(lowerShadedSteps, constantUnshadedTemp,
                constantDiffusUnshadedTemp, shadowDiffus, anteilBeschatteteDiffuseEinstrahlung, verlust);
            var reallyLowerPart = CalculateHalfCellModuleDefaultKennlinie(reallyLowerShadedSteps, constantUnshadedTemp,
                constantDiffusUnshadedTemp, shadowDiffus, anteilBeschatteteDiffuseEinstrahlung, verlust);

            var newUx = new List<double>();
            var newUy = new List<double>();

            // Each section's points get the other sections' voltages at the same current added, so
            // every point carries the sum of all three; the points of the three sections are
            // appended in turn.
            for (var i = 0; i < upperPart.xWerte.Length; i++)
            {
                var value = upperPart.xWerte[i];
                var y = upperPart.yWerte[i] + lowerPart.GetY(value) + reallyLowerPart.GetY(value);

                newUx.Add(value);
                newUy.Add(y);
                if (recalculatePmpp)
                {
                    RecalculatePmpp(value, y);
                }
            }

            for (var i = 0; i < lowerPart.xWerte.Length; i++)
            {
                var value = lowerPart.xWerte[i];
                var y = lowerPart.yWerte[i] + upperPart.GetY(value) + reallyLowerPart.GetY(value);

                newUx.Add(value);
                newUy.Add(y);
                if (recalculatePmpp)
                {
                    RecalculatePmpp(value, y);
                }
            }

            for (var i = 0; i < reallyLowerPart.xWerte.Length; i++)
            {
                var value = reallyLowerPart.xWerte[i];
                var y = reallyLowerPart.yWerte[i] + lowerPart.GetY(value) + upperPart.GetY(value);

                newUx.Add(value);
                newUy.Add(y);
                if (recalculatePmpp)
                {
                    RecalculatePmpp(value, y);
                }
            }

            return new LinearInterpolation(newUx.ToArray(), newUy.ToArray());
        }

        /// <summary>
        /// Curve of one third of a half-cell module for 0, 1 or 2 shaded halves. Any other count,
        /// or a missing or too-short curve for counts 0 and 2, yields an empty curve.
        /// </summary>
        private LinearInterpolation CalculateHalfCellModuleDefaultKennlinie(
            int nrOfCurrentlyShadedDiodes,
            LinearInterpolation unshadedConstantTemperatureKennlinie,
            LinearInterpolation unshadedDiffusConstantTemperatureKennlinie,
            double shadowDiffus,
            double anteilBeschatteteDiffuseEinstrahlung,
            double verlust)
        {
            var newUx = new List<double>();
            var newUy = new List<double>();

            if (nrOfCurrentlyShadedDiodes == 0 && unshadedConstantTemperatureKennlinie != null &&
                unshadedConstantTemperatureKennlinie.xWerte.Length > 2)
            {
                for (var i = 0; i < unshadedConstantTemperatureKennlinie.xWerte.Length; i++)
                {
                    var x = unshadedConstantTemperatureKennlinie.xWerte[i];
                    var y = unshadedConstantTemperatureKennlinie.GetY(x) / 3.0 * (1d - verlust);
                    x *= 1 - anteilBeschatteteDiffuseEinstrahlung;
                    newUx.Add(x);
                    newUy.Add(y);
                }
            }


            if (nrOfCurrentlyShadedDiodes == 2 && unshadedDiffusConstantTemperatureKennlinie != null &&
                unshadedDiffusConstantTemperatureKennlinie.xWerte.Length > 2)
            {
                for (var i = 0; i < unshadedDiffusConstantTemperatureKennlinie.xWerte.Length; i++)
                {
                    var x = unshadedDiffusConstantTemperatureKennlinie.xWerte[i];
                    var y = unshadedDiffusConstantTemperatureKennlinie.GetY(x) / 3.0 * (1 - verlust);
                    x *= 1 - shadowDiffus;
                    newUx.Add(x);
                    newUy.Add(y);
                }
            }


            // One half shaded: builds a voltage-to-current lookup from the diffuse curve. For each
            // unshaded point it then adds half the unshaded current to half the diffuse current at
            // the same voltage. Example: point (8, 36), diffuse current 2 at 36 and no diffuse
            // shading give current 4 + 1 = 5 and voltage 36 / 3 = 12 before losses.
            if (nrOfCurrentlyShadedDiodes == 1)
            {
                var zwischenlogik =
                    new LinearInterpolation(unshadedDiffusConstantTemperatureKennlinie.yWerte,
                        unshadedDiffusConstantTemperatureKennlinie.xWerte);
                for (var i = 0; i < unshadedConstantTemperatureKennlinie.yWerte.Length; i++)
                {
                    var links = unshadedConstantTemperatureKennlinie.yWerte[i];
                    var upper = unshadedConstantTemperatureKennlinie.xWerte[i] / 2 * (1 - anteilBeschatteteDiffuseEinstrahlung);
                    var lower = zwischenlogik.GetY(links) / 2 * (1 - shadowDiffus) + upper;
                    links *= (1 - verlust) / 3.0;
                    newUx.Add(lower);
                    newUy.Add(links);
                }
            }

            return new LinearInterpolation(newUx.ToArray(), newUy.ToArray());
        }

        /// <summary>
        /// Mixes the unshaded curve with a copy read at a scaled current, weighted by the unshaded
        /// and shaded diode shares. Where the shaded copy gives no positive voltage, an offset of
        /// -singleMinimalUnitStep per shaded unit takes its place. Currents are then scaled by the
        /// diffuse loss, and the datasheet loss is applied unless there is a power optimizer.
        /// </summary>
        private LinearInterpolation ShadeModuleForMonoTechnologyWithCheckedVoltageFactor(
            LinearInterpolation constantTempShadedKennlinie,
            LinearInterpolation constantTempShadedKennlinieDiffus,
            int nrOfShadedStrings,
            int diodenNr,
            double singleMinimalUnitStep,
            bool recalculatePmpp,
            double shadowDiffus,
            double validEinstrahlung,
            double anteilBeschatteteDiffuseEinstrahlung)
        {
            // shadedPart is the unshaded diode fraction, nonWorkingPart the shaded one; they
            // always add up to 1. Half-cell modules count 2 * diodenNr units.
            var shadedPart = HalfCell
                ? (2 * diodenNr - nrOfShadedStrings) / (2.0 * diodenNr)
                : (diodenNr - nrOfShadedStrings) / (1.0 * diodenNr);
            var currentModifier = 0.0;
            // Current factor: 1 minus the gap between the unshaded and diffuse curves' last
            // currents, relative to the unshaded one, times validEinstrahlung. Example: last
            // currents 9 and 2 with 0.5 give 1 - 7 / 9 * 0.5 ≈ 0.611. The factor stays 0 when the
            // last current is 0, and the shaded part then takes the offset at every point.
            if (constantTempShadedKennlinie.xWerte[constantTempShadedKennlinie.xWerte.Length - 1] != 0.0)
            {
                currentModifier = 1
                                  - (constantTempShadedKennlinie.xWerte[constantTempShadedKennlinie.xWerte.Length - 1] -
                                     constantTempShadedKennlinieDiffus
                                         .xWerte[constantTempShadedKennlinieDiffus.xWerte.Length - 1])
                                  / constantTempShadedKennlinie.xWerte[constantTempShadedKennlinie.xWerte.Length - 1]
                                  * validEinstrahlung;
            }

            var nonWorkingPart = 1 - shadedPart;
            var newUx = new List<double>();
            var newUy = new List<double>();
            for (var i = 0; i < constantTempShadedKennlinie.xWerte.Length; i++)
            {
                var x = constantTempShadedKennlinie.xWerte[i];
                var shadedYvalue = constantTempShadedKennlinie.yWerte[i] * shadedPart;
                // The shaded part reads the same curve at x / currentModifier, so it reaches the
                // curve's end at a lower module current.
                var newLime = currentModifier != 0
                    ? constantTempShadedKennlinie.GetY(x / currentModifier) * nonWorkingPart
                    : 0;
                var y = ((newLime > 0 ? newLime : -singleMinimalUnitStep * nrOfShadedStrings) + shadedYvalue) * (1 - (refModul.Modul.HasPowerOptimizer.Value ? 0 : verlustHerstellerDateBlatt));
                x *= 1 - anteilBeschatteteDiffuseEinstrahlung;
                if (recalculatePmpp)
                {
                    RecalculatePmpp(x, y);
                }

                newUx.Add(x);
                newUy.Add(y);
            }

            return new LinearInterpolation(newUx.ToArray(), newUy.ToArray());
        }

        /// <summary>
        /// Builds the curve for "NoVoltageLimit" optimizer mode. It passes the scaled unshaded and
        /// diffuse curves through the optimizer separately, then mixes them with the unshaded and
        /// shaded diode shares. Shares use diodenNr units without a half-cell case. Pmpp points use
        /// current divided by the efficiency eta of the unshaded peak, which raises Pmpp by 1 /
        /// eta.
        /// </summary>
        private IsoInterpolation Calculate_kennlinie_for_except_for_vmppOptimizers(
            LinearInterpolation unshadedConstantTemperatureKennlinie,
            LinearInterpolation unshadedDiffusConstantTemperatureKennlinie,
            int nrOfShadedStrings,
            int diodenNr,
            bool recalculatePmpp,
            double anteilBeschatteteDiffuseEinstrahlung,
            double shadowDiffus)
        {
            var newUx = new List<double>();
            var newUy = new List<double>();
            var shadedPart = (diodenNr - nrOfShadedStrings) / (1.0 * diodenNr);

            // Peak power of the raw unshaded curve, taken before diffuse scaling, selects the
            // efficiency eta.
            var pmppMaxWithOutPotimizer = 0.0;
            for (var i = 0; i < unshadedConstantTemperatureKennlinie.xWerte.Length; i++)
            {
                var x = unshadedConstantTemperatureKennlinie.xWerte[i];
                var y = unshadedConstantTemperatureKennlinie.yWerte[i];
                newUx.Add(x * (1 - anteilBeschatteteDiffuseEinstrahlung));
                newUy.Add(y);

                var pPoint = unshadedConstantTemperatureKennlinie.xWerte[i] *
                             unshadedConstantTemperatureKennlinie.yWerte[i];
                if (pPoint > pmppMaxWithOutPotimizer)
                {
                    pmppMaxWithOutPotimizer = pPoint;
                }
            }

            var unshadedConstTempUniqueLine = new LinearInterpolation(newUx.ToArray(), newUy.ToArray());
            var kennlinie = refModul.Modul.CalculatePowerOptimizer(unshadedConstTempUniqueLine);

            var eta = refModul.Modul.GetEtaForPower(pmppMaxWithOutPotimizer);

            newUx = new List<double>();
            newUy = new List<double>();

            var nonWorkingPart = (1 - (diodenNr - nrOfShadedStrings) / (1.0 * diodenNr));
            var diffuseLine = unshadedDiffusConstantTemperatureKennlinie != null &&
                              unshadedDiffusConstantTemperatureKennlinie.xWerte.Length > 2;
            if (diffuseLine)
            {
                for (var i = 0; i < unshadedDiffusConstantTemperatureKennlinie.xWerte.Length; i++)
                {
                    var x = unshadedDiffusConstantTemperatureKennlinie.xWerte[i];
                    var y = unshadedDiffusConstantTemperatureKennlinie.yWerte[i];
                    newUx.Add(x * (1 - shadowDiffus));
                    newUy.Add(y);
                }
            }

            var diffuseLinieForPoMax = new LinearInterpolation(newUx.ToArray(), newUy.ToArray());
            var kennlinieDiffus = diffuseLine
                ? refModul.Modul.CalculatePowerOptimizer(diffuseLinieForPoMax)
                : null;

            newUx = new List<double>();
            newUy = new List<double>();
            // Example: with 1 of 3 diodes shaded, optimizer voltage 30 and diffuse optimizer
            // voltage 27 at a current give 30 * 2/3 + 27 * 1/3 = 29.
            for (var i = 0; i < kennlinie.xWerte.Length; i++)
            {
                var x = kennlinie.xWerte[i];
                var shadedYvalue = kennlinie.yWerte[i] * shadedPart;
                var newLime = diffuseLine ? kennlinieDiffus.GetY(x) * nonWorkingPart : 0;
                var y = (newLime + shadedYvalue);
                if (recalculatePmpp)
                {
                    RecalculatePmpp(x / eta, y);
                }

                newUx.Add(x);
                newUy.Add(y);
            }

            if (diffuseLine)
            {
                for (var i = 0; i < kennlinieDiffus.xWerte.Length; i++)
                {
                    var x = kennlinieDiffus.xWerte[i];
                    var shDiffAnteil = kennlinieDiffus.yWerte[i] * nonWorkingPart;
                    var unbeschottetY = kennlinie.GetY(x) * shadedPart;
                    var y = (unbeschottetY + shDiffAnteil);
                    if (recalculatePmpp)
                    {
                        RecalculatePmpp(x / eta, y);
                    }

                    newUx.Add(x);
                    newUy.Add(unbeschottetY + shDiffAnteil);
                }
            }

            return new IsoInterpolation(newUx.ToArray(), newUy.ToArray());
        }

        private double GetValidIrradiation(double verticalShadingFactor, double horizontalShadingFactor, bool reverseOrientation)
        {
            if (verticalShadingFactor < 0.001 || horizontalShadingFactor < 0.001)
            {
                return 0;
            }

            if (!reverseOrientation)
            {
                return horizontalShadingFactor;
            }

            return verticalShadingFactor;
        }

        /// <summary>
        /// Running maximum of current times voltage. Callers reset Pmpp to 0 before a build when
        /// recalculatePmpp is set, and points with negative voltage never raise it.
        /// </summary>
        private void RecalculatePmpp(double x, double y)
        {
            var power = x * y;
            if (power > Pmpp)
            {
                Pmpp = power;
            }
        }

        /// <summary>
        /// Counterpart of verlustDioden: returns the datasheet diode loss without a shading table
        /// and 0 with one, where GetDiodeLosses covers diode losses.
        /// </summary>
        internal double GetDiodeLossesWithoutShadows()
        {
            if (!IsWithShadows())
            {
                return refModul.Modul.Ver_Dioden.Value;
            }

            return 0;
        }

        #region private

        /// <summary>
        ///     Setzt die als Referenz angegebene Modul-Komponente
        /// </summary>
        /// <param name="refModul">Referenz-Modul</param>
        public void SetRefMod(IRefModul refModul)
        {
            // Must be set before PrepareCalculation and before any member that reads the reference
            // module.
            this.refModul = refModul;
        }

        #endregion

        #region IPVModul

        
        /// <summary>
        ///     Gets or sets the power optimizer output power. At the start, it is filled with the temperature loss.
        /// </summary>
        public double PowerOptimizerLosses
        {
            get => _powerOptimizerLosses;
            set => _powerOptimizerLosses = value;
        }

        /// <summary>
        ///     Hat das Modul einen Leistungsoptimierer?
        /// </summary>
        public bool HasPowerOptimizer => refModul.Modul.HasPowerOptimizer.Value;

        /// <summary>
        /// Has the module an optimizer on each substring (mode "SubstringBuck" or "SubstringFull")?
        /// </summary>
        public bool HasSubstringPowerOptimizer => HasPowerOptimizer && refModul.Modul.PowerOptimizerMode.Value.ToLower().Contains("substring");

        public double UocStc => refModul.Modul.U0STC.Value;

        #endregion
    }
}
