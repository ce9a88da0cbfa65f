/*
 * Creates a net-metering variant of a demand tariff. The variant is either empty or filled via
 * reflection by copying every writable property of the given tariff data into its own Data.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using FluentValidation;
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    public class NetMeteringTariffModel : DemandTariffModel
    {
        public NetMeteringTariffModel() : base()
        {
        }

        public NetMeteringTariffModel(DemandTariffModelData demandtariff) : base()
        {
            var properties = demandtariff.GetType().GetProperties().Where(property => property.CanWrite);
            foreach (var property in properties)
            {
                property.SetValue(Data, property.GetValue(demandtariff, null), null);
            }
        }
    }
}
