/*
 * License contract. RegisterProgram and ValidateLicense act on the license, and the title and
 * message properties describe a failed validation. The remaining members report network or time
 * version, server, serial number, maintenance date and details. An event signals network license
 * status changes.
 */
using System;
using BravoMex.Infrastructure.Common.Interfaces;


namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface ILm
    {
        void RegisterProgram();
        bool ValidateLicense();

        string ValidationErrorTitle { get; }
        string ValidationErrorMsg { get; }


        bool IsNetworkVersion { get; }

        string NetworkLicenseServer { get; }

        bool IsTimeversion { get; }

        int TimeVersionTime { get; }

        string SerialNumber { get; }

        DateTime MaintenanceDate { get; }

        ILmInfo LicenseInfo { get; }

        bool IsTestVersion { get; }

        event EventHandler NetworkLicenseStatusChangedEvent;

        bool IsValidLisence { get; }
    }
}
