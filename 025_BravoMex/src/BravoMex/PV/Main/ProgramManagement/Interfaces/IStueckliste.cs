/*
 * Holds a settable dictionary of StuecklistenData keyed by string, and FixierteListe, which lacks
 * [NotNull] and so may be null.
 */
#region
using System.Collections.Generic;
using JetBrains.Annotations;
using BravoMex.PV.Models;
#endregion

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IStueckliste
    {
        [NotNull]
        Dictionary<string, StuecklistenData> StuecklistenWerte { get; set; }

        Stueckliste FixierteListe { get; set; }
    }
}
