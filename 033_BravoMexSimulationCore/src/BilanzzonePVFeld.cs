/*
 * Computes an energy waterfall for a PV field once per simulation step. Input ports deliver
 * powers, ratios, areas and STC powers, and Bilanzieren turns them into energies using the step
 * size and AnzahlWR, writing each stage into a summed state variable. Losses are stored as
 * negative numbers, so each stage total is a plain sum of the stages before it. GesamtStrahlung is
 * a public field that this class reads but never sets, so it must be assigned before Bilanzieren
 * runs. AllPortsAvailable covers the ports that Bilanzieren reads without checking, so callers
 * test it first.
 */
using System.Collections.Generic;
using System.Linq;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.Simulation.Core
{
    public class BilanzzonePVFeld : SubComponent
    {
        #region Parameters
        public Parameter<string> ID;
        public ParameterArray<string> MeteoID;
        #endregion

        #region Input Ports
        public Port<double> RatioBifaciality;
        public Port<double> Verschmutzung;
        /// <summary>
        /// Only the sum of the dictionary values is used and the keys are ignored. That sum scales
        /// the irradiation and divides the STC power, so an empty or all-zero dictionary gives an
        /// infinite or NaN ratio rather than an exception.
        /// </summary>
        public Port<Dictionary<string, double>> TotalArea;
        /// <summary>
        /// Values are summed and treated as watts: Bilanzieren divides the sum by 1000 before
        /// relating it to the area sum.
        /// </summary>
        public Port<Dictionary<string, double>> STCPower;
        /// <summary>
        /// Bilanzieren adds the temperature, diode and user-mismatch loss rates to this value to
        /// size the part-load term. The waterfall therefore lands on Eideal times AnzahlWR and
        /// StepSize once those three losses are subtracted again.
        /// </summary>
        public Port<double> Eideal;
        /// <summary>
        /// A ratio of 1 yields no shading loss, while 0.9 takes 10 % of PVNennEnergie as shading
        /// loss.
        /// </summary>
        public Port<double> RatioPmppZuPmppUnverschattet;
        public Port<double> EtempVerlust;
        public Port<double> EdiodenVerlust;
        public Port<double> EmismatchUserVerlust;
        public Port<double> EmismatchVerlust;
        public Port<double> EPowerOptimizerVerlust;
        /// <summary>
        /// Subtracted inside every curtailment term whose loss rate is positive, so it enters each
        /// of them when several curtailments are active in one step.
        /// </summary>
        public Port<double> EohmischGewinn;
        public Port<double> EabregelungPdcStartVerlust;
        public Port<double> EabregelungUVerlust;
        public Port<double> EabregelungIVerlust;
        public Port<double> EabregelungPVerlust;
        public Port<double> EabregelungPACVerlust;
        public Port<double> EstringVerkabelungVerlust;
        public Port<double> EkabelDCVerlust;
        /// <summary>
        /// EtrackerOutput minus EtrackerInput gives the MPP-matching term, which is negative
        /// whenever the output is below the input.
        /// </summary>
        public Port<double> EtrackerInput;
        public Port<double> EtrackerOutput;
        /// <summary>
        /// Optional, like EDcKopplungBattZuLast: Bilanzieren uses 0 when no new value is available,
        /// and neither value is multiplied by AnzahlWR.
        /// </summary>
        public Port<double> EDcKopplungPvInBatt;
        public Port<double> EDcKopplungBattZuLast;
        #endregion

        #region State Variables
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
        #endregion

        /// <summary>
        /// Irradiation per unit area for the current step; it is multiplied by the area sum and
        /// AnzahlWR to give PVGlobalstrahlung. Nothing here assigns it, so the previous value is
        /// reused unless the owner updates it before Bilanzieren.
        /// </summary>
        public double GesamtStrahlung;
        public int MeteoAnFeldCounter;
        /// <summary>
        /// Multiplier applied to every energy taken from a port except the DC-coupling ones, and to
        /// the irradiation; the constructor sets it to 1, so values pass unscaled unless changed.
        /// </summary>
        public int AnzahlWR;

        public BilanzzonePVFeld(Component parent, string name) : base(parent, name)
        {
            AnzahlWR = 1;
            //Komponenten
            this.TypesOfComponentThatUseThisClass.Add(typeof(EnergieBilanz));
            #region Parameters
            ID = new Parameter<string>(this, "ID", Contexts.IndikatorString);
            MeteoID = new ParameterArray<string>(this, "MeteoID", Contexts.IndikatorString);
            #endregion

            #region Input Ports
            TotalArea = new Port<Dictionary<string, double>>(this, name + "TotalArea", parent.Info, Contexts.Area, PortClassification.Input);
            RatioBifaciality = new Port<double>(this, name + "RatioBifaciality", parent.Info, Contexts.Factor0To1, PortClassification.Input);
            Verschmutzung = new Port<double>(this, name + "Verschmutzung", parent.Info, Contexts.Power, PortClassification.Input);
            STCPower = new Port<Dictionary<string, double>>(this, name + "STCPower", parent.Info, Contexts.Power, PortClassification.Input);
            Eideal = new Port<double>(this, name + "Eideal", parent.Info, Contexts.Power, PortClassification.Input);
            RatioPmppZuPmppUnverschattet = new Port<double>(this, name + "RatioPmppZuPmppUnverschattet", parent.Info, Contexts.Factor0To1, PortClassification.Input);
            EtempVerlust = new Port<double>(this, name + "EtempVerlust", parent.Info, Contexts.Power, PortClassification.Input);
            EdiodenVerlust = new Port<double>(this, name + "EdiodenVerlust", parent.Info, Contexts.Power, PortClassification.Input);
            EmismatchUserVerlust = new Port<double>(this, name + "EmismatchUserVerlust", parent.Info, Contexts.Power, PortClassification.Input);
            EmismatchVerlust = new Port<double>(this, name + "EmismatchVerlust", parent.Info, Contexts.Power, PortClassification.Input);
            EPowerOptimizerVerlust = new Port<double>(this, name + "EPowerOptimizerVerlust", parent.Info, Contexts.Power, PortClassification.Input);
            EohmischGewinn = new Port<double>(this, name + "EohmischGewinn", parent.Info, Contexts.Power, PortClassification.Input);
            EstringVerkabelungVerlust = new Port<double>(this, name + "EstringVerkabelungVerlust", parent.Info, Contexts.Power, PortClassification.Input);
            EkabelDCVerlust = new Port<double>(this, name + "EkabelDCVerlust", parent.Info, Contexts.Power, PortClassification.Input);
            EtrackerInput = new Port<double>(this, name + "EtrackerInput", parent.Info, Contexts.Power, PortClassification.Input);
            EtrackerOutput = new Port<double>(this, name + "EtrackerOutput", parent.Info, Contexts.Power, PortClassification.Input);
            EabregelungPdcStartVerlust = new Port<double>(this, name + "EabregelungPdcStartVerlust", parent.Info, Contexts.Power, PortClassification.Input);
            EabregelungUVerlust = new Port<double>(this, name + "EabregelungUVerlust", parent.Info, Contexts.Power, PortClassification.Input);
            EabregelungIVerlust = new Port<double>(this, name + "EabregelungIVerlust", parent.Info, Contexts.Power, PortClassification.Input);
            EabregelungPVerlust = new Port<double>(this, name + "EabregelungPVerlust", parent.Info, Contexts.Power, PortClassification.Input);
            EabregelungPACVerlust = new Port<double>(this, name + "EabregelungPACVerlust", parent.Info, Contexts.Power, PortClassification.Input);
            EDcKopplungPvInBatt = new Port<double>(this, name + "EDcKopplungPvInBatt", parent.Info, Contexts.Power, PortClassification.Input);
            EDcKopplungBattZuLast = new Port<double>(this, name + "EDcKopplungBattZuLast", parent.Info, Contexts.Power, PortClassification.Input);
            #endregion

            #region State Variables
            // Every state variable uses the Energy context and LogValueType.Sum, because each
            // holds one step's energy rather than a power.
            PVGlobalstrahlung = new StateVariable<double>(this, name + "PVGlobalstrahlung", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVBifaciality = new StateVariable<double>(this, name + "PVBifaciality", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVVerschmutzung = new StateVariable<double>(this, name + "PVVerschmutzung", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVSTCKonversion = new StateVariable<double>(this, name + "PVSTCKonversion", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVNennEnergie = new StateVariable<double>(this, name + "PVNennEnergie", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVModulverschattungsVerlust = new StateVariable<double>(this, name + "PVModulverschattungsVerlust", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVTeillastVerlust = new StateVariable<double>(this, name + "PVTeillastVerlust", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVTemperaturVerlust = new StateVariable<double>(this, name + "PVTemperaturVerlust", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVDiodenVerlust = new StateVariable<double>(this, name + "PVDiodenVerlust", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVMismatchUserVerlust = new StateVariable<double>(this, name + "PVMismatchUserVerlust", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVMismatchVerschaltungVerlust = new StateVariable<double>(this, name + "PVMismatchVerschaltungVerlust", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVPowerOptimizerVerlust = new StateVariable<double>(this, name + "PVPowerOptimizerVerlust", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVStringVerkabelungVerlust = new StateVariable<double>(this, name + "PVStringVerkabelungVerlust", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVVerlustDCVerkabelung = new StateVariable<double>(this, name + "PVVerlustDCVerkabelung", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVMoeglicheEnergie = new StateVariable<double>(this, name + "PVMoeglicheEnergie", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVDcKopplungPVinBatt = new StateVariable<double>(this, name + "PVDcKopplungPVinBatt", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVDcKopplungBattZuLast = new StateVariable<double>(this, name + "PVDcKopplungBattZuLast", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVAbregelungUnterschreitungPDCStart = new StateVariable<double>(this, name + "PVAbregelungUnterschreitungPDCStart", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVAbregelungTrackingbereichVerlust = new StateVariable<double>(this, name + "PVAbregelungTrackingbereichVerlust", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVAbregelungDCStromVerlust = new StateVariable<double>(this, name + "PVAbregelungDCStromVerlust", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVAbregelungDCLeistungVerlust = new StateVariable<double>(this, name + "PVAbregelungDCLeistungVerlust", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVAbregelungACLeistungVerlust = new StateVariable<double>(this, name + "PVAbregelungACLeistungVerlust", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVVerlustMPPAnpassung = new StateVariable<double>(this, name + "PVVerlustMPPAnpassung", parent.Info, Contexts.Energy, LogValueType.Sum);
            PVErzeugteEnergie = new StateVariable<double>(this, name + "PVErzeugteEnergie", parent.Info, Contexts.Energy, LogValueType.Sum);
            #endregion
        }

        /// <summary>
        /// Writes the state variables in a fixed order. Irradiation, bifaciality and soiling come
        /// first, then STC conversion and PVNennEnergie, then the losses, and finally
        /// PVMoeglicheEnergie and PVErzeugteEnergie, which read the values already written.
        /// Mandatory ports are read through NewValue without checks, so AllPortsAvailable should
        /// hold beforehand. RatioBifaciality, EPowerOptimizerVerlust and the DC-coupling ports fall
        /// back to 0 when missing.
        /// </summary>
        public void Bilanzieren()
        {
            // Step length that turns each power read from a port into energy for this step.
            // PVGlobalstrahlung and the terms derived from it are not multiplied by it.
            double StepSize = component.Info.StepSize;

            //Einstrahlung auf das PV-Feld
            PVGlobalstrahlung.Value = TotalArea.NewValue.Values.Sum() * GesamtStrahlung * AnzahlWR;

            //Bifacialität
            PVBifaciality.Value = RatioBifaciality.NewValueAvailable ? -RatioBifaciality.NewValue * PVGlobalstrahlung.Value : 0;

            //Verschmutzung Dach
            PVVerschmutzung.Value = -Verschmutzung.NewValue * AnzahlWR * StepSize;

            //STC-Konversionsfaktor
            double ratioSTCPowerToArea = STCPower.NewValue.Values.Sum() / 1000 /* W in kW */ / TotalArea.NewValue.Values.Sum();
            // Scales the irradiation that reaches the module down to STC nominal energy. Example:
            // 5000 W STC on 25 m² gives 5 / 25 = 0.2. With 100 units after bifaciality and
            // soiling, the term is 100 × (0.2 − 1) = −80, so PVNennEnergie becomes 20.
            PVSTCKonversion.Value = (PVGlobalstrahlung.Value + PVBifaciality.Value + PVVerschmutzung.Value) * (ratioSTCPowerToArea - 1);

            //PV-Nennerz
            PVNennEnergie.Value = PVGlobalstrahlung.Value + PVBifaciality.Value + PVVerschmutzung.Value + PVSTCKonversion.Value;

            //Temperaturverlust
            PVTemperaturVerlust.Value = -EtempVerlust.NewValue * AnzahlWR * StepSize;

            //Modulverschattungsverluste
            PVModulverschattungsVerlust.Value = -PVNennEnergie.Value * (1 - RatioPmppZuPmppUnverschattet.NewValue);

            //Teillastverluste
            double PVTeillast = (Eideal.NewValue + EmismatchUserVerlust.NewValue + EdiodenVerlust.NewValue + EtempVerlust.NewValue) * AnzahlWR * StepSize - PVNennEnergie.Value;
            // PVTeillast is the gap between the ideal energy plus the three re-added losses and
            // the nominal energy. The shading loss is removed from it, so shading and part-load
            // together cover that gap. Example: nominal 20, ideal plus losses 18 and ratio 0.975
            // give shading −0.5, PVTeillast −2 and part-load −1.5.
            PVTeillastVerlust.Value = PVTeillast - PVModulverschattungsVerlust.Value;

            //Diodenverluste
            PVDiodenVerlust.Value = -EdiodenVerlust.NewValue * AnzahlWR * StepSize;

            //User-Mismatchverluste
            PVMismatchUserVerlust.Value = -EmismatchUserVerlust.NewValue * AnzahlWR * StepSize;

            //Powerooptimizerverluste
            PVPowerOptimizerVerlust.Value = EPowerOptimizerVerlust.NewValueAvailable ? -EPowerOptimizerVerlust.NewValue * AnzahlWR * StepSize : 0;

            //Stringverkabelungsverluste
            PVStringVerkabelungVerlust.Value = -EstringVerkabelungVerlust.NewValue * AnzahlWR * StepSize;

            //Verlust DC-Verkabelung
            PVVerlustDCVerkabelung.Value = -EkabelDCVerlust.NewValue * AnzahlWR * StepSize;

            //AV nach PDC-Start
            PVAbregelungUnterschreitungPDCStart.Value = EabregelungPdcStartVerlust.NewValue > 0 ?
                (-EabregelungPdcStartVerlust.NewValue - EohmischGewinn.NewValue) * AnzahlWR * StepSize : 0;
            //AV nach U
            PVAbregelungTrackingbereichVerlust.Value = EabregelungUVerlust.NewValue > 0 ?
                (-EabregelungUVerlust.NewValue - EohmischGewinn.NewValue) * AnzahlWR * StepSize : 0;

            //AV nach I
            PVAbregelungDCStromVerlust.Value = EabregelungIVerlust.NewValue > 0 ?
                (-EabregelungIVerlust.NewValue - EohmischGewinn.NewValue) * AnzahlWR * StepSize : 0;

            //AV nach Pdc
            PVAbregelungDCLeistungVerlust.Value = EabregelungPVerlust.NewValue > 0 ?
                (-EabregelungPVerlust.NewValue - EohmischGewinn.NewValue) * AnzahlWR * StepSize : 0;

            //AV nach Pac
            PVAbregelungACLeistungVerlust.Value = EabregelungPACVerlust.NewValue > 0 ?
                (-EabregelungPACVerlust.NewValue - EohmischGewinn.NewValue) * AnzahlWR * StepSize : 0;

            //DC-Kopplung
            double dcKopplungPvInBatt = EDcKopplungPvInBatt.NewValueAvailable ? EDcKopplungPvInBatt.NewValue * StepSize : 0;
            double dcKopplungBattZuLast = EDcKopplungBattZuLast.NewValueAvailable ? EDcKopplungBattZuLast.NewValue * StepSize : 0;
            // Stored with a positive sign and added only to PVErzeugteEnergie, not to
            // PVMoeglicheEnergie.
            PVDcKopplungPVinBatt.Value = dcKopplungPvInBatt;
            PVDcKopplungBattZuLast.Value = dcKopplungBattZuLast;

            //Verluste der MPP-Anpassung
            PVVerlustMPPAnpassung.Value = (EtrackerOutput.NewValue - EtrackerInput.NewValue) * AnzahlWR * StepSize;

            //Mismatchverluste (Verschaltung)
            PVMismatchVerschaltungVerlust.Value = -EmismatchVerlust.NewValue * AnzahlWR * StepSize
                - PVAbregelungUnterschreitungPDCStart.Value - PVAbregelungTrackingbereichVerlust.Value - PVAbregelungDCStromVerlust.Value - PVAbregelungDCLeistungVerlust.Value - PVAbregelungACLeistungVerlust.Value;

            //Meint das Modul ist MPP-Optimiert
            if(PVMismatchVerschaltungVerlust.Value > 0 && PVPowerOptimizerVerlust.Value < 0)
            {
                // The mismatch term already has the five curtailment terms subtracted, and
                // PVErzeugteEnergie adds them back. They therefore raise PVMoeglicheEnergie but
                // cancel in the produced energy. If the term ends positive while an optimizer loss
                // exists, the surplus moves into the optimizer loss and the PVMoeglicheEnergie sum
                // stays unchanged. Example: mismatch +0.3 and optimizer −1.0 become 0 and −0.7.
                PVPowerOptimizerVerlust.Value += PVMismatchVerschaltungVerlust.Value;
                // Clearing the mismatch after the move keeps the surplus from being counted twice.
                PVMismatchVerschaltungVerlust.Value = 0;
            }

            //Mögliche Energie
            PVMoeglicheEnergie.Value =
                PVNennEnergie.Value + PVModulverschattungsVerlust.Value + PVTeillastVerlust.Value + PVTemperaturVerlust.Value + PVDiodenVerlust.Value + PVMismatchUserVerlust.Value + PVMismatchVerschaltungVerlust.Value
                + PVPowerOptimizerVerlust.Value + PVStringVerkabelungVerlust.Value + PVVerlustDCVerkabelung.Value;

            //Erzeugte Energie
            PVErzeugteEnergie.Value =
                PVMoeglicheEnergie.Value + PVAbregelungUnterschreitungPDCStart.Value + PVAbregelungTrackingbereichVerlust.Value + PVAbregelungDCStromVerlust.Value + PVAbregelungDCLeistungVerlust.Value + PVAbregelungACLeistungVerlust.Value
                + PVVerlustMPPAnpassung.Value + PVDcKopplungBattZuLast.Value + PVDcKopplungPVinBatt.Value;
        }

        //Prüft ob alle verpflichtenden Ports verfügbar sind
        public bool AllPortsAvailable()
        {
            // RatioBifaciality, EPowerOptimizerVerlust and the two DC-coupling ports are left out
            // because Bilanzieren checks them itself and substitutes 0; every other input port
            // must have a new value.
            return
                Verschmutzung.NewValueAvailable &&
                TotalArea.NewValueAvailable &&
                STCPower.NewValueAvailable &&
                Eideal.NewValueAvailable &&
                RatioPmppZuPmppUnverschattet.NewValueAvailable &&
                EtempVerlust.NewValueAvailable &&
                EdiodenVerlust.NewValueAvailable &&
                EmismatchUserVerlust.NewValueAvailable &&
                EmismatchVerlust.NewValueAvailable &&
                EohmischGewinn.NewValueAvailable &&
                EabregelungPdcStartVerlust.NewValueAvailable &&
                EabregelungUVerlust.NewValueAvailable &&
                EabregelungIVerlust.NewValueAvailable &&
                EabregelungPVerlust.NewValueAvailable &&
                EabregelungPACVerlust.NewValueAvailable &&
                EstringVerkabelungVerlust.NewValueAvailable &&
                EkabelDCVerlust.NewValueAvailable &&
                EtrackerInput.NewValueAvailable &&
                EtrackerOutput.NewValueAvailable;
        }
    }
}
