/*
 * Base for module thermal models: initialiseParameters prepares coefficients once, then
 * CalculateCellTemperature is called per step using the shared SimulationInfo.
 */
namespace BravoMex.Simulation.Core
{
    public abstract class ModulThermie
    {
        public SimulationInfo info;

        internal abstract void initialiseParameters();

        internal abstract double CalculateCellTemperature(double PabsDiode, double U_umgebung, double TCell_vorher, ref double TCell_nachher, double vWind);
    }
}
