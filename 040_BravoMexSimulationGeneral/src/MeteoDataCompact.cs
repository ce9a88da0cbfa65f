/*
 * Plays back yearly tables of temperature and irradiance by simulation time, with each table entry
 * covering an equal slot of a 365-day year. Initialise derives each table's slot length. Each step
 * refuses step sizes longer than the shorter slot, wraps the time into one year, and publishes the
 * entries for that slot plus irradiance times step size.
 */
using System;
using BravoMex.Simulation.Math;

namespace BravoMex.Simulation.General
{
    public class MeteoDataCompact : Component
    {
        public ParameterArray<double> temperatur;
        public ParameterArray<double> einstrahlung;

        public StateVariable<int> aktuellerIndex;     

        public AveragePort temperaturOut;
        public AveragePort einstrahlungOut;
        public SumPort strahlungsEnergieBruttoOut;


        private int newTemperaturSecondFunctionParameter;
        private int newIrradianceSecondFunctionParameter;
        private int minimumOfBothSecondFunctionParameters;
        public MeteoDataCompact(string name, SimulationInfo info)
            : base(name, info)
        {
            //parameter
            this.temperatur = new ParameterArray<double>(this, "temperaturParameter", Contexts.Temperature);
            this.einstrahlung = new ParameterArray<double>(this, "einstrahlungParameter", Contexts.Radiation);

            //port
            this.aktuellerIndex = new StateVariable<int>(this, "aktuellerIndex", info);
            
            this.temperaturOut = new AveragePort(this, "temperaturPort", info, Contexts.Temperature);
            this.einstrahlungOut = new AveragePort(this, "einstrahlungPort", info, Contexts.Radiation);
            this.strahlungsEnergieBruttoOut = new SumPort(this, "strahlungsEnergieBruttoPort", info, Contexts.RadiationEnergy);


        }

        //Initialisierung von Werten
        protected override void Initialise()
        {
            base.Initialise();

            //In Sekunden (31.536.000)
            this.newTemperaturSecondFunctionParameter = 31536000 / this.temperatur.Value.Length;
            this.newIrradianceSecondFunctionParameter = 31536000 / this.einstrahlung.Value.Length;
            this.minimumOfBothSecondFunctionParameters = System.Math.Min(this.newIrradianceSecondFunctionParameter, this.newTemperaturSecondFunctionParameter);

            // The int cast applies before the division, so a start of 7259.9 gives 7259 / 60 =
            // 120.
            this.aktuellerIndex.Value = (int)info.StartTime / 60;
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            //step refusing
            if (this.info.StepSize > this.minimumOfBothSecondFunctionParameters && this.info.SimulationTime >= 0.0)
            {
                requestedStepSize = this.minimumOfBothSecondFunctionParameters;
                return SimulationStatus.Retry;
            }

            //step simulation
            int newTimePointTemperature = (int)this.info.SimulationTime % 31536000;

            // C# % keeps the sign of the dividend, so −3600 stays −3600, and adding one year gives
            // 31,532,400, which is index 8759 with 3600-second slots.
            if(newTimePointTemperature < 0)
            {
                newTimePointTemperature = newTimePointTemperature + 31536000;
            }


            // Both tables are indexed from the same wrapped time, each using its own slot length.
            int temperaturIndex = newTimePointTemperature / this.newTemperaturSecondFunctionParameter;
            int irradianceIndex = newTimePointTemperature / this.newIrradianceSecondFunctionParameter;

            double temperatur = this.temperatur.Value[temperaturIndex];
            double irradiance = this.einstrahlung.Value[irradianceIndex];

            this.einstrahlungOut.NewValue = irradiance;
            this.temperaturOut.NewValue = temperatur;
            this.strahlungsEnergieBruttoOut.NewValue = irradiance * this.info.StepSize;

            return SimulationStatus.Continue;
        }


    }
}
