namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// The marks of a curve written as text, "[x1;x2]y1;y2]", as LinearInterpolation.ToString
    /// writes it.
    /// </summary>
    internal static class MsgConst
    {
        internal const string InitToString = "[";
        internal const string Delimiter = ";";
        internal const string EndDelimiter = "]";
        internal const string EndToString = "]";
    }
}
