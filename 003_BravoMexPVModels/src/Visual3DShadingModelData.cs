namespace BravoMex.PV.Models
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// The shading configuration taken over from the 3D planning: per inverter system, inverter,
    /// MPP tracker, string and substring the indices of the shaded modules, with the direct and
    /// diffuse shading rates and the inverter layouts built from them.
    /// </summary>
    public class Visual3DShadingModelData
    {
        public List<Visual3DShadingConfigurationInverterSystemModel> InverterSystems { get; set; } = new List<Visual3DShadingConfigurationInverterSystemModel>();

        /// <summary>
        /// Maps the index of each shading stack to the index of its inverter model.
        /// </summary>
        public List<KeyValuePair<int, int>> WmIndexMapper { get; set; } = new List<KeyValuePair<int, int>>();

        /// <summary>
        /// Direct shading rates per module.
        /// </summary>
        public List<List<ShadingRate>> Shadows { get; set; }

        /// <summary>
        /// Diffuse shading per module.
        /// </summary>
        public List<double> DifShadow { get; set; }

        /// <summary>
        /// The substrings of the merged inverters, by their identification string.
        /// </summary>
        public Dictionary<string, Visual3DShadingConfigurationSubstringModel> ShadowConfigurations { get; set; }

        /// <summary>
        /// True when shadows were set after the cached layout was built, so it must be built anew.
        /// </summary>
        [JsonIgnore]
        public bool WrVerschaltungenFromCacheIsValid { get; set; }

        [JsonIgnore]
        public WRVerschaltungen WrVerschaltungenFromCache { get; set; }
    }

    public class Visual3DShadingConfigurationInverterSystemModelData
    {
        /// <summary>
        /// The inverter system (WRVerschaltung) of the project that this shading system belongs to.
        /// </summary>
        [JsonIgnore]
        public object ConnectedModelInvSys { get; set; }

        public List<Visual3DShadingConfigurationInverterModel> Inverters { get; set; } = new List<Visual3DShadingConfigurationInverterModel>();
    }

    public class Visual3DShadingConfigurationInverterModelData
    {
        /// <summary>
        /// The inverter (WrModel) of the project that this shading inverter belongs to.
        /// </summary>
        [JsonIgnore]
        public object ConnectedModelInv { get; set; }

        public List<Visual3DShadingConfigurationMPPModel> MPPs { get; set; } = new List<Visual3DShadingConfigurationMPPModel>();
    }

    public class Visual3DShadingConfigurationMPPData
    {
        public List<Visual3DShadingConfigurationStringModel> Strings { get; set; } = new List<Visual3DShadingConfigurationStringModel>();
    }

    public class Visual3DShadingConfigurationStringModelData
    {
        public List<Visual3DShadingConfigurationSubstringModel> Substrings { get; set; } = new List<Visual3DShadingConfigurationSubstringModel>();
    }

    [JsonObject(MemberSerialization.OptOut)]
    public class Visual3DShadingConfigurationSubstringModel
    {
        [JsonProperty]
        public Visual3DShadingConfigurationSubstringModelData Data = new Visual3DShadingConfigurationSubstringModelData();
    }

    public class Visual3DShadingConfigurationSubstringModelData
    {
        /// <summary>
        /// Indices of the substring's modules in the shading arrays.
        /// </summary>
        public List<int> PVModuleIndices { get; set; } = new List<int>();

        public Guid ModuleAreaId { get; set; }
    }
}
