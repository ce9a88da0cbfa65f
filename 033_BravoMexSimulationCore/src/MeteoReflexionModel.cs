/*
 * Applies incidence-angle losses to irradiance on a tilted plane. The anisotropic part is scaled
 * by a factor from the incidence cosine and the isotropic part by a fixed coefficient, and their
 * sum forms the global value.
 */
using System;

namespace BravoMex.Simulation.Core
{
    public class MeteoReflexionModel
    {
        #region "Fields"
        private ReflexionModelType reflexionModel;
        #endregion

        #region "Constructors"

        public MeteoReflexionModel(string model)
        {
            reflexionModel = (ReflexionModelType)Enum.Parse(typeof(ReflexionModelType), model);
        }
        #endregion

        #region "Methods"

        public MeteoReflectionModelOutput GetReflection(MeteoReflexionModelInput input)
        {
            MeteoReflectionModelOutput output = new MeteoReflectionModelOutput();

            // Only Ashrae is handled; any other type returns the fresh output object with every
            // field at 0.
            switch (reflexionModel)
            {
                case ReflexionModelType.Ashrae:
                    output = GetReflectionByIAM(input);
                    break;
            }

            return output;
        }

        private MeteoReflectionModelOutput GetReflectionByIAM(MeteoReflexionModelInput input)
        {
            // Factor max(0, 1 − B0·(1/cosθ − 1)): B0 = 0.05 with cosθ = 0.5 gives 0.95, and normal
            // incidence gives 1. A zero cosine gives 0 instead of dividing by zero.
            double factor = input.CosineOfAngleOfIncident != 0 ? (Math.Max(0, 1.0 - input.B0 * (1.0 / input.CosineOfAngleOfIncident - 1))) : 0;

            double irAniTiltedAfterReflection = input.IrradianceAnisotropic * factor;
            // Scaled by the given coefficient whatever the incidence angle.
            double irIsoTiltedAfterReflection = input.IrradianceIsotropic * input.ReflectionCoefficientAt50Degrees;

            return new MeteoReflectionModelOutput()
            {
                IrradianceAnisotropicTiltedAfterReflection = irAniTiltedAfterReflection,
                IrradianceIsotropicTiltedAfterReflection = irIsoTiltedAfterReflection,
                IrradianceGlobalTiltedAfterReflection = irIsoTiltedAfterReflection + irAniTiltedAfterReflection
            };
        }
        #endregion
    }

    public class MeteoReflexionModelInput
    {
        #region "Properties"
        public double IrradianceAnisotropic;
        public double IrradianceIsotropic;
        public double CosineOfAngleOfIncident;
        public double B0;
        public double ReflectionCoefficientAt50Degrees;
        #endregion
    }

    public class MeteoReflectionModelOutput
    {
        #region "Properties"
        public double IrradianceGlobalTiltedAfterReflection;
        public double IrradianceAnisotropicTiltedAfterReflection;
        public double IrradianceIsotropicTiltedAfterReflection;
        #endregion

    }
}
