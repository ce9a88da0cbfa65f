/*
 * Lists the two sun position model choices and defines the internal contract for such models,
 * which are initialized, hold a settable integer-keyed dictionary of sun positions and return one
 * position for a step index.
 */
using System.Collections.Generic;

namespace BravoMex.Simulation.General.MeteoModels {

    /// <summary>
    /// Sunposition Model Type enum
    /// </summary>
    public enum SunpositionModelType {
        Din5034 = 0,
        NREL = 1
    }
}

namespace BravoMex.Simulation.General.MeteoModels {
    internal interface ISunPositionModel {
        void Initialize();
        System.Collections.Generic.Dictionary<int, BravoMex.Simulation.General.MeteoModels.SunPosition> Sunpositions { get; set; }
        BravoMex.Simulation.General.MeteoModels.SunPosition GetSunPosition(int stepIndex);
    }
}
