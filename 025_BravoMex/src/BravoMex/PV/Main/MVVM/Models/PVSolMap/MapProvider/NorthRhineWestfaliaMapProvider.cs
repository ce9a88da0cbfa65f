/*
 * Builds a map provider for a fixed region from two WMTS services, an orthophoto layer and a
 * topography layer. The constructor sets the bounding box and loads each service's capabilities
 * through GetSource. It then wraps both tile sources in TileAsyncLayers with the provider's SRID
 * and calls Init. GetSource blocks on the HTTP response, so constructing the provider waits for
 * both downloads.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using GeoAPI.Geometries;
using BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider.CustomBrutilesClasses;
using BravoMex.PV.Models.Enums;
using SharpMap.Layers;
using SharpMap.Utilities;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider
{
    public class NorthRhineWestfaliaMapProvider : MapProvider
    {
        private readonly Coordinate ORIGIN = new Coordinate(1077967.95, 6904205.41);
        private readonly Coordinate UPPER_EDGE = new Coordinate(615841.8, 6492318.98);

        private readonly string OrthophotosLayer = "nw:D_NW_POP_CIR";
        private readonly string TopographyLayer = "nw:D_NW_TOP_FARBE";
        private readonly string NWWmtsCapabilities = "http://www.wms.nrw.de/geobasis/wmts_nw_dop_cir/?request=GetCapabilities&service=WMTS";
        private readonly string NWWmtsCapabilitiesRGB = "http://www.wms.nrw.de/geobasis/wmts_nw_dop/?request=GetCapabilities&service=WMTS";

        public NorthRhineWestfaliaMapProvider() : base(MapProviderType.NRW)
        {
        
            // The envelope spans the two corner coordinates and takes their minimum and maximum,
            // so the argument order does not matter.
            BoundingBox = new Envelope(UPPER_EDGE, ORIGIN);

            
            // TileSource holds only the orthophoto source, and the topography source exists only
            // inside the layer list.
            TileSource = GetSource(NWWmtsCapabilities, OrthophotosLayer);
            var tileSource2 = GetSource(NWWmtsCapabilitiesRGB, TopographyLayer);

            Layers = new ILayer[]
            {
              
                new TileAsyncLayer(TileSource, name: "nw_wmts_geobasis")
                {
                    SRID = SridCode,
                },
                new TileAsyncLayer(tileSource2, name: "nw_wmts_geobasis")
                {
                    SRID = SridCode,
                }
            };
           
         
            Init();
        }

        private SharpMap.Layers.ICanceableTileSource GetSource(string caps, string layer)
        {

            var req = WebRequest.Create(new Uri(ServerHost.RedirectMap(caps)));
            var proxy1 = WebRequest.GetSystemWebProxy();
            proxy1.Credentials = Networkcredentails;
            req.Proxy = proxy1;

            // Result blocks the constructor, and a network failure propagates out of it as an
            // exception.
            var sw = req.GetResponseAsync();
            using (var stream = sw.Result.GetResponseStream())
            {
                var sources = CustomWmtsParser.Parse(stream, TileFetcherSmall);

                // First throws if nothing matches. The SRS test is a substring match, so SRID
                // 25832 accepts an Srs such as "EPSG:25832".
                return sources.First(s => s.Name == layer && s.Schema.Srs.Contains(SridCode.ToString()));
            }

           
        }
    }
}
