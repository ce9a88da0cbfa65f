/*
 * Exposes four System.Drawing pens, in red, dark red, green and yellow, each promised non-null
 * through a getter.
 */
#region
using System.Drawing;
using JetBrains.Annotations;

#endregion

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IPens
    {
        [NotNull]
        Pen Red { get; }
        [NotNull]
        Pen DarkRed { get; }
        [NotNull]
        Pen Green { get; }
        [NotNull]
        Pen Yellow { get; }
    }
}
