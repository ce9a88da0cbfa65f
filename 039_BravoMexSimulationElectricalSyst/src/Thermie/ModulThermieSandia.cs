/*
 * Computes a module temperature with the SandiaModel helpers. Initialise looks up A, B and DeltaT
 * for mModulAufbau and mMontageart. GetModulTemperatur turns irradiance, wind and ambient
 * temperature into a back temperature, then into a module temperature.
 */
using BravoMex.Simulation.ElectricalSystems;

namespace BravoMex.Simulation.ElectricalSystems.Thermie
{
    class ModulThermieSandia : BravoMex.Simulation.ElectricalSystems.ModulThermie
    {
        internal int mModulAufbau = 1;
        internal int mMontageart;

        private double mA;
        private double mB;
        private double mDeltaT;
        private double mTRueckseite;
        private int mMontageKategorie;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ModulThermieSandia(BravoMex.Simulation.SimulationInfo info)
        {
            this.info = info;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int GetMontageKategorie(int montageart)
        {
            if (montageart < 3) return 0; else return 1;

        }

        /// <summary>
        /// Must run before GetModulTemperatur; until then A, B and DeltaT are 0.
        /// </summary>
        internal override void Initialise()
        {
            mMontageKategorie = GetMontageKategorie(mMontageart);
            mA = SandiaModel.GetA(mModulAufbau, mMontageart);
            mB = SandiaModel.GetB(mModulAufbau, mMontageart);
            mDeltaT = SandiaModel.GetDeltaT(mModulAufbau, mMontageart);
        }

        internal override double GetModulTemperatur(double g,
            double tUmgebung, double tvorher, ref double tnachher, double vWind)
        {
            mTRueckseite = SandiaModel.GetBackTemperature(g, mA, mB, vWind, tUmgebung);
            // Adds 273.15, the Celsius-to-Kelvin offset; mTRueckseite is overwritten on every
            // call.
            return SandiaModel.GetModuleTemperature(mTRueckseite, g, mDeltaT) + 273.15;
        }
    }
}
