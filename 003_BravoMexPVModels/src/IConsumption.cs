/*
 * Contract for a named consumption that exposes its settable value list.
 */
namespace BravoMex.PV.Models
{
    public interface IConsumption
    {
        ConsumptionListModel Values { get; set; }
        string Name { get; set; }
    }
}
