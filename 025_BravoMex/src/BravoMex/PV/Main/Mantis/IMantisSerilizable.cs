namespace BravoMex.PV.Main.Mantis
{
    /// <summary>
    /// Marks the objects that are sent to the error tracker as a JSON request body.
    /// </summary>
    public interface IMantisSerilizable
    {
    }
}
