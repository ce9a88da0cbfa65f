/*
 * Bundles the color, brush and pen providers behind one access point.
 */
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IGui
    {
        IColors Colors { get; }
        IBrushes Brushes { get; }
        IPens Pens { get; }
    }
}
