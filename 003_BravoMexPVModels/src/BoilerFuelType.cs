/*
 * Names three boiler fuels, numbered zero to two by their order.
 */
using Newtonsoft.Json;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.Models
{
    public enum BoilerFuelType
    {
        Oil,
        Gas,
        Wood
    }
}
