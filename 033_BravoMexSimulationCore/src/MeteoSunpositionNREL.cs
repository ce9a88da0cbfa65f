/*
 * Computes the sun position for every simulation step once and then answers lookups by step time.
 * Initialize converts the site's latitude and longitude from radians to degrees for NrelSpa. It
 * then fills Sunpositions with one entry per step, keyed by the integer step start time.
 * GetSunPosition only works after Initialize, and only for times on that step grid.
 */
using System;
using System.Collections.Generic;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Sun positions of the simulation's time steps from the diffuse model library's NREL solar
    /// position algorithm (NrelSpa), for the site in LocationInfo (radians, time zone in hours).
    /// </summary>
    public class MeteoSunpositionNREL : Internal.SunPositionModels.ISunPositionModel
    {
        private LocationInfo _LocationInfo;
        private SimulationInfo _simulationInfo;

        public Dictionary<int, SunPosition> Sunpositions { get; set; }

        public MeteoSunpositionNREL(LocationInfo locationInfo, SimulationInfo simulationInfo)
        {
            this._LocationInfo = locationInfo;
            this._simulationInfo = simulationInfo;
        }

        public void Initialize()
        {
            // Latitude and longitude are stored in radians, so they are multiplied by 180/π. Time
            // zone and height are passed through unchanged.
            var spa = new PVModelling.DiffuseModel.NrelSpa(new PVModelling.DiffuseModel.LocationInfo
            {
                Latitude = _LocationInfo.Latitude * 180 / Math.PI,
                Longitude = _LocationInfo.Longitude * 180 / Math.PI,
                Timezone = _LocationInfo.Timezone,
                Height = _LocationInfo.Height
            });
            Sunpositions = new Dictionary<int, SunPosition>();
            // The keys are StartTime, StartTime+StepSize, and so on, below StopTime, with every
            // value truncated to int. For example, start 0, stop 3600 and step 900 give the keys
            // 0, 900, 1800 and 2700.
            for (var i = (int)_simulationInfo.StartTime; i < (int)_simulationInfo.StopTime; i += (int)_simulationInfo.StepSize)
            {
                var position = spa.PositionOfTimeStep(i, (int)_simulationInfo.StepSize);
                Sunpositions.Add(i, new SunPosition { Elevation = position.Elevation, Azimuth = position.Azimut, ExtraterrestricIrradiance = position.ExtraTerrestric });
            }
        }

        public SunPosition GetSunPosition(int simulationTime)
        {
            // The dictionary indexer throws KeyNotFoundException for a time that is not a step
            // start in the range. Before Initialize the dictionary is null.
            return Sunpositions[simulationTime];
        }
    }
}
