/*
 * Turns a WMTS capabilities XML stream into tile sources that load tiles through a delegate the
 * caller supplies. Parse first reads every TileMatrixSet into a ParsedSchema holding its
 * resolutions, extent, CRS and level identifiers. It then walks the layers and, for each linked
 * matrix set and each style, builds URL templates and a fresh schema. Level numbers follow
 * document order, and the same numbering keys both the resolutions and the level-to-identifier map
 * handed to WmtsRequest.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using BruTile;
using BruTile.Wmts;
using BruTile.Wmts.Generated;
using SharpMap.Utilities;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider.CustomBrutilesClasses
{
    /// <summary>
    /// Reads a WMTS 1.0.0 capabilities document into one tile source per layer, style and tile matrix
    /// set. Each source is named after its layer identifier, its schema's Srs is the tile matrix
    /// set's supported CRS, and its tiles come through the given fetcher.
    /// </summary>
    public static class CustomWmtsParser
    {
        /// <summary>
        /// XML namespaces of WMTS 1.0, OWS 1.1 and XLink; every element and attribute lookup below
        /// must use the matching one or it finds nothing.
        /// </summary>
        private static readonly XNamespace Wmts = "http://www.opengis.net/wmts/1.0";
        private static readonly XNamespace Ows = "http://www.opengis.net/ows/1.1";
        private static readonly XNamespace XLink = "http://www.w3.org/1999/xlink";

        /// <summary>Meters per pixel of the OGC standard rendering pixel (0.28 mm).</summary>
        private const double StandardPixelSize = 0.00028;

        /// <summary>Meters per degree at the equator, for tile matrix sets in geographic CRSs.</summary>
        private const double MetersPerDegree = 6378137.0 * 2 * Math.PI / 360;

        /// <summary>
        /// Reads the whole stream at once and returns a finished list, not a lazy sequence. A
        /// document without a Contents element gives an empty list, while malformed XML or a
        /// non-numeric matrix value throws out of this method.
        /// </summary>
        public static IEnumerable<CustomHttpTileSource> Parse(Stream source, Func<Uri, CancellationToken, byte[]> tileFetcher,
            BoundingBoxAxisOrderInterpretation bboxAxisOrder = BoundingBoxAxisOrderInterpretation.Natural)
        {
            XDocument capabilities = XDocument.Load(source);
            XElement contents = capabilities.Root?.Element(Wmts + "Contents");
            if (contents == null)
            {
                return new List<CustomHttpTileSource>();
            }

            // Matrix sets are keyed by identifier; when two share one, GroupBy keeps the first in
            // document order.
            Dictionary<string, ParsedSchema> schemas = contents.Elements(Wmts + "TileMatrixSet")
                .Select(set => ParseTileMatrixSet(set, bboxAxisOrder))
                .GroupBy(schema => schema.TileMatrixSet)
                .ToDictionary(group => group.Key, group => group.First());
            // Empty when the document names no GetTile Get address; the KVP templates then start
            // with the query string alone.
            string getTileKvpUrl = GetTileKvpUrl(capabilities.Root);

            var tileSources = new List<CustomHttpTileSource>();
            foreach (XElement layer in contents.Elements(Wmts + "Layer"))
            {
                string layerName = (string)layer.Element(Ows + "Identifier");
                // Only the layer's first Format element is read, with PNG when it has none.
                string format = (string)layer.Element(Wmts + "Format") ?? "image/png";
                List<string> styles = layer.Elements(Wmts + "Style").Select(style => (string)style.Element(Ows + "Identifier")).ToList();
                if (styles.Count == 0)
                {
                    // A layer without Style elements still gets sources, under the style name
                    // default.
                    styles.Add("default");
                }

                List<XElement> resourceUrls = layer.Elements(Wmts + "ResourceURL")
                    .Where(url => (string)url.Attribute("resourceType") == "tile")
                    .ToList();

                // Links whose set identifier is missing or was not parsed are skipped, so a layer
                // may yield no sources at all.
                foreach (string tileMatrixSetName in layer.Elements(Wmts + "TileMatrixSetLink").Select(link => (string)link.Element(Wmts + "TileMatrixSet")))
                {
                    if (tileMatrixSetName == null || !schemas.TryGetValue(tileMatrixSetName, out ParsedSchema schema))
                    {
                        continue;
                    }

                    // One source per set and style: a layer linked to two sets with three styles
                    // yields six sources, all named after the layer.
                    foreach (string style in styles)
                    {
                        // Style and set are filled in now; the TileMatrix, TileRow and TileCol
                        // placeholders stay for WmtsRequest. The layer's ResourceURL templates
                        // take precedence, and the KVP address is used only when it has none.
                        List<ResourceUrl> urls = resourceUrls.Count > 0
                            ? resourceUrls.Select(url => new ResourceUrl
                            {
                                Format = (string)url.Attribute("format") ?? format,
                                ResourceType = URLTemplateTypeResourceType.tile,
                                Template = FillTemplate((string)url.Attribute("template"), style, tileMatrixSetName),
                            }).ToList()
                            : new List<ResourceUrl>
                            {
                                new ResourceUrl
                                {
                                    Format = format,
                                    ResourceType = URLTemplateTypeResourceType.tile,
                                    Template = KvpTemplate(getTileKvpUrl, layerName, style, tileMatrixSetName, format),
                                },
                            };

                        // The schema's Format is the layer's format even when a ResourceURL
                        // carries its own format attribute.
                        var layerSchema = new CustomWmtsTileSchema
                        {
                            Name = tileMatrixSetName,
                            Extent = schema.Extent,
                            Format = format,
                            Srs = schema.Srs,
                            YAxis = YAxis.OSM,
                            SupportedSRS = schema.SupportedSRS,
                            TileMatrixSet = tileMatrixSetName,
                        };
                        var levelToIdentifier = new Dictionary<int, string>();
                        foreach (KeyValuePair<int, Resolution> resolution in schema.Resolutions)
                        {
                            layerSchema.Resolutions.Add(resolution.Key, resolution.Value);
                        }

                        int level = 0;
                        // Identifiers are numbered in the order ParseTileMatrixSet stored them,
                        // the same order that gave the resolutions their level keys, so level n
                        // maps to the n-th TileMatrix identifier.
                        foreach (string identifier in schema.LevelIdentifiers)
                        {
                            levelToIdentifier[level++] = identifier;
                        }

                        tileSources.Add(new CustomHttpTileSource(layerSchema, new WmtsRequest(urls, levelToIdentifier), layerName, null, tileFetcher));
                    }
                }
            }

            return tileSources;
        }

        /// <summary>
        /// Gives the TileMatrix elements levels 0, 1, 2 and so on in document order and widens one
        /// extent over all of them.
        /// </summary>
        private static ParsedSchema ParseTileMatrixSet(XElement tileMatrixSet, BoundingBoxAxisOrderInterpretation bboxAxisOrder)
        {
            string crs = (string)tileMatrixSet.Element(Ows + "SupportedCRS") ?? string.Empty;
            // The TryParse result is ignored; Srs below keeps the raw CRS text whenever the parsed
            // identifier has no authority, for example when the element is missing and crs is
            // empty.
            CrsIdentifier.TryParse(crs, out CrsIdentifier crsIdentifier);
            bool geographic = crsIdentifier.Identifier == "4326" || crsIdentifier.Identifier == "CRS84";
            // Natural takes TopLeftCorner as x y; the others read a geographic CRS's corner as lat lon.
            bool swapAxes = bboxAxisOrder != BoundingBoxAxisOrderInterpretation.Natural && geographic;
            // Scale denominators are in meters, so geographic sets divide by meters per degree.
            // Example: a scale denominator of 279541132.014 gives 279541132.014 × 0.00028 /
            // 111319.49 ≈ 0.703125 degrees per pixel, while the same value in a meter CRS gives
            // about 78271.5 meters per pixel.
            double metersPerUnit = geographic ? MetersPerDegree : 1.0;

            var schema = new ParsedSchema
            {
                Name = (string)tileMatrixSet.Element(Ows + "Identifier"),
                TileMatrixSet = (string)tileMatrixSet.Element(Ows + "Identifier"),
                Srs = crsIdentifier.Authority != null ? crsIdentifier.ToString() : crs,
                SupportedSRS = crsIdentifier,
                YAxis = YAxis.OSM,
            };

            // Start values are inverted so the first level sets every bound and later levels only
            // widen them.
            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
            int level = 0;
            foreach (XElement tileMatrix in tileMatrixSet.Elements(Wmts + "TileMatrix"))
            {
                double scaleDenominator = ReadDouble(tileMatrix.Element(Wmts + "ScaleDenominator"));
                string[] corner = ((string)tileMatrix.Element(Wmts + "TopLeftCorner") ?? "0 0")
                    .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // With swapping, a corner written as 90 -180 gives left -180 and top 90. A missing
                // corner reads as 0 0.
                double left = double.Parse(corner[swapAxes ? 1 : 0], CultureInfo.InvariantCulture);
                double top = double.Parse(corner[swapAxes ? 0 : 1], CultureInfo.InvariantCulture);
                int tileWidth = (int)ReadDouble(tileMatrix.Element(Wmts + "TileWidth"));
                int tileHeight = (int)ReadDouble(tileMatrix.Element(Wmts + "TileHeight"));
                long matrixWidth = (long)ReadDouble(tileMatrix.Element(Wmts + "MatrixWidth"));
                long matrixHeight = (long)ReadDouble(tileMatrix.Element(Wmts + "MatrixHeight"));
                double unitsPerPixel = scaleDenominator * StandardPixelSize / metersPerUnit;

                // Level keys run consecutively from 0, and LevelIdentifiers gets one entry per
                // level, so the two stay aligned; a missing identifier adds null.
                schema.Resolutions.Add(level, new Resolution(level, unitsPerPixel, tileWidth, tileHeight, left, top, matrixWidth, matrixHeight, scaleDenominator));
                schema.LevelIdentifiers.Add((string)tileMatrix.Element(Ows + "Identifier"));

                minX = Math.Min(minX, left);
                maxY = Math.Max(maxY, top);
                // Right and bottom edges come from the matrix size in map units. Example: left
                // -20037508.34 and one tile of 256 pixels at 156543.0339 units per pixel give maxX
                // ≈ 20037508.34.
                maxX = Math.Max(maxX, left + matrixWidth * tileWidth * unitsPerPixel);
                minY = Math.Min(minY, top - matrixHeight * tileHeight * unitsPerPixel);
                level++;
            }

            // With no TileMatrix elements the sentinels were never replaced, so Extent keeps the
            // schema's initial value.
            if (level > 0)
            {
                schema.Extent = new Extent(minX, minY, maxX, maxY);
            }

            return schema;
        }

        private static double ReadDouble(XElement element)
        {
            // Trims before parsing, so whitespace around the number is accepted. A missing element
            // counts as 0, and text that is not an invariant-culture number throws.
            return element == null ? 0 : double.Parse(element.Value.Trim(), CultureInfo.InvariantCulture);
        }

        private static string FillTemplate(string template, string style, string tileMatrixSet)
        {
            // A missing template becomes empty. Both the capitalized and the lower-case style
            // placeholder are filled, and other placeholders are left untouched.
            return (template ?? string.Empty)
                .Replace("{Style}", style)
                .Replace("{style}", style)
                .Replace("{TileMatrixSet}", tileMatrixSet);
        }

        /// <summary>The GetTile URL of the KVP binding in OperationsMetadata, if the document names one.</summary>
        private static string GetTileKvpUrl(XElement root)
        {
            // Takes the first Operation named GetTile, then the first Get element at any depth
            // beneath it, without checking its constraints.
            XElement getTile = root.Element(Ows + "OperationsMetadata")?
                .Elements(Ows + "Operation")
                .FirstOrDefault(operation => (string)operation.Attribute("name") == "GetTile");
            XElement get = getTile?.Descendants(Ows + "Get").FirstOrDefault();
            return (string)get?.Attribute(XLink + "href") ?? string.Empty;
        }

        private static string KvpTemplate(string getTileUrl, string layer, string style, string tileMatrixSet, string format)
        {
            // Chooses how to join the query: a URL with no question mark gets ?, one already
            // ending in ? or & gets nothing, and any other query gets &.
            string separator = getTileUrl.Contains("?") ? (getTileUrl.EndsWith("?") || getTileUrl.EndsWith("&") ? string.Empty : "&") : "?";
            // Layer, style, set and format are escaped, so image/png becomes image%2Fpng; the
            // three brace placeholders are appended unescaped for WmtsRequest to replace.
            return getTileUrl + separator + "SERVICE=WMTS&REQUEST=GetTile&VERSION=1.0.0&LAYER=" + Uri.EscapeDataString(layer ?? string.Empty)
                   + "&STYLE=" + Uri.EscapeDataString(style) + "&TILEMATRIXSET=" + Uri.EscapeDataString(tileMatrixSet)
                   + "&TILEMATRIX={TileMatrix}&TILEROW={TileRow}&TILECOL={TileCol}&FORMAT=" + Uri.EscapeDataString(format);
        }

        /// <summary>A parsed tile matrix set with the identifiers of its levels, in level order.</summary>
        private class ParsedSchema : CustomWmtsTileSchema
        {
            public List<string> LevelIdentifiers { get; } = new List<string>();
        }
    }
}
