/*
 * View callbacks for inverter changes: a new WRVerschaltung, a changed WrModel, a page refresh
 * that can filter last selected inverters, and favourites setup.
 */
#region
using BravoMex.PV.Models;

#endregion

namespace BravoMex.PV.Main._oldStructure.Model.Inverter
{
    public interface IInverterView
    {

        void ChangedVerschaltung(WRVerschaltung newSystem);

        void ChangedWRPower(WrModel wr);

        void UpdatePage(bool withFilteringLastSelectedInverters);
        void SetUpFavorites();
    }
}
