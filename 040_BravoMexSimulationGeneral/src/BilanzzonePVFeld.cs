/*
 * Turns one step of power and loss values from a PV field into an energy balance. The balance is a
 * chain of signed energy terms running from irradiation on the module area down to the energy
 * produced. The constructor registers the input ports and the logged state variables under the
 * sub-component name. Bilanzieren reads those ports and the public field GesamtStrahlung, which
 * must be set beforehand, and scales each power input by AnzahlWR and the step size. It computes
 * the shading and part-load terms as remainders, so the running totals PVMoeglicheEnergie and
 * PVErzeugteEnergie close exactly. AllPortsAvailable reports whether the required inputs carry new
 * values.
 */
using System.Linq;
using BravoMex.Simulation;

namespace BravoMex.Simulation.General
{
    /// <summary>
    /// Loss terms are stored with a negative sign, so each running total in Bilanzieren is a plain
    /// sum of the terms computed before it.
    /// </summary>
    public class BilanzzonePVFeld : SubComponent
    {
        public Parameter<string> ID;

        public ParameterArray<string> MeteoID;

        /// <summary>
        /// Optional: when no new value is present, the bifaciality term becomes zero rather than
        /// failing.
        /// </summary>
        public Port<double> RatioBifaciality;

        public Port<double> Verschmutzung;

        /// <summary>
        /// Only the sum of these areas is used, both to scale irradiation and as the denominator of
        /// the STC conversion ratio, so a zero sum yields infinity or NaN there.
        /// </summary>
        public Port<double[]> TotalArea;

        /// <summary>
        /// Summed, then divided by 1000 and by the summed area to give the conversion ratio used in
        /// Bilanzieren.
        /// </summary>
        public Port<double[]> STCPower;

        /// <summary>
        /// Enters only through the part-load remainder, and together with the other terms it fixes
        /// the first part of PVMoeglicheEnergie at Eideal times AnzahlWR times the step size.
        /// </summary>
        public Port<double> Eideal;

        public Port<double> RatioPmppZuPmppUnverschattet;

        public Port<double> EtempVerlust;

        public Port<double> EdiodenVerlust;

        public Port<double> EmismatchUserVerlust;

        public Port<double> EmismatchVerlust;

        public Port<double> EPowerOptimizerVerlust;

        /// <summary>
        /// Deducted along with each curtailment loss that is positive in the step, and used nowhere
        /// else.
        /// </summary>
        public Port<double> EohmischGewinn;

        public Port<double> EabregelungPdcStartVerlust;

        public Port<double> EabregelungUVerlust;

        public Port<double> EabregelungIVerlust;

        public Port<double> EabregelungPVerlust;

        public Port<double> EabregelungPACVerlust;

        public Port<double> EstringVerkabelungVerlust;

        public Port<double> EkabelDCVerlust;

        public Port<double> EtrackerInput;

        public Port<double> EtrackerOutput;

        public Port<double> EDcKopplungPvInBatt;

        public Port<double> EDcKopplungBattZuLast;

        /// <summary>
        /// All state variables below hold one step's energy and are logged under the sub-component
        /// name.
        /// </summary>
        public StateVariable<double> PVGlobalstrahlung;

        public StateVariable<double> PVBifaciality;

        public StateVariable<double> PVVerschmutzung;

        public StateVariable<double> PVSTCKonversion;

        public StateVariable<double> PVNennEnergie;

        public StateVariable<double> PVModulverschattungsVerlust;

        public StateVariable<double> PVTeillastVerlust;

        public StateVariable<double> PVTemperaturVerlust;

        public StateVariable<double> PVDiodenVerlust;

        public StateVariable<double> PVMismatchUserVerlust;

        public StateVariable<double> PVMismatchVerschaltungVerlust;

        public StateVariable<double> PVPowerOptimizerVerlust;

        public StateVariable<double> PVStringVerkabelungVerlust;

        public StateVariable<double> PVVerlustDCVerkabelung;

        public StateVariable<double> PVMoeglicheEnergie;

        public StateVariable<double> PVDcKopplungPVinBatt;

        public StateVariable<double> PVDcKopplungBattZuLast;

        public StateVariable<double> PVAbregelungUnterschreitungPDCStart;

        public StateVariable<double> PVAbregelungTrackingbereichVerlust;

        public StateVariable<double> PVAbregelungDCStromVerlust;

        public StateVariable<double> PVAbregelungDCLeistungVerlust;

        public StateVariable<double> PVAbregelungACLeistungVerlust;

        public StateVariable<double> PVVerlustMPPAnpassung;

        public StateVariable<double> PVErzeugteEnergie;

        /// <summary>
        /// Irradiation per unit area, multiplied by the summed area and by AnzahlWR but not by the
        /// step size.
        /// </summary>
        public double GesamtStrahlung;

        public int MeteoAnFeldCounter;

        /// <summary>
        /// Multiplier on most power inputs, set to 1 in the constructor; the two DC-coupling terms
        /// are not scaled by it.
        /// </summary>
        public int AnzahlWR;

        public BilanzzonePVFeld(Component parent, string name) : base(parent, name)
        {
            AnzahlWR = 1;
            // Registers EnergieBilanz as a component type that uses this sub-component.
            TypesOfComponentThatUseThisClass.Add(typeof(EnergieBilanz));
            ID = new Parameter<string>((SubComponent)(object)this, "ID", (ContextType)Contexts.IndikatorString);
            MeteoID = new ParameterArray<string>((SubComponent)(object)this, "MeteoID", (ContextType)Contexts.IndikatorString);
            TotalArea = new Port<double[]>((SubComponent)(object)this, name + "/totalArea", parent.Info, (ContextType)Contexts.Area, (PortClassification)1);
            RatioBifaciality = new Port<double>((SubComponent)(object)this, name + "/bifacialityFactor", parent.Info, (ContextType)Contexts.Factor0To1, (PortClassification)1);
            Verschmutzung = new Port<double>((SubComponent)(object)this, name + "/Verschmutzung", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            STCPower = new Port<double[]>((SubComponent)(object)this, name + "/STCPower", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            Eideal = new Port<double>((SubComponent)(object)this, name + "/Eideal", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            RatioPmppZuPmppUnverschattet = new Port<double>((SubComponent)(object)this, name + "/RatioPmppZuPmppUnverschattet", parent.Info, (ContextType)Contexts.Factor0To1, (PortClassification)1);
            EtempVerlust = new Port<double>((SubComponent)(object)this, name + "/EtempVerlust", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            EdiodenVerlust = new Port<double>((SubComponent)(object)this, name + "/EdiodenVerlust", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            EmismatchUserVerlust = new Port<double>((SubComponent)(object)this, name + "/EmismatchUserVerlust", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            EmismatchVerlust = new Port<double>((SubComponent)(object)this, name + "/EmismatchVerlust", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            EPowerOptimizerVerlust = new Port<double>((SubComponent)(object)this, name + "/EPowerOptimizerVerlust", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            EohmischGewinn = new Port<double>((SubComponent)(object)this, name + "/EohmischGewinn", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            EstringVerkabelungVerlust = new Port<double>((SubComponent)(object)this, name + "/EstringVerkabelungVerlust", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            EkabelDCVerlust = new Port<double>((SubComponent)(object)this, name + "/EkabelDCVerlust", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            EtrackerInput = new Port<double>((SubComponent)(object)this, name + "/EtrackerInput", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            EtrackerOutput = new Port<double>((SubComponent)(object)this, name + "/EtrackerOutput", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            EabregelungPdcStartVerlust = new Port<double>((SubComponent)(object)this, name + "/EabregelungPdcStartVerlust", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            EabregelungUVerlust = new Port<double>((SubComponent)(object)this, name + "/EabregelungUVerlust", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            EabregelungIVerlust = new Port<double>((SubComponent)(object)this, name + "/EabregelungIVerlust", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            EabregelungPVerlust = new Port<double>((SubComponent)(object)this, name + "/EabregelungPVerlust", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            EabregelungPACVerlust = new Port<double>((SubComponent)(object)this, name + "/EabregelungPACVerlust", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            EDcKopplungPvInBatt = new Port<double>((SubComponent)(object)this, name + "/EDcKopplungPvInBatt", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            EDcKopplungBattZuLast = new Port<double>((SubComponent)(object)this, name + "/EDcKopplungBattZuLast", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            PVGlobalstrahlung = new StateVariable<double>((SubComponent)(object)this, name + "/PVGlobalstrahlung", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            PVBifaciality = new StateVariable<double>((SubComponent)(object)this, name + "/PVBifaciality", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            PVVerschmutzung = new StateVariable<double>((SubComponent)(object)this, name + "/PVVerschmutzung", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            PVSTCKonversion = new StateVariable<double>((SubComponent)(object)this, name + "/PVSTCKonversion", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            // Logged under the key PVNenergie, which differs from the field name, so lookups by
            // key must use that spelling.
            PVNennEnergie = new StateVariable<double>((SubComponent)(object)this, name + "/PVNenergie", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            PVModulverschattungsVerlust = new StateVariable<double>((SubComponent)(object)this, name + "/PVModulverschattungsVerlust", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            PVTeillastVerlust = new StateVariable<double>((SubComponent)(object)this, name + "/PVTeillastVerlust", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            PVTemperaturVerlust = new StateVariable<double>((SubComponent)(object)this, name + "/PVTemperaturVerlust", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            PVDiodenVerlust = new StateVariable<double>((SubComponent)(object)this, name + "/PVDiodenVerlust", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            PVMismatchUserVerlust = new StateVariable<double>((SubComponent)(object)this, name + "/PVMismatchUserVerlust", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            PVMismatchVerschaltungVerlust = new StateVariable<double>((SubComponent)(object)this, name + "/PVMismatchVerschaltungVerlust", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            PVPowerOptimizerVerlust = new StateVariable<double>((SubComponent)(object)this, name + "/PVPowerOptimizerVerlust", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            PVStringVerkabelungVerlust = new StateVariable<double>((SubComponent)(object)this, name + "/PVStringVerkabelungVerlust", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            PVVerlustDCVerkabelung = new StateVariable<double>((SubComponent)(object)this, name + "/PVVerlustDCVerkabelung", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            PVMoeglicheEnergie = new StateVariable<double>((SubComponent)(object)this, name + "/PVMoeglicheEnergie", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            PVDcKopplungPVinBatt = new StateVariable<double>((SubComponent)(object)this, name + "/PVDcKopplungPVinBatt", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            PVDcKopplungBattZuLast = new StateVariable<double>((SubComponent)(object)this, name + "/PVDcKopplungBattZuLast", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            PVAbregelungUnterschreitungPDCStart = new StateVariable<double>((SubComponent)(object)this, name + "/PVAbregelungUnterschreitungPDCStart", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            PVAbregelungTrackingbereichVerlust = new StateVariable<double>((SubComponent)(object)this, name + "/PVAbregelungTrackingbereichVerlust", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            PVAbregelungDCStromVerlust = new StateVariable<double>((SubComponent)(object)this, name + "/PVAbregelungDCStromVerlust", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            PVAbregelungDCLeistungVerlust = new StateVariable<double>((SubComponent)(object)this, name + "/PVAbregelungDCLeistungVerlust", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            PVAbregelungACLeistungVerlust = new StateVariable<double>((SubComponent)(object)this, name + "/PVAbregelungACLeistungVerlust", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            PVVerlustMPPAnpassung = new StateVariable<double>((SubComponent)(object)this, name + "/PVVerlustMPPAnpassung", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
            PVErzeugteEnergie = new StateVariable<double>((SubComponent)(object)this, name + "/PVErzeugteEnergie", parent.Info, (ContextType)Contexts.Energy, (LogValueType)2);
        }

        public void Bilanzieren()
        {
            // Each power input becomes energy by multiplying with this step size. The order of the
            // assignments below matters, because later terms read earlier state variables.
            double stepSize = component.Info.StepSize;
            // Example: an area sum of 10, GesamtStrahlung 100 and one inverter give 1000.
            PVGlobalstrahlung.Value = TotalArea.NewValue.Sum() * GesamtStrahlung * (double)AnzahlWR;
            // Example: ratio 0.1 with 1000 irradiation gives -100, which lowers the base of the
            // STC conversion.
            PVBifaciality.Value = (RatioBifaciality.NewValueAvailable ? (0.0 - RatioBifaciality.NewValue * PVGlobalstrahlung.Value) : 0.0);
            PVVerschmutzung.Value = 0.0 - Verschmutzung.NewValue * (double)AnzahlWR * stepSize;
            // Example: STC powers summing to 2000 over an area of 10 give 2000 / 1000 / 10 = 0.2.
            double num = STCPower.NewValue.Sum() / 1000.0 / TotalArea.NewValue.Sum();
            // Multiplying by num - 1 makes the nominal energy on the next line equal (global +
            // bifacial + soiling) times num. With a base of 1000 and num 0.2, this term is -800
            // and 200 is left as nominal energy.
            PVSTCKonversion.Value = (PVGlobalstrahlung.Value + PVBifaciality.Value + PVVerschmutzung.Value) * (num - 1.0);
            PVNennEnergie.Value = PVGlobalstrahlung.Value + PVBifaciality.Value + PVVerschmutzung.Value + PVSTCKonversion.Value;
            PVTemperaturVerlust.Value = 0.0 - EtempVerlust.NewValue * (double)AnzahlWR * stepSize;
            // Example: nominal energy 200 and ratio 0.9 give -20; a ratio of 1 gives no shading
            // loss.
            PVModulverschattungsVerlust.Value = (0.0 - PVNennEnergie.Value) * (1.0 - RatioPmppZuPmppUnverschattet.NewValue);
            // Reference energy minus nominal energy. The temperature, diode and user-mismatch
            // inputs added here are subtracted again as their own terms, so only Eideal survives
            // in PVMoeglicheEnergie.
            double value = (Eideal.NewValue + EmismatchUserVerlust.NewValue + EdiodenVerlust.NewValue + EtempVerlust.NewValue) * (double)AnzahlWR * stepSize - PVNennEnergie.Value;
            // Part-load loss is whatever remains after shading. Example: nominal 200, shading -20
            // and a reference sum of 170 give value -30 and part-load -10, so nominal plus shading
            // plus part-load equals 170.
            PVTeillastVerlust.Value = value - PVModulverschattungsVerlust.Value;
            PVDiodenVerlust.Value = 0.0 - EdiodenVerlust.NewValue * (double)AnzahlWR * stepSize;
            PVMismatchUserVerlust.Value = 0.0 - EmismatchUserVerlust.NewValue * (double)AnzahlWR * stepSize;
            // A missing power-optimizer input counts as zero, so the clamp further down cannot
            // move anything into it.
            PVPowerOptimizerVerlust.Value = (EPowerOptimizerVerlust.NewValueAvailable ? (0.0 - EPowerOptimizerVerlust.NewValue * (double)AnzahlWR * stepSize) : 0.0);
            PVStringVerkabelungVerlust.Value = 0.0 - EstringVerkabelungVerlust.NewValue * (double)AnzahlWR * stepSize;
            PVVerlustDCVerkabelung.Value = 0.0 - EkabelDCVerlust.NewValue * (double)AnzahlWR * stepSize;
            // Each curtailment term is non-zero only when its loss input is positive, and it then
            // includes EohmischGewinn with a negative sign. Example: loss 5, gain 1, AnzahlWR 1
            // and step 1 give -6.
            PVAbregelungUnterschreitungPDCStart.Value = ((EabregelungPdcStartVerlust.NewValue > 0.0) ? ((0.0 - EabregelungPdcStartVerlust.NewValue - EohmischGewinn.NewValue) * (double)AnzahlWR * stepSize) : 0.0);
            PVAbregelungTrackingbereichVerlust.Value = ((EabregelungUVerlust.NewValue > 0.0) ? ((0.0 - EabregelungUVerlust.NewValue - EohmischGewinn.NewValue) * (double)AnzahlWR * stepSize) : 0.0);
            PVAbregelungDCStromVerlust.Value = ((EabregelungIVerlust.NewValue > 0.0) ? ((0.0 - EabregelungIVerlust.NewValue - EohmischGewinn.NewValue) * (double)AnzahlWR * stepSize) : 0.0);
            PVAbregelungDCLeistungVerlust.Value = ((EabregelungPVerlust.NewValue > 0.0) ? ((0.0 - EabregelungPVerlust.NewValue - EohmischGewinn.NewValue) * (double)AnzahlWR * stepSize) : 0.0);
            PVAbregelungACLeistungVerlust.Value = ((EabregelungPACVerlust.NewValue > 0.0) ? ((0.0 - EabregelungPACVerlust.NewValue - EohmischGewinn.NewValue) * (double)AnzahlWR * stepSize) : 0.0);
            // DC-coupling energies are optional and default to zero, and unlike the other inputs
            // they are not multiplied by AnzahlWR.
            double num2 = (EDcKopplungPvInBatt.NewValueAvailable ? (EDcKopplungPvInBatt.NewValue * stepSize) : 0.0);
            double num3 = (EDcKopplungBattZuLast.NewValueAvailable ? (EDcKopplungBattZuLast.NewValue * stepSize) : 0.0);
            PVDcKopplungPVinBatt.Value = num2;
            PVDcKopplungBattZuLast.Value = num3;
            // Negative when tracker output is below tracker input, positive otherwise.
            PVVerlustMPPAnpassung.Value = (EtrackerOutput.NewValue - EtrackerInput.NewValue) * (double)AnzahlWR * stepSize;
            // Subtracts the curtailment terms, which must already be computed, and
            // PVErzeugteEnergie adds them back. They therefore cancel in the final total and only
            // shift energy out of the mismatch term. Example: a mismatch input energy of 10 and a
            // curtailment sum of -15 give +5.
            PVMismatchVerschaltungVerlust.Value = 0.0 - EmismatchVerlust.NewValue * (double)AnzahlWR * stepSize - PVAbregelungUnterschreitungPDCStart.Value - PVAbregelungTrackingbereichVerlust.Value - PVAbregelungDCStromVerlust.Value - PVAbregelungDCLeistungVerlust.Value - PVAbregelungACLeistungVerlust.Value;
            // A positive mismatch term is folded into a negative power-optimizer loss and reset to
            // zero. Example: mismatch +5 and optimizer -8 become optimizer -3 and mismatch 0, and
            // their sum stays -3. With no optimizer loss, the positive value stays.
            if (PVMismatchVerschaltungVerlust.Value > 0.0 && PVPowerOptimizerVerlust.Value < 0.0)
            {
                PVPowerOptimizerVerlust.Value += PVMismatchVerschaltungVerlust.Value;
                PVMismatchVerschaltungVerlust.Value = 0.0;
            }
            // The terms from nominal through user mismatch sum to Eideal times AnzahlWR times the
            // step size. The result is that reference plus the signed wiring-mismatch, optimizer,
            // string-wiring and DC-cable terms.
            PVMoeglicheEnergie.Value = PVNennEnergie.Value + PVModulverschattungsVerlust.Value + PVTeillastVerlust.Value + PVTemperaturVerlust.Value + PVDiodenVerlust.Value + PVMismatchUserVerlust.Value + PVMismatchVerschaltungVerlust.Value + PVPowerOptimizerVerlust.Value + PVStringVerkabelungVerlust.Value + PVVerlustDCVerkabelung.Value;
            // Adds curtailment, MPP adjustment and both DC-coupling energies to the possible
            // energy. Because the curtailment terms were also subtracted inside the mismatch term,
            // they change how the total is split but not the total itself.
            PVErzeugteEnergie.Value = PVMoeglicheEnergie.Value + PVAbregelungUnterschreitungPDCStart.Value + PVAbregelungTrackingbereichVerlust.Value + PVAbregelungDCStromVerlust.Value + PVAbregelungDCLeistungVerlust.Value + PVAbregelungACLeistungVerlust.Value + PVVerlustMPPAnpassung.Value + PVDcKopplungBattZuLast.Value + PVDcKopplungPVinBatt.Value;
        }

        public bool AllPortsAvailable()
        {
            // Leaves out the bifaciality, power-optimizer and both DC-coupling ports, which
            // Bilanzieren replaces by zero when they carry no new value.
            return Verschmutzung.NewValueAvailable && TotalArea.NewValueAvailable && STCPower.NewValueAvailable && Eideal.NewValueAvailable && RatioPmppZuPmppUnverschattet.NewValueAvailable && EtempVerlust.NewValueAvailable && EdiodenVerlust.NewValueAvailable && EmismatchUserVerlust.NewValueAvailable && EmismatchVerlust.NewValueAvailable && EohmischGewinn.NewValueAvailable && EabregelungUVerlust.NewValueAvailable && EabregelungIVerlust.NewValueAvailable && EabregelungPVerlust.NewValueAvailable && EabregelungPACVerlust.NewValueAvailable && EstringVerkabelungVerlust.NewValueAvailable && EkabelDCVerlust.NewValueAvailable && EtrackerInput.NewValueAvailable && EtrackerOutput.NewValueAvailable;
        }
    }
}
