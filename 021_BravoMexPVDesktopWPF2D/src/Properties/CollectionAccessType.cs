/*
 * Flag values where UpdatedContent (6) holds the ModifyExistingContent bit (2) plus bit 4.
 */
using System;

namespace BravoMex.PV.Desktop.WPF2D.Properties
{
	[Flags]
	public enum CollectionAccessType
	{
		None = 0,
		Read = 1,
		ModifyExistingContent = 2,
		UpdatedContent = 6
	}
}
