using AutoMapper;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.Mapping
{
    /// <summary>
    /// The AutoMapper maps of the project model: copies of the products a project holds.
    /// </summary>
    public static class PVSOLprojektMapping
    {
        /// <summary>
        /// Sets up the static Mapper with the project's maps; call Mapper.Reset() first if it was set up before.
        /// </summary>
        public static void Configure()
        {
            Mapper.Initialize(AddProjectMaps);
        }

        /// <summary>
        /// Adds the project's maps to a Mapper configuration.
        /// </summary>
        public static void AddProjectMaps(IMapperConfigurationExpression cfg)
        {
            cfg.CreateMap<ProductsBattery, ProductsBattery>();
            cfg.CreateMap<ProductsBatteryInverterOffgrid, ProductsBatteryInverterOffgrid>();
        }
    }
}
