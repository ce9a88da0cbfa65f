/*
 * Computes the irradiance reaching the rear face of a module for one time step, using one of four
 * methods fixed at construction. None and RoofParallel return all-zero output. Vertical mirrors
 * the module orientation to the rear side and passes it to the MeteoTranspositionModel carried on
 * the input. ViewFactor works on a 2-D section of module rows: it samples ground points that the
 * rear face sees and adds ground-reflected light to the sky light the rear face sees directly.
 * Angles are read in radians, and every method leaves the module-to-module part at zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BravoMex.Simulation.Core
{
    public class MeteoBacksideIrradianceModel
    {
        #region "Fields"

        /// <summary>
        /// Chosen once from the constructor's string; GetBacksideIrradiance branches on it at every
        /// call.
        /// </summary>
        private MeteoBacksideIrradianceModelType _modelType;
        #endregion

        #region "Constructors"
        public MeteoBacksideIrradianceModel(string model)
        {
            // Enum.Parse is case-sensitive here and throws ArgumentException for an unknown name.
            // A numeric string that matches no member still parses, then reaches the
            // ArgumentOutOfRangeException in GetBacksideIrradiance.
            _modelType = (MeteoBacksideIrradianceModelType)Enum.Parse(typeof(MeteoBacksideIrradianceModelType), model);
        }

        #endregion

        #region "Methods"
        /// <summary>
        /// The input is ignored for None and RoofParallel, while Vertical also needs
        /// input.MeteoTranspositionModel to be set.
        /// </summary>
        public MeteoBacksideIrradianceModelOutput GetBacksideIrradiance(MeteoBacksideIrradianceModelInput input)
        {
            MeteoBacksideIrradianceModelOutput output = new MeteoBacksideIrradianceModelOutput();

            switch (_modelType)
            {
                case MeteoBacksideIrradianceModelType.None:
                    output = GetBacksideIrradianceWithNoEffectOfBacksideIrradiance();
                    break;
                case MeteoBacksideIrradianceModelType.RoofParallel:
                    output = GetBacksideIrradianceWithNoEffectOfBacksideIrradiance();
                    break;
                case MeteoBacksideIrradianceModelType.Vertical:
                    output = GetBacksideIrradianceWithAssumingPerfectVertical(input);
                    break;
                case MeteoBacksideIrradianceModelType.ViewFactor:
                    output = GetBacksideIrradianceWithByConsideringViewFactor(input);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return output;
        }

        private MeteoBacksideIrradianceModelOutput GetBacksideIrradianceWithNoEffectOfBacksideIrradiance()
        {
            return new MeteoBacksideIrradianceModelOutput()
            {
                IrradianceBacksideFromGround = 0,
                IrradianceBacksideFromModule = 0,
                IrradianceBacksideFromSky = 0,
                IrradianceBacksideTotal = 0
            };
        }

        /// <summary>
        /// Treats the rear face as a module of its own: tilt β becomes π − β and the azimuth turns
        /// by π. So a 30° tilt facing 180° is transposed as a 150° tilt facing 360°.
        /// </summary>
        private MeteoBacksideIrradianceModelOutput GetBacksideIrradianceWithAssumingPerfectVertical(MeteoBacksideIrradianceModelInput input)
        {
            double elevationSun = input.ElevationSun;
            double azimuthSun = input.AzimuthSun;
            double elevationModule = Math.PI - input.ElevationModule;
            double azimuthModule = Math.PI + input.AzimuthModule;
            // Because cos(x + π) = −cos(x), this expands to cos(hs)·sin(β')·cos(γs − γm') +
            // sin(hs)·cos(β'), the usual incidence cosine. With the sun on the rear azimuth it
            // reduces to sin(hs + β').
            double cosineOfIncident = (-1) * Math.Cos(elevationSun) * Math.Sin(elevationModule) * Math.Cos(azimuthSun - azimuthModule + Math.PI) + Math.Sin(elevationSun) * Math.Cos(elevationModule);

            // The isotropic input goes into the transposition's diffuse slot and the anisotropic
            // input into its direct slot.
            MeteoTranspositionModelInput meteoTranspositionInput = new MeteoTranspositionModelInput()
            {
                ElevationSun = elevationSun,
                AzimuthSun = azimuthSun,
                ElevationModule = elevationModule,
                AzimuthModule = azimuthModule,
                Albedo = input.Albedo,
                IrradianceClearSky = input.IrradianceClearSky,
                IrradianceDiffuse = input.IrradianceIsotropic,
                IrradianceDirect = input.IrradianceAnisotropic,
                CosineOfAngleOfIncident = cosineOfIncident
            };

            MeteoTranspositionModelOutput meteoTranspositionOutput = input.MeteoTranspositionModel.GetIrradianceOnTiltedSurface(meteoTranspositionInput);

            // Total is the transposition's global value, which includes the direct part, so it
            // need not equal ground plus sky.
            return new MeteoBacksideIrradianceModelOutput()
            {
                IrradianceBacksideFromGround = meteoTranspositionOutput.IrradianceGroundReflectedTilted,
                IrradianceBacksideFromModule = 0,
                IrradianceBacksideFromSky = meteoTranspositionOutput.IrradianceDiffuseTilted,
                IrradianceBacksideTotal = meteoTranspositionOutput.IrradianceGlobalTilted,
            };
        }

        /// <summary>
        /// Models three equal rows whose lower edges sit at x = −D, 0 and D, each of slant width W
        /// tilted by β and raised H above the ground. Ground points are sampled across the stretch
        /// the rear face of the row at 0 sees. Each point is lit by direct light where unshaded and
        /// by the sky it sees; the share it reflects onto the rear face is averaged and added to
        /// the sky the rear face sees.
        /// </summary>
        private MeteoBacksideIrradianceModelOutput GetBacksideIrradianceWithByConsideringViewFactor(MeteoBacksideIrradianceModelInput input)
        {
            // Every reflected and sky term is multiplied by (1 − this value).
            double shadowTartetToSM = input.ShadingByMountingStructure;
            double distanceTotalBacksideRowVertical = input.RowDistanceOfMountingStructure;
            double widthOfMountingStructureVertical = input.WidthOfMountingStructure;
            double heightOfMountingStructureVertical = input.HeightFromGroundOfMountingStructure;
            // Horizontal offset of the lower edge; held at zero, so that edge sits at x = 0.
            double heightOfMountingStructureHorizontal = 0;

            double moduleTiltSine = Math.Sin(input.ElevationModule);
            double moduleTiltCosine = Math.Cos(input.ElevationModule);
            double moduleTiltTan = Math.Tan(input.ElevationModule);

            double sunElevationSine = Math.Sin(input.ElevationSun);
            double sunElevationInvSine = Math.Cos(input.ElevationSun);

            double moduleAzimuthSine = Math.Sin(input.AzimuthModule);
            double moduleAzimuthCosine = Math.Cos(input.AzimuthModule);

            double sunAzimuthSine = Math.Sin(input.AzimuthSun);
            double sunAzimuthCosine = Math.Cos(input.AzimuthSun);

            // Equals cos(hs)·cos(γs − γm), the horizontal part of the sun direction along the
            // module azimuth; it is negative when the sun is behind the module.
            double vectorCollision = sunAzimuthSine * sunElevationInvSine * moduleAzimuthSine + sunAzimuthCosine * sunElevationInvSine * moduleAzimuthCosine;

            double projectionProduct1 = vectorCollision * moduleAzimuthSine;
            double projectionProduct2 = vectorCollision * moduleAzimuthCosine;
            double moduleProjectionDenominator = sunElevationSine;

            // The numerator reduces to vectorCollision and the root to √(vectorCollision² +
            // sin²hs). The result is therefore the sun's elevation within the vertical plane of
            // the module azimuth, in 0 to π. Example: a sun on the module azimuth at 30° elevation
            // gives acos(0.866 / 1) = 30°, while a sun behind the module gives more than 90°.
            double moduleProjectionRadians = Math.Acos((vectorCollision * moduleAzimuthSine * moduleAzimuthSine + vectorCollision * moduleAzimuthCosine * moduleAzimuthCosine)
                                                                        / Math.Sqrt(projectionProduct1 * projectionProduct1 + projectionProduct2 * projectionProduct2 + moduleProjectionDenominator * moduleProjectionDenominator));
            double moduleProjectionTan = Math.Tan(moduleProjectionRadians);

            double beginningOfShadow;
            double endOfShadow;

            // Where the module plane through the lower edge (0, H) meets the ground; H = 1 and β =
            // 45° give −1.
            beginningOfShadow = heightOfMountingStructureHorizontal - heightOfMountingStructureVertical / moduleTiltTan;
            // Where the line from the upper edge through the next row's lower edge (D, H) meets
            // the ground. With D = 5, W = 2, β = 30° and H = 1 this is 5 + 1·(5 − 1.732)/1 ≈ 8.27,
            // while the start is −1.73.
            endOfShadow = heightOfMountingStructureHorizontal + distanceTotalBacksideRowVertical + heightOfMountingStructureVertical * (distanceTotalBacksideRowVertical - widthOfMountingStructureVertical * moduleTiltCosine) / (widthOfMountingStructureVertical * moduleTiltSine);

            List<double> productOfTargetToModule = new List<double>();

            double angle1;
            double angle2;
            double angle3;
            double changeTerm2;
            double pGround;

            // Elevation of the line from the upper edge down to the next row's lower edge,
            // compared below with the sun's profile angle.
            double shadowEndVectorVerticalAngle = Math.Atan(widthOfMountingStructureVertical * moduleTiltSine / (distanceTotalBacksideRowVertical - widthOfMountingStructureVertical * moduleTiltCosine));

            bool isModuleProjectionPileIndicentAngleLargerThanShadowVerticalAngle;
            isModuleProjectionPileIndicentAngleLargerThanShadowVerticalAngle = moduleProjectionRadians > shadowEndVectorVerticalAngle;

            double beginningOfShadow1 = isModuleProjectionPileIndicentAngleLargerThanShadowVerticalAngle ? heightOfMountingStructureHorizontal + widthOfMountingStructureVertical * moduleTiltCosine - distanceTotalBacksideRowVertical + (heightOfMountingStructureVertical + widthOfMountingStructureVertical * moduleTiltSine) / moduleProjectionTan : 1;
            double beginningOfShadow2 = isModuleProjectionPileIndicentAngleLargerThanShadowVerticalAngle ? heightOfMountingStructureHorizontal + heightOfMountingStructureVertical / moduleProjectionTan : 0;


            double endOfShadow1 = isModuleProjectionPileIndicentAngleLargerThanShadowVerticalAngle ? heightOfMountingStructureHorizontal + widthOfMountingStructureVertical * moduleTiltCosine + (heightOfMountingStructureVertical + widthOfMountingStructureVertical * moduleTiltSine) / moduleProjectionTan : 1;
            double endOfShadow2 = isModuleProjectionPileIndicentAngleLargerThanShadowVerticalAngle ? heightOfMountingStructureHorizontal + distanceTotalBacksideRowVertical + heightOfMountingStructureVertical / moduleProjectionTan : 0;

            // Steps by 1/100 of the span, giving about 101 samples. When the end lies before the
            // start, the body never runs and the list stays empty.
            for (double i = beginningOfShadow; i <= endOfShadow; i = i + (endOfShadow - beginningOfShadow) / 100)
            {
                double irradiance = ((i >= beginningOfShadow1 && i <= beginningOfShadow2) || (i >= endOfShadow1 && i <= endOfShadow2))
                    ? input.IrradianceAnisotropic : 0;

                // angle1, angle2, angle3 and changeTerm2 are elevation angles from ground point i
                // to, in turn, the upper edge of the row at −D, the lower and upper edges of the
                // row at 0, and the lower edge of the row at D. Adding π when atan is negative
                // measures each from the +x direction, in 0 to π.
                angle1 = Math.Atan((heightOfMountingStructureVertical + widthOfMountingStructureVertical * moduleTiltSine) / (-i - (distanceTotalBacksideRowVertical - widthOfMountingStructureVertical * moduleTiltCosine)));
                if (angle1 < 0)
                {
                    angle1 = angle1 + Math.PI;
                }

                angle2 = Math.Atan(heightOfMountingStructureVertical / -i);
                if (angle2 < 0)
                {
                    angle2 = angle2 + Math.PI;
                }

                angle3 = Math.Atan((heightOfMountingStructureVertical + widthOfMountingStructureVertical * moduleTiltSine) / (-i + widthOfMountingStructureVertical * moduleTiltCosine));
                if (angle3 < 0)
                {
                    angle3 = angle3 + Math.PI;
                }

                changeTerm2 = Math.Atan(heightOfMountingStructureVertical / (-i + distanceTotalBacksideRowVertical));
                if (changeTerm2 < 0)
                {
                    changeTerm2 += Math.PI;
                }

                // Sky seen from the ground point through the gaps on either side of the row at 0:
                // each angle span is clamped at zero, divided by π and multiplied by the isotropic
                // irradiance.
                pGround = input.IrradianceIsotropic * (Math.Max(0, angle1 - angle2) + Math.Max(0, angle3 - changeTerm2)) / Math.PI;

                double irradianceEffectiveOnModule = irradiance + pGround;

                double irradianceReflected = input.Albedo * irradianceEffectiveOnModule;

                // Mid-direction toward the rear face, taken relative to the tilt. Its cos(π/2 −
                // x), which is sin(x), feeds the same 1 − B0·(1/cos − 1) factor used elsewhere,
                // and a zero cosine gives zero.
                double averangeAngle = (angle2 + angle3) / 2 - input.ElevationModule;
                double averangeAngleCosine = Math.Cos(Math.PI / 2.0 - averangeAngle);
                double factorOfReflection = averangeAngleCosine != 0 ? (Math.Max(0, 1.0 - input.B0 * (1.0 / averangeAngleCosine - 1))) : 0;

                // (angle2 − angle3)/π is the share of the ground point's view taken up by the rear
                // face of the row at 0.
                double pGroundReflectedTiltAfterReflection = irradianceReflected * (angle2 - angle3) / Math.PI * factorOfReflection * (1 - shadowTartetToSM);
                productOfTargetToModule.Add(pGroundReflectedTiltAfterReflection);
            }

            double tempx1;
            double tempx2;
            double irradianceFromModule;
            double fp2;
            double targetAngle;
            double targetCosine;
            double factor;
            double irradianceTotalTiltedBackside;


            // Mean over the samples, or zero for an empty list. A NaN mean, which any NaN sample
            // produces, also becomes zero.
            tempx1 = (productOfTargetToModule.Count > 0) ? productOfTargetToModule.Average() : 0;
            tempx2 = double.IsNaN(tempx1) ? 0 : tempx1;

            irradianceFromModule = 0;

            // Elevation of the line from the row's lower edge to the next row's upper edge; the
            // rear face sees sky between this line and its own plane. Example: W = 2, β = 30°, D =
            // 5 gives 8.45°, a span of 0.376 rad, and 0.376/π ≈ 0.12 of the isotropic irradiance
            // before the factor.
            targetAngle = Math.Atan(widthOfMountingStructureVertical * moduleTiltSine / (distanceTotalBacksideRowVertical + widthOfMountingStructureVertical * moduleTiltCosine));
            targetCosine = Math.Cos(Math.PI / 2.0 - (input.ElevationModule - targetAngle) / 2);
            // Same incidence factor as the ground term, taken at half the sky span.
            factor = targetCosine != 0 ? (Math.Max(0, 1.0 - input.B0 * (1.0 / targetCosine - 1))) : 0;
            fp2 = Math.Max(0, input.IrradianceIsotropic * (input.ElevationModule - targetAngle) / Math.PI * factor * (1 - shadowTartetToSM));

            irradianceTotalTiltedBackside = tempx2 + irradianceFromModule + fp2;

            return new MeteoBacksideIrradianceModelOutput()
            {
                IrradianceBacksideFromGround = tempx2,
                IrradianceBacksideFromModule = 0,
                IrradianceBacksideFromSky = fp2,
                IrradianceBacksideTotal = irradianceTotalTiltedBackside,
            };
        }
        #endregion
    }

    public class MeteoBacksideIrradianceModelInput
    {
        #region "Properties"
        /// <summary>
        /// Angles in this class are in radians.
        /// </summary>
        public double ElevationModule;
        public double AzimuthModule;
        public double ElevationSun;
        public double AzimuthSun;
        /// <summary>
        /// Applied as a fraction: terms are multiplied by 1 minus this value.
        /// </summary>
        public double ShadingByMountingStructure;
        /// <summary>
        /// Row pitch D, slant width W and lower-edge height H of the view-factor geometry, all in
        /// the same length unit.
        /// </summary>
        public double RowDistanceOfMountingStructure;
        public double WidthOfMountingStructure;
        public double HeightFromGroundOfMountingStructure;
        public double IrradianceAnisotropic;
        public double IrradianceIsotropic;
        public double IrradianceClearSky;
        /// <summary>
        /// Coefficient in the incidence factor max(0, 1 − B0·(1/cos − 1)).
        /// </summary>
        public double B0;
        public double Albedo;
        /// <summary>
        /// Read only by the Vertical model.
        /// </summary>
        public MeteoTranspositionModel MeteoTranspositionModel;
        #endregion
    }

    public class MeteoBacksideIrradianceModelOutput
    {
        #region "Properties"
        public double IrradianceBacksideTotal;
        public double IrradianceBacksideFromGround;
        public double IrradianceBacksideFromModule;
        public double IrradianceBacksideFromSky;
        #endregion
    }
}
