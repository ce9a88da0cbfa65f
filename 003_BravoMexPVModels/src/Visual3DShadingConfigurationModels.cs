/*
 * Builds the shading configuration tree: an inverter system holds inverters, an inverter holds
 * MPPs, and an MPP holds strings. Each node wraps a Data object created together with the node,
 * and only Data is marked for JSON. The New methods create a child node, append it to the parent's
 * Data list and return that same instance, so whatever the caller fills in through the returned
 * node shows up in the parent's tree.
 */
#region

using Newtonsoft.Json;
using BravoMex.PV.Models;

#endregion

namespace BravoMex.PV.Models
{
    [JsonObject(MemberSerialization.OptOut)]
    public class Visual3DShadingConfigurationStringModel
    {
        #region Public Fields

        [JsonProperty]
        public Visual3DShadingConfigurationStringModelData Data = new Visual3DShadingConfigurationStringModelData();
        #endregion
    }

    [JsonObject(MemberSerialization.OptOut)]
    public class Visual3DShadingConfigurationInverterModel
    {
        #region Public Fields

        [JsonProperty]
        public Visual3DShadingConfigurationInverterModelData Data = new Visual3DShadingConfigurationInverterModelData();

        #endregion

        /// <summary>
        /// Appends rather than inserts, so MPPs keep the order in which they were created.
        /// </summary>
        public Visual3DShadingConfigurationMPPModel NewMPP()
        {
            var mpp = new Visual3DShadingConfigurationMPPModel();
            Data.MPPs.Add(mpp);
            return mpp;
        }
    }

    [JsonObject(MemberSerialization.OptOut)]
    public class Visual3DShadingConfigurationInverterSystemModel
    {
        #region Public Fields

        [JsonProperty]
        public Visual3DShadingConfigurationInverterSystemModelData Data =
            new Visual3DShadingConfigurationInverterSystemModelData();

        #endregion
        /// <summary>
        /// Adds a fresh inverter with empty data; the caller fills it in and adds MPPs through
        /// NewMPP.
        /// </summary>
        public Visual3DShadingConfigurationInverterModel NewInverter()
        {
            var wr=new Visual3DShadingConfigurationInverterModel();
            Data.Inverters.Add(wr);
            return wr;
        }
    }

    [JsonObject(MemberSerialization.OptOut)]
    public class Visual3DShadingConfigurationMPPModel
    {
        #region Public Fields

        [JsonProperty]
        public Visual3DShadingConfigurationMPPData Data = new Visual3DShadingConfigurationMPPData();

        #endregion

        /// <summary>
        /// Adds a fresh string node to this MPP's Strings list and returns it for the caller to
        /// fill in.
        /// </summary>
        public Visual3DShadingConfigurationStringModel NewStr()
        {
            var str=new Visual3DShadingConfigurationStringModel();
            Data.Strings.Add(str);
            return str;
        }
    }
}
