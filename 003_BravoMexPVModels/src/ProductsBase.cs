/*
 * Extends DbEntry with a product type, a company reference and availability flags. Subclasses such
 * as ProductsBattery set their entry type and product type through the second constructor.
 */
using System;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models
{
    public class ProductsBase : DbEntry
    {
        public ProductType ProductType { get; set; }
        public Guid CompanyId { get; set; }
        public virtual Company Company { get; set; }

        public bool IsAvailable { get; set; }
        public bool? IsCorrupt { get; set; }

        /// <summary>
        /// ProductType stays at its enum default here.
        /// </summary>
        public ProductsBase() : base()
        {
        }
        public ProductsBase(DbEntryType dbEntryType, ProductType productType) : base(dbEntryType)
        {
            ProductType = productType;
        }
    }
}
