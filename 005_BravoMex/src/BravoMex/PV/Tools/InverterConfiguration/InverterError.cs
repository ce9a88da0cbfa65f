/*
 * Holds one inverter error: a label, an optional text, and an error type that stays Unkown until
 * it is set.
 */
namespace BravoMex.PV.Tools.InverterConfiguration
{
    /// <summary>
    /// Error im Wechselrichter
    /// </summary>
    public class InverterError
    {
        public InverterError(string bez)
        {
            Bezeichner = bez;
            ErrorType = BravoMex.PV.Models.OldModels.ErrorType.Unkown;
        }
        public string Text { get; set; }

        public string Bezeichner { get; set; }

        public BravoMex.PV.Models.OldModels.ErrorType ErrorType { get; set; }
    }
}
