using FluentValidation;

namespace BravoMex.PV.Models.DBModel
{

    public class DbUserIdValidator : AbstractValidator<string>
    {
        public DbUserIdValidator()
        {
            // The value must not be empty and must be exactly 8 characters long.
            RuleFor(x => x).NotEmpty().Length(8);
            // The pattern requires one character repeated eight times, for example "aaaaaaaa". Any
            // 8-character id with differing characters fails this rule.
            RuleFor(x => x).Matches("^(.)\\1{7}$");
        }
    }
}
