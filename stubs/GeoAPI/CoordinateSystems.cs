// Stand-in for GeoAPI.CoordinateSystems and .Transformations (GeoAPI 1.7): the interfaces that
// ProjNET4GeoAPI's coordinate systems and transformations implement.
using GeoAPI.CoordinateSystems.Transformations;
using GeoAPI.Geometries;

namespace GeoAPI.CoordinateSystems
{
    public interface ICoordinateSystem
    {
    }

    public interface IGeographicCoordinateSystem : ICoordinateSystem
    {
    }

    public interface IProjectedCoordinateSystem : ICoordinateSystem
    {
    }

    public interface ICoordinateSystemFactory
    {
    }
}

namespace GeoAPI.CoordinateSystems.Transformations
{
    /// <summary>
    /// GeoAPI's IMathTransform also declares Inverse and array transforms; only this one is here.
    /// </summary>
    public interface IMathTransform
    {
        Coordinate Transform(Coordinate coordinate);
    }

    public interface ICoordinateTransformation
    {
        IMathTransform MathTransform { get; }
    }

    public interface ICoordinateTransformationFactory
    {
    }
}
