/*
 * Two simulation components that exchange values through ports. Mocker replays configured number
 * lists: on a time step it takes the next entry from a parameter list, writes it to the output
 * port with the same number, and advances a private position counter that wraps back to zero, so
 * the list repeats for as long as steps keep coming. Multiplikation multiplies two input ports
 * into one output port, but only in a step where both inputs carry a new value; otherwise it
 * reports Waiting and writes nothing. The position counters are the only state either component
 * keeps from one step to the next.
 */
namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Members are numbered 01 to 20, and the number is what ties things together: a step pairs
    /// DoubleNNArray with DoubleNNOut and with the counter __DOUBLENN__index. When adding or
    /// renaming one, keep all three numbers in step.
    /// </summary>
    public class Mocker : Component
    {
        /// <summary>
        /// Input ports 01 to 14 carry double values; the ones numbered 15 to 20 below carry int.
        /// </summary>
        public Port<double> Double01In;
        public Port<double> Double02In;
        public Port<double> Double03In;
        public Port<double> Double04In;
        public Port<double> Double05In;
        public Port<double> Double06In;
        public Port<double> Double07In;
        public Port<double> Double08In;
        public Port<double> Double09In;
        public Port<double> Double10In;
        public Port<double> Double11In;
        public Port<double> Double12In;
        public Port<double> Double13In;
        public Port<double> Double14In;
        /// <summary>
        /// From number 15 on, the input ports are Port&lt;int&gt;, while the output ports and lists
        /// with the same numbers stay double.
        /// </summary>
        public Port<int> Int15In;
        public Port<int> Int16In;
        public Port<int> Int17In;
        public Port<int> Int18In;
        public Port<int> Int19In;
        public Port<int> Int20In;

        /// <summary>
        /// Outputs are written through NewValue in SimulateTimeStep, one list entry per step.
        /// </summary>
        public Port<double> Double01Out;
        public Port<double> Double02Out;
        public Port<double> Double03Out;
        public Port<double> Double04Out;
        public Port<double> Double05Out;
        public Port<double> Double06Out;
        public Port<double> Double07Out;
        public Port<double> Double08Out;
        public Port<double> Double09Out;
        public Port<double> Double10Out;
        public Port<double> Double11Out;
        public Port<double> Double12Out;
        public Port<double> Double13Out;
        public Port<double> Double14Out;
        public Port<double> Double15Out;
        public Port<double> Double16Out;
        public Port<double> Double17Out;
        public Port<double> Double18Out;
        public Port<double> Double19Out;
        public Port<double> Double20Out;

        /// <summary>
        /// A list's Value array is read afresh on every step rather than copied once. A list
        /// replaced between steps therefore takes effect on the next step, and its counter is kept
        /// as it was, wrapped to zero if it now lies past the new end.
        /// </summary>
        public ParameterArray<double> Double01Array;
        public ParameterArray<double> Double02Array;
        public ParameterArray<double> Double03Array;
        public ParameterArray<double> Double04Array;
        public ParameterArray<double> Double05Array;
        public ParameterArray<double> Double06Array;
        public ParameterArray<double> Double07Array;
        public ParameterArray<double> Double08Array;
        public ParameterArray<double> Double09Array;
        public ParameterArray<double> Double10Array;
        public ParameterArray<double> Double11Array;
        public ParameterArray<double> Double12Array;
        public ParameterArray<double> Double13Array;
        public ParameterArray<double> Double14Array;
        public ParameterArray<double> Double15Array;
        public ParameterArray<double> Double16Array;
        public ParameterArray<double> Double17Array;
        public ParameterArray<double> Double18Array;
        public ParameterArray<double> Double19Array;
        public ParameterArray<double> Double20Array;

        /// <summary>
        /// The counter holds the index of the next entry to read from the list with the same
        /// number. After a step it can equal the list length, or be 1 for an empty list. The wrap
        /// at the start of the next step brings it back into range.
        /// </summary>
        private int __DOUBLE01__index = 0;
        private int __DOUBLE02__index = 0;
        private int __DOUBLE03__index = 0;
        private int __DOUBLE04__index = 0;
        private int __DOUBLE05__index = 0;
        private int __DOUBLE06__index = 0;
        private int __DOUBLE07__index = 0;
        private int __DOUBLE08__index = 0;
        private int __DOUBLE09__index = 0;
        private int __DOUBLE10__index = 0;
        private int __DOUBLE11__index = 0;
        private int __DOUBLE12__index = 0;
        private int __DOUBLE13__index = 0;
        private int __DOUBLE14__index = 0;
        private int __DOUBLE15__index = 0;
        private int __DOUBLE16__index = 0;
        private int __DOUBLE17__index = 0;
        private int __DOUBLE18__index = 0;
        private int __DOUBLE19__index = 0;
        private int __DOUBLE20__index = 0;

        /// <summary>
        /// Ports and lists are created here with this component as owner. The string passed to each
        /// is its name, numbered to match the field.
        /// </summary>
        public Mocker(string name, SimulationInfo info) : base(name, info)
        {
            Double01Out = new Port<double>(this, "Ausgang 01", info, Contexts.Unspecific, PortClassification.Output);
            Double02Out = new Port<double>(this, "Ausgang 02", info, Contexts.Unspecific, PortClassification.Output);
            Double03Out = new Port<double>(this, "Ausgang 03", info, Contexts.Unspecific, PortClassification.Output);
            Double04Out = new Port<double>(this, "Ausgang 04", info, Contexts.Unspecific, PortClassification.Output);
            Double05Out = new Port<double>(this, "Ausgang 05", info, Contexts.Unspecific, PortClassification.Output);
            Double06Out = new Port<double>(this, "Ausgang 06", info, Contexts.Unspecific, PortClassification.Output);
            Double07Out = new Port<double>(this, "Ausgang 07", info, Contexts.Unspecific, PortClassification.Output);
            Double08Out = new Port<double>(this, "Ausgang 08", info, Contexts.Unspecific, PortClassification.Output);
            Double09Out = new Port<double>(this, "Ausgang 09", info, Contexts.Unspecific, PortClassification.Output);
            Double10Out = new Port<double>(this, "Ausgang 10", info, Contexts.Unspecific, PortClassification.Output);
            Double11Out = new Port<double>(this, "Ausgang 11", info, Contexts.Unspecific, PortClassification.Output);
            Double12Out = new Port<double>(this, "Ausgang 12", info, Contexts.Unspecific, PortClassification.Output);
            Double13Out = new Port<double>(this, "Ausgang 13", info, Contexts.Unspecific, PortClassification.Output);
            Double14Out = new Port<double>(this, "Ausgang 14", info, Contexts.Unspecific, PortClassification.Output);
            Double15Out = new Port<double>(this, "Ausgang 15", info, Contexts.Unspecific, PortClassification.Output);
            Double16Out = new Port<double>(this, "Ausgang 16", info, Contexts.Unspecific, PortClassification.Output);
            Double17Out = new Port<double>(this, "Ausgang 17", info, Contexts.Unspecific, PortClassification.Output);
            Double18Out = new Port<double>(this, "Ausgang 18", info, Contexts.Unspecific, PortClassification.Output);
            Double19Out = new Port<double>(this, "Ausgang 19", info, Contexts.Unspecific, PortClassification.Output);
            Double20Out = new Port<double>(this, "Ausgang 20", info, Contexts.Unspecific, PortClassification.Output);

            // Lists are named exactly like their fields, unlike the ports, which carry numbered
            // labels.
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

            // The int ports 15 to 20 are built as Port<int> to match their field types.
            Double01In = new Port<double>(this, "Eingang 01", info, Contexts.Unspecific, PortClassification.Input);
            Double02In = new Port<double>(this, "Eingang 02", info, Contexts.Unspecific, PortClassification.Input);
            Double03In = new Port<double>(this, "Eingang 03", info, Contexts.Unspecific, PortClassification.Input);
            Double04In = new Port<double>(this, "Eingang 04", info, Contexts.Unspecific, PortClassification.Input);
            Double05In = new Port<double>(this, "Eingang 05", info, Contexts.Unspecific, PortClassification.Input);
            Double06In = new Port<double>(this, "Eingang 06", info, Contexts.Unspecific, PortClassification.Input);
            Double07In = new Port<double>(this, "Eingang 07", info, Contexts.Unspecific, PortClassification.Input);
            Double08In = new Port<double>(this, "Eingang 08", info, Contexts.Unspecific, PortClassification.Input);
            Double09In = new Port<double>(this, "Eingang 09", info, Contexts.Unspecific, PortClassification.Input);
            Double10In = new Port<double>(this, "Eingang 10", info, Contexts.Unspecific, PortClassification.Input);
            Double11In = new Port<double>(this, "Eingang 11", info, Contexts.Unspecific, PortClassification.Input);
            Double12In = new Port<double>(this, "Eingang 12", info, Contexts.Unspecific, PortClassification.Input);
            Double13In = new Port<double>(this, "Eingang 13", info, Contexts.Unspecific, PortClassification.Input);
            Double14In = new Port<double>(this, "Eingang 14", info, Contexts.Unspecific, PortClassification.Input);
            Int15In = new Port<int>(this, "Eingang 15", info, Contexts.Unspecific, PortClassification.Input);
            Int16In = new Port<int>(this, "Eingang 16", info, Contexts.Unspecific, PortClassification.Input);
            Int17In = new Port<int>(this, "Eingang 17", info, Contexts.Unspecific, PortClassification.Input);
            Int18In = new Port<int>(this, "Eingang 18", info, Contexts.Unspecific, PortClassification.Input);
            Int19In = new Port<int>(this, "Eingang 19", info, Contexts.Unspecific, PortClassification.Input);
            Int20In = new Port<int>(this, "Eingang 20", info, Contexts.Unspecific, PortClassification.Input);
        }

        /// <summary>
        /// Nothing is added to the base initialisation, and the position counters are not touched
        /// here. They are set only by their field initialisers and by the wrap in SimulateTimeStep.
        /// </summary>
        public override void Initialise()
        {
            base.Initialise();
        }

        /// <summary>
        /// Neither ref step-size argument is assigned, so Mocker makes no step-size request. The
        /// blocks below repeat one pattern per list, each with its own counter.
        /// </summary>
        public override SimulationStatus SimulateTimeStep(
            ref double? requestedStepSize,
            ref double? requestedNextStepSize)
        {
            // Wrap before reading rather than after, so a list shortened between steps is
            // re-entered at zero instead of read past its end. With three values the output runs
            // a, b, c, a, b, c. An empty list leaves its output unwritten for the step.
            if (__DOUBLE01__index >= Double01Array.Value.Length)
                __DOUBLE01__index = 0;
            // This guard keeps an empty list from being indexed. The counter still rises to 1, and
            // on the next step 1 >= 0 resets it to zero, so an empty list never throws.
            if (Double01Array.Value.Length > 0)
                Double01Out.NewValue = Double01Array.Value[__DOUBLE01__index];
            // Trace for a list of three: with the counter at 2, entry 2 is read and the counter
            // becomes 3. On the next step 3 >= 3 resets it to 0, and entry 0 is read.
            __DOUBLE01__index += 1;

            // Each list has its own counter, so lists of different lengths cycle on their own
            // periods. With lengths 2 and 3, the pair of outputs repeats every 6 steps.
            if (__DOUBLE02__index >= Double02Array.Value.Length)
                __DOUBLE02__index = 0;
            if (Double02Array.Value.Length > 0)
                Double02Out.NewValue = Double02Array.Value[__DOUBLE02__index];
            __DOUBLE02__index += 1;

            if (__DOUBLE03__index >= Double03Array.Value.Length)
                __DOUBLE03__index = 0;
            if (Double03Array.Value.Length > 0)
                Double03Out.NewValue = Double03Array.Value[__DOUBLE03__index];
            __DOUBLE03__index += 1;

            if (__DOUBLE04__index >= Double04Array.Value.Length)
                __DOUBLE04__index = 0;
            if (Double04Array.Value.Length > 0)
                Double04Out.NewValue = Double04Array.Value[__DOUBLE04__index];
            __DOUBLE04__index += 1;

            if (__DOUBLE05__index >= Double05Array.Value.Length)
                __DOUBLE05__index = 0;
            if (Double05Array.Value.Length > 0)
                Double05Out.NewValue = Double05Array.Value[__DOUBLE05__index];
            __DOUBLE05__index += 1;

            if (__DOUBLE06__index >= Double06Array.Value.Length)
                __DOUBLE06__index = 0;
            if (Double06Array.Value.Length > 0)
                Double06Out.NewValue = Double06Array.Value[__DOUBLE06__index];
            __DOUBLE06__index += 1;

            if (__DOUBLE07__index >= Double07Array.Value.Length)
                __DOUBLE07__index = 0;
            if (Double07Array.Value.Length > 0)
                Double07Out.NewValue = Double07Array.Value[__DOUBLE07__index];
            __DOUBLE07__index += 1;

            if (__DOUBLE08__index >= Double08Array.Value.Length)
                __DOUBLE08__index = 0;
            if (Double08Array.Value.Length > 0)
                Double08Out.NewValue = Double08Array.Value[__DOUBLE08__index];
            __DOUBLE08__index += 1;

            if (__DOUBLE09__index >= Double09Array.Value.Length)
                __DOUBLE09__index = 0;
            if (Double09Array.Value.Length > 0)
                Double09Out.NewValue = Double09Array.Value[__DOUBLE09__index];
            __DOUBLE09__index += 1;

            if (__DOUBLE10__index >= Double10Array.Value.Length)
                __DOUBLE10__index = 0;
            if (Double10Array.Value.Length > 0)
                Double10Out.NewValue = Double10Array.Value[__DOUBLE10__index];
            __DOUBLE10__index += 1;

            // Success is returned even when every list is empty, so Mocker never reports Waiting
            // and never depends on its inputs.
            return SimulationStatus.Success;
        }
    }

    /// <summary>
    /// Multiplikation computes Produkt as the product of Faktor1 and Faktor2, and only once both
    /// have delivered a value in the current step.
    /// </summary>
    public class Multiplikation : Component
    {
        public Port<double> Faktor1;
        public Port<double> Faktor2;
        public Port<double> Produkt;

        /// <summary>
        /// Two input ports and one output port, owned by this component and named after their
        /// fields.
        /// </summary>
        public Multiplikation(string name, SimulationInfo info) : base(name, info)
        {
            Faktor1 = new Port<double>(this, "Faktor1", info, Contexts.Unspecific, PortClassification.Input);
            Faktor2 = new Port<double>(this, "Faktor2", info, Contexts.Unspecific, PortClassification.Input);
            Produkt = new Port<double>(this, "Produkt", info, Contexts.Unspecific, PortClassification.Output);
        }

        /// <summary>
        /// As in Mocker, the requested step sizes are left unassigned.
        /// </summary>
        public override SimulationStatus SimulateTimeStep(
            ref double? requestedStepSize,
            ref double? requestedNextStepSize)
        {
            // Both factors must have a new value in the same step. If only one has arrived,
            // Produkt is not written and Waiting is returned in place of a product built from a
            // stale value.
            if (!Faktor1.NewValueAvailable || !Faktor2.NewValueAvailable)
                return SimulationStatus.Waiting;

            // Plain double multiplication. For example, 2.5 and 4 give 10. A NaN factor gives NaN,
            // and a product too large for a double gives infinity rather than an exception.
            Produkt.NewValue = Faktor1.NewValue * Faktor2.NewValue;

            // Success is reached only after Produkt has been written in this step.
            return SimulationStatus.Success;
        }
    }
}
