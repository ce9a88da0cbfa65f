using System;
using System.Collections.Generic;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    /// <summary>
    /// A list of favourite database entries.
    /// </summary>
    public interface IDbFavorites : IList<Guid>
    {
    }
}
