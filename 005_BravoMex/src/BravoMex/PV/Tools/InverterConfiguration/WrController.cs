/*
 * Edits one WrModel: it assigns a new inverter with its module areas, appends a copy to a wiring,
 * and sets its quantity from text.
 */
using BravoMex.PV.Models;
using System;

namespace BravoMex.PV.Tools.InverterConfiguration;

public class WrController
{
    private readonly WrModel iWRModel;

    public WrController(WrModel wrModel)
    {
        iWRModel = wrModel;
    }

    /// <summary>
    /// Every area in areaList is connected before the MPPs are forced and then adjusted for the
    /// given optimizer.
    /// </summary>
    public void NewInverter(ProductsPVInverter inv, ProductsPowerOptimizer po, ModuleAreaList areaList)
    {
        iWRModel.Data.Inverter = new InverterWrapper(inv);
        foreach (ModuleAreaModel area in areaList)
        {
            iWRModel.AddConnectedModulAreaID(area.Data.Id);
        }
        iWRModel.ForceMpps();
        iWRModel.AngleichenMppListe(po);
    }

    public void Copy(WRVerschaltung wrVerschaltung)
    {
        WrModel kopie = new WrModel();
        // The copy keeps its own InverterConfigurationGuid rather than the source's.
        kopie.Copy(iWRModel, kopie.Data.InverterConfigurationGuid, Guid.Empty, true);
        wrVerschaltung.Add(kopie);
    }

    /// <summary>
    /// Returns false and leaves Quantity unchanged for text that is not an integer, overflows
    /// Int32, or lies outside 1 to 10000; null converts to 0 and fails the range check.
    /// </summary>
    public bool NewHaeufigkeit(string value)
    {
        int newValue;
        try
        {
            newValue = Convert.ToInt32(value);
            if(newValue < 1 || newValue > 10000)
            {
                return false;
            }
        }
        catch
        {
            return false;
        }
        iWRModel.Data.Quantity = newValue;
        return true;
    }
}
