// Stand-in for ProjNET4GeoAPI's ProjNet.CoordinateSystems.Transformations: transformations on
// GeoAPI's interfaces, computed by the served ProjNET 2.0.
extern alias ProjNet2;
using GeoAPI.CoordinateSystems;
using GeoAPI.CoordinateSystems.Transformations;
using GeoAPI.Geometries;
using P2T = ProjNet2::ProjNet.CoordinateSystems.Transformations;

namespace ProjNet.CoordinateSystems.Transformations
{
    public class CoordinateTransformationFactory : ICoordinateTransformationFactory
    {
        readonly P2T.CoordinateTransformationFactory _inner = new P2T.CoordinateTransformationFactory();

        public ICoordinateTransformation CreateFromCoordinateSystems(ICoordinateSystem sourceCS, ICoordinateSystem targetCS)
        {
            P2T.ICoordinateTransformation t =
                _inner.CreateFromCoordinateSystems(((CoordinateSystem)sourceCS).Inner, ((CoordinateSystem)targetCS).Inner);
            // The transformation exposes only its math transform, unlike ProjNET4GeoAPI's, which
            // also gives source and target systems and name.
            return new CoordinateTransformation(new MathTransform(t.MathTransform));
        }
    }

    internal class CoordinateTransformation : ICoordinateTransformation
    {
        internal CoordinateTransformation(IMathTransform mathTransform)
        {
            MathTransform = mathTransform;
        }

        public IMathTransform MathTransform { get; }
    }

    internal class MathTransform : IMathTransform
    {
        readonly P2T.MathTransform _inner;

        internal MathTransform(P2T.MathTransform inner)
        {
            _inner = inner;
        }

        public Coordinate Transform(Coordinate coordinate)
        {
            // (the ref overload: under the test host the tuple overload's ValueTuple does not bind)
            double x = coordinate.X, y = coordinate.Y;
            _inner.Transform(ref x, ref y);
            return new Coordinate(x, y);
        }
    }
}
