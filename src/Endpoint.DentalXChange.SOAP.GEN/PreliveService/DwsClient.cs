namespace PreliveService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DwsClient : System.ServiceModel.ClientBase<Dws>, Dws {
        /// <summary>
        /// Uses the default endpoint
        /// </summary>
        public DwsClient() : 
                base(GetDefaultBinding(), GetDefaultEndpointAddress()) {
            base.Endpoint.Name = DwsClient.EndpointConfiguration.DwsServicePort.ToString();
        }
        
        /// <summary>
        /// Uses a configured endpoint
        /// </summary>
        public DwsClient(EndpointConfiguration endpointConfiguration) : 
                base(GetBindingForEndpoint(endpointConfiguration), GetEndpointAddress(endpointConfiguration)) {
            base.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        /// <summary>
        /// Uses a configured endpoint and custom url
        /// </summary>
        public DwsClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            base.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        /// <summary>
        /// Uses a configured endpoint and custom url
        /// </summary>
        public DwsClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            base.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        /// <summary>
        /// Uses a custom binding and custom url
        /// </summary>
        public DwsClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getPayerListResponse> Dws.getPayerListAsync(getPayerListRequest request) {
            return base.Channel.getPayerListAsync(request);
        }
        
        public System.Threading.Tasks.Task<getPayerListResponse> getPayerListAsync(Credentials credentials, payerListRequest request) {
            getPayerListRequest inValue = new getPayerListRequest();
            inValue.credentials = credentials;
            inValue.request = request;
            return ((Dws)(this)).getPayerListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<updateTerminalResponse> Dws.updateTerminalAsync(updateTerminalRequest request) {
            return base.Channel.updateTerminalAsync(request);
        }
        
        public System.Threading.Tasks.Task<updateTerminalResponse> updateTerminalAsync(Credentials credentials, textRequest request) {
            updateTerminalRequest inValue = new updateTerminalRequest();
            inValue.credentials = credentials;
            inValue.request = request;
            return ((Dws)(this)).updateTerminalAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<validateClaimResponse> Dws.validateClaimAsync(validateClaimRequest request) {
            return base.Channel.validateClaimAsync(request);
        }
        
        public System.Threading.Tasks.Task<validateClaimResponse> validateClaimAsync(Credentials credentials, textRequest request) {
            validateClaimRequest inValue = new validateClaimRequest();
            inValue.credentials = credentials;
            inValue.request = request;
            return ((Dws)(this)).validateClaimAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<submitClaimResponse> Dws.submitClaimAsync(submitClaimRequest request) {
            return base.Channel.submitClaimAsync(request);
        }
        
        public System.Threading.Tasks.Task<submitClaimResponse> submitClaimAsync(Credentials credentials, textRequest request) {
            submitClaimRequest inValue = new submitClaimRequest();
            inValue.credentials = credentials;
            inValue.request = request;
            return ((Dws)(this)).submitClaimAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getEligibilityResponse> Dws.getEligibilityAsync(getEligibilityRequest request) {
            return base.Channel.getEligibilityAsync(request);
        }
        
        public System.Threading.Tasks.Task<getEligibilityResponse> getEligibilityAsync(Credentials credentials, dwsEligRequest request) {
            getEligibilityRequest inValue = new getEligibilityRequest();
            inValue.credentials = credentials;
            inValue.request = request;
            return ((Dws)(this)).getEligibilityAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getClaimStatusResponse> Dws.getClaimStatusAsync(getClaimStatusRequest request) {
            return base.Channel.getClaimStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<getClaimStatusResponse> getClaimStatusAsync(Credentials credentials, dwsClaimStatusRequest request) {
            getClaimStatusRequest inValue = new getClaimStatusRequest();
            inValue.credentials = credentials;
            inValue.request = request;
            return ((Dws)(this)).getClaimStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<lookupEligibilityResponse> Dws.lookupEligibilityAsync(lookupEligibilityRequest request) {
            return base.Channel.lookupEligibilityAsync(request);
        }
        
        public System.Threading.Tasks.Task<lookupEligibilityResponse> lookupEligibilityAsync(Credentials credentials, textRequest request) {
            lookupEligibilityRequest inValue = new lookupEligibilityRequest();
            inValue.credentials = credentials;
            inValue.request = request;
            return ((Dws)(this)).lookupEligibilityAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getUnProcessedEraResponse> Dws.getUnProcessedEraAsync(getUnProcessedEraRequest request) {
            return base.Channel.getUnProcessedEraAsync(request);
        }
        
        public System.Threading.Tasks.Task<getUnProcessedEraResponse> getUnProcessedEraAsync(Credentials credentials, unProcessedEraRequest request) {
            getUnProcessedEraRequest inValue = new getUnProcessedEraRequest();
            inValue.credentials = credentials;
            inValue.request = request;
            return ((Dws)(this)).getUnProcessedEraAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getClaimPaymentListResponse> Dws.getClaimPaymentListAsync(getClaimPaymentListRequest request) {
            return base.Channel.getClaimPaymentListAsync(request);
        }
        
        public System.Threading.Tasks.Task<getClaimPaymentListResponse> getClaimPaymentListAsync(Credentials credentials, claimPaymentListRequest request) {
            getClaimPaymentListRequest inValue = new getClaimPaymentListRequest();
            inValue.credentials = credentials;
            inValue.request = request;
            return ((Dws)(this)).getClaimPaymentListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<lookupFamilyEligibilityResponse> Dws.lookupFamilyEligibilityAsync(lookupFamilyEligibilityRequest request) {
            return base.Channel.lookupFamilyEligibilityAsync(request);
        }
        
        public System.Threading.Tasks.Task<lookupFamilyEligibilityResponse> lookupFamilyEligibilityAsync(Credentials credentials, textRequest request) {
            lookupFamilyEligibilityRequest inValue = new lookupFamilyEligibilityRequest();
            inValue.credentials = credentials;
            inValue.request = request;
            return ((Dws)(this)).lookupFamilyEligibilityAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<lookupTerminalClaimStatusResponse> Dws.lookupTerminalClaimStatusAsync(lookupTerminalClaimStatusRequest request) {
            return base.Channel.lookupTerminalClaimStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<lookupTerminalClaimStatusResponse> lookupTerminalClaimStatusAsync(Credentials credentials, textRequest request) {
            lookupTerminalClaimStatusRequest inValue = new lookupTerminalClaimStatusRequest();
            inValue.credentials = credentials;
            inValue.request = request;
            return ((Dws)(this)).lookupTerminalClaimStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<lookupTerminalEligibilityResponse> Dws.lookupTerminalEligibilityAsync(lookupTerminalEligibilityRequest request) {
            return base.Channel.lookupTerminalEligibilityAsync(request);
        }
        
        public System.Threading.Tasks.Task<lookupTerminalEligibilityResponse> lookupTerminalEligibilityAsync(Credentials credentials, textRequest request) {
            lookupTerminalEligibilityRequest inValue = new lookupTerminalEligibilityRequest();
            inValue.credentials = credentials;
            inValue.request = request;
            return ((Dws)(this)).lookupTerminalEligibilityAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getPayerListServiceResponse> Dws.getPayerListServiceAsync(getPayerListServiceRequest request) {
            return base.Channel.getPayerListServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<getPayerListServiceResponse> getPayerListServiceAsync(Credentials credentials, payerListInfoRequest request) {
            getPayerListServiceRequest inValue = new getPayerListServiceRequest();
            inValue.credentials = credentials;
            inValue.request = request;
            return ((Dws)(this)).getPayerListServiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<lookupClaimStatusResponse> Dws.lookupClaimStatusAsync(lookupClaimStatusRequest request) {
            return base.Channel.lookupClaimStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<lookupClaimStatusResponse> lookupClaimStatusAsync(Credentials credentials, textRequest request) {
            lookupClaimStatusRequest inValue = new lookupClaimStatusRequest();
            inValue.credentials = credentials;
            inValue.request = request;
            return ((Dws)(this)).lookupClaimStatusAsync(inValue);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.DwsServicePort)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.DwsServicePort)) {
                return new System.ServiceModel.EndpointAddress("https://prelive.dentalxchange.com/dws/DwsService");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return GetBindingForEndpoint(EndpointConfiguration.DwsServicePort);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return GetEndpointAddress(EndpointConfiguration.DwsServicePort);
        }
        
        public enum EndpointConfiguration {
            
            DwsServicePort,
        }
    }
}
