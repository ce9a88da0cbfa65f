/*
 * Declares an empty partial class whose only member is a parameterless constructor that does
 * nothing.
 */
using netDxf;
using netDxf.Blocks;
using netDxf.Entities;
using netDxf.Tables;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// netDxf Example Programm
    /// </summary>
    public partial class NetDXFExamples
    {
        public NetDXFExamples()
        {
        }
    }

}
