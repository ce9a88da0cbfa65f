/*
 * Converts coordinates between EPSG 4326, 3857, 25832, 25833 and 31467 using ProjNet. The
 * constructor parses each system from SharpMap's WKT table and builds the two UTM-zone
 * transformations at once. Every other transformation is created by its getter on first request
 * and cached in a nullable field. ConvertCoordinate and SpecificCrsToEpsg4326 choose a getter by
 * source and target code and apply its MathTransform.
 */
using GeoAPI.CoordinateSystems.Transformations;
using GeoAPI.Geometries;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;
using System;
using System.Linq;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap
{
    public class Transformation
    {
        private readonly string WKT_3857;
        private readonly string WKT_25832;
        private readonly string WKT_25833;

        /// <summary>
        /// Each field caches one lazily built transformation: it is null until its getter first
        /// runs, and after that the getter returns the same instance.
        /// </summary>
        private ICoordinateTransformation? _transform3857To4326;
        private ICoordinateTransformation? _transform4326To3857;
        private ICoordinateTransformation? _transform3857To25832;
        private ICoordinateTransformation? _transform25832to3857;
        private ICoordinateTransformation? _transform25833to3857;
        private ICoordinateTransformation? _transform3857To25833;
        private ICoordinateTransformation? _transform31467To3857;
        private ICoordinateTransformation? _transform3857To31467;
        private ICoordinateTransformation? _transform4326To25832;
        private ICoordinateTransformation? _transform4326To25833;
        private ICoordinateTransformation? _transform25832to4326;
        private ICoordinateTransformation? _transform25833to4326;
        private ICoordinateTransformation? _transform31467To4326;

        /// <summary>
        /// Parsed once in the constructor and shared by every getter, so a change made to one of
        /// them, such as the DefaultEnvelope set in GetMerc4326To3857, is seen by every later use.
        /// </summary>
        private readonly GeoAPI.CoordinateSystems.IGeographicCoordinateSystem _crs4326;
        private readonly GeoAPI.CoordinateSystems.IProjectedCoordinateSystem _crs3857;
        private readonly GeoAPI.CoordinateSystems.IProjectedCoordinateSystem _crs25832;
        private readonly GeoAPI.CoordinateSystems.IProjectedCoordinateSystem _crs25833;
        private readonly GeoAPI.CoordinateSystems.IProjectedCoordinateSystem _crs31467;
        private readonly CoordinateTransformationFactory _ctf;
        /// <summary>
        /// Parsed by its own CreateFromWkt call from the same WKT as _crs3857, and used only as the
        /// source of the 3857→25832 and 3857→25833 transformations.
        /// </summary>
        private readonly GeoAPI.CoordinateSystems.IProjectedCoordinateSystem _crs3857Projected;
        /// <summary>
        /// The only transformations built eagerly, which is why these two fields are readonly and
        /// non-nullable.
        /// </summary>
        private readonly ICoordinateTransformation _transform25833To25832;
        private readonly ICoordinateTransformation _transform25832To25833;

        /// <summary>
        /// The systems from the map's table of spatial reference systems (SharpMap's, as the map view
        /// model's coordinate system services use it); the transformations are built on first use,
        /// except the two between the UTM zones.
        /// </summary>
        public Transformation()
        {
            // Keyed by SRID. Indexing a missing key throws KeyNotFoundException, so all five
            // systems must be present in the table for construction to succeed.
            var wkts = SharpMap.Converters.WellKnownText.SpatialReference.GetAllReferenceSystems().ToDictionary(x => x.Key, x => x.Value);
            var csf = new CoordinateSystemFactory();
            WKT_3857 = wkts[3857];
            WKT_25832 = wkts[25832];
            WKT_25833 = wkts[25833];
            // These casts throw InvalidCastException if a WKT parses to another kind of system:
            // 4326 must be geographic and the other four projected.
            _crs4326 = (GeoAPI.CoordinateSystems.IGeographicCoordinateSystem)csf.CreateFromWkt(wkts[4326]);
            _crs3857 = (GeoAPI.CoordinateSystems.IProjectedCoordinateSystem)csf.CreateFromWkt(WKT_3857);
            _crs3857Projected = (GeoAPI.CoordinateSystems.IProjectedCoordinateSystem)csf.CreateFromWkt(WKT_3857);
            _crs25832 = (GeoAPI.CoordinateSystems.IProjectedCoordinateSystem)csf.CreateFromWkt(WKT_25832);
            _crs25833 = (GeoAPI.CoordinateSystems.IProjectedCoordinateSystem)csf.CreateFromWkt(WKT_25833);
            _crs31467 = (GeoAPI.CoordinateSystems.IProjectedCoordinateSystem)csf.CreateFromWkt(wkts[31467]);
            _ctf = new CoordinateTransformationFactory();
            _transform25833To25832 = _ctf.CreateFromCoordinateSystems(_crs25833, _crs25832);
            _transform25832To25833 = _ctf.CreateFromCoordinateSystems(_crs25832, _crs25833);
        }

        /// <summary>
        /// Returns the instance built in the constructor, so no null check is needed.
        /// </summary>
        private ICoordinateTransformation GetMerc25833To25832()
        {
            return _transform25833To25832;
        }

        private ICoordinateTransformation GetMerc25832To25833()
        {
            return _transform25832To25833;
        }

        /// <summary>
        /// Runs only on the first call, before caching. It sets the full web-mercator square
        /// (±20037508.342789 on both axes) on the shared _crs3857 object, which the 3857→4326,
        /// 25832→3857, 25833→3857 and 31467 transformations also use.
        /// </summary>
        private ICoordinateTransformation GetMerc4326To3857()
        {
            if (_transform4326To3857 != null) return _transform4326To3857;
            ((CoordinateSystem)_crs3857).DefaultEnvelope = new double[] { -20037508.342789, -20037508.342789, 20037508.342789, 20037508.342789 };
            _transform4326To3857 = _ctf.CreateFromCoordinateSystems(_crs4326, _crs3857);
            return _transform4326To3857;
        }

        /// <summary>
        /// Uses the same pattern as the other lazy getters: return the cached transformation, or
        /// build it from _ctf, store it and return it.
        /// </summary>
        private ICoordinateTransformation GetMerc3857To4326()
        {
            if (_transform3857To4326 != null) return _transform3857To4326;
            _transform3857To4326 = _ctf.CreateFromCoordinateSystems(_crs3857, _crs4326);
            return _transform3857To4326;
        }

        /// <summary>
        /// The source is _crs3857Projected rather than _crs3857, so the envelope set in
        /// GetMerc4326To3857 is not applied to this source object.
        /// </summary>
        private ICoordinateTransformation GetMerc3857To25833()
        {
            if (_transform3857To25833 != null) return _transform3857To25833;
            _transform3857To25833 = _ctf.CreateFromCoordinateSystems(_crs3857Projected, _crs25833);
            return _transform3857To25833;
        }

        private ICoordinateTransformation GetMerc3857To25832()
        {
            if (_transform3857To25832 != null) return _transform3857To25832;
            _transform3857To25832 = _ctf.CreateFromCoordinateSystems(_crs3857Projected, _crs25832);
            return _transform3857To25832;
        }

        private ICoordinateTransformation GetMerc25833To3857()
        {
            if (_transform25833to3857 != null) return _transform25833to3857;
            _transform25833to3857 = _ctf.CreateFromCoordinateSystems(_crs25833, _crs3857);
            return _transform25833to3857;
        }

        /// <summary>
        /// Uses a lazily cached transformation, as in the other getters; only SpecificCrsToEpsg4326
        /// handles 31467, and only for the conversion to 4326.
        /// </summary>
        private ICoordinateTransformation GetMerc31467To3857()
        {
            if (_transform31467To3857 != null) return _transform31467To3857;
            _transform31467To3857 = _ctf.CreateFromCoordinateSystems(_crs31467, _crs3857);
            return _transform31467To3857;
        }

        private ICoordinateTransformation GetMerc3857To31467()
        {
            if (_transform3857To31467 != null) return _transform3857To31467;
            _transform3857To31467 = _ctf.CreateFromCoordinateSystems(_crs3857, _crs31467);
            return _transform3857To31467;
        }

        private ICoordinateTransformation GetMerc25832to3857()
        {
            if (_transform25832to3857 != null) return _transform25832to3857;
            _transform25832to3857 = _ctf.CreateFromCoordinateSystems(_crs25832, _crs3857);
            return _transform25832to3857;
        }

        private ICoordinateTransformation GetMerc4326To25833()
        {
            if (_transform4326To25833 != null) return _transform4326To25833;
            _transform4326To25833 = _ctf.CreateFromCoordinateSystems(_crs4326, _crs25833);
            return _transform4326To25833;
        }

        private ICoordinateTransformation GetMerc4326To25832()
        {
            if (_transform4326To25832 != null) return _transform4326To25832;
            _transform4326To25832 = _ctf.CreateFromCoordinateSystems(_crs4326, _crs25832);
            return _transform4326To25832;
        }

        private ICoordinateTransformation GetMerc25832To4326()
        {
            if (_transform25832to4326 != null) return _transform25832to4326;
            _transform25832to4326 = _ctf.CreateFromCoordinateSystems(_crs25832, _crs4326);
            return _transform25832to4326;
        }

        private ICoordinateTransformation GetMerc25833To4326()
        {
            if (_transform25833to4326 != null) return _transform25833to4326;
            _transform25833to4326 = _ctf.CreateFromCoordinateSystems(_crs25833, _crs4326);
            return _transform25833to4326;
        }

        private ICoordinateTransformation GetMerc31467To4326()
        {
            if (_transform31467To4326 != null) return _transform31467To4326;
            _transform31467To4326 = _ctf.CreateFromCoordinateSystems(_crs31467, _crs4326);
            return _transform31467To4326;
        }

        /// <summary>
        /// Returns only the math part of the transformation to 4326 for the four projected codes.
        /// Any other code, 4326 included, throws ArgumentOutOfRangeException.
        /// </summary>
        public IMathTransform SpecificCrsToEpsg4326(EpsgCode crsCode)
        {
            switch (crsCode)
            {
                case EpsgCode.EPSG_3857:
                    return GetMerc3857To4326().MathTransform;
                case EpsgCode.EPSG_25832:
                    return GetMerc25832To4326().MathTransform;
                case EpsgCode.EPSG_25833:
                    return GetMerc25833To4326().MathTransform;
                case EpsgCode.EPSG_31467:
                    return GetMerc31467To4326().MathTransform;
                default:
                    throw new ArgumentOutOfRangeException(nameof(crsCode), crsCode, null);
            }
        }

        /// <summary>
        /// Routes first by source code, then by target code, to a single cached transformation, and
        /// builds the returned Coordinate from its Transform result. The supported pairs are every
        /// ordered pair among 3857, 4326, 25832 and 25833. For example, 4326→25832 goes through
        /// GetMerc4326To25832, which creates that transformation on its first use.
        /// </summary>
        public Coordinate ConvertCoordinate(EpsgCode sourceCrs, EpsgCode targetCrs, Coordinate c)
        {
            // When the codes are equal, the caller gets back the same Coordinate object, and no
            // transformation is built.
            if (sourceCrs == targetCrs)
            {
                return c;
            }

            switch (sourceCrs)
            {
                case EpsgCode.EPSG_3857:
                    switch (targetCrs)
                    {
                        case EpsgCode.EPSG_4326:
                            {
                                var math = GetMerc3857To4326().MathTransform;
                                return new Coordinate(math.Transform(c));
                            }
                        case EpsgCode.EPSG_25832:
                            {
                                var math = GetMerc3857To25832().MathTransform;
                                return new Coordinate(math.Transform(c));
                            }
                        case EpsgCode.EPSG_25833:
                            {
                                var math = GetMerc3857To25833().MathTransform;
                                return new Coordinate(math.Transform(c));
                            }
                    }

                    // A target with no case here, such as 31467, leaves the inner switch and
                    // reaches the throw after the outer switch.
                    break;

                case EpsgCode.EPSG_4326:
                    switch (targetCrs)
                    {
                        case EpsgCode.EPSG_3857:
                            {
                                var math = GetMerc4326To3857().MathTransform;
                                return new Coordinate(math.Transform(c));
                            }
                        case EpsgCode.EPSG_25832:
                            {
                                var math = GetMerc4326To25832().MathTransform;
                                return new Coordinate(math.Transform(c));
                            }
                        case EpsgCode.EPSG_25833:
                            {
                                var math = GetMerc4326To25833().MathTransform;
                                return new Coordinate(math.Transform(c));
                            }
                    }
                    break;
                case EpsgCode.EPSG_25832:
                    switch (targetCrs)
                    {
                        case EpsgCode.EPSG_3857:
                            {
                                var math = GetMerc25832to3857().MathTransform;
                                return new Coordinate(math.Transform(c));
                            }
                        case EpsgCode.EPSG_4326:
                            {
                                var math = GetMerc25832To4326().MathTransform;
                                return new Coordinate(math.Transform(c));
                            }
                        case EpsgCode.EPSG_25833:
                            {
                                var math = GetMerc25832To25833().MathTransform;
                                // The UTM-zone pair uses the transformation created in the
                                // constructor.
                                return new Coordinate(math.Transform(c));
                            }
                    }
                    break;
                case EpsgCode.EPSG_25833:
                    switch (targetCrs)
                    {
                        case EpsgCode.EPSG_3857:
                            {
                                var math = GetMerc25833To3857().MathTransform;
                                return new Coordinate(math.Transform(c));
                            }
                        case EpsgCode.EPSG_4326:
                            {
                                var math = GetMerc25833To4326().MathTransform;
                                return new Coordinate(math.Transform(c));
                            }
                        case EpsgCode.EPSG_25832:
                            {
                                var math = GetMerc25833To25832().MathTransform;
                                return new Coordinate(math.Transform(c));
                            }
                    }
                    break;
                // Reached for an unsupported source such as 31467; the exception still reports
                // targetCrs as the parameter name and value.
                default:
                    throw new ArgumentOutOfRangeException(nameof(targetCrs), targetCrs, null);
            }

            // Reached only when the source is supported but the target is not, e.g. 25832→31467.
            throw new ArgumentOutOfRangeException(nameof(targetCrs), targetCrs, null);
        }
    }
}
