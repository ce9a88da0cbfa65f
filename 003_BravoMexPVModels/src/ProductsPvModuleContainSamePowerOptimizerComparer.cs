using System.Collections.Generic;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Two PV modules count as equal when they contain the same power optimizer (id and version).
    /// </summary>
    public class ProductsPvModuleContainSamePowerOptimizerComparer : IEqualityComparer<ProductsPVModule>
    {
        public bool Equals(ProductsPVModule x, ProductsPVModule y)
        {
            if (object.ReferenceEquals(x, y)) return true;

            if (object.ReferenceEquals(x, null) || object.ReferenceEquals(y, null))
                return false;

            return x.PowerOptimizerId == y.PowerOptimizerId && x.PowerOptimizerVersion == y.PowerOptimizerVersion;
        }

        public int GetHashCode(ProductsPVModule obj)
        {
            return obj.PowerOptimizerId.GetHashCode() ^ obj.PowerOptimizerVersion.GetHashCode();
        }
    }
}
