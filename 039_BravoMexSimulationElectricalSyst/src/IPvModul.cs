/*
 * Defines the contract for a PV module in the simulation. It exposes MPP values, several loss
 * factors and a voltage-over-current curve held as a LinearInterpolation. It also has shading
 * queries per time step, monthly soiling, area, STC power and bifaciality. CalculateKennlinie
 * builds the curve from a SimulationInfo and two flags.
 */
using System.Collections.Generic;
using BravoMex.Simulation.MathHelpers;

namespace BravoMex.Simulation.ElectricalSystems
{
    public interface IPvModul
    {
        /// <summary>
        /// Only Pmpp and UvonIKennlinie are settable, so callers may overwrite them; the other MPP
        /// values are read-only.
        /// </summary>
        double Pmpp { get; set; }
        double Umpp { get; }
        double Impp { get; }
        double RatioPmppOhneSchattenZuPmppMit { get; }
        double TemperaturVerlust { get; }
        double HerstellerAngabenVerlust { get; }
        double PowerOptimizerLosses { get; }

        LinearInterpolation UvonIKennlinie { get; set; }
        bool RefModHasIvCurveOtherThan0 { get; }

        void CalculateKennlinie(SimulationInfo info,  bool isThereEverShadow, bool hasNoMismatchLosses);
        string GetIdForUniqueModule(double simulationTime, double stepSize);
        void CopyFromUniqueModule(IPvModul copySource);
        List<string> GetRefModComparer();
        List<string> GetRefModWithPowerOptimizerComparer();

        void SetShadows(SimulationInfo info);
        bool HasShadow(double time, double stepSize);
        string GetDiffuseShadowComparer();
        /// <summary>
        /// The loss depends on the time step as well as the current, so shading state per step may
        /// matter.
        /// </summary>
        double GetDiodeLosses(double strom, double abregelungsFaktorLO, double time, double stepSize, bool hasExternalPO);
        bool DiodeLossesAreCalculatedFor3D { get; }

        double GetVerschmutzung(int month);
        double GetArea();
        double GetStcPower();
        bool IsWithShadows();
        double GetBifacialityRatio();
    }
}
