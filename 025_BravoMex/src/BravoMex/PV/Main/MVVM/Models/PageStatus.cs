namespace BravoMex.PV.Main.MVVM.Models
{
    /// <summary>
    /// How an editing view is opened: to create, to edit or only to view.
    /// </summary>
    public enum PageStatus
    {
        Create,
        Edit,
        ReadOnly,

        // The names the tariff forms use.
        Add = Create,
        View = ReadOnly,
        Clone = Edit
    }
}
