namespace BravoMex.PV.GUI.Compositors.ProjectReport.Docx
{
	/// <summary>
	/// Colour values the report tables write: text colours as hex RGB, the header shading as
	/// "auto" with a theme fill shade.
	/// </summary>
	internal static class StringValues
	{
		internal const string RedColor = "FF0000";
		internal const string GreenColor = "00B050";
		internal const string AutoColor = "auto";
		internal const string NoColor = "auto";
		internal const string DarkLidColor = "D9";
	}
}
