/*
 * Derives per-MPP-tracker limits from an MppGrenzenDTO: module count from power, series length
 * from voltages, string count from current, plus tolerance checks on module count and power. Every
 * property is recomputed on each access from the DTO and its nested inverter and tracker wrappers,
 * which must be non-null. Absolute (Abs) and relative (Rel) variants run the same formulas and
 * differ only in which DTO factors they pass in. Voltage limits combine inverter input limits,
 * tracker MPP voltages, test voltages from spannungen and an optional system-voltage cap.
 */
using QuareTix.Common;
using BravoMex.Common.UnitConversion;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BravoMex.PV.Models
{
    public class MppGrenzen
    {
        /// <summary>
        /// Held by reference, so later changes to the DTO show up in every property.
        /// </summary>
        private readonly MppGrenzenDTO data;

        public MppGrenzen(MppGrenzenDTO data)
        {
            this.data = data;
        }

        /// <summary>
        /// E.g. MaxPower 5000 W, AbsMaxFaktor 1.2 and a 0.4 kW module give floor(5 × 1.2 / 0.4) =
        /// 15 modules.
        /// </summary>
        public int AbsMaxAnzahlModuleProMpp => AnzahlModuleProMpp(data.AbsMaxFaktor);

        public double AbsMaxPowerProMpp => MaxPowerProMpp();

        public int AbsMaxInReihe => MaxInReihe(1.0 + data.AbsMaxMppUFaktor);

        public (double UMin, double UMax) AbsMaxSpannung => Spannungsbereich(1.0 + data.AbsMaxMppUFaktor);

        public int AbsMinInReihe => MinInReihe(1.0 - data.AbsMinMppUFaktor);

        public double AbsMinSpannung => MinSpannung(1.0 - data.AbsMinMppUFaktor);

        /// <summary>
        /// Math.Round rounds midpoints to even by default, so 14.5 gives 14.
        /// </summary>
        public int OptInReihe => Math.Round(CalculateOptInReihe()).ToInt();

        private double CalculateOptInReihe()
        {
            // E.g. NominalVoltageDC 600 / SpannungImMpp 40 = 15, clamped to the series range; Max
            // runs before Min, so if AbsMin exceeds AbsMax the result is AbsMax.
            double value = Math.Max(data.Inverter.Data.DbInverter.NominalVoltageDC / data.SpannungImMpp, AbsMinInReihe);
            return Math.Min(value, AbsMaxInReihe);
        }

        public int NumberOfModulesEvenlyDistributed => data.NumberOfModulesEvenlyDistributed;

        private int RelMaxAnzahlModuleProMpp()
        {
            return AnzahlModuleProMpp(data.RelMaxFaktor);
        }

        public int RelMaxInReihe => MaxInReihe(1.0 + data.RelMaxMppUFaktor);

        public int RelMinInReihe => MinInReihe(1.0 - data.RelMinMppUFaktor);

        public double RelMinSpannung => MinSpannung(1.0 - data.RelMinMppUFaktor);

        public double AbsMaxShortCircuitCurrent => data.MppWrapper.MaxShortCircuitCurrent; 

        private int AnzahlModuleProMpp(double faktor)
        {
            // A zero module rating returns 0 modules instead of dividing by zero.
            if (data.NennleistungInKw == 0.0)
            {
                return 0;
            }
            return Convert.ToInt32(Math.Floor(data.MppWrapper.MaxPower / 1000.0 * faktor / data.NennleistungInKw));
        }

        private double MaxPowerProMpp()
        {
            return data.MppWrapper.MaxPower;
        }

        /// <summary>
        /// Only inverters with more than three trackers and more than 15 strings raise the lower
        /// bound, e.g. 20 strings start at 5, giving 16 entries.
        /// </summary>
        private int MinStrings(int anzahlStrings)
        {
            int result = 1;
            if (data.Inverter.Data.DbInverter.GetNrOfMPPTrackers() > 3 && anzahlStrings > 15)
            {
                result = Math.Max(result, anzahlStrings - 15);
            }
            return result;
        }

        public List<int> StrangListe(bool IsAbsolutesMax)
        {
            return StrangListe(IsAbsolutesMax, WithMinimum: false);
        }

        public List<int> StrangListe(bool IsAbsolutesMax, bool WithMinimum)
        {
            List<int> result = new List<int>();
            int num = CalculateMaxStrings(IsAbsolutesMax);
            // A maximum of 0 or less yields an empty list.
            for (int j = (WithMinimum ? MinStrings(num) : 1); j <= num; j++)
            {
                result.Add(j);
            }
            return result;
        }

        public int CalculateMaxStrings(bool isAbsolutesMax)
        {
            double a = (isAbsolutesMax ? data.AbsMaxIwr : data.RelMaxIwr);
            // A zero minimum series length returns 0 strings, which also keeps the division below
            // from dividing by zero.
            if (AbsMinInReihe == 0)
            {
                return 0;
            }
            int num = MaxStringsByCurrent(1.0 + a);
            // E.g. 40 modules allowed and at least 12 in series give floor(3.33) = 3; the smaller
            // of the current limit and this module limit wins.
            double val = Math.Floor((double)AbsMaxAnzahlModuleProMpp * 1.0 / (double)AbsMinInReihe);
            return Math.Min(num, val).ToInt();
        }

        public double CalculateMaxStrom(bool isAbsolutesMax, bool mitToleranz)
        {
            double num;
            if (mitToleranz)
            {
                num = (isAbsolutesMax ? data.AbsMaxIwr : data.RelMaxIwr);
            }
            else
            {
                num = 0.0;
            }
            return MaxStromProMpp() * (1.0 + num);
        }

        private int MaxStringsByCurrent(double sicherheitsfaktor)
        {
            // Multi-tracker inverters are limited by the per-tracker current, single-tracker ones
            // by the inverter's total DC current.
            double val = ((data.Inverter.Data.DbInverter.GetNrOfMPPTrackers() > 1) ? data.MppWrapper.MaxCurrent : data.Inverter.Data.DbInverter.MaxCurrentDC);
            int num = ((data.StromImMpp != 0.0) ? Math.Floor(val * sicherheitsfaktor / data.StromImMpp).ToInt() : 0);
            // The short-circuit bound applies only when the tracker tolerates more short-circuit
            // than operating current, e.g. floor(30 / 10 / 1.25) = 2 strings.
            if (data.MppWrapper.MaxShortCircuitCurrent > data.MppWrapper.MaxCurrent)
            {
                double iec60364K = data.Iec60364K1;
                double val2 = Math.Floor(data.MppWrapper.MaxShortCircuitCurrent / data.Strom_Kurzschluss / iec60364K);
                num = (int)Math.Min(val2, num);
            }
            return num;
        }

        private double MaxStromProMpp()
        {
            if (data.Inverter.Data.DbInverter.GetNrOfMPPTrackers() <= 1)
            {
                return data.Inverter.Data.DbInverter.MaxCurrentDC;
            }
            return data.MppWrapper.MaxCurrent;
        }

        public (double UMin, double UMax) RelMaxSpannung()
        {
            return Spannungsbereich(1.0 + data.RelMaxMppUFaktor);
        }

        public bool IsToleranceAreaMpp(int anzahlModule)
        {
            bool flag = anzahlModule <= AbsMaxAnzahlModuleProMpp;
            if (data.Inverter.Data.DbInverter.GetNrOfMPPTrackers() != 1)
            {
                return flag;
            }
            // Minimum modules = ceil(inverter active power in kW at VerschiebeFaktor ×
            // AbsMinFaktor / module kW); inverters with more than one tracker skip this bound.
            return flag && anzahlModule >= Convert.ToInt32(Math.Ceiling(data.Inverter.WirkleistungInKW(data.VerschiebeFaktor) * data.AbsMinFaktor / data.NennleistungInKw));
        }

        public bool IsToleranceAreaMpp(double power)
        {
            bool flag = power <= AbsMaxPowerProMpp;
            if (data.Inverter.Data.DbInverter.GetNrOfMPPTrackers() != 1)
            {
                return flag;
            }
            // Power arrives in W and is converted to kW before comparing with the inverter power.
            return flag && power / 1000.0 >= data.Inverter.WirkleistungInKW(data.VerschiebeFaktor) * data.AbsMinFaktor;
        }

        public bool IsToleranceAreaRelMpp(int anzahlModule)
        {
            return anzahlModule <= RelMaxAnzahlModuleProMpp();
        }

        public double GetSpannung(StromSpannungstyp typ)
        {
            // Any type other than the two MPP cases falls back to the open-circuit test voltage.
            return typ switch
            {
                StromSpannungstyp.UMPPMax => GetUMPPMaxPruef(),
                StromSpannungstyp.UMPPMin => GetUMPPMinPruef(),
                _ => GetULeerPruef(),
            };
        }

        public double GetULeerPruef()
        {
            // The floor of 1.0 keeps this usable as a divisor in MaxInReihe.
            return Math.Max(1.0, data.spannungen.U0 * (1.0 + data.ErhoehungU0));
        }

        public double GetUMPPMaxPruef()
        {
            return data.spannungen.UMax;
        }

        public double GetUMPPMinPruef()
        {
            return data.spannungen.UMin;
        }

        private double MaxSystemspannung()
        {
            // A zero value means no limit from that source; if both are zero the result is 0,
            // which callers skip through their num > 0 checks.
            if (data.ModulMaxSystemspannung.Equals(0.0))
            {
                return data.MaxSystemspannung;
            }
            if (!data.MaxSystemspannung.Equals(0.0))
            {
                return Math.Min(data.ModulMaxSystemspannung, data.MaxSystemspannung);
            }
            return data.ModulMaxSystemspannung;
        }

        public double GetNennleistungInKw()
        {
            return data.NennleistungInKw;
        }

        public double GetNennleistungInW()
        {
            return data.NennleistungInKw * 1000.0;
        }

        public double GetStromImMpp()
        {
            return data.StromImMpp;
        }

        public double GetStrom_Kurzschluss()
        {
            return data.Strom_Kurzschluss;
        }

        private int MaxInReihe(double erhoehungMPPTFaktor)
        {
            // E.g. 1000 V max input / 45 V open-circuit test voltage = 22 modules.
            double val = Math.Floor(data.Inverter.Data.DbInverter.MaxInputVoltageDC / GetULeerPruef());
            double val2 = Math.Floor(erhoehungMPPTFaktor * data.MppWrapper.UmppMax / data.spannungen.UMax);
            // A zero spannungen.UMax makes val2 infinite, and the method then falls back to 1.
            if (double.IsInfinity(val) || double.IsInfinity(val2))
            {
                return 1;
            }
            double num = MaxSystemspannung();
            if (num > 0.0)
            {
                int val3 = Convert.ToInt32(Math.Floor(num / GetULeerPruef()));
                val2 = Math.Min(val2, val3);
            }
            return Math.Min(Convert.ToInt32(val), Convert.ToInt32(val2));
        }

        private (double UMin, double UMax) Spannungsbereich(double erhoehungMPPTFaktor)
        {
            double val = data.Inverter.Data.DbInverter.MaxInputVoltageDC;
            double num = data.MppWrapper.UmppMax * erhoehungMPPTFaktor;
            double num2 = MaxSystemspannung();
            if (num2 > 0.0)
            {
                val = Math.Min(val, num2);
            }
            // UMin is the tracker's max MPP voltage scaled by the factor; UMax is the inverter
            // input limit, capped by the system voltage when one is set.
            return (UMin: num, UMax: val);
        }

        private int MinInReihe(double faktor)
        {
            // A zero spannungen.UMin gives infinity and falls back to 1; e.g. 200 / 30 × 0.95 =
            // 6.33 rounds up to 7.
            double val = data.MppWrapper.UmppMin / data.spannungen.UMin * faktor;
            if (double.IsInfinity(val))
            {
                return 1;
            }
            return Convert.ToInt32(Math.Ceiling(val));
        }

        private double MinSpannung(double faktor)
        {
            return data.MppWrapper.UmppMin * faktor;
        }
    }
}
