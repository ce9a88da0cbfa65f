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
            string previous = Environment.GetEnvironmentVariable("MapTileServerHost");
            using (var server = new HttpListener())
            {
                server.Prefixes.Add("http://127.0.0.1:" + port + "/");
                server.Start();
                var serving = new Thread(() =>
                {
                    HttpListenerContext context = server.GetContext();
                    paths.Add(context.Request.Url.AbsolutePath);
                    context.Response.ContentType = "image/png";
                    context.Response.OutputStream.Write(png, 0, png.Length);
                    context.Response.Close();
                }) { IsBackground = true };
                serving.Start();
                Environment.SetEnvironmentVariable("MapTileServerHost", "http://127.0.0.1:" + port);
                try
                {
                    using (MapProvider provider = new ProviderFactory().Build(MapProviderType.OSM))
                    {
                        byte[] tile = provider.TileSource.GetTile(new TileInfo { Index = new TileIndex(34, 21, 6) }, CancellationToken.None);

                        serving.Join(5000);
                        Assert.Equal(new[] { "/6/34/21.png" }, paths);
                        using (var image = Image.FromStream(new MemoryStream(tile)))
                        {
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
        /// The map's coordinate conversion (025 Transformation) turns a WGS 84 position into the web
        /// mercator metres its tile providers are drawn in.
        /// </summary>
        [Fact]
        public void Transformation_ConvertsWgs84ToWebMercator()
        {
            Coordinate mercator = new Transformation().ConvertCoordinate(EpsgCode.EPSG_4326, EpsgCode.EPSG_3857, new Coordinate(8.6, 49.3));

            Assert.Equal(957347.6, mercator.X, 0);
            Assert.Equal(6325919.3, mercator.Y, 0);
        }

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
            using (var bitmap = new Bitmap(256, 256))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }
}
