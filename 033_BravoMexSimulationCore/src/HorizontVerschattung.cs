using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// This class simulates a horizon shading.
    /// </summary>
    public class HorizontVerschattung : Component
    {
        private double TeilVerschattungGesamt;
        private double TeilWaermeStrahlung;
        private List<boxHorizontGrenzVerschattung> HorizontGrenzVerschattungList;
    
        /// <summary>
        /// Angle between horizontal boundary and azimuth
        /// </summary>
		public ParameterArray<double> HorizontWinkel;
    
		/// <summary>
		/// Angle between horizontal boundary and horizon
		/// </summary>
		public ParameterArray<double> HoehenWinkel;
    
		/// <summary>
		/// Angle between horizontal and the tilted surface
		/// </summary>
		public Parameter<double> festerAufstellWinkel;
    
		/// <summary>
		/// Angle between Azimut of horizontal boundary and the tilted surface
		/// </summary>
		public Parameter<double> festerAusrichtungsWinkel;
    
		/// <summary>
		/// inport: isotropical diffuse irradiation
		/// </summary>
		public AveragePort einstrahlungIsotropIn;
    
		/// <summary>
		/// inport: anisotropical irradiation
		/// </summary>
		public AveragePort einstrahlungAnisotropIn;
    
		/// <summary>
		/// outport: isotropical diffuse irradiation
		/// </summary>
		public AveragePort einstrahlungIsotropOut;
    
		/// <summary>
		/// Outport: anisotropical irradiation
		/// </summary>
		public AveragePort einstrahlungAnisotropOut;
    
		/// <summary>
		/// Inport: height angle of the sun above the horizontal
		/// </summary>
		public Port<double> hoehenWinkelSonneIn;
    
		/// <summary>
		/// Outport: total radiationenergy
		/// </summary>
		public SumPort strahlungsEnergieBruttoOut;
    
		/// <summary>
		/// Outport: total irradiation
		/// </summary>
		public AveragePort einstrahlungBruttoOut;
    
		/// <summary>
		/// Azimutal position sun
		/// </summary>
		public Port<double> azimutSonneIn;
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Name of the Component</param>
        /// <param name="info">Simulation information that stores global simulation properties</param>
        public HorizontVerschattung(string name, SimulationInfo info) : base(name, info)
        {
            HorizontWinkel = new ParameterArray<double>(this, "HorizontWinkel", Contexts.Angle);
            HoehenWinkel = new ParameterArray<double>(this, "HoehenWinkel", Contexts.Angle);
            festerAusrichtungsWinkel = new Parameter<double>(this, "festerAusrichtungsWinkel", Contexts.Angle);
            festerAufstellWinkel = new Parameter<double>(this, "festerAufstellWinkel", Contexts.Angle);
            azimutSonneIn = new Port<double>(this, "azimutSonneIn", info, Contexts.Angle, PortClassification.Input);
            hoehenWinkelSonneIn = new Port<double>(this, "hoehenWinkelSonneIn", info, Contexts.Angle, PortClassification.Input);
            einstrahlungIsotropIn = new AveragePort(this, "einstrahlungIsotropIn", info, Contexts.Radiation, PortClassification.Input);
            einstrahlungAnisotropIn = new AveragePort(this, "einstrahlungAnisotropIn", info, Contexts.Radiation, PortClassification.Input);
            einstrahlungIsotropOut = new AveragePort(this, "einstrahlungIsotropOut", info, Contexts.Radiation, PortClassification.Output);
            einstrahlungAnisotropOut = new AveragePort(this, "einstrahlungAnisotropOut", info, Contexts.Radiation, PortClassification.Output);
            einstrahlungBruttoOut = new AveragePort(this, "einstrahlungBruttoOut", info, Contexts.Radiation, PortClassification.Output);
            strahlungsEnergieBruttoOut = new SumPort(this, "strahlungsEnergieBruttoOut", info, Contexts.RadiationEnergy, PortClassification.Output);
        }
    
		/// <summary>
		/// Don't use this method to advance the component's time. To accomplish this, implement Simulate(Timespan).
		/// </summary>
		/// <returns></returns>
		public override SimulationStatus SimulateTimeStep(ref Double? requestedStepSize, ref Double? requestedNextStepSize)
        {
            if (azimutSonneIn.NewValueAvailable &&
                hoehenWinkelSonneIn.NewValueAvailable &&
                einstrahlungAnisotropIn.NewValueAvailable &&
                einstrahlungIsotropIn.NewValueAvailable)
            {
                // Last(predicate) picks the last horizon point whose angle is below the sun
                // azimuth, so it relies on the list order of HorizontWinkel. If no point
                // qualifies, the horizon wraps round to the last point of the list. The larger of that point's
                // horizon elevation and its tilt limit is compared with the sun height.
                if ((this.HorizontGrenzVerschattungList.LastOrDefault<boxHorizontGrenzVerschattung>(isHorizontHoeherAlsSonne) ?? this.HorizontGrenzVerschattungList.Last()).maxHoheWink() > hoehenWinkelSonneIn.NewValue)
                {
                    // Sun is behind the horizon or the surface edge: all direct (anisotropic)
                    // irradiation is dropped for this step.
                    einstrahlungAnisotropOut.NewValue = 0;
                }
                else
                {
                    einstrahlungAnisotropOut.NewValue = einstrahlungAnisotropIn.NewValue;
                }
    
                // Diffuse part is scaled by two constants fixed in Initialise; the inputs of this
                // step do not change them.
                einstrahlungIsotropOut.NewValue = TeilVerschattungGesamt * TeilWaermeStrahlung * einstrahlungIsotropIn.NewValue;
                einstrahlungBruttoOut.NewValue = einstrahlungAnisotropOut.NewValue + einstrahlungIsotropOut.NewValue;
                // Energy is average irradiation times step length, e.g. 500 per second over 3600 s
                // gives 1,800,000.
                strahlungsEnergieBruttoOut.NewValue = einstrahlungBruttoOut.NewValue * info.StepSize;
                return SimulationStatus.Success;
            }
            return SimulationStatus.Waiting;
        }
    
		/// <summary>
		/// Initialize the component's state before the start of the simulation. Overwrite this to implement component-specific behavior.
		/// </summary>
		public override void Initialise()
        {
            base.Initialise();
            //Horizontal Grenzverschattung zunächst als Liste speichern
            HorizontGrenzVerschattungList = new List<boxHorizontGrenzVerschattung>(360);
            // HoehenWinkel is indexed with the same i, so it must be at least as long as
            // HorizontWinkel or this throws. The capacity of 360 is only a hint, not a limit.
            for (int i = 0; i < HorizontWinkel.Value.Length; i++)
            {
                HorizontGrenzVerschattungList.Add(new boxHorizontGrenzVerschattung()
                {
                    horizontWinkel = HorizontWinkel.Value[i],
                    hoehenWinkel = HoehenWinkel.Value[i]
                });
            }
    
            foreach (var p in HorizontGrenzVerschattungList)
            {
    
                // winkelPruef must be set for every point before maxHoheWink is used below.
                berechneHoehenWinkelHorizontgrenze(p);
            }
    
            foreach (var p in HorizontGrenzVerschattungList)
            {
                // Angles are in radians here: a point with maximum elevation 0 keeps share 1, one
                // at pi/2 keeps 0.
                p.anteilWaermeStrahlung = 1 - Math.Sin(p.maxHoheWink());
            }
    
            // Plain mean over points, so the result assumes evenly spaced horizon angles. An empty
            // list makes Average throw.
            TeilWaermeStrahlung = HorizontGrenzVerschattungList.Average(p => p.anteilWaermeStrahlung);
            // Grows without bound as the tilt nears pi and divides by zero at pi. For tilt 0 the
            // factor is 1, for pi/2 it is 2.
            TeilVerschattungGesamt = Math.PI / (Math.PI - festerAufstellWinkel.Value);
        }
    
		// Funktion für die Berechnung der Höhe des Verschattungswinkels für Orientierung West (negativer Azimutwinkel)
		private void berechneHoehenWinkelHorizontgrenze(boxHorizontGrenzVerschattung a)
        {
            // Below vertical, the surface's own edge elevation is atan(tan(tilt)*cos(horizon angle
            // - orientation + pi)). Tilt 30 degrees facing the point's opposite side gives
            // atan(0.577) = 30 degrees.
            if (festerAufstellWinkel.Value < (Math.PI / 2))
            {
                double zwischenWinkel = (Math.Tan(festerAufstellWinkel.Value) * Math.Cos(a.horizontWinkel - festerAusrichtungsWinkel.Value + (Math.PI)));
                a.winkelPruef = Math.Atan(zwischenWinkel);
            }
            else
            {
                // At vertical or steeper, tan is unusable, so the limit snaps to +pi/2 (fully
                // blocked) or -pi/2 (never blocks).
                if ((Math.Cos(a.horizontWinkel - festerAusrichtungsWinkel.Value + (Math.PI))) > 0)
                {
                    a.winkelPruef = 0.5 * Math.PI;
                }
                else
                {
                    a.winkelPruef = -0.5 * Math.PI;
                }
            }
        }
        // Funktion gibt true zurück, wenn der Horizontwinkel des Punktes kleiner ist als der Azimut der Sonne
    bool isHorizontHoeherAlsSonne(boxHorizontGrenzVerschattung a)
        {
            return a.horizontWinkel < azimutSonneIn.NewValue;
        }
    
    
        // Box-Pattern für die Klasse zur Erfassung aller Grenzverschattungen
        private class boxHorizontGrenzVerschattung
        {
            public double horizontWinkel;
            public double hoehenWinkel;
            public double winkelPruef;
            public double anteilWaermeStrahlung;
            public double maxHoheWink()
            {
                return Math.Max(hoehenWinkel, winkelPruef);
            }
        }
    }
}
