/*
 * A coordinate plus a zoom level gives a location string, and a location string gives a GeoAPI
 * Envelope.
 */
using GeoAPI.Geometries;

namespace BravoMex.PV.Main.MVVM.Interfaces.PVSolMap
{
    public interface IGeoLocator
    {
        public string LookUpLocationToCoordinates(Coordinate coordinate, int zoomLevel);
        public Envelope LookUpBoundingBoxToLocation(string geoLocation);
    }
}
