/*
 * Declares the callback signature for DXF generation errors, passing the sender and a
 * DxfGenerationErrorArg.
 */
namespace BravoMex.PV.GUI.Compositors.Plans
{
	public delegate void DxfGenerationErrorHandler(object sender, DxfGenerationErrorArg arg);
}
