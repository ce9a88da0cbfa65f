namespace BravoMex.PV.GUI.Compositors.Plans
{
	/// <summary>
	/// Joins the branches that start at PortLefts into one line ending at PortRight.
	/// </summary>
	public interface IManyToOneConnector : IConnector, ISvgGetGroup, ISvgPositionPortLefts, ISvgPositionPortRight
	{
	}
}
