using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// This class simulates a horizon shading for the overlay of roof windows after "Quaschning"
    /// </summary>
    public class HorizontVerschattungQuaschning : Component
    {
        private double WaermeStrahlung;
        private List<boxHorizontGrenzVerschattungQuaschning> Horizont;
    
        /// <summary>
        /// Angle between horizontal boundary and azimuth
        /// </summary>
				public ParameterArray<double> HorizontWinkel;

		/// <summary>
		/// Angle between horizontal boundary and horizon
		/// </summary>
		public ParameterArray<double> HoehenWinkel;
    
		/// <summary>
		/// Angle between Azimut of horizontal boundary and roof
		/// </summary>
		public Parameter<double> festerAusrichtungsWinkel;
    
		/// <summary>
		/// Angle between horizontal and roof
		/// </summary>
		public Parameter<double> festerAufstellWinkel;
    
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
		/// Inport: height angle of the sun above the horizontal plane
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
		/// Azimutal position of sun
		/// </summary>
		public Port<double> azimutSonneIn;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Name of the Component</param>
        /// <param name="info">Simulation information that stores global simulation properties</param>
        public HorizontVerschattungQuaschning(string name, SimulationInfo info) : base(name, info)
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
            if (!azimutSonneIn.NewValueAvailable ||
                !hoehenWinkelSonneIn.NewValueAvailable ||
                !einstrahlungAnisotropIn.NewValueAvailable ||
                !einstrahlungIsotropIn.NewValueAvailable)
            {
                return SimulationStatus.Waiting;
            }
            // Azimuth in radians is truncated to whole degrees and used as a list index. This
            // assumes one horizon point per degree starting at 0; a negative azimuth or one at or
            // above the point count is wrapped around into range.
            int az = (int)(azimutSonneIn.NewValue * 180 / Math.PI);
            az = ((az % Horizont.Count) + Horizont.Count) % Horizont.Count;
            // True when the horizon or the surface edge at that degree is higher than the sun.
            bool higherSun = this.Horizont[az].maxHeight() > hoehenWinkelSonneIn.NewValue;
            if (higherSun)
            {
                einstrahlungAnisotropOut.NewValue = 0;
            }
            else
            {
                einstrahlungAnisotropOut.NewValue = einstrahlungAnisotropIn.NewValue;
            }

            // WaermeStrahlung is the blocked fraction of the diffuse sky, so 1 minus it passes
            // through.
            einstrahlungIsotropOut.NewValue = (1 - WaermeStrahlung) * einstrahlungIsotropIn.NewValue;
            double total = einstrahlungAnisotropOut.NewValue + einstrahlungIsotropOut.NewValue;
            einstrahlungBruttoOut.NewValue = total;
            strahlungsEnergieBruttoOut.NewValue = total * info.StepSize;
            return SimulationStatus.Success;
        }
    
		/// <summary>
		/// Initialize the component's state before the start of the simulation. Overwrite this to implement component-specific behavior.
		/// </summary>
		public override void Initialise()
        {
            base.Initialise();
            //Fill horizon array valid for each degree
            Horizont = new List<boxHorizontGrenzVerschattungQuaschning>(360);
            // HoehenWinkel must have at least as many entries as HorizontWinkel.
            for (int i = 0; i < HorizontWinkel.Value.Length; i++)
            {
                Horizont.Add(new boxHorizontGrenzVerschattungQuaschning()
                {
                    horizontWinkel = HorizontWinkel.Value[i],
                    hoehenWinkel = HoehenWinkel.Value[i]
                });
            }

            // calcTeilHeight must be known for both neighbours before the sector areas below are
            // computed.
            foreach (var p in Horizont)
            {
                calcHoheWinkelGrenze(p);
            }
            int i2 = 1;
            foreach (var pa in Horizont)
            {
                boxHorizontGrenzVerschattungQuaschning pb;
                // Each point pairs with the next one. The last point wraps to a synthetic
                // neighbour one degree further with the elevation of point 0, closing the circle.
                if (i2 < HorizontWinkel.Value.Length) pb = Horizont[i2];
                else
                {
                    pb = new boxHorizontGrenzVerschattungQuaschning()
                    {
                        horizontWinkel = pa.horizontWinkel + (Math.PI / 180.0),
                        hoehenWinkel = Horizont[0].hoehenWinkel
                    };
                }
                // Sector area hidden by the horizon between the two points.
                pa.anteilWaermeStrahlung = cutArea(pa.horizontWinkel, pb.horizontWinkel, pa.hoehenWinkel, pb.hoehenWinkel);
                if (pa.anteilWaermeStrahlung > 0)
                {
                    // Where the surface edge rises above 0, the part the surface itself hides is
                    // removed so it is not counted twice.
                    if (pa.calcTeilHeight > 0 || pb.calcTeilHeight > 0)
                    {
                        pa.anteilWaermeStrahlung -= cutArea(pa.horizontWinkel, pb.horizontWinkel, pa.calcTeilHeight, pb.calcTeilHeight);
                    }
                }
                // The subtraction can exceed the horizon area; negative sectors are clamped to 0
                // so they cannot cancel others.
                if (pa.anteilWaermeStrahlung < 0) pa.anteilWaermeStrahlung = 0;
                i2++;
            }
            double total = Horizont.Sum(p => p.anteilWaermeStrahlung);
            // Divides by the sky area seen by the tilted surface, 0.5*pi*(1+cos(tilt)): pi for
            // tilt 0, pi/2 for a vertical surface.
            WaermeStrahlung = total / (0.5 * Math.PI * (1 + Math.Cos(festerAufstellWinkel.Value)));
        }
    
		// Funktion für die Berechnung der Höhe des Verschattungswinkels für Orientierung West (negativer Azimutwinkel)
		private void calcHoheWinkelGrenze(boxHorizontGrenzVerschattungQuaschning a)
        {
            if (festerAufstellWinkel.Value < (Math.PI / 2))
            {
                double zwischenWinkel = (Math.Tan(festerAufstellWinkel.Value) * Math.Cos(a.horizontWinkel - festerAusrichtungsWinkel.Value + (Math.PI)));
                a.calcTeilHeight = Math.Atan(zwischenWinkel);
            }
            else
            {
                if ((Math.Cos(a.horizontWinkel - festerAusrichtungsWinkel.Value + (Math.PI))) > 0)
                {
                    a.calcTeilHeight = 0.5 * Math.PI;
                }
                else
                {
                    a.calcTeilHeight = -0.5 * Math.PI;
                }
            }
        }

    /// <summary>
    /// Area between horizon angles a and b under an elevation that changes linearly from c to d.
    /// Equal heights need their own branch because the general form divides by d - c.
    /// </summary>
    double cutArea(double a, double b, double c, double d)
        {
            if (c == d) return 0.5 * (b - a) * Math.Pow(Math.Sin(c), 2);
            return 0.5 * (b - a) * (0.5 + 0.25 * (Math.Sin(2.0 * c) - Math.Sin(2.0 * d)) / (d - c));
        }
    // Box-Pattern für die Klasse zur Erfassung aller Grenzverschattungen
    private class boxHorizontGrenzVerschattungQuaschning
        {
            public double horizontWinkel;
            public double hoehenWinkel;
            public double calcTeilHeight;
            public double anteilWaermeStrahlung;
            public double maxHeight()
            {
                return Math.Max(hoehenWinkel, calcTeilHeight);
            }
        }
    }
}
