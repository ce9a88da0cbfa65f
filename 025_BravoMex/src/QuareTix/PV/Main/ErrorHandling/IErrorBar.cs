/*
 * Error strip that takes a list of Error entries and can be set to blink.
 */
using System.Collections.Generic;

namespace QuareTix.PV.Main.ErrorHandling
{
    public interface IErrorBar
    {
     void SetErrorMessages(List<BravoMex.PV.Models.OldModels.Error> fehlerCode);
     void SetBlink();
    }
}
