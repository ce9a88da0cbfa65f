/*
 * Supplies a WMTS background map for the MapProvider base. The constructor sets the bounding box
 * from two corner coordinates and fetches the capabilities document through the system proxy. It
 * selects the matching tile source and wraps it in a single asynchronous tile layer that uses the
 * base class's SridCode.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using BruTile.Wmts;
using GeoAPI.Geometries;
using SharpMap.Layers;
using BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider.CustomBrutilesClasses;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider;

public class StuttgartMapProvider : MapProvider
{
		private readonly Coordinate _mapCenterPoint = new Coordinate(986674.020435, 6206203.670681);
		private readonly Coordinate _zoomCenterPoint = new Coordinate(1053559.350187, 6267124.269808);
		private readonly string _mapTag = "BW_STD_WMTS_3-0";
		private readonly string _mapProvider = "http://owsproxy.lgl-bw.de/owsproxy/wmts/WMTS_BW_STD";

		public StuttgartMapProvider()
			: base(MapProviderType.StuttgartMapProvider)
		{
			// The two coordinates are used as opposite corners of the envelope.
			BoundingBox = new Envelope(_mapCenterPoint, _zoomCenterPoint);
			TileSource = GetTileSource(_mapProvider, _mapTag);
			ILayer[] layers = new ILayer[1] { new TileAsyncLayer(TileSource, "Background WMTS")
			{
				SRID = SridCode
			} };
			Layers = layers;
		}

		private ICanceableTileSource GetTileSource(string url, string tag)
		{
			WebRequest webRequest = WebRequest.Create(new Uri(ServerHost.RedirectMap(url)));
			IWebProxy systemWebProxy = WebRequest.GetSystemWebProxy();
			systemWebProxy.Credentials = Networkcredentails;
			webRequest.Proxy = systemWebProxy;
			// Reading Result blocks until the response arrives, and a failure surfaces as an
			// AggregateException.
			Task<WebResponse> responseAsync = webRequest.GetResponseAsync();
			using (Stream responseStream = responseAsync.Result.GetResponseStream())
			{
				// First throws InvalidOperationException unless some parsed source has this exact
				// name and an SRS string containing "31467".
				return CustomWmtsParser.Parse(responseStream, TileFetcher, BoundingBoxAxisOrderInterpretation.Natural).First((SharpMap.Utilities.CustomHttpTileSource s) => s.Name == tag && s.Schema.Srs.Contains(31467.ToString()));
			}
		}
	}
