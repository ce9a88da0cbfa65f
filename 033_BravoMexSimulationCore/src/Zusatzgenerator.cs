/*
 * Models a generator that turns the voltage and current at its terminal into an averaged power
 * output and a fuel amount per time step. Initialise must run first, because SimulateTimeStep
 * reads the Spline built there from the Auslastung load-fraction and Verbrauch per-hour tables.
 * Each step waits until both inputs have new values.
 */
using System;
using BravoMex.Simulation.MathHelpers;
using BravoMex.Simulation.Core;
namespace BravoMex.Simulation.Core
{
public class Zusatzgenerator: Component
{
public Port<double> InU;
public Port<double> InI;
public SumPort Brennstoffverbrauch;
public AveragePort P;

public ParameterArray<double> Verbrauch;
public ParameterArray<double> Auslastung;
public Parameter<double> Pnenn;
private Spline Kennlinie;
private double U, I, P_Fill;
public Zusatzgenerator(string name, SimulationInfo info) : base(name,info)
{
this.InU = new Port<double>(this, "InU", info, Contexts.Voltage, PortClassification.Input);
this.InI= new Port<double>(this, "InI", info, Contexts.Current, PortClassification.Input);
this.P = new AveragePort(this, "P", info, Contexts.Power, PortClassification.Output);
this.Brennstoffverbrauch = new SumPort(this, "Brennstoffverbrauch", info, PortClassification.Output);

this.Verbrauch = new ParameterArray<double>(this, "Verbrauch", Contexts.VolumePerHour);
this.Auslastung = new ParameterArray<double>(this, "Auslastung", Contexts.Factor0To1);
this.Pnenn = new Parameter<double>(this, "Pnenn", Contexts.Power);
}

public override SimulationStatus SimulateTimeStep(ref System.Nullable<double> requestedStepSize, ref System.Nullable<double> requestedNextStepSize)
{
    SimulationStatus result = SimulationStatus.Waiting;
    if (InU.NewValueAvailable && InI.NewValueAvailable)
    {
        U = InU.NewValue;
        I = -InI.NewValue;
        P_Fill=U*I;
        P.NewValue = P_Fill;
        // The consumption rate is read at load |P/Pnenn| and scaled to the step by StepSize/3600;
        // a rate of 2 per hour over 900 s gives 0.5. Zero current records no fuel.
        if (Math.Abs(I)>0)
            this.Brennstoffverbrauch.NewValue =
                Kennlinie.GetY(Math.Abs(P_Fill / Pnenn.Value))*info.StepSize/3600;
        else this.Brennstoffverbrauch.NewValue = 0;
        result = SimulationStatus.Success;
    }
    return result;
    }
public override void Initialise()
{
    base.Initialise();
    this.Kennlinie = new Spline(Auslastung.Value, Verbrauch.Value);
}
}
}
