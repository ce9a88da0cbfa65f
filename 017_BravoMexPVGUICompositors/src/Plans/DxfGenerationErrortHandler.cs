/*
 * Declares the handler signature that receives a sender and exception-carrying arguments.
 */
namespace BravoMex.PV.GUI.Compositors.Plans
{
    public delegate void DxfGenerationErrortHandler(object sender, DxfGenerationErrorArg arg);
}
