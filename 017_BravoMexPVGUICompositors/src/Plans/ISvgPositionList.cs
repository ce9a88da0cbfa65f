namespace BravoMex.PV.GUI.Compositors.Plans
{
	/// <summary>
	/// Marks the parts of a plan that place a row of elements; their ports come from the port
	/// interfaces.
	/// </summary>
	public interface ISvgPositionList
	{
	}
}
