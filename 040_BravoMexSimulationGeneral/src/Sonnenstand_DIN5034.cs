/*
 * Computes sun altitude and azimuth for each step at the step midpoint, and outputs an
 * extraterrestrial irradiance value for the site. Values that depend only on the day are held in
 * state variables and recomputed only when the day of year changes: declination, its sine and
 * cosine, ZGL and the extraterrestrial value. The latitude sine and cosine, and the time-zone
 * offset from zone and longitude, are cached in Initialise. The trigonometry is delegated to
 * SonnenstandsBerechnung, which is created in Initialise, so Initialise must run before the first
 * step.
 */
using System;
using System.Runtime.CompilerServices;
using BravoMex.Simulation.General.Methods;

namespace BravoMex.Simulation.General
{
    public class SonnenStand_DIN5034 : Component
    {
        #region Deklarationen

        //-------------------- Ports, Parameter, Simulationsvariablen
        //Parameter
        //Standort Pirmasens: Lon 7,61° Lat 49,2°
        public Parameter<double> breitenGrad;

        public Parameter<double> laengenGrad;

        public Parameter<double> zeitZone;

        //Zustandswerte
        //Hinweis: solange für die nächste Berechnung Zustandswerte aus der letzten Berechnung verwendet werden, 
        //sind das statische Variablen. Werden Sie benötigt sind sie dynamisch.
        public StateVariable<int> tag;

        public StateVariable<double> einstrahlungExtrateristisch;

        /// <summary>
        /// Deklination der Sonne, bei jedem Tageswechsel neu bestimmt [rad]
        /// </summary>
        public StateVariable<double> deklination;

        /// <summary>
        /// Sinus der Deklination der Sonne [rad]
        /// </summary>
        public StateVariable<double> sinDeklination;

        /// <summary>
        /// Cosinus der Deklination der Sonne [rad]
        /// </summary>
        public StateVariable<double> cosDeklination;

        ///<summary> 
        /// ZGL
        /// </summary>
        public StateVariable<double> ZGL;

        ///<summary> 
        /// Ausgabe der Simulationswerte
        /// </summary>
        public Port<double> hoehenWinkelSonneOut;

        public Port<double> azimutSonneOut;

        public Port<double> einstrahlungExtrateristischOut;

        /// <summary>
        /// Latitude goes straight into Math.Sin and Math.Cos, so the parameter must be in radians.
        /// Both values are cached once per run.
        /// </summary>
        private double sinBreite;
        private double cosBreite;
        /// <summary>
        /// Hour offset from OffSetZeitZone(zeitZone, laengenGrad), added to the clock time each
        /// step.
        /// </summary>
        private double offsetZeitZone;
        private SonnenstandsBerechnung berechnung;

        #endregion Deklarationen

        //-------------------- Klasse -----------------
        #region Konstruktoren

        /// <summary>
        ///  Beim Erstellen einer neuen Instanz der Klasse wird die Methode Contructor 
        ///  aus der Parentklasse Component aufgerufen.
        /// <para> 
        /// Parameter: this-Referenz auf diese Komponente, Simulationsinfo
        /// </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SonnenStand_DIN5034(string name, SimulationInfo info)
            : base(name, info)
        {
            breitenGrad = new Parameter<double>(this, "Breitengrad", Contexts.Angle);
            laengenGrad = new Parameter<double>(this, "Laengengrad", Contexts.Angle);
            zeitZone = new Parameter<double>(this, "Zeitzone");

            //Zustandswerte
            tag = new StateVariable<int>(this, "Tag_im_Jahr", info);
            einstrahlungExtrateristisch = new StateVariable<double>(this, "Einstrahlung_Extrateristisch", info, Contexts.Radiation);
            deklination = new StateVariable<double>(this, "Deklination_der_Sonne", info, Contexts.Angle);
            cosDeklination = new StateVariable<double>(this, "Cosinus_der_Deklination", info);
            sinDeklination = new StateVariable<double>(this, "Sinus_der_Deklination", info);
            ZGL = new StateVariable<double>(this, "ZGL", info);

            //Aussteuer-Ports
            hoehenWinkelSonneOut = new Port<double>(this, "Hoehenwinkel_Sonne", info, Contexts.Angle, PortClassification.Output);
            azimutSonneOut = new Port<double>(this, "Azimut_Sonne", info, Contexts.Angle, PortClassification.Output);
            einstrahlungExtrateristischOut = new Port<double>(this, "Einstrahlung_Extrateristisch_Horizontal", info, Contexts.Radiation, PortClassification.Output);
        }

        #endregion Konstruktoren

        #region Methoden

        /// <summary>
        /// Zeitschrittberechnung
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Midpoint of the step. Example: a step of 3600 s starting at 36000 s is evaluated at
            // 37800 s.
            double time = info.SimulationTime + info.StepSize / 2;

            //Berechnung von Deklination und ZGL
            if (info.DayOfYear(time) != tag.Value)
            {
                // Recomputed only on a change of day, so every daily value below stays fixed for
                // all steps of one day.
                tag.Value = info.DayOfYear(time);
                berechneDeklination(tag.Value);
            }
            // The stored daily value is output as is. The consumers in this document multiply it
            // by the altitude sine themselves.
            einstrahlungExtrateristischOut.NewValue = einstrahlungExtrateristisch.Value;
            // A fixed 0.008333 h is added only when the step size is exactly 60 s.
            double versatzMinute = 0;
            if (info.StepSize == 60)
                versatzMinute = 0.008333333333333333;
            // Decimal clock hours, not an angle. Example: 10:30 gives 10 + 30/60 = 10.5, plus the
            // time-zone offset.
            double stundenWinkel = (double)info.HourOfDay(time) + (double)info.MinuteOfHour(time) / 60 + versatzMinute + offsetZeitZone;

            //Berechnung des Sonnenstandes
            double hoehenwinkel = berechnung.Hoehenwinkel(stundenWinkel, ZGL.Value, cosBreite, cosDeklination.Value, sinBreite, sinDeklination.Value);

            hoehenWinkelSonneOut.NewValue = hoehenwinkel;

            // Uses the altitude computed just above, so the altitude must be calculated first.
            double azimut = berechnung.AzimutSonne(hoehenwinkel, stundenWinkel, ZGL.Value, sinBreite, cosBreite, sinDeklination.Value);

            azimutSonneOut.NewValue = azimut;

            // There are no input ports to wait for, so every step is Ready.
            return SimulationStatus.Ready;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void berechneDeklination(int Tag_im_Jahr)
        {
            // Example: day 1 gives 1367 · (1 + 0.033 · cos(2π/365)) ≈ 1412.1, and day 182 gives
            // about 1367 · 0.967 ≈ 1321.9.
            einstrahlungExtrateristisch.Value = 1367 * (1.0 + 0.033 * Math.Cos(2 * Math.PI * Tag_im_Jahr / 365));

            double delta;
            // Deklination also returns delta through the out parameter, and ZGL needs it, so these
            // two calls must stay in this order.
            deklination.Value = berechnung.Deklination(Tag_im_Jahr, out delta);
            ZGL.Value = berechnung.ZGL(delta);
            // The sine and cosine are stored so the per-step altitude and azimuth calls reuse them
            // for the whole day.
            cosDeklination.Value = Math.Cos(deklination.Value);
            sinDeklination.Value = Math.Sin(deklination.Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Initialise()
        {
            base.Initialise();
            sinBreite = Math.Sin(breitenGrad.Value);
            cosBreite = Math.Cos(breitenGrad.Value);
            berechnung = new SonnenstandsBerechnung();

            // Computed once from zone and longitude, because both are fixed for the run.
            offsetZeitZone = berechnung.OffSetZeitZone(zeitZone.Value, laengenGrad.Value);
        }
    }

    #endregion Methoden
}
