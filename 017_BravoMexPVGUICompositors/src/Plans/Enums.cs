/*
 * Defines which supply a plan connects to, and four storage kinds split into DC and AC coupling.
 */
namespace BravoMex.PV.GUI.Compositors.Plans
{
	public enum GridType
	{
		None,
		Grid,
		BackupGenerator,
	}

	public enum BatterySystemsType
	{
		BatterySystemDc,
		BatterySystemAc,
		ElectricalVehicleDc,
		ElectricalVehicleAc
	}
}
