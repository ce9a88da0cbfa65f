using System;
using GeoAPI.Geometries;
using BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider;

namespace BravoMex.PV.Main.MVVM.Helper.PVSolMap
{
    public static class ViewportHelper
    {
        /// <summary>
        /// Keeps the viewport when the new provider's area holds its centre; otherwise moves it to
        /// the centre of that area, shrunk to the area's size where it is larger. A provider without
        /// an area (a world map) keeps every viewport.
        /// </summary>
        public static Envelope ReadjustViewportOnProviderChange(MapProvider mapProvider, Envelope viewport)
        {
            Envelope area = mapProvider.BoundingBox;
            if (area == null || area.IsNull || viewport == null || viewport.IsNull || area.Contains(viewport.Centre))
            {
                return viewport;
            }

            double halfWidth = Math.Min(viewport.Width, area.Width) / 2;
            double halfHeight = Math.Min(viewport.Height, area.Height) / 2;
            Coordinate centre = area.Centre;
            return new Envelope(centre.X - halfWidth, centre.X + halfWidth, centre.Y - halfHeight, centre.Y + halfHeight);
        }
    }
}
