/*
 * Wraps a BilanzierungsModelData for JSON storage, sets its feed-in concept from text and maps a
 * concept value to a localized resource string.
 */
using System;
using FluentValidation;
using Newtonsoft.Json;
using BravoMex.Common.UnitConversion;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// With opt-in serialization, only members marked JsonProperty are written to JSON, which here
    /// is just Data.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class BilanzierungsModel
    {        
        [JsonProperty]
        public BilanzierungsModelData Data;

        public BilanzierungsModel()
        {
            Data = new BilanzierungsModelData();
        }

        public void SetEinspeisekonzept(string einspeisekonzept)
        {
            try
            {
                // A null string leaves the current concept unchanged. Matching ignores case. Any
                // text that Enum.Parse rejects lands in the catch and selects
                // Ueberschusseinspeisung.
                if(einspeisekonzept != null)
                    Data.Einspeisekonzept =(Einspeisekonzept)Enum.Parse(typeof(Einspeisekonzept), einspeisekonzept, true);
            }
            catch (Exception)
            {
                Data.Einspeisekonzept = Einspeisekonzept.Ueberschusseinspeisung;
            }
        }

        public string GetEinspeisekonzeptDesrciption(Einspeisekonzept einspeisekonzept)
        {
            switch (einspeisekonzept)
            {
                case Enums.Einspeisekonzept.Volleinspeisung:
                    return Infrastructure.Resources.Properties.Resources.RS_Volleinspeisung;
                case Enums.Einspeisekonzept.Ueberschusseinspeisung:
                    return Infrastructure.Resources.Properties.Resources.RS_Ueberschusseinspeisung;
                case Enums.Einspeisekonzept.NetMetering:
                    return Infrastructure.Resources.Properties.Resources.RS_NetMetering;
                default:
                    // Any value not listed, including an undefined number cast to the enum, yields
                    // RS_Keine.
                    return Infrastructure.Resources.Properties.Resources.RS_Keine;
            }
        }
    }
}
