using System;
using System.Linq;
using System.Collections.Generic;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// This class simulates a solar collector system with thermal storage.
    /// </summary>
    public class EnergyBalanceSolarThermal : Component
    {
        /// <summary>
        /// Filled once in Initialise from the subcomponents; never cleared, so calling Initialise
        /// twice would add each zone a second time.
        /// </summary>
        List<BilanzzoneMeteo> blzMeteoList;
        List<BilanzzoneTank> blzTankList;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="name">Name of the Component</param>
		/// <param name="info">Simulation information that stores global simulation properties</param>
		public EnergyBalanceSolarThermal(string name, SimulationInfo info) : base(name, info)
        {
            blzMeteoList = new List<BilanzzoneMeteo>();
            blzTankList = new List<BilanzzoneTank>();
        }

        bool PortsAvailable()
        {
            // Non-short-circuit AND: every zone's AllPortsAvailable is called even after one
            // reports false. An empty list counts as available.
            return (blzMeteoList.Aggregate(true, (current, blzMeteo) => (current & blzMeteo.AllPortsAvailable()))) &
                   (blzTankList.Aggregate(true, (current, blzTank) => (current & blzTank.AllPortsAvailable())));
        }

		/// <summary>
		/// Don't use this method to advance the component's time. To accomplish this, implement Simulate(Timespan).
		/// </summary>
		/// <returns></returns>
		public override SimulationStatus SimulateTimeStep(ref Double? requestedStepSize, ref Double? requestedNextStepSize)
        {
            SimulationStatus status = SimulationStatus.Waiting;

            // Nothing is balanced until every zone has all its inputs, so a zone never runs on a
            // partly updated step.
            if (!PortsAvailable()) return status;

            // All weather zones are balanced before any tank zone, and tank zones get the global
            // step size.
            foreach (var blzMeteo in blzMeteoList)
            {
                blzMeteo.Bilanzieren();
            }

            foreach (var blzTank in blzTankList)
            {
                blzTank.Bilanzieren(info.StepSize);
            }

            status = SimulationStatus.Success;
            return status;
        }

		/// <summary>
		/// Initialize the component's state before the start of the simulation. Overwrite this to implement component-specific behavior.
		/// </summary>
		public override void Initialise()
        {
            base.Initialise();

            //gather relevant Subcomponents
            foreach (var compo in this.SubComponents)
            {
                // Exact type match: subclasses of BilanzzoneMeteo or BilanzzoneTank are not
                // collected.
                if (compo.GetType() == typeof(BilanzzoneMeteo))
                {
                    blzMeteoList.Add((BilanzzoneMeteo)compo);
                }
                if (compo.GetType() == typeof(BilanzzoneTank))
                {
                    blzTankList.Add((BilanzzoneTank)compo);
                }
            }
        }
    }
}
