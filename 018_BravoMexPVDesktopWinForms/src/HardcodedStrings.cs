namespace BravoMex.PV.Desktop.WinForms
{
	// Fixed texts and binding names of ucPrioritaet. Designer texts that SetTextForLabels
	// overwrites stay empty, as in the other version of this control (036).
	internal static class HardcodedStrings
	{
		public const string SocBindingProperty1 = "MinValue";
		public const string SocBindingMember1 = "Min";
		public const string SocBindingProperty2 = "MaxValue";
		public const string SocBindingMember2 = "Max";
		public const string CheckBindingProperty = "Checked";
		public const string TimeSeparator = ":";
		public const string TimeInputMask = "nn:nn";
		public const string ThresholdMaskInput = "nnnn.n";
		public const string SocUnitText = "%";
		public const string LoadUnitText = "kW";
		public const string ChartAxisSuffix = " [%]";
		public const string GroupTimeSuffix1 = " 1";
		public const string GroupTimeSuffix2 = " 2";
		public const string LabelTimeSuffix1 = ":";
		public const string LabelTimeSuffix2 = ":";
		public const string LabelTimeSuffix3 = ":";
		public const string TimeWindowZoneText = "";
		public const string OutsideTimeWindowZoneText = "";
		public const string Label1Text = "";
		public const string Label2Text = "";
		public const string Label3Text = "";
		public const string Label4Text = "";
		public const string Label5Text = "";
		public const string Label6Text = "";
		public const string Label7Text = "";
		public const string Label8Text = "";
		public const string Label9Text = "";
		public const string Label10Text = "";
		public const string Label11Text = "";
		public const string GrpLastschaltenText = "";
		public const string GrpLadeprioritaetText = "";
		public const string GrpLastprioritaetText = "";
		public const string AlsavexGroupbox2Text = "";
		public const string ChklastschaltenText = "";
	}
}
