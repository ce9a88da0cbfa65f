namespace BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle
{
	/// <summary>
	/// Values that the check box cells of the wiring tables hold for "not used" and "checked". The
	/// tables read them back with Convert.ToBoolean, so they are the two booleans.
	/// </summary>
	internal sealed class ResourcesMessenger
	{
		public static ResourcesMessenger Instance { get; } = new ResourcesMessenger();

		public bool Check_summary_NotUsed => false;

		public bool CheckboxChecked => true;
	}
}
