/*
 * Balances an island grid at a fixed voltage in each simulation step. It collects the PV current
 * and the demands of its load connections, may start a generator, and splits the remaining current
 * among its battery-inverter connections. SimulateTimeStep runs as a three-phase state machine on
 * loop. Phase 0 publishes the grid voltage and the lowest battery SOC. Phase 1 computes and sends
 * the battery setpoints once all inputs have arrived. Phase 2 reads back the actual battery
 * currents, corrects generator or PV current for any mismatch and writes the power and energy
 * outputs. Initialise must run first because it fills the connection lists that every phase
 * iterates, and the generator mode in GenBetrieb carries over between steps.
 */
using System;
using System.Collections.Generic;

namespace BravoMex.Simulation.Core 
{ 
  public class Inselnetz : Component
  {
    /// <summary>
    /// Battery-inverter connections, filled by Initialise from SubComponents whose runtime type
    /// matches exactly, so subclasses are not included. The list stays empty until Initialise runs.
    /// </summary>
    private List<AnschlussBatterieWechselrichter> subBattInv = new List<AnschlussBatterieWechselrichter>();
    /// <summary>
    /// Load connections, collected by Initialise the same way as subBattInv.
    /// </summary>
    private List<AnschlussVerbraucher> subLoads = new List<AnschlussVerbraucher>();

    public Parameter<bool> Gen_Last;
    public Parameter<double> Gen_Last_obere;
    public Parameter<double> Gen_Last_untere;
    public Parameter<bool> GeneratorVorhanden;
    public Parameter<double> Igen;
    public Parameter<double> Imax_AC;
    public Parameter<double> Kabelverluste,Unetz;
    /// <summary>
    /// Generator mode stored as the int of a Generatorbetrieb value. It carries over between steps,
    /// so the hysteresis in GeneratorBetriebspunktregelung and the mode handling in I_Genset depend
    /// on the previous step's mode.
    /// </summary>
    public StateVariable<int> GenBetrieb;
    public StateVariable<double> I_PV_Geregelt;
    public StateVariable<double> I_Verbrauch_ohneVerluste;
    public StateVariable<double> I_Zusatzgenerator;
    public StateVariable<double> Iclusters_soll;
    public StateVariable<string> Meldungen;
    /// <summary>
    /// Set in phase 2 when the batteries cannot deliver the requested current without a generator.
    /// It turns that step's result into StopSimulation and is then cleared.
    /// </summary>
    private bool break_signal;
    public SumPort EclustersDischarge;
    public SumPort EclustersCharge;
    public SumPort Egen;
    public SumPort Epv_geregelt;
    public SumPort Epv_ungeregelt;
    public SumPort ELast_geregelt;
    public SumPort Ever_ungeregelt;
    public SumPort Everluste;
    public SumPort EPvZuLast,EPvZuBatt,EGenZuBatt;
    public Port<bool> GeneratorAnWegenSoc;
    public Port<double> InIpv_soll;
    public AveragePort OldSocOut;
    public Port<double> OutIgen_ist, OutUgen, OutUpv;
    public AveragePort Pclusters,Pgen,Ppv_geregelt,Ppv_ungeregelt,PLast_geregelt,Pver_ungeregelt,Pverluste;

    public Inselnetz(string name, SimulationInfo info) : base(name, info) 
    {
      InIpv_soll = new Port<double>(this, "InIpv_soll", info, Contexts.Current, PortClassification.Input);
      GeneratorAnWegenSoc = new Port<bool>(this, "GeneratorAnWegenSoc", info, Contexts.YesNo, PortClassification.Input);

      OldSocOut = new AveragePort(this, "OldSocOut", info, Contexts.SOC, PortClassification.Output);
      OutUpv =  new Port<double>(this, "OutUpv", info, Contexts.Voltage, PortClassification.Output);
      OutUgen= new Port<double>(this, "OutUgen", info, Contexts.Voltage, PortClassification.Output);
      OutIgen_ist = new Port<double>(this, "OutIgen_ist", info, Contexts.Current, PortClassification.Output);
      Epv_geregelt =  new SumPort(this, "Epv_geregelt", info, Contexts.Energy, PortClassification.Output);
      Epv_ungeregelt = new SumPort(this, "Epv_ungeregelt", info, Contexts.Energy, PortClassification.Output);
      EclustersDischarge = new SumPort(this, "EclustersDischarge", info, Contexts.Energy, PortClassification.Output);
      EclustersCharge = new SumPort(this, "EclustersCharge", info, Contexts.Energy, PortClassification.Output);
      Ever_ungeregelt = new SumPort(this, "Ever_ungeregelt", info, Contexts.Energy, PortClassification.Output);
      ELast_geregelt = new SumPort(this, "ELast_geregelt", info, Contexts.Energy, PortClassification.Output);
      Egen = new SumPort(this, "Egen", info, Contexts.Energy, PortClassification.Output);
      EPvZuLast = new SumPort(this, "EPvZuLast", info, Contexts.Energy, PortClassification.Output);
      EPvZuBatt = new SumPort(this, "EPvZuBatt", info, Contexts.Energy, PortClassification.Output);
      EGenZuBatt = new SumPort(this, "EGenZuBatt", info, Contexts.Energy, PortClassification.Output);
      Ppv_geregelt =  new AveragePort(this, "Ppv_geregelt", info, Contexts.Power, PortClassification.Output);
      Ppv_ungeregelt = new AveragePort(this, "Ppv_ungeregelt", info, Contexts.Power, PortClassification.Output);
      Pclusters = new AveragePort(this, "Pclusters", info, Contexts.Power, PortClassification.Output);
      Pver_ungeregelt = new AveragePort(this, "Pver_ungeregelt", info, Contexts.Power, PortClassification.Output);
      PLast_geregelt = new AveragePort(this, "PLast_geregelt", info, Contexts.Power, PortClassification.Output);
      Pgen = new AveragePort(this, "Pgen", info, Contexts.Power, PortClassification.Output);
      Pverluste = new AveragePort(this, "Pverluste", info, Contexts.Power, PortClassification.Output);
      Everluste = new SumPort(this, "Everluste", info, Contexts.Energy, PortClassification.Output);
      Meldungen =  new StateVariable<string>(this, "Meldungen", info);
      I_PV_Geregelt = new StateVariable<double>(this, "I_PV_Geregelt", info);
      I_Verbrauch_ohneVerluste = new StateVariable<double>(this, "I_Verbrauch_ohneVerluste", info);
      I_Zusatzgenerator = new StateVariable<double>(this, "I_Zusatzgenerator", info);
      Iclusters_soll = new StateVariable<double>(this, "Iclusters_soll", info);
      GenBetrieb = new StateVariable<int>(this, "GenBetrieb", info);
      Unetz = new Parameter<double>(this, "Unetz", Contexts.Current);
      GeneratorVorhanden = new Parameter<bool>(this, "GeneratorVorhanden", Contexts.YesNoDefaultYes);
      Gen_Last = new Parameter<bool>(this, "Gen_Last", Contexts.YesNo);
      Gen_Last_obere = new Parameter<double>(this, "Gen_Last_obere", Contexts.Power);
      Gen_Last_untere = new Parameter<double>(this, "Gen_Last_untere", Contexts.Power);
      Igen = new Parameter<double>(this, "Igen", Contexts.Current);
      Imax_AC = new Parameter<double>(this, "Imax_AC", Contexts.Current);
      Kabelverluste = new Parameter<double>(this, "Kabelverluste", Contexts.Factor0To1);
    }

    public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
    {
      // Waiting is returned whenever a phase leaves early because inputs are not yet new. loop is
      // then unchanged, so the same phase is retried on the next call.
      SimulationStatus retVal = SimulationStatus.Waiting;

      // since ver 3.5
      Meldungen.Value = "";

      // Meldungen was cleared just above on every call, including calls that return Waiting, so a
      // message is only visible until the next call.
      switch (this.loop)
      {
        case 0:
          // initial output
          OutUpv.NewValue = Unetz.Value;

          // Every connection receives the same constant parameter Unetz as its voltage. No phase
          // computes a voltage drop.
          for (var i = 0; i < subLoads.Count; i++)
          {
            subLoads[i].OutUver.NewValue = Unetz.Value;
          }

          for (var i = 0; i < subBattInv.Count; i++)
          {
            subBattInv[i].OutUcluster.NewValue = Unetz.Value;
          }

          // Starts at 1.0, so with no batteries OldSocOut reports 1.0. It reads the previous
          // step's SOC (OldValue). Example: SOCs 0.4 and 0.7 give 0.4.
          var batterien_minimale_soc = 1.0;
          foreach (AnschlussBatterieWechselrichter batt in subBattInv) {
              batterien_minimale_soc =
                System.Math.Min(batterien_minimale_soc, batt.InSOC.OldValue);
          }
          OldSocOut.NewValue = batterien_minimale_soc;

          this.loop++;
          retVal = SimulationStatus.Step;
          break;
        case 1:
          // test if all input connected components are set up

          bool connected_are_new = true;
          foreach (AnschlussVerbraucher subload in subLoads) {
            connected_are_new = connected_are_new && subload.InIver_soll.NewValueAvailable;

            // test if drop of load is to happen (available datasets)
            if (subload.LastAbwurf.Connection != null) {
              connected_are_new = 
                connected_are_new && subload.LastAbwurf.NewValueAvailable;
            }
          }

          // Phase 1 waits until the PV current, every load demand and every connected load-drop
          // signal have new values. Returning Waiting keeps loop at 1.
          if (!this.InIpv_soll.NewValueAvailable || !connected_are_new) {
            return retVal;
          }

          // The SOC start request is only required when a generator exists; without one it is
          // never read.
          if (GeneratorVorhanden.Value && !GeneratorAnWegenSoc.NewValueAvailable) {
            return retVal;
          }

          // calulate Iclusters_soll

          // Iclusters_soll is: load - pv + additional battery ability (optional)

          // 1. Summe Lade- und Dachbatteriestroeme berechnen (<0)
          double  I_Batt_soll = 0.0;
          bool floatlading = false;

          // Each battery caches the previous step's SOC on its connection, so the SOC-based split
          // below uses that value. Any battery in float charging sets floatlading, which lets
          // I_Genset switch off an SOC-triggered generator.
          foreach (AnschlussBatterieWechselrichter battInv in subBattInv) {
            // first initialize SOC from previous batterie calculation
            battInv.SOC = battInv.InSOC.OldValue;

            // I_Batt_soll subtracts the previous actual current of batteries in maintenance
            // charging. It ends positive only when those batteries together drew negative
            // (charging) current last step.
            if (Ladestrategien.IsPflegeLadung((ModusLaderegelung) battInv.InLoadStrategy.OldValue)) {
              I_Batt_soll -= battInv.InIist.OldValue;
            }

            if (Ladestrategien.IsFloatLadung((ModusLaderegelung) battInv.InLoadStrategy.OldValue)) {
              floatlading = true;
            }
          }

          // 2. PV berechnen

          //LADEREGELUNG der PV-Anlage:
          Double verfuegbarer_PV_Strom = InIpv_soll.NewValue;

          // The PV current is taken in full here. It is only curtailed in phase 2 if the batteries
          // absorb less than requested.
          double Igeregelt_aufteilbar = verfuegbarer_PV_Strom;

          // Energy is power times info.StepSize, e.g. 20 A at 230 V gives 4600 W, and with a step
          // size of 900 that is 4 140 000.
          Ppv_ungeregelt.NewValue = verfuegbarer_PV_Strom * Unetz.Value;
          Epv_ungeregelt.NewValue = verfuegbarer_PV_Strom * Unetz.Value * info.StepSize;

          I_PV_Geregelt.Value = Igeregelt_aufteilbar;

          // 3. Sonderverbraucher
          double Iver_ungeregelt = 0.0;
          // The wait above guarantees every demand is new, so this sums all demands without regard
          // to load dropping.
          foreach (AnschlussVerbraucher subload in subLoads)
          {
            if (subload.InIver_soll.NewValueAvailable)
            {
              Iver_ungeregelt += subload.InIver_soll.NewValue;
            }

          }

          Pver_ungeregelt.NewValue = Iver_ungeregelt * Unetz.Value;
          Ever_ungeregelt.NewValue = Iver_ungeregelt * Unetz.Value * info.StepSize;



          // 4. SUMME der steuerbaren Verbraucher

          I_Verbrauch_ohneVerluste.Value = 0.0;
          // Controllable consumption: each load's demand counts unless its LastAbwurf input is
          // connected and true, in which case it adds zero. Example: demands of 5 A and 3 A with
          // the second dropped give 5 A.
          foreach (AnschlussVerbraucher subload in subLoads)
          {
            double hiV_soll_Algorithmus = 0.0;
            if (!subload.InIver_soll.NewValueAvailable)
            {
              hiV_soll_Algorithmus = subload.InIver_soll.OldValue;
            }
            else
            {
              hiV_soll_Algorithmus = subload.InIver_soll.NewValue;
            }
            // test if drop of load is to happen (available datasets)
            
            double abwurf;
            if (subload.LastAbwurf.Connection != null) {
              if (subload.LastAbwurf.NewValue) {
                  // Abwurf ist aktiv:
                  abwurf = 0;
                  }
                  else {
                    // Abwurf ist nicht aktiv
                    abwurf = hiV_soll_Algorithmus;
                  }
            } else {
              abwurf = hiV_soll_Algorithmus;
            }
            I_Verbrauch_ohneVerluste.Value += abwurf;
          } 


          // 4. SUMME der steuerbaren Verbraucher plus Kabelverluste (>0):

          double I_Verbrauch = I_Verbrauch_ohneVerluste.Value * (1.0 + Kabelverluste.Value);

  
          // I_Verbrauch above scales consumption by 1 + Kabelverluste, e.g. 10 A with 0.05 gives
          // 10.5 A. Last_minus_PV stays 0 unless maintenance-charging batteries drew charging
          // current, and it is only used by I_Genset to start the generator for battery charging.
          double Last_minus_PV = 0.0;
          if (I_Batt_soll > 0.0) {
            Last_minus_PV = I_Batt_soll + I_Verbrauch - Igeregelt_aufteilbar; 
            // batteriebetrieb kommt zum verbrauch dazu, es werden also negative batteriestroeme uebersetzt
            // netzaustauschstrom = montageorthoverbrauch - pv - dachbatterie
          }

          // GENERATOR Ansteuerung
          if (GeneratorVorhanden.Value) {
            // The net demand I_Verbrauch minus PV drives the load hysteresis. The result is either
            // 0 or the limited Igen, not a value that follows the load.
            I_Zusatzgenerator.Value = 
              I_Genset(Last_minus_PV, 
                       GeneratorAnWegenSoc.NewValue, 
                       I_Verbrauch - Igeregelt_aufteilbar, 
                       floatlading);
          } else {
            I_Zusatzgenerator.Value = 0.0;
          }

          // 5. Gesamt
          Iclusters_soll.Value = I_Verbrauch - Igeregelt_aufteilbar - I_Zusatzgenerator.Value;
          
          // 6. Aufteilung nach nominalem Pnenn

          for (var i = 0; i < subBattInv.Count; i++)
          {
            // since 3.2
            
            // wenn Iclusters < 0, dann Aufteilung entsprechend der noch offenen
            // Ladung
            if (Iclusters_soll.Value < 0)
            {
                // Entladen: Aufteilung gemäss SOC
                var soc_faktor = (1.0 - subBattInv[i].SOC)/fraction_normalization_factor();

                // Iclusters_soll is consumption minus PV minus generator, so a negative total
                // means supply exceeds consumption and batteries take up current. That current is
                // shared by open capacity 1 - SOC. Example: SOCs 0.2 and 0.6 give shares 0.8/1.2
                // and 0.4/1.2, so -12 A becomes -8 A and -4 A. When every battery is full, each
                // share is zero.
                subBattInv[i].OutIsoll.NewValue = 
                Iclusters_soll.Value * soc_faktor;
            }  
            else
            {
              // Zero or positive totals are shared in proportion to nominal power Pnenn. Example:
              // 3000 and 1000 with 8 A give 6 A and 2 A.
              subBattInv[i].OutIsoll.NewValue = 
                Iclusters_soll.Value * subBattInv[i].Pnenn.Value / sum_all_debitories_power();  

             
            }
          }

          // loop advances to 2 only after all setpoints are sent, and phase 2 then waits for the
          // batteries' answers.
          this.loop += 1;
          retVal = SimulationStatus.Step;
          break;
        case 2:            
          // iteration part

          // wait until all Iists have new value
          for (var i = 0; i < subBattInv.Count; i++)
          {
            // Phase 2 needs the actual current of every battery. If any is missing it returns
            // Waiting and is retried with loop still at 2.
            if (!subBattInv[i].InIist.NewValueAvailable) {
              return retVal;
            }
          }

          // averaging

          double Iclusters_ist = 0.0;

          for (var i = 0; i < subBattInv.Count; i++)
          {
            Iclusters_ist += subBattInv[i].InIist.NewValue;
          }
            
          // Iclusters_soll - Iclusters_ist sollte nie !=0; ausserdem passen gerne
          // die großen Verbraucher am Ende nicht
          bool inputdaten_voll_genutzt;
          // Both currents are rounded to five decimals before they are compared. Smaller
          // differences count as balanced, and no correction is made.
          if (System.Math.Abs(System.Math.Round(Iclusters_ist,5) - System.Math.Round(Iclusters_soll.Value,5)) > 1E-6 ) // Abweichungen kleiner 1mA werden nicht mehr korrigiert
          {
            // anpassungen der PV und der lasten
            
            if (Iclusters_soll.Value >= 0) {
              // nachspeisung notwendig: dh. bei destop : ext. last ist größer 
              if (Iclusters_ist <= 0) {
                // Entladen

                if (GeneratorVorhanden.Value) {
                  // The batteries delivered nothing or took current although current was
                  // requested, so the generator covers the whole shortfall soll - ist. Example:
                  // soll 6 A and ist -1 A add 7 A.
                  I_Zusatzgenerator.Value +=  (Iclusters_soll.Value - Iclusters_ist); 
                } else {
                  // obwohl leistung des genset nicht reicht => sollte eine Lösung finden

                  // da nun aerger durch spruenge oder netter probleme zu erwarten
                  // wird angepasst

                  I_Zusatzgenerator.Value = 0.0;
                  // Without a generator, PV and controllable consumption are zeroed for the
                  // outputs below, and the step ends with StopSimulation.
                  I_PV_Geregelt.Value = 0.0;
                  I_Verbrauch_ohneVerluste.Value = 0.0;
                  Meldungen.Value = 
                    "Soc der SBM ist alleine nicht ausreichend für die Last. PV-Erzeugung und \r\n" + 
                    "                 Verbraucher wurden dadurch auf 0 gesetzt. Für den nächsten\r\n" + 
                    "                 Simulationsschritt wurde die Simulation abgebrochen, bis die Ladung\r\n" + 
                    "                 soweit ist.";                   
           
                  break_signal = true;
                } 
              }

              // The batteries delivered more than 0.1 percent less than requested. Example: soll
              // 10 A and ist 9.5 A give -0.05, which adds 0.5 A to the generator. With soll
              // exactly 0 the ratio is infinite, so this branch is skipped.
              if (Iclusters_ist > 0 && Iclusters_ist / Iclusters_soll.Value - 1.0 < -0.001) {                
                if (GeneratorVorhanden.Value) {
                  I_Zusatzgenerator.Value += Iclusters_soll.Value - Iclusters_ist; 
                } else {
                  // Without a generator both outcomes stop the simulation. Only the message
                  // differs, chosen by whether the summed nominal power exceeds the summed actual
                  // inverter power.
                  if (sum_all_debitories_power() * 0.9999 > sum_all_load_power_ins_netz()) {
                    Meldungen.Value = 
                      "Die Last kann kurzfristig nicht von den Batteriewechselrichtern allein übernommen" + 
                      " werden. Für den nächsten Simulationsschritt wurde die Simulation abgebrochen.\r\n";
                    break_signal = true;
                  } else {
                    Meldungen.Value = 
                      "Die Last ist größer als der mögliche Erzeugungsstrom. Die Simulation muss abgebrochen werden." + 
                      "Für den nächsten Simulationsschritt wurde die Simulation abgebrochen.\r\n";                   
           
                    break_signal = true;
                  }
                  
                }
              }
            } else { // Laden: nachladung dachbatterie und preiskontrolle
              // Charging case: the batteries absorbed less than requested (ist above soll), so the
              // excess ist - soll is removed from the supply. It comes first from a running
              // generator, then from PV; without a running generator PV alone is reduced.
              double pv_temp = I_PV_Geregelt.Value;
              if (GeneratorVorhanden.Value && I_Zusatzgenerator.Value > 0) {

                // zuerst dachbatterie nachladung deaktivieren
                I_Zusatzgenerator.Value = I_Zusatzgenerator.Value - (Iclusters_ist - Iclusters_soll.Value);

                // falls das noch nicht reicht, auch bei pv abbauen: darf natürlich nur
                // mehr ins genset fliessen
                if (I_Zusatzgenerator.Value < 0) {
                  // Example: a generator at 5 A with an excess of 7 A leaves -2 A, so PV drops by
                  // 2 A and the generator is set to 0.
                  I_PV_Geregelt.Value = pv_temp + I_Zusatzgenerator.Value; // zusatzgen wird mit negativem wert cutoff
                  I_Zusatzgenerator.Value = 0.0;
                }

              } else {
                // anpassung von pv_soll
                I_PV_Geregelt.Value = pv_temp - (Iclusters_ist - Iclusters_soll.Value); 
              }
            }
          }

          // Loss current uses consumption after any zeroing above, so a stopped step with zeroed
          // consumption reports no losses.
          var LE_BattInv_counter = I_Verbrauch_ohneVerluste.Value * Kabelverluste.Value;

          double P_ist = Iclusters_ist * Unetz.Value;
          // save as absolutes
          double Pdischarge;
          double Pcharge;

          // Negative cluster power means charging. Both magnitudes are stored non-negative, so
          // discharge and charge energy accumulate separately.
          if (P_ist < 0.0) {
              Pdischarge = 0;
              Pcharge = Math.Abs(P_ist);
          } else {
              Pdischarge = Math.Abs(P_ist);
              Pcharge = 0;
          }

          Pclusters.NewValue = P_ist;
          EclustersDischarge.NewValue = Pdischarge * info.StepSize;
          EclustersCharge.NewValue = Pcharge * info.StepSize;

          OutUgen.NewValue = Unetz.Value;
          // Reports the generator current after the phase 2 corrections, which can differ from the
          // value I_Genset returned.
          OutIgen_ist.NewValue = I_Zusatzgenerator.Value;
          double P_diesel = I_Zusatzgenerator.Value * Unetz.Value;
          Pgen.NewValue = P_diesel;
          Egen.NewValue = P_diesel * info.StepSize;

          double P_Slast = I_Verbrauch_ohneVerluste.Value * Unetz.Value;
          PLast_geregelt.NewValue = P_Slast;
          ELast_geregelt.NewValue = P_Slast * info.StepSize;

          double P_pv = I_PV_Geregelt.Value * Unetz.Value;
          Ppv_geregelt.NewValue = P_pv;
          Epv_geregelt.NewValue =  P_pv * info.StepSize;

          double P_Verluste = LE_BattInv_counter * Unetz.Value;
          Pverluste.NewValue = P_Verluste;
          Everluste.NewValue = P_Verluste * info.StepSize;

          // Energiefluesse:

          double P_belastung_um_Verluste = P_Slast + P_Verluste;

          double P_pv_ZuSlast_und_Verluste;

          // PV first covers consumption plus losses and counts as 0 when it is not positive. Only
          // the remainder counts as PV flowing into the batteries.
          if (P_pv > P_belastung_um_Verluste) {
            P_pv_ZuSlast_und_Verluste = P_belastung_um_Verluste;
          } else if (P_pv > 0) {
              P_pv_ZuSlast_und_Verluste = P_pv;
          } else {
              P_pv_ZuSlast_und_Verluste = 0;
          }

          double P_pv_ZuBatterie;

          if (P_pv > 0)
          {
              P_pv_ZuBatterie = P_pv - P_pv_ZuSlast_und_Verluste;
          } else {
              P_pv_ZuBatterie = 0;
          }

          // Charging power not supplied by PV is attributed to the generator. Example: PV 5000 W,
          // load plus losses 3000 W and charging 2500 W give 3000 W to the load, 2000 W to the
          // batteries and 500 W from the generator.
          double P_Generator_ZuBatterie = Pcharge - P_pv_ZuBatterie;

          EPvZuLast.NewValue = P_pv_ZuSlast_und_Verluste * info.StepSize;
          EPvZuBatt.NewValue = P_pv_ZuBatterie * info.StepSize;
          EGenZuBatt.NewValue = P_Generator_ZuBatterie * info.StepSize;

          // Resets to phase 0 for the next step.
          this.loop = 0;
          // A stop request replaces Success for this step only.
          if (break_signal) {
            retVal = SimulationStatus.StopSimulation;
            break_signal = false;
          } else {
            retVal = SimulationStatus.Success;
          }

          break;
      }

      return retVal;
    }

    public override void Initialise() {
       base.Initialise();
       // Resets the generator mode to off. It then sorts sub-components into the battery-inverter
       // and load lists by exact type and ignores all other types.
       GenBetrieb.Value = (int) Generatorbetrieb.Aus;

       // separate individual inverter from loads
        foreach (SubComponent component in this.SubComponents)
        {
            if  (component.GetType ()==typeof(AnschlussBatterieWechselrichter)) 
            {
              subBattInv.Add(((AnschlussBatterieWechselrichter)component));
            }
        }

        foreach (SubComponent component in this.SubComponents)
        {
            if (component.GetType () == typeof (AnschlussVerbraucher)) 
            {
              subLoads.Add(((AnschlussVerbraucher)component));
            }
        }  
    }

    /// <summary>
    /// Total nominal power of all battery inverters. It is the denominator of the Pnenn split and
    /// is compared with actual power in phase 2.
    /// </summary>
    private double sum_all_debitories_power() {
       double sum_power = 0.0;
       foreach (AnschlussBatterieWechselrichter anschlussBattInv in subBattInv)
       {
         sum_power += anschlussBattInv.Pnenn.Value;
       }
       return sum_power;
    }

    /// <summary>
    /// Sums voltage times actual current over the battery inverters, giving their actual power this
    /// step. Phase 2 reads it only after every InIist is new.
    /// </summary>
    private double sum_all_load_power_ins_netz() {
       double sum_power = 0.0;
       foreach (AnschlussBatterieWechselrichter anschlussBattInv in subBattInv)
       {
         sum_power += 
           anschlussBattInv.OutUcluster.NewValue * anschlussBattInv.InIist.NewValue;
       }
       return sum_power;
    }



    /// <summary>
    /// Advances the generator mode and returns its current. A battery-charging start lasts one call
    /// because it is cleared first and derived again. The request x toggles between off and SOC
    /// mode, float charging cancels SOC mode, and load mode follows the hysteresis. A positive
    /// battery-support demand starts the generator from off. Any mode other than off returns
    /// min(Igen, Imax_AC), e.g. 40 A and 32 A give 32 A.
    /// </summary>
    private double I_Genset(double aktuelle_batterieunterstuetzung,
                             bool x,
                             double I_verbrauch_ohneVerlust,
                             bool floatlading)
    {
      if (GenBetrieb.Value == (int) Generatorbetrieb.EinWegenBatterieLadung)
      {
        GenBetrieb.Value = (int) Generatorbetrieb.Aus;
      }

      // since ver 2.5
      if (GenBetrieb.Value == (int) Generatorbetrieb.Aus ||
          GenBetrieb.Value == (int) Generatorbetrieb.EinWegenSOC)
      {
        if (x) 
        {
          GenBetrieb.Value = (int) Generatorbetrieb.EinWegenSOC;
        }
        else
        {
          GenBetrieb.Value = (int) Generatorbetrieb.Aus;
        }
      }

      // BattReset seit Vers. 2.5 
      // dies um z.B. bei gleichzeitiger Ladung aus und anmachen zu setzen
      if (GenBetrieb.Value == (int) Generatorbetrieb.EinWegenSOC && floatlading)
      {
        GenBetrieb.Value = (int) Generatorbetrieb.Aus;
      }

      // && binds before ||, so load control starts from off only when Gen_Last is set. Once in
      // load mode, the generator keeps being evaluated even if Gen_Last is false.
      if (GenBetrieb.Value == (int) Generatorbetrieb.Aus && Gen_Last.Value || 
          GenBetrieb.Value == (int) Generatorbetrieb.EinWegenLast)
      {
        GeneratorBetriebspunktregelung(I_verbrauch_ohneVerlust);
      }

      // Battery charging starts the generator only from off, so it never replaces SOC or load
      // mode.
      if (aktuelle_batterieunterstuetzung > 0.0 && 
          GenBetrieb.Value == (int) Generatorbetrieb.Aus)
      {
        GenBetrieb.Value = (int) Generatorbetrieb.EinWegenBatterieLadung;
      }

      if (GenBetrieb.Value == (int) Generatorbetrieb.Aus)   
      {
        return 0.0;

      } 
      else
      {
        return Math.Min(Igen.Value, Imax_AC.Value);    
      }
    }

    private double min_soc()  
    {
      double min_soc = 100.0;
      foreach (AnschlussBatterieWechselrichter batt in subBattInv) {
          min_soc = System.Math.Min(min_soc, batt.SOC);
      }
      return min_soc;
    }

    /// <summary>
    /// Hysteresis on net demand power (current times Unetz): off switches on above Gen_Last_obere,
    /// and load mode switches off below Gen_Last_untere. Otherwise the mode is kept, and modes
    /// other than off and load are left untouched. Example: with 3000 W and 1000 W at 230 V, 14 A
    /// (3220 W) starts the generator, and it runs until demand falls under about 4.35 A.
    /// </summary>
    private void GeneratorBetriebspunktregelung(double I_verbrauch_ohneVerlust)
    {
      // Lastpunktregelung: entweder mehr Batterielaungsstrom (Richtung letzter Punkt mit 2 genset)
      // oder mehr last zuschalten:
      // zuerst keines an, wenn untere hysterese ueberschritten genset an
      // genset bis obere hysterese. dann last zuschalten bis zu 100% genset, dann
      // genset abstellen, wenn untere hysterese ueberschritten, dann genset ein
      // last ist immer irgendwann 0

      if (GenBetrieb.Value == (int) Generatorbetrieb.Aus && 
          I_verbrauch_ohneVerlust * Unetz.Value > Gen_Last_obere.Value)
      {
        GenBetrieb.Value = (int) Generatorbetrieb.EinWegenLast;
      }
      else if (GenBetrieb.Value == (int) Generatorbetrieb.Aus && 
               I_verbrauch_ohneVerlust * Unetz.Value <= Gen_Last_obere.Value)
      {
        GenBetrieb.Value = (int) Generatorbetrieb.Aus;
      }

      else if (GenBetrieb.Value == (int) Generatorbetrieb.EinWegenLast &&
          I_verbrauch_ohneVerlust * Unetz.Value < Gen_Last_untere.Value)
      {
        GenBetrieb.Value = (int) Generatorbetrieb.Aus;
      }
      else if (GenBetrieb.Value == (int) Generatorbetrieb.EinWegenLast && 
               I_verbrauch_ohneVerlust * Unetz.Value >= Gen_Last_untere.Value)
      {
        GenBetrieb.Value = (int) Generatorbetrieb.EinWegenLast;
      }
    }

    /// <summary>
    /// Sum of open capacity 1 - SOC over all batteries. It falls back to 1.0 when that sum is zero
    /// or negative, so the SOC split never divides by zero.
    /// </summary>
    private double fraction_normalization_factor() 
    {
      double normalization_factor = 0.0;

      for (int i = 0; i < subBattInv.Count; i++)
      {
        normalization_factor += (1.0 - subBattInv[i].SOC);
      }

      if (normalization_factor <= 0) return 1.0;
      return normalization_factor;
    }


  }
};
