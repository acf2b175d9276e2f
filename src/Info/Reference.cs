namespace Mirinex.ISDS.Info {
    using Mirinex.ISDS.Operations;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://isds.czechpoint.cz/v20", ConfigurationName="Mirinex.ISDS.Info.dmInfoPortType")]
    public interface dmInfoPortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetListOfSentMessagesResponse> GetListOfSentMessagesAsync(GetListOfSentMessagesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetListOfReceivedMessagesResponse> GetListOfReceivedMessagesAsync(GetListOfReceivedMessagesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetSignedDeliveryInfoResponse> GetSignedDeliveryInfoAsync(GetSignedDeliveryInfoRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public interface dmInfoPortTypeChannel : dmInfoPortType, System.ServiceModel.IClientChannel {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tListOfSentInput {
        
        private System.Nullable<System.DateTime> dmFromTimeField;
        
        private System.Nullable<System.DateTime> dmToTimeField;
        
        private string dmStatusFilterField;
        
        private string dmOffsetField;
        
        private string dmLimitField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<System.DateTime> dmFromTime {
            get {
                return this.dmFromTimeField;
            }
            set {
                this.dmFromTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<System.DateTime> dmToTime {
            get {
                return this.dmToTimeField;
            }
            set {
                this.dmToTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=2)]
        public string dmStatusFilter {
            get {
                return this.dmStatusFilterField;
            }
            set {
                this.dmStatusFilterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=3)]
        public string dmOffset {
            get {
                return this.dmOffsetField;
            }
            set {
                this.dmOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=4)]
        public string dmLimit {
            get {
                return this.dmLimitField;
            }
            set {
                this.dmLimitField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tListOfFReceivedInput {
        
        private System.Nullable<System.DateTime> dmFromTimeField;
        
        private System.Nullable<System.DateTime> dmToTimeField;
        
        private string dmStatusFilterField;
        
        private string dmOffsetField;
        
        private string dmLimitField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<System.DateTime> dmFromTime {
            get {
                return this.dmFromTimeField;
            }
            set {
                this.dmFromTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<System.DateTime> dmToTime {
            get {
                return this.dmToTimeField;
            }
            set {
                this.dmToTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=2)]
        public string dmStatusFilter {
            get {
                return this.dmStatusFilterField;
            }
            set {
                this.dmStatusFilterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=3)]
        public string dmOffset {
            get {
                return this.dmOffsetField;
            }
            set {
                this.dmOffsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=4)]
        public string dmLimit {
            get {
                return this.dmLimitField;
            }
            set {
                this.dmLimitField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tListOfMessOutput {
        
        private tRecords dmRecordsField;
        
        private tStatus dmStatusField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public tRecords dmRecords {
            get {
                return this.dmRecordsField;
            }
            set {
                this.dmRecordsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public tStatus dmStatus {
            get {
                return this.dmStatusField;
            }
            set {
                this.dmStatusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tRecords {
        
        private tRecord[] dmRecordField;
        
        [System.Xml.Serialization.XmlElementAttribute("dmRecord", Order=0)]
        public tRecord[] dmRecord {
            get {
                return this.dmRecordField;
            }
            set {
                this.dmRecordField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tRecord {
        
        private string dmIDField;
        
        private string dbIDSenderField;
        
        private string dmSenderField;
        
        private string dbIDRecipientField;
        
        private string dmRecipientField;
        
        private string dmAnnotationField;
        
        private string dmMessageStatusField;
        
        private System.Nullable<System.DateTime> dmDeliveryTimeField;
        
        private System.Nullable<System.DateTime> dmAcceptanceTimeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dmID {
            get {
                return this.dmIDField;
            }
            set {
                this.dmIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string dbIDSender {
            get {
                return this.dbIDSenderField;
            }
            set {
                this.dbIDSenderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string dmSender {
            get {
                return this.dmSenderField;
            }
            set {
                this.dmSenderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string dbIDRecipient {
            get {
                return this.dbIDRecipientField;
            }
            set {
                this.dbIDRecipientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string dmRecipient {
            get {
                return this.dmRecipientField;
            }
            set {
                this.dmRecipientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string dmAnnotation {
            get {
                return this.dmAnnotationField;
            }
            set {
                this.dmAnnotationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=6)]
        public string dmMessageStatus {
            get {
                return this.dmMessageStatusField;
            }
            set {
                this.dmMessageStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<System.DateTime> dmDeliveryTime {
            get {
                return this.dmDeliveryTimeField;
            }
            set {
                this.dmDeliveryTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<System.DateTime> dmAcceptanceTime {
            get {
                return this.dmAcceptanceTimeField;
            }
            set {
                this.dmAcceptanceTimeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetListOfSentMessagesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://isds.czechpoint.cz/v20", Order=0)]
        public tListOfSentInput GetListOfSentMessages;
        
        public GetListOfSentMessagesRequest() {
        }
        
        public GetListOfSentMessagesRequest(tListOfSentInput GetListOfSentMessages) {
            this.GetListOfSentMessages = GetListOfSentMessages;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetListOfSentMessagesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetListOfSentMessagesResponse", Namespace="http://isds.czechpoint.cz/v20", Order=0)]
        public tListOfMessOutput GetListOfSentMessagesResponse1;
        
        public GetListOfSentMessagesResponse() {
        }
        
        public GetListOfSentMessagesResponse(tListOfMessOutput GetListOfSentMessagesResponse1) {
            this.GetListOfSentMessagesResponse1 = GetListOfSentMessagesResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetListOfReceivedMessagesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://isds.czechpoint.cz/v20", Order=0)]
        public tListOfFReceivedInput GetListOfReceivedMessages;
        
        public GetListOfReceivedMessagesRequest() {
        }
        
        public GetListOfReceivedMessagesRequest(tListOfFReceivedInput GetListOfReceivedMessages) {
            this.GetListOfReceivedMessages = GetListOfReceivedMessages;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetListOfReceivedMessagesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetListOfReceivedMessagesResponse", Namespace="http://isds.czechpoint.cz/v20", Order=0)]
        public tListOfMessOutput GetListOfReceivedMessagesResponse1;
        
        public GetListOfReceivedMessagesResponse() {
        }
        
        public GetListOfReceivedMessagesResponse(tListOfMessOutput GetListOfReceivedMessagesResponse1) {
            this.GetListOfReceivedMessagesResponse1 = GetListOfReceivedMessagesResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSignedDeliveryInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://isds.czechpoint.cz/v20", Order=0)]
        public tIDMessInput GetSignedDeliveryInfo;
        
        public GetSignedDeliveryInfoRequest() {
        }
        
        public GetSignedDeliveryInfoRequest(tIDMessInput GetSignedDeliveryInfo) {
            this.GetSignedDeliveryInfo = GetSignedDeliveryInfo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSignedDeliveryInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSignedDeliveryInfoResponse", Namespace="http://isds.czechpoint.cz/v20", Order=0)]
        public tSignDelivMessOutput GetSignedDeliveryInfoResponse1;
        
        public GetSignedDeliveryInfoResponse() {
        }
        
        public GetSignedDeliveryInfoResponse(tSignDelivMessOutput GetSignedDeliveryInfoResponse1) {
            this.GetSignedDeliveryInfoResponse1 = GetSignedDeliveryInfoResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public partial class dmInfoPortTypeClient : System.ServiceModel.ClientBase<dmInfoPortType>, dmInfoPortType {
        
        public dmInfoPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetListOfSentMessagesResponse> dmInfoPortType.GetListOfSentMessagesAsync(GetListOfSentMessagesRequest request) {
            return base.Channel.GetListOfSentMessagesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetListOfSentMessagesResponse> GetListOfSentMessagesAsync(tListOfSentInput GetListOfSentMessages) {
            GetListOfSentMessagesRequest inValue = new GetListOfSentMessagesRequest();
            inValue.GetListOfSentMessages = GetListOfSentMessages;
            return ((dmInfoPortType)(this)).GetListOfSentMessagesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetListOfReceivedMessagesResponse> dmInfoPortType.GetListOfReceivedMessagesAsync(GetListOfReceivedMessagesRequest request) {
            return base.Channel.GetListOfReceivedMessagesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetListOfReceivedMessagesResponse> GetListOfReceivedMessagesAsync(tListOfFReceivedInput GetListOfReceivedMessages) {
            GetListOfReceivedMessagesRequest inValue = new GetListOfReceivedMessagesRequest();
            inValue.GetListOfReceivedMessages = GetListOfReceivedMessages;
            return ((dmInfoPortType)(this)).GetListOfReceivedMessagesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSignedDeliveryInfoResponse> dmInfoPortType.GetSignedDeliveryInfoAsync(GetSignedDeliveryInfoRequest request) {
            return base.Channel.GetSignedDeliveryInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSignedDeliveryInfoResponse> GetSignedDeliveryInfoAsync(tIDMessInput GetSignedDeliveryInfo) {
            GetSignedDeliveryInfoRequest inValue = new GetSignedDeliveryInfoRequest();
            inValue.GetSignedDeliveryInfo = GetSignedDeliveryInfo;
            return ((dmInfoPortType)(this)).GetSignedDeliveryInfoAsync(inValue);
        }
    }
}
