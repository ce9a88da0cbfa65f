#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Documents;
using GeoAPI.Geometries;
using SharpMap.Forms;
using SharpMap.UI;
using BravoMex.Infrastructure.Resources;
using BravoMex.Infrastructure.Resources.CountryNames;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models.Enums;

#endregion

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap
{
    public class HorizonMapModel
    {
        /// <summary>
        /// Display name per provider, built once in the constructor; its keys decide which
        /// providers this model offers.
        /// </summary>
        private readonly Dictionary<MapProviderType, string> _mapProviders;
        /// <summary>
        /// Coordinate reference system per provider; it has the same keys as _mapProviders, so a
        /// key found in one table is also found in the other.
        /// </summary>
        private readonly Dictionary<MapProviderType, EpsgCode> _mapProviderEpsgCode;

        public HorizonMapModel(MapProviderType provider, double latitudeOfClimateLocation, double longitudeOfClimateLocation, double latitudeOfHorizonLocation, double longitudeOfHorizonLocation)
        {
            // Assigned through the type, so this image generator setting is shared by every
            // MapBox, not only the one this model feeds; PVSolMapModel assigns the same value.
            MapBox.MapImageGeneratorFunction = MapBox.LayerListImageGenerator;
            // Starts at zero until a caller sets a scale.
            InitScale = 0;
            InitialMapProvider = provider;
            LatitudeOfClimateLocation = latitudeOfClimateLocation;
            LongitudeOfClimateLocation = longitudeOfClimateLocation;
            LatitudeOfHorizonLocation = latitudeOfHorizonLocation;
            LongitudeOfHorizonLocation = longitudeOfHorizonLocation;
            // Only these seven providers get a display name. GetProviderString knows three more,
            // but they are not requested here, so its throwing default branch is never reached
            // from this constructor.
            _mapProviders = new Dictionary<MapProviderType, string>
                            {
                                {MapProviderType.Http_Topplus_Web_1_0_0, GetProviderString(MapProviderType.Http_Topplus_Web_1_0_0)},
                                {MapProviderType.Http_DOP20, GetProviderString(MapProviderType.Http_DOP20)},
                                {MapProviderType.Http_Nrw, GetProviderString(MapProviderType.Http_Nrw)},
                                {MapProviderType.Http_BW_DOP20_1_Belta, GetProviderString(MapProviderType.Http_BW_DOP20_1_Belta)},
                                {MapProviderType.Http_MTB_DOP20_1_Belta, GetProviderString(MapProviderType.Http_MTB_DOP20_1_Belta)},
                                {MapProviderType.Http_BW_DOP20_2_Belta, GetProviderString(MapProviderType.Http_BW_DOP20_2_Belta)},
                                {MapProviderType.Http_OpenTopoMap_org_a_c, GetProviderString(MapProviderType.Http_OpenTopoMap_org_a_c)}
                            };
            // Every listed provider uses EPSG:3857, the spherical Web Mercator projection, so
            // tiles from any of them share one coordinate system.
            _mapProviderEpsgCode = new Dictionary<MapProviderType, EpsgCode>
                                   {
                                        {MapProviderType.Http_Topplus_Web_1_0_0, EpsgCode.EPSG_3857},
                                        {MapProviderType.Http_DOP20, EpsgCode.EPSG_3857},
                                        {MapProviderType.Http_Nrw, EpsgCode.EPSG_3857},
                                        {MapProviderType.Http_BW_DOP20_1_Belta, EpsgCode.EPSG_3857},
                                        {MapProviderType.Http_MTB_DOP20_1_Belta, EpsgCode.EPSG_3857},
                                        {MapProviderType.Http_BW_DOP20_2_Belta, EpsgCode.EPSG_3857},
                                        {MapProviderType.Http_OpenTopoMap_org_a_c, EpsgCode.EPSG_3857}
                                    };
        }

        /// <summary>Breitengrad</summary>
        public double LatitudeOfClimateLocation { get; }

        /// <summary>Längengrad</summary>
        public double LongitudeOfClimateLocation { get; }

        /// <summary>Breitengrad</summary>
        public double LatitudeOfHorizonLocation { get; set; }

        /// <summary>Längengrad</summary>
        public double LongitudeOfHorizonLocation { get; set; }

        /// <summary>Der Provider der schon im Dropdown angezeigt werden soll.</summary>
        public MapProviderType InitialMapProvider { get; set; }

        /// <summary>Die Skala in der die Karte angezeigt wird. Für einen Speziellen Provieder.</summary>
        public double InitScale { get; set; }

        /// <summary>
        /// {MapProviderType, Providername} .
        /// Providername zum Anzeigen in der Auswahlliste.
        /// </summary>
        public Dictionary<MapProviderType, string> MapProviders => _mapProviders;

        /// <summary>
        /// Exposes the table itself rather than a copy of its contents, so a caller that edits it
        /// changes what this model reports.
        /// </summary>
        public Dictionary<MapProviderType, EpsgCode> MapProviderEpsgCode => _mapProviderEpsgCode;

        /// <summary>
        /// Maps a provider to its display name. Ten provider types have a case and any other throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static string GetProviderString(MapProviderType provider)
        {
            switch (provider)
            {
                case MapProviderType.Http_Nrw: return Localization.MapProvider.Nrw;
                case MapProviderType.Http_OpenTopoMap_org_a_c: return Localization.MapProvider.OpenTopoMap;
                case MapProviderType.Http_DOP20: return Localization.MapProvider.NrwDop20;
                case MapProviderType.Http_Topplus_Web_1_0_0: return Localization.MapProvider.ToppplusWeb;
                // These three resource lookups fall back to an empty string when the resource is
                // null, unlike the Localization entries around them.
                case MapProviderType.Http_5_Daenemark_geodatastyrelsen_dk_Topo: return CountryNames.RS_Daenemark ?? "";
                case MapProviderType.Http_6_De_Brandenburg_Brandenburg_ALK_DE_BB: return Resources.RS_De_Brandenburg ?? "";
                case MapProviderType.Http_BW_DOP20_1_Belta: return Localization.MapProvider.DopBawuStuttgart;
                case MapProviderType.Http_BW_DOP20_2_Belta: return Localization.MapProvider.DopBawuBelta2;
                case MapProviderType.Http_MTB_DOP20_1_Belta: return Localization.MapProvider.DopBawuMannheim;
                case MapProviderType.Http_9_Germany_Nrw_Informationsportal: return Resources.RS_GermanyNrw ?? "";
                default: throw new ArgumentOutOfRangeException(nameof(provider), provider, null);
            }
        }

        /// <summary>
        /// Builds the attribution as WPF inline elements ready to add to a text block. New elements
        /// are created on every call, so each result can be placed in a fresh container.
        /// </summary>
        public IEnumerable<Inline> LicenceText(MapProviderType provider)
        {
            switch (provider)
            {
                // The attribution is assembled in display order t1, t3, t2: the "Map: " prefix,
                // then a clickable contributors link, then ". Data © ".
                case MapProviderType.Http_OpenTopoMap_org_a_c:
                    var t1 = new Run("Map: ");
                    var t2 = new Run(". Data © ");
                    var t3 = new Hyperlink(new Run("OpenStreetMap contributors "));
                    // The handler opens the link target through Process.Start, which passes the
                    // address to the shell's default program. A Hyperlink outside a navigation
                    // host does not navigate by itself.
                    t3.RequestNavigate += (s, e) => { Process.Start(e.Uri.ToString()); };
                    t3.NavigateUri = new Uri("https://www.openstreetmap.org/copyright");
                    return new List<Inline> { t1, t3, t2 };
                case MapProviderType.Http_DOP20:
                case MapProviderType.Http_Nrw:
                case MapProviderType.Http_Topplus_Web_1_0_0:
                case MapProviderType.Http_BW_DOP20_1_Belta:
                case MapProviderType.Http_BW_DOP20_2_Belta:
                case MapProviderType.Http_MTB_DOP20_1_Belta:
                    return new List<Inline> { new Run(CopyRightString(provider)) };
                default:
                    throw new ArgumentOutOfRangeException(nameof(provider), provider, null);
            }
        }

        /// <summary>
        /// Returns the attribution line with a "Map: " prefix. The year is read from today's date
        /// at call time, so the text follows the system clock.
        /// </summary>
        public static string CopyRightString(MapProviderType provider)
        {
            var y = DateTime.Today.Year;
            string copyright;
            switch (provider)
            {
                case MapProviderType.Http_OpenTopoMap_org_a_c:
                    copyright = Resources.RS_Licence_OSM;
                    break;
                case MapProviderType.Http_DOP20:
                case MapProviderType.Http_Nrw:
                case MapProviderType.Http_Topplus_Web_1_0_0:
                    // The current year appears three times. For a year Y the final string is "Map:
                    // Y © …  Y, data © dl-de/by-2-0 - Y, dl-de/by-2-0" once the prefix is added.
                    copyright = y + " © GeoBasis-DE/BKG " + y + ", data © dl-de/by-2-0 - " + y + ", dl-de/by-2-0";
                    break;
                case MapProviderType.Http_BW_DOP20_1_Belta:
                case MapProviderType.Http_BW_DOP20_2_Belta:
                case MapProviderType.Http_MTB_DOP20_1_Belta:
                    copyright = y + " © LGB / BGL " + y + ", data © dl-de/by-2-0 - " + y + ", dl-de/by-2-0";
                    break;
                default:
                    throw new Exception("Diese Map kann keine Copyright Daten anzeigen");
            }
            return "Map: " + copyright;
        }

        /// <summary> MapProvider.Data.MaxVisibleResolution </summary>
        public double MaxProviderZoom(MapProviderType provider) => 62617213;

        /// <summary> MapProvider.Data.MinVisibleResolution </summary>
        public double MinProviderZoom(MapProviderType provider) => 35;
    }
}
