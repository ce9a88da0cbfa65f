/*
 * Reduces the anisotropic and isotropic irradiance on a tilted surface for reflection losses and
 * returns both parts and their sum. With type Off the input passes through unchanged; every other
 * type uses GetReflectionAfterDehne. The input and output classes only carry the values.
 */
using System;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.General
{
    public class MeteoReflexionModel
    {
        private ReflexionModelType _model;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MeteoReflexionModel(string model)
        {
            // Enum.Parse throws if the string matches no ReflexionModelType name.
            _model = (ReflexionModelType)Enum.Parse(typeof(ReflexionModelType), model);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MeteoReflectionModelOutput GetReflection(MeteoReflexionModelInput input)
        {
            // Replaced in every branch of the switch below.
            var output = new MeteoReflectionModelOutput();
            switch (_model)
            {
                case ReflexionModelType.Off:
                    output = new MeteoReflectionModelOutput()
                    {
                        IrradianceAnisotropicTiltedAfterReflection = input.IrradianceAnisotropic,
                        IrradianceIsotropicTiltedAfterReflection = input.IrradianceIsotropic,
                        IrradianceGlobalTiltedAfterReflection = input.IrradianceIsotropic + input.IrradianceAnisotropic
                    };
                    break;
                // Covers every type other than Off.
                default:
                    output = GetReflectionAfterDehne(input);
                    break;
            }
            return output;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private MeteoReflectionModelOutput GetReflectionAfterDehne(MeteoReflexionModelInput input)
        {
            // Angle-dependent factor 1 − B0·(1/cos θ − 1), clamped at 0 and set to 0 when the
            // cosine is exactly zero; e.g. B0 0.05 and cos θ 0.5 give 0.95.
            var ftb = (input.CosineOfAngleOfIncident == 0) ?
                0 : Math.Max(0, 1 - input.B0 * (1 / input.CosineOfAngleOfIncident - 1));
            var irradianceAnisotropicAfterReflection = input.IrradianceAnisotropic * ftb;
            // The isotropic part gets a fixed coefficient instead of the angle-dependent factor.
            var irradianceIsotropicAfterReflection = input.IrradianceIsotropic * input.ReflectionCoefficientAt50Degrees;
            return new MeteoReflectionModelOutput()
            {
                IrradianceAnisotropicTiltedAfterReflection = irradianceAnisotropicAfterReflection,
                IrradianceIsotropicTiltedAfterReflection = irradianceIsotropicAfterReflection,
                IrradianceGlobalTiltedAfterReflection = irradianceIsotropicAfterReflection +
                                                        irradianceAnisotropicAfterReflection
            };
        }



    }

    public class MeteoReflexionModelInput
    {
        public double IrradianceAnisotropic;
        public double IrradianceIsotropic;
        public double CosineOfAngleOfIncident;
        /// <summary>
        /// Coefficient in the angle-dependent factor of GetReflectionAfterDehne.
        /// </summary>
        public double B0;
        /// <summary>
        /// Fixed multiplier for the isotropic part; not used when the model is Off.
        /// </summary>
        public double ReflectionCoefficientAt50Degrees;
    }

    public class MeteoReflectionModelOutput
    {
        /// <summary>
        /// Eingangsstrahlung nach Reflexion auf geneigte Fläche in W/m2.
        /// </summary>
        public double IrradianceGlobalTiltedAfterReflection;
        /// <summary>
        /// Anisotropic and isotropic parts after reflection; their sum is the global value above.
        /// </summary>
        public double IrradianceAnisotropicTiltedAfterReflection;
        public double IrradianceIsotropicTiltedAfterReflection;
    }
}
