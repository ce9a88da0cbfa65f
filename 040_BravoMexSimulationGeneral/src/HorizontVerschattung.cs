/*
 * Sets the anisotropic irradiance to zero when the sun is lower than a configured horizon profile,
 * and scales the isotropic irradiance by factors that are fixed once per run. Initialise pairs the
 * HorizontWinkel and HoehenWinkel arrays into Horizont entries. It raises each entry's angle to at
 * least the ModulWinkel that CalculateFestFormi derives from the fixed tilt and orientation, then
 * averages 1 - sin of the resulting angles into scaleFactor. Each time step, SimulateTimeStep
 * reads the sun azimuth and elevation, looks up the matching horizon entry, and writes the shaded
 * components, their sum and the energy for the step. Initialise must run before the first time
 * step, because the horizon list is built only there.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using BravoMex.Simulation;

namespace BravoMex.Simulation.General
{
    using Math = System.Math;

    public class HorizontVerschattung : Component
    {
        // Fields
        private double scaleFactor;
        /// <summary>
        /// Set to PI / (PI - festerAufstellWinkel); a tilt of PI/6 gives PI / (5PI/6) = 1.2.
        /// </summary>
        private double scaleFactorVerschattung;
        private List<Horizont> horizont;


        // Parameter
        public Parameter<double> festerAufstellWinkel;
        public Parameter<double> festerAusrichtungsWinkel;
        public ParameterArray<double> HoehenWinkel;
        public ParameterArray<double> HorizontWinkel;
        // Ports
        public Port<double> azimutSonneIn;
        public AveragePort einstrahlungAnisotropIn;
        public AveragePort einstrahlungAnisotropOut;
        public AveragePort einstrahlungBruttoOut;
        public AveragePort einstrahlungIsotropIn;
        public AveragePort einstrahlungIsotropOut;
        public Port<double> hoehenWinkelSonneIn;
        public SumPort strahlungsEnergieBruttoOut;

        public HorizontVerschattung(string name, SimulationInfo info)
            : base(name, info) {
            HorizontWinkel = new ParameterArray<double>(this, nameof(HorizontWinkel), Contexts.Angle);
            HoehenWinkel = new ParameterArray<double>(this, nameof(HoehenWinkel), Contexts.Angle);
            festerAusrichtungsWinkel = new Parameter<double>(this, nameof(festerAusrichtungsWinkel), Contexts.Angle);
            festerAufstellWinkel = new Parameter<double>(this, nameof(festerAufstellWinkel), Contexts.Angle);

            azimutSonneIn = new Port<double>(this, "azimutSonneIn", info, Contexts.Angle, PortClassification.Input);
            hoehenWinkelSonneIn = new Port<double>(this, "hoehenWinkelSonneIn", info, Contexts.Angle, PortClassification.Input);
            einstrahlungIsotropIn = new AveragePort(this, nameof(einstrahlungIsotropIn), info, Contexts.Radiation, PortClassification.Input);
            einstrahlungAnisotropIn = new AveragePort(this, nameof(einstrahlungAnisotropIn), info, Contexts.Radiation, PortClassification.Input);
            einstrahlungIsotropOut = new AveragePort(this, nameof(einstrahlungIsotropOut), info, Contexts.Radiation, PortClassification.Output);
            einstrahlungAnisotropOut = new AveragePort(this, nameof(einstrahlungAnisotropOut), info, Contexts.Radiation, PortClassification.Output);
            einstrahlungBruttoOut = new AveragePort(this, nameof(einstrahlungBruttoOut), info, Contexts.Radiation, PortClassification.Output);
            strahlungsEnergieBruttoOut = new SumPort(this, "strahlungsEnergieBruttoOut", info, Contexts.RadiationEnergy, PortClassification.Output);

        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            if (!azimutSonneIn.NewValueAvailable || !hoehenWinkelSonneIn.NewValueAvailable || !einstrahlungAnisotropIn.NewValueAvailable || !einstrahlungIsotropIn.NewValueAvailable)
            {
                return SimulationStatus.Unresolved;
            }

            // Takes the last entry, in list order, whose HorizontWinkel is below the sun azimuth
            // and compares its Winkel with the sun elevation; with ascending azimuths that is the
            // sector just below the sun. Enumerable.Last throws if no entry lies below the
            // azimuth.
            bool isAboveHorizon = horizont.Last(o => o.HorizontWinkel < azimutSonneIn.NewValue).Winkel > hoehenWinkelSonneIn.NewValue;

            double einstrahlungAnisotrop = einstrahlungAnisotropIn.NewValue;

            // When that horizon angle exceeds the sun elevation, the anisotropic part is cut to 0;
            // otherwise it passes through unchanged.
            einstrahlungAnisotropOut.NewValue = isAboveHorizon ? 0 : einstrahlungAnisotrop;
            // The isotropic part ignores the sun position; both of its factors stay fixed for the
            // whole run.
            einstrahlungIsotropOut.NewValue = scaleFactorVerschattung * scaleFactor * einstrahlungIsotropIn.NewValue;
            einstrahlungBruttoOut.NewValue = einstrahlungAnisotropOut.NewValue + einstrahlungIsotropOut.NewValue;
            // Energy for the step is the summed irradiance times the step size from
            // SimulationInfo.
            strahlungsEnergieBruttoOut.NewValue = einstrahlungBruttoOut.NewValue * info.StepSize;

            return SimulationStatus.Resolved;
        }

        protected override void Initialise()
        {
            base.Initialise();
            horizont = new List<Horizont>(360);
            // Entries are paired by index, so HoehenWinkel needs at least as many values as
            // HorizontWinkel; the 360 above is only the initial list capacity.
            for (int i = 0; i < HorizontWinkel.Value.Length; i++)
            {
                horizont.Add(new Horizont()
                {
                    HorizontWinkel = HorizontWinkel.Value[i],
                    HoehenWinkel = HoehenWinkel.Value[i]
                });
            }
            foreach (Horizont horizontelement in horizont)
            {
                CalculateFestFormi(horizontelement); // just for fixed cell!!
            }
            foreach (Horizont horizontelement in horizont)
            {
                // Winkel reads ModulWinkel, so CalculateFestFormi must have run for every entry
                // first, which is why this is a separate pass; Winkel 0 gives 1 and PI/2 gives 0.
                horizontelement.ScaleFactor = 1 - Math.Sin(horizontelement.Winkel);
            }
            // With an empty HorizontWinkel array, Enumerable.Average throws here.
            scaleFactor = horizont.Average(o => o.ScaleFactor);
            scaleFactorVerschattung = Math.PI / (Math.PI - festerAufstellWinkel.Value);
        }

        private void CalculateFestFormi(Horizont horizontElement)
        {
            // Below a vertical tilt, s is tan(tilt) times the cosine of the horizon direction
            // relative to the orientation plus PI. For example, tilt PI/4 with a direction equal
            // to festerAusrichtungsWinkel gives cos(PI) = -1, s = -1 and ModulWinkel = -PI/4,
            // while the opposite direction gives +PI/4.
            if (festerAufstellWinkel.Value < Math.PI / 2)
            {
                double s = Math.Tan(festerAufstellWinkel.Value) * Math.Cos(horizontElement.HorizontWinkel - festerAusrichtungsWinkel.Value + Math.PI);
                horizontElement.ModulWinkel = Math.Atan(s);
            } 
            else
            {
                // At PI/2 or more, tan is not used: the angle snaps to +PI/2 where the cosine is
                // positive and to -PI/2 otherwise, including a cosine of exactly 0.
                if (Math.Cos(horizontElement.HorizontWinkel - festerAusrichtungsWinkel.Value + Math.PI) > 0)
                {
                    horizontElement.ModulWinkel = Math.PI / 2;
                }
                else
                {
                    horizontElement.ModulWinkel = -Math.PI / 2;
                }
            }
        }

        private class Horizont
        {
            public double HorizontWinkel; // in rad
            public double HoehenWinkel; // in rad
            public double ScaleFactor;
            public double ModulWinkel;

            /// <summary>
            /// The effective horizon height is the larger of the terrain angle and the module
            /// angle, so a negative ModulWinkel never lowers the terrain value.
            /// </summary>
            public double Winkel
            {
                get { return Math.Max(HoehenWinkel, ModulWinkel); }
            }
        }
    }
}
