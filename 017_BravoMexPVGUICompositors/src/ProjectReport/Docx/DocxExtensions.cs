namespace BravoMex.PV.GUI.Compositors.ProjectReport.Docx
{
	/// <summary>
	/// Text of the paragraph that marks the end of the report content (compared in lower case).
	/// </summary>
	internal static class DocxExtensions
	{
		internal const string BookmarkEndReportName = "end of report";
	}
}
