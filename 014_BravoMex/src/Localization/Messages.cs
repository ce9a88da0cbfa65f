// Stand-in for the hidden-string table (Localization.Messages), which no part holds.
// It decodes nothing: the hidden texts stay hidden. Its only callers (the built-in units
// in Unit.cs) hand its answer to Dimension, so it answers the text of a dimension with all exponents
// zero, whatever number it is asked for.
namespace Localization
{
    internal static class Messages
    {
        internal static string Get(int id)
        {
            return "0,0,0,0,0,0,0";
        }
    }
}
