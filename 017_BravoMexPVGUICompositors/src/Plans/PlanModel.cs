/*
 * Holds a plan's layers and elements, stamped with the assembly version when created;
 * GetLayerByName returns the first layer whose name matches exactly, or null when none does.
 */
using System.Collections.Generic;
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI.Compositors.Plans;

public class PlanModel
{
    public PlanModel()
    {
        Version = typeof(PlanModel).Assembly.GetName().Version.ToString();
        Layers = new List<PlanLayer>();
        Elements = new List<PlanElement>();
    }

    public string Version { get; set; }

    public List<PlanLayer> Layers { get; set; }

    public List<PlanElement> Elements { get; set; }

    public PlanLayer GetLayerByName(string name)
    {
        foreach (var layer in Layers)
        {
            if (layer.Name.Equals(name))
                return layer;
        }

        return null;
    }
}
