/*
 * Computes irradiance on a module's rear side with a model chosen once from a string. The
 * constructor parses the name into the enum, and each GetBacksideIrradiance call dispatches on it.
 * None and RoofParallel return zeros. Vertical mirrors the module angles and delegates to the
 * transposition model carried in the input. ViewFactor averages ground-reflected light over
 * sampled ground points and adds a sky term. Each call returns a new output object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BravoMex.Simulation.General
{
    public class MeteoBacksideIrradianceModel
    {
        private MeteoBacksideIrradianceModelType meteoBacksideIrradianceModelType;

        public MeteoBacksideIrradianceModel(string model)
        {
            // Enum.Parse is case-sensitive and throws ArgumentException for an unknown name, so a
            // bad model string fails at construction.
            meteoBacksideIrradianceModelType = (MeteoBacksideIrradianceModelType) Enum.Parse(typeof(MeteoBacksideIrradianceModelType), model);
        }

        public MeteoBacksideIrradianceModelOutput GetBacksideIrradiance(MeteoBacksideIrradianceModelInput input)
        {
            MeteoBacksideIrradianceModelOutput output = new MeteoBacksideIrradianceModelOutput();
            switch (meteoBacksideIrradianceModelType)
            {
                case MeteoBacksideIrradianceModelType.None:
                    output = None();
                    break;
                // RoofParallel is treated like None and gives zero rear irradiance.
                case MeteoBacksideIrradianceModelType.RoofParallel:
                    output = None();
                    break;
                case MeteoBacksideIrradianceModelType.Vertical:
                    output = Vertical(input);
                    break;
                case MeteoBacksideIrradianceModelType.ViewFactor:
                    output = ViewFactor(input);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return output;
        }

        private MeteoBacksideIrradianceModelOutput None()
        {
            return new MeteoBacksideIrradianceModelOutput()
            {
                IrradianceBacksideFromGround = 0,
                IrradianceBacksideFromModule = 0,
                IrradianceBacksideFromSky = 0,
                IrradianceBacksideTotal = 0
            };
        }

        private MeteoBacksideIrradianceModelOutput Vertical(MeteoBacksideIrradianceModelInput i)
        {
            double elevationSun = i.ElevationSun; // alpha
            double azimuthSun = i.AzimuthSun; // psi
            // Mirrors the module to its rear face: a tilt of 0.52 rad (30°) becomes 2.62 rad
            // (150°), and the next line turns the azimuth by π.
            double elevationModule = Math.PI - i.ElevationModule; //kategorie-wechsel: Rueckseite von sueden v. Norden betrachtet
            double azimuthModule = Math.PI + i.AzimuthModule; //kategorie-wechsel: Rueckseite von sueden v. Norden betrachtet

            double cosAOI =
                (-1 * Math.Cos(elevationSun) * Math.Sin(elevationModule) *
                 Math.Cos(azimuthSun - azimuthModule + Math.PI) +
                 Math.Sin(elevationSun) *
                 Math.Cos(elevationModule));

            // Isotropic irradiance goes in as diffuse and anisotropic as direct. The
            // ground-reflected, diffuse and global results become the ground, sky and total parts.
            MeteoTranspositionModelInput meteoTranspositionModelInput = new MeteoTranspositionModelInput()
            {
                ElevationSun = elevationSun,
                AzimuthSun = azimuthSun,
                ElevationModule = elevationModule,
                AzimuthModule = azimuthModule,
                Albedo = i.Albedo,
                IrradianceClearSky = i.IrradianceClearSky,
                IrradianceDiffuse = i.IrradianceIsotropic,
                IrradianceDirect = i.IrradianceAnisotropic,
                CosineOfAngleOfIncident = cosAOI,
            };

            MeteoTranspositionModelOutput outputApproxRue = i.MeteoTranspositionModel.GetIrradianceOnTiltedSurface(meteoTranspositionModelInput);

            return new MeteoBacksideIrradianceModelOutput()
            {
                IrradianceBacksideFromGround = outputApproxRue.IrradianceGroundReflectedTilted,
                IrradianceBacksideFromModule = 0,
                IrradianceBacksideFromSky = outputApproxRue.IrradianceDiffuseTilted,
                IrradianceBacksideTotal = outputApproxRue.IrradianceGlobalTilted,
            };
        }

        private MeteoBacksideIrradianceModelOutput ViewFactor(MeteoBacksideIrradianceModelInput i)
        {
            // Abschattung durch andere Module ...
            double groundShading = i.ShadingByMountingStructure;

            double deltaM = i.RowDistanceOfMountingStructure;
            double bM = i.WidthOfMountingStructure;
            double hM = i.HeightFromGroundOfMountingStructure;

            // Ground origin under the module's lower edge, which sits at height hM; all bounds
            // x1..x6 are measured from it.
            double cS = 0;

            // Modulneigung
            double betaN = i.ElevationModule;
            //Hoehenwinkel der Sonne
            double gammaN = i.ElevationSun;

            double sinBetaN = Math.Sin(betaN);
            double cosBetaN = Math.Cos(betaN);
            double tanBetaN = Math.Tan(betaN);

            double sinGammaN = Math.Sin(gammaN);
            double cosGammaN = Math.Cos(gammaN);

            double sinPsiM = Math.Sin(i.AzimuthModule);
            double cosPsiM = Math.Cos(i.AzimuthModule);

            double sinPsiSun = Math.Sin(i.AzimuthSun);
            double cosPsiSun = Math.Cos(i.AzimuthSun);

            // Richtungskosinus Sonne

            double skIntem = sinPsiSun * cosGammaN * sinPsiM + cosPsiSun * cosGammaN * cosPsiM;
            double kS1 = sinPsiM * skIntem;
            double kS2 = cosPsiM * skIntem;
            double kS3 = sinGammaN;

            // Reduces to acos(skIntem / sqrt(skIntem² + sin²γ)), the sun elevation projected
            // across the rows. With the sun on the module azimuth, skIntem = cos γ, so the
            // projection equals γ.
            double alphaProjection = Math.Acos((skIntem * sinPsiM * sinPsiM + skIntem * cosPsiM * cosPsiM) / Math.Sqrt(kS1 * kS1 + kS2 * kS2 + kS3 * kS3));

            double tanAlpha = Math.Tan(alphaProjection);

            // Grenzen
            double x1 = cS - hM / tanBetaN;

            double x2 = cS + deltaM + hM * (deltaM - bM * cosBetaN) / (bM * sinBetaN);

            double arcTanCond = Math.Atan((bM * sinBetaN) / (deltaM - bM * cosBetaN));

            // True when the projected sun is steeper than the line from the upper edge to the next
            // row's lower edge. Then x3..x6 bound two directly lit strips; otherwise the values
            // 1,0,1,0 make both intervals empty, so no sample gets direct light.
            bool if2Cond = alphaProjection > arcTanCond;

            double x3 = if2Cond == true ? cS + bM * cosBetaN - deltaM + (hM + bM * sinBetaN) / tanAlpha : 1;

            double x4 = if2Cond == true ? cS + hM / tanAlpha : 0;

            double x5 = if2Cond == true ? cS + bM * cosBetaN + (hM + bM * sinBetaN) / tanAlpha : 1;

            double x6 = if2Cond == true ? cS + deltaM + hM / tanAlpha : 0;

            List<double> fsSrc = new List<double>();
            // Steps by one hundredth of the strip, giving about a hundred ground samples.
            for (double i2 = x1; i2 <= x2; i2 = i2 + (x2 - x1) / 100)
            {
                double xx;
                double fs;

                // Randbedingungen, ob PV-Reihe das Ufer lokalisiert
                if ((i2 >= x3 && i2 <= x4) || (i2 >= x5 && i2 <= x6))
                {
                    xx = i.IrradianceAnisotropic;
                }
                else
                {
                    xx = 0;
                }

                // Angles from ground point i2 to the row edges. Adding π to negative atan results
                // keeps them in [0, π), so their differences give the sky openings.
                double inner1 = Math.Atan((hM + bM * sinBetaN) / (-i2 - (deltaM - bM * cosBetaN)));
                if (inner1 < 0) inner1 = inner1 + Math.PI;
                double inner2a = Math.Atan((hM) / -i2);
                if (inner2a < 0) inner2a = inner2a + Math.PI;
                double inner3 = Math.Atan((hM + bM * sinBetaN) / (-i2 + bM * cosBetaN));
                if (inner3 < 0) inner3 = inner3 + Math.PI;
                double inner4 = Math.Atan((hM) / (-i2 + deltaM));
                if (inner4 < 0) inner4 = inner4 + Math.PI;

                fs = i.IrradianceIsotropic * (Math.Max(0.00, inner1 - inner2a) + Math.Max(0.00, inner3 - inner4)) / Math.PI;

                double einbauwinkelcorrected = xx + fs;

                double phiRho = (i.Albedo * einbauwinkelcorrected);
                double xr = Math.Cos(Math.PI / 2 - ((inner2a + inner3) / 2 - betaN));
                // Weight 1 − B0(1/xr − 1), floored at 0: B0 = 0.05 and xr = 0.5 give 0.95. A zero
                // xr gives weight 0 instead of dividing by zero.
                double groundShadingDependingOnAlbedo = xr != 0 ? Math.Max(0, 1 - i.B0 * (1 / xr - 1)) : 0;
                // Albedo times ground irradiance, times the point's view fraction from the rear
                // face, the weight and the unshaded share.
                double fsAndGr = (phiRho) * ((inner2a - inner3) / (Math.PI)) * groundShadingDependingOnAlbedo * (1 - groundShading);
                fsSrc.Add(fsAndGr);
            }

            double avg = fsSrc.Average();
            // A NaN average is replaced by 0 before it reaches the total.
            double fsa = double.IsNaN(avg) ? 0 : avg;

            // No module-to-module reflection is modelled.
            double fwm = 0;

            // Elevation of the next row's upper edge seen from the module's lower edge. The sky
            // part uses the angle between the tilt and this elevation, as a fraction of π,
            // weighted like the ground part.
            double sigmaLambdaMin = Math.Atan((bM * sinBetaN) / (deltaM + bM * cosBetaN));
            double xr2 = Math.Cos(Math.PI / 2 - (betaN - sigmaLambdaMin) / 2);
            double groundShadingDependingOnAlbedo2 = xr2 != 0 ? Math.Max(0, 1 - i.B0 * (1 / xr2 - 1)) : 0;
            double fwf = i.IrradianceIsotropic * ((betaN - sigmaLambdaMin) / (Math.PI)) * groundShadingDependingOnAlbedo2 * (1 - groundShading);


            double fGesamt = fsa + fwm + fwf;

            return new MeteoBacksideIrradianceModelOutput()
            {
                IrradianceBacksideFromGround = fsa,
                IrradianceBacksideFromModule = fwm,
                IrradianceBacksideFromSky = fwf,
                IrradianceBacksideTotal = fGesamt
            };
        }
    }
}
