/*
 * Mode values: Both (3) equals Loaded (1) combined bitwise with Unloaded (2).
 */
namespace BravoMex.PV.Desktop.WPF2D.Behavior
{
	public enum CustomLoadedUnloadedEventsMode
	{
		None,
		Loaded = 1,
		Unloaded = 2,
		Both = 3
	}
}
