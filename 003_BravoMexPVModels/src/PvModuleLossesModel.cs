/*
 * Holds module loss inputs (albedo, soiling, diode losses and mismatch from manufacturer sorting)
 * in one JSON-serialised Data object. It offers albedo and soiling as monthly arrays, along with a
 * deep copy and a value comparison. Albedo and Verschmutzung return either the stored monthly
 * series or the yearly value repeated. Copy and Equals cover the same set of Data members.
 */
using System.Linq;
using QuareTix.Common;
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Opt-in serialisation means only Data, marked with JsonProperty, is written to or read from
    /// JSON.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PvModuleLossesModel
    {
        [JsonProperty]
        public PvModuleLossesModelData Data { get; set; }

        public PvModuleLossesModel()
        {
            Data = new PvModuleLossesModelData();
        }

        /// <summary>
        /// Returns the stored monthly array itself when monthly values are enabled; otherwise it
        /// builds a new twelve-entry array, so a yearly value of 0.2 gives twelve entries of 0.2.
        /// </summary>
        public double[] Albedo => Data.HasAlbedoMonthlyValues ? Data.AlbedoMonthlyValues : System.Linq.Enumerable.Repeat(Data.AlbedoYearlyValue.Value, 12).ToArray();
        public double[] Verschmutzung => Data.HasSoilingMonthlyValues ? Data.SoilingMonthlyValues : System.Linq.Enumerable.Repeat(Data.SoilingYearlyValue.Value, 12).ToArray();

        public PvModuleLossesModel Copy()
        {
            // The nested initialisers set members on the Data object and value holders that
            // already exist after construction, rather than replacing them; the monthly arrays are
            // cloned so later edits to the copy do not reach this instance.
            return new PvModuleLossesModel
            {
                Data =
                {
                    HasAlbedoMonthlyValues = Data.HasAlbedoMonthlyValues,
                    AlbedoYearlyValue =
                    {
                        Value = Data.AlbedoYearlyValue.Value
                    },
                    AlbedoMonthlyValues = (double[])Data.AlbedoMonthlyValues.Clone(),
                    HasSoilingMonthlyValues = Data.HasSoilingMonthlyValues,
                    SoilingYearlyValue =
                    {
                        Value = Data.SoilingYearlyValue.Value
                    },
                    SoilingMonthlyValues = (double[])Data.SoilingMonthlyValues.Clone(),
                    DiodeLosses =
                    {
                        Value = Data.DiodeLosses.Value
                    },
                    MismatchDueToManufacturerSorting =
                    {
                        Value = Data.MismatchDueToManufacturerSorting.Value
                    }
                }
            };
        }

        /// <summary>
        /// Overloads rather than overrides object.Equals, so code that relies on default equality,
        /// such as dictionaries, does not call it.
        /// </summary>
        public bool Equals(PvModuleLossesModel verluste)
        {
            // Scalar members are compared exactly, while monthly entries are compared after
            // Round(2); both loops run over this instance's array lengths.
            var ret = Data.HasAlbedoMonthlyValues == verluste.Data.HasAlbedoMonthlyValues;
            ret = ret && Data.AlbedoYearlyValue.Value == verluste.Data.AlbedoYearlyValue.Value;
            ret = ret && Data.HasSoilingMonthlyValues == verluste.Data.HasSoilingMonthlyValues;
            ret = ret && Data.SoilingYearlyValue.Value == verluste.Data.SoilingYearlyValue.Value;
            ret = ret && Data.DiodeLosses.Value == verluste.Data.DiodeLosses.Value;
            ret = ret && Data.MismatchDueToManufacturerSorting.Value == verluste.Data.MismatchDueToManufacturerSorting.Value;

            for (int i = 0; i < Data.SoilingMonthlyValues.Length; i++)
            {
                ret = ret && Data.SoilingMonthlyValues[i].Round(2) == verluste.Data.SoilingMonthlyValues[i].Round(2);
            }

            for (int i = 0; i < Data.AlbedoMonthlyValues.Length; i++)
            {
                ret = ret && Data.AlbedoMonthlyValues[i].Round(2) == verluste.Data.AlbedoMonthlyValues[i].Round(2);
            }

            return ret;
        }
    }
}
