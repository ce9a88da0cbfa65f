/*
 * Builds a fixed list of seven simulation notifications when the object is constructed. Every
 * entry uses the same FW_Sim_Control_MOD resource as its first argument. Six entries are warnings
 * and the last is information. The list is exposed through a public field, so each instance
 * carries its own copy of the entries in declaration order.
 */
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;
using System.Collections.Generic;

namespace QuareTix.PV.Main.Simulation
{
    class SimMeldungenDict
    {
        /// <summary>
        /// Assigned only in the constructor, but it is not readonly, so callers can replace the
        /// list or change its entries.
        /// </summary>
        public List<SimulationNotification> Meldungen;

        public SimMeldungenDict()
        {

            Meldungen = new List<SimulationNotification>
                {
                    new SimulationNotification(Resources.FW_Sim_Control_MOD,
                                               Resources.RS_MeldungMaxACStrom,
                                               ErrorType.Warning),

                    new SimulationNotification(Resources.FW_Sim_Control_MOD,
                                               Resources.RS_MeldungBatterieLeer,
                                               ErrorType.Warning),

                    new SimulationNotification(Resources.FW_Sim_Control_MOD,
                                               Resources.RS_Meldung_ClustersDeckenVerbrauchNicht,
                                               ErrorType.Warning),

                    new SimulationNotification(Resources.FW_Sim_Control_MOD,
                                               Resources.RS_MeldungBatterieUeberlastet + " " + Resources.RS_MeldungKapErhoehen,
                                               ErrorType.Warning),

                    new SimulationNotification(Resources.FW_Sim_Control_MOD,
                                               Resources.RS_MeldungSimulationabgebrochen,
                                               ErrorType.Warning),

                    new SimulationNotification(Resources.FW_Sim_Control_MOD,
                    Resources.RS_Meldung_BatterieschonbetriebStufe3, ErrorType.Warning),

                     new SimulationNotification(Resources.FW_Sim_Control_MOD,
                    Resources.RS_Batterietausch, ErrorType.Information)
                };
        }
    }
}
