/*
 * Lists four condition kinds (true, false, null, not-null), numbered 0 to 3 by default.
 */
using System.Diagnostics.CodeAnalysis;

namespace BravoMex.PV.Desktop.WPF2D.Properties
{
	public enum AssertionConditionType
	{
		IS_TRUE,
		IS_FALSE,
		IS_NULL,
		IS_NOT_NULL
	}
}
