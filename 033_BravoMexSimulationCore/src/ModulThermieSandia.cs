/*
 * Computes cell temperature with the Sandia coefficients from SandiaModel. Initialisation picks
 * coefficients by module type and a two-way mounting category; each step derives a back
 * temperature from absorbed power, wind and ambient, then a module temperature, returned in
 * Kelvin.
 */
namespace BravoMex.Simulation.Core
{
    class ModulThermieSandia : ModulThermie
    {
        internal int moduleType = 1;
        internal int mountingType;
        private double  coefficientA;
        private double  coefficientB;
        private double  deltaT;
        private double backTemperature;
        private int mountingCategory;

        public ModulThermieSandia(SimulationInfo simulationInfo) {
            info = simulationInfo;
        }

        /// <summary>
        /// Mounting codes below 3 fall in category 0, all others in category 1; e.g. 2 gives 0 and
        /// 3 gives 1.
        /// </summary>
        private int GetMountingCategory(int mounting)
        {
            if (mounting < 3)
            {
                return 0;
            }
            return 1;
        }

        internal override void initialiseParameters()
        {
            mountingCategory = GetMountingCategory(mountingType);

            coefficientA = SandiaModel.GetA(moduleType, mountingCategory);
            coefficientB = SandiaModel.GetB(moduleType, mountingCategory);
            deltaT = SandiaModel.GetDeltaT(moduleType, mountingCategory);
        }

        /// <summary>
        /// TCell_nachher is left unchanged; only the return value carries the temperature.
        /// </summary>
        internal override double CalculateCellTemperature(double PabsDiode, double U_umgebung, double TCell_vorher, ref double TCell_nachher, double vWind)
        {
            backTemperature = SandiaModel.GetBackTemperature(PabsDiode, coefficientA, coefficientB, vWind, U_umgebung);
            // cell temperature is needed in Kelvin.
            return (SandiaModel.GetModuleTemperature(backTemperature, PabsDiode, deltaT) + 273.15);
        }
    }
}
