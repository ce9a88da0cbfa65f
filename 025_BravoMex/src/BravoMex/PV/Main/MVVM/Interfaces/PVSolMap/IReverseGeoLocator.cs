/*
 * Only the coordinate-to-location lookup, with the same signature as in IGeoLocator.
 */
using GeoAPI.Geometries;

namespace BravoMex.PV.Main.MVVM.Interfaces.PVSolMap
{
    public interface IReverseGeoLocator
    {
        public string LookUpLocationToCoordinates(Coordinate coordinate, int zoomLevel);
    }
}
