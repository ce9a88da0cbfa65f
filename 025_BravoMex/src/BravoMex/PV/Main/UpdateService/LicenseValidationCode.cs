namespace BravoMex.PV.Main.UpdateService
{
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseValidationCode", Namespace="http://schemas.datacontract.org/2004/07/LicenseManagement.Server")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum LicenseValidationCode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LicenseIsLocked = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContractIsNotValid = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LicenseNotFound = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LicenseHardwareChanged = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContractIsValidButEnds = 15,
    }
}
