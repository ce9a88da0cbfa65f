/*
 * Validates backup generator data with FluentValidation, accepting GeneratorCurrent only from 0 to
 * 10000 inclusive.
 */
using FluentValidation; 
using BravoMex.PV.Models;

namespace BravoMex.PV.ProjectModel.ProjectModel
{
    public class BackupGeneratorModelDataValidation : AbstractValidator<BackupGeneratorModelData>
    {
        public BackupGeneratorModelDataValidation()
        {
            RuleFor(x => x.GeneratorCurrent).InclusiveBetween(0, 10000);
        }
    }
}
