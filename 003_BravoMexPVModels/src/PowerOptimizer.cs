/*
 * Holds a power optimizer configuration; because of OptIn, Newtonsoft.Json writes only the members
 * marked JsonProperty, here the product. Copy takes over another optimizer's settings for a given
 * module area.
 */
using System;
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
  [JsonObject(MemberSerialization.OptIn)]
  public class PowerOptimizer : SingleConfiguration
  {
    [JsonProperty]
    public ProductsPowerOptimizer ProductPowerOptimizer;

    public PowerOptimizer(int numberStrings, int numberInSerie, Guid moduleAreaID, Guid mppTrackerId, Guid inverterConfigurationGuid, int astrangNr = 0)
      : base(numberStrings, numberInSerie, moduleAreaID, mppTrackerId, inverterConfigurationGuid, astrangNr, false)
    {
      ProductPowerOptimizer = null;
    }

    public void Copy(PowerOptimizer po, Guid moduleAreaID)
    {
      Data.Strings = po.Data.Strings;
      Data.NumberInSeries = po.Data.NumberInSeries;
      // The module area comes from the argument, while the other values are taken from po.
      Data.ModuleAreaID = moduleAreaID;
      Data.MppTrackerId = po.Data.MppTrackerId;
      Data.InverterConfigurationGuid = po.Data.InverterConfigurationGuid;

      // When po has no product, the current ProductPowerOptimizer stays as it was instead of
      // becoming null.
      if (po.ProductPowerOptimizer != null)
      {
        ProductPowerOptimizer = po.ProductPowerOptimizer.Clone();
      }
    }
  }
}
