/*
 * Egal accepts any value; otherwise Mit requires true, and any other status requires false.
 */
namespace QuareTix.GeoTSol.Deklarationen
{   
    public static class SelectionFilterStatusExtension {
        public static bool Matches(this SelectionFilterStatus filter, bool value)
        {
            return filter == SelectionFilterStatus.Egal || filter == SelectionFilterStatus.Mit == value;
        }
    }
}
