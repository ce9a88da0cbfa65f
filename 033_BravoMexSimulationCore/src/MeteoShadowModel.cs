/*
 * Reduces direct and isotropic irradiance for shading in one of three ways picked at construction:
 * a fixed fraction on both parts, the fraction on the isotropic part only, or a horizon profile.
 * Initialize must run after the constructor and before GetShadowing. It derives the reduction
 * factor or, for Horizon, the shaded areas and the isotropic loss ratio that GetShadowing reads.
 * In Horizon mode, direct light is cut when the horizon point for the sun's whole-degree azimuth
 * stands above the sun.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BravoMex.Simulation.Core
{
    public class MeteoShadowModel
    {
        #region "Fields"
        private ShadowModelType _modelType;
        private double _percentage;
        private double[] _horizonAzimuth;
        private double[] _horizonElevation;
        /// <summary>
        /// Holds 1 − shadow fraction; it stays 0 until Initialize runs, so both parts would be
        /// zeroed.
        /// </summary>
        private double _diffuseReduction;
        private List<HorizonPoint> _horizonInfo;
        /// <summary>
        /// Horizon-shaded share of the sky the module sees, set in GetHorizonInfo.
        /// </summary>
        private double _lossRatio;
        #endregion

        #region "Constructors"
        /// <summary>
        /// Only the arguments for the chosen type are stored; the others are ignored.
        /// </summary>
        public MeteoShadowModel(string model, double shadowPercentage, double[] horizonAngleAzimuth, double[] horizonAngleElevation)
        {
            _modelType = (ShadowModelType)Enum.Parse(typeof(ShadowModelType), model);

            switch (_modelType)
            {
                case ShadowModelType.Percentage:
                    _percentage = shadowPercentage;
                    break;
                case ShadowModelType.DiffuseOnly:
                    _percentage = shadowPercentage;
                    break;
                case ShadowModelType.Horizon:
                    _horizonAzimuth = horizonAngleAzimuth;
                    _horizonElevation = horizonAngleElevation;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion

        #region "Methods"
        public void Initialize(double moduleElevation, double moduleAzimuth)
        {
            switch (_modelType)
            {
                case ShadowModelType.Percentage:
                    _diffuseReduction = 1 - _percentage;
                    break;
                case ShadowModelType.DiffuseOnly:
                    _diffuseReduction = 1 - _percentage;
                    break;
                case ShadowModelType.Horizon:
                    _horizonInfo = GetHorizonInfo(moduleElevation, moduleAzimuth);
                    break;
            }
        }

        /// <summary>
        /// Pairs the azimuth and elevation arrays by index, so the elevation array needs at least
        /// as many entries as the azimuth array.
        /// </summary>
        private List<HorizonPoint> GetHorizonInfo(double moduleElevation, double moduleAzimuth)
        {
            List<HorizonPoint> points = new List<HorizonPoint>(360);

            for (int i = 0; i < _horizonAzimuth.Length; i++)
            {
                points.Add(new HorizonPoint()
                {
                    Azimuth = _horizonAzimuth[i],
                    Elevation = _horizonElevation[i]
                });
            }

            foreach (HorizonPoint p in points)
            {
                SetHeightModuleProjection(p, moduleElevation, moduleAzimuth);
            }

            // counter is the index of p1's successor. The last point pairs with a synthetic point
            // one degree (π/180) further on that carries the first point's elevation, which closes
            // the profile.
            int counter = 1;
            foreach (HorizonPoint p1 in points)
            {
                HorizonPoint p2;
                if (counter < _horizonAzimuth.Length)
                {
                    p2 = points[counter];
                }
                else
                {
                    p2 = new HorizonPoint()
                    {
                        Azimuth = p1.Azimuth + Math.PI / 180.0,
                        Elevation = points[0].Elevation
                    };
                }

                // Horizon area between the two azimuths. The part below the module plane's own
                // projection is subtracted, since the module does not see it anyway, and a
                // negative result is clamped to zero.
                p1.ShadedHorizonArea = GetArea(p1.Azimuth, p2.Azimuth, p1.Elevation, p2.Elevation);
                if (p1.ShadedHorizonArea > 0.0)
                {
                    if (p1.HeightModuleProjection > 0.0 || p2.HeightModuleProjection > 0.0)
                    {
                        p1.ShadedHorizonArea -= GetArea(p1.Azimuth, p2.Azimuth, p1.HeightModuleProjection, p2.HeightModuleProjection);
                    }
                }
                if (p1.ShadedHorizonArea < 0.0)
                {
                    p1.ShadedHorizonArea = 0.0;
                }
                counter++;
            }

            double sum = points.Sum(p => p.ShadedHorizonArea);

            // Divides by (π/2)(1 + cosβ), the same area measure of the sky the module sees.
            // Example: a flat module with a constant 30° horizon all round gives 0.5·2π·sin²30° ≈
            // 0.785 over π, a loss ratio of 0.25.
            _lossRatio = (sum / ((Math.PI / 2.0) * (1 + Math.Cos(moduleElevation))));

            return points;
        }

        private void SetHeightModuleProjection(HorizonPoint p, double moduleElevation, double moduleAzimuth)
        {
            // Elevation of the module plane seen in the point's azimuth: −β toward the module
            // azimuth, rising to +β directly opposite. For example, β = 30° at azimuth γm + π
            // gives atan(tan 30°) = 30°. Tilts of 90° or more use ±π/2 by the sign of the cosine.
            if (moduleElevation < Math.PI / 2.0)
            {
                double tan = Math.Tan(moduleElevation) * Math.Cos(p.Azimuth - moduleAzimuth + Math.PI);
                p.HeightModuleProjection = Math.Atan(tan);
            }
            else if (Math.Cos(p.Azimuth - moduleAzimuth + Math.PI) > 0)
            {
                p.HeightModuleProjection = Math.PI / 2.0;
            }
            else
            {
                p.HeightModuleProjection = -Math.PI / 2.0;
            }
        }
        /// <summary>
        /// Returns 0.5·(x2 − x1) times the mean of sin² over an elevation that changes linearly
        /// from y1 to y2. Equal elevations use sin²y1 directly, avoiding a zero divisor. Example:
        /// 1° (0.01745 rad) at a flat 30° gives 0.5·0.01745·0.25 ≈ 0.0022.
        /// </summary>
        private double GetArea(double x1, double x2, double y1, double y2)
        {
            if (y1 == y2)
            {
                return 0.5 * (x2 - x1) * Math.Pow(Math.Sin(y1), 2.0);
            }
            return 0.5 * (x2 - x1) * (0.5 + 0.25 * (Math.Sin(2.0 * y1) - Math.Sin(2.0 * y2)) / (y2 - y1));
        }

        public MeteoShadowModelOutput GetShadowing(MeteoShadowModelInput input)
        {
            MeteoShadowModelOutput output = new MeteoShadowModelOutput();

            switch (_modelType)
            {
                case ShadowModelType.Percentage:
                    output = GetPercentageShadows(input);
                    break;
                case ShadowModelType.DiffuseOnly:
                    output = GetDiffuseOnlyShadows(input);
                    break;
                case ShadowModelType.Horizon:
                    output = GetHorizonShadows(input);
                    break;
                default:
                    // A numeric value that matches no named member falls back to Percentage.
                    output = GetPercentageShadows(input);
                    break;
            }

            return output;
        }

        private MeteoShadowModelOutput GetPercentageShadows(MeteoShadowModelInput input)
        {
            // Example: a percentage of 0.2 leaves 0.8 of both parts.
            return new MeteoShadowModelOutput()
            {
                IrradianceAnisotropic = input.IrradianceAnisotropic * _diffuseReduction,
                IrradianceIsotropic = input.IrradianceIsotropic * _diffuseReduction
            };
        }

        private MeteoShadowModelOutput GetDiffuseOnlyShadows(MeteoShadowModelInput input)
        {
            return new MeteoShadowModelOutput()
            {
                IrradianceAnisotropic = input.IrradianceAnisotropic * 1,
                IrradianceIsotropic = input.IrradianceIsotropic * _diffuseReduction
            };
        }

        private MeteoShadowModelOutput GetHorizonShadows(MeteoShadowModelInput input)
        {
            MeteoShadowModelOutput output = new MeteoShadowModelOutput();
            // Truncates the sun azimuth to whole degrees and uses it as a list index, so the
            // profile is read as one point per degree starting at index 0. For example, 1.6 rad
            // (91.67°) reads index 91.
            int azi_Degree = (int)(input.SunAzimut * 180 / Math.PI);
            bool shadow = _horizonInfo[azi_Degree].Elevation > input.SunElevation;
            double tempM = input.IrradianceAnisotropic;
            output.IrradianceAnisotropic = shadow ? 0.0 : tempM;
            // The isotropic loss does not depend on the sun position; it uses the ratio fixed by
            // Initialize.
            output.IrradianceIsotropic = (1 - _lossRatio) * input.IrradianceIsotropic;
            return output;
        }
        #endregion
    }

    public class MeteoShadowModelInput
    {
        #region "Properties"
        public double IrradianceAnisotropic;
        public double IrradianceIsotropic;
        public double SunAzimut;
        public double SunElevation;
        #endregion
    }

    public class MeteoShadowModelOutput
    {
        #region "Properties"
        public double IrradianceAnisotropic;
        public double IrradianceIsotropic;
        #endregion
    }

    public class HorizonPoint
    {
        #region "Properties"
        public double ShadedHorizonArea;
        public double Azimuth;
        public double Elevation;
        public double HeightModuleProjection;
        #endregion

        public double HeightShadow
        {
            get
            {
                // The higher of the horizon and the module plane in this azimuth.
                return Math.Max(Elevation, HeightModuleProjection);
            }
        }
    }
}
