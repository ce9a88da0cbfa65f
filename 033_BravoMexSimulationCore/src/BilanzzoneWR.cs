/*
 * Computes an energy balance for a group of identical units once per simulation step, reading
 * power values from input ports and storing each term in a summed state variable. The constructor
 * creates every port and state variable under the given name. Bilanzieren turns power into energy
 * by multiplying by the step size and, for the per-unit terms, by AnzahlWR. Losses are stored as
 * negative energies, so the AC result is a plain sum of all terms. The caller must assign
 * GesamtPVEnergie before Bilanzieren, and AllPortsAvailable tells whether the required ports have
 * values for the step.
 */
using System.Collections.Generic;

namespace BravoMex.Simulation.Core
{
	public class BilanzzoneWR : SubComponent
	{
		public Parameter<string> ID;

		public SumPort EWRInput;
		public SumPort EWROutput;
		public Port<double> EetaAnpassungVerlust; // energetischerVerlust
		public Port<double> EkabelACVerlust;
		public Port<int> AnzahlWR;
		public Port<double> EDcKopplungPvInBatt;
		public Port<double> EDcKopplungBattZuLast;

		public StateVariable<double> WREingangsEnergie;
		public StateVariable<double> WRDcKopplungZwischenkreisPVinBatt; // VmethodDCKopplung
		public StateVariable<double> WRDcKopplungZwischenkreisBattZuLast; // VmethodDCKopplung
		public StateVariable<double> WRVerlustAbweichungUVonUnenn; // verlusteGesamt
		public StateVariable<double> WRVerlustDCACWandlung; // vDCACWandlung
		public StateVariable<double> WRVerlustEigenverbrauch; // vDCACEnergieUebernahme
		public StateVariable<double> WRVerlustACVerkabelung; // vkabelAC
		public StateVariable<double> WRAcEnergie; // dcWrInputGes
		public StateVariable<double> WREingespeisteEnergie;
		public StateVariable<double> WRBezogeneEnergie;
		/// <summary>
		/// Read as the DC input energy of the step. Nothing in this class assigns it, and it is
		/// used as is, without step size or unit count scaling.
		/// </summary>
		public double GesamtPVEnergie;

		/// <summary>
		/// Created empty in the constructor and not touched anywhere else in this class.
		/// </summary>
		public List<int> IndicesOfBilanzZonePV;
		public BilanzzoneWR(Component parent, string name) : base(parent, name)
		{
			IndicesOfBilanzZonePV = new List<int>();
			// Records EnergieBilanz as a component type that uses this subcomponent.
			TypesOfComponentThatUseThisClass.Add(typeof(EnergieBilanz));
			ID = new Parameter<string>(this, "ID", Contexts.IndikatorString);

			EWRInput = new SumPort(this, name + ".Input", parent.Info, Contexts.Power, PortClassification.Input);
			// The output port is also classified as an input, because this class only reads it.
			EWROutput = new SumPort(this, name + ".Output", parent.Info, Contexts.Power, PortClassification.Input);
			EetaAnpassungVerlust = new Port<double>(this, name + ".energetischerVerlust", parent.Info, Contexts.Power, PortClassification.Input);
			EkabelACVerlust = new Port<double>(this, name + ".kabelAC", parent.Info, Contexts.Power, PortClassification.Input);
			AnzahlWR = new Port<int>(this, name + ".AnzahlWR", parent.Info, Contexts.NumberOf, PortClassification.Input);
			EDcKopplungPvInBatt = new Port<double>(this, name + ".DCKopplungEinKreis", parent.Info, Contexts.Power, PortClassification.Input);
			EDcKopplungBattZuLast = new Port<double>(this, name + ".DCKopplungAusKreis", parent.Info, Contexts.Power, PortClassification.Input);

			WREingangsEnergie = new StateVariable<double>(this, name + ".dcWrInput", parent.Info, Contexts.Energy, LogValueType.Sum);
			WRDcKopplungZwischenkreisPVinBatt = new StateVariable<double>(this, name + ".VmethodDCKopplung", parent.Info, Contexts.Energy, LogValueType.Sum);
			WRDcKopplungZwischenkreisBattZuLast = new StateVariable<double>(this, name + ".VmethodDCKopplungAusKreis", parent.Info, Contexts.Energy, LogValueType.Sum);
			WRVerlustAbweichungUVonUnenn = new StateVariable<double>(this, name + ".verlusteGesamt", parent.Info, Contexts.Energy, LogValueType.Sum);
			WRVerlustDCACWandlung = new StateVariable<double>(this, name + ".vDCACWandlung", parent.Info, Contexts.Energy, LogValueType.Sum);
			WRVerlustEigenverbrauch = new StateVariable<double>(this, name + ".vDCACEnergieUebernahme", parent.Info, Contexts.Energy, LogValueType.Sum);
			WRVerlustACVerkabelung = new StateVariable<double>(this, name + ".vkabelAC", parent.Info, Contexts.Energy, LogValueType.Sum);
			WRAcEnergie = new StateVariable<double>(this, name + ".dcWrInputGes", parent.Info, Contexts.Energy, LogValueType.Sum);
			WREingespeisteEnergie = new StateVariable<double>(this, name + ".WREingespeisteEnergie", parent.Info, Contexts.Energy, LogValueType.Sum);
			WRBezogeneEnergie = new StateVariable<double>(this, name + ".WRBezogeneEnergie", parent.Info, Contexts.Energy, LogValueType.Sum);
		}
		public void Bilanzieren()
		{
			// The required ports below are read without an availability check; only the two DC
			// coupling ports are guarded.
			double stepSize = component.Info.StepSize;
			WREingangsEnergie.Value = this.GesamtPVEnergie;

			// Each optional DC coupling power becomes an energy only when a value arrived this
			// step; otherwise it counts as 0. The result keeps the port's sign, unlike the loss
			// terms.
			double dcKopplungPvInBatt = EDcKopplungPvInBatt.NewValueAvailable ? EDcKopplungPvInBatt.NewValue * stepSize : 0;
			double dcKopplungBattZuLast = EDcKopplungBattZuLast.NewValueAvailable ? EDcKopplungBattZuLast.NewValue * stepSize : 0;
			WRDcKopplungZwischenkreisPVinBatt.Value = dcKopplungPvInBatt;
			WRDcKopplungZwischenkreisBattZuLast.Value = dcKopplungBattZuLast;

			// Negated so the loss reduces the sum. Example: EetaAnpassungVerlust 10, AnzahlWR 2
			// and stepSize 0.25 give -10 * 2 * 0.25 = -5.
			WRVerlustAbweichungUVonUnenn.Value = -EetaAnpassungVerlust.NewValue * AnzahlWR.NewValue * stepSize;
			// Input minus output minus the loss already booked on the previous line, so that loss
			// is not counted twice. Continuing the example with EWRInput 1000 and EWROutput 950:
			// -(1000 - 950 - 10) * 2 * 0.25 = -20. Without positive input the term is 0.
			WRVerlustDCACWandlung.Value = (EWRInput.NewValue > 0) ? -(EWRInput.NewValue - EWROutput.NewValue - EetaAnpassungVerlust.NewValue) * AnzahlWR.NewValue * stepSize : 0;
			// A negative output means the units draw energy, and that draw is booked here as an
			// already negative value, e.g. -4 * 2 * 0.25 = -2.
			WRVerlustEigenverbrauch.Value = (EWROutput.NewValue < 0) ? EWROutput.NewValue * AnzahlWR.NewValue * stepSize : 0;
			WRVerlustACVerkabelung.Value = -EkabelACVerlust.NewValue * AnzahlWR.NewValue * stepSize;

			// While the units draw energy, the AC cabling loss is moved into this term and its own
			// term is zeroed. The total stays the same, but cabling shows 0 for that step.
			if (WRVerlustEigenverbrauch.Value < 0)
			{
				WRVerlustEigenverbrauch.Value += WRVerlustACVerkabelung.Value;
				WRVerlustACVerkabelung.Value = 0;
			}

			// Sum of the input energy and every signed term. With GesamtPVEnergie 100,
			// EkabelACVerlust 2, no draw and no DC coupling, the example gives 100 - 5 - 20 - 1 =
			// 74.
			double acEnergie = WREingangsEnergie.Value + WRVerlustAbweichungUVonUnenn.Value
							   + WRVerlustDCACWandlung.Value + WRVerlustEigenverbrauch.Value + WRVerlustACVerkabelung.Value
							   + WRDcKopplungZwischenkreisPVinBatt.Value + WRDcKopplungZwischenkreisBattZuLast.Value;
			WRAcEnergie.Value = acEnergie;
			// Splits the net value into fed energy (the positive part) and drawn energy (the
			// negative part, kept negative); at most one of the two is nonzero.
			WREingespeisteEnergie.Value = acEnergie > 0 ? acEnergie : 0;
			WRBezogeneEnergie.Value = acEnergie < 0 ? acEnergie : 0;
		}

		/// <summary>
		/// The DC coupling ports are left out on purpose because they are optional.
		/// </summary>
		public bool AllPortsAvailable()
		{
			// AnzahlWR is part of the check because every loss term is multiplied by it.
			return EWRInput.NewValueAvailable && EWROutput.NewValueAvailable && EetaAnpassungVerlust.NewValueAvailable &&
				   EkabelACVerlust.NewValueAvailable && AnzahlWR.NewValueAvailable;
		}
	}
}
