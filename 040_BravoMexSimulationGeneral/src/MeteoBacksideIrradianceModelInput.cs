/*
 * Plain field bundle for GetBacksideIrradiance: angles in radians, as the trig calls treat them,
 * mounting-row geometry, irradiance parts, albedo, the weight factor B0 and the transposition
 * model, which only Vertical uses.
 */
namespace BravoMex.Simulation.General
{
    public class MeteoBacksideIrradianceModelInput
    {
        public double ElevationModule;
        public double AzimuthModule;
        public double ElevationSun;
        public double AzimuthSun;
        public double ShadingByMountingStructure;
        public double RowDistanceOfMountingStructure;
        public double WidthOfMountingStructure;
        public double HeightFromGroundOfMountingStructure;
        public double IrradianceAnisotropic;
        public double IrradianceIsotropic;
        public double IrradianceClearSky;
        public double B0;
        public double Albedo;
        public MeteoTranspositionModel MeteoTranspositionModel;
    }
}
