/*
 * Resets a Company to defaults: a fresh random Guid as Id, version 1, and an empty name instead of
 * null.
 */
using System.Runtime.CompilerServices;

namespace BravoMex.PV.Models
{
    public static class CompanyExtensions
    {
        // InitDefaultValues
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitDefaultValues(this Company company)
        {
            company.Id = System.Guid.NewGuid();
            company.Version = 1;

            company.Name = string.Empty;
        }
    }
}
