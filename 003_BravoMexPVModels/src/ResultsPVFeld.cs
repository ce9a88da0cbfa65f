/*
 * Holds the Uoc and Umpp results of one PV field, each created as a SimulationResult with
 * Quantity.Spannung.
 */
namespace BravoMex.PV.Models {
    using BravoMex.Common.UnitConversion;

    public class ResultsPVFeld {
        public SimulationResult Uoc;

        public SimulationResult Umpp;

        public ResultsPVFeld() {
            this.Uoc = new SimulationResult(Quantity.Spannung);
            this.Umpp = new SimulationResult(Quantity.Spannung);
        }
    }
}
