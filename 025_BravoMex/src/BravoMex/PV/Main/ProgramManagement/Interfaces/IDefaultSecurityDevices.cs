/*
 * Six default security device lists, split by position before and after consumer and inverter,
 * plus DC and string. CopyTo writes them into an AllCablesModel, and unlike the other config
 * contracts here there is no AssignFrom.
 */
using System.Collections.Generic;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IDefaultSecurityDevices
    {
        List<SecurityDevice> SecurityDevices_BeforeConsumer { get; set; }
        List<SecurityDevice> SecurityDevices_AfterConsumer { get; set; }
        List<SecurityDevice> SecurityDevices_BeforeInverter { get; set; }
        List<SecurityDevice> SecurityDevices_AfterInverter { get; set; }
        List<SecurityDevice> SecurityDevices_Dc { get; set; }
        List<SecurityDevice> SecurityDevices_String { get; set; }

        void CopyTo(AllCablesModel projectModelAllCablesModel);
    }
}
