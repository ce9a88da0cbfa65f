// Stand-in for SharpMap's coordinate system services and its table of spatial reference systems
// (SRID to WKT) for the systems the map code uses.
using System.Collections.Generic;
using GeoAPI.CoordinateSystems;
using GeoAPI.CoordinateSystems.Transformations;

namespace SharpMap.CoordinateSystems
{
    /// <summary>
    /// These interfaces have no members in this stub, whereas SharpMap's declare the lookups of
    /// coordinate systems and transformations by SRID.
    /// </summary>
    public interface ICoordinateSystemServices
    {
    }

    public interface ICoordinateSystemRepository
    {
    }

    /// <summary>The services the program hands to the Session; nothing asks them for a system.</summary>
    public class CoordinateSystemServices : ICoordinateSystemServices, ICoordinateSystemRepository
    {
        /// <summary>
        /// All three arguments are dropped here, whereas SharpMap's constructor keeps the factories
        /// and loads the SRID/WKT pairs so that its services can build coordinate systems and
        /// transformations on request.
        /// </summary>
        public CoordinateSystemServices(ICoordinateSystemFactory coordinateSystemFactory,
            ICoordinateTransformationFactory coordinateTransformationFactory,
            IEnumerable<KeyValuePair<int, string>> enumerable)
        {
        }
    }
}

namespace SharpMap.Converters.WellKnownText
{
    public static class SpatialReference
    {
        const string Etrs89 =
            "GEOGCS[\"ETRS89\",DATUM[\"European_Terrestrial_Reference_System_1989\",SPHEROID[\"GRS 1980\",6378137,298.257222101,AUTHORITY[\"EPSG\",\"7019\"]],TOWGS84[0,0,0,0,0,0,0],AUTHORITY[\"EPSG\",\"6258\"]],PRIMEM[\"Greenwich\",0,AUTHORITY[\"EPSG\",\"8901\"]],UNIT[\"degree\",0.0174532925199433,AUTHORITY[\"EPSG\",\"9122\"]],AUTHORITY[\"EPSG\",\"4258\"]]";

        static string Utm(int srid, int zone) =>
            "PROJCS[\"ETRS89 / UTM zone " + zone + "N\"," + Etrs89 +
            ",PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"latitude_of_origin\",0],PARAMETER[\"central_meridian\"," + (zone * 6 - 183) +
            "],PARAMETER[\"scale_factor\",0.9996],PARAMETER[\"false_easting\",500000],PARAMETER[\"false_northing\",0],UNIT[\"metre\",1,AUTHORITY[\"EPSG\",\"9001\"]],AXIS[\"Easting\",EAST],AXIS[\"Northing\",NORTH],AUTHORITY[\"EPSG\",\"" + srid + "\"]]";

        /// <summary>SRID and WKT of WGS 84, web mercator, ETRS89 / UTM 32N and 33N and DHDN / Gauss-Krüger zone 3.</summary>
        public static IEnumerable<KeyValuePair<int, string>> GetAllReferenceSystems()
        {
            // SharpMap's GetAllReferenceSystems yields every entry of its embedded table of
            // spatial reference systems, while this stub yields only these five.
            yield return new KeyValuePair<int, string>(4326,
                "GEOGCS[\"WGS 84\",DATUM[\"WGS_1984\",SPHEROID[\"WGS 84\",6378137,298.257223563,AUTHORITY[\"EPSG\",\"7030\"]],AUTHORITY[\"EPSG\",\"6326\"]],PRIMEM[\"Greenwich\",0,AUTHORITY[\"EPSG\",\"8901\"]],UNIT[\"degree\",0.0174532925199433,AUTHORITY[\"EPSG\",\"9122\"]],AUTHORITY[\"EPSG\",\"4326\"]]");
            yield return new KeyValuePair<int, string>(3857,
                "PROJCS[\"WGS 84 / Pseudo-Mercator\",GEOGCS[\"WGS 84\",DATUM[\"WGS_1984\",SPHEROID[\"WGS 84\",6378137,298.257223563,AUTHORITY[\"EPSG\",\"7030\"]],AUTHORITY[\"EPSG\",\"6326\"]],PRIMEM[\"Greenwich\",0,AUTHORITY[\"EPSG\",\"8901\"]],UNIT[\"degree\",0.0174532925199433,AUTHORITY[\"EPSG\",\"9122\"]],AUTHORITY[\"EPSG\",\"4326\"]],PROJECTION[\"Popular Visualisation Pseudo-Mercator\"],PARAMETER[\"latitude_of_origin\",0],PARAMETER[\"central_meridian\",0],PARAMETER[\"scale_factor\",1],PARAMETER[\"false_easting\",0],PARAMETER[\"false_northing\",0],UNIT[\"metre\",1,AUTHORITY[\"EPSG\",\"9001\"]],AXIS[\"X\",EAST],AXIS[\"Y\",NORTH],AUTHORITY[\"EPSG\",\"3857\"]]");
            yield return new KeyValuePair<int, string>(25832, Utm(25832, 32));
            yield return new KeyValuePair<int, string>(25833, Utm(25833, 33));
            yield return new KeyValuePair<int, string>(31467,
                "PROJCS[\"DHDN / 3-degree Gauss-Kruger zone 3\",GEOGCS[\"DHDN\",DATUM[\"Deutsches_Hauptdreiecksnetz\",SPHEROID[\"Bessel 1841\",6377397.155,299.1528128,AUTHORITY[\"EPSG\",\"7004\"]],TOWGS84[598.1,73.7,418.2,0.202,0.045,-2.455,6.7],AUTHORITY[\"EPSG\",\"6314\"]],PRIMEM[\"Greenwich\",0,AUTHORITY[\"EPSG\",\"8901\"]],UNIT[\"degree\",0.0174532925199433,AUTHORITY[\"EPSG\",\"9122\"]],AUTHORITY[\"EPSG\",\"4314\"]],PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"latitude_of_origin\",0],PARAMETER[\"central_meridian\",9],PARAMETER[\"scale_factor\",1],PARAMETER[\"false_easting\",3500000],PARAMETER[\"false_northing\",0],UNIT[\"metre\",1,AUTHORITY[\"EPSG\",\"9001\"]],AXIS[\"Northing\",NORTH],AXIS[\"Easting\",EAST],AUTHORITY[\"EPSG\",\"31467\"]]");
        }
    }
}
