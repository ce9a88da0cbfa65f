/*
 * Simulates an island grid held at the fixed voltage Unetz, in which PV current, consumer loads
 * with cable losses, an optional generator and the battery-inverter connections must balance. Each
 * step runs three passes selected by loop: pass 0 publishes the grid voltage and lowest previous
 * SOC; pass 1 waits for PV and consumer setpoints, runs the generator state machine and gives each
 * battery connection its share of the missing current; pass 2 waits for actual battery currents,
 * shifts any deviation onto generator or PV current and writes power and energy outputs. The
 * connection lists and GenBetrieb persist across steps.
 */
using System;
using System.Collections.Generic;
using BravoMex.Simulation;
using RuntimeSupport;

namespace BravoMex.Simulation.ElectricalSystems {
    public class Inselnetz : Component {
        public Parameter<bool> Gen_Last;
        public Parameter<double> Gen_Last_obere;
        public Parameter<double> Gen_Last_untere;
        public Parameter<bool> GeneratorVorhanden;
        public Parameter<double> Igen;
        public Parameter<double> Imax_AC;
        public Parameter<double> Kabelverluste;
        public Parameter<double> Unetz;
        /// <summary>
        /// Battery-inverter connections among the sub-components, collected in Initialise; pass 1
        /// splits the cluster setpoint over them and pass 2 sums their actual currents.
        /// </summary>
        private readonly List<AnschlussBatterieWechselrichter> allAnschlüsseBWR = new List<AnschlussBatterieWechselrichter>();
        /// <summary>
        /// Consumer connections among the sub-components, collected in Initialise; each supplies a
        /// current setpoint and optionally a load-shedding signal.
        /// </summary>
        private readonly List<AnschlussVerbraucher> allAnschlüsseVerbraucher = new List<AnschlussVerbraucher>();
        /// <summary>
        /// Generator state kept from step to step: 3 means off and yields zero generator current,
        /// any other value yields the smaller of Igen and Imax_AC; regelGenerator sets 0 on an SOC
        /// request, 1 through the load thresholds, and 2 for one call when its correction current
        /// is positive.
        /// </summary>
        public StateVariable<int> GenBetrieb;
        public StateVariable<double> I_PV_Geregelt;
        public StateVariable<double> I_Verbrauch_ohneVerluste;
        public StateVariable<double> I_Zusatzgenerator;
        public StateVariable<double> Iclusters_soll;
        public StateVariable<string> Meldungen;
        /// <summary>
        /// Set by a failing balance check in pass 2 so that the step ends as Failed instead of
        /// Completed; cleared again in the same pass.
        /// </summary>
        private bool setzeLoopAufMinus1;
        public SumPort EclustersDischarge;
        public SumPort EclustersCharge;
        public SumPort Egen;
        public SumPort Epv_geregelt;
        public SumPort Epv_ungeregelt;
        public SumPort ELast_geregelt;
        public SumPort Ever_ungeregelt;
        public SumPort Everluste;
        public SumPort EPvZuLast;
        public SumPort EPvZuBatt;
        public SumPort EGenZuBatt;
        public Port<bool> GeneratorAnWegenSoc;
        public Port<double> InIpv_soll;
        public AveragePort OldSocOut;
        public Port<double> OutIgen_ist;
        public Port<double> OutUgen;
        public Port<double> OutUpv;
        public AveragePort Pclusters;
        public AveragePort Pgen;
        public AveragePort Ppv_geregelt;
        public AveragePort Ppv_ungeregelt;
        public AveragePort PLast_geregelt;
        public AveragePort Pver_ungeregelt;
        public AveragePort Pverluste;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Inselnetz(string name, SimulationInfo info) : base(name, info) {
            this.InIpv_soll = new Port<double>(this, HiddenStringReader.Read(5828), info, Contexts.Current, PortClassification.Input);
            this.GeneratorAnWegenSoc = new Port<bool>(this, HiddenStringReader.Read(5852), info, Contexts.YesNo, PortClassification.Input);
            this.OldSocOut = new AveragePort(this, HiddenStringReader.Read(5894), info, Contexts.SOC, PortClassification.Output);
            this.OutUpv = new Port<double>(this, HiddenStringReader.Read(5916), info, Contexts.Voltage, PortClassification.Output);
            this.OutUgen = new Port<double>(this, HiddenStringReader.Read(5932), info, Contexts.Voltage, PortClassification.Output);
            this.OutIgen_ist = new Port<double>(this, HiddenStringReader.Read(5950), info, Contexts.Current, PortClassification.Output);
            this.Epv_geregelt = new SumPort(this, HiddenStringReader.Read(5976), info, Contexts.Energy, PortClassification.Output);
            this.Epv_ungeregelt = new SumPort(this, HiddenStringReader.Read(6004), info, Contexts.Energy, PortClassification.Output);
            this.EclustersDischarge = new SumPort(this, HiddenStringReader.Read(6036), info, Contexts.Energy, PortClassification.Output);
            this.EclustersCharge = new SumPort(this, HiddenStringReader.Read(6076), info, Contexts.Energy, PortClassification.Output);
            this.Ever_ungeregelt = new SumPort(this, HiddenStringReader.Read(6110), info, Contexts.Energy, PortClassification.Output);
            this.ELast_geregelt = new SumPort(this, HiddenStringReader.Read(6144), info, Contexts.Energy, PortClassification.Output);
            this.Egen = new SumPort(this, HiddenStringReader.Read(6174), info, Contexts.Energy, PortClassification.Output);
            this.EPvZuLast = new SumPort(this, HiddenStringReader.Read(6186), info, Contexts.Energy, PortClassification.Output);
            this.EPvZuBatt = new SumPort(this, HiddenStringReader.Read(6208), info, Contexts.Energy, PortClassification.Output);
            this.EGenZuBatt = new SumPort(this, HiddenStringReader.Read(6230), info, Contexts.Energy, PortClassification.Output);
            this.Ppv_geregelt = new AveragePort(this, HiddenStringReader.Read(6254), info, Contexts.Power, PortClassification.Output);
            this.Ppv_ungeregelt = new AveragePort(this, HiddenStringReader.Read(6282), info, Contexts.Power, PortClassification.Output);
            this.Pclusters = new AveragePort(this, HiddenStringReader.Read(6314), info, Contexts.Power, PortClassification.Output);
            this.Pver_ungeregelt = new AveragePort(this, HiddenStringReader.Read(6336), info, Contexts.Power, PortClassification.Output);
            this.PLast_geregelt = new AveragePort(this, HiddenStringReader.Read(6370), info, Contexts.Power, PortClassification.Output);
            this.Pgen = new AveragePort(this, HiddenStringReader.Read(6400), info, Contexts.Power, PortClassification.Output);
            this.Pverluste = new AveragePort(this, HiddenStringReader.Read(6412), info, Contexts.Power, PortClassification.Output);
            this.Everluste = new SumPort(this, HiddenStringReader.Read(6434), info, Contexts.Energy, PortClassification.Output);
            this.Meldungen = new StateVariable<string>(this, HiddenStringReader.Read(1732), info);
            this.I_PV_Geregelt = new StateVariable<double>(this, HiddenStringReader.Read(6456), info);
            this.I_Verbrauch_ohneVerluste = new StateVariable<double>(this, HiddenStringReader.Read(6486), info);
            this.I_Zusatzgenerator = new StateVariable<double>(this, HiddenStringReader.Read(6538), info);
            this.Iclusters_soll = new StateVariable<double>(this, HiddenStringReader.Read(6576), info);
            this.GenBetrieb = new StateVariable<int>(this, HiddenStringReader.Read(6608), info);
            this.Unetz = new Parameter<double>(this, HiddenStringReader.Read(6632), Contexts.Current);
            this.GeneratorVorhanden = new Parameter<bool>(this, HiddenStringReader.Read(2532), Contexts.YesNoDefaultYes);
            this.Gen_Last = new Parameter<bool>(this, HiddenStringReader.Read(6646), Contexts.YesNo);
            this.Gen_Last_obere = new Parameter<double>(this, HiddenStringReader.Read(6666), Contexts.Power);
            this.Gen_Last_untere = new Parameter<double>(this, HiddenStringReader.Read(6698), Contexts.Power);
            this.Igen = new Parameter<double>(this, HiddenStringReader.Read(6732), Contexts.Current);
            this.Imax_AC = new Parameter<double>(this, HiddenStringReader.Read(6744), Contexts.Current);
            this.Kabelverluste = new Parameter<double>(this, HiddenStringReader.Read(6762), Contexts.Factor0To1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double calcVoltage() {
            var sum = 0.0;

            foreach (var item in allAnschlüsseBWR) {
                sum +=  item.Pnenn.Value;
            }

            return sum;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double berechnePmaxZellepack() {
            var result = 0.0;

            foreach (var item in allAnschlüsseBWR) {
                result += item.OutUcluster.NewValue * item.InIist.NewValue;
            }

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double regelGenerator(double i_soll, bool genAnwegenSOC, double Iverb_mit_verl, bool floatladung) {
            
            // State 2 lasts only one call: it falls back to off here and is set again below only
            // if i_soll is still positive.
            if(GenBetrieb.Value == 2) {
                GenBetrieb.Value = 3;
            }

            // State 1 is left alone here, so a load-driven run is ended only by checkGenLast.
            if(GenBetrieb.Value == 3 || GenBetrieb.Value == 0) { //Generator Aus
                GenBetrieb.Value = genAnwegenSOC ? 0 : 3; //Generator Start, wenn genAnwegenSOC gesetzt ist.
            }

            // Float charging overrides an SOC request, but not a load-driven run in state 1.
            if(GenBetrieb.Value == 0 & floatladung == true) {
                GenBetrieb.Value = 3; //Generator für Float/Balancing Ladung ausschließen.
            }
            //Neu berechnen der Leistungsgrenzen nach letztem Durchlauf
            if ((GenBetrieb.Value == 3 && Gen_Last.Value) || GenBetrieb.Value == 1) {
                // Load thresholds are evaluated only when the generator is off with Gen_Last
                // enabled, or already running for load; in state 1 they are checked even if
                // Gen_Last is off.
                checkGenLast(Iverb_mit_verl);
            }

            // A positive correction current from pass 1 switches an off generator on for this
            // call; it does not change states 0 or 1.
            if (i_soll > 0 && GenBetrieb.Value == 3) {
                GenBetrieb.Value = 2;
            }

            //Ausgabe des Sollstroms
            if (GenBetrieb.Value == 3) {
                return 0.0;
            } else {
                // Every running state delivers the lower of the rated generator current and the AC
                // current limit.
                return Math.Min(this.Igen.Value, this.Imax_AC.Value);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double berechneLastSOC() {
            var result = 100d;

            foreach (var item in allAnschlüsseBWR) {
                result = Math.Min(result, item.SOC);
            }

            return result;
        }
        

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void checkGenLast(double gen_val) {

            if (GenBetrieb.Value == 3 && gen_val * this.Unetz.Value > this.Gen_Last_obere.Value) {
                GenBetrieb.Value = 1;
            } else if (GenBetrieb.Value == 3 && gen_val * this.Unetz.Value < this.Gen_Last_obere.Value) {
                GenBetrieb.Value = 3;
            } else if (GenBetrieb.Value == 1 && gen_val * this.Unetz.Value < this.Gen_Last_untere.Value) {
                GenBetrieb.Value = 3;
            } else if (GenBetrieb.Value == 1 && gen_val * this.Unetz.Value > this.Gen_Last_untere.Value) {
                GenBetrieb.Value = 1;
            } 
            
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double berechneSOC() {
            var result = 0.0;
            for (int i = 0; i < this.allAnschlüsseBWR.Count; i++) {
                result += 1 - this.allAnschlüsseBWR[i].SOC;
            }
            if (result <= 0)
                return 1;
            else
                return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize) {
            var result = SimulationStatus.Created;
            // Messages are cleared on every call, so only a message set in the current call
            // remains.
            this.Meldungen.Value = "";

            // loop is the pass counter from the base class; a pass that returns early leaves it
            // unchanged and is repeated on the next call.
            switch (loop) {
                case 0:
                    // Pass 0 waits for nothing: it sets the grid voltage on the PV output, on
                    // every consumer and on every battery connection.
                    OutUpv.NewValue = Unetz.Value;

                    for (int x = 0; x < allAnschlüsseVerbraucher.Count; x++) {
                        allAnschlüsseVerbraucher[x].OutUver.NewValue = Unetz.Value;
                    }

                    for (int i = 0; i < allAnschlüsseBWR.Count; i++) {
                        allAnschlüsseBWR[i].OutUcluster.NewValue = Unetz.Value;
                    }

                    // Starts at 1.0, so with no battery connections the published old SOC is 1.0;
                    // otherwise it is the lowest previous SOC.
                    var msoc = 1.0;
                   
                    foreach (AnschlussBatterieWechselrichter item1 in allAnschlüsseBWR) {
                        msoc = Math.Min(msoc, item1.InSOC.OldValue);
                    }

                    OldSocOut.NewValue = msoc;
                    loop++;
                    result = SimulationStatus.Executing;
                    break;

                case 1:

                    // Every consumer must have a new setpoint, and consumers with a connected
                    // load-shedding input must also have its new value.
                    var alleAnschlüsseVerbraucherHabenNeuenSollwert = true;
                    foreach (AnschlussVerbraucher item1 in allAnschlüsseVerbraucher) {
                        alleAnschlüsseVerbraucherHabenNeuenSollwert = alleAnschlüsseVerbraucherHabenNeuenSollwert && item1.InIver_soll.NewValueAvailable;      
                        if (item1.LastAbwurf.Connection != null)
                            alleAnschlüsseVerbraucherHabenNeuenSollwert = alleAnschlüsseVerbraucherHabenNeuenSollwert && item1.LastAbwurf.NewValueAvailable;
                    }

                    // Until the PV setpoint and all consumer values are present, the pass returns
                    // Created without advancing loop.
                    if (!InIpv_soll.NewValueAvailable || !alleAnschlüsseVerbraucherHabenNeuenSollwert)  {
                        return result;
                    }


                    //Nur wenn Generator Vorhanden braucht das Relais einen wert.
                    if (GeneratorVorhanden.Value && !GeneratorAnWegenSoc.NewValueAvailable) {
                        return result;
                    }

                    //Berechne Pflegeladestrom und ob aktive Floatladung
                    var I_Pflegladung = 0.0;
                    var floatladung = false;
                    // Copies each connection's previous SOC into SOC for berechneSOC, and flags
                    // float charging if any connection is in that mode; a charging current is
                    // negative, so negating it makes the maintenance sum positive.
                    foreach (AnschlussBatterieWechselrichter bwrAnschluss in allAnschlüsseBWR) {
                        bwrAnschluss.SOC = bwrAnschluss.InSOC.OldValue;
                        if(Ladestrategien.IsPflegeLadung((ModusLaderegelung)bwrAnschluss.InLoadStrategy.OldValue)) {
                            I_Pflegladung += -bwrAnschluss.InIist.OldValue; //addiere negierten Ladestrom
                        }

                        if (Ladestrategien.IsFloatLadung((ModusLaderegelung)bwrAnschluss.InLoadStrategy.OldValue)) {
                            floatladung = true;
                        }
                    }
                    var Ipv_soll = InIpv_soll.NewValue;
                    var Ipv_soll_new = Ipv_soll;
                    // The unregulated PV figures use the raw setpoint; I_PV_Geregelt starts at the
                    // same value and may be cut in pass 2.
                    Ppv_ungeregelt.NewValue = Ipv_soll * Unetz.Value;
                    Epv_ungeregelt.NewValue = Ipv_soll * Unetz.Value * info.StepSize;
                    I_PV_Geregelt.Value = Ipv_soll_new;

                    //Berechnung Iverbrauch über alle Anschl
                    var Ipv_ungeregleltVerb = 0.0;
                    // Only new setpoints enter the unregulated consumption, and load shedding is
                    // ignored here, unlike in the regulated sum below.
                    foreach (AnschlussVerbraucher item1 in allAnschlüsseVerbraucher) {
                        if (item1.InIver_soll.NewValueAvailable) {
                            Ipv_ungeregleltVerb += item1.InIver_soll.NewValue;
                        }
                    }

                    Pver_ungeregelt.NewValue = Ipv_ungeregleltVerb * Unetz.Value;
                    Ever_ungeregelt.NewValue = Ipv_ungeregleltVerb * Unetz.Value * info.StepSize;
                    I_Verbrauch_ohneVerluste.Value = 0.0;
                    var pro_anschl_Ip_soll = 0.0;
                    foreach (AnschlussVerbraucher item1 in allAnschlüsseVerbraucher) {
                        var aktueller_soll_Ipv = 0.0;
                        if (!item1.InIver_soll.NewValueAvailable) {
                            aktueller_soll_Ipv = item1.InIver_soll.OldValue;
                        } else {
                            aktueller_soll_Ipv = item1.InIver_soll.NewValue;
                        }

                        // A connected load-shedding signal that is true removes this consumer's
                        // current from the regulated load.
                        if (item1.LastAbwurf.Connection != null) {
                            pro_anschl_Ip_soll = item1.LastAbwurf.NewValue ? 0.0 : aktueller_soll_Ipv;
                        } else {
                            pro_anschl_Ip_soll = aktueller_soll_Ipv;
                        }

                        I_Verbrauch_ohneVerluste.Value = I_Verbrauch_ohneVerluste.Value + pro_anschl_Ip_soll;

                    }
                    // Cable losses scale the load: 20 A with Kabelverluste 0.05 gives 21 A.
                    var I_Verb_mit_verl = I_Verbrauch_ohneVerluste.Value * (1 + Kabelverluste.Value);


                    var Ipv_sollCluster_korr = 0.0;
                    // The correction is non-zero only while maintenance charging draws current.
                    // Example: 5 A maintenance charge, 21 A load and 10 A PV give 16 A, which
                    // makes regelGenerator start an off generator.
                    if (I_Pflegladung > 0.0)
                        Ipv_sollCluster_korr = I_Pflegladung + I_Verb_mit_verl - Ipv_soll_new;


                    // The generator controller receives load minus PV, without the maintenance
                    // current, as its load-threshold input.
                    if (GeneratorVorhanden.Value) {
                        //GeneratorRegelung
                        I_Zusatzgenerator.Value = regelGenerator(Ipv_sollCluster_korr, GeneratorAnWegenSoc.NewValue, I_Verb_mit_verl - Ipv_soll_new, floatladung);
                    } else {
                        I_Zusatzgenerator.Value = 0.0;
                    }


                    //Ausgabe der Sollströme zwischen den  Zelltürmen
                    Iclusters_soll.Value = I_Verb_mit_verl - Ipv_soll_new - I_Zusatzgenerator.Value;
                    // A negative setpoint (charging) is split by missing charge, a positive one
                    // (discharging) by rated power. Example: 21 A load, 10 A PV and no generator
                    // give 11 A, split as 8.25 and 2.75 A over ratings 3000 and 1000; −6 A over
                    // SOC 0.6 and 0.8 gives −4 and −2 A.
                    for (int i = 0; i < allAnschlüsseBWR.Count; i++) {
                        if (Iclusters_soll.Value < 0) {
                            var teiler = (1 - allAnschlüsseBWR[i].SOC) / berechneSOC();
                            allAnschlüsseBWR[i].OutIsoll.NewValue = Iclusters_soll.Value * teiler;
                        } else {
                            allAnschlüsseBWR[i].OutIsoll.NewValue = Iclusters_soll.Value * allAnschlüsseBWR[i].Pnenn.Value / calcVoltage();
                        }
                    }

                    loop++;
                    result = SimulationStatus.Executing;
                    break;

                case 2:

                    //Prüfen ob alle BWR ihre Ausgabewerte geliefert haben
                    for (int i = 0; i < allAnschlüsseBWR.Count; i++) {
                        if (!allAnschlüsseBWR[i].InIist.NewValueAvailable) {
                            return result;
                        }
                    }

                    //Iclusters = Summe der Cluster
                    var Iclusters = 0.0;
                    for (int i = 0; i < allAnschlüsseBWR.Count; i++) {
                        Iclusters += allAnschlüsseBWR[i].InIist.NewValue;
                    }

                    // Both currents are rounded to five decimals first, so differences below about
                    // 0.00001 A count as balanced and nothing is corrected.
                    if (Math.Abs(Math.Round(Iclusters, 5) - Math.Round(Iclusters_soll.Value, 5)) > 0.000001) { //weicht Wert um mehr als 0.000001 ab

                        // Discharge case: the clusters were asked to supply current.
                        if (Iclusters_soll.Value >= 0) {

                            // Clusters that supplied nothing or charged: a generator covers the
                            // full shortfall; without one the step is flagged as failed and the
                            // regulated currents are reset to zero.
                            if (Iclusters <= 0) {
                                if (GeneratorVorhanden.Value) {
                                    I_Zusatzgenerator.Value = I_Zusatzgenerator.Value + (Iclusters_soll.Value - Iclusters); //erhöhe Generatorstrom
                                } else {
                                    
                                    I_Zusatzgenerator.Value = 0.0;
                                    I_PV_Geregelt.Value = 0.0;
                                    I_Verbrauch_ohneVerluste.Value = 0.0;
                                    Meldungen.Value = "Ein Fehler ist in jedem Zyklus aufgetreten, oder ein Anschluss wurde entfernt";
                                    setzeLoopAufMinus1 = true;
                                }
                            }
                            // More than 0.1% below the requested discharge: for example 10.9 A of
                            // 11 A gives −0.0091, so a generator would rise by 0.1 A. Without a
                            // generator the step fails either way, and the message depends on
                            // whether the delivered power is below 99.99% of the summed ratings.
                            if (Iclusters > 0 && (Iclusters / Iclusters_soll.Value - 1) < -0.001) {
                                if (GeneratorVorhanden.Value) {
                                    I_Zusatzgenerator.Value = I_Zusatzgenerator.Value + (Iclusters_soll.Value - Iclusters); //erhöhe Generatorstrom
                                } else if(calcVoltage() * 0.9999 > berechnePmaxZellepack()) {
                                    Meldungen.Value = "Ein Fehler ist in jedem Zyklus aufgetreten, oder ein Anschluss wurde entfernt";
                                    setzeLoopAufMinus1 = true;
                                } else {
                                    Meldungen.Value = "Ausgangsbatterie konnte für Last nicht ausreichend belastet werden";
                                    setzeLoopAufMinus1 = true;
                                }
                            }
                        } else {
                            //pvLeistung soll angepasst werden

                            var I_PV_Geregelt_old = I_PV_Geregelt.Value;
                            if (GeneratorVorhanden.Value && I_Zusatzgenerator.Value > 0) {

                                I_Zusatzgenerator.Value = I_Zusatzgenerator.Value - (Iclusters - Iclusters_soll.Value); //reduziere Generatorstrom
                                if (I_Zusatzgenerator.Value < 0) {
                                    I_PV_Geregelt.Value = I_PV_Geregelt_old + I_Zusatzgenerator.Value; //Generatorstrom ist auf 0 reduziert, also PV-Strom kürzen um Rest
                                    I_Zusatzgenerator.Value = 0.0;
                                }
                            } else { 
                                I_PV_Geregelt.Value = I_PV_Geregelt_old - (Iclusters - Iclusters_soll.Value); //PV-Strom wie bisher kürzen
                            }
                        } 
                    }

                    //Schreiben der Ausgabewerte

                    //Verluste

                    var Iverluste = 0.0;
                    // Losses are the load current times the loss factor; Pverluste and Everluste
                    // derive from them.
                    var I_Kabelverluste = I_Verbrauch_ohneVerluste.Value * Kabelverluste.Value;
                    var P_clusters = Iclusters * Unetz.Value;
                    // Positive cluster power counts as discharge and negative as charge, each
                    // booked as a non-negative energy over the step.
                    var P_clusters_dicharge = P_clusters > 0 ? P_clusters : 0;
                    var P_clusters_charge = P_clusters < 0 ? -P_clusters : 0;
                    Pclusters.NewValue = P_clusters;
                    EclustersDischarge.NewValue = P_clusters_dicharge * info.StepSize;
                    EclustersCharge.NewValue = P_clusters_charge * info.StepSize;

                    OutUgen.NewValue = Unetz.Value;
                    // Uses the generator current as corrected in this pass.
                    OutIgen_ist.NewValue = I_Zusatzgenerator.Value;
                    var P_gen = I_Zusatzgenerator.Value * Unetz.Value;
                    Pgen.NewValue = P_gen;
                    Egen.NewValue = P_gen * info.StepSize;

                    // Load power excludes cable losses, which are reported separately.
                    var Plast = I_Verbrauch_ohneVerluste.Value * Unetz.Value;
                    PLast_geregelt.NewValue = Plast;
                    ELast_geregelt.NewValue = Plast * info.StepSize;

                    var P_pv = I_PV_Geregelt.Value * Unetz.Value;
                    Ppv_geregelt.NewValue = P_pv;
                    Epv_geregelt.NewValue = P_pv * info.StepSize;

                    var P_verluste = (I_Kabelverluste + Iverluste) * Unetz.Value;
                    Pverluste.NewValue = P_verluste;
                    Everluste.NewValue = P_verluste * info.StepSize;

                    var Plast_f_verl = Plast + P_verluste;

                    // PV power goes to the load up to load plus losses and is never below 0; the
                    // rest is booked as PV charging the batteries, and battery charging not
                    // covered by that PV is booked to the generator. Example: 1500 W PV, 1000 W
                    // load with losses and 800 W charging give 1000 W, 500 W and 300 W.
                    var PPV_working = P_pv > Plast_f_verl ? Plast_f_verl : P_pv > 0 ? P_pv : 0;
                    var PPV_lost = P_pv > 0 ? P_pv - PPV_working : 0;
                    var P_Gen_Working = P_clusters_charge - PPV_lost;

                    EPvZuLast.NewValue = PPV_working * info.StepSize;
                    EPvZuBatt.NewValue = PPV_lost * info.StepSize;
                    EGenZuBatt.NewValue = P_Gen_Working * info.StepSize;

                    // Resetting loop makes the next step start at pass 0; the failure flag is
                    // consumed here so it affects only this step.
                    loop = 0;
                    if(setzeLoopAufMinus1) {
                        result = SimulationStatus.Failed;
                        setzeLoopAufMinus1 = false;
                    } else {
                        result = SimulationStatus.Completed;
                    }

                    break;
            }

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Initialise() {
            base.Initialise();
            this.GenBetrieb.Value = 3;

            foreach (var subComponent in this.SubComponents) {
                if (subComponent.GetType() == typeof(AnschlussBatterieWechselrichter)) {
                    this.allAnschlüsseBWR.Add((AnschlussBatterieWechselrichter)subComponent);
                }
            }

            foreach (var subComponent in this.SubComponents) {
                if (subComponent.GetType() == typeof(AnschlussVerbraucher)) {
                    this.allAnschlüsseVerbraucher.Add((AnschlussVerbraucher)subComponent);
                }
            }
        }
    }
}
