/*
 * Chooses a sun position model by name, has it precompute positions and then serves lookups from
 * its dictionary. The constructor only parses the name, while Initialize creates and runs the
 * chosen model.
 */
using System;
using System.Collections.Generic;

namespace BravoMex.Simulation.Core
{
    public class MeteoSunpositionModel
    {
        public Dictionary<int, SunPosition> Sunpositions;

        SunpositionModelType _Sunpositionmodel;
        Internal.SunPositionModels.ISunPositionModel _meteoSunpositionModel;
        public MeteoSunpositionModel(string model)
        {
            // Enum.Parse here is case-sensitive and throws ArgumentException for a name that is
            // not in SunpositionModelType.
            this._Sunpositionmodel = (SunpositionModelType)Enum.Parse(typeof(SunpositionModelType), model);
        }

        public void Initialize(SimulationInfo simulationInfo, LocationInfo locationInfo)
        {
            switch (this._Sunpositionmodel)
            {
                case SunpositionModelType.Din5034:
                    this._meteoSunpositionModel = new MeteoSunpositionDin5034(locationInfo, simulationInfo);
                    break;
                case SunpositionModelType.NREL:
                    this._meteoSunpositionModel = new MeteoSunpositionNREL(locationInfo,simulationInfo);
                    break;
                default:
                    // Reached for an enum value that neither case above handles.
                    throw new ArgumentOutOfRangeException();
            }
            this._meteoSunpositionModel.Initialize();
            this.Sunpositions = this._meteoSunpositionModel.Sunpositions;
        }

        public SunPosition GetSunposition(int simulationTime)
        {
            // Initialize must run first, because Sunpositions is null until then.
            return Sunpositions[simulationTime];
        }
    }
}
