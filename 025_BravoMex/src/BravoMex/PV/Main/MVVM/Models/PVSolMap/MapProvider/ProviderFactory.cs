/*
 * Maps each map provider type to a newly constructed provider. Nothing is cached, so every call
 * runs the chosen provider's constructor again.
 */
using System;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider
{
    /// <summary>
    /// Builds the tile map provider of a map provider type. A provider that cannot reach its server
    /// throws from its constructor; the callers then show a message and fall back to the previous type.
    /// </summary>
    public class ProviderFactory
    {
        /// <summary>
        /// A type without a case here, including any value added to the enum later, ends in
        /// ArgumentOutOfRangeException. Adding a provider type therefore needs a case here as well.
        /// </summary>
        public MapProvider Build(MapProviderType type)
        {
            switch (type)
            {
                case MapProviderType.OSM:
                    return new OpenStreetMapMapProvider();
                case MapProviderType.BingSatellite:
                    return new BingSatelliteMapProvider();
                case MapProviderType.BingHybrid:
                    return new BingHybridMapProvider();
                // BingRoads builds BingMapProvider; the type and class names differ here, as they
                // do for OSM and NRW.
                case MapProviderType.BingRoads:
                    return new BingMapProvider();
                case MapProviderType.Denmark:
                    return new DenmarkMapProvider();
                case MapProviderType.BerlinBrandenburg:
                    return new BerlinBrandenburgMapProvider();
                case MapProviderType.Google:
                    return new GoogleMapProvider();
                case MapProviderType.GoogleHybrid:
                    return new GoogleHybridMapProvider();
                case MapProviderType.GoogleSatellite:
                    return new GoogleSatelliteMapProvider();
                case MapProviderType.NRW:
                    return new NorthRhineWestfaliaMapProvider();
                case MapProviderType.NorthTyrol:
                    return new NorthTyrolMapProvider();
                case MapProviderType.WebAtlasGermany:
                    return new WebAtlasGermanyMapProvider();
                case MapProviderType.Vienna:
                    return new ViennaMapProvider();
                case MapProviderType.Switzerland:
                    return new SwitzerlandMapProvider();
                case MapProviderType.SouthTyrol:
                    return new SouthTyrolMapProvider();
                default:
                    // The exception carries the parameter name and the offending value, with no
                    // message text.
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }
    }
}
