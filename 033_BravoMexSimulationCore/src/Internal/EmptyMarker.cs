/*
 * An internal class with no members, so it carries neither state nor behaviour.
 */
namespace BravoMex.Simulation.Core.Internal
{
	internal class EmptyMarker
	{
	}
}
