/*
 * Wraps a choice of diffuse-fraction models behind IDiffuseModel. The constructor only parses the
 * model name. Initialize then builds and initializes the matching implementation, passing on only
 * the data that model takes. GetDiffuseFraction forwards each call to it, so Initialize must run
 * first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BravoMex.Simulation.General.MeteoModels;

namespace BravoMex.Simulation.General
{
    public class MeteoDiffuseModel
    {
        /// <summary>
        /// Model type parsed from the constructor string; used only by Initialize.
        /// </summary>
        private DiffuseModelType _diffuseModel;

        /// <summary>
        /// Null until Initialize has run; set there to the implementation matching _diffuseModel.
        /// </summary>
        private IDiffuseModel _model;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MeteoDiffuseModel(string model)
        {
            _diffuseModel = (DiffuseModelType)Enum.Parse(typeof(DiffuseModelType), model);
        }

        /// <summary>
        /// Initialisierung, vor allem von Parametern, die sich die Modelle teilen.
        /// </summary>
        /// <param name="simulationInfo"></param>
        /// <param name="irradianceGlobalHorizontal"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(SimulationInfo simulationInfo, double[] irradianceGlobalHorizontal, LocationInfo locationInfo, Dictionary<int, SunPosition> sunpositions)
        {
            // Hofmann takes simulation info, horizontal global irradiance and location; BRL2010
            // and PerezIneichen take simulation info, irradiance and sun positions; the other
            // models take no arguments. A new DiffuseModelType value needs its own case here.
            switch (_diffuseModel)
            {
                case DiffuseModelType.Hofmann:
                    {
                        _model = new MeteoDiffuseHofmann(simulationInfo, irradianceGlobalHorizontal, locationInfo);
                        break;
                    }
                case DiffuseModelType.OrgillHollands:
                    {
                        _model = new MeteoDiffuseOrgillHollands();
                        break;
                    }
                case DiffuseModelType.ErbsKleinDuffie:
                    {
                        _model = new MeteoDiffuseErbsKleinDuffie();
                        break;
                    }
                case DiffuseModelType.BRL:
                    {
                        _model = new MeteoDiffuseBRL();
                        break;
                    }
                case DiffuseModelType.BRL2010:
                    {
                        _model = new MeteoDiffuseBRL2010(simulationInfo, irradianceGlobalHorizontal, sunpositions);
                        break;
                    }
                case DiffuseModelType.PerezIneichen:
                    {
                        _model = new MeteoDiffusePerezIneichen(simulationInfo, irradianceGlobalHorizontal, sunpositions);
                        break;
                    }
                case DiffuseModelType.ReindlReduced:
                    {
                        _model = new MeteoDiffuseReindlReduced();
                        break;
                    }
                case DiffuseModelType.Skartveit:
                    {
                        _model = new MeteoDiffuseSkartveit();
                        break;
                    }
            }

            // Model-specific set-up runs after construction, for whichever model was chosen.
            _model.Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetDiffuseFraction(double sinh, double irradiance, double kt, int simulationTime)
        {
            // Passes all arguments through unchanged to the model built in Initialize.
            return _model.GetDiffuseFraction(sinh, irradiance, kt, simulationTime);
        }
    }
}
