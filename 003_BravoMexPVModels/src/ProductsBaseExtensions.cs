/*
 * Reports a product's publish and release state by whether its timestamps are set. Also fills a
 * new product with defaults, including a newly initialised Company whose Id is copied into the
 * foreign key.
 */
using System.Runtime.CompilerServices;
using BravoMex.Infrastructure.Common;

namespace BravoMex.PV.Models
{
    public static class ProductsBaseExtensions
    {
        // IsPublished
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsPublished(this ProductsBase product)
        {
            return product.PublishedAt != null;
        }

        // IsReleased
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsReleased(this ProductsBase product)
        {
            return product.ReleasedAt != null;
        }

        // InitDefaultValues
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitDefaultValuesProductBase(this ProductsBase product)
        {
            product.InitDefaultValuesDbEntryMinimal();

            Company company = new Company();
            company.InitDefaultValues();

            product.Company = company;
            // CompanyId is read only after the Company has received its random Id, so the foreign
            // key and the navigation property agree.
            product.CompanyId = product.Company.Id;

            product.IsAvailable = true;
        }
    }
}
