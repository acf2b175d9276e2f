namespace Mirinex.ISDS.VoDZ {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class dmVoDZPortTypeClient : System.ServiceModel.ClientBase<dmVoDZPortType>, dmVoDZPortType {
        
        public dmVoDZPortTypeClient() : 
                base(dmVoDZPortTypeClient.GetDefaultBinding(), dmVoDZPortTypeClient.GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.dmVoDZPortType.ToString();
        }
        
        public dmVoDZPortTypeClient(EndpointConfiguration endpointConfiguration) : 
                base(dmVoDZPortTypeClient.GetBindingForEndpoint(endpointConfiguration), dmVoDZPortTypeClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public dmVoDZPortTypeClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(dmVoDZPortTypeClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public dmVoDZPortTypeClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(dmVoDZPortTypeClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public dmVoDZPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadAttachmentResponse1> dmVoDZPortType.UploadAttachmentAsync(UploadAttachmentRequest request) {
            return base.Channel.UploadAttachmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<UploadAttachmentResponse1> UploadAttachmentAsync(UploadAttachment UploadAttachment) {
            UploadAttachmentRequest inValue = new UploadAttachmentRequest();
            inValue.UploadAttachment = UploadAttachment;
            return ((dmVoDZPortType)(this)).UploadAttachmentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DownloadAttachmentResponse1> dmVoDZPortType.DownloadAttachmentAsync(DownloadAttachmentRequest request) {
            return base.Channel.DownloadAttachmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<DownloadAttachmentResponse1> DownloadAttachmentAsync(DownloadAttachment DownloadAttachment) {
            DownloadAttachmentRequest inValue = new DownloadAttachmentRequest();
            inValue.DownloadAttachment = DownloadAttachment;
            return ((dmVoDZPortType)(this)).DownloadAttachmentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreateBigMessageResponse> dmVoDZPortType.CreateBigMessageAsync(CreateBigMessageRequest request) {
            return base.Channel.CreateBigMessageAsync(request);
        }
        
        public System.Threading.Tasks.Task<CreateBigMessageResponse> CreateBigMessageAsync(tBigMessageInput CreateBigMessage) {
            CreateBigMessageRequest inValue = new CreateBigMessageRequest();
            inValue.CreateBigMessage = CreateBigMessage;
            return ((dmVoDZPortType)(this)).CreateBigMessageAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AuthenticateBigMessageResponse1> dmVoDZPortType.AuthenticateBigMessageAsync(AuthenticateBigMessageRequest request) {
            return base.Channel.AuthenticateBigMessageAsync(request);
        }
        
        public System.Threading.Tasks.Task<AuthenticateBigMessageResponse1> AuthenticateBigMessageAsync(AuthenticateBigMessage AuthenticateBigMessage) {
            AuthenticateBigMessageRequest inValue = new AuthenticateBigMessageRequest();
            inValue.AuthenticateBigMessage = AuthenticateBigMessage;
            return ((dmVoDZPortType)(this)).AuthenticateBigMessageAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SignedBigMessageDownloadResponse1> dmVoDZPortType.SignedBigMessageDownloadAsync(SignedBigMessageDownloadRequest request) {
            return base.Channel.SignedBigMessageDownloadAsync(request);
        }
        
        public System.Threading.Tasks.Task<SignedBigMessageDownloadResponse1> SignedBigMessageDownloadAsync(SignedBigMessageDownload SignedBigMessageDownload) {
            SignedBigMessageDownloadRequest inValue = new SignedBigMessageDownloadRequest();
            inValue.SignedBigMessageDownload = SignedBigMessageDownload;
            return ((dmVoDZPortType)(this)).SignedBigMessageDownloadAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SignedSentBigMessageDownloadResponse1> dmVoDZPortType.SignedSentBigMessageDownloadAsync(SignedSentBigMessageDownloadRequest request) {
            return base.Channel.SignedSentBigMessageDownloadAsync(request);
        }
        
        public System.Threading.Tasks.Task<SignedSentBigMessageDownloadResponse1> SignedSentBigMessageDownloadAsync(SignedSentBigMessageDownload SignedSentBigMessageDownload) {
            SignedSentBigMessageDownloadRequest inValue = new SignedSentBigMessageDownloadRequest();
            inValue.SignedSentBigMessageDownload = SignedSentBigMessageDownload;
            return ((dmVoDZPortType)(this)).SignedSentBigMessageDownloadAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BigMessageDownloadResponse1> dmVoDZPortType.BigMessageDownloadAsync(BigMessageDownloadRequest request) {
            return base.Channel.BigMessageDownloadAsync(request);
        }
        
        public System.Threading.Tasks.Task<BigMessageDownloadResponse1> BigMessageDownloadAsync(BigMessageDownload BigMessageDownload) {
            BigMessageDownloadRequest inValue = new BigMessageDownloadRequest();
            inValue.BigMessageDownload = BigMessageDownload;
            return ((dmVoDZPortType)(this)).BigMessageDownloadAsync(inValue);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.dmVoDZPortType)) {
                System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
                System.ServiceModel.Channels.TextMessageEncodingBindingElement textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
                textBindingElement.MessageVersion = System.ServiceModel.Channels.MessageVersion.CreateVersion(System.ServiceModel.EnvelopeVersion.Soap12, System.ServiceModel.Channels.AddressingVersion.None);
                result.Elements.Add(textBindingElement);
                System.ServiceModel.Channels.HttpsTransportBindingElement httpsBindingElement = new System.ServiceModel.Channels.HttpsTransportBindingElement();
                httpsBindingElement.AllowCookies = true;
                httpsBindingElement.MaxBufferSize = int.MaxValue;
                httpsBindingElement.MaxReceivedMessageSize = int.MaxValue;
                result.Elements.Add(httpsBindingElement);
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.dmVoDZPortType)) {
                return new System.ServiceModel.EndpointAddress("https://ws2.mojedatovaschranka.cz/DS/vodz");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return dmVoDZPortTypeClient.GetBindingForEndpoint(EndpointConfiguration.dmVoDZPortType);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return dmVoDZPortTypeClient.GetEndpointAddress(EndpointConfiguration.dmVoDZPortType);
        }
        
        public enum EndpointConfiguration {
            
            dmVoDZPortType,
        }
    }
}
