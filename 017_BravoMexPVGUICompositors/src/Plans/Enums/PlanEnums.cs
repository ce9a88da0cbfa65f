/*
 * Sets the fan direction for connector lines and offers a three-step vertical position choice.
 */
namespace BravoMex.PV.GUI.Compositors.Plans.Enums
{
	public enum ConnectionMode
	{
		ManyToOne,
		OneToMany
	}

	public enum Position
	{
		Top,
		Middle,
		Bottom
	}
}
