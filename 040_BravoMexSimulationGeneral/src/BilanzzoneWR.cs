/*
 * Turns one simulation step's inverter port values into energy terms and stores them as summed
 * state variables. The constructor creates every port and state variable under the given name as
 * prefix, using the parent's Info. Bilanzieren converts power by multiplying with the step size
 * and, for most terms, the inverter count. Losses are stored as negative numbers, so the fed-in
 * energy is a plain sum. AllPortsAvailable reports whether the four ports that Bilanzieren reads
 * without checking have new values, and GesamtPVEnergie is read as it stands when Bilanzieren
 * runs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using BravoMex.Simulation;
using BravoMex.Simulation.General;


namespace BravoMex.Simulation.General
{
    public class BilanzzoneWR : SubComponent
    {
        public Parameter < string > ID;
        public SumPort EWRInput;
        public SumPort EWROutput;
        public Port < double > EetaAnpassungVerlust;
        public Port < double > EkabelACVerlust;
        public Port < int > AnzahlWR;
        public Port<double> EDcKopplungPvInBatt;
        public Port<double> EDcKopplungBattZuLast;

        public StateVariable < double > WREingangsEnergie;
        public StateVariable < double > WRDcKopplungZwischenkreisPVinBatt;
        public StateVariable < double > WRDcKopplungZwischenkreisBattZuLast;
        public StateVariable < double > WRVerlustAbweichungUVonUnenn;
        public StateVariable < double > WRVerlustDCACWandlung;
        public StateVariable < double > WRVerlustEigenverbrauch;
        public StateVariable < double > WRVerlustACVerkabelung;
        public StateVariable < double > WREingespeisteEnergie;

        /// <summary>
        /// Energy, not power: Bilanzieren copies it into WREingangsEnergie without multiplying by
        /// the step size or the inverter count.
        /// </summary>
        public double GesamtPVEnergie;

        // Indizes der PV-Module, die von der Bilanzzone Berücksichtigt werden.
        public List<int> IndicesOfBilanzZonePV;

        #region Konstruktoren
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BilanzzoneWR(Component parent, string name) : base(parent, name)
        {
            IndicesOfBilanzZonePV = new List<int>();

            // Registers EnergieBilanz as a component type that uses this sub-component.
            TypesOfComponentThatUseThisClass.Add(typeof(EnergieBilanz));

            // Ports
            ID = new Parameter<string>(this, nameof(ID), Contexts.IndikatorString);

            EWRInput =
                new SumPort(this, name + "EWRInput", parent.Info, 
                    Contexts.Power, PortClassification.DataChange);
            EWROutput =
                new SumPort(this, name + "EWROutput", parent.Info, 
                    Contexts.Power, PortClassification.DataChange);
            EetaAnpassungVerlust = new Port<double>(this, name + "EetaAnpassungVerlust", 
                         parent.Info, Contexts.Power, PortClassification.DataChange);
            EkabelACVerlust = new Port<double>(this, name + "EkabelACVerlust", 
                         parent.Info, Contexts.Power, PortClassification.DataChange);
            AnzahlWR = new Port<int>(this, name + "AnzahlWR",
                parent.Info, Contexts.NumberOf, PortClassification.DataChange);
            EDcKopplungPvInBatt = new Port<double>(this, name + "EDcKopplungPvInBatt",
                parent.Info, Contexts.Power, PortClassification.DataChange);
            EDcKopplungBattZuLast = new Port<double>(this, name + "EDcKopplungBattZuLast",
                parent.Info, Contexts.Power, PortClassification.DataChange);

            WREingangsEnergie = new StateVariable<double>(this, name + "WREingangsEnergie",
                parent.Info, Contexts.Energy, LogValueType.Sum);
            WRDcKopplungZwischenkreisPVinBatt = new StateVariable<double>(this, name + "WRDcKopplungZwischenkreisPVinBatt",
                parent.Info, Contexts.Energy, LogValueType.Sum);
            WRDcKopplungZwischenkreisBattZuLast = new StateVariable<double>(this, name + "WRDcKopplungZwischenkreisBattZuLast",
                parent.Info, Contexts.Energy, LogValueType.Sum);
            WRVerlustAbweichungUVonUnenn = new StateVariable<double>(this, name + "WRVerlustAbweichungUVonUnenn",
                parent.Info, Contexts.Energy, LogValueType.Sum);
            WRVerlustDCACWandlung = new StateVariable<double>(this, name + "WRVerlustDCACWandlung",
                parent.Info, Contexts.Energy, LogValueType.Sum);
            WRVerlustEigenverbrauch = new StateVariable<double>(this, name + "WRVerlustEigenverbrauch",
                parent.Info, Contexts.Energy, LogValueType.Sum);
            WRVerlustACVerkabelung = new StateVariable<double>(this, name + "WRVerlustACVerkabelung",
                parent.Info, Contexts.Energy, LogValueType.Sum);
            WREingespeisteEnergie = new StateVariable<double>(this, name + "WREingespeisteEnergie",
                parent.Info, Contexts.Energy, LogValueType.Sum);
        }
        #endregion
        #region Methoden
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Bilanzieren()
        {
            // Step length that converts each power value into energy for this step.
            var simStep = this.component.Info.StepSize;

            // Energetische Variablen speichern
            WREingangsEnergie.Value = GesamtPVEnergie;
            // The two DC coupling ports are optional: without a new value they count as zero.
            // Unlike the loss terms, they are scaled only by the step size, not by AnzahlWR.
            double dcGekoppelt = EDcKopplungPvInBatt.NewValueAvailable ? EDcKopplungPvInBatt.NewValue * simStep : 0.0;
            double dcBayAufLast = EDcKopplungBattZuLast.NewValueAvailable ? EDcKopplungBattZuLast.NewValue * simStep : 0.0;
            WRDcKopplungZwischenkreisPVinBatt.Value = dcGekoppelt;
            WRDcKopplungZwischenkreisBattZuLast.Value = dcBayAufLast;
            // Per-inverter loss times inverter count times step size, negated, so it lowers the
            // fed-in energy; e.g. 10 W, 3 inverters and a step of 3600 give -108000.
            WRVerlustAbweichungUVonUnenn.Value = -EetaAnpassungVerlust.NewValue * AnzahlWR.NewValue * simStep;
            // Only when the inverter input is positive: conversion loss is input minus output
            // minus the voltage-adaptation loss. E.g. 1000 in, 950 out and 10 adaptation loss
            // leave 40 per inverter, stored as -40·AnzahlWR·simStep; otherwise 0.
            WRVerlustDCACWandlung.Value = EWRInput.NewValue > 0 ?
                -(EWRInput.NewValue - EWROutput.NewValue - EetaAnpassungVerlust.NewValue) * AnzahlWR.NewValue * simStep : 0.0;
            // A negative output means the inverter draws power, so that draw is booked as own
            // consumption; it is already negative and is not negated again.
            WRVerlustEigenverbrauch.Value = EWROutput.NewValue < 0 ? EWROutput.NewValue * AnzahlWR.NewValue * simStep : 0.0;
            WRVerlustACVerkabelung.Value = -EkabelACVerlust.NewValue * AnzahlWR.NewValue * simStep;
            // Sum of the input energy, all four (negative) losses and the two DC coupling
            // energies.
            WREingespeisteEnergie.Value = WREingangsEnergie.Value + WRVerlustAbweichungUVonUnenn.Value
                                                   + WRVerlustDCACWandlung.Value + WRVerlustEigenverbrauch.Value
                                                   + WRVerlustACVerkabelung.Value + WRDcKopplungZwischenkreisPVinBatt.Value + WRDcKopplungZwischenkreisBattZuLast.Value;
        }

        /// <summary>
        /// Leaves out both DC coupling ports, because Bilanzieren treats them as optional and
        /// checks them itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AllPortsAvailable()
        {
            return EWRInput.NewValueAvailable &&
                   EetaAnpassungVerlust.NewValueAvailable &&
                   EkabelACVerlust.NewValueAvailable &&
                   AnzahlWR.NewValueAvailable;
        }
        #endregion
    }
}
