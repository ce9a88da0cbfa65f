// Stand-in for SharpMap's WmsLayer and its capabilities client: reads the server's WMS
// capabilities (image formats, the root layer's bounding boxes) and draws the GetMap image of the
// map's view. The server's host comes from the setting MapTileServerHost (see BruTile's ServerHost).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using BruTile.Web;
using GeoAPI.Geometries;
using SharpMap.Layers.Client;

namespace SharpMap.Layers.Client
{
    public class SpatialReferencedBoundingBox : Envelope
    {
        public SpatialReferencedBoundingBox(double minX, double minY, double maxX, double maxY, int srid)
            : base(minX, maxX, minY, maxY)
        {
            SRID = srid;
        }

        public int SRID { get; }
    }

    public class WmsServerLayer
    {
        public string Name { get; set; }

        public SpatialReferencedBoundingBox[] SRIDBoundingBoxes { get; set; } = new SpatialReferencedBoundingBox[0];
    }
}

namespace SharpMap.Layers
{
    public class WmsLayer : Layer
    {
        readonly string _url;
        readonly string _version;
        readonly List<string> _layers = new List<string>();
        string _format;

        /// <summary>Reads the server's capabilities; ApplicationException when they cannot be had.</summary>
        public WmsLayer(string layername, string url)
            : base(layername)
        {
            _url = url;
            try
            {
                XDocument capabilities = XDocument.Parse(Download(Append(url, "SERVICE=WMS&REQUEST=GetCapabilities"), TimeOut));
                XElement root = capabilities.Root;
                XNamespace ns = root.Name.Namespace;
                _version = (string)root.Attribute("version") ?? "1.3.0";
                XElement capability = root.Element(ns + "Capability");
                foreach (XElement format in capability.Element(ns + "Request").Element(ns + "GetMap").Elements(ns + "Format"))
                {
                    OutputFormats.Add(format.Value.Trim());
                }

                XElement layer = capability.Element(ns + "Layer");
                RootLayer = new WmsServerLayer
                {
                    Name = (string)layer?.Element(ns + "Name"),
                    SRIDBoundingBoxes = layer?.Elements(ns + "BoundingBox").Select(b => BoundingBox(b)).Where(b => b != null).ToArray()
                                        ?? new SpatialReferencedBoundingBox[0]
                };
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Could not read the WMS capabilities of " + url + ": " + ex.Message, ex);
            }
        }

        public WmsServerLayer RootLayer { get; }

        public Collection<string> OutputFormats { get; } = new Collection<string>();

        public bool ContinueOnError { get; set; }

        /// <summary>Timeout of a request in milliseconds.</summary>
        public int TimeOut { get; set; } = 10000;

        /// <summary>The root layer's bounding box in the layer's SRID (the first one without it).</summary>
        public override Envelope Envelope =>
            RootLayer.SRIDBoundingBoxes.FirstOrDefault(b => b.SRID == SRID) ?? RootLayer.SRIDBoundingBoxes.FirstOrDefault() ?? new Envelope();

        /// <summary>
        /// The name is added without a check against the capabilities, whereas SharpMap's AddLayer
        /// throws an ArgumentException for a layer the server does not list.
        /// </summary>
        public void AddLayer(string name)
        {
            _layers.Add(name);
        }

        /// <summary>
        /// Any MIME type is accepted here, whereas SharpMap's SetImageFormat throws an
        /// ArgumentException for a type that is not among OutputFormats.
        /// </summary>
        public void SetImageFormat(string mimeType)
        {
            _format = mimeType;
        }

        public override void Render(Graphics g, Map map)
        {
            try
            {
                Envelope view = map.Envelope;
                string crs = (_version == "1.3.0" ? "CRS" : "SRS") + "=EPSG:" + SRID.ToString(CultureInfo.InvariantCulture);
                // STYLES is always sent empty and TRANSPARENT always true here, whereas SharpMap's
                // layer sends the styles added with AddStyle and lets transparency be switched
                // off.
                string query = string.Format(CultureInfo.InvariantCulture,
                    "SERVICE=WMS&REQUEST=GetMap&LAYERS={0}&STYLES=&{1}&BBOX={2},{3},{4},{5}&WIDTH={6}&HEIGHT={7}&FORMAT={8}&TRANSPARENT=true",
                    Uri.EscapeDataString(string.Join(",", _layers)), crs, view.MinX, view.MinY, view.MaxX, view.MaxY,
                    map.Size.Width, map.Size.Height, Uri.EscapeDataString(_format ?? OutputFormats.FirstOrDefault() ?? "image/png"));
                var request = (HttpWebRequest)WebRequest.Create(ServerHost.Apply(Append(_url, query)));
                request.Timeout = TimeOut;
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (var ms = new MemoryStream())
                {
                    stream.CopyTo(ms);
                    ms.Position = 0;
                    using (var image = Image.FromStream(ms))
                    {
                        g.DrawImage(image, 0, 0, map.Size.Width, map.Size.Height);
                    }
                }
            }
            catch (Exception) when (ContinueOnError)
            {
            }
        }

        static string Append(string url, string query) => url + (url.Contains("?") ? "&" : "?") + query;

        static string Download(string url, int timeout)
        {
            var request = (HttpWebRequest)WebRequest.Create(ServerHost.Apply(url));
            request.Timeout = timeout;
            using (WebResponse response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        static SpatialReferencedBoundingBox BoundingBox(XElement box)
        {
            string crs = (string)box.Attribute("CRS") ?? (string)box.Attribute("SRS") ?? string.Empty;
            int colon = crs.LastIndexOf(':');
            if (colon < 0 || !int.TryParse(crs.Substring(colon + 1), out int srid))
            {
                return null;
            }

            double Read(string name) => double.Parse((string)box.Attribute(name), CultureInfo.InvariantCulture);
            return new SpatialReferencedBoundingBox(Read("minx"), Read("miny"), Read("maxx"), Read("maxy"), srid);
        }
    }
}
