/*
 * Writes a derived result into the project model passed to the constructor.
 */
using BravoMex.PV.Models;

namespace BravoMex.PV.Calculation.Economy
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;
    public class EconomyHelper
    {
        private readonly ProjectModel _projectModel;

        public EconomyHelper(ProjectModel projectModel)
        {
            _projectModel = projectModel;
        }

        public void CalculateDerivedValues()
        {
            // Sets Eigenkapitalrendite to zero whatever the model holds; a null anywhere along
            // this chain throws.
            _projectModel.EconomyModel.Data.ResultsModel.Data.Eigenkapitalrendite = 0;
        }
    }
}
