/*
 * Builds a provider that draws WMTS tiles in EPSG:25832. The constructor creates an 18-level tile
 * schema and a WMTS request from fixed values and wraps them in a CustomHttpTileSource whose
 * downloads run through the base class's TileFetcherSmall. It then places that source in a single
 * TileAsyncLayer and calls Init.
 */
using BruTile;
using BravoMex.PV.Models.Enums;

using BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider.CustomBrutilesClasses;
using BruTile.Wmts;
using GeoAPI;
using SharpMap.Layers;
using System.Collections.Generic;
using SharpMap.Utilities;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider
{
    class SouthTyrolMapProvider : MapProvider
    {

        #region Public Methods

        public SouthTyrolMapProvider() : base(MapProviderType.SouthTyrol)
        {
            // The tile source must exist before the layer that takes it is built, and Init comes
            // last because it walks Layers.
            this.TileSource = GetSourceLayer();

            this.Layers = new SharpMap.Layers.ILayer[]
            {
                    new TileAsyncLayer(TileSource, "SouthTyrolMapProvider")
                    {
                        // SridCode was set by the base constructor from the provider type.
                        SRID = SridCode
                    }
            };

            // The Envelope arguments are x1, x2, y1, y2, so x runs from 601351 to 825520 and y
            // from 5004675 to 5228735, in EPSG:25832 units.
            this.BoundingBox = new GeoAPI.Geometries.Envelope(601351.0249, 825520.01, 5004675.6857, 5228735.133);

            Init();
        }

        #endregion

        #region Private Methods

        private ICanceableTileSource GetSourceLayer()
        {
            // The success flag is not checked; the parsed identifier fills SupportedSRS.
            CrsIdentifier.TryParse("EPSG:25832", out var epsgCoordinateSystemId);

            var schema = new CustomWmtsTileSchema
            {
                Name = "magnagoeroad",
                Extent = new Extent(449092.4, 5005092.4, 868522.799999999, 5424522.8),
                Format = "image/png",
                Srs = "EPSG:25832",
                YAxis = YAxis.OSM,
                SupportedSRS = epsgCoordinateSystemId,
                TileMatrixSet = "EPSG:25832_32_A"

            };

            // At level 0, 1638.4 units per pixel times 256 pixels gives 419430.4, which equals
            // both the extent's width (868522.8 − 449092.4) and its height, so a 1×1 matrix covers
            // it. The origin is the extent's minimum x and maximum y. The last argument is the
            // scale denominator, resolution ÷ 0.00028, the standard WMTS pixel size: 1638.4 ÷
            // 0.00028 ≈ 5851428.57.
            schema.Resolutions.Add(0, (new Resolution(0, 1638.3999999999996, 256, 256, 449092.4, 5424522.8, 1, 1, 5851428.571428571)));
            // Each level halves the resolution and doubles the matrix width and height.
            schema.Resolutions.Add(1, (new Resolution(1, 819.1999999999998, 256, 256, 449092.4, 5424522.8, 2, 2, 2925714.2857142854)));
            schema.Resolutions.Add(2, (new Resolution(2, 409.5999999999999, 256, 256, 449092.4, 5424522.8, 4, 4, 1462857.1428571427)));
            schema.Resolutions.Add(3, (new Resolution(3, 204.79999999999995, 256, 256, 449092.4, 5424522.8, 8, 8, 731428.5714285714)));
            schema.Resolutions.Add(4, (new Resolution(4, 102.39999999999998, 256, 256, 449092.4, 5424522.8, 16, 16, 365714.2857142857)));
            schema.Resolutions.Add(5, (new Resolution(5, 51.19999999999999, 256, 256, 449092.4, 5424522.8, 32, 32, 182857.14285714284)));
            schema.Resolutions.Add(6, (new Resolution(6, 25.599999999999994, 256, 256, 449092.4, 5424522.8, 64, 64, 91428.57142857142)));
            schema.Resolutions.Add(7, (new Resolution(7, 12.799999999999997, 256, 256, 449092.4, 5424522.8, 128, 128, 45714.28571428571)));
            schema.Resolutions.Add(8, (new Resolution(8, 6.399999999999999, 256, 256, 449092.4, 5424522.8, 256, 256, 22857.142857142855)));
            schema.Resolutions.Add(9, (new Resolution(9, 3.1999999999999993, 256, 256, 449092.4, 5424522.8, 512, 512, 11428.571428571428)));
            schema.Resolutions.Add(10, (new Resolution(10, 1.5999999999999996, 256, 256, 449092.4, 5424522.8, 1024, 1024, 5714.285714285714)));
            schema.Resolutions.Add(11, (new Resolution(11, 0.7999999999999998, 256, 256, 449092.4, 5424522.8, 2048, 2048, 2857.142857142857)));
            schema.Resolutions.Add(12, (new Resolution(12, 0.3999999999999999, 256, 256, 449092.4, 5424522.8, 4096, 4096, 1428.5714285714284)));
            schema.Resolutions.Add(13, (new Resolution(13, 0.19999999999999996, 256, 256, 449092.4, 5424522.8, 8192, 8192, 714.2857142857142)));
            schema.Resolutions.Add(14, (new Resolution(14, 0.09999999999999998, 256, 256, 449092.4, 5424522.8, 16384, 16384, 357.1428571428571)));
            schema.Resolutions.Add(15, (new Resolution(15, 0.04999999999999999, 256, 256, 449092.4, 5424522.8, 32768, 32768, 178.57142857142856)));
            schema.Resolutions.Add(16, (new Resolution(16, 0.024999999999999994, 256, 256, 449092.4, 5424522.8, 65536, 65536, 89.28571428571428)));
            // The deepest level: 0.0125 units per pixel on a 131072×131072 matrix.
            schema.Resolutions.Add(17, (new Resolution(17, 0.012499999999999997, 256, 256, 449092.4, 5424522.8, 131072, 131072, 44.64285714285714)));


            // Supplies the text for {TileMatrix} at each level; the keys match those in
            // Resolutions.
            var identifiers = new Dictionary<int, string>
            {
{ 0, "0" },
{ 1, "1" },
{ 2, "2" },
{ 3, "3" },
{ 4, "4" },
{ 5, "5" },
{ 6, "6" },
{ 7, "7" },
{ 8, "8" },
{ 9, "9" },
{ 10, "10" },
{ 11, "11" },
{ 12, "12" },
{ 13, "13" },
{ 14, "14" },
{ 15, "15" },
{ 16, "16" },
{ 17, "17" }
            };
            // The template is a relative path in which {TileMatrix}, {TileRow} and {TileCol} are
            // filled for each tile; %3A is a URL-encoded colon, so that segment names the
            // EPSG:25832_32_A matrix set.
            var resource = new BruTile.Wmts.ResourceUrl
            {
                Format = "image/png",
                ResourceType = BruTile.Wmts.Generated.URLTemplateTypeResourceType.tile,
                Template = "/main/service/WMTS/1.0.0/magnagoeroad/default/EPSG%3A25832_32_A/{TileMatrix}/{TileRow}/{TileCol}.png",
            };

            var request = new WmtsRequest(new[] { resource }, identifiers);

            // NullCache keeps nothing, so every tile request goes through TileFetcherSmall.
            ICanceableTileSource tileSource = new CustomHttpTileSource(schema, request, "SouthTyrolMapProvider", new BruTile.Cache.NullCache(), TileFetcherSmall);
            return tileSource;
        }

        #endregion
    }
}
