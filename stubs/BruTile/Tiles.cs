// Stand-in for BruTile's core types: tile index and info, extent, resolution, schema,
// attribution and the level lookup of Utilities.
using System;
using System.Collections.Generic;
using System.Linq;

namespace BruTile
{
    public enum YAxis
    {
        /// <summary>Rows counted from the bottom of the extent.</summary>
        TMS,

        /// <summary>Rows counted from the top of the extent.</summary>
        OSM
    }

    public struct TileIndex
    {
        public TileIndex(int col, int row, int level)
        {
            Col = col;
            Row = row;
            Level = level;
        }

        public int Col { get; }
        public int Row { get; }
        public int Level { get; }
    }

    public class TileInfo
    {
        public TileIndex Index { get; set; }
        public Extent Extent { get; set; }
    }

    public struct Extent
    {
        public Extent(double minX, double minY, double maxX, double maxY)
        {
            // Nothing here checks that the minimums lie below the maximums, unlike BruTile's
            // Extent, which throws an ArgumentException for a reversed extent. Here a reversed
            // extent gives a negative Width or Height.
            MinX = minX;
            MinY = minY;
            MaxX = maxX;
            MaxY = maxY;
        }

        public double MinX { get; }
        public double MinY { get; }
        public double MaxX { get; }
        public double MaxY { get; }
        public double Width => MaxX - MinX;
        public double Height => MaxY - MinY;
    }

    public struct Resolution
    {
        public Resolution(int level, double unitsPerPixel, int tileWidth = 256, int tileHeight = 256, double left = 0,
            double top = 0, long matrixWidth = 0, long matrixHeight = 0, double scaleDenominator = 0)
        {
            Level = level;
            UnitsPerPixel = unitsPerPixel;
            TileWidth = tileWidth;
            TileHeight = tileHeight;
            Left = left;
            Top = top;
            MatrixWidth = matrixWidth;
            MatrixHeight = matrixHeight;
            ScaleDenominator = scaleDenominator;
        }

        public int Level { get; }
        public double UnitsPerPixel { get; }
        public int TileWidth { get; }
        public int TileHeight { get; }
        public double Left { get; }
        public double Top { get; }
        public long MatrixWidth { get; }
        public long MatrixHeight { get; }
        public double ScaleDenominator { get; }
    }

    public interface ITileSchema
    {
        string Name { get; }
        string Srs { get; }
        Extent Extent { get; }
        IDictionary<int, Resolution> Resolutions { get; }

        /// <summary>The tiles of the level that cover the extent.</summary>
        IEnumerable<TileInfo> GetTileInfos(Extent extent, int level);
    }

    /// <summary>A tile schema as its properties set it; tiles are cut from the extent's corner (by YAxis).</summary>
    public class TileSchema : ITileSchema
    {
        public string Name { get; set; }
        public string Srs { get; set; }
        public Extent Extent { get; set; }
        public string Format { get; set; }
        public YAxis YAxis { get; set; }
        public IDictionary<int, Resolution> Resolutions { get; } = new SortedDictionary<int, Resolution>();

        public IEnumerable<TileInfo> GetTileInfos(Extent extent, int level)
        {
            Resolution r = Resolutions[level];
            double left = r.Left != 0 || r.Top != 0 ? r.Left : Extent.MinX;
            double tileW = r.TileWidth * r.UnitsPerPixel;
            double tileH = r.TileHeight * r.UnitsPerPixel;
            double originY = YAxis == YAxis.OSM ? (r.Left != 0 || r.Top != 0 ? r.Top : Extent.MaxY) : Extent.MinY;
            long cols = r.MatrixWidth > 0 ? r.MatrixWidth : (long)Math.Ceiling(Extent.Width / tileW);
            long rows = r.MatrixHeight > 0 ? r.MatrixHeight : (long)Math.Ceiling(Extent.Height / tileH);

            int firstCol = (int)Math.Max(0, Math.Floor((extent.MinX - left) / tileW));
            int lastCol = (int)Math.Min(cols - 1, Math.Ceiling((extent.MaxX - left) / tileW) - 1);
            int firstRow, lastRow;
            if (YAxis == YAxis.OSM)
            {
                firstRow = (int)Math.Max(0, Math.Floor((originY - extent.MaxY) / tileH));
                lastRow = (int)Math.Min(rows - 1, Math.Ceiling((originY - extent.MinY) / tileH) - 1);
            }
            else
            {
                firstRow = (int)Math.Max(0, Math.Floor((extent.MinY - originY) / tileH));
                lastRow = (int)Math.Min(rows - 1, Math.Ceiling((extent.MaxY - originY) / tileH) - 1);
            }

            for (int row = firstRow; row <= lastRow; row++)
            {
                for (int col = firstCol; col <= lastCol; col++)
                {
                    double minX = left + col * tileW;
                    double minY = YAxis == YAxis.OSM ? originY - (row + 1) * tileH : originY + row * tileH;
                    yield return new TileInfo
                    {
                        Index = new TileIndex(col, row, level),
                        Extent = new Extent(minX, minY, minX + tileW, minY + tileH)
                    };
                }
            }
        }
    }

    public class Attribution
    {
        public Attribution(string text = null, string url = null)
        {
            Text = text ?? string.Empty;
            Url = url ?? string.Empty;
        }

        public string Text { get; }
        public string Url { get; }
    }

    public static class Utilities
    {
        /// <summary>The level whose units per pixel lie nearest to the given one.</summary>
        public static int GetNearestLevel(IDictionary<int, Resolution> resolutions, double unitsPerPixel)
        {
            if (resolutions.Count == 0)
            {
                throw new ArgumentException("No tile resolutions");
            }

            return resolutions
                .OrderBy(r => Math.Abs(Math.Log(r.Value.UnitsPerPixel) - Math.Log(Math.Max(unitsPerPixel, double.Epsilon))))
                .First().Key;
        }
    }
}

namespace BruTile.Predefined
{
    /// <summary>The spherical (web) mercator schema of EPSG:3857: 256 pixel tiles, rows from the top.</summary>
    public class GlobalSphericalMercator : TileSchema
    {
        const double Radius = 6378137;
        const double Half = Math.PI * Radius;

        public GlobalSphericalMercator(int minZoomLevel, int maxZoomLevel)
        {
            Name = "GlobalSphericalMercator";
            Srs = "EPSG:3857";
            Format = "png";
            YAxis = YAxis.OSM;
            Extent = new Extent(-Half, -Half, Half, Half);
            for (int level = minZoomLevel; level <= maxZoomLevel; level++)
            {
                long n = 1L << level;
                double unitsPerPixel = 2 * Half / (256.0 * n);
                Resolutions[level] = new Resolution(level, unitsPerPixel, 256, 256, -Half, Half, n, n, unitsPerPixel / 0.00028);
            }
        }
    }
}
