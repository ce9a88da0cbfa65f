/*
 * Product base that adds an efficiency curve of eight points, E0 through E100; the eta-curve
 * converters divide each point by 100 for records not flagged as kilowatts.
 */
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    public class ProductsBaseWithEtaCurve : ProductsBase
    {
        protected ProductsBaseWithEtaCurve(Enums.DbEntryType dbEntryType, Enums.ProductType productType) : base(dbEntryType, productType)
        {
        }

        public double E0 { get; set; }

        public double E5 { get; set; }

        public double E10 { get; set; }

        public double E20 { get; set; }

        public double E30 { get; set; }

        public double E50 { get; set; }

        public double E75 { get; set; }

        public double E100 { get; set; }        
    }
}
