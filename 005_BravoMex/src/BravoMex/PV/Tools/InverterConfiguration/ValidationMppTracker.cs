/*
 * Checks whether the strings wired to one MPP tracker of an inverter fit per-module-area limits,
 * and gives the green, yellow and orange results plus the list of offered string layouts. The
 * constructor builds one MppGrenzen per connected module area, and every later check looks limits
 * up by the module area ID of a string; many checks use the "default" limits of the first string.
 * Currents, test voltages and STC power are derived from MPP.GetStringsWithSubstrings and combined
 * by IsGreenIV and IsYellowIV, which add per-optimizer checks. Most checks pass, or return neutral
 * values, while the tracker's strings are free.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;

namespace BravoMex.PV.Tools.InverterConfiguration
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;
    public class ValidationMppTracker
    {
        /// <summary>
        /// Limits per module area ID, filled only in the constructor; looking up an area that was
        /// not connected at construction throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<Guid, MppGrenzen> _grenzen;
        private MPPTrackerConfiguration _mpp;
        private WrModel _anwr;
        private ProjectModel _model;
        private ModuleAreaList _moduleAreaList;

        /// <summary>
        /// pruefstellenResultsDTO needs an entry for every connected area ID, or its indexer
        /// throws; a repeated ID in ConnectedModulAreaIDs makes Add throw ArgumentException.
        /// </summary>
        public ValidationMppTracker(WrModel anwr, MPPTrackerConfiguration anMPP,ModuleAreaList moduleAreaList, ProjectModel model,Dictionary<Guid,PruefstellenResultsDTO> pruefstellenResultsDTO)
        {
            MPP = anMPP;
            WrModel = anwr;
            // ModuleAreaList must be assigned before the loop below, which reads it through the
            // property to resolve each area.
            ModuleAreaList = moduleAreaList;
            _model = model;
            _grenzen = new Dictionary<Guid, MppGrenzen>();
            foreach (Guid guid in anwr.ConnectedModulAreaIDs)
            {
                Grenzen.Add(guid, GenerateGrenze.Mpp(anwr, anMPP, ModuleAreaList.Area(guid), model, pruefstellenResultsDTO[guid]));
            }
        }

        public Dictionary<Guid, MppGrenzen> Grenzen => _grenzen;

        public MPPTrackerConfiguration MPP { get => _mpp; set => _mpp = value; }
        public WrModel WrModel { get => _anwr; set => _anwr = value; }
        public ModuleAreaList ModuleAreaList { get => _moduleAreaList; set => _moduleAreaList = value; }

        /// <summary>
        /// Rated DC output power is compared with the optimizer's module count times the area's
        /// nominal power in kW × 1000, i.e. in watts. Example: 2 modules at 0.4 kW need 800; a 700
        /// rating gives (false, 700, 800).
        /// </summary>
        public (bool ok, double currentSum, double needed ) IsPOPowerOK(PowerOptimizer po)
        {
            var m = GetGrenzen(po.Data.ModuleAreaID);
            return (po.ProductPowerOptimizer.RatedDCOutputPower >= po.AnzahlModule * m.GetNennleistungInKw()*1000, po.ProductPowerOptimizer.RatedDCOutputPower, po.AnzahlModule * m.GetNennleistungInKw() * 1000);
        }

        /// <summary>
        /// Stops at the first optimizer whose rating is too low and returns its rating and need;
        /// when every optimizer passes, or none exists, the result is (true, 0, 0).
        /// </summary>
        public (bool ok, double currentSum, double needed ) IsAllPOPowerOK()
        {
        
            MppGrenzen m;

            var strings = MPP.GetStringsWithSubstrings();
            var ok = true;
            foreach (var substringset in strings)
            {
                foreach (SingleConfiguration substring in substringset)
                {
                    if (substring.HasPowerOptimizer)
                    {
                        m = GetGrenzen(substring.Data.PowerOptimizer.Data.ModuleAreaID);
                        ok = substring.Data.PowerOptimizer.ProductPowerOptimizer.RatedDCOutputPower >= substring.Data.PowerOptimizer.AnzahlModule * m.GetNennleistungInKw()*1000;
                        if (!ok)
                        {
                            return  (ok, substring.Data.PowerOptimizer.ProductPowerOptimizer.RatedDCOutputPower, substring.Data.PowerOptimizer.AnzahlModule * m.GetNennleistungInKw()*1000 );
                        }
                    }
                }
            }
            return (ok, 0, 0);
        }

        /// <summary>
        /// Returns the name of the first refused optimizer, or an empty name when none is refused.
        /// </summary>
        public (bool ok, string popWs) IsAllPOallowed()
        {
            List<StringConfigurations> strings = MPP.GetStringsWithSubstrings();

            bool ok=true;
            foreach (StringConfigurations substringset in strings)
            {
                foreach (SingleConfiguration substring in substringset)
                {
                    // An optimizer is refused only when the inverter is not ZalbeRa, the product
                    // is a ZalbeRa one, and it is not flagged as usable independently.
                    if (substring.HasPowerOptimizer && (!WrModel.IsHerstellerZalbeRa && !substring.Data.PowerOptimizer.ProductPowerOptimizer.ZalbeRaIndOP && substring.Data.PowerOptimizer.ProductPowerOptimizer.IsZalbeRa()))
                    {
                        return (false, substring.Data.PowerOptimizer.ProductPowerOptimizer.Name);
                    }
                }
            }

            return (ok,"");
        }

        /// <summary>
        /// Needed current is the optimizer's parallel string count times the area's short-circuit
        /// current, e.g. 2 strings × 11 A = 22 A; returns at the first optimizer below that, else
        /// (true, 0, 0).
        /// </summary>
        public (bool ok, double currentSum, double needed) IsAllPOCurrentOk()
        {
            MppGrenzen m;

            var strings = MPP.GetStringsWithSubstrings();
            var ok = true;
            foreach (var substringset in strings)
            {
                foreach (SingleConfiguration substring in substringset)
                {
                    if (substring.HasPowerOptimizer)
                    {
                        m = GetGrenzen(substring.Data.PowerOptimizer.Data.ModuleAreaID);
                        ok = substring.Data.PowerOptimizer.ProductPowerOptimizer.MaxInputCurrent >= substring.Data.PowerOptimizer.Data.Strings * m.GetStrom_Kurzschluss();
                        if (!ok)
                        {
                            return (ok, substring.Data.PowerOptimizer.ProductPowerOptimizer.MaxInputCurrent, substring.Data.PowerOptimizer.Data.Strings * m.GetStrom_Kurzschluss());
                        }
                    }
                }
            }
            return (ok,0,0);
        }

        /// <summary>
        /// Needed voltage is the optimizer's modules in series times the area's GetULeerPruef
        /// value; like the current check it returns at the first failure, else (true, 0, 0).
        /// </summary>
        public (bool ok, double currentSum, double needed) IsAllPOVoltageOK()
        {
            MppGrenzen m;

            var strings = MPP.GetStringsWithSubstrings();
            var ok = true;
            foreach (var substringset in strings)
            {
                foreach (SingleConfiguration substring in substringset)
                {
                    if (substring.HasPowerOptimizer)
                    {
                        m = GetGrenzen(substring.Data.PowerOptimizer.Data.ModuleAreaID);
                        ok = substring.Data.PowerOptimizer.ProductPowerOptimizer.MaxInputVoltage >= substring.Data.PowerOptimizer.Data.NumberInSeries * m.GetULeerPruef() ;
                        if (!ok)
                        {
                            return (ok, substring.Data.PowerOptimizer.ProductPowerOptimizer.MaxInputVoltage, substring.Data.PowerOptimizer.Data.NumberInSeries * m.GetULeerPruef());
                        }
                    }
                }
            }
            return (ok,0,0);
        }

        /// <summary>
        /// Single-optimizer form of the voltage rule in IsAllPOVoltageOK; gives only the verdict.
        /// </summary>
        public bool IsPOMaxVoltageOk(PowerOptimizer po)
        {
            var m = GetGrenzen(po.Data.ModuleAreaID);
            return po.ProductPowerOptimizer.MaxInputVoltage >= po.Data.NumberInSeries * m.GetULeerPruef();
        }

        /// <summary>
        /// Single-optimizer form of the current rule in IsAllPOCurrentOk.
        /// </summary>
        public bool IsPOMaxCurrentOk(PowerOptimizer po)
        {
            var m = GetGrenzen(po.Data.ModuleAreaID);
            return po.ProductPowerOptimizer.MaxInputCurrent >= po.Data.Strings * m.GetStrom_Kurzschluss();
        }

        /// <summary>
        /// For each string group, the relative spread of MPP currents is (max − min) / max, and the
        /// largest spread across groups is compared with the product's MaxMismatch. Example:
        /// substring currents 10 A and 9 A give 0.1. With no groups the spread stays 0 and the
        /// check passes.
        /// </summary>
        public (bool ok,double maxmismatch,double mismatch) IsStroemeInSubStraengenOK(ProductsPowerOptimizer po, bool abs)
        {
            var currents = GetSTCStromProStrang(true);
            double maxmismatch = 0;


            foreach (List<double> doubles in currents)
            {
                var min = doubles.Min();
                var max = doubles.Max();
                var mismatch = (max-min)/max;
                if (maxmismatch < mismatch)
                {
                    maxmismatch = mismatch;
                }
            }


            return  (maxmismatch <= po.MaxMismatch, maxmismatch, po.MaxMismatch);
        }

        /// <summary>
        /// A single string group always passes. Otherwise both the voltage and current comparisons
        /// run with optimizer strings included; if either exceeds its tolerance, the combined
        /// mismatch is 1 − (Imin/Imax)(Umin/Umax). Example: 0.9 × 0.95 gives 0.145, accepted only
        /// if MaxMismatch ≥ 0.145.
        /// </summary>
        public (bool ok,double maxmismatch,double mismatch) IsStromSpannungZwischenStraengenOK(ProductsPowerOptimizer po, bool abs)
        {

            if (MPP.GetStringsWithSubstrings().Count == 1)
            {

                return (true,0,0);
            }
           
            var spannung = IsSpannungProStrangGleich(abs,false);
            var strom = IsStromImSubstrangGleich(abs,false);

            if (spannung.ok && strom.ok)
            {
                return (true, 0, 0);
            }

            var spanwert = spannung.min / spannung.max;
            var stromwert = strom.min / strom.max;

            return  (po.MaxMismatch >= 1 - stromwert * spanwert, 1 - stromwert * spanwert, po.MaxMismatch);
        }

        /// <summary>
        /// Throws KeyNotFoundException for an area ID that has no limits.
        /// </summary>
        protected MppGrenzen GetGrenzen(Guid Modulflaeche)
        {
            return _grenzen[Modulflaeche];
        }

        /// <summary>
        /// Returns null while the strings are free, so every caller checks IsFree first; otherwise
        /// it returns the limits of the first string's module area, even when later strings use
        /// other areas.
        /// </summary>
        public MppGrenzen GetDefaultGrenze()
        {
            if (MPP.Data.Strings.IsFree)
            {
                return null;
            }
            return _grenzen[MPP.Data.Strings[0].Data.ModuleAreaID];
        }

        /// <summary>
        /// Builds the display list: every allowed string count from StrangListe(false) is paired
        /// with each series count from AbsMinInReihe to AbsMaxInReihe. Green pairs go to the design
        /// section and yellow ones to the tolerance section; each header is added only when its
        /// section has entries, and design entries come first.
        /// </summary>
        public List<string> ValidCombinations(bool freeMPPpossible,Guid modulflaeche)
        {
            var list = new List<string>();
            var yellowList = new List<string>();

            MppGrenzen m = GetGrenzen(modulflaeche);

            foreach (int numberOfStrings in m.StrangListe(false))
            {
                for (int i = m.AbsMinInReihe; i <= m.AbsMaxInReihe; i++)
                {
                    if (IsGreen(i,numberOfStrings, m))
                    {
                        list.Add(GetStringText( numberOfStrings,i));
                    }
                    else if(IsYellow(i, numberOfStrings, m))
                    {
                        yellowList.Add(GetStringText(numberOfStrings, i));
                    }
                }
            }

            if (yellowList.Count > 0)
            {
                yellowList.Insert(0,$"---- {Resources.RS_Toleranzbereich} ----");
            }

            if (list.Count > 0)
            {
                list.Insert(0, $"---- {Resources.RS_Auslegungsbereich} ----");
            }
            list.AddRange(yellowList);

            foreach (SingleConfiguration anMppString in MPP.Data.Strings)
            {
                // Contains compares exact text, so a current string counts as offered only if
                // WriteStrang yields the same text as a GetStringText entry; each unmatched string
                // gets its own blocked-range header.
                if (!MPP.Data.Strings.IsFree && !list.Contains(anMppString.WriteStrang()))
                {
                    list.Add($"---- {Resources.RS_Sperrbereich} ----");
                    list.Add(anMppString.WriteStrang());
                }
            }

            if (freeMPPpossible)
            {
               // The "not used" entry always goes last, after any blocked strings.
               list.Add(Resources.RS_NichtBelegt);
            }

            return list;
        }

        /// <summary>
        /// Uses the first value of AbsMaxSpannung, the MPP voltage limit; AbsMaxULeerValid uses the
        /// second.
        /// </summary>
        public bool AbsMaxUMPPValid(double voltage)
        {
            if (MPP.Data.Strings.IsFree)
            {
                return true;
            }

            (double maxSpannung, double spLeer) = GetDefaultGrenze().AbsMaxSpannung;
            return voltage <= maxSpannung;
        }

        /// <summary>
        /// Checks the highest UMPPMax test voltage across string groups.
        /// </summary>
        public bool AbsMaxUMPPValid()
        {
            return AbsMaxUMPPValid(GetUMPPMaxPruef);
        }

        /// <summary>
        /// Uses the second value of AbsMaxSpannung, the open-circuit limit.
        /// </summary>
        public bool AbsMaxULeerValid(double voltage)
        {
            if (MPP.Data.Strings.IsFree)
            {
                return true;
            }
            (double spMpp, double maxSpannung) = GetDefaultGrenze().AbsMaxSpannung;
            return voltage <= maxSpannung;
        }

        public virtual bool AbsMaxULeerValid()
        {
            // Checks the highest open-circuit test voltage across string groups.
            return AbsMaxULeerValid(GetULeerPruef);
        }

        /// <summary>
        /// i is the number of parallel strings and z the modules in series; the singular string
        /// label is used only when i is 1.
        /// </summary>
        private string GetStringText(int i,int z)
        {
            var s = i == 1 ? Resources.RS_Strang : Resources.RS_Straenge;
            return string.Format($"{i} {s} {z} {Resources.RS_ModuleInReihe}");
        }

        public bool AbsMaxReiheValid(int anzahl, MppGrenzen grenze)
        {
            return anzahl <= grenze.AbsMaxInReihe;
        }

        /// <summary>
        /// Returns (true, 0, 0) while free; otherwise the verdict, the reported series count and
        /// the default limits' AbsMaxInReihe.
        /// </summary>
        public virtual (bool valid, int anzahl, int max) AbsMaxReiheValid()
        {
            if (MPP.Data.Strings.IsFree)
            {
                return (true, 0, 0);
            }
            return (MPP.Data.Strings.GetMaxNumbersInSeries(false) <= GetDefaultGrenze().AbsMaxInReihe, MPP.Data.Strings.GetMaxNumbersInSeries(true), GetDefaultGrenze().AbsMaxInReihe);
        }

        /// <summary>
        /// Returns true when anzahl is one of the default limits' allowed string counts, and always
        /// true while free.
        /// </summary>
        private  bool  DoesNotIncludeStromeValid(int anzahl)
        {
            if (MPP.Data.Strings.IsFree)
            {
                return true;
            }
            return GetDefaultGrenze().StrangListe(false).Contains(anzahl);
        }

        private bool DoesNotIncludeStromeValid(int anzahl, MppGrenzen grenze)
        {
            return grenze.StrangListe(false).Contains(anzahl);
        }

        public  bool AbsMaxStringsValid(int strings)
        {
            if (MPP.Data.Strings.IsFree)
            {
                return true;
            }
            
            // Limit comes from CalculateMaxStrings(false) of the first string's area.
            return strings <= GetDefaultGrenze().CalculateMaxStrings(false);
        }

        /// <summary>
        /// Passing also needs MaxShortCircuitCurrentValid, so a current within
        /// CalculateMaxStrom(true, true) can still fail on short-circuit current.
        /// </summary>
        public  bool AbsMaxStromValid(double strom)
        {
            if (MPP.Data.Strings.IsFree)
            {
                return true;
            }

            return strom <= GetDefaultGrenze().CalculateMaxStrom(true, true) && MaxShortCircuitCurrentValid();
        }

        public bool AbsMaxStromValid()
        {
            return AbsMaxStromValid(GetSTCStrom);
        }

        /// <summary>
        /// If the area's absolute short-circuit limit is at most CalculateMaxStrom(true, false),
        /// the check passes without computing any current; otherwise the summed Isc × k1 of
        /// GetSTCStromIsc must not exceed that limit.
        /// </summary>
        public bool MaxShortCircuitCurrentValid()
        {
            if (MPP.Data.Strings.IsFree)
            {
                return true;
            }

            if (GetDefaultGrenze().AbsMaxShortCircuitCurrent <= GetDefaultGrenze().CalculateMaxStrom(true, false))
            {
                return true;
            }


            return GetSTCStromIsc <= GetDefaultGrenze().AbsMaxShortCircuitCurrent;
        }

        /// <summary>
        /// Reads the string count once per use; a count of 0 gives false. Otherwise true only when
        /// the count is within the maximum but not in the allowed list. Example: allowed {1, 2},
        /// maximum 3, count 3 gives true.
        /// </summary>
        public  bool AuslegungsregelAktiv()
        {
            return MPP.Data.Strings.GetStringCount(false, true) == 0  ? false : AbsMaxStringsValid(MPP.Data.Strings.GetStringCount(false, true)) && !DoesNotIncludeStromeValid(MPP.Data.Strings.GetStringCount(false, true));
        }

        public bool AbsMinReiheValid(int anzahl, MppGrenzen grenze)
        {
            return anzahl >= grenze.AbsMinInReihe;
        }

        /// <summary>
        /// Returns (true, 0, 0) while free; otherwise the verdict, the smallest series count and
        /// AbsMinInReihe.
        /// </summary>
        public virtual (bool valid, int anzahl,int min) AbsMinReiheValid()
        {
            if (MPP.Data.Strings.IsFree)
            {
                return (true, 0, 0);
            }
            return (MPP.Data.Strings.GetMinNumbersInSeries(true) >=GetDefaultGrenze().AbsMinInReihe, MPP.Data.Strings.GetMinNumbersInSeries(true),GetDefaultGrenze().AbsMinInReihe);
        }

        public virtual bool AbsMinSpannungValid(double uMpp)
        {
            if (MPP.Data.Strings.IsFree)
            {
                return true;
            }
            // Limit is AbsMinSpannung of the first string's area.
            return uMpp >= GetDefaultGrenze().AbsMinSpannung;
        }

        /// <summary>
        /// Green needs the total module count strings × anzahl inside the relative MPP tolerance
        /// area, a series count between RelMinInReihe and RelMaxInReihe, and an allowed string
        /// count. Example: 2 strings of 10 test 20 modules.
        /// </summary>
        public bool IsGreen(int anzahl, int strings, MppGrenzen grenze)
        {
            return  grenze.IsToleranceAreaRelMpp(strings * anzahl)
                && RelMaxReiheValid(anzahl, grenze) 
                && RelMinReiheValid(anzahl,grenze)
                && DoesNotIncludeStromeValidRel(strings, grenze);
        }

        /// <summary>
        /// Adds each substring's modules × nominal watts divided by its parallel strings; a count
        /// of 0 is treated as 1 to avoid dividing by zero. Example: 20 modules at 400 W in 2
        /// strings add 4000 W.
        /// </summary>
        public double StringPower(List<SingleConfiguration> strang)
        {
            double anLeerlaufleistungInW=0;
            foreach (SingleConfiguration anMppString in strang)
            {
                MppGrenzen m = GetGrenzen(anMppString.Data.ModuleAreaID);
                var strings = anMppString.Data.Strings > 0 ? anMppString.Data.Strings : 1;
                anLeerlaufleistungInW +=  anMppString.AnzahlModule * m.GetNennleistungInW() / strings;
            }
            return anLeerlaufleistungInW;
        }

        /// <summary>
        /// Sums over MPP.Data.Strings directly, not the grouped substrings, using each string's own
        /// area limits.
        /// </summary>
        public double GetSTCPowerInKW
        {
            get
            {
                double anLeerlaufleistungInkW = 0;
                foreach (SingleConfiguration mppString in MPP.Data.Strings)
                {
                    anLeerlaufleistungInkW += mppString.AnzahlModule * Grenzen[mppString.Data.ModuleAreaID].GetNennleistungInKw();
                }
                return anLeerlaufleistungInkW;
            }
        }

        /// <summary>
        /// Within a group only the largest substring current counts; groups add up. Example: groups
        /// [8, 9] and [10] give 19.
        /// </summary>
        public double GetSTCStrom
        {
            get
            {
                var list = GetSTCStromProStrang();
                double stc2 = 0;
                foreach (List<double> innerList in list)
                {
                    stc2 += innerList.Max();
                }
                return stc2;
            }
        }

        /// <summary>
        /// Same summing as GetSTCStrom, but over short-circuit currents scaled by k1.
        /// </summary>
        public double GetSTCStromIsc
        {
            get
            {
                var list = GetSTCIscCurrentWithK1PerString();
                double stc2 = 0;
                foreach (List<double> innerList in list)
                {
                    stc2 += innerList.Max();
                }
                return stc2;
            }
        }

        public List<List<double>> GetSTCIscCurrentWithK1PerString()
        {
            List<List<double>> list = new List<List<double>>();

            List<StringConfigurations> mppstrings = MPP.GetStringsWithSubstrings();
            double currentValue;
            double k1 = _model.AllInverterModel.Verschaltungsgrenzen.GetIEC60364K1(); //Vorschriften für Stromberechnung(https://electricalvoice.com/short-circuit-current-calculation-using-iec-60909/)
            foreach (StringConfigurations anMppString in mppstrings)
            {
                List<double> innerList = new List<double>();
                foreach (SingleConfiguration innerString in anMppString)
                {
                    // Substrings without modules are skipped, and groups left empty are not added,
                    // so callers can call Max() on every inner list.
                    if (innerString.AnzahlModule > 0)
                    {
                        double wert = Grenzen[innerString.Data.ModuleAreaID].GetStrom_Kurzschluss() * k1;
                        if (innerString.HasPowerOptimizer)
                        {
                            // With an optimizer, the optimizer's output current replaces the
                            // module current. The result depends on whether the inverter is
                            // ZalbeRa.
                            wert = innerString.Data.PowerOptimizer.ProductPowerOptimizer.GetMaxOutputCurrent(WrModel.IsHerstellerZalbeRa, wert);
                        }

                        // Scaled by the parallel string count; a count of 0 yields 0 A, unlike the
                        // divisor guard in StringPower.
                        currentValue = innerString.Data.Strings * wert;
                        innerList.Add(currentValue);
                    }
                }

                if (innerList.Count > 0)
                {
                    list.Add(innerList);
                }
            }
            return list;
        }

        /// <summary>
        /// getMppCurrent picks the MPP current or the plain short-circuit current; unlike the Isc
        /// variant no k1 factor is applied. Structure and skipping rules match
        /// GetSTCIscCurrentWithK1PerString.
        /// </summary>
        public List<List<double>> GetSTCStromProStrang(bool getMppCurrent = true)
        {
            var list = new List<List<double>>();
            double currentValue = 0;

            List<StringConfigurations> mppstrings = MPP.GetStringsWithSubstrings();

            foreach (var anMppString in mppstrings)
            {
                var innerList = new List<double>();
                foreach (var innerString in anMppString)
                {
                    if (innerString.AnzahlModule > 0)
                    {
                        double wert = getMppCurrent ? Grenzen[innerString.Data.ModuleAreaID].GetStromImMpp() : Grenzen[innerString.Data.ModuleAreaID].GetStrom_Kurzschluss();
                        if (innerString.HasPowerOptimizer)
                        {
                            wert = innerString.Data.PowerOptimizer.ProductPowerOptimizer.GetMaxOutputCurrent(WrModel.IsHerstellerZalbeRa, wert);
                        }

                        

                        currentValue = innerString.Data.Strings * wert;
                        innerList.Add(currentValue);
                    }
                }

                if (innerList.Count > 0)
                {
                    list.Add(innerList);
                }
            }

            return list;
        }

        /// <summary>
        /// Lowest UMPPMin test voltage across string groups.
        /// </summary>
        public double GetUMinPruef => GetSpannungPruef(StromSpannungstyp.UMPPMin).Min();

        /// <summary>
        /// With notWithPO set, any optimizer makes this pass with (0, 0). A single group passes
        /// with its own voltage. Otherwise the relative spread (max − min) / max is taken at
        /// UMPPMin and UMPPMax; the min and max of the larger spread are returned, and the larger
        /// spread must be below 0.1 (abs) or 0.04. Example: 600 V and 580 V give 0.033, which
        /// passes both.
        /// </summary>
        public (bool ok, double min, double max) IsSpannungProStrangGleich(bool abs, bool notWithPO = true)
        {
            if (notWithPO && MPP.Data.Strings.HasAnyPowerOptimizerInStrings)
            {
                return (true, 0, 0);
            }

            var spannung = GetSpannungPruef(StromSpannungstyp.UMPPMin);

            if (spannung.Count == 1)
            {
                return (true, spannung.Min(), spannung.Max());
            }

            var oldmin = spannung.Min();
            var oldmax = spannung.Max();
            var oldTolerance = (oldmax - oldmin) / oldmax;
            var newmin = oldmin;
            var newmax = oldmax;

            spannung = GetSpannungPruef(StromSpannungstyp.UMPPMax);
            var currentmin = spannung.Min();
            var currentmax = spannung.Max();
            var tolerance = (currentmax - currentmin) / currentmax;
            if (tolerance > oldTolerance)
            {
                newmin = currentmin;
                newmax = currentmax;
            }

            if (abs)
            {
                return ( Math.Max(oldTolerance, tolerance) < 0.1, newmin,newmax);
            }
            return ( Math.Max(oldTolerance, tolerance) < 0.04, newmin, newmax);
        }

        /// <summary>
        /// Compares substrings within each group, not groups with each other, and keeps the widest
        /// spread; with &lt;=, a later group with an equal spread replaces the earlier one. With no
        /// groups the result is (true, 0, 0).
        /// </summary>
        public (bool ok, double min, double max) IsStromImSubstrangGleich(bool abs, bool notWithPO = true)
        {
            if (notWithPO && MPP.Data.Strings.HasAnyPowerOptimizerInStrings)
            {
                return (true, 0, 0);
            }

            var impp = GetSTCStromProStrang();
            double min;
            double max;
            double oldmin=0;
            double oldmax = 0;
            double oldTolerance = 0;
            foreach (List<double> s in impp)
            {
                min = s.Min();
                max = s.Max();
                var tolerance = (max - min) / max;
                if (oldTolerance <= tolerance)
                {
                    oldTolerance = tolerance;
                    oldmax = max;
                    oldmin = min;
                }
                
            }



            if (abs)
            {
                return (oldTolerance < 0.1, oldmin,oldmax);
            }

            return (oldTolerance < 0.04,  oldmin, oldmax);
        }

        /// <summary>
        /// Substring voltages within a group add up, as modules in series with optimizers counted
        /// by NumbersInSeriesWithPO(false) times the area's (or optimizer's) voltage. Example: 10
        /// and 8 modules at 40 V give 720 V. Groups summing to 0 are dropped.
        /// </summary>
        public List<double> GetSpannungPruef(StromSpannungstyp typ)
        {
            List<double> currents = new List<double>();
            if (MPP.Data.Strings.IsFree)
            {
                currents.Add(0);
                return currents;
            }
            
            double result = 0;
            List<StringConfigurations> mppstrings = MPP.GetStringsWithSubstrings();
            foreach (var anMppString in mppstrings)
            {
                var innerList = 0.0;
                foreach (var innerString in anMppString )
                {
                    double wert = Grenzen[innerString.Data.ModuleAreaID].GetSpannung(typ);
                    if (innerString.HasPowerOptimizer)
                    {
                        wert = innerString.Data.PowerOptimizer.ProductPowerOptimizer.GetMaxOutputVoltage(WrModel.IsHerstellerZalbeRa, wert);
                    }

                    result = innerString.NumbersInSeriesWithPO(false) * wert;
                    innerList += result;
                }
                if (innerList > 0)
                {
                    currents.Add(innerList);
                }
            }

            // A single 0 is returned when no group remains, and while free, so Min() and Max() in
            // callers never see an empty list.
            if (currents.Count == 0)
            {
                currents.Add(0);
                return currents;
            }

            return currents;
        }

        public double GetUMPPMaxPruef => GetSpannungPruef(StromSpannungstyp.UMPPMax).Max();

        public double GetULeerPruef => GetSpannungPruef(StromSpannungstyp.ULeer).Max();


        /// <summary>
        /// AbsMaxPowerProMpp is in watts, so the kW sum is scaled by 1000; while free this passes.
        /// </summary>
        public bool MaxDcPowerValid() 
        {
            if (MPP.Data.Strings.IsFree)
            {
                return true;
            }
            return GetDefaultGrenze().AbsMaxPowerProMpp >= (GetSTCPowerInKW*1000);
        }

        /// <summary>
        /// Checks run in order, and &amp;&amp; stops at the first failure: DC power, relative MPP
        /// maximum, absolute open-circuit voltage, relative minimum, relative current, 4 % voltage
        /// and current equality, then allowed optimizers. Per-group checks run only if these pass.
        /// </summary>
        internal virtual bool IsGreenIV(double UMPPMin, double UMPPMax, double ULeer, double I)
        {
            if (MPP.Data.Strings.IsFree)
            {
                return true;
            }
            var valid = MaxDcPowerValid();
            var potsSubstrings = MPP.GetStringsWithSubstrings();

            valid = valid && RelMaxUMPPValid(UMPPMax) 
                   && AbsMaxULeerValid(ULeer) 
                   && RelMinSpannungValid(UMPPMin) 
                   && RelMaxStromValid(I) 
                   && IsSpannungProStrangGleich(false).ok
                   && IsStromImSubstrangGleich(false).ok
                   && IsAllPOallowed().ok;


            if (valid)
            {
                foreach (var potsSubstring in potsSubstrings)
                {
                    Dictionary<ProductsPowerOptimizer, int> usedPos = MPP.GetUsedPowerOptimizerWithCount(WrModel.Data.Quantity);
                    if (MPP.Data.Strings.HasAnyPowerOptimizerInStrings && usedPos.Count > 0)
                    {
                        // The between-strings mismatch uses only the first optimizer product
                        // returned by GetUsedPowerOptimizerWithCount.
                        valid = valid && IsStromSpannungZwischenStraengenOK(usedPos.First().Key, false).ok;
                    }

                    foreach (SingleConfiguration substringset in potsSubstring)
                    {
                        if (substringset.HasPowerOptimizer)
                        {
                            // Each optimizer must also cover power, current and voltage and keep
                            // the substring current spread within its MaxMismatch.
                            valid = valid
                               && IsPOPowerOK(substringset.Data.PowerOptimizer).ok
                               && IsPOMaxCurrentOk(substringset.Data.PowerOptimizer)
                               && IsPOMaxVoltageOk(substringset.Data.PowerOptimizer)
                               && IsStroemeInSubStraengenOK(substringset.Data.PowerOptimizer.ProductPowerOptimizer, false).ok;

                        }
                    }

                }
            }
            return valid;
        }

        public virtual bool IsGreenIV()
        {
            if (MPP.Data.Strings.IsFree)
            {
                return true;
            }

            // Uses the lowest UMPPMin, highest UMPPMax, highest open-circuit voltage and summed
            // MPP current across groups.
            return IsGreenIV(GetUMinPruef, GetUMPPMaxPruef, GetULeerPruef, GetSTCStrom);
        }

        /// <summary>
        /// No IsFree check here; the overload returns true while free.
        /// </summary>
        public virtual bool IsYellowIV()
        {
            return IsYellowIV(GetUMinPruef, GetUMPPMaxPruef, GetULeerPruef, GetSTCStrom);
        }

        /// <summary>
        /// Yellow uses the absolute tolerance area and absolute series limits instead of the
        /// relative ones in IsGreen.
        /// </summary>
        public bool IsYellow(int anzahl, int strings, MppGrenzen grenze)
        {
            return grenze.IsToleranceAreaMpp(strings * anzahl) 
                   && AbsMaxReiheValid(anzahl, grenze) 
                   && AbsMinReiheValid(anzahl, grenze) 
                   && DoesNotIncludeStromeValid(strings, grenze);
        }

        /// <summary>
        /// Uses the absolute limits and the 10 % equality tolerance; per optimizer only power,
        /// current and voltage are checked, with no mismatch or allowed-product check.
        /// </summary>
        internal virtual bool IsYellowIV(double UMPPMin, double UMPPMax, double ULeer, double I)
        {
            if (MPP.Data.Strings.IsFree)
            {
                return true;
            }

            var imGreen = AbsMaxUMPPValid(UMPPMax)
                && AbsMaxULeerValid(ULeer)
                && AbsMinSpannungValid(UMPPMin)
                && AbsMaxStromValid(I)
                && IsSpannungProStrangGleich(true).ok
                && IsStromImSubstrangGleich(true).ok;
            var potsSubstrings = MPP.GetStringsWithSubstrings();

            if (imGreen) {
                foreach (var potsSubstring in potsSubstrings)
                {
                    foreach (SingleConfiguration substringset in potsSubstring)
                    {
                        if (substringset.HasPowerOptimizer)
                        {
                            imGreen = imGreen
                                          && IsPOPowerOK(substringset.Data.PowerOptimizer).ok
                                          && IsPOMaxCurrentOk(substringset.Data.PowerOptimizer)
                                          && IsPOMaxVoltageOk(substringset.Data.PowerOptimizer);
                        }
                    }

                }
            }
            return imGreen;
            
        }

        public virtual bool IsOrange()
        {
            // Orange needs only an acceptable short-circuit current and open-circuit voltage, both
            // of which pass while free.
            return    MaxShortCircuitCurrentValid() && AbsMaxULeerValid();
        }

        /// <summary>
        /// True when the default limits allow no strings at all; false while free.
        /// </summary>
        public virtual bool KeineStringsValid()
        {
            if (MPP.Data.Strings.IsFree)
            {
                return false;
            }

            return GetDefaultGrenze().CalculateMaxStrings(false) == 0;
        }

        public bool LeistungNotValid()
        {
            if (MPP.Data.Strings.IsFree)
            {
                return false;
            }
            // Strict > in kW, so a power exactly at AbsMaxPowerProMpp / 1000 is not flagged,
            // matching the >= in MaxDcPowerValid.
            return GetSTCPowerInKW > GetDefaultGrenze().AbsMaxPowerProMpp / 1000;
        }

        private bool RelMaxReiheValid(int anzahl, MppGrenzen grenze)
        {
            return anzahl <= grenze.RelMaxInReihe;
        }

        public bool RelMaxUMPPValid(double spannnung)
        {
            if (MPP.Data.Strings.IsFree)
            {
                return true;
            }
            (double relMpp, double relLeer) = GetDefaultGrenze().RelMaxSpannung();
            // Uses the first value of RelMaxSpannung, the relative MPP limit.
            return spannnung <= relMpp;
        }

        /// <summary>
        /// Same test as DoesNotIncludeStromeValid(int, MppGrenzen): true when the count is an
        /// allowed string count.
        /// </summary>
        private bool DoesNotIncludeStromeValidRel(int anzahl, MppGrenzen grenze)
        {
            return grenze.StrangListe(false).Contains(anzahl);
        }

        public bool RelMaxStromValid(double Strom)
        {
            if (MPP.Data.Strings.IsFree)
            {
                return true;
            }

            // Relative limit uses CalculateMaxStrom(false, true), where AbsMaxStromValid passes
            // true as the first argument.
            return Strom <= GetDefaultGrenze().CalculateMaxStrom(false, true);
        }

        private bool RelMinReiheValid(int anzahl, MppGrenzen grenze)
        {
         return anzahl >= grenze.RelMinInReihe;
        }

        public bool RelMinSpannungValid(double spannung)
        {
            if (MPP.Data.Strings.IsFree)
            {
                return true;
            }
            // Limit is RelMinSpannung of the first string's area.
            return spannung >= GetDefaultGrenze().RelMinSpannung;
        }
    }
}
