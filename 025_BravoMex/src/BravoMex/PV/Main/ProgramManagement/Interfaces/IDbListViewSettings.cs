/*
 * List window settings: the stored form state from IViewSettings plus filters and a vertical
 * slider position.
 */
using BravoMex.PV.Main.MVVM.Interfaces;
namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IDbListViewSettings : IViewSettings
    {
        IDbListFilterSettings Filters { get; }
        int VerticalSliderPosition { get; set; }
    }
}
