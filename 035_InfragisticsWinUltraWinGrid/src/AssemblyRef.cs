/*
 * Holds compile-time string constants for assembly display names, the product name, the resource
 * base name and build labels, most of them made by joining one shared prefix to fixed suffixes.
 */
using System;
using System.Reflection;

using Infragistics.Shared;


namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// A class which contains information about our assembly, name and version.
	/// </summary>
	#region AssemblyRef
	internal class AssemblyRef
	{
		/// <summary>
		/// Every composed name below starts with this value, so changing it renames all of them at
		/// once.
		/// </summary>
		internal const string AssemblyPrefix = "Pelvalio";
		public const string Design = AssemblyRef.AssemblyPrefix + ".Win.v10.2.Design, Version=10.2.20102.2026, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
		public const string FormulaBuilderDesign = AssemblyRef.AssemblyPrefix + ".Win.UltraWinCalcManager.v10.2.FormulaBuilder, Version=10.2.20102.2026, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
		/// <summary>
		/// Holds the simple name only, with no version or key, and has the same value as
		/// AssemblyName.
		/// </summary>
		internal const string BinderAssemblyName = AssemblyRef.AssemblyPrefix + ".Win.UltraWinGrid.v10.2";
		public const string Misc = AssemblyRef.AssemblyPrefix + ".Win.Misc.v10.2, Version=10.2.20102.2026, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

        public const string BaseResourceName = "Infragistics.Win.UltraWinGrid.strings";

		internal const string AssemblyName			= AssemblyRef.AssemblyPrefix + ".Win.UltraWinGrid.v10.2";
		internal const string AssemblyProduct		= AssemblyRef.AssemblyPrefix + ".Win.UltraWinGrid";
		internal const string AssemblyDescriptionBase = "Infragistics UltraGrid control class library";
		internal const string Configuration = "Release";
		internal const string ProductTitleSuffix = "";

		/// <summary>
		/// Has two entries; if AssemblyPrefix were set to "Infragistics", both would be equal.
		/// </summary>
		internal static readonly string[] AllowedAssemblyPrefixes = { "Infragistics", AssemblyRef.AssemblyPrefix };
	}
	#endregion // AssemblyRef
}
