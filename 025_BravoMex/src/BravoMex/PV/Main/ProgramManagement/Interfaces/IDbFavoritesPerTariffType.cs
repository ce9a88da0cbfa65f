using System;
using System.Collections.Generic;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    /// <summary>
    /// The favourite tariffs, per tariff type.
    /// </summary>
    public interface IDbFavoritesPerTariffType : IDictionary<TariffType, List<Guid>>
    {
    }
}
