/*
 * Exposes status as string-keyed lists of IRow, along with two project images.
 */
using System.Collections.Generic;
using System.Drawing;

namespace BravoMex.PV.Models.OldModels
{
    public interface IStatusReporter
    {
        Dictionary<string, List<IRow>> StatusContent { get; }
        Image ProjectImage { get; }
        Image ProjectScreenShot3D { get; }
    }
}
