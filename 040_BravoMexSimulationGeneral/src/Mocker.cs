using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using BravoMex.Simulation;
using BravoMex.Simulation.General;
using BravoMex.Simulation.Math;

namespace BravoMex.Simulation.General
{
    /// <summary>
    /// Simple 'signal sender' for testing simulation components. The special property of this component is, that it has a large 
    /// number of input and output ports of different variable types. This makes it easier to test other components having
    /// multiple ports. 
    /// The block works on arrays of the specified variables, which are send on port array for every (discrete!) simulation step.
    /// 
    /// Component function:
    /// - Sends array elements on its output ports
    /// - No step size requests
    /// 
    /// Target simulation type:
    /// - Discrete event simulation
    /// </summary>
    public class Mocker : Component
    {
        /// <summary>
        /// Input port: double value
        /// </summary>
        public Port<double> Double01In;
        /// <summary>
        /// Input port: double value
        /// </summary>
        public Port<double> Double02In;
        /// <summary>
        /// Input port: double value
        /// </summary>
        public Port<double> Double03In;
        /// <summary>
        /// Input port: double value
        /// </summary>
        public Port<double> Double04In;
        /// <summary>
        /// Input port: double value
        /// </summary>
        public Port<double> Double05In;
        /// <summary>
        /// Input port: double value
        /// </summary>
        public Port<double> Double06In;
        /// <summary>
        /// Input port: double value
        /// </summary>
        public Port<double> Double07In;
        /// <summary>
        /// Input port: double value
        /// </summary>
        public Port<double> Double08In;
        /// <summary>
        /// Input port: double value
        /// </summary>
        public Port<double> Double09In;
        /// <summary>
        /// Input port: double value
        /// </summary>
        public Port<double> Double10In;
        /// <summary>
        /// Input port: double value
        /// </summary>
        public Port<double> Double11In;
        /// <summary>
        /// Input port: double value
        /// </summary>
        public Port<double> Double12In;
        /// <summary>
        /// Input port: double value
        /// </summary>
        public Port<double> Double13In;
        /// <summary>
        /// Input port: double value
        /// </summary>
        public Port<double> Double14In;
        /// <summary>
        /// Input port: integer value
        /// </summary>
        public Port<Int32> Int15In;
        /// <summary>
        /// Input port: integer value
        /// </summary>
        public Port<Int32> Int16In;
        /// <summary>
        /// Input port: integer value
        /// </summary>
        public Port<Int32> Int17In;
        /// <summary>
        /// Input port: integer value
        /// </summary>
        public Port<Int32> Int18In;
        /// <summary>
        /// Input port: integer value
        /// </summary>
        public Port<Int32> Int19In;
        /// <summary>
        /// Input port: integer value
        /// </summary>
        public Port<Int32> Int20In;
        /// <summary>
        /// Output port: double value
        /// </summary>
        public Port<double> Double01Out;
        /// <summary>
        /// Output port: double value
        /// </summary>
        public Port<double> Double02Out;
        /// <summary>
        /// Output port: double value
        /// </summary>
        public Port<double> Double03Out;
        /// <summary>
        /// Output port: double value
        /// </summary>
        public Port<double> Double04Out;
        /// <summary>
        /// Output port: double value
        /// </summary>
        public Port<double> Double05Out;
        /// <summary>
        /// Output port: double value
        /// </summary>
        public Port<double> Double06Out;
        /// <summary>
        /// Output port: double value
        /// </summary>
        public Port<double> Double07Out;
        /// <summary>
        /// Output port: double value
        /// </summary>
        public Port<double> Double08Out;
        /// <summary>
        /// Output port: double value
        /// </summary>
        public Port<double> Double09Out;
        /// <summary>
        /// Output port: double value
        /// </summary>
        public Port<double> Double10Out;
        /// <summary>
        /// Output port: double value
        /// </summary>
        public Port<double> Double11Out;
        /// <summary>
        /// Output port: double value
        /// </summary>
        public Port<double> Double12Out;
        /// <summary>
        /// Output port: double value
        /// </summary>
        public Port<double> Double13Out;
        /// <summary>
        /// Output port: double value
        /// </summary>
        public Port<double> Double14Out;
        /// <summary>
        /// Output port: double value
        /// </summary>
        public Port<double> Double15Out;
        /// <summary>
        /// Output port: double value
        /// </summary>
        public Port<double> Double16Out;
        /// <summary>
        /// Output port: double value
        /// </summary>
        public Port<double> Double17Out;
        /// <summary>
        /// Output port: double value
        /// </summary>
        public Port<double> Double18Out;
        /// <summary>
        /// Output port: double value
        /// </summary>
        public Port<double> Double19Out;
        /// <summary>
        /// Output port: double value
        /// </summary>
        public Port<double> Double20Out;
        /// <summary>
        /// Array: double values
        /// </summary>
        public ParameterArray<double> Double01Array;
        /// <summary>
        /// Array: double values
        /// </summary>
        public ParameterArray<double> Double02Array;
        /// <summary>
        /// Array: double values
        /// </summary>
        public ParameterArray<double> Double03Array;
        /// <summary>
        /// Array: double values
        /// </summary>
        public ParameterArray<double> Double04Array;
        /// <summary>
        /// Array: double values
        /// </summary>
        public ParameterArray<double> Double05Array;
        /// <summary>
        /// Array: double values
        /// </summary>
        public ParameterArray<double> Double06Array;
        /// <summary>
        /// Array: double values
        /// </summary>
        public ParameterArray<double> Double07Array;
        /// <summary>
        /// Array: double values
        /// </summary>
        public ParameterArray<double> Double08Array;
        /// <summary>
        /// Array: double values
        /// </summary>
        public ParameterArray<double> Double09Array;
        /// <summary>
        /// Array: double values
        /// </summary>
        public ParameterArray<double> Double10Array;
        /// <summary>
        /// Array: double values
        /// </summary>
        public ParameterArray<double> Double11Array;
        /// <summary>
        /// Array: double values
        /// </summary>
        public ParameterArray<double> Double12Array;
        /// <summary>
        /// Array: double values
        /// </summary>
        public ParameterArray<double> Double13Array;
        /// <summary>
        /// Array: double values
        /// </summary>
        public ParameterArray<double> Double14Array;
        /// <summary>
        /// Array: double values
        /// </summary>
        public ParameterArray<double> Double15Array;
        /// <summary>
        /// Array: double values
        /// </summary>
        public ParameterArray<double> Double16Array;
        /// <summary>
        /// Array: double values
        /// </summary>
        public ParameterArray<double> Double17Array;
        /// <summary>
        /// Array: double values
        /// </summary>
        public ParameterArray<double> Double18Array;
        /// <summary>
        /// Array: double values
        /// </summary>
        public ParameterArray<double> Double19Array;
        /// <summary>
        /// Array: double values
        /// </summary>
        public ParameterArray<double> Double20Array;

        /// <summary>
        /// Read positions into the matching parameter arrays. They start at 0 and only move forward
        /// by one per step, and each is wrapped on its own. Arrays of different lengths therefore
        /// cycle independently: lengths 2 and 3 line up again only every 6 steps.
        /// </summary>
        int Double01PortIndex;
        int Double02PortIndex;
        int Double03PortIndex;
        int Double04PortIndex;
        int Double05PortIndex;
        int Double06PortIndex;
        int Double07PortIndex;
        int Double08PortIndex;
        int Double09PortIndex;
        int Double10PortIndex;
        int Double11PortIndex;
        int Double12PortIndex;
        int Double13PortIndex;
        int Double14PortIndex;
        int Double15PortIndex;
        int Double16PortIndex;
        int Double17PortIndex;
        int Double18PortIndex;
        int Double19PortIndex;
        int Double20PortIndex;

        /// <summary>
        /// Every port and parameter has to be created here with a unique name, because the name
        /// string is how the component exposes it. Adding a port means adding both the field and
        /// its construction line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Mocker(string name, SimulationInfo info) : base(name, info)
        {
            // Output ports are created before the arrays and input ports. Only Double01Out to
            // Double10Out receive values in SimulateTimeStep.
            Double01Out = new Port<double>(this, "Double01Out", info, Contexts.Unspecific, PortClassification.Output);
            Double02Out = new Port<double>(this, "Double02Out", info, Contexts.Unspecific, PortClassification.Output);
            Double03Out = new Port<double>(this, "Double03Out", info, Contexts.Unspecific, PortClassification.Output);
            Double04Out = new Port<double>(this, "Double04Out", info, Contexts.Unspecific, PortClassification.Output);
            Double05Out = new Port<double>(this, "Double05Out", info, Contexts.Unspecific, PortClassification.Output);
            Double06Out = new Port<double>(this, "Double06Out", info, Contexts.Unspecific, PortClassification.Output);
            Double07Out = new Port<double>(this, "Double07Out", info, Contexts.Unspecific, PortClassification.Output);
            Double08Out = new Port<double>(this, "Double08Out", info, Contexts.Unspecific, PortClassification.Output);
            Double09Out = new Port<double>(this, "Double09Out", info, Contexts.Unspecific, PortClassification.Output);
            Double10Out = new Port<double>(this, "Double10Out", info, Contexts.Unspecific, PortClassification.Output);
            Double11Out = new Port<double>(this, "Double11Out", info, Contexts.Unspecific, PortClassification.Output);
            Double12Out = new Port<double>(this, "Double12Out", info, Contexts.Unspecific, PortClassification.Output);
            Double13Out = new Port<double>(this, "Double13Out", info, Contexts.Unspecific, PortClassification.Output);
            Double14Out = new Port<double>(this, "Double14Out", info, Contexts.Unspecific, PortClassification.Output);
            Double15Out = new Port<double>(this, "Double15Out", info, Contexts.Unspecific, PortClassification.Output);
            Double16Out = new Port<double>(this, "Double16Out", info, Contexts.Unspecific, PortClassification.Output);
            Double17Out = new Port<double>(this, "Double17Out", info, Contexts.Unspecific, PortClassification.Output);
            Double18Out = new Port<double>(this, "Double18Out", info, Contexts.Unspecific, PortClassification.Output);
            Double19Out = new Port<double>(this, "Double19Out", info, Contexts.Unspecific, PortClassification.Output);
            Double20Out = new Port<double>(this, "Double20Out", info, Contexts.Unspecific, PortClassification.Output);
            // Parameter arrays hold the preset lists. Their values are read through Value on every
            // step, so an array must be set before the first step.
            Double01Array = new ParameterArray<double>(this, "Double01Array", Contexts.Unspecific);
            Double02Array = new ParameterArray<double>(this, "Double02Array", Contexts.Unspecific);
            Double03Array = new ParameterArray<double>(this, "Double03Array", Contexts.Unspecific);
            Double04Array = new ParameterArray<double>(this, "Double04Array", Contexts.Unspecific);
            Double05Array = new ParameterArray<double>(this, "Double05Array", Contexts.Unspecific);
            Double06Array = new ParameterArray<double>(this, "Double06Array", Contexts.Unspecific);
            Double07Array = new ParameterArray<double>(this, "Double07Array", Contexts.Unspecific);
            Double08Array = new ParameterArray<double>(this, "Double08Array", Contexts.Unspecific);
            Double09Array = new ParameterArray<double>(this, "Double09Array", Contexts.Unspecific);
            Double10Array = new ParameterArray<double>(this, "Double10Array", Contexts.Unspecific);
            Double11Array = new ParameterArray<double>(this, "Double11Array", Contexts.Unspecific);
            Double12Array = new ParameterArray<double>(this, "Double12Array", Contexts.Unspecific);
            Double13Array = new ParameterArray<double>(this, "Double13Array", Contexts.Unspecific);
            Double14Array = new ParameterArray<double>(this, "Double14Array", Contexts.Unspecific);
            Double15Array = new ParameterArray<double>(this, "Double15Array", Contexts.Unspecific);
            Double16Array = new ParameterArray<double>(this, "Double16Array", Contexts.Unspecific);
            Double17Array = new ParameterArray<double>(this, "Double17Array", Contexts.Unspecific);
            Double18Array = new ParameterArray<double>(this, "Double18Array", Contexts.Unspecific);
            Double19Array = new ParameterArray<double>(this, "Double19Array", Contexts.Unspecific);
            Double20Array = new ParameterArray<double>(this, "Double20Array", Contexts.Unspecific);
            // Input ports come in two types: Double01In to Double14In carry doubles and Int15In to
            // Int20In carry Int32. Their numbers continue the count across both types rather than
            // restarting.
            Double01In = new Port<double>(this, "Double01In", info, Contexts.Unspecific, PortClassification.Input);
            Double02In = new Port<double>(this, "Double02In", info, Contexts.Unspecific, PortClassification.Input);
            Double03In = new Port<double>(this, "Double03In", info, Contexts.Unspecific, PortClassification.Input);
            Double04In = new Port<double>(this, "Double04In", info, Contexts.Unspecific, PortClassification.Input);
            Double05In = new Port<double>(this, "Double05In", info, Contexts.Unspecific, PortClassification.Input);
            Double06In = new Port<double>(this, "Double06In", info, Contexts.Unspecific, PortClassification.Input);
            Double07In = new Port<double>(this, "Double07In", info, Contexts.Unspecific, PortClassification.Input);
            Double08In = new Port<double>(this, "Double08In", info, Contexts.Unspecific, PortClassification.Input);
            Double09In = new Port<double>(this, "Double09In", info, Contexts.Unspecific, PortClassification.Input);
            Double10In = new Port<double>(this, "Double10In", info, Contexts.Unspecific, PortClassification.Input);
            Double11In = new Port<double>(this, "Double11In", info, Contexts.Unspecific, PortClassification.Input);
            Double12In = new Port<double>(this, "Double12In", info, Contexts.Unspecific, PortClassification.Input);
            Double13In = new Port<double>(this, "Double13In", info, Contexts.Unspecific, PortClassification.Input);
            Double14In = new Port<double>(this, "Double14In", info, Contexts.Unspecific, PortClassification.Input);
            Int15In = new Port<int>(this, "Int15In", info, Contexts.Unspecific, PortClassification.Input);
            Int16In = new Port<int>(this, "Int16In", info, Contexts.Unspecific, PortClassification.Input);
            Int17In = new Port<int>(this, "Int17In", info, Contexts.Unspecific, PortClassification.Input);
            Int18In = new Port<int>(this, "Int18In", info, Contexts.Unspecific, PortClassification.Input);
            Int19In = new Port<int>(this, "Int19In", info, Contexts.Unspecific, PortClassification.Input);
            Int20In = new Port<int>(this, "Int20In", info, Contexts.Unspecific, PortClassification.Input);
        }

        /// <summary>
        /// Sends the next values of Double01Array to Double10Array on the respective output ports. Cycles back to start at the end of each array.
        /// </summary>
        /// <param name="requestedStepSize"> No influence on step size </param>
        /// <param name="requestedNextStepSize"> No influence on step size </param>
        /// <returns> Returns simulation status </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Check and wrap before the read, not after the increment. After the last element the
            // index stays equal to Length until the next step resets it. With an empty array the
            // reset still leaves index 0, so the read throws; every sent array needs at least one
            // element. With three elements the port sends elements 0, 1, 2, 0, 1, and so on.
            if (Double01PortIndex >= Double01Array.Value.Length)
            { Double01PortIndex = 0; }
            Double01Out.NewValue = Double01Array.Value[Double01PortIndex];
            Double01PortIndex++;

            // Same wrap-then-read rule as Double01. Each block below repeats it with its own index
            // and array, and each must keep all three names matching or values cross between
            // ports.
            if (Double02PortIndex >= Double02Array.Value.Length)
            { Double02PortIndex = 0; }
            Double02Out.NewValue = Double02Array.Value[Double02PortIndex];
            Double02PortIndex++;

            if (Double03PortIndex >= Double03Array.Value.Length)
            { Double03PortIndex = 0; }
            Double03Out.NewValue = Double03Array.Value[Double03PortIndex];
            Double03PortIndex++;

            if (Double04PortIndex >= Double04Array.Value.Length)
            { Double04PortIndex = 0; }
            Double04Out.NewValue = Double04Array.Value[Double04PortIndex];
            Double04PortIndex++;

            if (Double05PortIndex >= Double05Array.Value.Length)
            { Double05PortIndex = 0; }
            Double05Out.NewValue = Double05Array.Value[Double05PortIndex];
            Double05PortIndex++;

            if (Double06PortIndex >= Double06Array.Value.Length)
            { Double06PortIndex = 0; }
            Double06Out.NewValue = Double06Array.Value[Double06PortIndex];
            Double06PortIndex++;

            if (Double07PortIndex >= Double07Array.Value.Length)
            { Double07PortIndex = 0; }
            Double07Out.NewValue = Double07Array.Value[Double07PortIndex];
            Double07PortIndex++;

            if (Double08PortIndex >= Double08Array.Value.Length)
            { Double08PortIndex = 0; }
            Double08Out.NewValue = Double08Array.Value[Double08PortIndex];
            Double08PortIndex++;

            if (Double09PortIndex >= Double09Array.Value.Length)
            { Double09PortIndex = 0; }
            Double09Out.NewValue = Double09Array.Value[Double09PortIndex];
            Double09PortIndex++;

            if (Double10PortIndex >= Double10Array.Value.Length)
            { Double10PortIndex = 0; }
            Double10Out.NewValue = Double10Array.Value[Double10PortIndex];
            Double10PortIndex++;

            // The requested step sizes are left untouched, so the simulator's own step size is
            // kept. A step here always returns OK.
            return SimulationStatus.OK;
        }
    }
}
