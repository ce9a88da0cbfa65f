/*
 * Picks a sun position model by name, initializes it and exposes that model's precomputed table of
 * positions keyed by simulation time.
 */
using System;
using System.Collections.Generic;

namespace BravoMex.Simulation.General.MeteoModels
{
    public class MeteoSunpositionModel
    {
        // Fields
        public Dictionary<int, SunPosition> Sunpositions;

        private SunpositionModelType modelType;
        private ISunpositionModel sunpositionModel;
        
        public MeteoSunpositionModel(string model)
        {
            // Enum.Parse here is case-sensitive and throws ArgumentException for a name that is
            // not a SunpositionModelType member.
            modelType = (SunpositionModelType)Enum.Parse(typeof(SunpositionModelType), model);
        }

        public void Initialize(SimulationInfo simulationInfo, LocationInfo locationInfo)
        {
            switch (modelType)
            {
                case SunpositionModelType.Din5034:
                    sunpositionModel = new MeteoSunpositionDin5034(locationInfo, simulationInfo);
                    break;
                case SunpositionModelType.NREL:
                    sunpositionModel = new MeteoSunpositionNREL(locationInfo, simulationInfo);
                    break;
                default:
                    // Reached for enum members without a case, such as numeric strings that parse
                    // to undefined values.
                    throw new ArgumentOutOfRangeException();
            }

            sunpositionModel.Initialize();
            // The field refers to the same dictionary the inner model filled. It stays null until
            // Initialize runs, so GetSunposition works only after Initialize.
            Sunpositions = sunpositionModel.Sunpositions;
        }

        public SunPosition GetSunposition(int simulationTime)
        {
            return Sunpositions[simulationTime];
        }
    }
}
