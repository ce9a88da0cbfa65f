namespace BravoMex.PV.Desktop.WinForms
{
	// Marker in the upper-cased system type id of the 3D system types (as SystemTypeInfo.Has3D reads it).
	internal static class Literals
	{
		public const string Mod3D = "3D";
	}
}
