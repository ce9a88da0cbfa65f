using System.Collections.Generic;


namespace BravoMex.PV.Tools.InverterConfiguration
{
    /// <summary>
    /// Fehlermeldung für den MPP und die Strings
    /// </summary>
    public class MppError
    {
        public string Text { get; set; }
        public string MppBezeichner { get; set; }
        public Models.OldModels.ErrorType ErrorType { get; set; }

        /// <summary>
        /// Every message starts as an error; callers set Warning explicitly where the limit is only
        /// advisory.
        /// </summary>
        public MppError(string bez)
        {
            MppBezeichner = bez;
            this.ErrorType = Models.OldModels.ErrorType.Error;
        }
    }

    /// <summary>
    /// Fehlermeldung für die gesamte Wechselrichter
    /// </summary>
    public class MppErrors : List<MppError>
    {
        /// <summary>
        /// Set from ValidationMPPList before any per-MPP messages are added; when true, the voltage
        /// messages are skipped entirely.
        /// </summary>
        public bool KeineModulanzahlInReiheMoeglich { get; set; }
        public bool KeineStraengeMoeglich { get; set; }
    }


}
