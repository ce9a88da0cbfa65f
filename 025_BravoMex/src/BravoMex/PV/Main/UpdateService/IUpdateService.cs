using BravoMex.PV.Main.UpdateService;
namespace BravoMex.PV.Main.UpdateService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="UpdateService.IUpdateService")]
    public interface IUpdateService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUpdateService/CheckUpdatesAvaibility", ReplyAction="http://tempuri.org/IUpdateService/CheckUpdatesAvaibilityResponse")]
        UpdateStatus CheckUpdatesAvaibility(string serialNumber, string hash, string programmVersion, string programName, string databaseVersion, int databaseUnixDate, string language);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUpdateService/IsSerialNumberInDb", ReplyAction="http://tempuri.org/IUpdateService/IsSerialNumberInDbResponse")]
        bool IsSerialNumberInDb(string serialNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUpdateService/GetVersion", ReplyAction="http://tempuri.org/IUpdateService/GetVersionResponse")]
        string GetVersion();
    }
}
