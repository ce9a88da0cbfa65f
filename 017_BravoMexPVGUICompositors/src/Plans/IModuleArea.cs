using System;
using System.Drawing;
using System.Windows;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	/// <summary>
	/// One PV module area; the power optimizer fields only matter when HasPowerOptimizer is true.
	/// </summary>
	public interface IModuleArea : ISvgPosition, ISvgPositionPortRight, ISvgPositionPortLeft, ISvgGetGroup
	{
		Guid GuidPVModule { get; }
		int VersionPvModule { get; }
		Guid GuidPowerOptimizer { get; }
		int VersionPowerOptimizer { get; }
		bool HasPowerOptimizer { get; }
		Color ColorModuleArea { get; set; }
		Color ColorModuleAreaFrame { get; set; }
		Color ColorModuleAreaLine { get; set; }

		/// <summary>
		/// to place other elements and get size of moduleArea
		/// </summary>
		ISvgPlanElement SvgModuleArea { get; }

		/// <summary>
		/// to calculate position of mpptracker
		/// </summary>
		ISvgPlanElement PolystringLineRow { get; set; }
	}
}
