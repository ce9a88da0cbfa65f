/*
 * Transposes horizontal direct and diffuse irradiance onto a tilted plane using one of five sky
 * models chosen at construction: HayDavies, LiuJordan, Klucher, Perez and Reindl. Each method
 * takes the incidence cosine from the caller rather than deriving it from the angles. Each fills
 * the same six output fields, with the global value equal to the anisotropic part plus the
 * isotropic part (diffuse plus ground-reflected). Only Perez reads the coefficient table built in
 * the constructor, choosing a row by a sky-clearness bin.
 */
using System;

namespace BravoMex.Simulation.Core
{
    public class MeteoTranspositionModel
    {
        #region Field

        private TranspositionModelType _model;
        /// <summary>
        /// Eight rows of six coefficients; Perez takes row bin − 1 and uses entries 0–2 for F1 and
        /// 3–5 for F2.
        /// </summary>
        private double[][] _klCoeffs;
        #endregion

        #region Constructors

        public MeteoTranspositionModel(string model)
        {
            _klCoeffs = new double[][]
           {
                new [] {-0.008, 0.588, -0.062, -0.06, 0.072, -0.022},
                new [] {0.130, 0.683, -0.151, -0.019, 0.066, -0.029},
                new [] {0.330, 0.487, -0.221, 0.055, -0.064, -0.026},
                new [] {0.568, 0.187, -0.295, 0.109, -0.152, -0.014},
                new [] {0.873, -0.392, -0.362, 0.226, -0.462, 0.001},
                new [] {1.132, -1.237, -0.412, 0.288, -0.823, 0.056},
                new [] {1.060, -1.600, -0.359, 0.264, -1.127, 0.131},
                new [] {0.678, -0.327, -0.250, 0.156, -1.377, 0.251}
           };

            // Enum.Parse throws ArgumentException for an unknown name; a numeric string that
            // matches no member reaches the ArgumentOutOfRangeException at dispatch.
            _model = (TranspositionModelType)Enum.Parse(typeof(TranspositionModelType), model);
        }
        #endregion

        #region Methods

        public MeteoTranspositionModelOutput GetIrradianceOnTiltedSurface(MeteoTranspositionModelInput input)
        {
            MeteoTranspositionModelOutput output = new MeteoTranspositionModelOutput();

            switch (_model)
            {
                case TranspositionModelType.HayDavies:
                    output = GetIrradianceOnTiltedSurfaceWithHayDaviesTranspositionModel(input);
                    break;
                case TranspositionModelType.LiuJordan:
                    output = GetIrradianceOnTiltedSurfaceWithLiuJordanTranspositionModel(input);
                    break;
                case TranspositionModelType.Klucher:
                    output = GetIrradianceOnTiltedSurfaceWithKluchertTranspositionModel(input);
                    break;
                case TranspositionModelType.Perez:
                    output = GetIrradianceOnTiltedSurfaceWithPerezTranspositionModel(input);
                    break;
                case TranspositionModelType.Reindl:
                    output = GetIrradianceOnTiltedSurfaceWithReindlTranspositionModel(input);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return output;
        }

        private MeteoTranspositionModelOutput GetIrradianceOnTiltedSurfaceWithHayDaviesTranspositionModel(MeteoTranspositionModelInput input)
        {
            double sh = Math.Sin(input.ElevationSun);
            double cos_b = Math.Cos(input.ElevationModule);

            double cos_teta = input.CosineOfAngleOfIncident;
            // Rb = cosθ/sin(hs) is set to 0 when cosθ < 0.01 or sin(hs) < 0.035, which removes
            // beam light for a sun behind the plane or near the horizon. Example: cosθ 0.9 and
            // sin(hs) 0.5 give Rb 1.8.
            double Rb = (cos_teta < 0.01 || sh < 0.035) ? 0.0 : cos_teta / sh;

            // kb is direct over clear-sky irradiance, and 0 without clear-sky irradiance or at low
            // sun. Above 1 it is replaced by the direct share of the total; for example, direct
            // 600 and diffuse 200 give 0.75.
            double kb = input.IrradianceClearSky > 0 && sh > 0.035 ? input.IrradianceDirect / input.IrradianceClearSky : 0;
            if (kb > 1)
            {
                kb = 1 - input.IrradianceDiffuse / (input.IrradianceDirect + input.IrradianceDiffuse);
            }
            // IdC is the isotropic diffuse left after the circumsolar share kb is moved into Iic.
            // Id, the full isotropic diffuse, is reported as the diffuse output, while the
            // isotropic total uses IdC.
            double IdC = input.IrradianceDiffuse * ((1 - kb) * (1 + cos_b) / 2.0);
            double Id = input.IrradianceDiffuse * (1 + cos_b) / 2.0;
            // (1 − cosβ)/2 is the plane's view of the ground; β = 30° gives 0.067.
            double Ir = (input.IrradianceDiffuse + input.IrradianceDirect) * input.Albedo * (1 - cos_b) / 2.0;

            double Ib = input.IrradianceDirect * Rb;
            double Iic = input.IrradianceDiffuse * kb * Rb;

            double ii = Ib + Iic;
            double ig = IdC + Ir;
            double it = ii + ig;

            return new MeteoTranspositionModelOutput()
            {
                IrradianceGlobalTilted = it,
                IrradianceAnisotropicTilted = ii,
                IrradianceIsotropicTilted = ig,
                IrradianceDiffuseTilted = Id,
                IrradianceDirectTilted = Ib,
                IrradianceGroundReflectedTilted = Ir
            };
        }

        /// <summary>
        /// Treats all diffuse light as isotropic; beam light uses the same Rb gating as HayDavies.
        /// </summary>
        private MeteoTranspositionModelOutput GetIrradianceOnTiltedSurfaceWithLiuJordanTranspositionModel(MeteoTranspositionModelInput input)
        {
            double sine = Math.Sin(input.ElevationSun);
            double cos_b = Math.Cos(input.ElevationModule);
            double cos_teta = input.CosineOfAngleOfIncident;
            double Rb = (cos_teta < 0.01 || sine < 0.035) ? 0.0 : cos_teta / sine;
            double Ib = input.IrradianceDirect * Rb;
            double Id = input.IrradianceDiffuse * (1 + cos_b) / 2.0;
            double Ir = (input.IrradianceDiffuse + input.IrradianceDirect) * input.Albedo * (1 - cos_b) / 2.0;
            double ii = Ib;
            double ig = Id + Ir;
            double it = ii + ig;

            return new MeteoTranspositionModelOutput()
            {
                IrradianceGlobalTilted = it,
                IrradianceAnisotropicTilted = ii,
                IrradianceIsotropicTilted = ig,
                IrradianceDiffuseTilted = Id,
                IrradianceDirectTilted = Ib,
                IrradianceGroundReflectedTilted = Ir
            };
        }

        private MeteoTranspositionModelOutput GetIrradianceOnTiltedSurfaceWithKluchertTranspositionModel(MeteoTranspositionModelInput input)
        {
            double Ih = input.IrradianceDiffuse + input.IrradianceDirect;
            // rh is 1 minus the squared diffuse fraction; zero total horizontal irradiance gives
            // zero.
            double rh = Ih > 0 ? 1 - input.IrradianceDiffuse / Ih * (input.IrradianceDiffuse / Ih) : 0;
            double sine = Math.Sin(input.ElevationSun);
            double cos_b = Math.Cos(input.ElevationModule);
            double cos_teta = input.CosineOfAngleOfIncident;
            double Rb = (cos_teta < 0.01 || sine < 0.035) ? 0.0 : cos_teta / sine;
            double Ib = input.IrradianceDirect * Rb;
            double sb = Math.Sin(input.ElevationModule / 2.0);
            double cs = Math.Cos(input.ElevationSun);
            // Isotropic diffuse scaled by two brightening terms weighted by rh: sin³(β/2) for the
            // horizon band and cos²θ·cos³(hs) near the sun. With rh = 0 this reduces to the plain
            // isotropic case.
            double Id = input.IrradianceDiffuse * (1 + cos_b) / 2.0 * (1 + rh * sb * sb * sb) * (1 + rh * cos_teta * cos_teta * cs * cs * cs);
            double Ir = Ih * input.Albedo * (1 - cos_b) / 2.0;
            double ii = Ib;
            double ig = Id + Ir;
            double it = ii + ig;

            return new MeteoTranspositionModelOutput()
            {
                IrradianceGlobalTilted = it,
                IrradianceAnisotropicTilted = ii,
                IrradianceIsotropicTilted = ig,
                IrradianceDiffuseTilted = Id,
                IrradianceDirectTilted = Ib,
                IrradianceGroundReflectedTilted = Ir
            };
        }

        private MeteoTranspositionModelOutput GetIrradianceOnTiltedSurfaceWithPerezTranspositionModel(MeteoTranspositionModelInput input)
        {
            double Ih = input.IrradianceDiffuse + input.IrradianceDirect;
            double sine = Math.Sin(input.ElevationSun);
            double cos_b = Math.Cos(input.ElevationModule);
            double cos_teta = input.CosineOfAngleOfIncident;
            double Rb = (cos_teta < 0.01 || sine < 0.035) ? 0.0 : cos_teta / sine;
            double Ib = input.IrradianceDirect * Rb;
            double Ir = Ih * input.Albedo * (1.0 - cos_b) / 2.0;
            double Idh = input.IrradianceDiffuse;
            double Ibh = input.IrradianceDirect;

            // Perez's necessary variables
            double epsilon1 = 1.041;
            // Zs is the solar zenith angle.
            double Zs = Math.PI / 2.0 - input.ElevationSun;
            double delta = epsilon1 * Zs * Zs * Zs;
            // Ibh / sine turns horizontal direct into normal direct. Zero diffuse makes this
            // infinite or NaN, and either one fails every test in DetermineClimateZone and lands
            // in bin 8.
            double epsilon = ((Idh + Ibh / sine) / Idh + delta) / (1.0 + delta);
            int PerezBin = DetermineClimateZone(epsilon);
            double[] Fij = this._klCoeffs[PerezBin - 1];
            // 1/sine is capped at 20 before it multiplies the diffuse-over-1367 term.
            double Idni = Math.Min(20.0, 1.0 / sine) * Idh / 1367.0;
            double F1 = Math.Max(0, Fij[0] + Fij[1] * Idni + Fij[2] * Zs);
            double F2 = Math.Max(0, Fij[3] + Fij[4] * Idni + Fij[5] * Zs);
            double a = Math.Max(0, cos_teta);
            // The denominator never falls below cos 85° ≈ 0.087, which keeps a/b bounded for a low
            // sun.
            double b = Math.Max(Math.Cos(85 * (Math.PI / 180)), Math.Cos(Zs));
            // Blends an isotropic term, a circumsolar term (a/b) and a horizon term (sin β) by F1
            // and F2.
            double Rd = (1 - F1) * (1 + cos_b) / 2.0 + F1 * (a / b) + F2 * Math.Sin(input.ElevationModule);
            double Id = Math.Max(0, input.IrradianceDiffuse * Rd);
            double ii = Ib;
            double ig = Id + Ir;
            double it = ii + ig;

            return new MeteoTranspositionModelOutput()
            {
                IrradianceGlobalTilted = it,
                IrradianceAnisotropicTilted = ii,
                IrradianceIsotropicTilted = ig,
                IrradianceDiffuseTilted = Id,
                IrradianceDirectTilted = Ib,
                IrradianceGroundReflectedTilted = Ir
            };
        }

        /// <summary>
        /// Maps epsilon to bins 1–8 by ascending upper bounds; for example, 1.3 is below 1.500 and
        /// returns 3, which selects coefficient row 2.
        /// </summary>
        private int DetermineClimateZone(double epsilon)
        {
            if (epsilon < 1.065) return 1;
            if (epsilon < 1.230) return 2;
            if (epsilon < 1.500) return 3;
            if (epsilon < 1.950) return 4;
            if (epsilon < 2.800) return 5;
            if (epsilon < 4.500) return 6;
            if (epsilon < 6.200) return 7;
            return 8;
        }

        private MeteoTranspositionModelOutput GetIrradianceOnTiltedSurfaceWithReindlTranspositionModel(MeteoTranspositionModelInput input)
        {
            double Ih = input.IrradianceDiffuse + input.IrradianceDirect;
            double sh = Math.Sin(input.ElevationSun);
            double cos_b = Math.Cos(input.ElevationModule);
            double cos_teta = input.CosineOfAngleOfIncident;
            double Rb = (cos_teta < 0.01 || sh < 0.035) ? 0.0 : cos_teta / sh;
            // Direct is turned into normal direct via sin(hs) and divided by 1367; the result is 0
            // without clear-sky irradiance or at low sun. It sets the circumsolar share as kb does
            // in HayDavies.
            double kc = input.IrradianceClearSky > 0 && sh > 0.035 ? input.IrradianceDirect / sh / 1367f : 0;
            double Ib = input.IrradianceDirect * Rb;
            double Iic = input.IrradianceDiffuse * kc * Rb;
            double ii = Ib + Iic;
            double Ir = Ih * input.Albedo * (1 - cos_b) / 2.0;
            // Zero total horizontal irradiance gives zero here, so Id and the total stay
            // finite.
            double Mb = Ih > 0 ? Math.Sqrt(input.IrradianceDirect / Ih) : 0;
            double ss = Math.Sin(input.ElevationModule / 2.0);
            // Horizon brightening 1 + Mb·sin³(β/2), which grows with tilt and with the direct
            // share.
            double cs = 1 + Mb * ss * ss * ss;
            double Id = input.IrradianceDiffuse * (1 - kc) * (1 + cos_b) / 2.0 * cs;
            double ig = Id + Ir;

            double it = ii + ig;

            var ret = new MeteoTranspositionModelOutput()
            {
                IrradianceGlobalTilted = it,
                IrradianceAnisotropicTilted = ii,
                IrradianceIsotropicTilted = ig,
                IrradianceDiffuseTilted = Id,
                IrradianceDirectTilted = Ib,
                IrradianceGroundReflectedTilted = Ir
            };

            return ret;
        }

        #endregion
    }

    public class MeteoTranspositionModelInput
    {
        #region "Properties"
        public double ElevationSun;
        public double AzimuthSun;
        public double ElevationModule;
        public double AzimuthModule;
        public double IrradianceClearSky;
        public double IrradianceDniExtra;
        public double IrradianceDiffuse;
        public double IrradianceDirect;
        public double Albedo;
        /// <summary>
        /// Supplied by the caller; every method reads this value instead of deriving it from the
        /// sun and module angles.
        /// </summary>
        public double CosineOfAngleOfIncident;
        #endregion

    }

    public class MeteoTranspositionModelOutput
    {
        #region "Properties"
        public double IrradianceGlobalTilted;
        public double IrradianceAnisotropicTilted;
        public double IrradianceIsotropicTilted;
        public double IrradianceDiffuseTilted;
        public double IrradianceDirectTilted;
        public double IrradianceGroundReflectedTilted;
        #endregion

    }
}
