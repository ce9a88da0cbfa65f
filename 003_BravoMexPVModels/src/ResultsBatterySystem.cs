namespace BravoMex.PV.Models {
    using System.Collections.Generic;
    using BravoMex.Common.UnitConversion;

    /// <summary>
    /// Overall battery result together with one result per group.
    /// </summary>
    public class ResultsBatterySystem {
        /// <summary>
        /// contains OverallResults and GroupResults if available (only installed databatteries)
        /// </summary>
        public ResultsBattery OverallResults;

        /// <summary>
        /// contains all results for each group
        /// </summary>
        public List<ResultsBattery> GroupResults;

        /// <summary>
        /// Both parts start empty and not null, so callers can use them before a simulation has
        /// filled them.
        /// </summary>
        public ResultsBatterySystem() {
            this.OverallResults = new ResultsBattery();
            this.GroupResults = new List<ResultsBattery>();
        }
        
    }
}
