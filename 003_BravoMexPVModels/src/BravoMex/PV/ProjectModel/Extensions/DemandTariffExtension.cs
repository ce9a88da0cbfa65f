/*
 * Decodes a demand tariff's stored HtNt JSON into the older HtNt model, and returns null when
 * nothing is stored.
 */
using Newtonsoft.Json;
using System;
using BravoMex.PV.Models;

namespace BravoMex.PV.ProjectModel.Extensions
{
    public static class DemandTariffExtension
    {
        public static BravoMex.PV.Models.OldModels.HtNt GetHtNt(this DemandTariff tariff)
        {
            if (tariff.HtNtJson == null)
                return null;

            try
            {
                // Any exception from conversion or parsing, such as malformed JSON, yields null
                // instead of propagating.
                return JsonConvert.DeserializeObject<BravoMex.PV.Models.OldModels.HtNt>(QuareTix.Common.Helper.StreamHelper.GetString(tariff.HtNtJson));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
