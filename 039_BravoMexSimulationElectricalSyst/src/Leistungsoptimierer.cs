/*
 * Models a power optimizer that wraps a grid of PV modules, held as a list of inner lists, and
 * presents the whole group as one IPvModul. Initialise has to run after Modules is filled and
 * before CalculatePowerPoint, because it builds the efficiency interpolation, caches layout checks
 * and builds the name prefix those steps use. CalculatePowerPoint builds a combined input curve,
 * either by scaling one module's curve or by summing the curves of each inner list's unique
 * modules. It then passes that curve through KennlinienHelper.CalculatePowerOptimizerOutput and
 * records the loss as the drop in peak power. Most other members just aggregate over every module:
 * averages, sums, any-true checks or joined id strings.
 */
using System;
using BravoMex.Simulation.MathHelpers;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.ElectricalSystems
{
    /// <summary>
    /// Stellt einen Leistungsoptimierer dar
    /// </summary>
    public class Leistungsoptimierer : SubComponent, IPvModul
    {
        /// <summary>
        /// Input parameters; all are created in the constructor and bound to this component with a
        /// unit context.
        /// </summary>
        public Parameter<string> Id;
        public Parameter<string> PVFeld;
        public Parameter<int> StrangInFeld;
        public Parameter<int> ModulStraenge;
        public Parameter<double> PDC;
        public Parameter<double> Umax;
        public Parameter<double> Umin;
        public Parameter<double> Imax;
        public ParameterArray<double> EfficiencyCurve_X;
        public ParameterArray<double> EfficiencyCurve_Y;
        public Parameter<double> VocReduction;
        //outputs
        public Parameter<double> UmaxOut;
        public Parameter<double> UmaxMppTrackerOut;
        public Parameter<double> ImaxOut;
        public Parameter<string> OptimizerMode;

        /// <summary>
        /// Modules connected to this optimizer. CalcKennlinieWithShadow multiplies current by the
        /// entry count of the first inner list. CalcCommonKennlinieSum sums currents within an
        /// inner list and the resulting per-list values across lists. Many members index
        /// Modules[0], so the list must not be empty.
        /// </summary>
        internal List<List<IPvModul>> Modules = new List<List<IPvModul>>();

        /// <summary>
        /// Cached by Initialise; CalculatePowerPoint takes the single-module scaling path only when
        /// all three are true.
        /// </summary>
        private bool allThesameRefMod = false;
        private bool allEqualShadeComparers = false;
        private bool checkStringConnectUniqueWithModules;
        /// <summary>
        /// Efficiency curve built from EfficiencyCurve_X and EfficiencyCurve_Y in Initialise and
        /// handed to the optimizer output calculation.
        /// </summary>
        private LinearInterpolation EfficienceIn_Out;
        /// <summary>
        /// Interpolation of the combined module curve before the optimizer is applied;
        /// CopyFromUniqueModule shares it between optimizers.
        /// </summary>
        private LinearInterpolation kennlinienInpunktRecht;

        /// <summary>
        /// Prefix "Leistungsoptimierer" plus the parameter values from GetIdPower; set in
        /// Initialise and used by the id and comparer methods.
        /// </summary>
        private string UniqueNameString;

        private double _pMPP;
        private double _powerOptimizerLosses;

        public LinearInterpolation UvonIKennlinie { get; set; }

        public double Pmpp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pMPP; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pMPP = value; }
        }

        public double PowerOptimizerLosses
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _powerOptimizerLosses; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _powerOptimizerLosses = value; }
        }

        /// <summary>
        /// Fixed at zero for the optimizer, as is HerstellerAngabenVerlust below.
        /// </summary>
        public double Umpp => 0.0;

        public double Impp => 0.0;

        /// <summary>
        /// Average of every module's ratio. Enumerable.Average throws InvalidOperationException
        /// when Modules holds no modules, as in TemperaturVerlust, GetDiodeLosses and
        /// GetBifacialityRatio.
        /// </summary>
        public double RatioPmppOhneSchattenZuPmppMit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List<double> ratioPmppOhneSchattenZuPmppMit = new List<double>();
                foreach (var rows in Modules)
                {
                    foreach (var module in rows)
                    {
                        ratioPmppOhneSchattenZuPmppMit.Add(module.RatioPmppOhneSchattenZuPmppMit);
                    }
                }
                return ratioPmppOhneSchattenZuPmppMit.Average();
            }
        }

        public double TemperaturVerlust
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List<double> temperaturVerlust = new List<double>();
                foreach (var rows in Modules)
                {
                    foreach (var module in rows)
                    {
                        temperaturVerlust.Add(module.TemperaturVerlust);
                    }
                }
                return temperaturVerlust.Average();
            }
        }

        public double HerstellerAngabenVerlust => 0.0;

        /// <summary>
        /// Registers PVGenerator as a component type that uses this class, then creates all
        /// parameters under this component.
        /// </summary>
        public Leistungsoptimierer(Component parent, string name)
            : base(parent, name)
        {
            this.TypesOfComponentThatUseThisClass.Add(typeof(PVGenerator));

            Id = new Parameter<string>(this, "Id", Contexts.IndikatorString);
            PVFeld = new Parameter<string>(this, "PVFeld", Contexts.IndikatorString);
            StrangInFeld = new Parameter<int>(this, "StrangInFeld", Contexts.NumberOf);
            ModulStraenge = new Parameter<int>(this, "ModulStraenge", Contexts.NumberOf);
            PDC = new Parameter<double>(this, "PDC", Contexts.Power);
            Umax = new Parameter<double>(this, "Umax", Contexts.Voltage);
            Umin = new Parameter<double>(this, "Umin", Contexts.Voltage);
            Imax = new Parameter<double>(this, "Imax", Contexts.Current);
            EfficiencyCurve_X = new ParameterArray<double>(this, "EfficiencyCurve_X", Contexts.Factor0To1);
            EfficiencyCurve_Y = new ParameterArray<double>(this, "EfficiencyCurve_Y", Contexts.Factor0To1);
            VocReduction = new Parameter<double>(this, "VocReduction", Contexts.Unspecific);
            //outputs
            UmaxOut = new Parameter<double>(this, "UmaxOut", Contexts.Voltage);
            UmaxMppTrackerOut = new Parameter<double>(this, "UmaxMppTrackerOut", Contexts.Voltage);
            ImaxOut = new Parameter<double>(this, "ImaxOut", Contexts.Current);
            OptimizerMode = new Parameter<string>(this, "OptimizerMode", Contexts.IndikatorString);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialise()
        {
            // Each check runs once over the current Modules, so modules added after Initialise are
            // not reflected in these flags.
            allThesameRefMod = KennlinienHelper.AlleRefModsGleich(Modules);
            checkStringConnectUniqueWithModules = KennlinienHelper.CheckStränge(ModulStraenge.Value, Modules);
            allEqualShadeComparers = KennlinienHelper.AlleDiffusAbschattungenGleich(Modules);
            EfficienceIn_Out = new LinearInterpolation(EfficiencyCurve_X.Value, EfficiencyCurve_Y.Value);

            UniqueNameString = "Leistungsoptimierer" + GetIdPower() + ";";
        }

        /// <summary>
        /// Sets UvonIKennlinie, Pmpp, PowerOptimizerLosses and kennlinienInpunktRecht. Modules must
        /// not be empty and Initialise must already have run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CalculatePowerPoint(SimulationInfo info, double abregelungsFaktorLO, bool isThereEverShadow, bool hasNoMismatchLosses)
        {
            // True when shading can be ignored for this step, either because there is never shadow
            // or because the helper reports all modules unshaded.
            var allShaded = (!isThereEverShadow || KennlinienHelper.AlleUnverschattet(info, Modules));
            // Fast path: all modules share a reference module, string layout and diffuse shading,
            // and either nothing is shaded or mismatch is disregarded. Only the first module's
            // curve is computed then.
            if (allThesameRefMod && checkStringConnectUniqueWithModules && allEqualShadeComparers && (allShaded || hasNoMismatchLosses))
            {
                Modules[0][0].CalculateKennlinie(info, isThereEverShadow, hasNoMismatchLosses);
                // With more than one module the first module's curve is scaled to the whole group;
                // with exactly one it is used directly.
                if (Modules.Count * Modules[0].Count > 1)
                {
                    UvonIKennlinie = CalcKennlinieWithShadow();
                }
                else
                {
                    UvonIKennlinie = Modules[0][0].UvonIKennlinie;

                }
            }
            else
            {
                // Otherwise each inner list's unique modules are combined point by point.
                UvonIKennlinie = CalcCommonKennlinieSum(info, isThereEverShadow);
            }

            // Peak power of the input curve is the largest product of x and y over the sampled
            // points. Example: points (30, 8) and (35, 7) give products 240 and 245, so Pmpp is
            // 245. A curve whose products are all non-positive leaves Pmpp at 0.
            Pmpp = 0.0;
            for (int i = 0; i < UvonIKennlinie.xWerte.Length; i++)
            {
                double uout = UvonIKennlinie.xWerte[i];
                double iout = UvonIKennlinie.yWerte[i];
                if ((uout * iout) > Pmpp)
                {
                    Pmpp = uout * iout;
                }
            }

            kennlinienInpunktRecht = new LinearInterpolation(UvonIKennlinie.xWerte, UvonIKennlinie.yWerte);

            double uin = UvonIKennlinie.yWerte[0];
            // Only for a single module is UocStc compared; with more modules the comparison value
            // is 0. When UmaxOut lies within 0.001 of that value, the first y value of the curve
            // is used as output voltage, otherwise UmaxOut itself. The cast gives null, and then a
            // NullReferenceException, if the single module is not a PVModul.
            double uout_calc = Math.Abs(((Modules.Count * Modules[0].Count == 1) ? (Modules[0][0] as PVModul).UocStc : 0) - UmaxOut.Value) < 0.001 ? uin : UmaxOut.Value;
            // Replaces UvonIKennlinie with the optimizer's output curve, so callers later see the
            // output side while kennlinienInpunktRecht keeps the input side.
            UvonIKennlinie = KennlinienHelper.CalculatePowerOptimizerOutput(UvonIKennlinie, Imax.Value, Umax.Value, ImaxOut.Value, uout_calc, OptimizerMode.Value, EfficienceIn_Out, VocReduction.Value, PDC.Value);

            // Same maximum-product scan as above, but on the output curve.
            double cpmpp = 0.0;
            for (int i = 0; i < UvonIKennlinie.xWerte.Length; i++)
            {
                double uout = UvonIKennlinie.xWerte[i];
                double iout = UvonIKennlinie.yWerte[i];
                if ((uout * iout) > cpmpp)
                {
                    cpmpp = uout * iout;
                }
            }
            // Loss is the input peak minus the output peak. Example: 245 before and 240 after
            // gives a loss of 5.
            PowerOptimizerLosses = Pmpp - cpmpp;
        }

        /// <summary>
        /// Builds the group curve from the first module's curve only. With both offsets at zero,
        /// each point (u, i) becomes (u * ModulStraenge, i * Modules[0].Count). For example, (30,
        /// 8) with ModulStraenge 2 and three entries in the first inner list becomes (60, 24).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LinearInterpolation CalcKennlinieWithShadow()
        {
            IPvModul mod = Modules[0][0];
            int strLength = ModulStraenge.Value;
            int offsetX = 0;
            int offsetY = 0;
            int strCount = Modules[0].Count;
            int len = mod.UvonIKennlinie.xWerte.Length;
            double[] outX = new double[len];
            double[] outY = new double[len];

            for (int i = 0; i < len; i++)
            {
                double uin = mod.UvonIKennlinie.xWerte[i];
                double uout = uin * strLength;
                double iin = mod.UvonIKennlinie.yWerte[i] * strCount - uin * offsetX;
                double iout = iin - uout * offsetY;

                outX[i] = uout;
                outY[i] = iout;
            }

            var kennlinie = new LinearInterpolation(outX, outY);

            // The first module's computed state is then copied into every module, the first one
            // included, so all modules report the same results as the reference.
            foreach (var rows in Modules)
            {
                foreach (var module in rows)
                {
                    module.CopyFromUniqueModule(mod);
                }
            }
            return kennlinie;
        }

        /// <summary>
        /// Two-stage combination. Within each inner list, currents of the unique modules are added
        /// at shared voltages. Then, at each point of each per-list curve, the y values of all
        /// per-list curves are summed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LinearInterpolation CalcCommonKennlinieSum(SimulationInfo info, bool isThereEverShadow)
        {
            var uniqueDiodeKennlinien = new List<LinearInterpolation>();

            foreach (var rows in Modules)
            {
                var x = new List<double>();
                var y_temp = new List<double>();
                // Reduces the list to modules with distinct behaviour for this time step. The
                // scaled group is reset again after its curve has been built.
                var refModList = KennlinienHelper.GetUniqueModules(rows, info, isThereEverShadow);
                var testList = KennlinienHelper.ScaleKennlinieOfUniqueGroup(refModList);
                // With more than 10 unique modules, only outer indices where index % 3 == 1 (1, 4,
                // 7, ...) provide sample voltages. The inner sum still includes every module.
                var is_reduieren = testList.Count > 10;
                for (int outerIndex = 0; outerIndex < testList.Count; outerIndex++)
                {
                    var moduleOuterIndex = testList[outerIndex];
                    if (is_reduieren && (testList.IndexOf(moduleOuterIndex) % 3 != 1)) continue;
                    // For each voltage of the outer module, its own current is added to the
                    // interpolated currents of all other unique modules. Example: module A gives 8
                    // at 30, and module B interpolates to 6 at 30, so the point is 14 at 30.
                    for (int u = 0; u < moduleOuterIndex.UvonIKennlinie.xWerte.Length; ++u)
                    {
                        double uModule = moduleOuterIndex.UvonIKennlinie.xWerte[u];
                        var iModule = moduleOuterIndex.UvonIKennlinie.yWerte[u];
                        for (int innerIndex = 0; innerIndex < testList.Count; ++innerIndex)
                        {
                            if (outerIndex == innerIndex) continue;
                            var moduleInnerIndex = testList[innerIndex];
                            iModule += moduleInnerIndex.UvonIKennlinie.GetY(uModule);
                        }
                        var facMod = 1.0;
                        x.Add(uModule * facMod);
                        y_temp.Add(iModule - uModule * facMod * 0.0);
                    }
                }
                var y = x.ToArray();
                // Axes are swapped here: the summed currents become the x values and the voltages
                // the y values. The curve is then cleaned with the 0.05 setting.
                var uniqueDioden = new LinearInterpolation(y_temp.ToArray(), y);
                uniqueDiodeKennlinien.Add(KennlinienHelper.CleanKennlinie(uniqueDioden, 0.05));
                KennlinienHelper.ResetKennlinieOfUniqueGroup(refModList);


            }
            var cellKennlinieX = new List<double>();
            var cellKennlinieY = new List<double>();
            double max_pmpp = 0.0;
            // With more than four per-list curves, only those at index % 3 == 1 provide sample
            // points; the sum below still runs over all of them.
            var is_reduction = uniqueDiodeKennlinien.Count > 4;

            int parallelStringIndex = 0;
            foreach (var uniqueDiodenstrang in uniqueDiodeKennlinien)
            {
                if (is_reduction && (uniqueDiodeKennlinien.IndexOf(uniqueDiodenstrang) % 3 != 1)) continue;

                for (int x = 0; x < uniqueDiodenstrang.xWerte.Length; x++)
                {
                    double voltage = uniqueDiodenstrang.xWerte[x];
                    double current = 0.0;

                    // At each x value of the sampling curve, the y values of every per-list curve
                    // are added.
                    foreach (var uniqueDiode in uniqueDiodeKennlinien)
                    {
                        current += uniqueDiode.GetY(voltage);
                    }

                    cellKennlinieX.Add(current);
                    // parallelStringIndex stays 0, so this stores the sampled x value unchanged.
                    cellKennlinieY.Add(voltage - current * parallelStringIndex);

                    if (max_pmpp < voltage * (current))
                        max_pmpp = voltage * (current);
                }
            }
            double[] yy = cellKennlinieX.ToArray();
            var kennlinieCella2 = new LinearInterpolation(cellKennlinieY.ToArray(), yy);

            // Returns the arrays of kennlinieCella2 with x and y exchanged: x holds the summed
            // values and y the sampled x values.
            return new LinearInterpolation(kennlinieCella2.yWerte, kennlinieCella2.xWerte);
        }

        /// <summary>
        /// Averages the modules' diode losses at the given current. Each module is always called
        /// with true as the last argument, whatever hasExternalPO is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetDiodeLosses(double strom, double abregelungsFaktorLO, double time, double stepSize, bool hasExternalPO)
        {
            var diodeLoses = new List<double>();
            foreach (var rows in Modules)
            {
                foreach (var module in rows)
                {
                    diodeLoses.Add(module.GetDiodeLosses(strom, abregelungsFaktorLO, time, stepSize, true));
                }
            }
            return diodeLoses.Average();
        }

        /// <summary>
        /// True as soon as any module reports 3D diode losses. HasShadow and IsWithShadows follow
        /// the same any-module rule.
        /// </summary>
        public bool DiodeLossesAreCalculatedFor3D
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                foreach (var rows in Modules)
                {
                    foreach (var module in rows)
                    {
                        if (module.DiodeLossesAreCalculatedFor3D == true)
                            return true;
                    }
                }
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasShadow(double simulationTime, double stepSize)
        {
            foreach (var rows in Modules)
            {
                foreach (var module in rows)
                {
                    if (module.HasShadow(simulationTime, stepSize) == true)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Joins UniqueNameString with each module's id, each followed by ";", then drops the final
        /// ";". With no modules it removes the ";" that ends UniqueNameString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetIdForUniqueModule(double simulationTime, double stepSize)
        {
            var uniqueNameString = new StringBuilder();
            uniqueNameString.Append(UniqueNameString);
            foreach (var rows in Modules)
            {
                foreach (var module in rows)
                {
                    uniqueNameString.Append(module.GetIdForUniqueModule(simulationTime, stepSize));
                    uniqueNameString.Append(";");
                }
            }
            uniqueNameString = uniqueNameString.Remove(uniqueNameString.Length - 1, 1);
            return uniqueNameString.ToString();
        }

        /// <summary>
        /// Concatenates the ValueString of every entry in ParameterInterfaces except Id, PVFeld and
        /// StrangInFeld, each followed by ";". Optimizers that differ only in those three values
        /// therefore get the same prefix.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetIdPower()
        {
            string uniqueNameString = "";
            foreach (var parameter in ParameterInterfaces)
            {
                if (parameter.Name == "Id" ||
                    parameter.Name == "PVFeld" ||
                    parameter.Name == "StrangInFeld")
                { continue; }

                uniqueNameString += parameter.ValueString + ";";
            }
            uniqueNameString = uniqueNameString.Replace(";", ";");
            return uniqueNameString;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyFromUniqueModule(IPvModul uniqueLoWithModules)
        {
            // Throws InvalidCastException if the source is not a Leistungsoptimierer. The loops
            // run over this instance's dimensions, so the source needs at least as many inner
            // lists and entries, all of them PVModul.
            Leistungsoptimierer uniqueLo = (Leistungsoptimierer)uniqueLoWithModules;
            Pmpp = uniqueLo.Pmpp;
            UvonIKennlinie = uniqueLo.UvonIKennlinie;
            kennlinienInpunktRecht = uniqueLo.kennlinienInpunktRecht;
            PowerOptimizerLosses = uniqueLo.PowerOptimizerLosses;
            for (var row = 0; row < Modules.Count; row++)
            {
                for (var par = 0; par < Modules[row].Count; par++)
                {
                    var module = (PVModul)Modules[row][par];
                    var uniqueModule = (PVModul)uniqueLo.Modules[row][par];
                    module.CopyFromUniqueModule(uniqueModule);
                }
            }
        }

        /// <summary>
        /// Lazily filled caches, built on first request and never rebuilt afterwards.
        /// </summary>
        private List<string> RefModComparer;
        private List<string> RefModWithPowerOptimizerComparer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetRefModComparer()
        {
            // Returns the cached list once built. It holds the first comparer entry of each
            // module, in Modules order.
            if (RefModComparer != null)
            {
                return RefModComparer;
            }
            RefModComparer = new List<string>();
            foreach (var row in Modules)
            {
                foreach (var module in row)
                {
                    RefModComparer.Add(module.GetRefModComparer()[0]);
                }
            }
            return RefModComparer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetRefModWithPowerOptimizerComparer()
        {
            // Call after Initialise: the entries are prefixed with UniqueNameString, and the list
            // is cached on first use.
            if (RefModWithPowerOptimizerComparer != null)
            {
                return RefModWithPowerOptimizerComparer;
            }
            RefModWithPowerOptimizerComparer = new List<string>();
            foreach (var row in Modules)
            {
                foreach (var module in row)
                {
                    RefModWithPowerOptimizerComparer.Add(UniqueNameString + module.GetRefModComparer()[0]);
                }
            }
            return RefModWithPowerOptimizerComparer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetShadows(SimulationInfo info)
        {
            foreach (var row in Modules)
            {
                foreach (var module in row)
                {
                    module.SetShadows(info);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetDiffuseShadowComparer()
        {
            // Joins each module's diffuse shadow comparer with ";" separators. With no modules the
            // Remove call on the empty string throws ArgumentOutOfRangeException.
            string diffuseShadowAreas2 = "";
            foreach (var rows in Modules)
            {
                foreach (var module in rows)
                {
                    diffuseShadowAreas2 += module.GetDiffuseShadowComparer() + ";";
                }
            }
            diffuseShadowAreas2 = diffuseShadowAreas2.Remove(diffuseShadowAreas2.Length - 1, 1);
            return diffuseShadowAreas2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsWithShadows()
        {
            foreach (var rows in Modules)
            {
                foreach (var module in rows)
                {
                    if (module.IsWithShadows())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateKennlinie(SimulationInfo info, bool isThereEverShadow, bool hasNoMismatchLosses)
        {
            // Mismatch is disregarded only when the optimizer has exactly one module; the incoming
            // hasNoMismatchLosses is not used, and the limiting factor is fixed at 1.0.
            var withPowerOptimizerLosses = Modules.Count * Modules[0].Count == 1;
            CalculatePowerPoint(info, 1.0, isThereEverShadow, withPowerOptimizerLosses);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetVerschmutzung(int month)
        {
            // Sums the modules' values for the month instead of averaging them, like GetArea and
            // GetStcPower below.
            double getVerschmutzung = 0.0;
            foreach (var rows in Modules)
            {
                foreach (var module in rows)
                {
                    getVerschmutzung += module.GetVerschmutzung(month);
                }
            }

            return getVerschmutzung;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetBifacialityRatio()
        {
            // Averaged over modules, unlike the summed getters around it.
            var bifacialityAverageCount = new List<double>();
            foreach (var rows in Modules)
            {
                foreach (var module in rows)
                {
                    bifacialityAverageCount.Add(module.GetBifacialityRatio());
                }
            }
            return bifacialityAverageCount.Average();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetArea()
        {
            double getArea = 0.0;
            foreach (var rows in Modules)
            {
                foreach (var module in rows)
                {
                    getArea += module.GetArea();
                }
            }

            return getArea;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetStcPower()
        {
            double getStcPower = 0.0;
            foreach (var rows in Modules)
            {
                foreach (var module in rows)
                {
                    getStcPower += module.GetStcPower();
                }
            }

            return getStcPower;
        }

        /// <summary>
        /// Casts each module to PVModul and is true if any of them has the flag set.
        /// </summary>
        public bool RefModHasIvCurveOtherThan0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                foreach (var rows in Modules)
                {
                    foreach (var module in rows)
                    {
                        if (((PVModul)module).RefModHasIvCurveOtherThan0)
                            return true;
                    }
                }
                return false;
            }
        }
    }
}
