/*
 * Enumerations for page identifiers, a three-state selection filter and the StandardPvModul
 * choices, each backed by an integer value.
 */
namespace QuareTix.GeoTSol.Deklarationen
{
    public enum PageId
    {
        /// <summary>
        /// NoPage is -1, so StartPageID becomes 0 and later entries count up; e.g. HeizungPageID is
        /// 3 and ProjektberichtPageID is 13.
        /// </summary>
        NoPage = -1,
        StartPageID,
        ProjektdatenPageID,
        AnlagenauswahlPageID,
        HeizungPageID,
        TrinkwarmwasserPageID,
        WaermeerzeugerPageID,
        WaermequellePageID,
        SpeicherPageID,
        KollektorauswahlPageID,
        PhotovoltaikauswahlPageID,
        SimulationsergebnisPageID,
        WirtschaftlichkeitPageID,
        GraphViewerId,
        ProjektberichtPageID
    }

    public enum SelectionFilterStatus
    {
        Mit = 0,
        Egal = 1,
        Ohne = 2
    }

    public enum StandardPvModul
    {
        HoherWirkungsgrad = 0,
        MittlererWirkungsgrad = 1,
        NiedrigerWirkungsgrad = 2
    }
}
