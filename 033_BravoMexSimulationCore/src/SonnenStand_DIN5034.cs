/*
 * Computes the sun's elevation and azimuth and the extraterrestrial irradiance for each simulation
 * step. Initialise must run first: it caches the latitude's sine and cosine, creates the
 * calculator and derives the time-zone offset. SimulateTimeStep works at the midpoint of the step.
 * It recomputes the per-day values (irradiance, declination, equation of time) only when the day
 * of year changes, and keeps them in state variables.
 */
using System;

namespace BravoMex.Simulation.Core;

public class SonnenStand_DIN5034 : Component
{
    //Inputs (Parameters/Properties)
    public Parameter<double> breitenGrad;
    public Parameter<double> laengenGrad;
    public Parameter<double> zeitZone;

    //States
    public StateVariable<int> tag;
    public StateVariable<double> einstrahlungExtrateristisch;
    public StateVariable<double> deklination;
    public StateVariable<double> sinDeklination;
    public StateVariable<double> cosDeklination;
    public StateVariable<double> ZGL;

    //Outputs: alles, was für Modul-Tilt Berechnung notwendig ist: alpha und gamma
    public Port<double> hoehenWinkelSonneOut;//alpha
    public Port<double> azimutSonneOut; //gamma
    public Port<double> einstrahlungExtrateristischOut;
    /// <summary>
    /// Sine and cosine of the latitude and the time-zone offset are set once in Initialise and
    /// reused every step.
    /// </summary>
    private double cosBreite;
    private double sinBreite;
    private double offsetZone;

    private SonnenstandsBerechnung sonnenstandsBerechnung;

    public SonnenStand_DIN5034(string name, SimulationInfo info) : base(name, info)
    {
        this.breitenGrad = new Parameter<double>(this, nameof(breitenGrad), Contexts.Angle);
        this.laengenGrad = new Parameter<double>(this, nameof(laengenGrad), Contexts.Angle);
        this.zeitZone = new Parameter<double>(this, nameof(zeitZone));
        //State
        this.tag = new StateVariable<int>(this, nameof(tag), info);
        this.einstrahlungExtrateristisch = new StateVariable<double>(this, nameof(einstrahlungExtrateristisch), info, Contexts.Radiation);
        this.deklination = new StateVariable<double>(this, nameof(deklination), info, Contexts.Angle);
        this.cosDeklination = new StateVariable<double>(this, nameof(cosDeklination), info);
        this.sinDeklination = new StateVariable<double>(this, nameof(sinDeklination), info);
        this.ZGL = new StateVariable<double>(this, nameof(ZGL), info);

        this.hoehenWinkelSonneOut = new Port<double>(this, nameof(hoehenWinkelSonneOut), info, Contexts.Angle, PortClassification.Output);
        this.azimutSonneOut = new Port<double>(this, nameof(azimutSonneOut), info, Contexts.Angle, PortClassification.Output);
        this.einstrahlungExtrateristischOut = new Port<double>(this, nameof(einstrahlungExtrateristischOut), info, Contexts.Radiation, PortClassification.Output);
    }

    public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
    {
        // Midpoint of the current step, so the sun position stands for the whole interval.
        double tempDateTime = info.SimulationTime + info.StepSize / 2;
        // Per-day values stay cached in the state variables until the day of year at the step
        // midpoint differs from tag.
        if (info.DayOfYear(tempDateTime) != tag.Value)
        {
            tag.Value = info.DayOfYear(tempDateTime);
            BerechneWerteFuerDenTag(tag.Value);
        }

        einstrahlungExtrateristischOut.NewValue = einstrahlungExtrateristisch.Value;
        // For a step size of 60, half a minute (1/120 hour) is added to the clock hour; other step
        // sizes add nothing.
        double zeitZ = info.StepSize == 60 ? 1D / 120 : 0; //für die berechnung des Sonnenstand wird immer der mittlere Wert (ts/2) verwendet;
        // Example: at 12:30 with a step size other than 60, stunde is 12.5 plus offsetZone.
        double stunde = info.HourOfDay(tempDateTime) + (info.MinuteOfHour(tempDateTime) / 60D) + zeitZ + offsetZone;

        // Elevation is computed first because AzimutSonne takes it as an input.
        double hsonne = sonnenstandsBerechnung.Hoehenwinkel(stunde, ZGL.Value, cosBreite, cosDeklination.Value, sinBreite, sinDeklination.Value);
        hoehenWinkelSonneOut.NewValue = hsonne;
        double gamma = sonnenstandsBerechnung.AzimutSonne(hsonne, stunde, ZGL.Value, sinBreite, cosBreite, sinDeklination.Value);
        azimutSonneOut.NewValue = gamma;
        return SimulationStatus.Success;
    }

    /// <summary>
    /// Example: day 1 gives 1367 * (1 + 0.033 * cos(2π/365)) ≈ 1412.1; day 183 gives about 1321.9.
    /// </summary>
    private void BerechneWerteFuerDenTag(int dayOfYear)
    {
        //extraterristrische Solarkonstante mit Schwankungen
        einstrahlungExtrateristisch.Value = 1367 * (1 + 0.033 * Math.Cos(Math.PI * 2 * dayOfYear / 365));
        //Deklinationsgrad des Tages (Früherer Name ZGLTag)
        double zeitgleichung;
        // Deklination also returns the raw equation-of-time value through the out argument, so it
        // must run before ZGL.
        deklination.Value = sonnenstandsBerechnung.Deklination(dayOfYear, out zeitgleichung);
        ZGL.Value = sonnenstandsBerechnung.ZGL(zeitgleichung);
        // Math.Cos and Math.Sin treat the declination as radians.
        cosDeklination.Value = Math.Cos(deklination.Value);
        sinDeklination.Value = Math.Sin(deklination.Value);
    }

    public override void Initialise()
    {
        base.Initialise();
        // The latitude value goes straight into Math.Sin and Math.Cos, so it is used as radians.
        sinBreite = Math.Sin((double)breitenGrad.Value);
        cosBreite = Math.Cos((double)breitenGrad.Value);
        this.sonnenstandsBerechnung = new SonnenstandsBerechnung();
        // The offset from time zone and longitude is added to the hour on every step.
        offsetZone = sonnenstandsBerechnung.OffSetZeitZone(zeitZone.Value, laengenGrad.Value);
    }
}
