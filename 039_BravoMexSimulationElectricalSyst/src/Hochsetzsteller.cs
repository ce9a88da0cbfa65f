/*
 * Combines several tracker inputs into one DC link for a boost-converter stage. It collects STC
 * power and test power from each AnschlussHochsetzsteller sub-component, splits an upstream power
 * limit back over those inputs, then reports link voltage, summed current and step energy.
 * SimulateTimeStep walks the shared loop counter through three phases. It returns LoopAgain
 * between phases and NextStepDone after the last. A phase whose inputs are not all ready returns
 * Done without advancing loop, so the same phase is entered on the next call. Initialise fills the
 * list that every phase iterates.
 */
namespace BravoMex.Simulation.ElectricalSystems
{
    using System;
    using Infrastructure.Shared;
    using System.Collections.Generic;

    public class Hochsetzsteller : Component
    {
        /// <summary>
        /// Holds sub-components of exactly type AnschlussHochsetzsteller, rebuilt in Initialise;
        /// each phase waits on and iterates all of them.
        /// </summary>
        List<AnschlussHochsetzsteller> hochsetzstellerComponents;

        /// <summary>
        /// Sum of the trackers' test powers from phase 0, kept so phase 1 can scale the limit by
        /// the same total.
        /// </summary>
        private double PDCTestBegrenzung;
        private double abregelungsFaktor;
        /// <summary>
        /// Summed STC power. It is gathered only while still 0.0 and is not reset when a step ends,
        /// so a nonzero sum carries over to later steps.
        /// </summary>
        private double pac;

        public Port<double> InPDCmaxACAbregelung;


        public Port<double> OutUDC;

        public Port<double> OutIDC;

        public Port<double> OutPDCTest;

        public Port<double> OutSTCPower;

        public SumPort E;

        public Parameter<double> ZwischenkreisSpannung;

        public Hochsetzsteller(string name, SimulationInfo info) : base(name, info)
        {
            this.hochsetzstellerComponents = new List<AnschlussHochsetzsteller>();

            this.InPDCmaxACAbregelung = new Port<double>(this, "Notes.Hochsetzsteller.InPDCmaxAcAbregelung", info, Contexts.Power, PortClassification.Input);
            this.OutUDC = new Port<double>(this, "Notes.Hochsetzsteller.OutUDC", info, Contexts.Voltage, PortClassification.Output);
            this.OutIDC = new Port<double>(this, "Notes.Hochsetzsteller.OutIDC", info, Contexts.Current, PortClassification.Output);
            this.OutPDCTest = new Port<double>(this, "Notes.Hochsetzsteller.OutPDCTest", info, Contexts.Power, PortClassification.Output);
            this.OutSTCPower = new Port<double>(this, "Notes.Hochsetzsteller.OutSTCPower", info, Contexts.Power, PortClassification.Output);
            this.E = new SumPort(this, "Notes.Hochsetzsteller.E", info, Contexts.Energy, PortClassification.Output);
            // A value of 0 or less makes phase 2 use the highest tracker voltage instead.
            this.ZwischenkreisSpannung = new Parameter<double>(this, "ZwischenkreisSpannung", Contexts.Voltage);
        }

        protected override SimulationStatus SimulateTimeStep(ref Double? requestedStepSize, ref Double? requestedNextStepSize)
        {
            SimulationStatus result = SimulationStatus.Done;
            switch (this.loop)
            {
                case 0:
                    // Phase 0 starts here. The STC sum is taken only once every tracker has a new
                    // value, so a partial sum is never stored.
                    if (this.pac.Equals(0.0))
                    {
                        foreach (var component in this.hochsetzstellerComponents)
                        {
                            if (!component.InSTCPower.NewValueAvailable)
                            {
                                return result;
                            }
                        }


                        foreach (var component in this.hochsetzstellerComponents)
                        {
                            this.pac += component.InSTCPower.NewValue;
                        }
                    }

                    foreach (var component in this.hochsetzstellerComponents)
                    {
                        if (!component.InTrackerPDCTest.NewValueAvailable)
                        {
                            return result;
                        }
                    }


                    // Reset before summing because the field survives from the previous step.
                    this.PDCTestBegrenzung = 0;
                    foreach (var component in this.hochsetzstellerComponents)
                    {
                        this.PDCTestBegrenzung += component.InTrackerPDCTest.NewValue;
                    }

                    this.OutPDCTest.NewValue = this.PDCTestBegrenzung;
                    this.OutSTCPower.NewValue = this.pac;
                    this.loop++;
                    result = SimulationStatus.LoopAgain;
                    break;
                case 1:
                    result = SimulationStatus.Done;
                    // Phase 1 shares the upstream limit out in proportion to each tracker's test
                    // power. For example, trackers at 600 W and 400 W with a limit of 800 W give a
                    // factor of 0.8, and limits of 480 W and 320 W.
                    if (!this.InPDCmaxACAbregelung.NewValueAvailable)
                    {
                        return result;
                    }

                    // A zero total yields factor 0, so every tracker is limited to 0 instead of
                    // dividing by zero.
                    this.abregelungsFaktor = this.PDCTestBegrenzung.Equals(0.0) ? 0.0 : this.InPDCmaxACAbregelung.NewValue / this.PDCTestBegrenzung;
                    foreach (var component in this.hochsetzstellerComponents)
                    {
                        component.OutPDCmaxACAbregelung.NewValue = component.InTrackerPDCTest.NewValue * this.abregelungsFaktor;
                    }

                    this.loop++;
                    result = SimulationStatus.LoopAgain;
                    break;
                case 2:
                    result = SimulationStatus.Done;

                    // Phase 2 needs both current and voltage from every tracker before any output
                    // is written.
                    foreach (var component in this.hochsetzstellerComponents)
                    {
                        if (!component.InTrackerIDC.NewValueAvailable || !(component).InTrackerUDC.NewValueAvailable)
                        {
                            return result;
                        }
                    }

                    Double uzw = 0.0; //sollte die größte Eingangsspannung genommen werden und mit den übrigen Stringspannungen virtuell tiefgesetzt werden, da die Module ertragsbegrenzt sind, wird Parameter verwendet
                    // A parameter of 0 or less selects the highest tracker voltage as link
                    // voltage; a positive parameter fixes it.
                    if (this.ZwischenkreisSpannung.Value <= 0.0)
                    {
                        foreach (var component in this.hochsetzstellerComponents)
                        {
                            if (component.InTrackerUDC.NewValue > uzw)
                            {
                                uzw = component.InTrackerUDC.NewValue;
                            }
                        }
                    }
                    else
                    {
                        uzw = this.ZwischenkreisSpannung.Value;
                    }

                    this.OutUDC.NewValue = uzw;

                    Double idc = 0.0;
                    foreach (var component in this.hochsetzstellerComponents)
                    {
                        // Each tracker's power I·U is converted to current at the link voltage, so
                        // power is conserved. For example, 8 A at 300 V and 5 A at 400 V with uzw
                        // 400 V give 6 A + 5 A = 11 A. Trackers at 0 V add nothing.
                        idc += component.InTrackerUDC.NewValue.Equals(0.0) ? 0.0 : (component.InTrackerIDC.NewValue * component.InTrackerUDC.NewValue / uzw); //ideal angenommen
                    }

                    this.OutIDC.NewValue = idc;

                    // Energy for the step is link power times step size.
                    this.E.NewValue = uzw * idc * this.info.StepSize;

                    // Resetting loop makes the next time step begin in phase 0.
                    this.loop = 0;
                    result = SimulationStatus.NextStepDone;
                    break;
            }

            return result;
        }

        protected override void Initialise()
        {
            base.Initialise();
            // Recreating the list keeps repeated initialisation from adding duplicates. The
            // GetType() equality test skips subclasses of AnschlussHochsetzsteller.
            this.hochsetzstellerComponents = new List<AnschlussHochsetzsteller>();
            foreach (var subComponent in this.SubComponents)
            {
                if (subComponent.GetType() == typeof(AnschlussHochsetzsteller))
                {
                    this.hochsetzstellerComponents.Add((AnschlussHochsetzsteller)subComponent);
                }
            }
        }
    }
}
