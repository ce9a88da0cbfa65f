/*
 * Exposes a single operation, Project, that takes a whole PlanModel.
 */
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	public interface IPlanProjection
	{
		void Project(PlanModel planModel);
	}
}
