/*
 * Reads two voltage results of the PV generator from a simulation run and exposes them as Uo and
 * UMpp. The constructor registers each result in its own result group, together with one logging
 * of a PVGenerator port. GetValue is the shared callback for both groups: it copies the first
 * logged value into the result's yearly SI value. The properties then read that value back,
 * converted to the current unit.
 */
namespace QuareTix.PV.Main.Simulation
{
    using System.Collections.Generic;
    using BravoMex.Common.UnitConversion;
    using BravoMex.PV.Calculation.Services;
    using BravoMex.PV.Models;
    using BravoMex.Simulation.Core;

    public class PVModuleVoltagesResultsManager : SimulationFrameworkResultsManager
    {
        private SimulationResult _resultU0;
        private SimulationResult _resultUmpp;

        public double Uo
        {
            get
            {
                // This returns the value in the current unit rather than the SI value that
                // GetValue stores.
                return this._resultU0.ValueInCurrentUnitAsDouble(5);
            }
        }

        public double UMpp
        {
            get
            {
                return this._resultUmpp.ValueInCurrentUnitAsDouble(5);
            }
        }

        public PVModuleVoltagesResultsManager()
        {
            this._resultU0 = new SimulationResult(Quantity.Spannung);
            this._resultUmpp = new SimulationResult(Quantity.Spannung);

            // resultGroups is created fresh here, so the two groups added below are the groups
            // this manager registers.
            this.resultGroups = new List<SimulationManagerResult>();

            var resGroup1 = new SimulationManagerResult();
            resGroup1.DirectResultsList.Add(this._resultU0, new ResultsDelegate(GetValue));
            resGroup1.Loggings.Add(new SimulationManagerLogging(SimDict.PVGenerator, SimDict.port_part_OutU0, 2));
            this.resultGroups.Add(resGroup1);
            var resGroup2 = new SimulationManagerResult();
            resGroup2.DirectResultsList.Add(this._resultUmpp, new ResultsDelegate(GetValue));
            resGroup2.Loggings.Add(new SimulationManagerLogging(SimDict.PVGenerator, SimDict.port_part_OutUmpp, 2));
            this.resultGroups.Add(resGroup2);
        }

        public void GetValue(List<SimulationManagerLogging> values, double[] time, SimulationResult resultRef)
        {
            // This takes the first sample of the first logging as it is and ignores the time array
            // and any later samples, so the result is a single point value rather than a sum or a
            // mean.
            resultRef.YearlyValueSI = values[0].Values[0];
        }
    }
}
