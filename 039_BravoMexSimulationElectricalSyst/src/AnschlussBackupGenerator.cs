/*
 * Declares sub-component classes whose constructors only create typed ports, plus one power
 * parameter, and register the component types that may use each class. Every port gets this
 * sub-component as owner, the parent's Info, a Contexts value for its quantity and, in all but one
 * case, an input or output classification. Each port's registered name is the sub-component name
 * plus a fixed suffix. The classes do no calculation of their own, so values reach and leave them
 * only through these ports.
 */
namespace BravoMex.Simulation.ElectricalSystems
{
    /// <summary>
    /// Has one boolean input and one current output, and is registered for Systemsteuerung only.
    /// </summary>
    public class AnschlussBackupGenerator : SubComponent
    {
        public Port<bool> InController;
        public Port<double> OutISoll;

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AnschlussBackupGenerator(Component parent, string name) : base(parent, name)
        {
            TypesOfComponentThatUseThisClass.Add(typeof(Systemsteuerung));

            InController = new Port<bool>(this, name + ".InController", parent.Info, Contexts.YesNo, PortClassification.Input);
            // Ports are registered under the upper-case suffix rather than the field spelling, so
            // a name "Gen1" gives "Gen1.OutISOLL", and any lookup by name must use that string.
            OutISoll = new Port<double>(this, name + ".OutISOLL", parent.Info, Contexts.Current, PortClassification.Output);
        }
    }

    /// <summary>
    /// Carries current, SOC and integer indicator inputs, a boolean flag port, current and voltage
    /// outputs and a power parameter, and is registered for both Inselnetz and Systemsteuerung.
    /// </summary>
    public class AnschlussBatterieWechselrichter : SubComponent
    {
        public Port<double> InIsoll;
        public Port<double> InIist;
        public Port<double> InSOC;
        public Port<int> InLoadStrategy;
        public Port<bool> GeneratorVorhanden;
        public Port<double> OutIsoll;
        public Port<double> OutUcluster;
        public Parameter<double> Pnenn;
        /// <summary>
        /// SOC is a plain double rather than a port, so it is registered under no name, and nothing
        /// in this class assigns it.
        /// </summary>
        public double SOC;

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AnschlussBatterieWechselrichter(Component parent, string name) : base(parent, name)
        {
            TypesOfComponentThatUseThisClass.Add(typeof(Inselnetz));
            TypesOfComponentThatUseThisClass.Add(typeof(Systemsteuerung));
            InIsoll = new Port<double>(this, name + ".InISOLL", parent.Info, Contexts.Current, PortClassification.Input);
            InIist = new Port<double>(this, name + ".InIIST", parent.Info, Contexts.Current, PortClassification.Input);
            InSOC = new Port<double>(this, name + ".InSOC", parent.Info, Contexts.SOC, PortClassification.Input);
            // The port is registered as ".LoadStrategy", without the "In" prefix the field name
            // carries.
            InLoadStrategy = new Port<int>(this, name + ".LoadStrategy", parent.Info, Contexts.IndikatorNumber, PortClassification.Input);
            // Unlike every other port in this file, it is built without a PortClassification
            // argument, so it gets whatever classification that constructor overload assigns.
            GeneratorVorhanden = new Port<bool>(this, name + ".GeneratorVorhanden", parent.Info, Contexts.YesNo);
            OutIsoll = new Port<double>(this, name + ".OutISOLL", parent.Info, Contexts.Current, PortClassification.Output);
            OutUcluster = new Port<double>(this, name + ".OutUCLUSTER", parent.Info, Contexts.Voltage, PortClassification.Output);
            // Unlike the ports, the parameter's name "PNenn" has no sub-component prefix, and no
            // parent.Info is passed.
            Pnenn = new Parameter<double>(this, "PNenn", Contexts.Power);
        }
    }
    
    /// <summary>
    /// Its direction is the reverse of AnschlussNetz: the Soll current comes in and the Ist current
    /// goes out.
    /// </summary>
    public class AnschlussEEE : SubComponent
    {
        public Port<double> InISoll;
        public Port<double> OutIIst;

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AnschlussEEE(Component parent, string name) : base(parent, name)
        {
            TypesOfComponentThatUseThisClass.Add(typeof(Systemsteuerung));

            InISoll = new Port<double>(this, name + ".InISOLL", parent.Info, Contexts.Current, PortClassification.Input);
            OutIIst = new Port<double>(this, name + ".OutIIST", parent.Info, Contexts.Current, PortClassification.Output);
        }
    }
    
    /// <summary>
    /// This is the only class here registered for Hochsetzsteller instead of Systemsteuerung; it
    /// takes tracker voltage, current and power plus an STC power and gives one power output.
    /// </summary>
    public class AnschlussHochsetzsteller : SubComponent
    {
        public Port<double> InTrackerUDC;
        public Port<double> InTrackerIDC;
        public Port<double> InTrackerPDCTest;
        public Port<double> InSTCPower;
        public Port<double> OutPDCmaxACAbregelung;

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AnschlussHochsetzsteller(Component parent, string name) : base(parent, name)
        {
            TypesOfComponentThatUseThisClass.Add (typeof(Hochsetzsteller));

            InTrackerUDC  = new Port<double>(this, name + ".InTrackerUDC", parent.Info, Contexts.Voltage, PortClassification.Input);
            InTrackerIDC  = new Port<double>(this, name + ".InTrackerIDC", parent.Info, Contexts.Current, PortClassification.Input);
            InTrackerPDCTest = new Port<double>(this, name + ".InTrackerPDCTest", parent.Info, Contexts.Power, PortClassification.Input);
            InSTCPower = new Port<double>(this, name + ".InSTCPower", parent.Info, Contexts.Power, PortClassification.Input);
            OutPDCmaxACAbregelung = new Port<double>(this, name + ".OutPDCmaxACAbregelung", parent.Info, Contexts.Power, PortClassification.Output);
        }
    }

    /// <summary>
    /// It has the same current ports as AnschlussEEE, plus the boolean InController input that
    /// AnschlussBackupGenerator also has.
    /// </summary>
    public class AnschlussLast : SubComponent
    {
        public Port<double> InISoll;
        public Port<bool> InController;
        public Port<double> OutIIst;

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AnschlussLast(Component parent, string name) : base(parent, name)
        {
            TypesOfComponentThatUseThisClass.Add(typeof(Systemsteuerung));

            InISoll = new Port<double>(this, name + ".InISOLL", parent.Info, Contexts.Current, PortClassification.Input);
            InController = new Port<bool>(this, name + ".InController", parent.Info, Contexts.YesNo, PortClassification.Input);
            OutIIst = new Port<double>(this, name + ".OutIIST", parent.Info, Contexts.Current, PortClassification.Output);
        }
    }

    public class AnschlussNetz : SubComponent
    {
        public Port<double> InIIst;
        public Port<double> OutISoll;

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AnschlussNetz(Component parent, string name) : base(parent, name)
        {
            TypesOfComponentThatUseThisClass.Add(typeof(Systemsteuerung));
            // The output port is created before the input, which is the reverse of the field
            // order, but both names still follow the name-plus-suffix scheme.
            OutISoll = new Port<double>(this, name + ".OutISOLL", parent.Info, Contexts.Current, PortClassification.Output);
            InIIst = new Port<double>(this, name + ".InIIST", parent.Info, Contexts.Current, PortClassification.Input);
        }
    }

    public class AnschlussVerbraucher : SubComponent
    {
        public Port<double> InIver_soll;
        public Port<bool> LastAbwurf;
        public Port<double> OutUver;

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AnschlussVerbraucher(Component parent, string name) : base(parent, name)
        {
            TypesOfComponentThatUseThisClass.Add(typeof(Inselnetz));
            TypesOfComponentThatUseThisClass.Add(typeof(Systemsteuerung));
            InIver_soll = new Port<double>(this, name + ".InIVER_SOLL", parent.Info, Contexts.Current, PortClassification.Input);
            // The boolean LastAbwurf input has no "In" prefix in either its field name or its port
            // name.
            LastAbwurf = new Port<bool>(this, name + ".LastAbwurf", parent.Info, Contexts.YesNo, PortClassification.Input);
            OutUver = new Port<double>(this, name + ".OutUVER", parent.Info, Contexts.Voltage, PortClassification.Output);
        }
    }
}
