/*
 * Sets up the Google road map provider from a static URL template whose switch placeholder spreads
 * requests over four hosts, with {x}, {y}, {z} and {s} placeholders in the path. Because the
 * template is a static field, it is ready before the constructor calls CreateTileSource. The tile
 * source covers zoom levels 0 to 20 and downloads through the base TileFetcher.
 */
using BruTile;
using BruTile.Predefined;
using SharpMap.Layers;
using SharpMap.Utilities;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider
{
    /// <summary>
    /// Google-Kartenanbieter.
    /// </summary>
    /// <seealso cref="BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider.MapProvider" />
    public class GoogleMapProvider : MapProvider
    {
        private static readonly string QueryString = @"https://{switch:mt0,mt1,mt2,mt3}.google.com/vt/lyrs=m@214000000&hl=en&x={x}&y={y}&z={z}&s={s}";

        public GoogleMapProvider()
            : base(MapProviderType.Google)
        {
            this.TileSource = CreateTileSource();

            // Here the SRID is fixed at 3857 instead of being taken from SridCode.
            this.Layers = new ILayer[] { new TileAsyncLayer(this.TileSource, "Google Layer") { SRID = 3857 } };

            Init();
        }

        private ICanceableTileSource CreateTileSource()
        {
            var retval = new CustomHttpTileSource(new GlobalSphericalMercator(0, 20), QueryString,
                new[]
                {
                    "https://mt0.google.com/vt/lyrs=m@214000000&hl=en&x={x}&y={y}&z={z}&s={s}",
                    "https://mt1.google.com/vt/lyrs=m@214000000&hl=en&x={x}&y={y}&z={z}&s={s}",
                    "https://mt2.google.com/vt/lyrs=m@214000000&hl=en&x={x}&y={y}&z={z}&s={s}",
                    "https://mt3.google.com/vt/lyrs=m@214000000&hl=en&x={x}&y={y}&z={z}&s={s}"
                },
                tileFetcher: TileFetcher);
            return retval;
        }
    }
}
