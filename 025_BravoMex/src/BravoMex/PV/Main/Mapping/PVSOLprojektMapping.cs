using System;
using System.Collections.Generic;
using AutoMapper;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.Mapping
{
    /// <summary>
    /// The AutoMapper maps of the project model: copies of the products a project holds.
    /// </summary>
    public static class PVSOLprojektMapping
    {
        private static Action<IMapperConfigurationExpression> maps = AddProjectMaps;
        private static readonly HashSet<Tuple<Type, Type>> addedMaps = new HashSet<Tuple<Type, Type>>();

        /// <summary>
        /// Sets up the static Mapper with the project's maps; call Mapper.Reset() first if it was set up before.
        /// </summary>
        public static void Configure()
        {
            maps = AddProjectMaps;
            addedMaps.Clear();
            Mapper.Initialize(maps);
        }

        /// <summary>
        /// Adds a map to the static Mapper and keeps the maps it holds, as the static Mapper.CreateMap
        /// of the AutoMapper versions before 5 did; a map it already holds is kept as it is.
        /// </summary>
        public static void CreateMap<TSource, TDestination>()
        {
            if (addedMaps.Add(Tuple.Create(typeof(TSource), typeof(TDestination))))
            {
                maps += cfg => cfg.CreateMap<TSource, TDestination>();
                Mapper.Reset();
                Mapper.Initialize(maps);
            }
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
