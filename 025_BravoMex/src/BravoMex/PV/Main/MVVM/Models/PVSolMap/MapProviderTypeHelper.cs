using System.Collections.Generic;
using System.Reflection;
using System.Windows.Documents;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap
{
    /// <summary>
    /// What the map needs to know of a map provider type: its coordinate system (the EpsgCodeSettings
    /// attribute of the enum member), its name in the selection list, its copyright line and the
    /// zoom range, given as the map width in metres that the view may show.
    /// </summary>
    public static class MapProviderTypeHelper
    {
        /// <summary>Largest map width of a Web Mercator provider: the whole world.</summary>
        private const double WorldWidth = 32060013;

        /// <summary>Largest map width of a provider that covers one country or region.</summary>
        private const double RegionWidth = 1000000;

        /// <summary>Smallest map width: a few houses.</summary>
        private const double SmallestWidth = 50;

        public static EpsgCode EpsgCodeType(this MapProviderType type)
        {
            var attribute = typeof(MapProviderType).GetField(type.ToString())?.GetCustomAttribute<EpsgCodeSettingsAttribute>();
            return attribute?.EpsgCode ?? EpsgCode.EPSG_3857;
        }

        public static bool IsMapProviderCrsWebMercator(MapProviderType type)
        {
            return type.EpsgCodeType() == EpsgCode.EPSG_3857;
        }

        public static string ResourceStringRepresenter(MapProviderType type)
        {
            return type.GetDisplayName();
        }

        public static double MinProviderZoom(MapProviderType type)
        {
            return SmallestWidth;
        }

        public static double MaxProviderZoom(MapProviderType type)
        {
            return IsMapProviderCrsWebMercator(type) ? WorldWidth : RegionWidth;
        }

        public static string CopyRightString(this MapProviderType type)
        {
            switch (type)
            {
                case MapProviderType.OSM:
                    return "© OpenStreetMap contributors";
                case MapProviderType.BingSatellite:
                case MapProviderType.BingHybrid:
                case MapProviderType.BingRoads:
                    return "© Microsoft Bing";
                case MapProviderType.Google:
                case MapProviderType.GoogleHybrid:
                case MapProviderType.GoogleSatellite:
                    return "© Google";
                case MapProviderType.Denmark:
                    return "© Geodatastyrelsen";
                case MapProviderType.BerlinBrandenburg:
                    return "© GeoBasis-DE/LGB";
                case MapProviderType.NRW:
                    return "© Geobasis NRW";
                case MapProviderType.NorthTyrol:
                    return "© Land Tirol";
                case MapProviderType.WebAtlasGermany:
                    return "© GeoBasis-DE/BKG";
                case MapProviderType.Vienna:
                    return "© Stadt Wien";
                case MapProviderType.Switzerland:
                    return "© swisstopo";
                case MapProviderType.SouthTyrol:
                    return "© Autonome Provinz Bozen";
                default:
                    return string.Empty;
            }
        }

        public static IEnumerable<Inline> LicenceText(MapProviderType type)
        {
            return new Inline[] { new Run(type.CopyRightString()) };
        }
    }
}
