/*
 * Splits a load power across the DC charge controllers found among the subcomponents, in
 * proportion to each controller's nominal power, then steps each controller and publishes their
 * summed battery loss energy. Initialise must run before stepping, because it builds the
 * controller list and the nominal total. A step waits until the load input has a new value.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Assemblies;
using System.Linq;
using System.Runtime.ConstrainedExecution;

namespace BravoMex.Simulation.Core
{
    public class DCBatterySystemMaster : Component
    {
        public Port<double> InPLoad;
        public SumPort E_BatterieVerluste;
        /// <summary>
        /// Filled only by Initialise, and only with subcomponents whose exact type is DCLaderegler,
        /// so subclasses are not collected.
        /// </summary>
        private List<DCLaderegler> DCLREGL;
        private double PNominalWechselrichter;

        public DCBatterySystemMaster(String name, SimulationInfo info) : base(name, info)
        {
            // Ports
            this.InPLoad = new Port<double>(this, "InPLoad", info, Contexts.Power);
            this.E_BatterieVerluste = new SumPort(this, "E_BatterieVerluste", info, Contexts.Energy, PortClassification.Output);
        }
        
        public override void Initialise()
        {
            base.Initialise();

            // Subcomponents
            this.DCLREGL = new List<DCLaderegler>();
            foreach (var c in this.SubComponents)
            {
                if (c.GetType() == typeof(DCLaderegler))
                {
                    var component = (DCLaderegler) c;
                    component.Initialise();
                    this.DCLREGL.Add(component);
                }
            }
            
            // Total nominal power of all controllers. It is zero when none are found, and then
            // every share below becomes zero.
            this.PNominalWechselrichter = this.DCLREGL.Sum((x) => { return x.PNominal.Value; });
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            if(!this.InPLoad.NewValueAvailable)
            {
                return SimulationStatus.Waiting;
            }

            var pLoad = this.InPLoad.NewValue;
            var statuses = new List<SimulationStatus>();

            foreach (var lREGL in this.DCLREGL)
            {
                // Rechne wie viel Leistung an diesem Laderegler ankommt.
                var chargeLREGL = this.PNominalWechselrichter > 0;
                // Example: controllers of 3000 and 1000 give a total of 4000 and fractions 0.75
                // and 0.25, so a pLoad of 2000 becomes 1500 and 500. When the total is zero this
                // quotient is computed but not used.
                var lREGLAnteilAnLeistung = lREGL.PNominal.Value / this.PNominalWechselrichter;
                
                // Ist die Leistung am Anteil was indem dann lR zugewiesen wird.
                var pAnteilLREGL = chargeLREGL ? pLoad * lREGLAnteilAnLeistung : 0.0;

                // simulation
                var status = lREGL.SimulateTimeStep(this.info.SimulationTime, this.info.StepSize, pAnteilLREGL);
                statuses.Add(status);
            }

            // Step from any controller takes precedence over Waiting. Losses are summed and
            // published only when no controller reports either status.
            if (statuses.Contains(SimulationStatus.Step))
            {
                return SimulationStatus.Step;
            }

            if (statuses.Contains(SimulationStatus.Waiting))
            {
                return SimulationStatus.Waiting;
            }
            
            //sum all outputs from dclregl
            var BatterieVerluste = this.DCLREGL.Sum((x) => { return x.E_BatterieVerluste.Value; });
            this.E_BatterieVerluste.NewValue = BatterieVerluste;
                
            return SimulationStatus.Success;
        }
    }
}
