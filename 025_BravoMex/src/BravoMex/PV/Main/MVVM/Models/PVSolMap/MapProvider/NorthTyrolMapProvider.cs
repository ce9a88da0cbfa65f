/*
 * Builds a map provider whose two tile layers come from WMTS capabilities documents fetched over
 * HTTP: the main tile source and a second comparison source, both filtered to the 3857 coordinate
 * system. The constructor sets the bounding box and SRS id, builds each tile source through
 * CreateTileSource, wraps both in asynchronous tile layers and only then calls Init.
 */
using BruTile;
using BruTile.Wmts;
using GeoAPI.Geometries;
using SharpMap.Layers;
using SharpMap.Utilities;
using System;
using System.IO;
using System.Linq;
using System.Net;
using BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider.CustomBrutilesClasses;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider;

internal class NorthTyrolMapProvider : MapProvider
{
    private readonly Coordinate _coordMax;
    private readonly Coordinate _coordMin;
    private readonly string _urlYearOverview;
    private readonly string _compare2012;
    private readonly int _coordSystemId;
    private readonly string _httpServer;
    private ICanceableTileSource _tileSourceTwoYear;
    private bool _singleYear;

    public NorthTyrolMapProvider() : base(MapProviderType.NorthTyrol)
    {
        _coordMax = new Coordinate(1172465.6298330384, 6044068.764934631);
        _coordMin = new Coordinate(1430012.065759688, 5840208.746677196);
        _urlYearOverview = "https://nocache.atlas.tirol.gv.at/ArcGIS/rest/directories/arcgisoutput/Viewerservice/GPServer/WMTS_Png_MAPROT.wmts/WMTS";
        _compare2012 = "http://nocache.atlas.tirol.gv.at/ArcGIS/rest/directories/arcgisoutput/Viewerservice/GPServer/WMTS_Png_MAPROT2012.wmts/WMTS";
        // Must be set before CreateTileSource runs, because that method selects layers by this
        // id's text.
        _coordSystemId = 3857;
        _httpServer = "http://nocache.atlas.tirol.gv.at/ArcGIS/rest/directories/arcgisoutput/Viewerservice/GPServer/WMTS_Png_MAPROT.wmts/";
        _singleYear = true;

        BoundingBox = new Envelope(_coordMin, _coordMax);
        TileSource = CreateTileSource(_httpServer, _urlYearOverview);
        // The server address is the comparison URL cut just after its last '/', e.g.
        // "a/b.wmts/WMTS" becomes "a/b.wmts/"; the full URL is then the layer name to match.
        _tileSourceTwoYear = CreateTileSource(_compare2012.Substring(0, _compare2012.LastIndexOf('/') + 1), _compare2012);
        Layers = new ILayer[]
        {
            new TileAsyncLayer(TileSource, "Bayern")
            {
                SRID = _coordSystemId
            },
            new TileAsyncLayer(_tileSourceTwoYear, "Bayern")
            {
                SRID = _coordSystemId
            }
        };

        Init();
    }

    /// <summary>
    /// Fetches the capabilities document synchronously by blocking on Result, so network failures
    /// surface here wrapped in an AggregateException. The request goes through the system proxy
    /// with the inherited credentials. The method returns the first parsed source named exactly
    /// urlYearOverview whose SRS text contains "3857"; First throws InvalidOperationException when
    /// none matches.
    /// </summary>
    private ICanceableTileSource CreateTileSource(string httpServer, string urlYearOverview)
    {
        WebRequest request = WebRequest.Create(new Uri(ServerHost.RedirectMap(httpServer)));  // Initializing Instance of Webrequest
        request.UseDefaultCredentials = false;
        var proxy1 = WebRequest.GetSystemWebProxy();
        proxy1.Credentials = Networkcredentails;
        request.Proxy = proxy1;

        var streWmtsYear = request.GetResponseAsync().Result;
        using (var stre = streWmtsYear.GetResponseStream())
        {
            var srsList = CustomWmtsParser.Parse(stre, TileFetcherSmall, BoundingBoxAxisOrderInterpretation.Natural);
            return srsList.First(s => s.Name == urlYearOverview && s.Schema.Srs.Contains(_coordSystemId.ToString()));
        }
    }
}
