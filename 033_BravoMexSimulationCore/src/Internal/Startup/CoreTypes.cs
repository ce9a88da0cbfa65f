using BravoMex.Simulation.Core;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace BravoMex.Simulation.Core.Internal.Startup
{
    /// <summary>
    /// Holds the one-time startup hook for the core assembly; Initialize currently does no work and
    /// never sets the flag.
    /// </summary>
    internal class AssemblyInitializer
    {
        private static bool initialized;

        /// <summary>
        /// Safe to call any number of times because the body is empty.
        /// </summary>
        internal static void Initialize()
        {
        }
    }
}

namespace BravoMex.Simulation.Core.Internal.SunPositionModels
{
    /// <summary>
    /// Supplies sun positions for the simulation, keyed by an integer index held in Sunpositions.
    /// </summary>
    internal interface ISunPositionModel
    {
        /// <summary>
        /// Must run before GetSunPosition so that the Sunpositions table is filled.
        /// </summary>
        void Initialize();

        /// <summary>
        /// The index is the key into Sunpositions; what is returned for an index that has no entry
        /// depends on the implementation.
        /// </summary>
        SunPosition GetSunPosition(int index);

        Dictionary<int, SunPosition> Sunpositions
        {
            get;
            set;
        }
    }
}

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Progress callback that passes the elapsed simulation time as a percentage together with a
    /// day-of-year label string.
    /// </summary>
    public delegate void StepDelegate(int PercentSimTime, string dayOffYear);

    public delegate void SimStepDelegate();

    /// <summary>
    /// Notifies listeners of an on or off change with the new state.
    /// </summary>
    public delegate void ChangeDelegate(bool state);

    /// <summary>
    /// Result codes that a component returns to the solver after each step, which drive the
    /// time-step and iteration loop.
    /// </summary>
    public enum SimulationStatus
    {
        Waiting,
        Success,
        Step,
        /// <summary>
        /// Asks the solver to repeat the current step with a smaller time step.
        /// </summary>
        RequestTimeStepReduction,
        RequestTimeStepReductionInStep,
        /// <summary>
        /// Asks for another iteration at the same time point before the solver advances.
        /// </summary>
        RequestIteration,
        /// <summary>
        /// Ends the iteration loop and then advances one step; the member after it ends the loop
        /// and reports success.
        /// </summary>
        EndIterationProcessAndStep,
        EndIterationProcessAndSuccess,
        /// <summary>
        /// Aborts the whole run rather than only the current step.
        /// </summary>
        StopSimulation,
        /// <summary>
        /// The component could not compute its step; the solver calls it again.
        /// </summary>
        Failed
    }

    public enum PortClassification
    {
        Neutral,
        Input,
        Output
    }

    /// <summary>
    /// The explicit numeric values fix each member to one integer, so reordering the members does
    /// not change stored or serialized settings. The same holds for the model enums that follow.
    /// </summary>
    public enum MeteoBacksideIrradianceModelType
    {
        None = 0,
        RoofParallel = 1,
        Vertical = 2,
        ViewFactor = 3
    }

    public enum ShadowModelType
    {
        /// <summary>
        /// Percentage applies a shading fraction, DiffuseOnly shades only the diffuse part, and
        /// Horizon uses a horizon profile.
        /// </summary>
        Percentage = 0,
        DiffuseOnly = 1,
        Horizon = 2,
        // The plant builder's names of the same models.
        Verschattung10Prozent = Percentage,
        Verschattung5Prozent = DiffuseOnly,
        polynomial = Horizon
    }

    public enum TranspositionModelType
    {
        LiuJordan = 0,
        HayDavies = 1,
        Klucher = 2,
        Perez = 3,
        Reindl = 4
    }

    public enum ClearSkyModel
    {
        Simple = 0,
        Bourges = 1,
        // Named by the plant builder; computed by the simple model (MeteoClearSkyModel's default).
        Ineichen = 2,
        simplified_solis = 3,
    }

    public enum ReflexionModelType
    {
        Ashrae = 0
    }

    /// <summary>
    /// Debug and Release select how exceptions are handled during a run.
    /// </summary>
    public enum ExceptionPolicy
    {
        Debug,
        Release,
        /// <summary>
        /// The policy the PV calculation services set; ExceptionHandling tells only Debug apart.
        /// </summary>
        Strict
    }

    /// <summary>
    /// Modus der Ladereglung.  (einstellbare über Parametrierung)
    /// </summary>
    public enum ModusLaderegelung
    {
        /// <summary>
        /// Entladen: max. Entladestrom aus der Batterie. (VDbg = MaxVzyklus o. MaxVdauer)
        /// </summary>
        EntladenMax,

        /// <summary>
        /// Entladen: normal.Entlade‐Steigungsfunktion wird bis zum max. Entladestrom verwendet.
        /// </summary>
        EntladenNormal,

        /// <summary>
        /// Laden: max. Ladereglung. (VDbg = MaxVzyklus o. MaxVdauer)
        /// </summary>
        BulkLadenMax,

        /// <summary>
        /// Laden: normale Ladereglung.Laderegel.‐Steigungsfunktion wird bis zum max. Ladestrom verwendet.
        /// </summary>
        BulkLadenNormal,

        /// <summary>
        /// Regelungsphase 0 Voltage
        /// </summary>
        Boost,

        /// <summary>
        /// Regelungsphase 1 Voltage: RPh1 Konstantstrom
        /// </summary>
        Full,

        /// <summary>
        /// Regelungsphase 2 Voltage : RPh2 Aufst.funkt. Phase2
        /// </summary>
        Equal,

        /// <summary>
        /// Regelungsphase 3 Voltage : RPh3 Erhaltungsladung
        /// </summary>
        Float,

        /// <summary>
        /// E-Auto Laderegler: Verhindert beliebiges wieder entladen aus dem E-Auto in das restliche PV-System welches nicht E-Auto Compatible ist.
        /// </summary>
        ECarGridCharge,

        /// <summary>
        /// E-Auto Laderegler: Während er Ladung werden alle zusätzlichen Entladevorgänge aus der Batterie verhindert.
        /// </summary>
        ECarDischargeDisabled,

        /// <summary>
        /// The cluster's charge strategies (ClusterV2) and the switched-off charge controller.
        /// </summary>
        Off,
        MAXP,
        STOP,
        DOD,
        LIGHTCHARGE,
        ENERGIELIMIT
    }

    /// <summary>
    /// Schonbetrieb zum Schutz der Batterie.
    /// Innerhalb bestimmte Soc-Bereichen/Grenzwerten wird der Batteriestrom reduziert.
    /// Neben Ladeströmen können auch Entladeströme reduziert werden.
    /// Es handelt sich dabei um eine generische Batterieschonung (entwickelt für Bleibatterie).
    /// Stufen können nach und nach aktiviert werden, bzw. programmiert auch unterschiedlich definiert sein.
    /// </summary>
    public enum Batterieschonbetrieb
    {
        /// <summary>
        /// kein Schonbetrieb der Batterie möglich
        /// </summary>
        KeinSchonbetreib,

        /// <summary>
        /// Schonbetriebsstufe 1 kann in den Wertebereich des jeweiligen SOC programmiert werden
        /// </summary>
        Stufe1,
        /// <summary>
        /// Each further level can be given its own SOC range and reduction, like Stufe1.
        /// </summary>
        Stufe2,
        Stufe3
    }

    /// <summary>
    /// Beschreibt wie im Rahmen einer Simulation der WR-Betrieb berechnet werden soll.
    /// normal: PAC = PDC*eta (Faktor WR-Leistung zu DC-Leistung)
    /// </summary>
    public enum Batteriewechselrichterbetrieb { normal, ueberlast, nachUeberlast }

    /// <summary>
    /// A named parameter whose value is kept as text; Context says how that text is to be read.
    /// </summary>
    public interface IParameter
    {
        string Name { get; }
        string ValueString { get; }
        ContextType Context { get; }
    }

    public interface IPlant
    {
        /// <summary>
        /// Every component of the plant; connections refer to components and ports by name.
        /// </summary>
        List<IComponent> ComponentInterfaces
        {
            get;
        }

        List<IConnection> ConnectionInterfaces
        {
            get;
        }
    }

    public interface IComponent
    {
        string Name
        {
            get;
        }

        string Type
        {
            get;
        }

        string Library
        {
            get;
        }

        List<IParameter> ParameterInterfaces
        {
            get;
        }

        List<IStateVariable> StateVariableInterfaces
        {
            get;
        }

        List<IPort> PortInterfaces
        {
            get;
        }

        List<ISubComponent> PartInterfaces
        {
            get;
        }
    }

    /// <summary>
    /// Represents the public interface of the class Connection.
    /// </summary>
    public interface IConnection
    {
        /// <summary>
        /// The start value of the connection, kept as text until the simulation reads it.
        /// </summary>
        string InitialValue
        {
            get;
        }

        /// <summary>
        /// Read in parallel with Ports, where each entry pairs one component name with one port
        /// name.
        /// </summary>
        List<string> Components
        {
            get;
        }

        List<string> Ports
        {
            get;
        }
    }

    /// <summary>
    /// Represents the public interface of the class Port.
    /// </summary>
    public interface IPort
    {
        /// <summary>
        /// Query the name of the Port.
        /// </summary>
        string Name
        {
            get;
        }

        bool Logging
        {
            get;
        }

        ContextType Context
        {
            get;
        }

        PortClassification Classification
        {
            get;
        }
    }

    public interface IRefModul
    {
        /// <summary>
        /// Parameter des Moduls
        /// </summary>
        RefPVModul Modul
        {
            get;
            set;
        }

        /// <summary>
        /// Die Funktion, welche den Zusammenhang von U und I darstellt, bei der Bestrahlung die im STC-Wert direkt verwendet wird.
        /// </summary>
        LinearInterpolation UvonIKennlinie
        {
            get;
            set;
        }

        /// <summary>
        /// Ziel: IV Kurve eine Module in einem String für Shading berechnen.
        /// </summary>
        LinearInterpolation UvonIKennlinieDiffus
        {
            get;
            set;
        }

        /// <summary>
        /// Zuletzt berechnete Kennlinien werden gespeichert um sie im String wiederverwenden zu können. Die Berechnung ist rechenintensiv.
        /// </summary>
        ConcurrentDictionary<string, LinearInterpolation> SchonGerechneteUvonIKennlinie
        {
            // The cache key is a string. A curve stored under a key is reused in place of a new
            // calculation, so the key must cover every input that changes the curve.
            get;
            set;
        }

        string Type { get; }

        /// <summary>
        /// Call Initialise first, then the thermal and electric setup, before Simulate.
        /// </summary>
        void Initialise(SimulationInfo info);

        void InitialiseThermics(SimulationInfo info);

        void InitialiseElectric();

        /// <summary>
        /// With withDiffuse set, the diffuse curve UvonIKennlinieDiffus is computed as well, for
        /// modules that are partly shaded.
        /// </summary>
        void Simulate(bool withDiffuse);

        /// <summary>
        /// berechnet den Wert I(U) des Refmodul anhand der Uvon-I-Kennlinie
        /// </summary>
        double GetI(double u);

        /// <summary>
        /// berechnet den Wert U(I) des Refmodul anhand der Uvon-I-Kennlinie
        /// </summary>
        double GetU(double i);
    }

    public interface IPvModul
    {
        double Pmpp { get; set; }

        double Umpp { get; }

        double Impp { get; }

        /// <summary>
        /// The ratio of unshaded Pmpp to shaded Pmpp, so 1 means no shading loss. For example, 300
        /// W unshaded and 240 W shaded give 1.25.
        /// </summary>
        double RatioPmppOhneSchattenZuPmppMit { get; }

        double TemperaturVerlust { get; }

        double HerstellerAngabenVerlust { get; }

        double PowerOptimizerLosses { get; }

        LinearInterpolation UvonIKennlinie { get; set; }

        bool RefModHasIvCurveOtherThan0 { get; }

        /// <summary>
        /// Setting isThereEverShadow to false and hasNoMismatchLosses to true allows the
        /// per-shading curve work to be skipped.
        /// </summary>
        void CalculateKennlinie(SimulationInfo info, bool isThereEverShadow, bool hasNoMismatchLosses);

        /// <summary>
        /// Method to create an unique id per module to be able to create multiple artificial modules for shaded cells based on different irradiation
        /// </summary>
        string GetIdForUniqueModule(double simulationTime, double stepSize);

        /// <summary>
        /// Copies the results of a module that shares the same unique id, so the curve is not
        /// calculated again.
        /// </summary>
        void CopyFromUniqueModule(IPvModul copySource);

        List<string> GetRefModComparer();

        List<string> GetRefModWithPowerOptimizerComparer();

        void SetShadows(SimulationInfo info);

        bool HasShadow(double time, double stepSize);

        string GetDiffuseShadowComparer();

        /// <summary>
        /// The arguments are the current, the curtailment factor of the power optimizer, and the
        /// time and step size, which pick out the shading state. With hasExternalPO set, the
        /// optimizer sits outside the module.
        /// </summary>
        double GetDiodeLosses(double strom, double abregelungsFaktorLO, double time, double stepSize, bool hasExternalPO);

        bool DiodeLossesAreCalculatedFor3D { get; }

        /// <summary>
        /// The month is expected as an index into the monthly soiling values.
        /// </summary>
        double GetVerschmutzung(int month);

        double GetArea();

        double GetStcPower();

        bool IsWithShadows();

        double GetBifacialityRatio();
    }

    public interface ISubComponent
    {
        string Name
        {
            get;
        }

        int Index
        {
            get;
        }

        string Type
        {
            get;
        }

        List<IParameter> ParameterInterfaces
        {
            get;
        }

        List<IStateVariable> StateVariableInterfaces
        {
            get;
        }

        List<IPort> PortInterfaces
        {
            get;
        }
    }

    /// <summary>
    /// Represents the public interface of the class IterationPort.
    /// </summary>
    public interface IIterationPort
    {
        void PrepareConnectionForIteration();
    }

    public interface IStateVariable
    {
        string Name
        {
            get;
        }

        string InitialValueString
        {
            get;
        }

        ContextType Context
        {
            get;
        }

        bool Logging
        {
            get;
        }
    }

    public enum Bauart { Geschlossen, VerschlossenGel, VerschlossenAGM };

    public interface ISimulationInfos
    {
        /// <summary>
        /// Simulationsstart in Sekunden
        /// </summary>
        double startTime { get; }

        /// <summary>
        /// Simulationsende in Sekunden
        /// </summary>
        double stopTime { get; }

        /// <summary>
        /// Intervall, mit dem die Ergebnisse geloggt werden sollen (Parameter 2 der Simulation Option LogInterval, Sekunden)
        /// </summary>
        double logInterval { get; }


        /// <summary>
        /// A second logging interval in seconds that sits beside logInterval.
        /// </summary>
        double logInterval2 { get; }

        /// <summary>
        /// Minimale maximale Simulationsschrittweite
        /// </summary>
        double? minimalTimeStep { get; }

        double? maximalTimeStep { get; }

        /// <summary>
        /// Simulation options stored as raw name and value strings.
        /// </summary>
        Dictionary<string, string> Options { get; }
    }

    /// <summary>
    /// Enum that provides all the possible ways to aggregate the Aggregation Values that are logged for each Port or State Variable
    /// </summary>
    public enum LogValueType
    {
        /// <summary>
        /// To use the last value of the Aggregation Values for each logging time step.
        /// </summary>
        Normal,
        /// <summary>
        /// To calculate the average for the Aggregation Values for each logging time.
        /// </summary>
        Average,
        /// <summary>
        /// To sum up all Aggregation Values for each logging time.
        /// </summary>
        Sum,
        Min,
        /// <summary>
        /// To use the maximum value of each Aggregation Value for each logging time step.
        /// </summary>
        Max
    }

    public enum Generatorbetrieb { EinWegenSOC, EinWegenLast, EinWegenBatterieLadung, Aus }

    /// <summary>
    /// The explicit values keep stored model choices stable.
    /// </summary>
    public enum SunpositionModelType
    {
        Din5034 = 0,
        NREL = 1,
        // The plant builder names NREL's SOLPOS algorithm by its own name.
        solpos = NREL
    }

    public enum DiffuseModelType
    {
        ReindlReduced = 0,
        OrgillHollands = 1,
        ErbsKleinDuffie = 2,
        BRL = 3,
        BRL2010 = 4,
        PerezIneichen = 5,
        Hofmann = 6,
        Skartveit = 7,
        REINDL_Enhanced = 8,
        // Names the program's simulation controller uses: the models' default (Hofmann, as a new
        // meteo model sets it) and model 5.
        Default = Hofmann,
        NZeroDefault5 = PerezIneichen
    }


}
