/*
 * Callback signature with no arguments that returns a Visual3DMapModel.
 */
using BravoMex.Infrastructure.Common.Wow6432Models;
namespace BravoMex.PV.Main.Wow6432
{
    public delegate Visual3DMapModel StartPVSolMapDelegate();
}
