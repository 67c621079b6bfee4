namespace BralaNor.Transformer.Services {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GetRfiSoap", Namespace="http://www.bralanor.com/schemas/F2BRFIWebService")]
    public class GetRfi : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ListRfiContentOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListRecentSentFormsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetailsForMatchingRfisOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetailsForMatchingRfisByIntegrationSequenceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRenderedRfiContentItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRenderedRfiContentItemWithParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRenderedRfiContentItemEnvelopeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRenderedRfiContentItemEnvelopeWithParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRenderedRfiEnvelopeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntegrationSequenceForPKIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRfiEnvelopeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFormTemplateOperationCompleted;
        
        public GetRfi() {
            this.Url = "http://dev.bralanor.example:2001/v2/F2BRFIWebService/GetRfi.asmx";
        }
        
        public event ListRfiContentCompletedEventHandler ListRfiContentCompleted;
        
        public event ListRecentSentFormsCompletedEventHandler ListRecentSentFormsCompleted;
        
        public event GetDetailsForMatchingRfisCompletedEventHandler GetDetailsForMatchingRfisCompleted;
        
        public event GetDetailsForMatchingRfisByIntegrationSequenceCompletedEventHandler GetDetailsForMatchingRfisByIntegrationSequenceCompleted;
        
        public event GetRenderedRfiContentItemCompletedEventHandler GetRenderedRfiContentItemCompleted;
        
        public event GetRenderedRfiContentItemWithParametersCompletedEventHandler GetRenderedRfiContentItemWithParametersCompleted;
        
        public event GetRenderedRfiContentItemEnvelopeCompletedEventHandler GetRenderedRfiContentItemEnvelopeCompleted;
        
        public event GetRenderedRfiContentItemEnvelopeWithParametersCompletedEventHandler GetRenderedRfiContentItemEnvelopeWithParametersCompleted;
        
        public event GetRenderedRfiEnvelopeCompletedEventHandler GetRenderedRfiEnvelopeCompleted;
        
        public event GetIntegrationSequenceForPKIdCompletedEventHandler GetIntegrationSequenceForPKIdCompleted;
        
        public event GetRfiEnvelopeCompletedEventHandler GetRfiEnvelopeCompleted;
        
        public event GetFormTemplateCompletedEventHandler GetFormTemplateCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.bralanor.com/schemas/F2BRFIWebService/ListRfiContent", RequestNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", ResponseNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] ListRfiContent(int pLoginCompanyId, string pUsername, string pPassword, int pSearchCompanyId, int pRFIPkId, string pClientProfileHash) {
            object[] results = this.Invoke("ListRfiContent", new object[] {
                        pLoginCompanyId,
                        pUsername,
                        pPassword,
                        pSearchCompanyId,
                        pRFIPkId,
                        pClientProfileHash});
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BeginListRfiContent(int pLoginCompanyId, string pUsername, string pPassword, int pSearchCompanyId, int pRFIPkId, string pClientProfileHash, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ListRfiContent", new object[] {
                        pLoginCompanyId,
                        pUsername,
                        pPassword,
                        pSearchCompanyId,
                        pRFIPkId,
                        pClientProfileHash}, callback, asyncState);
        }
        
        public string[] EndListRfiContent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        public void ListRfiContentAsync(int pLoginCompanyId, string pUsername, string pPassword, int pSearchCompanyId, int pRFIPkId, string pClientProfileHash) {
            this.ListRfiContentAsync(pLoginCompanyId, pUsername, pPassword, pSearchCompanyId, pRFIPkId, pClientProfileHash, null);
        }
        
        public void ListRfiContentAsync(int pLoginCompanyId, string pUsername, string pPassword, int pSearchCompanyId, int pRFIPkId, string pClientProfileHash, object userState) {
            if ((this.ListRfiContentOperationCompleted == null)) {
                this.ListRfiContentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListRfiContentOperationCompleted);
            }
            this.InvokeAsync("ListRfiContent", new object[] {
                        pLoginCompanyId,
                        pUsername,
                        pPassword,
                        pSearchCompanyId,
                        pRFIPkId,
                        pClientProfileHash}, this.ListRfiContentOperationCompleted, userState);
        }
        
        private void OnListRfiContentOperationCompleted(object arg) {
            if ((this.ListRfiContentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListRfiContentCompleted(this, new ListRfiContentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.bralanor.com/schemas/F2BRFIWebService/ListRecentSentForms", RequestNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", ResponseNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RfiContentId[] ListRecentSentForms(int pLoginCompanyId, string pUsername, string pPassword, int pSearchCompanyId, string pFormTemplateId, int pMinRFIPkId, string pMinRFITimestampUTC, string pClientProfileHash) {
            object[] results = this.Invoke("ListRecentSentForms", new object[] {
                        pLoginCompanyId,
                        pUsername,
                        pPassword,
                        pSearchCompanyId,
                        pFormTemplateId,
                        pMinRFIPkId,
                        pMinRFITimestampUTC,
                        pClientProfileHash});
            return ((RfiContentId[])(results[0]));
        }
        
        public System.IAsyncResult BeginListRecentSentForms(int pLoginCompanyId, string pUsername, string pPassword, int pSearchCompanyId, string pFormTemplateId, int pMinRFIPkId, string pMinRFITimestampUTC, string pClientProfileHash, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ListRecentSentForms", new object[] {
                        pLoginCompanyId,
                        pUsername,
                        pPassword,
                        pSearchCompanyId,
                        pFormTemplateId,
                        pMinRFIPkId,
                        pMinRFITimestampUTC,
                        pClientProfileHash}, callback, asyncState);
        }
        
        public RfiContentId[] EndListRecentSentForms(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RfiContentId[])(results[0]));
        }
        
        public void ListRecentSentFormsAsync(int pLoginCompanyId, string pUsername, string pPassword, int pSearchCompanyId, string pFormTemplateId, int pMinRFIPkId, string pMinRFITimestampUTC, string pClientProfileHash) {
            this.ListRecentSentFormsAsync(pLoginCompanyId, pUsername, pPassword, pSearchCompanyId, pFormTemplateId, pMinRFIPkId, pMinRFITimestampUTC, pClientProfileHash, null);
        }
        
        public void ListRecentSentFormsAsync(int pLoginCompanyId, string pUsername, string pPassword, int pSearchCompanyId, string pFormTemplateId, int pMinRFIPkId, string pMinRFITimestampUTC, string pClientProfileHash, object userState) {
            if ((this.ListRecentSentFormsOperationCompleted == null)) {
                this.ListRecentSentFormsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListRecentSentFormsOperationCompleted);
            }
            this.InvokeAsync("ListRecentSentForms", new object[] {
                        pLoginCompanyId,
                        pUsername,
                        pPassword,
                        pSearchCompanyId,
                        pFormTemplateId,
                        pMinRFIPkId,
                        pMinRFITimestampUTC,
                        pClientProfileHash}, this.ListRecentSentFormsOperationCompleted, userState);
        }
        
        private void OnListRecentSentFormsOperationCompleted(object arg) {
            if ((this.ListRecentSentFormsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListRecentSentFormsCompleted(this, new ListRecentSentFormsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.bralanor.com/schemas/F2BRFIWebService/GetDetailsForMatchingRfis", RequestNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", ResponseNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RfiDetail[] GetDetailsForMatchingRfis(int pLoginCompanyId, string pUsername, string pPassword, RfiSearchParameters pCriteria, string pClientProfileHash) {
            object[] results = this.Invoke("GetDetailsForMatchingRfis", new object[] {
                        pLoginCompanyId,
                        pUsername,
                        pPassword,
                        pCriteria,
                        pClientProfileHash});
            return ((RfiDetail[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetDetailsForMatchingRfis(int pLoginCompanyId, string pUsername, string pPassword, RfiSearchParameters pCriteria, string pClientProfileHash, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDetailsForMatchingRfis", new object[] {
                        pLoginCompanyId,
                        pUsername,
                        pPassword,
                        pCriteria,
                        pClientProfileHash}, callback, asyncState);
        }
        
        public RfiDetail[] EndGetDetailsForMatchingRfis(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RfiDetail[])(results[0]));
        }
        
        public void GetDetailsForMatchingRfisAsync(int pLoginCompanyId, string pUsername, string pPassword, RfiSearchParameters pCriteria, string pClientProfileHash) {
            this.GetDetailsForMatchingRfisAsync(pLoginCompanyId, pUsername, pPassword, pCriteria, pClientProfileHash, null);
        }
        
        public void GetDetailsForMatchingRfisAsync(int pLoginCompanyId, string pUsername, string pPassword, RfiSearchParameters pCriteria, string pClientProfileHash, object userState) {
            if ((this.GetDetailsForMatchingRfisOperationCompleted == null)) {
                this.GetDetailsForMatchingRfisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDetailsForMatchingRfisOperationCompleted);
            }
            this.InvokeAsync("GetDetailsForMatchingRfis", new object[] {
                        pLoginCompanyId,
                        pUsername,
                        pPassword,
                        pCriteria,
                        pClientProfileHash}, this.GetDetailsForMatchingRfisOperationCompleted, userState);
        }
        
        private void OnGetDetailsForMatchingRfisOperationCompleted(object arg) {
            if ((this.GetDetailsForMatchingRfisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDetailsForMatchingRfisCompleted(this, new GetDetailsForMatchingRfisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.bralanor.com/schemas/F2BRFIWebService/GetDetailsForMatchingRfisByIntegr" +
            "ationSequence", RequestNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", ResponseNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RfiDetail[] GetDetailsForMatchingRfisByIntegrationSequence(int pLoginCompanyId, string pUsername, string pPassword, RfiSearchParameters pCriteria, int pMinIntegrationSequence, string pClientProfileHash) {
            object[] results = this.Invoke("GetDetailsForMatchingRfisByIntegrationSequence", new object[] {
                        pLoginCompanyId,
                        pUsername,
                        pPassword,
                        pCriteria,
                        pMinIntegrationSequence,
                        pClientProfileHash});
            return ((RfiDetail[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetDetailsForMatchingRfisByIntegrationSequence(int pLoginCompanyId, string pUsername, string pPassword, RfiSearchParameters pCriteria, int pMinIntegrationSequence, string pClientProfileHash, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDetailsForMatchingRfisByIntegrationSequence", new object[] {
                        pLoginCompanyId,
                        pUsername,
                        pPassword,
                        pCriteria,
                        pMinIntegrationSequence,
                        pClientProfileHash}, callback, asyncState);
        }
        
        public RfiDetail[] EndGetDetailsForMatchingRfisByIntegrationSequence(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RfiDetail[])(results[0]));
        }
        
        public void GetDetailsForMatchingRfisByIntegrationSequenceAsync(int pLoginCompanyId, string pUsername, string pPassword, RfiSearchParameters pCriteria, int pMinIntegrationSequence, string pClientProfileHash) {
            this.GetDetailsForMatchingRfisByIntegrationSequenceAsync(pLoginCompanyId, pUsername, pPassword, pCriteria, pMinIntegrationSequence, pClientProfileHash, null);
        }
        
        public void GetDetailsForMatchingRfisByIntegrationSequenceAsync(int pLoginCompanyId, string pUsername, string pPassword, RfiSearchParameters pCriteria, int pMinIntegrationSequence, string pClientProfileHash, object userState) {
            if ((this.GetDetailsForMatchingRfisByIntegrationSequenceOperationCompleted == null)) {
                this.GetDetailsForMatchingRfisByIntegrationSequenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDetailsForMatchingRfisByIntegrationSequenceOperationCompleted);
            }
            this.InvokeAsync("GetDetailsForMatchingRfisByIntegrationSequence", new object[] {
                        pLoginCompanyId,
                        pUsername,
                        pPassword,
                        pCriteria,
                        pMinIntegrationSequence,
                        pClientProfileHash}, this.GetDetailsForMatchingRfisByIntegrationSequenceOperationCompleted, userState);
        }
        
        private void OnGetDetailsForMatchingRfisByIntegrationSequenceOperationCompleted(object arg) {
            if ((this.GetDetailsForMatchingRfisByIntegrationSequenceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDetailsForMatchingRfisByIntegrationSequenceCompleted(this, new GetDetailsForMatchingRfisByIntegrationSequenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.bralanor.com/schemas/F2BRFIWebService/GetRenderedRfiContentItem", RequestNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", ResponseNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetRenderedRfiContentItem(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pFileName, string pFormatList, string pClientProfileHash) {
            object[] results = this.Invoke("GetRenderedRfiContentItem", new object[] {
                        pCompanyId,
                        pUsername,
                        pPassword,
                        pRFIPKId,
                        pFileName,
                        pFormatList,
                        pClientProfileHash});
            return ((byte[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRenderedRfiContentItem(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pFileName, string pFormatList, string pClientProfileHash, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRenderedRfiContentItem", new object[] {
                        pCompanyId,
                        pUsername,
                        pPassword,
                        pRFIPKId,
                        pFileName,
                        pFormatList,
                        pClientProfileHash}, callback, asyncState);
        }
        
        public byte[] EndGetRenderedRfiContentItem(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        public void GetRenderedRfiContentItemAsync(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pFileName, string pFormatList, string pClientProfileHash) {
            this.GetRenderedRfiContentItemAsync(pCompanyId, pUsername, pPassword, pRFIPKId, pFileName, pFormatList, pClientProfileHash, null);
        }
        
        public void GetRenderedRfiContentItemAsync(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pFileName, string pFormatList, string pClientProfileHash, object userState) {
            if ((this.GetRenderedRfiContentItemOperationCompleted == null)) {
                this.GetRenderedRfiContentItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRenderedRfiContentItemOperationCompleted);
            }
            this.InvokeAsync("GetRenderedRfiContentItem", new object[] {
                        pCompanyId,
                        pUsername,
                        pPassword,
                        pRFIPKId,
                        pFileName,
                        pFormatList,
                        pClientProfileHash}, this.GetRenderedRfiContentItemOperationCompleted, userState);
        }
        
        private void OnGetRenderedRfiContentItemOperationCompleted(object arg) {
            if ((this.GetRenderedRfiContentItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRenderedRfiContentItemCompleted(this, new GetRenderedRfiContentItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.bralanor.com/schemas/F2BRFIWebService/GetRenderedRfiContentItemWithPa" +
            "rameters", RequestNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", ResponseNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetRenderedRfiContentItemWithParameters(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pFileName, string pFormatList, string pRenderingParameters, string pClientProfileHash) {
            object[] results = this.Invoke("GetRenderedRfiContentItemWithParameters", new object[] {
                        pCompanyId,
                        pUsername,
                        pPassword,
                        pRFIPKId,
                        pFileName,
                        pFormatList,
                        pRenderingParameters,
                        pClientProfileHash});
            return ((byte[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRenderedRfiContentItemWithParameters(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pFileName, string pFormatList, string pRenderingParameters, string pClientProfileHash, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRenderedRfiContentItemWithParameters", new object[] {
                        pCompanyId,
                        pUsername,
                        pPassword,
                        pRFIPKId,
                        pFileName,
                        pFormatList,
                        pRenderingParameters,
                        pClientProfileHash}, callback, asyncState);
        }
        
        public byte[] EndGetRenderedRfiContentItemWithParameters(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        public void GetRenderedRfiContentItemWithParametersAsync(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pFileName, string pFormatList, string pRenderingParameters, string pClientProfileHash) {
            this.GetRenderedRfiContentItemWithParametersAsync(pCompanyId, pUsername, pPassword, pRFIPKId, pFileName, pFormatList, pRenderingParameters, pClientProfileHash, null);
        }
        
        public void GetRenderedRfiContentItemWithParametersAsync(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pFileName, string pFormatList, string pRenderingParameters, string pClientProfileHash, object userState) {
            if ((this.GetRenderedRfiContentItemWithParametersOperationCompleted == null)) {
                this.GetRenderedRfiContentItemWithParametersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRenderedRfiContentItemWithParametersOperationCompleted);
            }
            this.InvokeAsync("GetRenderedRfiContentItemWithParameters", new object[] {
                        pCompanyId,
                        pUsername,
                        pPassword,
                        pRFIPKId,
                        pFileName,
                        pFormatList,
                        pRenderingParameters,
                        pClientProfileHash}, this.GetRenderedRfiContentItemWithParametersOperationCompleted, userState);
        }
        
        private void OnGetRenderedRfiContentItemWithParametersOperationCompleted(object arg) {
            if ((this.GetRenderedRfiContentItemWithParametersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRenderedRfiContentItemWithParametersCompleted(this, new GetRenderedRfiContentItemWithParametersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.bralanor.com/schemas/F2BRFIWebService/GetRenderedRfiContentItemEnvelo" +
            "pe", RequestNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", ResponseNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetRenderedRfiContentItemEnvelope(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pFileName, string pFormatList, string pClientProfileHash) {
            object[] results = this.Invoke("GetRenderedRfiContentItemEnvelope", new object[] {
                        pCompanyId,
                        pUsername,
                        pPassword,
                        pRFIPKId,
                        pFileName,
                        pFormatList,
                        pClientProfileHash});
            return ((byte[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRenderedRfiContentItemEnvelope(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pFileName, string pFormatList, string pClientProfileHash, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRenderedRfiContentItemEnvelope", new object[] {
                        pCompanyId,
                        pUsername,
                        pPassword,
                        pRFIPKId,
                        pFileName,
                        pFormatList,
                        pClientProfileHash}, callback, asyncState);
        }
        
        public byte[] EndGetRenderedRfiContentItemEnvelope(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        public void GetRenderedRfiContentItemEnvelopeAsync(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pFileName, string pFormatList, string pClientProfileHash) {
            this.GetRenderedRfiContentItemEnvelopeAsync(pCompanyId, pUsername, pPassword, pRFIPKId, pFileName, pFormatList, pClientProfileHash, null);
        }
        
        public void GetRenderedRfiContentItemEnvelopeAsync(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pFileName, string pFormatList, string pClientProfileHash, object userState) {
            if ((this.GetRenderedRfiContentItemEnvelopeOperationCompleted == null)) {
                this.GetRenderedRfiContentItemEnvelopeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRenderedRfiContentItemEnvelopeOperationCompleted);
            }
            this.InvokeAsync("GetRenderedRfiContentItemEnvelope", new object[] {
                        pCompanyId,
                        pUsername,
                        pPassword,
                        pRFIPKId,
                        pFileName,
                        pFormatList,
                        pClientProfileHash}, this.GetRenderedRfiContentItemEnvelopeOperationCompleted, userState);
        }
        
        private void OnGetRenderedRfiContentItemEnvelopeOperationCompleted(object arg) {
            if ((this.GetRenderedRfiContentItemEnvelopeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRenderedRfiContentItemEnvelopeCompleted(this, new GetRenderedRfiContentItemEnvelopeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.bralanor.com/schemas/F2BRFIWebService/GetRenderedRfiContentItemEnvelo" +
            "peWithParameters", RequestNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", ResponseNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetRenderedRfiContentItemEnvelopeWithParameters(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pFileName, string pFormatList, string pRenderingParameters, string pClientProfileHash) {
            object[] results = this.Invoke("GetRenderedRfiContentItemEnvelopeWithParameters", new object[] {
                        pCompanyId,
                        pUsername,
                        pPassword,
                        pRFIPKId,
                        pFileName,
                        pFormatList,
                        pRenderingParameters,
                        pClientProfileHash});
            return ((byte[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRenderedRfiContentItemEnvelopeWithParameters(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pFileName, string pFormatList, string pRenderingParameters, string pClientProfileHash, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRenderedRfiContentItemEnvelopeWithParameters", new object[] {
                        pCompanyId,
                        pUsername,
                        pPassword,
                        pRFIPKId,
                        pFileName,
                        pFormatList,
                        pRenderingParameters,
                        pClientProfileHash}, callback, asyncState);
        }
        
        public byte[] EndGetRenderedRfiContentItemEnvelopeWithParameters(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        public void GetRenderedRfiContentItemEnvelopeWithParametersAsync(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pFileName, string pFormatList, string pRenderingParameters, string pClientProfileHash) {
            this.GetRenderedRfiContentItemEnvelopeWithParametersAsync(pCompanyId, pUsername, pPassword, pRFIPKId, pFileName, pFormatList, pRenderingParameters, pClientProfileHash, null);
        }
        
        public void GetRenderedRfiContentItemEnvelopeWithParametersAsync(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pFileName, string pFormatList, string pRenderingParameters, string pClientProfileHash, object userState) {
            if ((this.GetRenderedRfiContentItemEnvelopeWithParametersOperationCompleted == null)) {
                this.GetRenderedRfiContentItemEnvelopeWithParametersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRenderedRfiContentItemEnvelopeWithParametersOperationCompleted);
            }
            this.InvokeAsync("GetRenderedRfiContentItemEnvelopeWithParameters", new object[] {
                        pCompanyId,
                        pUsername,
                        pPassword,
                        pRFIPKId,
                        pFileName,
                        pFormatList,
                        pRenderingParameters,
                        pClientProfileHash}, this.GetRenderedRfiContentItemEnvelopeWithParametersOperationCompleted, userState);
        }
        
        private void OnGetRenderedRfiContentItemEnvelopeWithParametersOperationCompleted(object arg) {
            if ((this.GetRenderedRfiContentItemEnvelopeWithParametersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRenderedRfiContentItemEnvelopeWithParametersCompleted(this, new GetRenderedRfiContentItemEnvelopeWithParametersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.bralanor.com/schemas/F2BRFIWebService/GetRenderedRfiEnvelope", RequestNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", ResponseNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RenderedRfiWithIndex GetRenderedRfiEnvelope(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, RenderSpec[] pFormats, string pClientProfileHash) {
            object[] results = this.Invoke("GetRenderedRfiEnvelope", new object[] {
                        pCompanyId,
                        pUsername,
                        pPassword,
                        pRFIPKId,
                        pFormats,
                        pClientProfileHash});
            return ((RenderedRfiWithIndex)(results[0]));
        }
        
        public System.IAsyncResult BeginGetRenderedRfiEnvelope(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, RenderSpec[] pFormats, string pClientProfileHash, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRenderedRfiEnvelope", new object[] {
                        pCompanyId,
                        pUsername,
                        pPassword,
                        pRFIPKId,
                        pFormats,
                        pClientProfileHash}, callback, asyncState);
        }
        
        public RenderedRfiWithIndex EndGetRenderedRfiEnvelope(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RenderedRfiWithIndex)(results[0]));
        }
        
        public void GetRenderedRfiEnvelopeAsync(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, RenderSpec[] pFormats, string pClientProfileHash) {
            this.GetRenderedRfiEnvelopeAsync(pCompanyId, pUsername, pPassword, pRFIPKId, pFormats, pClientProfileHash, null);
        }
        
        public void GetRenderedRfiEnvelopeAsync(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, RenderSpec[] pFormats, string pClientProfileHash, object userState) {
            if ((this.GetRenderedRfiEnvelopeOperationCompleted == null)) {
                this.GetRenderedRfiEnvelopeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRenderedRfiEnvelopeOperationCompleted);
            }
            this.InvokeAsync("GetRenderedRfiEnvelope", new object[] {
                        pCompanyId,
                        pUsername,
                        pPassword,
                        pRFIPKId,
                        pFormats,
                        pClientProfileHash}, this.GetRenderedRfiEnvelopeOperationCompleted, userState);
        }
        
        private void OnGetRenderedRfiEnvelopeOperationCompleted(object arg) {
            if ((this.GetRenderedRfiEnvelopeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRenderedRfiEnvelopeCompleted(this, new GetRenderedRfiEnvelopeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.bralanor.com/schemas/F2BRFIWebService/GetIntegrationSequenceForPKId", RequestNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", ResponseNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetIntegrationSequenceForPKId(int pRFIPKId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> pCompanyId, string pUsername, string pPassword) {
            object[] results = this.Invoke("GetIntegrationSequenceForPKId", new object[] {
                        pRFIPKId,
                        pCompanyId,
                        pUsername,
                        pPassword});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetIntegrationSequenceForPKId(int pRFIPKId, System.Nullable<int> pCompanyId, string pUsername, string pPassword, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetIntegrationSequenceForPKId", new object[] {
                        pRFIPKId,
                        pCompanyId,
                        pUsername,
                        pPassword}, callback, asyncState);
        }
        
        public int EndGetIntegrationSequenceForPKId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void GetIntegrationSequenceForPKIdAsync(int pRFIPKId, System.Nullable<int> pCompanyId, string pUsername, string pPassword) {
            this.GetIntegrationSequenceForPKIdAsync(pRFIPKId, pCompanyId, pUsername, pPassword, null);
        }
        
        public void GetIntegrationSequenceForPKIdAsync(int pRFIPKId, System.Nullable<int> pCompanyId, string pUsername, string pPassword, object userState) {
            if ((this.GetIntegrationSequenceForPKIdOperationCompleted == null)) {
                this.GetIntegrationSequenceForPKIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIntegrationSequenceForPKIdOperationCompleted);
            }
            this.InvokeAsync("GetIntegrationSequenceForPKId", new object[] {
                        pRFIPKId,
                        pCompanyId,
                        pUsername,
                        pPassword}, this.GetIntegrationSequenceForPKIdOperationCompleted, userState);
        }
        
        private void OnGetIntegrationSequenceForPKIdOperationCompleted(object arg) {
            if ((this.GetIntegrationSequenceForPKIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIntegrationSequenceForPKIdCompleted(this, new GetIntegrationSequenceForPKIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.bralanor.com/schemas/F2BRFIWebService/GetRfiEnvelope", RequestNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", ResponseNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetRfiEnvelope(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pClientProfileHash) {
            object[] results = this.Invoke("GetRfiEnvelope", new object[] {
                        pCompanyId,
                        pUsername,
                        pPassword,
                        pRFIPKId,
                        pClientProfileHash});
            return ((byte[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRfiEnvelope(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pClientProfileHash, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRfiEnvelope", new object[] {
                        pCompanyId,
                        pUsername,
                        pPassword,
                        pRFIPKId,
                        pClientProfileHash}, callback, asyncState);
        }
        
        public byte[] EndGetRfiEnvelope(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        public void GetRfiEnvelopeAsync(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pClientProfileHash) {
            this.GetRfiEnvelopeAsync(pCompanyId, pUsername, pPassword, pRFIPKId, pClientProfileHash, null);
        }
        
        public void GetRfiEnvelopeAsync(int pCompanyId, string pUsername, string pPassword, int pRFIPKId, string pClientProfileHash, object userState) {
            if ((this.GetRfiEnvelopeOperationCompleted == null)) {
                this.GetRfiEnvelopeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRfiEnvelopeOperationCompleted);
            }
            this.InvokeAsync("GetRfiEnvelope", new object[] {
                        pCompanyId,
                        pUsername,
                        pPassword,
                        pRFIPKId,
                        pClientProfileHash}, this.GetRfiEnvelopeOperationCompleted, userState);
        }
        
        private void OnGetRfiEnvelopeOperationCompleted(object arg) {
            if ((this.GetRfiEnvelopeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRfiEnvelopeCompleted(this, new GetRfiEnvelopeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.bralanor.com/schemas/F2BRFIWebService/GetFormTemplate", RequestNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", ResponseNamespace="http://www.bralanor.com/schemas/F2BRFIWebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetFormTemplate(int pCompanyId, string pUsername, string pPassword, System.Guid pTemplateResourceId, string pClientProfileHash) {
            object[] results = this.Invoke("GetFormTemplate", new object[] {
                        pCompanyId,
                        pUsername,
                        pPassword,
                        pTemplateResourceId,
                        pClientProfileHash});
            return ((byte[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetFormTemplate(int pCompanyId, string pUsername, string pPassword, System.Guid pTemplateResourceId, string pClientProfileHash, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFormTemplate", new object[] {
                        pCompanyId,
                        pUsername,
                        pPassword,
                        pTemplateResourceId,
                        pClientProfileHash}, callback, asyncState);
        }
        
        public byte[] EndGetFormTemplate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        public void GetFormTemplateAsync(int pCompanyId, string pUsername, string pPassword, System.Guid pTemplateResourceId, string pClientProfileHash) {
            this.GetFormTemplateAsync(pCompanyId, pUsername, pPassword, pTemplateResourceId, pClientProfileHash, null);
        }
        
        public void GetFormTemplateAsync(int pCompanyId, string pUsername, string pPassword, System.Guid pTemplateResourceId, string pClientProfileHash, object userState) {
            if ((this.GetFormTemplateOperationCompleted == null)) {
                this.GetFormTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFormTemplateOperationCompleted);
            }
            this.InvokeAsync("GetFormTemplate", new object[] {
                        pCompanyId,
                        pUsername,
                        pPassword,
                        pTemplateResourceId,
                        pClientProfileHash}, this.GetFormTemplateOperationCompleted, userState);
        }
        
        private void OnGetFormTemplateOperationCompleted(object arg) {
            if ((this.GetFormTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFormTemplateCompleted(this, new GetFormTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
