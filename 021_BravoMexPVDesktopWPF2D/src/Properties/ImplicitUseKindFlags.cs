/*
 * Flag values where Default (7) combines Access, Assign and the fixed-signature bit, but not bit
 * 8.
 */
using System;

namespace BravoMex.PV.Desktop.WPF2D.Properties
{
	[Flags]
	public enum ImplicitUseKindFlags
	{
		Default = 7,
		Access = 1,
		Assign = 2,
		InstantiatedWithFixedConstructorSignature = 4,
		InstantiatedNoFixedConstructorSignature = 8
	}
}
