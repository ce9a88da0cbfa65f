namespace BravoMex.PV.Calculation.Services
{
    /// <summary>
    /// Attribute names of a plant's XML document, as the simulation core's XMLConverter reads them.
    /// </summary>
    public static class ModelContent
    {
        public const string Name = "name";
    }
}
