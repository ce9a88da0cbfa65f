using System.Collections.Generic;
using System.Windows;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	/// <summary>
	/// Left ports have setters because parents move them during layout; right ports are read-only
	/// results.
	/// </summary>
	/// <summary>
	/// Marks the parts of a plan that are placed on it; their ports come from the interfaces below.
	/// </summary>
	public interface ISvgPosition
	{
	}

	public interface ISvgPositionPortLeft
	{
		Vector PortLeft { get; set; }
	}

	public interface ISvgPositionPortLefts
	{
		List<Vector> PortLefts { get; set; }
	}

	public interface ISvgPositionPortRight
	{
		Vector PortRight { get; }
	}

	public interface ISvgPositionPortRights
	{
		List<Vector> PortRights { get; }
	}
}
