/*
 * Sets up one project model for a chosen system type: it stores the type, empties 3D module areas
 * and inverter wirings when that type has 3D, then applies the feed-in, load-shedding and
 * heat-pump tariff defaults.
 */
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.ProjectModel;

public class ProjectModelController
{
    private Models.ProjectModel _projectModel;

    public ProjectModelController()
    {
        Init();
    }

    public Models.ProjectModel ProjectModel
    {
        get
        {
            if (_projectModel == null)
            {
                Init();
            }

            return _projectModel;
        }
    }

    private void Init()
    {
        _projectModel = new Models.ProjectModel();
    }

    #region Init Project Model

    public void InitProjectModel(SystemType systemType, Einspeisekonzept defaultForOngrid)
    {
        // Set before the Has3D check and the defaults call, which both read SystemTypeInfo.
        ProjectModel.SystemTypeInfo.Data.CurrentSystemType = systemType;

        if (ProjectModel.SystemTypeInfo.Has3D)
        {
            ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Clear();
            ProjectModel.AllInverterModel.Data.Verschaltungen.Clear();
        }

        SetEinspeiseKonzeptAndLastabwurfAndWPTarif(defaultForOngrid);
    }

    public void SetEinspeiseKonzeptAndLastabwurfAndWPTarif(Einspeisekonzept defaultForOngrid)
    {
        var sInfo = ProjectModel.SystemTypeInfo;

        // Clears load shedding on every consumption group unless the type is off-grid.
        if (!sInfo.HasOffGrid)
        {
            ProjectModel.ConsumptionModel.Data.ConsumptionGroups.ForEach(ver => ver.Data.HasLastabwurf = false);
        }

        // Later blocks overwrite earlier ones: off-grid with on-grid consumption ends as Offgrid,
        // not defaultForOngrid.
        if (sInfo.HasOnGridConsumption)
        {
            ProjectModel.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept = defaultForOngrid;
        }

        if (!sInfo.HasConsumption)
        {
            ProjectModel.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept = Einspeisekonzept.Volleinspeisung;
        }

        if (sInfo.HasOffGrid)
        {
            ProjectModel.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept = Einspeisekonzept.Offgrid;
        }

        // Runs after the concept is final, so the tariff is cleared only for NetMetering and never
        // set back to true here.
        if (sInfo.HasThermal && ProjectModel.ThermalModel.HasWaermepumpe && ProjectModel.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept == Einspeisekonzept.NetMetering)
        {
            ProjectModel.EconomyModel.Data.WaermepumpenTarifVorhanden = false;
        }
    }
    #endregion
}
