/*
 * Flag values where Default and Itself share 1, and WithMembers (3) is Itself plus Members.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace BravoMex.PV.Desktop.WPF2D.Properties
{
	[Flags]
	public enum ImplicitUseTargetFlags
	{
		Default = 1,
		Itself = 1,
		Members = 2,
		WithMembers = 3
	}
}
