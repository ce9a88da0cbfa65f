/*
 * ViewFactor sets the total to ground plus module plus sky; Vertical takes it from the
 * transposition model.
 */
namespace BravoMex.Simulation.General
{
    public class MeteoBacksideIrradianceModelOutput
    {
        public double IrradianceBacksideTotal;
        public double IrradianceBacksideFromGround;
        public double IrradianceBacksideFromModule;
        public double IrradianceBacksideFromSky;
    }
}
