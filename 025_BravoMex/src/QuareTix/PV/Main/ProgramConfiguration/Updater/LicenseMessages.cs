/*
 * Maps each license validation code to a localized message from the resource class. The strings
 * are read once, when the type is first used, so a later culture change does not alter them.
 */
using System.Collections.Generic;
using BravoMex.PV.Main.UpdateService;
using BravoMex.Infrastructure.Resources.Properties;

namespace QuareTix.PV.Main.ProgramConfiguration.Updater
{
    public static class LicenseMessages
    {
        /// <summary>
        /// The field is public and writable, so any caller can replace or edit the map. An indexer
        /// lookup with a code that has no entry throws KeyNotFoundException.
        /// </summary>
        public static IDictionary<LicenseValidationCode, string> LicenseMessageMap;

        static LicenseMessages()
        {
            LicenseMessageMap = new Dictionary<LicenseValidationCode, string>()
            {
                {LicenseValidationCode.Success, Resources.RS_LicenseServerMsg_Success },
                {LicenseValidationCode.Undefined, Resources.RS_LicenseServerMsg_Undefined},
                {LicenseValidationCode.LicenseIsLocked, Resources.RS_LicenseServerMsg_LicenseIsLocked},
                {LicenseValidationCode.LicenseNotFound, Resources.RS_LicenseServerMsg_LicenseNotFound},
                {LicenseValidationCode.ContractIsNotValid, Resources.RS_LicenseServerMsg_ContractIsNotValid},
                {LicenseValidationCode.ContractIsValidButEnds, Resources.RS_LicenseServerMsg_ContractIsValidButEnds},
                {LicenseValidationCode.LicenseHardwareChanged, Resources.RS_LicenseServerMsg_LicenseHardwareChanged}
            };
        }
    }
}
