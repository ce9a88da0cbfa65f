/*
 * Models the grid connection as a two-pass step in each time step. Pass 0 publishes the fixed grid
 * voltage. Pass 1 waits for the grid current and converts it to power after the loss share. It
 * then adds that power times the step size to the net balance and to either the feed-in or the
 * draw meter. The cycle then resets to pass 0.
 */
using BravoMex.Simulation.MathHelpers;

namespace BravoMex.Simulation.ElectricalSystems {
    public class Netz : Component {
        public Parameter<double> Unetz;

        public Parameter<double> Gesamtverluste;

        public Port<double> InInetz;

        public Port<double> OutUnetz;

        public SumPort ZaehlerEinspeisung;

        public SumPort ZaehlerNetzBezug;

        public SumPort E;

        public Netz(string name, SimulationInfo info)
            : base(name, info) {
            this.Unetz = new Parameter<double>(this, "Spannung Netz (V)");
            this.Gesamtverluste = new Parameter<double>(this, "Gesamtverluste (%)");
            this.InInetz = new Port<double>(this, "I Netz (A)", info, Contexts.Current, PortClassification.Inlet);
            this.OutUnetz = new Port<double>(this, "U Netz (V)", info, Contexts.Voltage, PortClassification.Outlet);
            this.E = new SumPort(this, "E Netz Bilanz (kWh)", info, Contexts.Energy, PortClassification.Outlet);
            this.ZaehlerEinspeisung = new SumPort(this, "Zähler Einspeisung", info, Contexts.Energy, PortClassification.Outlet);
            this.ZaehlerNetzBezug = new SumPort(this, "Zähler Netzbezug", info, Contexts.Energy, PortClassification.Outlet);
        }

        /// <summary>
        /// The loss share is subtracted from 1, so it acts as a fraction: 230 V, 10 A and 0.03 give
        /// 0.97 · 2300 = 2231. A negative current gives negative power.
        /// </summary>
        private double GetLeistung(double Inetz) {
            return (1.0 - Gesamtverluste.Value) * Unetz.Value * Inetz;
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize) {
            SimulationStatus result = SimulationStatus.Successful;
            switch (base.loop) {
                case 0: {
                        // Pass 0 only publishes the voltage, then advances loop so that the next
                        // call reads the current.
                        OutUnetz.NewValue = Unetz.Value;
                        base.loop++;
                        result = SimulationStatus.RepeatStep;
                        break;
                    }
                case 1: {
                        if (InInetz.NewValueAvailable) {
                            double inetz = InInetz.NewValue;
                            double leistung = GetLeistung(inetz);
                            // Positive power counts as feed-in. Zero or negative power goes to the
                            // draw meter as a non-negative magnitude, while E keeps the sign so
                            // that it nets both directions.
                            if (leistung > 0.0) {
                                ZaehlerEinspeisung.NewValue = leistung * base.info.StepSize;
                                ZaehlerNetzBezug.NewValue = 0.0;
                            } else {
                                ZaehlerEinspeisung.NewValue = 0.0;
                                ZaehlerNetzBezug.NewValue = -leistung * base.info.StepSize;
                            }
                            E.NewValue = leistung * base.info.StepSize;
                            // Resetting loop makes the next time step start again by publishing
                            // the voltage.
                            base.loop = 0;
                            result = SimulationStatus.Restart;
                        }
                        break;
                    }
            }
            return result;
        }
    }
}
