using System.Collections.Generic;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    /// <summary>
    /// The visible columns of the product list, per product type.
    /// </summary>
    public interface IDbVisibleColumnsPerProductType : IDictionary<ProductType, List<string>>
    {
    }
}
