/*
 * Reduces tilted irradiance for shading with one of three models chosen by name. Calls must run in
 * order: constructor, then Initialize, then GetShadowing for each step. Percentage and DiffuseOnly
 * scale by a factor fixed in Initialize. Horizon builds a list of horizon points and a diffuse
 * shading factor in Initialize; each step then checks the sun against the horizon point for the
 * sun's azimuth degree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.General
{
    public class MeteoShadowModel
    {
        /// <summary>
        /// Parsed once in the constructor; any type other than the three handled there throws.
        /// </summary>
        private ShadowModelType _model;
        
        // percentage shadow model
        private double _shadowPercentage;

        // horizon shadow model properties
        private double[] _horizonAzimuths;
        /// <summary>
        /// Parallel to _horizonAzimuths: the same index describes one horizon point.
        /// </summary>
        private double[] _horizonElevations;
        
        // results
        private double _irradianceFactor;
        /// <summary>
        /// Share of isotropic irradiance hidden by the horizon; computed only for the Horizon
        /// model.
        /// </summary>
        private double _diffuseShadowFactor;
        /// <summary>
        /// Looked up by whole degrees of sun azimuth in GetHorizon.
        /// </summary>
        private List<HorizonPoint> _horizonList;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MeteoShadowModel(string model, 
            double shadowPercentage, double[] horizonAngleAzimuth, double[] horizonAngleElevation)
        {
            _model = (ShadowModelType)Enum.Parse(typeof(ShadowModelType), model);

            switch (_model)
            {
                case ShadowModelType.Percentage:
                    // Used as a fraction: Initialize takes 1 minus it, so 0.2 gives a factor of
                    // 0.8.
                    _shadowPercentage = shadowPercentage;
                    break;
                case ShadowModelType.DiffuseOnly:
                    _shadowPercentage = shadowPercentage;
                    break;
                case ShadowModelType.Horizon:
                    // Arrays are stored by reference; only the Horizon model keeps them.
                    _horizonAzimuths = horizonAngleAzimuth;
                    _horizonElevations = horizonAngleElevation;
                    break;
                default:
                    // Unknown model types fail here, before Initialize or GetShadowing can run.
                    throw new ArgumentOutOfRangeException();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(double moduleElevation, double moduleAzimuth)
        {
            switch (_model)
            {
                case ShadowModelType.Percentage:
                    _irradianceFactor = 1 - _shadowPercentage;
                    break;
                case ShadowModelType.DiffuseOnly:
                    _irradianceFactor = 1 - _shadowPercentage;
                    break;
                case ShadowModelType.Horizon:
                    // The Horizon model leaves _irradianceFactor unset and uses the list and
                    // _diffuseShadowFactor instead.
                    _horizonList = GethorizonData(moduleElevation, moduleAzimuth);
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<HorizonPoint> GethorizonData(double moduleElevation, double moduleAzimuth)
        {
            // Capacity for one point per degree of azimuth.
            var list = new List<HorizonPoint>(360);
            
            // Verschattung auf die Fläche ermitteln
            // mit azimuth/elevation beschreibung

            for (int i = 0; i < _horizonAzimuths.Length; i++)
            {
                // _horizonElevations needs at least as many entries as _horizonAzimuths.
                list.Add(new HorizonPoint()
                {
                    Azimuth = _horizonAzimuths[i],
                    Elevation = _horizonElevations[i]
                });
            }

            // Each point gets the height of the module plane's edge in its direction; later steps
            // subtract that height from the shaded area.
            foreach (var point in list)
            {
                GetProjectedModuleHeight(point, moduleElevation, moduleAzimuth);
            }
            // Index of the point following the current one.
            var counter = 1;
            
            foreach (var horizonPoint in list)
            {
                HorizonPoint horizonPointNext;
                // The last point pairs with a point one degree further on that has the first
                // point's elevation, closing the circle.
                if (counter < _horizonAzimuths.Length)
                {
                    horizonPointNext = list[counter];
                }
                else
                {
                    horizonPointNext = new HorizonPoint()
                    {
                        Azimuth = (horizonPoint.Azimuth + Math.PI*2/360),
                        Elevation = list[0].Elevation
                    };
                }
                
                // Sky area below the horizon between this point and the next. Azimuths must
                // ascend, or the area turns negative.
                horizonPoint.ShadedHorizonArea = GetShadedHorizonArea(horizonPoint.Azimuth, horizonPointNext.Azimuth,
                    horizonPoint.Elevation, horizonPointNext.Elevation);

                if (horizonPoint.ShadedHorizonArea > 0)
                {
                    // The part of that area already below the module plane's edge is not counted
                    // twice, so it is removed.
                    if (horizonPoint.HeightModuleProjection > 0 || horizonPointNext.HeightModuleProjection > 0)
                    {
                        horizonPoint.ShadedHorizonArea -=
                            GetShadedHorizonArea(horizonPoint.Azimuth, horizonPointNext.Azimuth,
                                horizonPoint.HeightModuleProjection, horizonPointNext.HeightModuleProjection);
                    }
                }
                // Clamp, because the subtraction can exceed the horizon area.
                if (horizonPoint.ShadedHorizonArea < 0)
                {
                    horizonPoint.ShadedHorizonArea = 0;
                }
                counter++;
            }

            var totalShadowedArea = list.Sum(point => point.ShadedHorizonArea);
            // The divisor is the sky area seen by a plane tilted by moduleElevation, π when flat.
            // E.g. a flat module with a constant 30° horizon all round sums to π·sin²30°, giving a
            // factor of 0.25.
            _diffuseShadowFactor = totalShadowedArea / (Math.PI / 2 * (1 + Math.Cos(moduleElevation)));

            return list;
        }

        /// <summary>
        /// Elevation of the module plane's edge seen toward the point's azimuth, atan(tan β·cos(az
        /// − moduleAz + π)). E.g. β of 30° gives 30° on the side facing away from the module
        /// azimuth and −30° on its side. From π/2 on, the tangent is unusable, so ±π/2 is used by
        /// side.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetProjectedModuleHeight(HorizonPoint horizonPoint, double moduleElevation, double moduleAzimuth)
        {
            //https://wiki.tum.de/display/lfe/Solar+Irradiance
            if (moduleElevation < Math.PI/2)
            {
                var tanbetan = Math.Tan(moduleElevation)*
                               Math.Cos(horizonPoint.Azimuth - moduleAzimuth + Math.PI);
                horizonPoint.HeightModuleProjection = Math.Atan(tanbetan);
            }
            else if (Math.Cos(horizonPoint.Azimuth - moduleAzimuth + Math.PI) > 0)
            {
                horizonPoint.HeightModuleProjection = Math.PI / 2;
            }
            else
            {
                horizonPoint.HeightModuleProjection = -Math.PI / 2;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetShadedHorizonArea(double azimuth1, 
            double azimuth2, double elevation1, double elevation2)
        {
            // With equal elevations the general formula would divide zero by zero, so the closed
            // form 0.5·Δaz·sin²e is used.
            if (elevation1 == elevation2)
                return 0.5 * (azimuth2 - azimuth1) *
                       Math.Pow((Math.Sin(elevation1)), 2);
            // Assumes elevation changes linearly between the points; the bracket is the mean of
            // sin² over that change.
            return 0.5 *
                       (azimuth2 - azimuth1) *
                       (0.5 +
                        0.25*
                            (Math.Sin(2*elevation1) -
                             Math.Sin(2*elevation2)) /
                            (elevation2 - elevation1));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MeteoShadowModelOutput GetShadowing(MeteoShadowModelInput input)
        {
            var output = new MeteoShadowModelOutput();
            switch (_model)
            {
                case ShadowModelType.Percentage:
                    output = GetPercentage(input);
                    break;
                case ShadowModelType.DiffuseOnly:
                    output = GetDiffuseOnly(input);
                    break;
                case ShadowModelType.Horizon:
                    output = GetHorizon(input);
                    break;
                default:
                    // Covers every type other than the three handled, falling back to Percentage.
                    output = GetPercentage(input);
                    break;
            }
            return output;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private MeteoShadowModelOutput GetPercentage(MeteoShadowModelInput input)
        {
            var output = new MeteoShadowModelOutput();
            
            // Direct and isotropic parts are both scaled by the same factor.
            output.IrradianceAnisotropic = input.IrradianceAnisotropic * _irradianceFactor;
            output.IrradianceIsotropic = input.IrradianceIsotropic*_irradianceFactor;
            
            return output;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private MeteoShadowModelOutput GetDiffuseOnly(MeteoShadowModelInput input)
        {
            var output = new MeteoShadowModelOutput();

            // Factor 1 leaves the anisotropic part unchanged, so only the isotropic part is
            // shaded.
            double f2 = 1;

            output.IrradianceAnisotropic = input.IrradianceAnisotropic * f2;
            output.IrradianceIsotropic = input.IrradianceIsotropic * _irradianceFactor;

            return output;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private MeteoShadowModelOutput GetHorizon(MeteoShadowModelInput input)
        {
            // https://wiki.tum.de/display/lfe/Solar+Irradiance
            var output=new MeteoShadowModelOutput();
            
            // Radians are truncated to a whole degree used as list index, e.g. 1.6 rad → 91.67° →
            // 91. This relies on one horizon point per degree, ordered from 0.
            var sunAzimut = (int) (input.SunAzimut*180/Math.PI);
            // Shaded when the horizon at that degree is higher than the sun; both angles are in
            // radians.
            var shadow = _horizonList[sunAzimut].Elevation > input.SunElevation;

            var direct = input.IrradianceAnisotropic;
            output.IrradianceAnisotropic = shadow ? 0 : direct;
            // The isotropic reduction does not depend on the sun's position; it was fixed in
            // Initialize.
            output.IrradianceIsotropic = (1 - _diffuseShadowFactor) * input.IrradianceIsotropic;

            return output;
        }
    }

    /// <summary>
    /// Angles are in radians, as GetHorizon converts the azimuth from radians to degrees.
    /// </summary>
    public class MeteoShadowModelInput
    {
        public double IrradianceAnisotropic;
        public double IrradianceIsotropic;
        public double SunAzimut;
        public double SunElevation;
    }

    public class MeteoShadowModelOutput
    {
        public double IrradianceAnisotropic;
        public double IrradianceIsotropic;
    }

    public class HorizonPoint
    {
        /// <summary>
        /// Filled by GethorizonData; clamped there to zero or more.
        /// </summary>
        public double ShadedHorizonArea;
        public double Azimuth;
        public double Elevation;
        public double HeightModuleProjection;
        /// <summary>
        /// The higher of the horizon elevation and the module plane's edge in this direction.
        /// </summary>
        public double HeightShadow
        {
            get { return Math.Max(Elevation, HeightModuleProjection); }
        }
    }
}
