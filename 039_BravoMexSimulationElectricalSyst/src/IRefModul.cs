/*
 * Defines the contract for a reference module that wraps a RefPVModul. It holds direct and diffuse
 * voltage-over-current curves and converts between current and voltage through GetI and GetU.
 */
using System.Collections.Concurrent;
using BravoMex.Simulation.MathHelpers;

namespace BravoMex.Simulation.ElectricalSystems
{
    public interface IRefModul
    {        
        RefPVModul Modul { get; set; }
            
        LinearInterpolation UvonIKennlinie { get; set; }
        LinearInterpolation UvonIKennlinieDiffus { get; set; }
        /// <summary>
        /// A ConcurrentDictionary lets several threads add and read cached curves, keyed by string,
        /// without extra locking.
        /// </summary>
        ConcurrentDictionary<string,LinearInterpolation> SchonGerechneteUvonIKennlinie { get; set; }

        string Type { get; }
        
        void Initialise(SimulationInfo info );

        void InitialiseThermics(SimulationInfo info);
        void InitialiseElectric();     
        void Simulate(bool withDiffuse);

        double GetI(double u);
        double GetU(double i);

    }
}
