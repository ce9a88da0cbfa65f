/*
 * Wraps an EinzelVerschaltungData and derives from it everything callers need about one string
 * group: module counts that include an optional power optimizer, STC power, equality, and the text
 * used to show and edit it. Text round-trips through WriteStrang and SetStrang, while NewWert
 * changes a single count with range checks. Only Data is serialized; every other member is
 * computed from it on each call, so changing Data's fields changes all results immediately.
 */
using QuareTix.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// With opt-in serialization only members marked JsonProperty, here just Data, are written;
    /// IsFree, AnzahlModule and the texts are recomputed rather than stored.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class SingleConfiguration
    {
        private EinzelVerschaltungData _data;
        [JsonProperty]
        public EinzelVerschaltungData Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }

        /// <summary>
        /// Delegates to the internal data constructor, so every instance built this way gets a
        /// newly generated StrangId.
        /// </summary>
        public SingleConfiguration(int numberStrings, int numberInSerie, Guid moduleAreaID, Guid mppTrackerId, Guid inverterConfigurationGuid, int strangNr, bool optimizer = false)
        {
            Data = new EinzelVerschaltungData(numberStrings, numberInSerie, moduleAreaID, mppTrackerId, inverterConfigurationGuid, strangNr, optimizer);
        }

        /// <summary>
        /// True whenever the computed module count is 0, for example when Strings or NumberInSeries
        /// is 0.
        /// </summary>
        public bool IsFree
        {
            get
            {
                return AnzahlModule == 0;
            }
        }

        /// <summary>
        /// Looks up a per-module value for this group's area and multiplies it by AnzahlModule; for
        /// example 0.4 with 20 modules gives 8.0. A missing area key throws KeyNotFoundException.
        /// </summary>
        public double GetStcPower(Dictionary<Guid, double> dict)
        {
            return dict[Data.ModuleAreaID] * AnzahlModule;
        }

        public bool HasPowerOptimizer
        {
            get
            {
                // False both when no optimizer object exists and when one exists without a
                // product, as happens after AddPowerOptimizer(null).
                return Data.PowerOptimizer?.ProductPowerOptimizer != null;
            }
        }

        /// <summary>
        /// Multiplies strings, modules in series and, with an optimizer, the optimizer's own
        /// AnzahlModule; 2 strings of 10 with an optimizer count of 2 gives 40, without an
        /// optimizer 20.
        /// </summary>
        public int AnzahlModule
        {
            get
            {
                int num = 1;
                if (HasPowerOptimizer)
                {
                    num = Data.PowerOptimizer.AnzahlModule;
                }
                return Data.Strings * Data.NumberInSeries * num;
            }
        }

        /// <summary>
        /// With an optimizer and onlyPO false the series count is multiplied by the optimizer's
        /// NumberInSeries, for example 10 × 3 = 30; onlyPO true returns the plain 10.
        /// </summary>
        public int NumbersInSeriesWithPO(bool onlyPO = false)
        {
            int num = 1;
            if (HasPowerOptimizer && !onlyPO)
            {
                num = Data.PowerOptimizer.Data.NumberInSeries;
            }
            return Data.NumberInSeries * num;
        }

        public int PowerOptimizerCount()
        {
            if (!HasPowerOptimizer)
            {
                return 0;
            }
            return Data.PowerOptimizer.Data.NumberInSeries;
        }

        /// <summary>
        /// Replaces any existing optimizer with a new 1×1 one that shares this group's area,
        /// tracker and inverter ids and has string number 0, then returns it as a
        /// SingleConfiguration.
        /// </summary>
        public SingleConfiguration AddPowerOptimizer(ProductsPowerOptimizer po)
        {
            Data.PowerOptimizer = new PowerOptimizer(1, 1, Data.ModuleAreaID, Data.MppTrackerId, Data.InverterConfigurationGuid, 0);
            // With a null product the optimizer object is still attached, but HasPowerOptimizer
            // stays false.
            if (po != null)
            {
                Data.PowerOptimizer.ProductPowerOptimizer = po.Clone();
            }
            return Data.PowerOptimizer;
        }

        /// <summary>
        /// Ignores Strings, so 2×10 and 3×10 on the same area count as equal; when both have
        /// optimizers, the optimizers and their product Ids must match as well.
        /// </summary>
        public bool isEqual(SingleConfiguration strang2)
        {
            bool result = Data.ModuleAreaID == strang2.Data.ModuleAreaID && Data.NumberInSeries == strang2.Data.NumberInSeries;
            result = result && HasPowerOptimizer == strang2.HasPowerOptimizer;
            if (result && HasPowerOptimizer)
            {
                result = result && Data.PowerOptimizer.isEqual(strang2.Data.PowerOptimizer) && Data.PowerOptimizer.ProductPowerOptimizer.Id == strang2.Data.PowerOptimizer.ProductPowerOptimizer.Id;
            }
            return result;
        }

        /// <summary>
        /// Accepts 0 to 100000 for Strings and 0 to 1000 for NumberInSeries; zero passes only if
        /// freeMppAllow is true. Any value Convert.ToInt32 rejects makes it return false without
        /// changing Data.
        /// </summary>
        public bool NewWert(bool isStrang, object value, bool freeMppAllow)
        {
            int num;
            try
            {
                num = Convert.ToInt32(value);
                if (num < 0)
                {
                    return false;
                }
                if (isStrang)
                {
                    if (num > 100000)
                    {
                        return false;
                    }
                }
                else if (num > 1000)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            if (num == 0 && !freeMppAllow)
            {
                return false;
            }
            if (isStrang)
            {
                Data.Strings = num;
            }
            else
            {
                Data.NumberInSeries = num;
            }
            return true;
        }

        /// <summary>
        /// Returns an empty string unless an optimizer with a product is present; otherwise it
        /// joins a fixed leading text, a character parsed from a hex literal and the optimizer's
        /// own description.
        /// </summary>
        public string Potext(PowerOptimizer po)
        {
            if (po == null)
            {
                return "";
            }
            if (po.ProductPowerOptimizer == null)
            {
                return "";
            }
            return checked("­" + ParseHexChar("1716") + po.Getdescription());
        }

        /// <summary>
        /// Produces text such as "20 &lt;modules&gt; / 2 &lt;strings&gt; in 10 &lt;in series&gt;"
        /// from resource words, using the singular word when Strings is 1; a free group shows the
        /// not-occupied text instead.
        /// </summary>
        public string GetHint()
        {
            string text = string.Format("{0} {1}", (object)AnzahlModule, (object)Resources.RS_Module);
            string text2 = string.Format("{0}", (object)((Data.Strings == 1) ? Resources.RS_Strang : Resources.RS_Straenge));
            string text3 = string.Format("{0} / {1} {2} in {3} {4}", (object)text, (object)Data.Strings, (object)text2, (object)Data.NumberInSeries, (object)Resources.RS_ModuleInReihe);
            if (IsFree)
            {
                text3 = Resources.RS_NichtBelegt;
            }
            return text3;
        }

        /// <summary>
        /// Yields "2x10" for 2 strings of 10, followed by the optimizer suffix from Potext, which
        /// is empty without an optimizer.
        /// </summary>
        public string Getdescription()
        {
            string text = Potext(Data.PowerOptimizer);
            return checked(Data.Strings.ToString() + "x" + Data.NumberInSeries.ToString() + text);
        }

        /// <summary>
        /// Parses the text as a hexadecimal ushort and casts it to a char; non-hex input throws
        /// FormatException.
        /// </summary>
        private static char ParseHexChar(string hex)
        {
            return (char)ushort.Parse(hex, NumberStyles.HexNumber);
        }


        public string GetStrangDescription()
        {
            return checked(Data.Strings.ToString() + " " + Resources.RS_Straenge + " " + Data.NumberInSeries.ToString());
        }

        public bool HasModuleAreaID(Guid moduleAreaID)
        {
            return Data.ModuleAreaID == moduleAreaID;
        }

        /// <summary>
        /// Reads whitespace-separated tokens: the first nonzero integer becomes the string count,
        /// the first nonzero integer after it becomes the series count, and result turns true once
        /// such a second integer appears. Tokens on which ToInt throws are skipped, so "2 x 10"
        /// gives 2 and 10 if "x" is rejected.
        /// </summary>
        public bool SetStrang(string text, bool freeMPPAllowed)
        {
            string[] array = text.Split(new char[] { ' ' });
            int num = 0;
            int num2 = 0;
            bool result = false;
            string[] array2 = array;
            foreach (string text2 in array2)
            {
                try
                {
                    int num3 = text2.ToInt();
                    checked
                    {
                        if (num == 0)
                        {
                            num = num3;
                        }
                        else
                        {
                            if (num2 == 0)
                            {
                                num2 = num3;
                            }
                            result = true;
                        }
                    }
                }
                catch
                {
                }
            }
            // The not-occupied text resets both counts to 0 when free MPPs are allowed, matching
            // what WriteStrang prints for 0 strings.
            if (text == Resources.RS_NichtBelegt & freeMPPAllowed)
            {
                num = 0;
                num2 = 0;
                result = true;
            }
            if (result)
            {
                // Returns false when the parsed counts equal the current ones, so false means
                // either no usable input or no change.
                if (Data.Strings == num && Data.NumberInSeries == num2)
                {
                    return false;
                }
                Data.Strings = num;
                Data.NumberInSeries = num2;
            }
            return result;
        }

        /// <summary>
        /// Writes the form that SetStrang parses back: the string count, a singular or plural word,
        /// the series count and a closing word, or the not-occupied text when Strings is 0.
        /// </summary>
        public string WriteStrang()
        {
            if (Data.Strings == 0)
            {
                return Resources.RS_NichtBelegt;
            }
            return string.Format("{0} {1} {2} {3}", Data.Strings, (Data.Strings == 1) ? Resources.RS_Strang : Resources.RS_Straenge, Data.NumberInSeries, Resources.RS_ModuleInReihe);
        }
    }
}
