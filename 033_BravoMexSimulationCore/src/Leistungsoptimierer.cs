/*
 * Models a power optimizer that wraps strands of modules, or nested optimizers, behind the same
 * IPvModul interface its modules use. Initialise compares the attached modules once and must run
 * after the strands are filled. CalculateKennlinie then either computes one module and scales its
 * curve, or combines every module's curve point by point. It finally passes the result through
 * KennlinienHelper.CalculatePowerOptimizerOutput with the optimizer limits. Most other members
 * forward to each attached module and average, sum or OR the answers, and the id and comparer
 * strings let callers find optimizers whose results can be shared through CopyFromUniqueModule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Parameters hold the optimizer's datasheet values; CalculateKennlinie reads the limits, and
    /// GetModulInformationString turns every parameter except the three identifying ones into this
    /// optimizer's description string.
    /// </summary>
    public class Leistungsoptimierer : SubComponent, IPvModul
    {
        public Parameter<string> Id;
        public Parameter<string> PVFeld;
        public Parameter<int> StrangInFeld;
        public Parameter<int> ModulStraenge;
        public Parameter<double> PDC;
        public Parameter<double> Umax;
        public Parameter<double> Umin;
        public Parameter<double> Imax;
        /// <summary>
        /// Entry i of the X array and entry i of the Y array form one point of the efficiency curve
        /// that Initialise builds into etaNennKurve.
        /// </summary>
        public ParameterArray<double> EfficiencyCurve_X;
        public ParameterArray<double> EfficiencyCurve_Y;
        public Parameter<double> VocReduction;
        public Parameter<double> UmaxOut;
        public Parameter<double> UmaxMppTrackerOut;
        public Parameter<double> ImaxOut;
        public Parameter<string> OptimizerMode;


        /// <summary>
        /// Strands of attached modules or optimizers, filled from outside this class;
        /// CalculateKennlinie and GetScaledKennline index [0][0], so there must be at least one
        /// strand holding at least one entry.
        /// </summary>
        internal List<List<IPvModul>> leiterstränge;
        /// <summary>
        /// Set only by Initialise; together with the shading check, these three flags choose the
        /// scaled single-module path in CalculateKennlinie.
        /// </summary>
        bool alleRefModsGleich;
        bool allDiffuseAbschattungenGleich;
        bool allSträngeNormal;
        private LinearInterpolation etaNennKurve;
        /// <summary>
        /// Combined module curve before the optimizer output is applied; CopyFromUniqueModule
        /// shares it between equal optimizers.
        /// </summary>
        private LinearInterpolation kennlinieOhneOptimierer;
        public LinearInterpolation UvonIKennlinie { get; set; }
        public double Pmpp { get; set; }

        public double PowerOptimizerLosses { get; set; }

        /// <summary>
        /// Not computed for an optimizer: Umpp and Impp always read 0.
        /// </summary>
        public double Umpp
        {
            get { return 0; }
        }

        public double Impp
        {
            get { return 0; }
        }

        /// <summary>
        /// Plain average over every attached module; Enumerable.Average throws
        /// InvalidOperationException when no module is attached.
        /// </summary>
        public double RatioPmppOhneSchattenZuPmppMit 
        {
            get
            {
                List<double> values = new List<double>();
                foreach (List<IPvModul> strang in leiterstränge)
                {
                    foreach (IPvModul ModuleOderLO in strang)
                    {
                        values.Add(ModuleOderLO.RatioPmppOhneSchattenZuPmppMit);
                    }
                }
                return values.Average();
            }
        }
 
        /// <summary>
        /// Averaged like RatioPmppOhneSchattenZuPmppMit, so it also throws when no module is
        /// attached.
        /// </summary>
        public double TemperaturVerlust
        {
            get
            {
                List<double> values = new List<double>();
                foreach (List<IPvModul> strang in leiterstränge)
                {
                    foreach (IPvModul ModuleOderLO in strang)
                    {
                        values.Add(ModuleOderLO.TemperaturVerlust);
                    }
                }
                return values.Average();
            }
        }

        /// <summary>
        /// Always reads 0 for an optimizer.
        /// </summary>
        public double HerstellerAngabenVerlust {
            get { return 0; }  }

        /// <summary>
        /// Registers PVGenerator as a component that uses this class and creates each parameter
        /// under its display name; the strand list starts empty.
        /// </summary>
        public Leistungsoptimierer(Component parent, string name) : base(parent, name) {
            leiterstränge = new List<List<IPvModul>>();
            TypesOfComponentThatUseThisClass.Add(typeof(PVGenerator));

            Id = new Parameter<string>(this, "Id", Contexts.IndikatorString);
            PVFeld = new Parameter<string>(this, "PV-Feld", Contexts.IndikatorString);
            StrangInFeld = new Parameter<int>(this, "Strang im PV-Feld", Contexts.NumberOf);
            ModulStraenge = new Parameter<int>(this, "Module im Strang", Contexts.NumberOf);
            PDC = new Parameter<double>(this, "Maximale Eingangsleistung", Contexts.Power);
            Umax = new Parameter<double>(this, "Maximale Eingangsspannung", Contexts.Voltage);
            Umin = new Parameter<double>(this, "Minimale Eingangsspannung", Contexts.Voltage);
            Imax = new Parameter<double>(this, "Maximaler Eingangsstrom", Contexts.Current);
            EfficiencyCurve_X = new ParameterArray<double>(this, "Effizienzkurve_X", Contexts.Factor0To1);
            EfficiencyCurve_Y = new ParameterArray<double>(this, "Effizienzkurve_Y", Contexts.Factor0To1);
            VocReduction = new Parameter<double>(this, "Vocreduction", Contexts.Unspecific);
            UmaxOut = new Parameter<double>(this, "Maximale Ausgangsspannung", Contexts.Voltage);
            UmaxMppTrackerOut = new Parameter<double>(this, "Maximale Ausgangsspannung MPP Tracker", Contexts.Voltage);
            ImaxOut = new Parameter<double>(this, "Maximaler Ausgangsstrom", Contexts.Current);
            OptimizerMode = new Parameter<string>(this, "Optimizer Mode", Contexts.IndikatorString);
        }

        /// <summary>
        /// Needs the strands and parameters already set. The flags, efficiency curve and
        /// description string it builds are read by CalculateKennlinie, GetIdForUniqueModule and
        /// GetRefModWithPowerOptimizerComparer.
        /// </summary>
        public void Initialise()
        {
            alleRefModsGleich = KennlinienHelper.AlleRefModsGleich(leiterstränge);
            allSträngeNormal = KennlinienHelper.CheckStränge(ModulStraenge.Value, leiterstränge);
            allDiffuseAbschattungenGleich = KennlinienHelper.AlleDiffusAbschattungenGleich(leiterstränge);
            etaNennKurve = new LinearInterpolation(EfficiencyCurve_X.Value, EfficiencyCurve_Y.Value);
            // The description is wrapped in underscores so that module ids appended after it stay
            // separated.
            stringShortDescriptionLO = "_" + GetModulInformationString() + "_";
        }

        /// <summary>
        /// Stops at the first attached module whose reference module has a non-zero IV curve.
        /// </summary>
        private bool HasAnyIvCurveOtherThan0()
        {
            foreach (List<IPvModul> strang in leiterstränge)
            {
                foreach (IPvModul ModuleOderLO in strang)
                {
                    if (ModuleOderLO.RefModHasIvCurveOtherThan0)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the combined curve, records Pmpp, applies the optimizer limits and sets
        /// PowerOptimizerLosses from the drop in maximum power.
        /// </summary>
        internal void CalculateKennlinie(SimulationInfo info, double faktorPVFeld, bool isThereEverShadow, bool hasNoMismatchLosses)
        {
            // With no non-zero curve, a single (0,0) point and zero power are set first, but the
            // steps below still run and overwrite them.
            if (!HasAnyIvCurveOtherThan0())
            {
                UvonIKennlinie = new LinearInterpolation(new double[1] { 0 }, new double[1] { 0 });
                Pmpp = 0;
                PowerOptimizerLosses = 0;
            }
            // When shadow never occurs, AlleUnverschattet is not called at all.
            bool allUnverschattet = !isThereEverShadow || KennlinienHelper.AlleUnverschattet(info, leiterstränge);
            // Fast path: all modules are alike and unshaded, or mismatch is ignored, so only the
            // first module is computed.
            if (alleRefModsGleich && allSträngeNormal && allDiffuseAbschattungenGleich && (allUnverschattet || hasNoMismatchLosses))
            {
                leiterstränge[0][0].CalculateKennlinie(info, isThereEverShadow, hasNoMismatchLosses);
                // One module in total uses its curve directly; e.g. 2 strands of 3 modules gives 6
                // > 1, so the curve is scaled.
                if (leiterstränge.Count * leiterstränge[0].Count > 1)
                    UvonIKennlinie = GetScaledKennline(leiterstränge[0][0]);
                else
                    UvonIKennlinie = leiterstränge[0][0].UvonIKennlinie;
            }
            else
                UvonIKennlinie = CalculateKennlinieModuleDiodes(info, isThereEverShadow);
            // Pmpp is the largest x·y product over the curve points; e.g. points (30, 8) and (35,
            // 7.5) give max(240, 262.5) = 262.5.
            Pmpp = 0;
            for (int i = 0; i < UvonIKennlinie.xWerte.Length; i++)
            {
                double u = UvonIKennlinie.xWerte[i];
                double I = UvonIKennlinie.yWerte[i];
                if (u * I > Pmpp)
                    Pmpp = u * I;
            }
            // Keeps the pre-optimizer curve before UvonIKennlinie is replaced below.
            kennlinieOhneOptimierer = new LinearInterpolation(UvonIKennlinie.xWerte, UvonIKennlinie.yWerte);
            double minimumUvalue = UvonIKennlinie.yWerte[0];
            // With exactly one module whose UocStc lies within 0.001 of UmaxOut, the curve's first
            // y value is used. With more modules the left term is 0, so the first y value is used
            // only when UmaxOut is within 0.001 of zero; otherwise UmaxOut is used.
            double UOC = Math.Abs((leiterstränge.Count * leiterstränge[0].Count == 1 ? (leiterstränge[0][0] as PVModul).UocStc : 0) - UmaxOut.Value) < 0.001 ? minimumUvalue : UmaxOut.Value;
            UvonIKennlinie = KennlinienHelper.CalculatePowerOptimizerOutput(UvonIKennlinie, Imax.Value, Umax.Value, ImaxOut.Value, UOC, OptimizerMode.Value, etaNennKurve, VocReduction.Value, PDC.Value);
            double ActualPmpp = 0;
            for (int i = 0; i < UvonIKennlinie.xWerte.Length; i++)
            {
                double u = UvonIKennlinie.xWerte[i];
                double I = UvonIKennlinie.yWerte[i];
                if (u * I > ActualPmpp)
                    ActualPmpp = u * I;
            }
            // Example: Pmpp 300 before and 291 after the optimizer output gives losses of 9.
            PowerOptimizerLosses = Pmpp - ActualPmpp;
        }

        /// <summary>
        /// Scales the first module's curve to the whole group and copies its results into every
        /// attached module, including itself.
        /// </summary>
        private LinearInterpolation GetScaledKennline(IPvModul uniqueModule)
        {
            IPvModul module = leiterstränge[0][0];
            int modulesInGroup = ModulStraenge.Value;
            int nonMultipliableOuputVoltages = 0;
            int groupCount = leiterstränge[0].Count;
            int numberOfShtutoffs = 0;

            int size = module.UvonIKennlinie.xWerte.Length;

            double[] xValuesArray = new double[size];
            double[] yValuesArray = new double[size];
            for (int i = 0; i < size; i++)
            {
                double xWert = module.UvonIKennlinie.xWerte[i];
                // Each x is multiplied by ModulStraenge and each y by the number of entries in the
                // first strand. The terms multiplied by the two zero counters subtract nothing, so
                // point (40, 9) with 2 and 3 becomes (80, 27).
                double newXWert = xWert * modulesInGroup;
                double newYWert = (module.UvonIKennlinie.yWerte[i] * groupCount) - (xWert * nonMultipliableOuputVoltages);
                xValuesArray[i] = newXWert;
                yValuesArray[i] = (newYWert - (newXWert * numberOfShtutoffs));
            }

            LinearInterpolation newKennlinie = new LinearInterpolation(xValuesArray, yValuesArray);

            // Gives every module the computed module's state, so later per-module queries (losses,
            // temperature) answer as for the computed one.
            foreach (List<IPvModul> strang in leiterstränge)
                foreach (IPvModul moduleOrLO in strang)
                    moduleOrLO.CopyFromUniqueModule(module);
            return newKennlinie;
        }

        /// <summary>
        /// Combines curves without assuming equal modules. Within each strand, every point of one
        /// distinct module's curve gets the other modules' y values at the same x added. The strand
        /// curves are then combined the same way across strands.
        /// </summary>
        private LinearInterpolation CalculateKennlinieModuleDiodes(SimulationInfo info, bool isThereEverShadow)
        {
            List<LinearInterpolation> Strangkennlinien = new List<LinearInterpolation>();
            foreach (List<IPvModul> strang in leiterstränge)
            {
                List<double> xWerte = new List<double>(); List<double> yWerte = new List<double>();
                // Groups equal modules, and ScaleKennlinieOfUniqueGroup returns one computed entry
                // per group; ResetKennlinieOfUniqueGroup undoes that scaling after the strand is
                // done.
                List<KeyValuePair<IPvModul, int>> UniqueGroup = KennlinienHelper.GetUniqueModules(strang, info, isThereEverShadow);
                List<IPvModul> CalculatedModules = KennlinienHelper.ScaleKennlinieOfUniqueGroup(UniqueGroup);
                // With more than 10 distinct modules, only those at indices 1, 4, 7, … contribute
                // points; e.g. 12 modules give points from indices 1, 4, 7 and 10. All modules
                // still add their y values at each point.
                bool tooManyDiodesCut = CalculatedModules.Count > 10;
                for (int j = 0; j < CalculatedModules.Count; j++)
                {
                    IPvModul WorstModule = CalculatedModules[j];
                    if (!tooManyDiodesCut || CalculatedModules.IndexOf(WorstModule) % 3 == 1)
                    {
                        for (int i = 0; i < WorstModule.UvonIKennlinie.xWerte.Length; i++)
                        {
                            double moduleStepU = WorstModule.UvonIKennlinie.xWerte[i];
                            double moduleStepI = WorstModule.UvonIKennlinie.yWerte[i];
                            for (int k = 0; k < CalculatedModules.Count; k++)
                            {
                                if (j != k)
                                {
                                    IPvModul BetterModule = CalculatedModules[k];
                                    moduleStepI += BetterModule.UvonIKennlinie.GetY(moduleStepU);
                                }
                            }
                            double UScale = 1;
                            xWerte.Add(moduleStepU * UScale);
                            yWerte.Add(moduleStepI - moduleStepU * UScale * 0);
                        }
                    }
                }
                // The summed values become the x values and the original x values the y values of
                // the strand curve. CleanKennlinie then reduces it with the 0.05 argument.
                double[] yWerteArray = xWerte.ToArray();
                LinearInterpolation Strangkennlinie =
                    KennlinienHelper.CleanKennlinie(new LinearInterpolation(yWerte.ToArray(), yWerteArray), 0.05);
                Strangkennlinien.Add(Strangkennlinie);
                KennlinienHelper.ResetKennlinieOfUniqueGroup(UniqueGroup);
            }

            List<double> xStrangWerte = new List<double>();
            List<double> yStrangWerte = new List<double>();
            double maxPmpp = 0;
            // With more than 4 strand curves, only those at indices 1, 4, 7, … supply x points;
            // e.g. 5 strands use indices 1 and 4. Every strand's y value is summed at each point.
            bool tooManyDiodesCut2 = Strangkennlinien.Count > 4;
            int numberOfShtutoffs = 0;
            foreach (var strang in Strangkennlinien)
            {
                if (!tooManyDiodesCut2 || Strangkennlinien.IndexOf(strang) % 3 == 1)
                {
                    for (int i = 0; i < strang.xWerte.Length; i++)
                    {
                        double xWert = strang.xWerte[i];
                        double yWert = 0;
                        foreach (LinearInterpolation strang2 in Strangkennlinien)
                        {
                            yWert += strang2.GetY(xWert);
                        }
                        // Sums go into xStrangWerte and the x points into yStrangWerte;
                        // numberOfShtutoffs is 0, so nothing is subtracted. maxPmpp is tracked but
                        // not returned.
                        xStrangWerte.Add(yWert);
                        yStrangWerte.Add(xWert - yWert * numberOfShtutoffs);
                        if (maxPmpp < xWert * yWert)
                            maxPmpp = xWert * yWert;
                    }
                }
            }

            double[] xValuesArray = xStrangWerte.ToArray();
            // The interpolation is built and then rebuilt with its two arrays swapped, so the
            // returned curve takes the sums as its x values and the strand x points as its y
            // values.
            LinearInterpolation Parallelkennlinie = new LinearInterpolation(yStrangWerte.ToArray(), xValuesArray);

            return new LinearInterpolation(Parallelkennlinie.yWerte, Parallelkennlinie.xWerte);
        }
        /// <summary>
        /// Average of every attached module's diode losses. Zero current returns 0 without asking
        /// the modules, and each module is always called with true for the last argument, whatever
        /// hasExternalPO is.
        /// </summary>
        public double GetDiodeLosses(double strom, double abregelungsFaktorLO, double time, double stepSize, bool hasExternalPO)
        {
            if (strom == 0)
            {
                return 0;
            }
            List<double> values = new List<double>();
            foreach (List<IPvModul> strang in leiterstränge)
            {
                foreach (IPvModul ModuleOderLO in strang)
                {
                    values.Add(ModuleOderLO.GetDiodeLosses(strom, abregelungsFaktorLO, time, stepSize, true));
                }
            }
            return values.Average();
        }

        /// <summary>
        /// True as soon as any attached module reports 3D diode losses.
        /// </summary>
        public bool DiodeLossesAreCalculatedFor3D
        {
            get
            {
                foreach (List<IPvModul> strang in leiterstränge)
                {
                    foreach (IPvModul moduleOrLO in strang)
                    {
                        if (moduleOrLO.DiodeLossesAreCalculatedFor3D)
                            return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// True at the first attached module that is shaded at this time and step.
        /// </summary>
        public bool HasShadow(double simulationTime, double stepSize)
        {
            foreach (List<IPvModul> strang in leiterstränge)
            {
                foreach (IPvModul ModuleOderLO in strang)
                {
                    if (ModuleOderLO.HasShadow(simulationTime, stepSize))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Joins the description string and every module id with underscores, then drops the
        /// trailing underscore. Initialise must have run, or the prefix is null and contributes
        /// nothing.
        /// </summary>
        public string GetIdForUniqueModule(double simulationTime, double stepSize)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(stringShortDescriptionLO);
            foreach (List<IPvModul> strang in leiterstränge)
            {
                foreach (IPvModul ModuleOderLO in strang)
                {
                    stringBuilder.Append(ModuleOderLO.GetIdForUniqueModule(simulationTime, stepSize));
                    stringBuilder.Append("_");
                }
            }
            stringBuilder = stringBuilder.Remove(stringBuilder.Length - 1, 1);
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Concatenates each remaining parameter value followed by a dot.
        /// </summary>
        private string GetModulInformationString()
        {
            string resString = "";
            foreach (IParameter p in ParameterInterfaces)
            {
                if (p.Name != "Id" && p.Name != "PV-Feld" && p.Name != "Strang im PV-Feld")
                    resString += p.ValueString + ".";
            }
            // Underscores become dots, so the description holds none of the separators used by
            // Initialise and GetIdForUniqueModule.
            resString = resString.Replace("_", ".");
            return resString;
        }

        /// <summary>
        /// Takes over the curves and powers of an equal optimizer by reference, then copies module
        /// by module at the same strand and position. The source must be a Leistungsoptimierer and
        /// every entry on both sides must be a PVModul with the same layout, or the casts fail.
        /// </summary>
        public void CopyFromUniqueModule(IPvModul uniqueLoWithModules)
        {
            Leistungsoptimierer uLo = (Leistungsoptimierer)uniqueLoWithModules;

            Pmpp = uLo.Pmpp;
            UvonIKennlinie = uLo.UvonIKennlinie;
            kennlinieOhneOptimierer = uLo.kennlinieOhneOptimierer;
            PowerOptimizerLosses = uLo.PowerOptimizerLosses;

            for (int i = 0; i < leiterstränge.Count; i++)
            {
                for (int j = 0; j < leiterstränge[i].Count; j++)
                {
                    ((PVModul)leiterstränge[i][j]).CopyFromUniqueModule((PVModul)uLo.leiterstränge[i][j]);
                }
            }
        }

        /// <summary>
        /// Filled on the first call of the two comparer methods and kept afterwards, so later
        /// changes to the strands are not reflected.
        /// </summary>
        List<string> refModComparer, refModWithPOComparer;
        private string stringShortDescriptionLO;

        /// <summary>
        /// One entry per attached module, taken from the first comparer string of each module, in
        /// strand order.
        /// </summary>
        public List<string> GetRefModComparer()
        {
            if (refModComparer != null)
                return refModComparer;

            refModComparer = new List<string>();
            foreach (List<IPvModul> strang in leiterstränge)
            {
                foreach (IPvModul ModuleOderLO in strang)
                {
                    refModComparer.Add(ModuleOderLO.GetRefModComparer()[0]);
                }
            }
            return refModComparer;
        }

        /// <summary>
        /// Like GetRefModComparer, but prefixes each entry with this optimizer's description, so
        /// equal modules behind different optimizers compare unequal.
        /// </summary>
        public List<string> GetRefModWithPowerOptimizerComparer()
        {
            if (refModWithPOComparer != null)
                return refModWithPOComparer;

            refModWithPOComparer = new List<string>();
            foreach (List<IPvModul> strang in leiterstränge)
            {
                foreach (IPvModul ModuleOderLO in strang)
                {
                    refModWithPOComparer.Add(stringShortDescriptionLO + ModuleOderLO.GetRefModComparer()[0]);
                }
            }
            return refModWithPOComparer;
        }

        /// <summary>
        /// Passes the shading data on to every attached module.
        /// </summary>
        public void SetShadows(SimulationInfo info)
        {
            foreach (List<IPvModul> strang in leiterstränge)
            {
                foreach (IPvModul ModuleOderLO in strang)
                {
                    ModuleOderLO.SetShadows(info);
                }
            }
        }

        /// <summary>
        /// Joins each module's diffuse-shadow comparer with underscores. With no modules the string
        /// is empty and Remove throws ArgumentOutOfRangeException.
        /// </summary>
        public string GetDiffuseShadowComparer()
        {
            string returnvalue = "";
            foreach (List<IPvModul> strang in leiterstränge)
            {
                foreach (IPvModul ModuleOderLO in strang)
                {
                    returnvalue += ModuleOderLO.GetDiffuseShadowComparer() + "_";
                }
            }
            returnvalue = returnvalue.Remove(returnvalue.Length - 1, 1);
            return returnvalue;
        }

        public bool IsWithShadows()
        {
            foreach (List<IPvModul> strang in leiterstränge)
            {
                foreach (IPvModul moduleOrLO in strang)
                {
                    if (moduleOrLO.IsWithShadows())
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The interface entry ignores hasNoMismatchLosses and passes instead whether exactly one
        /// module is attached, with a field factor of 1.
        /// </summary>
        public void CalculateKennlinie(SimulationInfo info, bool isThereEverShadow, bool hasNoMismatchLosses)
        {
            bool hasOneModuleOnly = leiterstränge.Count * leiterstränge[0].Count == 1;
            CalculateKennlinie(info, 1, isThereEverShadow, hasOneModuleOnly);
        }

        /// <summary>
        /// Summed, not averaged, over all attached modules.
        /// </summary>
        public double GetVerschmutzung(int month)
        {
            double sum = 0;
            foreach (List<IPvModul> strangOrModulegroup in leiterstränge)
                foreach (IPvModul moduleOrLO in strangOrModulegroup)
                    sum += moduleOrLO.GetVerschmutzung(month);

            return sum;
        }

        /// <summary>
        /// Averaged over attached modules; throws when none is attached.
        /// </summary>
        public double GetBifacialityRatio()
        {
            List<double> values = new List<double>();
            foreach (List<IPvModul> strang in leiterstränge)
            {
                foreach (IPvModul ModuleOderLO in strang)
                {
                    values.Add(ModuleOderLO.GetBifacialityRatio());
                }
            }
            return values.Average();
        }


        /// <summary>
        /// Total module area of all attached modules.
        /// </summary>
        public double GetArea()
        {
            double sum = 0;
            foreach (List<IPvModul> strangOrModulegroup in leiterstränge)
                foreach (IPvModul moduleOrLO in strangOrModulegroup)
                    sum += moduleOrLO.GetArea();
            return sum;
        }

        /// <summary>
        /// Total STC power of all attached modules.
        /// </summary>
        public double GetStcPower()
        {
            double sum = 0;
            foreach (List<IPvModul> strangOrModulegroup in leiterstränge)
                foreach (IPvModul moduleOrLO in strangOrModulegroup)
                    sum += moduleOrLO.GetStcPower();

            return sum;
        }

        /// <summary>
        /// Same test as HasAnyIvCurveOtherThan0, exposed through the interface.
        /// </summary>
        public bool RefModHasIvCurveOtherThan0
        {
            get
            {
                foreach (List<IPvModul> strang in leiterstränge)
                {
                    foreach (IPvModul ModuleOderLO in strang)
                    {
                        if (ModuleOderLO.RefModHasIvCurveOtherThan0)
                            return true;
                    }
                }
                return false;
            }
        }
    }
}
