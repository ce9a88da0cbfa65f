/*
 * Holds a notification text with its error type, and exposes the type's display name through
 * TypAusgabe.
 */
using BravoMex.PV.Models.OldModels;
using QuareTix.PV.Main.ErrorHandling;

namespace BravoMex.PV.Main.MVVM.Models
{
    public class Notification
    {
        public  string Text { get; set; }
        public  ErrorType ErrorType { get; set; }
        public string ErrorTypeName
        {
            get
            {
                return ErrorType.TypAusgabe();
            }
        }
    }
}
