/*
 * Size and position pair from System.Drawing that stored form settings build on.
 */
using System.Drawing;

namespace BravoMex.PV.Main.MVVM.Interfaces
{
    public interface IFormProperties
    {
        Size Size { get; set; }
        Point Location { get; set; }
    }
}
