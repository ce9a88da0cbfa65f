/*
 * Runs map providers built by ProviderFactory against an HttpListener on the loopback address. The
 * tests point the providers at it through the MapTileServerHost environment variable and restore
 * that variable in finally, since it is process-wide. A background thread answers a fixed number
 * of requests and records each request path, so the assertions check both the URLs the provider
 * built and the bytes it returns. The last test checks the WGS 84 to web mercator conversion on a
 * worked point; FreePort and Png supply an unbound port and a blank 256×256 PNG.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BravoMex.PV.Main.MVVM.Models.PVSolMap;
using BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider;
using BravoMex.PV.Models.Enums;
using BruTile;
using GeoAPI.Geometries;
using Xunit;

namespace BravoMex.PV.Tests.Map
{
    /// <summary>
    /// A map tile fetched through the tile source of the map provider the program builds (025
    /// ProviderFactory), from a tile server on this machine that the setting MapTileServerHost names.
    /// </summary>
    public class MapTileTests
    {
        [Fact]
        public void OsmProvider_FetchesTheTileOfItsIndex_FromTheConfiguredServer()
        {
            int port = FreePort();
            var paths = new List<string>();
            byte[] png = Png();
            // Kept so it can be restored in finally, because the variable stays set for the whole
            // process.
            string previous = Environment.GetEnvironmentVariable("MapTileServerHost");
            using (var server = new HttpListener())
            {
                server.Prefixes.Add("http://127.0.0.1:" + port + "/");
                server.Start();
                // Answers exactly one request and records its path before replying.
                var serving = new Thread(() =>
                {
                    HttpListenerContext context = server.GetContext();
                    paths.Add(context.Request.Url.AbsolutePath);
                    context.Response.ContentType = "image/png";
                    context.Response.OutputStream.Write(png, 0, png.Length);
                    context.Response.Close();
                }) { IsBackground = true };
                serving.Start();
                // Set after the server is listening and before the provider is built; the recorded
                // path below shows the tile request reached the local server.
                Environment.SetEnvironmentVariable("MapTileServerHost", "http://127.0.0.1:" + port);
                try
                {
                    using (MapProvider provider = new ProviderFactory().Build(MapProviderType.OSM))
                    {
                        // TileIndex takes column 34, row 21 and level 6; the expected path
                        // /6/34/21.png orders them as level/column/row.
                        byte[] tile = provider.TileSource.GetTile(new TileInfo { Index = new TileIndex(34, 21, 6) }, CancellationToken.None);

                        // Waits up to 5 s for the serving thread to finish before paths is read.
                        serving.Join(5000);
                        Assert.Equal(new[] { "/6/34/21.png" }, paths);
                        using (var image = Image.FromStream(new MemoryStream(tile)))
                        {
                            // The tile must decode as the 256×256 PNG the server sent.
                            Assert.Equal(new Size(256, 256), image.Size);
                        }
                    }
                }
                finally
                {
                    Environment.SetEnvironmentVariable("MapTileServerHost", previous);
                }
            }
        }

        /// <summary>
        /// A WMTS provider (NRW) reads its two layers from the capabilities documents of the server
        /// that MapTileServerHost names (025 CustomWmtsParser), and fetches a tile by the URL template
        /// of the layer it picked, with the style and tile matrix set filled in.
        /// </summary>
        [Fact]
        public void WmtsProvider_ReadsItsCapabilitiesAndTiles_FromTheConfiguredServer()
        {
            // The doubled braces survive string.Format as single ones, so the template keeps
            // {Style}, {TileMatrixSet}, {TileMatrix}, {TileRow} and {TileCol} for the provider to
            // fill, while {0} becomes the layer name.
            const string layer = "<Layer><ows:Identifier>{0}</ows:Identifier><TileMatrixSetLink><TileMatrixSet>m</TileMatrixSet></TileMatrixSetLink>"
                + "<ResourceURL format=\"image/png\" resourceType=\"tile\" template=\"http://tiles.example/wmts/{0}/{{Style}}/{{TileMatrixSet}}/{{TileMatrix}}/{{TileRow}}/{{TileCol}}.png\"/></Layer>";
            // One document answers both capabilities requests: two layers sharing tile matrix set
            // m, whose single 1×1 matrix z0 spans the whole web mercator extent with 256-pixel
            // tiles.
            string capabilities = "<Capabilities xmlns=\"http://www.opengis.net/wmts/1.0\" xmlns:ows=\"http://www.opengis.net/ows/1.1\"><Contents>"
                + string.Format(layer, "nw:D_NW_POP_CIR") + string.Format(layer, "nw:D_NW_TOP_FARBE")
                + "<TileMatrixSet><ows:Identifier>m</ows:Identifier><ows:SupportedCRS>urn:ogc:def:crs:EPSG::3857</ows:SupportedCRS>"
                + "<TileMatrix><ows:Identifier>z0</ows:Identifier><ScaleDenominator>559082264.0287178</ScaleDenominator>"
                + "<TopLeftCorner>-20037508.3428 20037508.3428</TopLeftCorner><TileWidth>256</TileWidth><TileHeight>256</TileHeight>"
                + "<MatrixWidth>1</MatrixWidth><MatrixHeight>1</MatrixHeight></TileMatrix></TileMatrixSet></Contents></Capabilities>";
            int port = FreePort();
            var paths = new List<string>();
            byte[] png = Png();
            string previous = Environment.GetEnvironmentVariable("MapTileServerHost");
            using (var server = new HttpListener())
            {
                server.Prefixes.Add("http://127.0.0.1:" + port + "/");
                server.Start();
                new Thread(() =>
                {
                    // Three requests are expected: the two capabilities documents, then one tile.
                    for (int i = 0; i < 3; i++)
                    {
                        HttpListenerContext context = server.GetContext();
                        // The lock is needed because this thread adds paths while the test thread
                        // may read them, with no join in between.
                        lock (paths) paths.Add(context.Request.Url.AbsolutePath);
                        // Requests ending in .png get the image; all others get the capabilities
                        // XML.
                        byte[] body = context.Request.Url.AbsolutePath.EndsWith(".png") ? png : System.Text.Encoding.UTF8.GetBytes(capabilities);
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }) { IsBackground = true }.Start();
                Environment.SetEnvironmentVariable("MapTileServerHost", "http://127.0.0.1:" + port);
                try
                {
                    using (MapProvider provider = new ProviderFactory().Build(MapProviderType.NRW))
                    {
                        // Tile (0,0) at level 0 is the only tile of matrix z0.
                        byte[] tile = provider.TileSource.GetTile(new TileInfo { Index = new TileIndex(0, 0, 0) }, CancellationToken.None);

                        // The tile URL used the first layer's template with style default, matrix
                        // set m, matrix z0, row 0 and column 0, and it was requested from the
                        // local server.
                        lock (paths) Assert.Equal(new[] { "/geobasis/wmts_nw_dop_cir/", "/geobasis/wmts_nw_dop/", "/wmts/nw:D_NW_POP_CIR/default/m/z0/0/0.png" }, paths);
                        Assert.Equal(png, tile);
                    }
                }
                finally
                {
                    Environment.SetEnvironmentVariable("MapTileServerHost", previous);
                }
            }
        }

        /// <summary>
        /// The map's coordinate conversion (025 Transformation) turns a WGS 84 position into the web
        /// mercator metres its tile providers are drawn in.
        /// </summary>
        [Fact]
        public void Transformation_ConvertsWgs84ToWebMercator()
        {
            // Input is longitude then latitude in degrees: 8.6 east, 49.3 north.
            Coordinate mercator = new Transformation().ConvertCoordinate(EpsgCode.EPSG_4326, EpsgCode.EPSG_3857, new Coordinate(8.6, 49.3));

            // x = 6378137 m × 8.6° in radians (about 0.1501) ≈ 957347.6 and y = 6378137 m ×
            // ln(tan(45° + 49.3°/2)) ≈ 6325919.3; both are compared to 0 decimal places.
            Assert.Equal(957347.6, mercator.X, 0);
            Assert.Equal(6325919.3, mercator.Y, 0);
        }

        /// <summary>
        /// Same pick-and-release as in the other tests: the port is unused when returned, and the
        /// test's listener binds it next.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static byte[] Png()
        {
            // A blank bitmap of the tile size, encoded as PNG so the provider receives valid image
            // bytes.
            using (var bitmap = new Bitmap(256, 256))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }
}
