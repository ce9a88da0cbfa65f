/*
 * Coordinates subcomponents of the types BilanzzoneMeteo and BilanzzoneTank. Initialise sorts the
 * SubComponents into two lists by exact type. Each step first checks that every zone has its ports
 * available, then calls Bilanzieren on all Meteo zones and afterwards on all Tank zones, passing
 * the step size only to the Tank zones. The lists are filled only in Initialise, so it must run
 * before the first step.
 */
using BravoMex.Simulation;
using System.Collections.Generic;
using System.Linq;

namespace BravoMex.Simulation.General {
  public class EnergyBalanceSolarThermal : Component {
    private List < BilanzzoneMeteo > MeteoBilanzzonen;
    private List < BilanzzoneTank > TankBilanzzonen;
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public EnergyBalanceSolarThermal(string name, SimulationInfo info) : base(name, info) {
      MeteoBilanzzonen = new List < BilanzzoneMeteo >();
      TankBilanzzonen = new List < BilanzzoneTank >();
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private bool alleInputPortsVorhanden()  {
      // The non-short-circuit & still calls AllPortsAvailable on every zone after a false result;
      // an empty list counts as true.
      bool meteorPortsAvailable = MeteoBilanzzonen.Aggregate(true, (acc, bilanzzoneMeteo) => acc & bilanzzoneMeteo.AllPortsAvailable());
      bool tankPortsAvailable = TankBilanzzonen.Aggregate(true, (acc, bilanzzoneTank) => acc & bilanzzoneTank.AllPortsAvailable());
      return meteorPortsAvailable && tankPortsAvailable;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)  {
      SimulationStatus status = SimulationStatus.NotInitialised;
      // A single missing port stops the step before any zone is processed, so either all zones run
      // this step or none does.
      if (!this.alleInputPortsVorhanden()) {
        return status;
      }
      foreach (BilanzzoneMeteo bilanzzoneMeteo in this.MeteoBilanzzonen) {
        bilanzzoneMeteo.Bilanzieren();
      }
      foreach (BilanzzoneTank bilanzzoneTank in this.TankBilanzzonen) {
        bilanzzoneTank.Bilanzieren(info.StepSize);
      }
      status = SimulationStatus.TERMINATED_SUCCESSFULLY;
      return status;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void Initialise() {
      base.Initialise();
      foreach (SubComponent subComp in this.SubComponents) {
        // The exact type comparison means subclasses of either zone type are not collected.
        if (subComp.GetType() == typeof (BilanzzoneMeteo)) {
          MeteoBilanzzonen.Add((BilanzzoneMeteo)subComp);
        }
        if (subComp.GetType() == typeof (BilanzzoneTank)) {
          TankBilanzzonen.Add((BilanzzoneTank)subComp);
        }
      }
    }
  }
}
