namespace BravoMex.PV.Desktop.WinForms
{
	// Fixed text pieces joined to resource texts. RM_31 is the copy number the other version (036)
	// appends to RS_Kopie when a copy is copied again.
	internal static class Strings
	{
		public const string RM_SPACE = " ";
		public const string RM_31 = "1";
		public const string leftBracket = " (";
	}
}
