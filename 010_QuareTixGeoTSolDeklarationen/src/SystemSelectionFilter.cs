namespace QuareTix.GeoTSol.Deklarationen
{
    /// <summary>
    /// Each field tells whether a system type must have, must lack, or may have a component, as
    /// tested by Matches.
    /// </summary>
    public class SystemSelectionFilter
    {
        public SelectionFilterStatus Trinkwarmwasser;
        public SelectionFilterStatus Heizung;
        public SelectionFilterStatus Solaranlage;
        public SelectionFilterStatus Bivalent;
        public SelectionFilterStatus Waermepumpe;
        public SelectionFilterStatus Kessel;
        public SelectionFilterStatus Schwimmbad;

        /// <summary>
        /// The default requires heating and leaves the others open. Waermepumpe, Kessel and
        /// Schwimmbad are set to Egal here as well.
        /// </summary>
        public SystemSelectionFilter()
        {
            Trinkwarmwasser = SelectionFilterStatus.Egal;
            Heizung = SelectionFilterStatus.Mit;
            Solaranlage = SelectionFilterStatus.Egal;
            Bivalent = SelectionFilterStatus.Egal;
            Waermepumpe = SelectionFilterStatus.Egal;
            Kessel = SelectionFilterStatus.Egal;
            Schwimmbad = SelectionFilterStatus.Egal;
        }
    }
}
