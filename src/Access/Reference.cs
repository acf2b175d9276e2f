namespace Mirinex.ISDS.Access {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://isds.czechpoint.cz/v20", ConfigurationName="Mirinex.ISDS.Access.DataBoxAccessPortType")]
    public interface DataBoxAccessPortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetOwnerInfoFromLogin2Response> GetOwnerInfoFromLogin2Async(GetOwnerInfoFromLogin2Request request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public interface DataBoxAccessPortTypeChannel : DataBoxAccessPortType, System.ServiceModel.IClientChannel {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tDummyInput {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tGetOwnInfoOutput2 {
        
        private tDbOwnerInfoExt2 dbOwnerInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public tDbOwnerInfoExt2 dbOwnerInfo {
            get {
                return this.dbOwnerInfoField;
            }
            set {
                this.dbOwnerInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tDbOwnerInfoExt2 {
        
        private string dbIDField;
        
        private string dbTypeField;
        
        private string firmNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string dbID {
            get {
                return this.dbIDField;
            }
            set {
                this.dbIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string dbType {
            get {
                return this.dbTypeField;
            }
            set {
                this.dbTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string firmName {
            get {
                return this.firmNameField;
            }
            set {
                this.firmNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetOwnerInfoFromLogin2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://isds.czechpoint.cz/v20", Order=0)]
        public tDummyInput GetOwnerInfoFromLogin2;
        
        public GetOwnerInfoFromLogin2Request() {
        }
        
        public GetOwnerInfoFromLogin2Request(tDummyInput GetOwnerInfoFromLogin2) {
            this.GetOwnerInfoFromLogin2 = GetOwnerInfoFromLogin2;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetOwnerInfoFromLogin2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetOwnerInfoFromLogin2Response", Namespace="http://isds.czechpoint.cz/v20", Order=0)]
        public tGetOwnInfoOutput2 GetOwnerInfoFromLogin2Response1;
        
        public GetOwnerInfoFromLogin2Response() {
        }
        
        public GetOwnerInfoFromLogin2Response(tGetOwnInfoOutput2 GetOwnerInfoFromLogin2Response1) {
            this.GetOwnerInfoFromLogin2Response1 = GetOwnerInfoFromLogin2Response1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public partial class DataBoxAccessPortTypeClient : System.ServiceModel.ClientBase<DataBoxAccessPortType>, DataBoxAccessPortType {
        
        public DataBoxAccessPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetOwnerInfoFromLogin2Response> DataBoxAccessPortType.GetOwnerInfoFromLogin2Async(GetOwnerInfoFromLogin2Request request) {
            return base.Channel.GetOwnerInfoFromLogin2Async(request);
        }
        
        public System.Threading.Tasks.Task<GetOwnerInfoFromLogin2Response> GetOwnerInfoFromLogin2Async(tDummyInput GetOwnerInfoFromLogin2) {
            GetOwnerInfoFromLogin2Request inValue = new GetOwnerInfoFromLogin2Request();
            inValue.GetOwnerInfoFromLogin2 = GetOwnerInfoFromLogin2;
            return ((DataBoxAccessPortType)(this)).GetOwnerInfoFromLogin2Async(inValue);
        }
    }
}
