namespace BravoMex.PV.Main.UpdateService {
    using global::System;
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateStatus", Namespace="http://schemas.datacontract.org/2004/07/LicenseManagement.Server")]
    public class UpdateStatus : object, System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DatabaseUrlField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InfoUrlField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private LicenseValidationCode LicenseValidationCodeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LicenseValidationParameterField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NewDatabaseField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NewReleaseField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NewVersionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleaseUrlField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DatabaseUrl {
            get {
                return this.DatabaseUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.DatabaseUrlField, value) != true)) {
                    this.DatabaseUrlField = value;
                    this.RaisePropertyChanged("DatabaseUrl");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string InfoUrl {
            get {
                return this.InfoUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.InfoUrlField, value) != true)) {
                    this.InfoUrlField = value;
                    this.RaisePropertyChanged("InfoUrl");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public LicenseValidationCode LicenseValidationCode {
            get {
                return this.LicenseValidationCodeField;
            }
            set {
                if ((this.LicenseValidationCodeField.Equals(value) != true)) {
                    this.LicenseValidationCodeField = value;
                    this.RaisePropertyChanged("LicenseValidationCode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LicenseValidationParameter {
            get {
                return this.LicenseValidationParameterField;
            }
            set {
                if ((object.ReferenceEquals(this.LicenseValidationParameterField, value) != true)) {
                    this.LicenseValidationParameterField = value;
                    this.RaisePropertyChanged("LicenseValidationParameter");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool NewDatabase {
            get {
                return this.NewDatabaseField;
            }
            set {
                if ((this.NewDatabaseField.Equals(value) != true)) {
                    this.NewDatabaseField = value;
                    this.RaisePropertyChanged("NewDatabase");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool NewRelease {
            get {
                return this.NewReleaseField;
            }
            set {
                if ((this.NewReleaseField.Equals(value) != true)) {
                    this.NewReleaseField = value;
                    this.RaisePropertyChanged("NewRelease");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool NewVersion {
            get {
                return this.NewVersionField;
            }
            set {
                if ((this.NewVersionField.Equals(value) != true)) {
                    this.NewVersionField = value;
                    this.RaisePropertyChanged("NewVersion");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleaseUrl {
            get {
                return this.ReleaseUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.ReleaseUrlField, value) != true)) {
                    this.ReleaseUrlField = value;
                    this.RaisePropertyChanged("ReleaseUrl");
                }
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}


namespace BravoMex.PV.Main.UpdateService {
    using global::System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class UpdateServiceClient : System.ServiceModel.ClientBase<BravoMex.PV.Main.UpdateService.IUpdateService>, BravoMex.PV.Main.UpdateService.IUpdateService {
        
        public UpdateServiceClient() {
        }
        
        public UpdateServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UpdateServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UpdateServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UpdateServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public BravoMex.PV.Main.UpdateService.UpdateStatus CheckUpdatesAvaibility(string serialNumber, string hash, string programmVersion, string programName, string databaseVersion, int databaseUnixDate, string language) {
            return base.Channel.CheckUpdatesAvaibility(serialNumber, hash, programmVersion, programName, databaseVersion, databaseUnixDate, language);
        }
        
        public bool IsSerialNumberInDb(string serialNumber) {
            return base.Channel.IsSerialNumberInDb(serialNumber);
        }
        
        public string GetVersion() {
            return base.Channel.GetVersion();
        }
    }
}
