using BruTile;
using BruTile.Wmts;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider.CustomBrutilesClasses
{
    /// <summary>
    /// The tile schema of one WMTS tile matrix set: the schema's name, extent, format, SRS, y axis and
    /// resolutions, plus the CRS it supports and the tile matrix set it stands for.
    /// </summary>
    public class CustomWmtsTileSchema : TileSchema
    {
        public CrsIdentifier SupportedSRS { get; set; }

        public string TileMatrixSet { get; set; }
    }
}
