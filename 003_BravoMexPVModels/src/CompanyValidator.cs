/*
 * Adds length caps for Company to the rules from the DbEntryMinimalValidator base constructor:
 * ShortName may hold at most 50 characters, Description 200 and Website 100.
 */
#region using

using FluentValidation;
using BravoMex.PV.Models.Enums;

#endregion using

namespace BravoMex.PV.Models
{
    public class CompanyValidator : DbEntryMinimalValidator<Company>
    {
        #region Constructor
        public CompanyValidator( )
            : base( )
        {
            RuleFor( x => x.ShortName ).MaximumLength( 50 );
            RuleFor( x => x.Description ).MaximumLength( 200 );
            RuleFor( x => x.Website ).MaximumLength( 100 );
        }
        #endregion Constructor
    }
}
