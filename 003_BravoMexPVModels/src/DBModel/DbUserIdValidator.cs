using FluentValidation;

namespace BravoMex.PV.Models.DBModel
{

    public class DbUserIdValidator : AbstractValidator<string>
    {
        public DbUserIdValidator()
        {
            // The value must not be empty and must be exactly 8 characters long.
            RuleFor(x => x).NotEmpty().Length(8);
            // The pattern accepts any 8 characters, whether they repeat or differ.
            RuleFor(x => x).Matches("^.{8}$");
        }
    }
}
