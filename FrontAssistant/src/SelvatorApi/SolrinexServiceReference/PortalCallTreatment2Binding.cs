namespace SelvatorApi.SolrinexServiceReference {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Record))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PortalCallTreatment2Binding", Namespace="http://www.solrinex.com/CallTreatment2")]
    public class PortalCallTreatment2Binding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback isOOSForwardAvailableOperationCompleted;
        
        private System.Threading.SendOrPostCallback getOOSForwardNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback setOOSForwardNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback getRemoteModeSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback setRemoteModeSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCallTreatmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback addCallTreatmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback modifyCallTreatmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteCallTreatmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSelectiveForwardingDestinationOperationCompleted;
        
        private System.Threading.SendOrPostCallback setSelectiveForwardingDestinationOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCallTreatmentFeaturesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCallTreatmentRecordByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDefaultCallTreatmentRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback setDefaultCallTreatmentRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback isExternalForwardingAllowedOperationCompleted;
        
        private System.Threading.SendOrPostCallback hasRemoteOperationCompleted;
        
        private System.Threading.SendOrPostCallback isCallJumpShowCallerIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback setCallJumpShowCallerIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback isCallJumpAvailableOperationCompleted;
        
        private System.Threading.SendOrPostCallback getMaxFindMeNumbersOperationCompleted;
        
        private System.Threading.SendOrPostCallback getForwardRingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback setForwardRingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback isFindMeAvailableOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllFindMeListsOperationCompleted;
        
        private System.Threading.SendOrPostCallback addFindMeListOperationCompleted;
        
        private System.Threading.SendOrPostCallback modifyFindMeListOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteFindMeListsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFindMeListRecordByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNextAvailableFindMeListIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllFindMeNumbersOperationCompleted;
        
        private System.Threading.SendOrPostCallback addFindMeNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback modifyFindMeNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteFindMeNumbersOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFindMeNumberRecordByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback setFindMeNumberPrecedenceOperationCompleted;
        
        private System.Threading.SendOrPostCallback raiseFindMeNumberPrecedenceOperationCompleted;
        
        private System.Threading.SendOrPostCallback lowerFindMeNumberPrecedenceOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllCallJumpNumbersOperationCompleted;
        
        private System.Threading.SendOrPostCallback addCallJumpNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback modifyCallJumpNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteCallJumpNumbersOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCallJumpNumberRecordByIDOperationCompleted;
        
        /// <remarks/>
        public event isOOSForwardAvailableCompletedEventHandler isOOSForwardAvailableCompleted;
        
        /// <remarks/>
        public event getOOSForwardNumberCompletedEventHandler getOOSForwardNumberCompleted;
        
        /// <remarks/>
        public event setOOSForwardNumberCompletedEventHandler setOOSForwardNumberCompleted;
        
        /// <remarks/>
        public event getRemoteModeSettingsCompletedEventHandler getRemoteModeSettingsCompleted;
        
        /// <remarks/>
        public event setRemoteModeSettingsCompletedEventHandler setRemoteModeSettingsCompleted;
        
        /// <remarks/>
        public event getCallTreatmentCompletedEventHandler getCallTreatmentCompleted;
        
        /// <remarks/>
        public event addCallTreatmentCompletedEventHandler addCallTreatmentCompleted;
        
        /// <remarks/>
        public event modifyCallTreatmentCompletedEventHandler modifyCallTreatmentCompleted;
        
        /// <remarks/>
        public event deleteCallTreatmentCompletedEventHandler deleteCallTreatmentCompleted;
        
        /// <remarks/>
        public event getSelectiveForwardingDestinationCompletedEventHandler getSelectiveForwardingDestinationCompleted;
        
        /// <remarks/>
        public event setSelectiveForwardingDestinationCompletedEventHandler setSelectiveForwardingDestinationCompleted;
        
        /// <remarks/>
        public event getCallTreatmentFeaturesCompletedEventHandler getCallTreatmentFeaturesCompleted;
        
        /// <remarks/>
        public event getCallTreatmentRecordByIDCompletedEventHandler getCallTreatmentRecordByIDCompleted;
        
        /// <remarks/>
        public event getDefaultCallTreatmentRecordCompletedEventHandler getDefaultCallTreatmentRecordCompleted;
        
        /// <remarks/>
        public event setDefaultCallTreatmentRecordCompletedEventHandler setDefaultCallTreatmentRecordCompleted;
        
        /// <remarks/>
        public event isExternalForwardingAllowedCompletedEventHandler isExternalForwardingAllowedCompleted;
        
        /// <remarks/>
        public event hasRemoteCompletedEventHandler hasRemoteCompleted;
        
        /// <remarks/>
        public event isCallJumpShowCallerIDCompletedEventHandler isCallJumpShowCallerIDCompleted;
        
        /// <remarks/>
        public event setCallJumpShowCallerIDCompletedEventHandler setCallJumpShowCallerIDCompleted;
        
        /// <remarks/>
        public event isCallJumpAvailableCompletedEventHandler isCallJumpAvailableCompleted;
        
        /// <remarks/>
        public event getMaxFindMeNumbersCompletedEventHandler getMaxFindMeNumbersCompleted;
        
        /// <remarks/>
        public event getForwardRingsCompletedEventHandler getForwardRingsCompleted;
        
        /// <remarks/>
        public event setForwardRingsCompletedEventHandler setForwardRingsCompleted;
        
        /// <remarks/>
        public event isFindMeAvailableCompletedEventHandler isFindMeAvailableCompleted;
        
        /// <remarks/>
        public event getAllFindMeListsCompletedEventHandler getAllFindMeListsCompleted;
        
        /// <remarks/>
        public event addFindMeListCompletedEventHandler addFindMeListCompleted;
        
        /// <remarks/>
        public event modifyFindMeListCompletedEventHandler modifyFindMeListCompleted;
        
        /// <remarks/>
        public event deleteFindMeListsCompletedEventHandler deleteFindMeListsCompleted;
        
        /// <remarks/>
        public event getFindMeListRecordByIDCompletedEventHandler getFindMeListRecordByIDCompleted;
        
        /// <remarks/>
        public event getNextAvailableFindMeListIDCompletedEventHandler getNextAvailableFindMeListIDCompleted;
        
        /// <remarks/>
        public event getAllFindMeNumbersCompletedEventHandler getAllFindMeNumbersCompleted;
        
        /// <remarks/>
        public event addFindMeNumberCompletedEventHandler addFindMeNumberCompleted;
        
        /// <remarks/>
        public event modifyFindMeNumberCompletedEventHandler modifyFindMeNumberCompleted;
        
        /// <remarks/>
        public event deleteFindMeNumbersCompletedEventHandler deleteFindMeNumbersCompleted;
        
        /// <remarks/>
        public event getFindMeNumberRecordByIDCompletedEventHandler getFindMeNumberRecordByIDCompleted;
        
        /// <remarks/>
        public event setFindMeNumberPrecedenceCompletedEventHandler setFindMeNumberPrecedenceCompleted;
        
        /// <remarks/>
        public event raiseFindMeNumberPrecedenceCompletedEventHandler raiseFindMeNumberPrecedenceCompleted;
        
        /// <remarks/>
        public event lowerFindMeNumberPrecedenceCompletedEventHandler lowerFindMeNumberPrecedenceCompleted;
        
        /// <remarks/>
        public event getAllCallJumpNumbersCompletedEventHandler getAllCallJumpNumbersCompleted;
        
        /// <remarks/>
        public event addCallJumpNumberCompletedEventHandler addCallJumpNumberCompleted;
        
        /// <remarks/>
        public event modifyCallJumpNumberCompletedEventHandler modifyCallJumpNumberCompleted;
        
        /// <remarks/>
        public event deleteCallJumpNumbersCompletedEventHandler deleteCallJumpNumbersCompleted;
        
        /// <remarks/>
        public event getCallJumpNumberRecordByIDCompletedEventHandler getCallJumpNumberRecordByIDCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="isOOSForwardAvailable_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool isOOSForwardAvailable(string user) {
            object[] results = this.Invoke("isOOSForwardAvailable", new object[] {
                        user});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginisOOSForwardAvailable(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isOOSForwardAvailable", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndisOOSForwardAvailable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void isOOSForwardAvailableAsync(string user) {
            this.isOOSForwardAvailableAsync(user, null);
        }
        
        /// <remarks/>
        public void isOOSForwardAvailableAsync(string user, object userState) {
            if ((this.isOOSForwardAvailableOperationCompleted == null)) {
                this.isOOSForwardAvailableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnisOOSForwardAvailableOperationCompleted);
            }
            this.InvokeAsync("isOOSForwardAvailable", new object[] {
                        user}, this.isOOSForwardAvailableOperationCompleted, userState);
        }
        
        private void OnisOOSForwardAvailableOperationCompleted(object arg) {
            if ((this.isOOSForwardAvailableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.isOOSForwardAvailableCompleted(this, new isOOSForwardAvailableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="getOOSForwardNumber_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string getOOSForwardNumber(string user) {
            object[] results = this.Invoke("getOOSForwardNumber", new object[] {
                        user});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetOOSForwardNumber(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getOOSForwardNumber", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndgetOOSForwardNumber(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getOOSForwardNumberAsync(string user) {
            this.getOOSForwardNumberAsync(user, null);
        }
        
        /// <remarks/>
        public void getOOSForwardNumberAsync(string user, object userState) {
            if ((this.getOOSForwardNumberOperationCompleted == null)) {
                this.getOOSForwardNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetOOSForwardNumberOperationCompleted);
            }
            this.InvokeAsync("getOOSForwardNumber", new object[] {
                        user}, this.getOOSForwardNumberOperationCompleted, userState);
        }
        
        private void OngetOOSForwardNumberOperationCompleted(object arg) {
            if ((this.getOOSForwardNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getOOSForwardNumberCompleted(this, new getOOSForwardNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="setOOSForwardNumber_response")]
        public void setOOSForwardNumber(string user, string oosForwardNumber) {
            this.Invoke("setOOSForwardNumber", new object[] {
                        user,
                        oosForwardNumber});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetOOSForwardNumber(string user, string oosForwardNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setOOSForwardNumber", new object[] {
                        user,
                        oosForwardNumber}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndsetOOSForwardNumber(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void setOOSForwardNumberAsync(string user, string oosForwardNumber) {
            this.setOOSForwardNumberAsync(user, oosForwardNumber, null);
        }
        
        /// <remarks/>
        public void setOOSForwardNumberAsync(string user, string oosForwardNumber, object userState) {
            if ((this.setOOSForwardNumberOperationCompleted == null)) {
                this.setOOSForwardNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetOOSForwardNumberOperationCompleted);
            }
            this.InvokeAsync("setOOSForwardNumber", new object[] {
                        user,
                        oosForwardNumber}, this.setOOSForwardNumberOperationCompleted, userState);
        }
        
        private void OnsetOOSForwardNumberOperationCompleted(object arg) {
            if ((this.setOOSForwardNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setOOSForwardNumberCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="getRemoteModeSettings_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public RemoteModeSettings getRemoteModeSettings(string user) {
            object[] results = this.Invoke("getRemoteModeSettings", new object[] {
                        user});
            return ((RemoteModeSettings)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetRemoteModeSettings(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getRemoteModeSettings", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public RemoteModeSettings EndgetRemoteModeSettings(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RemoteModeSettings)(results[0]));
        }
        
        /// <remarks/>
        public void getRemoteModeSettingsAsync(string user) {
            this.getRemoteModeSettingsAsync(user, null);
        }
        
        /// <remarks/>
        public void getRemoteModeSettingsAsync(string user, object userState) {
            if ((this.getRemoteModeSettingsOperationCompleted == null)) {
                this.getRemoteModeSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetRemoteModeSettingsOperationCompleted);
            }
            this.InvokeAsync("getRemoteModeSettings", new object[] {
                        user}, this.getRemoteModeSettingsOperationCompleted, userState);
        }
        
        private void OngetRemoteModeSettingsOperationCompleted(object arg) {
            if ((this.getRemoteModeSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getRemoteModeSettingsCompleted(this, new getRemoteModeSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="setRemoteModeSettings_response")]
        public void setRemoteModeSettings(string user, RemoteModeSettings settings) {
            this.Invoke("setRemoteModeSettings", new object[] {
                        user,
                        settings});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetRemoteModeSettings(string user, RemoteModeSettings settings, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setRemoteModeSettings", new object[] {
                        user,
                        settings}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndsetRemoteModeSettings(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void setRemoteModeSettingsAsync(string user, RemoteModeSettings settings) {
            this.setRemoteModeSettingsAsync(user, settings, null);
        }
        
        /// <remarks/>
        public void setRemoteModeSettingsAsync(string user, RemoteModeSettings settings, object userState) {
            if ((this.setRemoteModeSettingsOperationCompleted == null)) {
                this.setRemoteModeSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetRemoteModeSettingsOperationCompleted);
            }
            this.InvokeAsync("setRemoteModeSettings", new object[] {
                        user,
                        settings}, this.setRemoteModeSettingsOperationCompleted, userState);
        }
        
        private void OnsetRemoteModeSettingsOperationCompleted(object arg) {
            if ((this.setRemoteModeSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setRemoteModeSettingsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="getCallTreatment_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public CallTreatment2Record[] getCallTreatment(string user, CallTreatmentSortCriteria sortCriteria, bool reverse) {
            object[] results = this.Invoke("getCallTreatment", new object[] {
                        user,
                        sortCriteria,
                        reverse});
            return ((CallTreatment2Record[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetCallTreatment(string user, CallTreatmentSortCriteria sortCriteria, bool reverse, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCallTreatment", new object[] {
                        user,
                        sortCriteria,
                        reverse}, callback, asyncState);
        }
        
        /// <remarks/>
        public CallTreatment2Record[] EndgetCallTreatment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CallTreatment2Record[])(results[0]));
        }
        
        /// <remarks/>
        public void getCallTreatmentAsync(string user, CallTreatmentSortCriteria sortCriteria, bool reverse) {
            this.getCallTreatmentAsync(user, sortCriteria, reverse, null);
        }
        
        /// <remarks/>
        public void getCallTreatmentAsync(string user, CallTreatmentSortCriteria sortCriteria, bool reverse, object userState) {
            if ((this.getCallTreatmentOperationCompleted == null)) {
                this.getCallTreatmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCallTreatmentOperationCompleted);
            }
            this.InvokeAsync("getCallTreatment", new object[] {
                        user,
                        sortCriteria,
                        reverse}, this.getCallTreatmentOperationCompleted, userState);
        }
        
        private void OngetCallTreatmentOperationCompleted(object arg) {
            if ((this.getCallTreatmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCallTreatmentCompleted(this, new getCallTreatmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="addCallTreatment_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string addCallTreatment(string user, CallTreatment2Record newRecord) {
            object[] results = this.Invoke("addCallTreatment", new object[] {
                        user,
                        newRecord});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginaddCallTreatment(string user, CallTreatment2Record newRecord, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addCallTreatment", new object[] {
                        user,
                        newRecord}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndaddCallTreatment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void addCallTreatmentAsync(string user, CallTreatment2Record newRecord) {
            this.addCallTreatmentAsync(user, newRecord, null);
        }
        
        /// <remarks/>
        public void addCallTreatmentAsync(string user, CallTreatment2Record newRecord, object userState) {
            if ((this.addCallTreatmentOperationCompleted == null)) {
                this.addCallTreatmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddCallTreatmentOperationCompleted);
            }
            this.InvokeAsync("addCallTreatment", new object[] {
                        user,
                        newRecord}, this.addCallTreatmentOperationCompleted, userState);
        }
        
        private void OnaddCallTreatmentOperationCompleted(object arg) {
            if ((this.addCallTreatmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addCallTreatmentCompleted(this, new addCallTreatmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="modifyCallTreatment_response")]
        public void modifyCallTreatment(string user, CallTreatment2Record modRecord) {
            this.Invoke("modifyCallTreatment", new object[] {
                        user,
                        modRecord});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginmodifyCallTreatment(string user, CallTreatment2Record modRecord, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("modifyCallTreatment", new object[] {
                        user,
                        modRecord}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndmodifyCallTreatment(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void modifyCallTreatmentAsync(string user, CallTreatment2Record modRecord) {
            this.modifyCallTreatmentAsync(user, modRecord, null);
        }
        
        /// <remarks/>
        public void modifyCallTreatmentAsync(string user, CallTreatment2Record modRecord, object userState) {
            if ((this.modifyCallTreatmentOperationCompleted == null)) {
                this.modifyCallTreatmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyCallTreatmentOperationCompleted);
            }
            this.InvokeAsync("modifyCallTreatment", new object[] {
                        user,
                        modRecord}, this.modifyCallTreatmentOperationCompleted, userState);
        }
        
        private void OnmodifyCallTreatmentOperationCompleted(object arg) {
            if ((this.modifyCallTreatmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifyCallTreatmentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="deleteCallTreatment_response")]
        public void deleteCallTreatment(string user, [System.Xml.Serialization.XmlElementAttribute("modRecord")] string[] modRecord) {
            this.Invoke("deleteCallTreatment", new object[] {
                        user,
                        modRecord});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteCallTreatment(string user, string[] modRecord, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteCallTreatment", new object[] {
                        user,
                        modRecord}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EnddeleteCallTreatment(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void deleteCallTreatmentAsync(string user, string[] modRecord) {
            this.deleteCallTreatmentAsync(user, modRecord, null);
        }
        
        /// <remarks/>
        public void deleteCallTreatmentAsync(string user, string[] modRecord, object userState) {
            if ((this.deleteCallTreatmentOperationCompleted == null)) {
                this.deleteCallTreatmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteCallTreatmentOperationCompleted);
            }
            this.InvokeAsync("deleteCallTreatment", new object[] {
                        user,
                        modRecord}, this.deleteCallTreatmentOperationCompleted, userState);
        }
        
        private void OndeleteCallTreatmentOperationCompleted(object arg) {
            if ((this.deleteCallTreatmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteCallTreatmentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="getSelectiveForwardingDestination_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string getSelectiveForwardingDestination(string user) {
            object[] results = this.Invoke("getSelectiveForwardingDestination", new object[] {
                        user});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetSelectiveForwardingDestination(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getSelectiveForwardingDestination", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndgetSelectiveForwardingDestination(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getSelectiveForwardingDestinationAsync(string user) {
            this.getSelectiveForwardingDestinationAsync(user, null);
        }
        
        /// <remarks/>
        public void getSelectiveForwardingDestinationAsync(string user, object userState) {
            if ((this.getSelectiveForwardingDestinationOperationCompleted == null)) {
                this.getSelectiveForwardingDestinationOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSelectiveForwardingDestinationOperationCompleted);
            }
            this.InvokeAsync("getSelectiveForwardingDestination", new object[] {
                        user}, this.getSelectiveForwardingDestinationOperationCompleted, userState);
        }
        
        private void OngetSelectiveForwardingDestinationOperationCompleted(object arg) {
            if ((this.getSelectiveForwardingDestinationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSelectiveForwardingDestinationCompleted(this, new getSelectiveForwardingDestinationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="setSelectiveForwardingDestination_response")]
        public void setSelectiveForwardingDestination(string user, string destinationNumber) {
            this.Invoke("setSelectiveForwardingDestination", new object[] {
                        user,
                        destinationNumber});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetSelectiveForwardingDestination(string user, string destinationNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setSelectiveForwardingDestination", new object[] {
                        user,
                        destinationNumber}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndsetSelectiveForwardingDestination(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void setSelectiveForwardingDestinationAsync(string user, string destinationNumber) {
            this.setSelectiveForwardingDestinationAsync(user, destinationNumber, null);
        }
        
        /// <remarks/>
        public void setSelectiveForwardingDestinationAsync(string user, string destinationNumber, object userState) {
            if ((this.setSelectiveForwardingDestinationOperationCompleted == null)) {
                this.setSelectiveForwardingDestinationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetSelectiveForwardingDestinationOperationCompleted);
            }
            this.InvokeAsync("setSelectiveForwardingDestination", new object[] {
                        user,
                        destinationNumber}, this.setSelectiveForwardingDestinationOperationCompleted, userState);
        }
        
        private void OnsetSelectiveForwardingDestinationOperationCompleted(object arg) {
            if ((this.setSelectiveForwardingDestinationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setSelectiveForwardingDestinationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="getCallTreatmentFeatures_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public CallTreatmentFeatures getCallTreatmentFeatures(string user) {
            object[] results = this.Invoke("getCallTreatmentFeatures", new object[] {
                        user});
            return ((CallTreatmentFeatures)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetCallTreatmentFeatures(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCallTreatmentFeatures", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public CallTreatmentFeatures EndgetCallTreatmentFeatures(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CallTreatmentFeatures)(results[0]));
        }
        
        /// <remarks/>
        public void getCallTreatmentFeaturesAsync(string user) {
            this.getCallTreatmentFeaturesAsync(user, null);
        }
        
        /// <remarks/>
        public void getCallTreatmentFeaturesAsync(string user, object userState) {
            if ((this.getCallTreatmentFeaturesOperationCompleted == null)) {
                this.getCallTreatmentFeaturesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCallTreatmentFeaturesOperationCompleted);
            }
            this.InvokeAsync("getCallTreatmentFeatures", new object[] {
                        user}, this.getCallTreatmentFeaturesOperationCompleted, userState);
        }
        
        private void OngetCallTreatmentFeaturesOperationCompleted(object arg) {
            if ((this.getCallTreatmentFeaturesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCallTreatmentFeaturesCompleted(this, new getCallTreatmentFeaturesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="getCallTreatmentRecordByID_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public CallTreatment2Record getCallTreatmentRecordByID(string user, string id) {
            object[] results = this.Invoke("getCallTreatmentRecordByID", new object[] {
                        user,
                        id});
            return ((CallTreatment2Record)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetCallTreatmentRecordByID(string user, string id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCallTreatmentRecordByID", new object[] {
                        user,
                        id}, callback, asyncState);
        }
        
        /// <remarks/>
        public CallTreatment2Record EndgetCallTreatmentRecordByID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CallTreatment2Record)(results[0]));
        }
        
        /// <remarks/>
        public void getCallTreatmentRecordByIDAsync(string user, string id) {
            this.getCallTreatmentRecordByIDAsync(user, id, null);
        }
        
        /// <remarks/>
        public void getCallTreatmentRecordByIDAsync(string user, string id, object userState) {
            if ((this.getCallTreatmentRecordByIDOperationCompleted == null)) {
                this.getCallTreatmentRecordByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCallTreatmentRecordByIDOperationCompleted);
            }
            this.InvokeAsync("getCallTreatmentRecordByID", new object[] {
                        user,
                        id}, this.getCallTreatmentRecordByIDOperationCompleted, userState);
        }
        
        private void OngetCallTreatmentRecordByIDOperationCompleted(object arg) {
            if ((this.getCallTreatmentRecordByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCallTreatmentRecordByIDCompleted(this, new getCallTreatmentRecordByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="getDefaultCallTreatmentRecord_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public DefaultCallTreatment2Record getDefaultCallTreatmentRecord(string user) {
            object[] results = this.Invoke("getDefaultCallTreatmentRecord", new object[] {
                        user});
            return ((DefaultCallTreatment2Record)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetDefaultCallTreatmentRecord(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDefaultCallTreatmentRecord", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public DefaultCallTreatment2Record EndgetDefaultCallTreatmentRecord(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DefaultCallTreatment2Record)(results[0]));
        }
        
        /// <remarks/>
        public void getDefaultCallTreatmentRecordAsync(string user) {
            this.getDefaultCallTreatmentRecordAsync(user, null);
        }
        
        /// <remarks/>
        public void getDefaultCallTreatmentRecordAsync(string user, object userState) {
            if ((this.getDefaultCallTreatmentRecordOperationCompleted == null)) {
                this.getDefaultCallTreatmentRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDefaultCallTreatmentRecordOperationCompleted);
            }
            this.InvokeAsync("getDefaultCallTreatmentRecord", new object[] {
                        user}, this.getDefaultCallTreatmentRecordOperationCompleted, userState);
        }
        
        private void OngetDefaultCallTreatmentRecordOperationCompleted(object arg) {
            if ((this.getDefaultCallTreatmentRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDefaultCallTreatmentRecordCompleted(this, new getDefaultCallTreatmentRecordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="setDefaultCallTreatmentRecord_response")]
        public void setDefaultCallTreatmentRecord(string user, DefaultCallTreatment2Record defaultTreatment) {
            this.Invoke("setDefaultCallTreatmentRecord", new object[] {
                        user,
                        defaultTreatment});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetDefaultCallTreatmentRecord(string user, DefaultCallTreatment2Record defaultTreatment, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setDefaultCallTreatmentRecord", new object[] {
                        user,
                        defaultTreatment}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndsetDefaultCallTreatmentRecord(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void setDefaultCallTreatmentRecordAsync(string user, DefaultCallTreatment2Record defaultTreatment) {
            this.setDefaultCallTreatmentRecordAsync(user, defaultTreatment, null);
        }
        
        /// <remarks/>
        public void setDefaultCallTreatmentRecordAsync(string user, DefaultCallTreatment2Record defaultTreatment, object userState) {
            if ((this.setDefaultCallTreatmentRecordOperationCompleted == null)) {
                this.setDefaultCallTreatmentRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetDefaultCallTreatmentRecordOperationCompleted);
            }
            this.InvokeAsync("setDefaultCallTreatmentRecord", new object[] {
                        user,
                        defaultTreatment}, this.setDefaultCallTreatmentRecordOperationCompleted, userState);
        }
        
        private void OnsetDefaultCallTreatmentRecordOperationCompleted(object arg) {
            if ((this.setDefaultCallTreatmentRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setDefaultCallTreatmentRecordCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="isExternalForwardingAllowed_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool isExternalForwardingAllowed(string user) {
            object[] results = this.Invoke("isExternalForwardingAllowed", new object[] {
                        user});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginisExternalForwardingAllowed(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isExternalForwardingAllowed", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndisExternalForwardingAllowed(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void isExternalForwardingAllowedAsync(string user) {
            this.isExternalForwardingAllowedAsync(user, null);
        }
        
        /// <remarks/>
        public void isExternalForwardingAllowedAsync(string user, object userState) {
            if ((this.isExternalForwardingAllowedOperationCompleted == null)) {
                this.isExternalForwardingAllowedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnisExternalForwardingAllowedOperationCompleted);
            }
            this.InvokeAsync("isExternalForwardingAllowed", new object[] {
                        user}, this.isExternalForwardingAllowedOperationCompleted, userState);
        }
        
        private void OnisExternalForwardingAllowedOperationCompleted(object arg) {
            if ((this.isExternalForwardingAllowedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.isExternalForwardingAllowedCompleted(this, new isExternalForwardingAllowedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="hasRemote_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool hasRemote(string user) {
            object[] results = this.Invoke("hasRemote", new object[] {
                        user});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginhasRemote(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hasRemote", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndhasRemote(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void hasRemoteAsync(string user) {
            this.hasRemoteAsync(user, null);
        }
        
        /// <remarks/>
        public void hasRemoteAsync(string user, object userState) {
            if ((this.hasRemoteOperationCompleted == null)) {
                this.hasRemoteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhasRemoteOperationCompleted);
            }
            this.InvokeAsync("hasRemote", new object[] {
                        user}, this.hasRemoteOperationCompleted, userState);
        }
        
        private void OnhasRemoteOperationCompleted(object arg) {
            if ((this.hasRemoteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hasRemoteCompleted(this, new hasRemoteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="isCallJumpShowCallerID_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool isCallJumpShowCallerID(string user) {
            object[] results = this.Invoke("isCallJumpShowCallerID", new object[] {
                        user});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginisCallJumpShowCallerID(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isCallJumpShowCallerID", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndisCallJumpShowCallerID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void isCallJumpShowCallerIDAsync(string user) {
            this.isCallJumpShowCallerIDAsync(user, null);
        }
        
        /// <remarks/>
        public void isCallJumpShowCallerIDAsync(string user, object userState) {
            if ((this.isCallJumpShowCallerIDOperationCompleted == null)) {
                this.isCallJumpShowCallerIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnisCallJumpShowCallerIDOperationCompleted);
            }
            this.InvokeAsync("isCallJumpShowCallerID", new object[] {
                        user}, this.isCallJumpShowCallerIDOperationCompleted, userState);
        }
        
        private void OnisCallJumpShowCallerIDOperationCompleted(object arg) {
            if ((this.isCallJumpShowCallerIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.isCallJumpShowCallerIDCompleted(this, new isCallJumpShowCallerIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="setCallJumpShowCallerID_response")]
        public void setCallJumpShowCallerID(string user, bool show) {
            this.Invoke("setCallJumpShowCallerID", new object[] {
                        user,
                        show});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetCallJumpShowCallerID(string user, bool show, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setCallJumpShowCallerID", new object[] {
                        user,
                        show}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndsetCallJumpShowCallerID(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void setCallJumpShowCallerIDAsync(string user, bool show) {
            this.setCallJumpShowCallerIDAsync(user, show, null);
        }
        
        /// <remarks/>
        public void setCallJumpShowCallerIDAsync(string user, bool show, object userState) {
            if ((this.setCallJumpShowCallerIDOperationCompleted == null)) {
                this.setCallJumpShowCallerIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetCallJumpShowCallerIDOperationCompleted);
            }
            this.InvokeAsync("setCallJumpShowCallerID", new object[] {
                        user,
                        show}, this.setCallJumpShowCallerIDOperationCompleted, userState);
        }
        
        private void OnsetCallJumpShowCallerIDOperationCompleted(object arg) {
            if ((this.setCallJumpShowCallerIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setCallJumpShowCallerIDCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="isCallJumpAvailable_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool isCallJumpAvailable(string user) {
            object[] results = this.Invoke("isCallJumpAvailable", new object[] {
                        user});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginisCallJumpAvailable(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isCallJumpAvailable", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndisCallJumpAvailable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void isCallJumpAvailableAsync(string user) {
            this.isCallJumpAvailableAsync(user, null);
        }
        
        /// <remarks/>
        public void isCallJumpAvailableAsync(string user, object userState) {
            if ((this.isCallJumpAvailableOperationCompleted == null)) {
                this.isCallJumpAvailableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnisCallJumpAvailableOperationCompleted);
            }
            this.InvokeAsync("isCallJumpAvailable", new object[] {
                        user}, this.isCallJumpAvailableOperationCompleted, userState);
        }
        
        private void OnisCallJumpAvailableOperationCompleted(object arg) {
            if ((this.isCallJumpAvailableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.isCallJumpAvailableCompleted(this, new isCallJumpAvailableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="getMaxFindMeNumbers_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public int getMaxFindMeNumbers(string user) {
            object[] results = this.Invoke("getMaxFindMeNumbers", new object[] {
                        user});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetMaxFindMeNumbers(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getMaxFindMeNumbers", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndgetMaxFindMeNumbers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void getMaxFindMeNumbersAsync(string user) {
            this.getMaxFindMeNumbersAsync(user, null);
        }
        
        /// <remarks/>
        public void getMaxFindMeNumbersAsync(string user, object userState) {
            if ((this.getMaxFindMeNumbersOperationCompleted == null)) {
                this.getMaxFindMeNumbersOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMaxFindMeNumbersOperationCompleted);
            }
            this.InvokeAsync("getMaxFindMeNumbers", new object[] {
                        user}, this.getMaxFindMeNumbersOperationCompleted, userState);
        }
        
        private void OngetMaxFindMeNumbersOperationCompleted(object arg) {
            if ((this.getMaxFindMeNumbersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMaxFindMeNumbersCompleted(this, new getMaxFindMeNumbersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="getForwardRings_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public int getForwardRings(string user) {
            object[] results = this.Invoke("getForwardRings", new object[] {
                        user});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetForwardRings(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getForwardRings", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndgetForwardRings(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void getForwardRingsAsync(string user) {
            this.getForwardRingsAsync(user, null);
        }
        
        /// <remarks/>
        public void getForwardRingsAsync(string user, object userState) {
            if ((this.getForwardRingsOperationCompleted == null)) {
                this.getForwardRingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetForwardRingsOperationCompleted);
            }
            this.InvokeAsync("getForwardRings", new object[] {
                        user}, this.getForwardRingsOperationCompleted, userState);
        }
        
        private void OngetForwardRingsOperationCompleted(object arg) {
            if ((this.getForwardRingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getForwardRingsCompleted(this, new getForwardRingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="setForwardRings_response")]
        public void setForwardRings(string user, int rings) {
            this.Invoke("setForwardRings", new object[] {
                        user,
                        rings});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetForwardRings(string user, int rings, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setForwardRings", new object[] {
                        user,
                        rings}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndsetForwardRings(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void setForwardRingsAsync(string user, int rings) {
            this.setForwardRingsAsync(user, rings, null);
        }
        
        /// <remarks/>
        public void setForwardRingsAsync(string user, int rings, object userState) {
            if ((this.setForwardRingsOperationCompleted == null)) {
                this.setForwardRingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetForwardRingsOperationCompleted);
            }
            this.InvokeAsync("setForwardRings", new object[] {
                        user,
                        rings}, this.setForwardRingsOperationCompleted, userState);
        }
        
        private void OnsetForwardRingsOperationCompleted(object arg) {
            if ((this.setForwardRingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setForwardRingsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="isFindMeAvailable_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool isFindMeAvailable(string user) {
            object[] results = this.Invoke("isFindMeAvailable", new object[] {
                        user});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginisFindMeAvailable(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isFindMeAvailable", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndisFindMeAvailable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void isFindMeAvailableAsync(string user) {
            this.isFindMeAvailableAsync(user, null);
        }
        
        /// <remarks/>
        public void isFindMeAvailableAsync(string user, object userState) {
            if ((this.isFindMeAvailableOperationCompleted == null)) {
                this.isFindMeAvailableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnisFindMeAvailableOperationCompleted);
            }
            this.InvokeAsync("isFindMeAvailable", new object[] {
                        user}, this.isFindMeAvailableOperationCompleted, userState);
        }
        
        private void OnisFindMeAvailableOperationCompleted(object arg) {
            if ((this.isFindMeAvailableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.isFindMeAvailableCompleted(this, new isFindMeAvailableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="getAllFindMeLists_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public FindMeListRecord[] getAllFindMeLists(string user) {
            object[] results = this.Invoke("getAllFindMeLists", new object[] {
                        user});
            return ((FindMeListRecord[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetAllFindMeLists(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAllFindMeLists", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public FindMeListRecord[] EndgetAllFindMeLists(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FindMeListRecord[])(results[0]));
        }
        
        /// <remarks/>
        public void getAllFindMeListsAsync(string user) {
            this.getAllFindMeListsAsync(user, null);
        }
        
        /// <remarks/>
        public void getAllFindMeListsAsync(string user, object userState) {
            if ((this.getAllFindMeListsOperationCompleted == null)) {
                this.getAllFindMeListsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAllFindMeListsOperationCompleted);
            }
            this.InvokeAsync("getAllFindMeLists", new object[] {
                        user}, this.getAllFindMeListsOperationCompleted, userState);
        }
        
        private void OngetAllFindMeListsOperationCompleted(object arg) {
            if ((this.getAllFindMeListsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAllFindMeListsCompleted(this, new getAllFindMeListsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="addFindMeList_response")]
        public void addFindMeList(string user, FindMeListRecord record) {
            this.Invoke("addFindMeList", new object[] {
                        user,
                        record});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginaddFindMeList(string user, FindMeListRecord record, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addFindMeList", new object[] {
                        user,
                        record}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndaddFindMeList(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void addFindMeListAsync(string user, FindMeListRecord record) {
            this.addFindMeListAsync(user, record, null);
        }
        
        /// <remarks/>
        public void addFindMeListAsync(string user, FindMeListRecord record, object userState) {
            if ((this.addFindMeListOperationCompleted == null)) {
                this.addFindMeListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddFindMeListOperationCompleted);
            }
            this.InvokeAsync("addFindMeList", new object[] {
                        user,
                        record}, this.addFindMeListOperationCompleted, userState);
        }
        
        private void OnaddFindMeListOperationCompleted(object arg) {
            if ((this.addFindMeListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addFindMeListCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="modifyFindMeList_response")]
        public void modifyFindMeList(string user, FindMeListRecord record) {
            this.Invoke("modifyFindMeList", new object[] {
                        user,
                        record});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginmodifyFindMeList(string user, FindMeListRecord record, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("modifyFindMeList", new object[] {
                        user,
                        record}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndmodifyFindMeList(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void modifyFindMeListAsync(string user, FindMeListRecord record) {
            this.modifyFindMeListAsync(user, record, null);
        }
        
        /// <remarks/>
        public void modifyFindMeListAsync(string user, FindMeListRecord record, object userState) {
            if ((this.modifyFindMeListOperationCompleted == null)) {
                this.modifyFindMeListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyFindMeListOperationCompleted);
            }
            this.InvokeAsync("modifyFindMeList", new object[] {
                        user,
                        record}, this.modifyFindMeListOperationCompleted, userState);
        }
        
        private void OnmodifyFindMeListOperationCompleted(object arg) {
            if ((this.modifyFindMeListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifyFindMeListCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="deleteFindMeLists_response")]
        public void deleteFindMeLists(string user, [System.Xml.Serialization.XmlElementAttribute("record")] string[] record) {
            this.Invoke("deleteFindMeLists", new object[] {
                        user,
                        record});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteFindMeLists(string user, string[] record, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteFindMeLists", new object[] {
                        user,
                        record}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EnddeleteFindMeLists(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void deleteFindMeListsAsync(string user, string[] record) {
            this.deleteFindMeListsAsync(user, record, null);
        }
        
        /// <remarks/>
        public void deleteFindMeListsAsync(string user, string[] record, object userState) {
            if ((this.deleteFindMeListsOperationCompleted == null)) {
                this.deleteFindMeListsOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteFindMeListsOperationCompleted);
            }
            this.InvokeAsync("deleteFindMeLists", new object[] {
                        user,
                        record}, this.deleteFindMeListsOperationCompleted, userState);
        }
        
        private void OndeleteFindMeListsOperationCompleted(object arg) {
            if ((this.deleteFindMeListsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteFindMeListsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="getFindMeListRecordByID_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public FindMeListRecord getFindMeListRecordByID(string user, string listID) {
            object[] results = this.Invoke("getFindMeListRecordByID", new object[] {
                        user,
                        listID});
            return ((FindMeListRecord)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetFindMeListRecordByID(string user, string listID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getFindMeListRecordByID", new object[] {
                        user,
                        listID}, callback, asyncState);
        }
        
        /// <remarks/>
        public FindMeListRecord EndgetFindMeListRecordByID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FindMeListRecord)(results[0]));
        }
        
        /// <remarks/>
        public void getFindMeListRecordByIDAsync(string user, string listID) {
            this.getFindMeListRecordByIDAsync(user, listID, null);
        }
        
        /// <remarks/>
        public void getFindMeListRecordByIDAsync(string user, string listID, object userState) {
            if ((this.getFindMeListRecordByIDOperationCompleted == null)) {
                this.getFindMeListRecordByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFindMeListRecordByIDOperationCompleted);
            }
            this.InvokeAsync("getFindMeListRecordByID", new object[] {
                        user,
                        listID}, this.getFindMeListRecordByIDOperationCompleted, userState);
        }
        
        private void OngetFindMeListRecordByIDOperationCompleted(object arg) {
            if ((this.getFindMeListRecordByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getFindMeListRecordByIDCompleted(this, new getFindMeListRecordByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="getNextAvailableFindMeListID_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string getNextAvailableFindMeListID(string user) {
            object[] results = this.Invoke("getNextAvailableFindMeListID", new object[] {
                        user});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetNextAvailableFindMeListID(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getNextAvailableFindMeListID", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndgetNextAvailableFindMeListID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getNextAvailableFindMeListIDAsync(string user) {
            this.getNextAvailableFindMeListIDAsync(user, null);
        }
        
        /// <remarks/>
        public void getNextAvailableFindMeListIDAsync(string user, object userState) {
            if ((this.getNextAvailableFindMeListIDOperationCompleted == null)) {
                this.getNextAvailableFindMeListIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetNextAvailableFindMeListIDOperationCompleted);
            }
            this.InvokeAsync("getNextAvailableFindMeListID", new object[] {
                        user}, this.getNextAvailableFindMeListIDOperationCompleted, userState);
        }
        
        private void OngetNextAvailableFindMeListIDOperationCompleted(object arg) {
            if ((this.getNextAvailableFindMeListIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getNextAvailableFindMeListIDCompleted(this, new getNextAvailableFindMeListIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="getAllFindMeNumbers_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public FindMeNumberRecord[] getAllFindMeNumbers(string user, string listID) {
            object[] results = this.Invoke("getAllFindMeNumbers", new object[] {
                        user,
                        listID});
            return ((FindMeNumberRecord[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetAllFindMeNumbers(string user, string listID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAllFindMeNumbers", new object[] {
                        user,
                        listID}, callback, asyncState);
        }
        
        /// <remarks/>
        public FindMeNumberRecord[] EndgetAllFindMeNumbers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FindMeNumberRecord[])(results[0]));
        }
        
        /// <remarks/>
        public void getAllFindMeNumbersAsync(string user, string listID) {
            this.getAllFindMeNumbersAsync(user, listID, null);
        }
        
        /// <remarks/>
        public void getAllFindMeNumbersAsync(string user, string listID, object userState) {
            if ((this.getAllFindMeNumbersOperationCompleted == null)) {
                this.getAllFindMeNumbersOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAllFindMeNumbersOperationCompleted);
            }
            this.InvokeAsync("getAllFindMeNumbers", new object[] {
                        user,
                        listID}, this.getAllFindMeNumbersOperationCompleted, userState);
        }
        
        private void OngetAllFindMeNumbersOperationCompleted(object arg) {
            if ((this.getAllFindMeNumbersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAllFindMeNumbersCompleted(this, new getAllFindMeNumbersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="addFindMeNumber_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string addFindMeNumber(string user, string listID, FindMeNumberRecord record) {
            object[] results = this.Invoke("addFindMeNumber", new object[] {
                        user,
                        listID,
                        record});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginaddFindMeNumber(string user, string listID, FindMeNumberRecord record, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addFindMeNumber", new object[] {
                        user,
                        listID,
                        record}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndaddFindMeNumber(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void addFindMeNumberAsync(string user, string listID, FindMeNumberRecord record) {
            this.addFindMeNumberAsync(user, listID, record, null);
        }
        
        /// <remarks/>
        public void addFindMeNumberAsync(string user, string listID, FindMeNumberRecord record, object userState) {
            if ((this.addFindMeNumberOperationCompleted == null)) {
                this.addFindMeNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddFindMeNumberOperationCompleted);
            }
            this.InvokeAsync("addFindMeNumber", new object[] {
                        user,
                        listID,
                        record}, this.addFindMeNumberOperationCompleted, userState);
        }
        
        private void OnaddFindMeNumberOperationCompleted(object arg) {
            if ((this.addFindMeNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addFindMeNumberCompleted(this, new addFindMeNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="modifyFindMeNumber_response")]
        public void modifyFindMeNumber(string user, string listID, FindMeNumberRecord record) {
            this.Invoke("modifyFindMeNumber", new object[] {
                        user,
                        listID,
                        record});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginmodifyFindMeNumber(string user, string listID, FindMeNumberRecord record, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("modifyFindMeNumber", new object[] {
                        user,
                        listID,
                        record}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndmodifyFindMeNumber(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void modifyFindMeNumberAsync(string user, string listID, FindMeNumberRecord record) {
            this.modifyFindMeNumberAsync(user, listID, record, null);
        }
        
        /// <remarks/>
        public void modifyFindMeNumberAsync(string user, string listID, FindMeNumberRecord record, object userState) {
            if ((this.modifyFindMeNumberOperationCompleted == null)) {
                this.modifyFindMeNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyFindMeNumberOperationCompleted);
            }
            this.InvokeAsync("modifyFindMeNumber", new object[] {
                        user,
                        listID,
                        record}, this.modifyFindMeNumberOperationCompleted, userState);
        }
        
        private void OnmodifyFindMeNumberOperationCompleted(object arg) {
            if ((this.modifyFindMeNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifyFindMeNumberCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="deleteFindMeNumbers_response")]
        public void deleteFindMeNumbers(string user, string listID, [System.Xml.Serialization.XmlElementAttribute("ids")] string[] ids) {
            this.Invoke("deleteFindMeNumbers", new object[] {
                        user,
                        listID,
                        ids});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteFindMeNumbers(string user, string listID, string[] ids, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteFindMeNumbers", new object[] {
                        user,
                        listID,
                        ids}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EnddeleteFindMeNumbers(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void deleteFindMeNumbersAsync(string user, string listID, string[] ids) {
            this.deleteFindMeNumbersAsync(user, listID, ids, null);
        }
        
        /// <remarks/>
        public void deleteFindMeNumbersAsync(string user, string listID, string[] ids, object userState) {
            if ((this.deleteFindMeNumbersOperationCompleted == null)) {
                this.deleteFindMeNumbersOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteFindMeNumbersOperationCompleted);
            }
            this.InvokeAsync("deleteFindMeNumbers", new object[] {
                        user,
                        listID,
                        ids}, this.deleteFindMeNumbersOperationCompleted, userState);
        }
        
        private void OndeleteFindMeNumbersOperationCompleted(object arg) {
            if ((this.deleteFindMeNumbersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteFindMeNumbersCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="getFindMeNumberRecordByID_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public FindMeNumberRecord getFindMeNumberRecordByID(string user, string listID, string record) {
            object[] results = this.Invoke("getFindMeNumberRecordByID", new object[] {
                        user,
                        listID,
                        record});
            return ((FindMeNumberRecord)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetFindMeNumberRecordByID(string user, string listID, string record, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getFindMeNumberRecordByID", new object[] {
                        user,
                        listID,
                        record}, callback, asyncState);
        }
        
        /// <remarks/>
        public FindMeNumberRecord EndgetFindMeNumberRecordByID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FindMeNumberRecord)(results[0]));
        }
        
        /// <remarks/>
        public void getFindMeNumberRecordByIDAsync(string user, string listID, string record) {
            this.getFindMeNumberRecordByIDAsync(user, listID, record, null);
        }
        
        /// <remarks/>
        public void getFindMeNumberRecordByIDAsync(string user, string listID, string record, object userState) {
            if ((this.getFindMeNumberRecordByIDOperationCompleted == null)) {
                this.getFindMeNumberRecordByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFindMeNumberRecordByIDOperationCompleted);
            }
            this.InvokeAsync("getFindMeNumberRecordByID", new object[] {
                        user,
                        listID,
                        record}, this.getFindMeNumberRecordByIDOperationCompleted, userState);
        }
        
        private void OngetFindMeNumberRecordByIDOperationCompleted(object arg) {
            if ((this.getFindMeNumberRecordByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getFindMeNumberRecordByIDCompleted(this, new getFindMeNumberRecordByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="setFindMeNumberPrecedence_response")]
        public void setFindMeNumberPrecedence(string user, string listID, [System.Xml.Serialization.XmlElementAttribute("ids")] string[] ids) {
            this.Invoke("setFindMeNumberPrecedence", new object[] {
                        user,
                        listID,
                        ids});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetFindMeNumberPrecedence(string user, string listID, string[] ids, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setFindMeNumberPrecedence", new object[] {
                        user,
                        listID,
                        ids}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndsetFindMeNumberPrecedence(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void setFindMeNumberPrecedenceAsync(string user, string listID, string[] ids) {
            this.setFindMeNumberPrecedenceAsync(user, listID, ids, null);
        }
        
        /// <remarks/>
        public void setFindMeNumberPrecedenceAsync(string user, string listID, string[] ids, object userState) {
            if ((this.setFindMeNumberPrecedenceOperationCompleted == null)) {
                this.setFindMeNumberPrecedenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetFindMeNumberPrecedenceOperationCompleted);
            }
            this.InvokeAsync("setFindMeNumberPrecedence", new object[] {
                        user,
                        listID,
                        ids}, this.setFindMeNumberPrecedenceOperationCompleted, userState);
        }
        
        private void OnsetFindMeNumberPrecedenceOperationCompleted(object arg) {
            if ((this.setFindMeNumberPrecedenceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setFindMeNumberPrecedenceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="raiseFindMeNumberPrecedence_response")]
        public void raiseFindMeNumberPrecedence(string user, string listID, string id) {
            this.Invoke("raiseFindMeNumberPrecedence", new object[] {
                        user,
                        listID,
                        id});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginraiseFindMeNumberPrecedence(string user, string listID, string id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("raiseFindMeNumberPrecedence", new object[] {
                        user,
                        listID,
                        id}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndraiseFindMeNumberPrecedence(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void raiseFindMeNumberPrecedenceAsync(string user, string listID, string id) {
            this.raiseFindMeNumberPrecedenceAsync(user, listID, id, null);
        }
        
        /// <remarks/>
        public void raiseFindMeNumberPrecedenceAsync(string user, string listID, string id, object userState) {
            if ((this.raiseFindMeNumberPrecedenceOperationCompleted == null)) {
                this.raiseFindMeNumberPrecedenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnraiseFindMeNumberPrecedenceOperationCompleted);
            }
            this.InvokeAsync("raiseFindMeNumberPrecedence", new object[] {
                        user,
                        listID,
                        id}, this.raiseFindMeNumberPrecedenceOperationCompleted, userState);
        }
        
        private void OnraiseFindMeNumberPrecedenceOperationCompleted(object arg) {
            if ((this.raiseFindMeNumberPrecedenceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.raiseFindMeNumberPrecedenceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="lowerFindMeNumberPrecedence_response")]
        public void lowerFindMeNumberPrecedence(string user, string listID, string id) {
            this.Invoke("lowerFindMeNumberPrecedence", new object[] {
                        user,
                        listID,
                        id});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginlowerFindMeNumberPrecedence(string user, string listID, string id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("lowerFindMeNumberPrecedence", new object[] {
                        user,
                        listID,
                        id}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndlowerFindMeNumberPrecedence(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void lowerFindMeNumberPrecedenceAsync(string user, string listID, string id) {
            this.lowerFindMeNumberPrecedenceAsync(user, listID, id, null);
        }
        
        /// <remarks/>
        public void lowerFindMeNumberPrecedenceAsync(string user, string listID, string id, object userState) {
            if ((this.lowerFindMeNumberPrecedenceOperationCompleted == null)) {
                this.lowerFindMeNumberPrecedenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlowerFindMeNumberPrecedenceOperationCompleted);
            }
            this.InvokeAsync("lowerFindMeNumberPrecedence", new object[] {
                        user,
                        listID,
                        id}, this.lowerFindMeNumberPrecedenceOperationCompleted, userState);
        }
        
        private void OnlowerFindMeNumberPrecedenceOperationCompleted(object arg) {
            if ((this.lowerFindMeNumberPrecedenceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.lowerFindMeNumberPrecedenceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="getAllCallJumpNumbers_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public CallJumpNumberRecord[] getAllCallJumpNumbers(string user) {
            object[] results = this.Invoke("getAllCallJumpNumbers", new object[] {
                        user});
            return ((CallJumpNumberRecord[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetAllCallJumpNumbers(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAllCallJumpNumbers", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public CallJumpNumberRecord[] EndgetAllCallJumpNumbers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CallJumpNumberRecord[])(results[0]));
        }
        
        /// <remarks/>
        public void getAllCallJumpNumbersAsync(string user) {
            this.getAllCallJumpNumbersAsync(user, null);
        }
        
        /// <remarks/>
        public void getAllCallJumpNumbersAsync(string user, object userState) {
            if ((this.getAllCallJumpNumbersOperationCompleted == null)) {
                this.getAllCallJumpNumbersOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAllCallJumpNumbersOperationCompleted);
            }
            this.InvokeAsync("getAllCallJumpNumbers", new object[] {
                        user}, this.getAllCallJumpNumbersOperationCompleted, userState);
        }
        
        private void OngetAllCallJumpNumbersOperationCompleted(object arg) {
            if ((this.getAllCallJumpNumbersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAllCallJumpNumbersCompleted(this, new getAllCallJumpNumbersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="addCallJumpNumber_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string addCallJumpNumber(string user, CallJumpNumberRecord record) {
            object[] results = this.Invoke("addCallJumpNumber", new object[] {
                        user,
                        record});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginaddCallJumpNumber(string user, CallJumpNumberRecord record, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addCallJumpNumber", new object[] {
                        user,
                        record}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndaddCallJumpNumber(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void addCallJumpNumberAsync(string user, CallJumpNumberRecord record) {
            this.addCallJumpNumberAsync(user, record, null);
        }
        
        /// <remarks/>
        public void addCallJumpNumberAsync(string user, CallJumpNumberRecord record, object userState) {
            if ((this.addCallJumpNumberOperationCompleted == null)) {
                this.addCallJumpNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddCallJumpNumberOperationCompleted);
            }
            this.InvokeAsync("addCallJumpNumber", new object[] {
                        user,
                        record}, this.addCallJumpNumberOperationCompleted, userState);
        }
        
        private void OnaddCallJumpNumberOperationCompleted(object arg) {
            if ((this.addCallJumpNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addCallJumpNumberCompleted(this, new addCallJumpNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="modifyCallJumpNumber_response")]
        public void modifyCallJumpNumber(string user, CallJumpNumberRecord record) {
            this.Invoke("modifyCallJumpNumber", new object[] {
                        user,
                        record});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginmodifyCallJumpNumber(string user, CallJumpNumberRecord record, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("modifyCallJumpNumber", new object[] {
                        user,
                        record}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndmodifyCallJumpNumber(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void modifyCallJumpNumberAsync(string user, CallJumpNumberRecord record) {
            this.modifyCallJumpNumberAsync(user, record, null);
        }
        
        /// <remarks/>
        public void modifyCallJumpNumberAsync(string user, CallJumpNumberRecord record, object userState) {
            if ((this.modifyCallJumpNumberOperationCompleted == null)) {
                this.modifyCallJumpNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyCallJumpNumberOperationCompleted);
            }
            this.InvokeAsync("modifyCallJumpNumber", new object[] {
                        user,
                        record}, this.modifyCallJumpNumberOperationCompleted, userState);
        }
        
        private void OnmodifyCallJumpNumberOperationCompleted(object arg) {
            if ((this.modifyCallJumpNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifyCallJumpNumberCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="deleteCallJumpNumbers_response")]
        public void deleteCallJumpNumbers(string user, [System.Xml.Serialization.XmlElementAttribute("ids")] string[] ids) {
            this.Invoke("deleteCallJumpNumbers", new object[] {
                        user,
                        ids});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteCallJumpNumbers(string user, string[] ids, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteCallJumpNumbers", new object[] {
                        user,
                        ids}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EnddeleteCallJumpNumbers(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void deleteCallJumpNumbersAsync(string user, string[] ids) {
            this.deleteCallJumpNumbersAsync(user, ids, null);
        }
        
        /// <remarks/>
        public void deleteCallJumpNumbersAsync(string user, string[] ids, object userState) {
            if ((this.deleteCallJumpNumbersOperationCompleted == null)) {
                this.deleteCallJumpNumbersOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteCallJumpNumbersOperationCompleted);
            }
            this.InvokeAsync("deleteCallJumpNumbers", new object[] {
                        user,
                        ids}, this.deleteCallJumpNumbersOperationCompleted, userState);
        }
        
        private void OndeleteCallJumpNumbersOperationCompleted(object arg) {
            if ((this.deleteCallJumpNumbersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteCallJumpNumbersCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallTreatment2", ResponseNamespace="http://www.solrinex.com/CallTreatment2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseElementName="getCallJumpNumberRecordByID_response")]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public CallJumpNumberRecord getCallJumpNumberRecordByID(string user, string record) {
            object[] results = this.Invoke("getCallJumpNumberRecordByID", new object[] {
                        user,
                        record});
            return ((CallJumpNumberRecord)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetCallJumpNumberRecordByID(string user, string record, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCallJumpNumberRecordByID", new object[] {
                        user,
                        record}, callback, asyncState);
        }
        
        /// <remarks/>
        public CallJumpNumberRecord EndgetCallJumpNumberRecordByID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CallJumpNumberRecord)(results[0]));
        }
        
        /// <remarks/>
        public void getCallJumpNumberRecordByIDAsync(string user, string record) {
            this.getCallJumpNumberRecordByIDAsync(user, record, null);
        }
        
        /// <remarks/>
        public void getCallJumpNumberRecordByIDAsync(string user, string record, object userState) {
            if ((this.getCallJumpNumberRecordByIDOperationCompleted == null)) {
                this.getCallJumpNumberRecordByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCallJumpNumberRecordByIDOperationCompleted);
            }
            this.InvokeAsync("getCallJumpNumberRecordByID", new object[] {
                        user,
                        record}, this.getCallJumpNumberRecordByIDOperationCompleted, userState);
        }
        
        private void OngetCallJumpNumberRecordByIDOperationCompleted(object arg) {
            if ((this.getCallJumpNumberRecordByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCallJumpNumberRecordByIDCompleted(this, new getCallJumpNumberRecordByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
