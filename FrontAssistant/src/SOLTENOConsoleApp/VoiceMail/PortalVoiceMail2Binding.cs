namespace SOLTENOConsoleApp.VoiceMail {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PortalVoiceMail2Binding", Namespace="http://www.solrinex.com/VoiceMail2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Record))]
    public class PortalVoiceMail2Binding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback getVMPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback authenticateVMOperationCompleted;
        
        private System.Threading.SendOrPostCallback getInternalVMLeaveAccessNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNumberOfMessagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getMaxNumberOfMessagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getVoiceMailRecordByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback forwardVM2OperationCompleted;
        
        private System.Threading.SendOrPostCallback isVMPasswordRequiredOperationCompleted;
        
        private System.Threading.SendOrPostCallback setVMPasswordRequiredOperationCompleted;
        
        private System.Threading.SendOrPostCallback changeVMPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPagerInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPagerModeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPagerTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmailToOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEnableEmailToOperationCompleted;
        
        private System.Threading.SendOrPostCallback getZeroOutNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback hasVoiceMailOperationCompleted;
        
        private System.Threading.SendOrPostCallback isSIPVoiceMailOperationCompleted;
        
        private System.Threading.SendOrPostCallback getVoiceMailOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteVoiceMailOperationCompleted;
        
        private System.Threading.SendOrPostCallback saveVoiceMailOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNumberOfVMAccountsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getVMAccountNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback setPagerInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback setPagerModeOperationCompleted;
        
        private System.Threading.SendOrPostCallback setEmailToOperationCompleted;
        
        private System.Threading.SendOrPostCallback setEnableEmailToOperationCompleted;
        
        private System.Threading.SendOrPostCallback setZeroOutNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback getVoiceMailMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback setVoiceMailPlayOrderSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getVoiceMailPlayOrderSettingsOperationCompleted;
        
        public event getVMPasswordCompletedEventHandler getVMPasswordCompleted;
        
        public event authenticateVMCompletedEventHandler authenticateVMCompleted;
        
        public event getInternalVMLeaveAccessNumberCompletedEventHandler getInternalVMLeaveAccessNumberCompleted;
        
        public event getNumberOfMessagesCompletedEventHandler getNumberOfMessagesCompleted;
        
        public event getMaxNumberOfMessagesCompletedEventHandler getMaxNumberOfMessagesCompleted;
        
        public event getVoiceMailRecordByIDCompletedEventHandler getVoiceMailRecordByIDCompleted;
        
        public event forwardVM2CompletedEventHandler forwardVM2Completed;
        
        public event isVMPasswordRequiredCompletedEventHandler isVMPasswordRequiredCompleted;
        
        public event setVMPasswordRequiredCompletedEventHandler setVMPasswordRequiredCompleted;
        
        public event changeVMPasswordCompletedEventHandler changeVMPasswordCompleted;
        
        public event getPagerInfoCompletedEventHandler getPagerInfoCompleted;
        
        public event getPagerModeCompletedEventHandler getPagerModeCompleted;
        
        public event getPagerTypeCompletedEventHandler getPagerTypeCompleted;
        
        public event getEmailToCompletedEventHandler getEmailToCompleted;
        
        public event getEnableEmailToCompletedEventHandler getEnableEmailToCompleted;
        
        public event getZeroOutNumberCompletedEventHandler getZeroOutNumberCompleted;
        
        public event hasVoiceMailCompletedEventHandler hasVoiceMailCompleted;
        
        public event isSIPVoiceMailCompletedEventHandler isSIPVoiceMailCompleted;
        
        public event getVoiceMailCompletedEventHandler getVoiceMailCompleted;
        
        public event deleteVoiceMailCompletedEventHandler deleteVoiceMailCompleted;
        
        public event saveVoiceMailCompletedEventHandler saveVoiceMailCompleted;
        
        public event getNumberOfVMAccountsCompletedEventHandler getNumberOfVMAccountsCompleted;
        
        public event getVMAccountNameCompletedEventHandler getVMAccountNameCompleted;
        
        public event setPagerInfoCompletedEventHandler setPagerInfoCompleted;
        
        public event setPagerModeCompletedEventHandler setPagerModeCompleted;
        
        public event setEmailToCompletedEventHandler setEmailToCompleted;
        
        public event setEnableEmailToCompletedEventHandler setEnableEmailToCompleted;
        
        public event setZeroOutNumberCompletedEventHandler setZeroOutNumberCompleted;
        
        public event getVoiceMailMessageCompletedEventHandler getVoiceMailMessageCompleted;
        
        public event setVoiceMailPlayOrderSettingsCompletedEventHandler setVoiceMailPlayOrderSettingsCompleted;
        
        public event getVoiceMailPlayOrderSettingsCompletedEventHandler getVoiceMailPlayOrderSettingsCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="getVMPassword_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string getVMPassword(string user, int vmAccID) {
            object[] results = this.Invoke("getVMPassword", new object[] {
                        user,
                        vmAccID});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegingetVMPassword(string user, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getVMPassword", new object[] {
                        user,
                        vmAccID}, callback, asyncState);
        }
        
        public string EndgetVMPassword(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void getVMPasswordAsync(string user, int vmAccID) {
            this.getVMPasswordAsync(user, vmAccID, null);
        }
        
        public void getVMPasswordAsync(string user, int vmAccID, object userState) {
            if ((this.getVMPasswordOperationCompleted == null)) {
                this.getVMPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVMPasswordOperationCompleted);
            }
            this.InvokeAsync("getVMPassword", new object[] {
                        user,
                        vmAccID}, this.getVMPasswordOperationCompleted, userState);
        }
        
        private void OngetVMPasswordOperationCompleted(object arg) {
            if ((this.getVMPasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getVMPasswordCompleted(this, new getVMPasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="authenticateVM_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void authenticateVM(string user, string password, int vmAccID) {
            this.Invoke("authenticateVM", new object[] {
                        user,
                        password,
                        vmAccID});
        }
        
        public System.IAsyncResult BeginauthenticateVM(string user, string password, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("authenticateVM", new object[] {
                        user,
                        password,
                        vmAccID}, callback, asyncState);
        }
        
        public void EndauthenticateVM(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void authenticateVMAsync(string user, string password, int vmAccID) {
            this.authenticateVMAsync(user, password, vmAccID, null);
        }
        
        public void authenticateVMAsync(string user, string password, int vmAccID, object userState) {
            if ((this.authenticateVMOperationCompleted == null)) {
                this.authenticateVMOperationCompleted = new System.Threading.SendOrPostCallback(this.OnauthenticateVMOperationCompleted);
            }
            this.InvokeAsync("authenticateVM", new object[] {
                        user,
                        password,
                        vmAccID}, this.authenticateVMOperationCompleted, userState);
        }
        
        private void OnauthenticateVMOperationCompleted(object arg) {
            if ((this.authenticateVMCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.authenticateVMCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="getInternalVMLeaveAccessNumber_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string getInternalVMLeaveAccessNumber(string user) {
            object[] results = this.Invoke("getInternalVMLeaveAccessNumber", new object[] {
                        user});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegingetInternalVMLeaveAccessNumber(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getInternalVMLeaveAccessNumber", new object[] {
                        user}, callback, asyncState);
        }
        
        public string EndgetInternalVMLeaveAccessNumber(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void getInternalVMLeaveAccessNumberAsync(string user) {
            this.getInternalVMLeaveAccessNumberAsync(user, null);
        }
        
        public void getInternalVMLeaveAccessNumberAsync(string user, object userState) {
            if ((this.getInternalVMLeaveAccessNumberOperationCompleted == null)) {
                this.getInternalVMLeaveAccessNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetInternalVMLeaveAccessNumberOperationCompleted);
            }
            this.InvokeAsync("getInternalVMLeaveAccessNumber", new object[] {
                        user}, this.getInternalVMLeaveAccessNumberOperationCompleted, userState);
        }
        
        private void OngetInternalVMLeaveAccessNumberOperationCompleted(object arg) {
            if ((this.getInternalVMLeaveAccessNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getInternalVMLeaveAccessNumberCompleted(this, new getInternalVMLeaveAccessNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="getNumberOfMessages_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public int getNumberOfMessages(string user, int vmAccID) {
            object[] results = this.Invoke("getNumberOfMessages", new object[] {
                        user,
                        vmAccID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BegingetNumberOfMessages(string user, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getNumberOfMessages", new object[] {
                        user,
                        vmAccID}, callback, asyncState);
        }
        
        public int EndgetNumberOfMessages(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void getNumberOfMessagesAsync(string user, int vmAccID) {
            this.getNumberOfMessagesAsync(user, vmAccID, null);
        }
        
        public void getNumberOfMessagesAsync(string user, int vmAccID, object userState) {
            if ((this.getNumberOfMessagesOperationCompleted == null)) {
                this.getNumberOfMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetNumberOfMessagesOperationCompleted);
            }
            this.InvokeAsync("getNumberOfMessages", new object[] {
                        user,
                        vmAccID}, this.getNumberOfMessagesOperationCompleted, userState);
        }
        
        private void OngetNumberOfMessagesOperationCompleted(object arg) {
            if ((this.getNumberOfMessagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getNumberOfMessagesCompleted(this, new getNumberOfMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="getMaxNumberOfMessages_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public int getMaxNumberOfMessages(string user, int vmAccID) {
            object[] results = this.Invoke("getMaxNumberOfMessages", new object[] {
                        user,
                        vmAccID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BegingetMaxNumberOfMessages(string user, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getMaxNumberOfMessages", new object[] {
                        user,
                        vmAccID}, callback, asyncState);
        }
        
        public int EndgetMaxNumberOfMessages(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void getMaxNumberOfMessagesAsync(string user, int vmAccID) {
            this.getMaxNumberOfMessagesAsync(user, vmAccID, null);
        }
        
        public void getMaxNumberOfMessagesAsync(string user, int vmAccID, object userState) {
            if ((this.getMaxNumberOfMessagesOperationCompleted == null)) {
                this.getMaxNumberOfMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMaxNumberOfMessagesOperationCompleted);
            }
            this.InvokeAsync("getMaxNumberOfMessages", new object[] {
                        user,
                        vmAccID}, this.getMaxNumberOfMessagesOperationCompleted, userState);
        }
        
        private void OngetMaxNumberOfMessagesOperationCompleted(object arg) {
            if ((this.getMaxNumberOfMessagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMaxNumberOfMessagesCompleted(this, new getMaxNumberOfMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="getVoiceMailRecordByID_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public VoiceMailRecord getVoiceMailRecordByID(string user, VoiceMailFolder folder, string id, int vmAccID) {
            object[] results = this.Invoke("getVoiceMailRecordByID", new object[] {
                        user,
                        folder,
                        id,
                        vmAccID});
            return ((VoiceMailRecord)(results[0]));
        }
        
        public System.IAsyncResult BegingetVoiceMailRecordByID(string user, VoiceMailFolder folder, string id, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getVoiceMailRecordByID", new object[] {
                        user,
                        folder,
                        id,
                        vmAccID}, callback, asyncState);
        }
        
        public VoiceMailRecord EndgetVoiceMailRecordByID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((VoiceMailRecord)(results[0]));
        }
        
        public void getVoiceMailRecordByIDAsync(string user, VoiceMailFolder folder, string id, int vmAccID) {
            this.getVoiceMailRecordByIDAsync(user, folder, id, vmAccID, null);
        }
        
        public void getVoiceMailRecordByIDAsync(string user, VoiceMailFolder folder, string id, int vmAccID, object userState) {
            if ((this.getVoiceMailRecordByIDOperationCompleted == null)) {
                this.getVoiceMailRecordByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVoiceMailRecordByIDOperationCompleted);
            }
            this.InvokeAsync("getVoiceMailRecordByID", new object[] {
                        user,
                        folder,
                        id,
                        vmAccID}, this.getVoiceMailRecordByIDOperationCompleted, userState);
        }
        
        private void OngetVoiceMailRecordByIDOperationCompleted(object arg) {
            if ((this.getVoiceMailRecordByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getVoiceMailRecordByIDCompleted(this, new getVoiceMailRecordByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="forwardVM2_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string[] forwardVM2(string user, int id, VoiceMailFolder folder, int urgent, [System.Xml.Serialization.XmlElementAttribute("vmLists")] string[] vmLists, [System.Xml.Serialization.XmlElementAttribute("ext")] string[] ext, [System.Xml.Serialization.XmlElementAttribute("email")] string[] email, int vmAccID) {
            object[] results = this.Invoke("forwardVM2", new object[] {
                        user,
                        id,
                        folder,
                        urgent,
                        vmLists,
                        ext,
                        email,
                        vmAccID});
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BeginforwardVM2(string user, int id, VoiceMailFolder folder, int urgent, string[] vmLists, string[] ext, string[] email, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("forwardVM2", new object[] {
                        user,
                        id,
                        folder,
                        urgent,
                        vmLists,
                        ext,
                        email,
                        vmAccID}, callback, asyncState);
        }
        
        public string[] EndforwardVM2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        public void forwardVM2Async(string user, int id, VoiceMailFolder folder, int urgent, string[] vmLists, string[] ext, string[] email, int vmAccID) {
            this.forwardVM2Async(user, id, folder, urgent, vmLists, ext, email, vmAccID, null);
        }
        
        public void forwardVM2Async(string user, int id, VoiceMailFolder folder, int urgent, string[] vmLists, string[] ext, string[] email, int vmAccID, object userState) {
            if ((this.forwardVM2OperationCompleted == null)) {
                this.forwardVM2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnforwardVM2OperationCompleted);
            }
            this.InvokeAsync("forwardVM2", new object[] {
                        user,
                        id,
                        folder,
                        urgent,
                        vmLists,
                        ext,
                        email,
                        vmAccID}, this.forwardVM2OperationCompleted, userState);
        }
        
        private void OnforwardVM2OperationCompleted(object arg) {
            if ((this.forwardVM2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.forwardVM2Completed(this, new forwardVM2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="isVMPasswordRequired_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool isVMPasswordRequired(string user, int vmAccID) {
            object[] results = this.Invoke("isVMPasswordRequired", new object[] {
                        user,
                        vmAccID});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginisVMPasswordRequired(string user, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isVMPasswordRequired", new object[] {
                        user,
                        vmAccID}, callback, asyncState);
        }
        
        public bool EndisVMPasswordRequired(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void isVMPasswordRequiredAsync(string user, int vmAccID) {
            this.isVMPasswordRequiredAsync(user, vmAccID, null);
        }
        
        public void isVMPasswordRequiredAsync(string user, int vmAccID, object userState) {
            if ((this.isVMPasswordRequiredOperationCompleted == null)) {
                this.isVMPasswordRequiredOperationCompleted = new System.Threading.SendOrPostCallback(this.OnisVMPasswordRequiredOperationCompleted);
            }
            this.InvokeAsync("isVMPasswordRequired", new object[] {
                        user,
                        vmAccID}, this.isVMPasswordRequiredOperationCompleted, userState);
        }
        
        private void OnisVMPasswordRequiredOperationCompleted(object arg) {
            if ((this.isVMPasswordRequiredCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.isVMPasswordRequiredCompleted(this, new isVMPasswordRequiredCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="setVMPasswordRequired_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setVMPasswordRequired(string user, bool required, int vmAccID) {
            this.Invoke("setVMPasswordRequired", new object[] {
                        user,
                        required,
                        vmAccID});
        }
        
        public System.IAsyncResult BeginsetVMPasswordRequired(string user, bool required, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setVMPasswordRequired", new object[] {
                        user,
                        required,
                        vmAccID}, callback, asyncState);
        }
        
        public void EndsetVMPasswordRequired(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void setVMPasswordRequiredAsync(string user, bool required, int vmAccID) {
            this.setVMPasswordRequiredAsync(user, required, vmAccID, null);
        }
        
        public void setVMPasswordRequiredAsync(string user, bool required, int vmAccID, object userState) {
            if ((this.setVMPasswordRequiredOperationCompleted == null)) {
                this.setVMPasswordRequiredOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetVMPasswordRequiredOperationCompleted);
            }
            this.InvokeAsync("setVMPasswordRequired", new object[] {
                        user,
                        required,
                        vmAccID}, this.setVMPasswordRequiredOperationCompleted, userState);
        }
        
        private void OnsetVMPasswordRequiredOperationCompleted(object arg) {
            if ((this.setVMPasswordRequiredCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setVMPasswordRequiredCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="changeVMPassword_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void changeVMPassword(string user, string oldPassword, string newPassword, int vmAccID) {
            this.Invoke("changeVMPassword", new object[] {
                        user,
                        oldPassword,
                        newPassword,
                        vmAccID});
        }
        
        public System.IAsyncResult BeginchangeVMPassword(string user, string oldPassword, string newPassword, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("changeVMPassword", new object[] {
                        user,
                        oldPassword,
                        newPassword,
                        vmAccID}, callback, asyncState);
        }
        
        public void EndchangeVMPassword(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void changeVMPasswordAsync(string user, string oldPassword, string newPassword, int vmAccID) {
            this.changeVMPasswordAsync(user, oldPassword, newPassword, vmAccID, null);
        }
        
        public void changeVMPasswordAsync(string user, string oldPassword, string newPassword, int vmAccID, object userState) {
            if ((this.changeVMPasswordOperationCompleted == null)) {
                this.changeVMPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnchangeVMPasswordOperationCompleted);
            }
            this.InvokeAsync("changeVMPassword", new object[] {
                        user,
                        oldPassword,
                        newPassword,
                        vmAccID}, this.changeVMPasswordOperationCompleted, userState);
        }
        
        private void OnchangeVMPasswordOperationCompleted(object arg) {
            if ((this.changeVMPasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.changeVMPasswordCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="getPagerInfo_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string getPagerInfo(string user, int vmAccID) {
            object[] results = this.Invoke("getPagerInfo", new object[] {
                        user,
                        vmAccID});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegingetPagerInfo(string user, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPagerInfo", new object[] {
                        user,
                        vmAccID}, callback, asyncState);
        }
        
        public string EndgetPagerInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void getPagerInfoAsync(string user, int vmAccID) {
            this.getPagerInfoAsync(user, vmAccID, null);
        }
        
        public void getPagerInfoAsync(string user, int vmAccID, object userState) {
            if ((this.getPagerInfoOperationCompleted == null)) {
                this.getPagerInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPagerInfoOperationCompleted);
            }
            this.InvokeAsync("getPagerInfo", new object[] {
                        user,
                        vmAccID}, this.getPagerInfoOperationCompleted, userState);
        }
        
        private void OngetPagerInfoOperationCompleted(object arg) {
            if ((this.getPagerInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPagerInfoCompleted(this, new getPagerInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="getPagerMode_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public VoiceMailPagingMode getPagerMode(string user, int vmAccID) {
            object[] results = this.Invoke("getPagerMode", new object[] {
                        user,
                        vmAccID});
            return ((VoiceMailPagingMode)(results[0]));
        }
        
        public System.IAsyncResult BegingetPagerMode(string user, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPagerMode", new object[] {
                        user,
                        vmAccID}, callback, asyncState);
        }
        
        public VoiceMailPagingMode EndgetPagerMode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((VoiceMailPagingMode)(results[0]));
        }
        
        public void getPagerModeAsync(string user, int vmAccID) {
            this.getPagerModeAsync(user, vmAccID, null);
        }
        
        public void getPagerModeAsync(string user, int vmAccID, object userState) {
            if ((this.getPagerModeOperationCompleted == null)) {
                this.getPagerModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPagerModeOperationCompleted);
            }
            this.InvokeAsync("getPagerMode", new object[] {
                        user,
                        vmAccID}, this.getPagerModeOperationCompleted, userState);
        }
        
        private void OngetPagerModeOperationCompleted(object arg) {
            if ((this.getPagerModeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPagerModeCompleted(this, new getPagerModeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="getPagerType_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public VoiceMailPagingType getPagerType(string user, int vmAccID) {
            object[] results = this.Invoke("getPagerType", new object[] {
                        user,
                        vmAccID});
            return ((VoiceMailPagingType)(results[0]));
        }
        
        public System.IAsyncResult BegingetPagerType(string user, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPagerType", new object[] {
                        user,
                        vmAccID}, callback, asyncState);
        }
        
        public VoiceMailPagingType EndgetPagerType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((VoiceMailPagingType)(results[0]));
        }
        
        public void getPagerTypeAsync(string user, int vmAccID) {
            this.getPagerTypeAsync(user, vmAccID, null);
        }
        
        public void getPagerTypeAsync(string user, int vmAccID, object userState) {
            if ((this.getPagerTypeOperationCompleted == null)) {
                this.getPagerTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPagerTypeOperationCompleted);
            }
            this.InvokeAsync("getPagerType", new object[] {
                        user,
                        vmAccID}, this.getPagerTypeOperationCompleted, userState);
        }
        
        private void OngetPagerTypeOperationCompleted(object arg) {
            if ((this.getPagerTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPagerTypeCompleted(this, new getPagerTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="getEmailTo_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string getEmailTo(string user, int vmAccID) {
            object[] results = this.Invoke("getEmailTo", new object[] {
                        user,
                        vmAccID});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegingetEmailTo(string user, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEmailTo", new object[] {
                        user,
                        vmAccID}, callback, asyncState);
        }
        
        public string EndgetEmailTo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void getEmailToAsync(string user, int vmAccID) {
            this.getEmailToAsync(user, vmAccID, null);
        }
        
        public void getEmailToAsync(string user, int vmAccID, object userState) {
            if ((this.getEmailToOperationCompleted == null)) {
                this.getEmailToOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEmailToOperationCompleted);
            }
            this.InvokeAsync("getEmailTo", new object[] {
                        user,
                        vmAccID}, this.getEmailToOperationCompleted, userState);
        }
        
        private void OngetEmailToOperationCompleted(object arg) {
            if ((this.getEmailToCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEmailToCompleted(this, new getEmailToCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="getEnableEmailTo_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool getEnableEmailTo(string user, int vmAccID) {
            object[] results = this.Invoke("getEnableEmailTo", new object[] {
                        user,
                        vmAccID});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BegingetEnableEmailTo(string user, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEnableEmailTo", new object[] {
                        user,
                        vmAccID}, callback, asyncState);
        }
        
        public bool EndgetEnableEmailTo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void getEnableEmailToAsync(string user, int vmAccID) {
            this.getEnableEmailToAsync(user, vmAccID, null);
        }
        
        public void getEnableEmailToAsync(string user, int vmAccID, object userState) {
            if ((this.getEnableEmailToOperationCompleted == null)) {
                this.getEnableEmailToOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEnableEmailToOperationCompleted);
            }
            this.InvokeAsync("getEnableEmailTo", new object[] {
                        user,
                        vmAccID}, this.getEnableEmailToOperationCompleted, userState);
        }
        
        private void OngetEnableEmailToOperationCompleted(object arg) {
            if ((this.getEnableEmailToCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEnableEmailToCompleted(this, new getEnableEmailToCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="getZeroOutNumber_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string getZeroOutNumber(string user, int vmAccID) {
            object[] results = this.Invoke("getZeroOutNumber", new object[] {
                        user,
                        vmAccID});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegingetZeroOutNumber(string user, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getZeroOutNumber", new object[] {
                        user,
                        vmAccID}, callback, asyncState);
        }
        
        public string EndgetZeroOutNumber(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void getZeroOutNumberAsync(string user, int vmAccID) {
            this.getZeroOutNumberAsync(user, vmAccID, null);
        }
        
        public void getZeroOutNumberAsync(string user, int vmAccID, object userState) {
            if ((this.getZeroOutNumberOperationCompleted == null)) {
                this.getZeroOutNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetZeroOutNumberOperationCompleted);
            }
            this.InvokeAsync("getZeroOutNumber", new object[] {
                        user,
                        vmAccID}, this.getZeroOutNumberOperationCompleted, userState);
        }
        
        private void OngetZeroOutNumberOperationCompleted(object arg) {
            if ((this.getZeroOutNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getZeroOutNumberCompleted(this, new getZeroOutNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="hasVoiceMail_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool hasVoiceMail(string user) {
            object[] results = this.Invoke("hasVoiceMail", new object[] {
                        user});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginhasVoiceMail(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hasVoiceMail", new object[] {
                        user}, callback, asyncState);
        }
        
        public bool EndhasVoiceMail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void hasVoiceMailAsync(string user) {
            this.hasVoiceMailAsync(user, null);
        }
        
        public void hasVoiceMailAsync(string user, object userState) {
            if ((this.hasVoiceMailOperationCompleted == null)) {
                this.hasVoiceMailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhasVoiceMailOperationCompleted);
            }
            this.InvokeAsync("hasVoiceMail", new object[] {
                        user}, this.hasVoiceMailOperationCompleted, userState);
        }
        
        private void OnhasVoiceMailOperationCompleted(object arg) {
            if ((this.hasVoiceMailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hasVoiceMailCompleted(this, new hasVoiceMailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="isSIPVoiceMail_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool isSIPVoiceMail(string user, int vmAccID) {
            object[] results = this.Invoke("isSIPVoiceMail", new object[] {
                        user,
                        vmAccID});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginisSIPVoiceMail(string user, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isSIPVoiceMail", new object[] {
                        user,
                        vmAccID}, callback, asyncState);
        }
        
        public bool EndisSIPVoiceMail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void isSIPVoiceMailAsync(string user, int vmAccID) {
            this.isSIPVoiceMailAsync(user, vmAccID, null);
        }
        
        public void isSIPVoiceMailAsync(string user, int vmAccID, object userState) {
            if ((this.isSIPVoiceMailOperationCompleted == null)) {
                this.isSIPVoiceMailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnisSIPVoiceMailOperationCompleted);
            }
            this.InvokeAsync("isSIPVoiceMail", new object[] {
                        user,
                        vmAccID}, this.isSIPVoiceMailOperationCompleted, userState);
        }
        
        private void OnisSIPVoiceMailOperationCompleted(object arg) {
            if ((this.isSIPVoiceMailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.isSIPVoiceMailCompleted(this, new isSIPVoiceMailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="getVoiceMail_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public VoiceMailRecord[] getVoiceMail(string user, VoiceMailFolder folder, VoiceMailSortCriteria sortCriteria, bool reverse, int vmAccID) {
            object[] results = this.Invoke("getVoiceMail", new object[] {
                        user,
                        folder,
                        sortCriteria,
                        reverse,
                        vmAccID});
            return ((VoiceMailRecord[])(results[0]));
        }
        
        public System.IAsyncResult BegingetVoiceMail(string user, VoiceMailFolder folder, VoiceMailSortCriteria sortCriteria, bool reverse, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getVoiceMail", new object[] {
                        user,
                        folder,
                        sortCriteria,
                        reverse,
                        vmAccID}, callback, asyncState);
        }
        
        public VoiceMailRecord[] EndgetVoiceMail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((VoiceMailRecord[])(results[0]));
        }
        
        public void getVoiceMailAsync(string user, VoiceMailFolder folder, VoiceMailSortCriteria sortCriteria, bool reverse, int vmAccID) {
            this.getVoiceMailAsync(user, folder, sortCriteria, reverse, vmAccID, null);
        }
        
        public void getVoiceMailAsync(string user, VoiceMailFolder folder, VoiceMailSortCriteria sortCriteria, bool reverse, int vmAccID, object userState) {
            if ((this.getVoiceMailOperationCompleted == null)) {
                this.getVoiceMailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVoiceMailOperationCompleted);
            }
            this.InvokeAsync("getVoiceMail", new object[] {
                        user,
                        folder,
                        sortCriteria,
                        reverse,
                        vmAccID}, this.getVoiceMailOperationCompleted, userState);
        }
        
        private void OngetVoiceMailOperationCompleted(object arg) {
            if ((this.getVoiceMailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getVoiceMailCompleted(this, new getVoiceMailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="deleteVoiceMail_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void deleteVoiceMail(string user, VoiceMailFolder folder, [System.Xml.Serialization.XmlElementAttribute("messages")] string[] messages, int vmAccID) {
            this.Invoke("deleteVoiceMail", new object[] {
                        user,
                        folder,
                        messages,
                        vmAccID});
        }
        
        public System.IAsyncResult BegindeleteVoiceMail(string user, VoiceMailFolder folder, string[] messages, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteVoiceMail", new object[] {
                        user,
                        folder,
                        messages,
                        vmAccID}, callback, asyncState);
        }
        
        public void EnddeleteVoiceMail(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void deleteVoiceMailAsync(string user, VoiceMailFolder folder, string[] messages, int vmAccID) {
            this.deleteVoiceMailAsync(user, folder, messages, vmAccID, null);
        }
        
        public void deleteVoiceMailAsync(string user, VoiceMailFolder folder, string[] messages, int vmAccID, object userState) {
            if ((this.deleteVoiceMailOperationCompleted == null)) {
                this.deleteVoiceMailOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteVoiceMailOperationCompleted);
            }
            this.InvokeAsync("deleteVoiceMail", new object[] {
                        user,
                        folder,
                        messages,
                        vmAccID}, this.deleteVoiceMailOperationCompleted, userState);
        }
        
        private void OndeleteVoiceMailOperationCompleted(object arg) {
            if ((this.deleteVoiceMailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteVoiceMailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="saveVoiceMail_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void saveVoiceMail(string user, [System.Xml.Serialization.XmlElementAttribute("messages")] string[] messages, int vmAccID) {
            this.Invoke("saveVoiceMail", new object[] {
                        user,
                        messages,
                        vmAccID});
        }
        
        public System.IAsyncResult BeginsaveVoiceMail(string user, string[] messages, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("saveVoiceMail", new object[] {
                        user,
                        messages,
                        vmAccID}, callback, asyncState);
        }
        
        public void EndsaveVoiceMail(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void saveVoiceMailAsync(string user, string[] messages, int vmAccID) {
            this.saveVoiceMailAsync(user, messages, vmAccID, null);
        }
        
        public void saveVoiceMailAsync(string user, string[] messages, int vmAccID, object userState) {
            if ((this.saveVoiceMailOperationCompleted == null)) {
                this.saveVoiceMailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsaveVoiceMailOperationCompleted);
            }
            this.InvokeAsync("saveVoiceMail", new object[] {
                        user,
                        messages,
                        vmAccID}, this.saveVoiceMailOperationCompleted, userState);
        }
        
        private void OnsaveVoiceMailOperationCompleted(object arg) {
            if ((this.saveVoiceMailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.saveVoiceMailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="getNumberOfVMAccounts_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public int getNumberOfVMAccounts(string user) {
            object[] results = this.Invoke("getNumberOfVMAccounts", new object[] {
                        user});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BegingetNumberOfVMAccounts(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getNumberOfVMAccounts", new object[] {
                        user}, callback, asyncState);
        }
        
        public int EndgetNumberOfVMAccounts(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void getNumberOfVMAccountsAsync(string user) {
            this.getNumberOfVMAccountsAsync(user, null);
        }
        
        public void getNumberOfVMAccountsAsync(string user, object userState) {
            if ((this.getNumberOfVMAccountsOperationCompleted == null)) {
                this.getNumberOfVMAccountsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetNumberOfVMAccountsOperationCompleted);
            }
            this.InvokeAsync("getNumberOfVMAccounts", new object[] {
                        user}, this.getNumberOfVMAccountsOperationCompleted, userState);
        }
        
        private void OngetNumberOfVMAccountsOperationCompleted(object arg) {
            if ((this.getNumberOfVMAccountsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getNumberOfVMAccountsCompleted(this, new getNumberOfVMAccountsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="getVMAccountName_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string getVMAccountName(string user, int vmAccID) {
            object[] results = this.Invoke("getVMAccountName", new object[] {
                        user,
                        vmAccID});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegingetVMAccountName(string user, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getVMAccountName", new object[] {
                        user,
                        vmAccID}, callback, asyncState);
        }
        
        public string EndgetVMAccountName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void getVMAccountNameAsync(string user, int vmAccID) {
            this.getVMAccountNameAsync(user, vmAccID, null);
        }
        
        public void getVMAccountNameAsync(string user, int vmAccID, object userState) {
            if ((this.getVMAccountNameOperationCompleted == null)) {
                this.getVMAccountNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVMAccountNameOperationCompleted);
            }
            this.InvokeAsync("getVMAccountName", new object[] {
                        user,
                        vmAccID}, this.getVMAccountNameOperationCompleted, userState);
        }
        
        private void OngetVMAccountNameOperationCompleted(object arg) {
            if ((this.getVMAccountNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getVMAccountNameCompleted(this, new getVMAccountNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="setPagerInfo_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setPagerInfo(string user, VoiceMailPagingType pagerType, string pagerInfo, int vmAccID) {
            this.Invoke("setPagerInfo", new object[] {
                        user,
                        pagerType,
                        pagerInfo,
                        vmAccID});
        }
        
        public System.IAsyncResult BeginsetPagerInfo(string user, VoiceMailPagingType pagerType, string pagerInfo, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setPagerInfo", new object[] {
                        user,
                        pagerType,
                        pagerInfo,
                        vmAccID}, callback, asyncState);
        }
        
        public void EndsetPagerInfo(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void setPagerInfoAsync(string user, VoiceMailPagingType pagerType, string pagerInfo, int vmAccID) {
            this.setPagerInfoAsync(user, pagerType, pagerInfo, vmAccID, null);
        }
        
        public void setPagerInfoAsync(string user, VoiceMailPagingType pagerType, string pagerInfo, int vmAccID, object userState) {
            if ((this.setPagerInfoOperationCompleted == null)) {
                this.setPagerInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetPagerInfoOperationCompleted);
            }
            this.InvokeAsync("setPagerInfo", new object[] {
                        user,
                        pagerType,
                        pagerInfo,
                        vmAccID}, this.setPagerInfoOperationCompleted, userState);
        }
        
        private void OnsetPagerInfoOperationCompleted(object arg) {
            if ((this.setPagerInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setPagerInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="setPagerMode_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setPagerMode(string user, VoiceMailPagingMode pagerMode, int vmAccID) {
            this.Invoke("setPagerMode", new object[] {
                        user,
                        pagerMode,
                        vmAccID});
        }
        
        public System.IAsyncResult BeginsetPagerMode(string user, VoiceMailPagingMode pagerMode, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setPagerMode", new object[] {
                        user,
                        pagerMode,
                        vmAccID}, callback, asyncState);
        }
        
        public void EndsetPagerMode(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void setPagerModeAsync(string user, VoiceMailPagingMode pagerMode, int vmAccID) {
            this.setPagerModeAsync(user, pagerMode, vmAccID, null);
        }
        
        public void setPagerModeAsync(string user, VoiceMailPagingMode pagerMode, int vmAccID, object userState) {
            if ((this.setPagerModeOperationCompleted == null)) {
                this.setPagerModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetPagerModeOperationCompleted);
            }
            this.InvokeAsync("setPagerMode", new object[] {
                        user,
                        pagerMode,
                        vmAccID}, this.setPagerModeOperationCompleted, userState);
        }
        
        private void OnsetPagerModeOperationCompleted(object arg) {
            if ((this.setPagerModeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setPagerModeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="setEmailTo_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setEmailTo(string user, string emailTo, int vmAccID) {
            this.Invoke("setEmailTo", new object[] {
                        user,
                        emailTo,
                        vmAccID});
        }
        
        public System.IAsyncResult BeginsetEmailTo(string user, string emailTo, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setEmailTo", new object[] {
                        user,
                        emailTo,
                        vmAccID}, callback, asyncState);
        }
        
        public void EndsetEmailTo(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void setEmailToAsync(string user, string emailTo, int vmAccID) {
            this.setEmailToAsync(user, emailTo, vmAccID, null);
        }
        
        public void setEmailToAsync(string user, string emailTo, int vmAccID, object userState) {
            if ((this.setEmailToOperationCompleted == null)) {
                this.setEmailToOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetEmailToOperationCompleted);
            }
            this.InvokeAsync("setEmailTo", new object[] {
                        user,
                        emailTo,
                        vmAccID}, this.setEmailToOperationCompleted, userState);
        }
        
        private void OnsetEmailToOperationCompleted(object arg) {
            if ((this.setEmailToCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setEmailToCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="setEnableEmailTo_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setEnableEmailTo(string user, bool enable, int vmAccID) {
            this.Invoke("setEnableEmailTo", new object[] {
                        user,
                        enable,
                        vmAccID});
        }
        
        public System.IAsyncResult BeginsetEnableEmailTo(string user, bool enable, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setEnableEmailTo", new object[] {
                        user,
                        enable,
                        vmAccID}, callback, asyncState);
        }
        
        public void EndsetEnableEmailTo(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void setEnableEmailToAsync(string user, bool enable, int vmAccID) {
            this.setEnableEmailToAsync(user, enable, vmAccID, null);
        }
        
        public void setEnableEmailToAsync(string user, bool enable, int vmAccID, object userState) {
            if ((this.setEnableEmailToOperationCompleted == null)) {
                this.setEnableEmailToOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetEnableEmailToOperationCompleted);
            }
            this.InvokeAsync("setEnableEmailTo", new object[] {
                        user,
                        enable,
                        vmAccID}, this.setEnableEmailToOperationCompleted, userState);
        }
        
        private void OnsetEnableEmailToOperationCompleted(object arg) {
            if ((this.setEnableEmailToCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setEnableEmailToCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="setZeroOutNumber_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setZeroOutNumber(string user, string emailTo, int vmAccID) {
            this.Invoke("setZeroOutNumber", new object[] {
                        user,
                        emailTo,
                        vmAccID});
        }
        
        public System.IAsyncResult BeginsetZeroOutNumber(string user, string emailTo, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setZeroOutNumber", new object[] {
                        user,
                        emailTo,
                        vmAccID}, callback, asyncState);
        }
        
        public void EndsetZeroOutNumber(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void setZeroOutNumberAsync(string user, string emailTo, int vmAccID) {
            this.setZeroOutNumberAsync(user, emailTo, vmAccID, null);
        }
        
        public void setZeroOutNumberAsync(string user, string emailTo, int vmAccID, object userState) {
            if ((this.setZeroOutNumberOperationCompleted == null)) {
                this.setZeroOutNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetZeroOutNumberOperationCompleted);
            }
            this.InvokeAsync("setZeroOutNumber", new object[] {
                        user,
                        emailTo,
                        vmAccID}, this.setZeroOutNumberOperationCompleted, userState);
        }
        
        private void OnsetZeroOutNumberOperationCompleted(object arg) {
            if ((this.setZeroOutNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setZeroOutNumberCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="getVoiceMailMessage_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", DataType="base64Binary")]
        public byte[] getVoiceMailMessage(string user, VoiceMailFolder folder, string id, int vmAccID) {
            object[] results = this.Invoke("getVoiceMailMessage", new object[] {
                        user,
                        folder,
                        id,
                        vmAccID});
            return ((byte[])(results[0]));
        }
        
        public System.IAsyncResult BegingetVoiceMailMessage(string user, VoiceMailFolder folder, string id, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getVoiceMailMessage", new object[] {
                        user,
                        folder,
                        id,
                        vmAccID}, callback, asyncState);
        }
        
        public byte[] EndgetVoiceMailMessage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        public void getVoiceMailMessageAsync(string user, VoiceMailFolder folder, string id, int vmAccID) {
            this.getVoiceMailMessageAsync(user, folder, id, vmAccID, null);
        }
        
        public void getVoiceMailMessageAsync(string user, VoiceMailFolder folder, string id, int vmAccID, object userState) {
            if ((this.getVoiceMailMessageOperationCompleted == null)) {
                this.getVoiceMailMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVoiceMailMessageOperationCompleted);
            }
            this.InvokeAsync("getVoiceMailMessage", new object[] {
                        user,
                        folder,
                        id,
                        vmAccID}, this.getVoiceMailMessageOperationCompleted, userState);
        }
        
        private void OngetVoiceMailMessageOperationCompleted(object arg) {
            if ((this.getVoiceMailMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getVoiceMailMessageCompleted(this, new getVoiceMailMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="setVoiceMailPlayOrderSettings_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setVoiceMailPlayOrderSettings(string user, VoiceMailPlayOrderSettings vmPlayOrderSettings, int vmAccID) {
            this.Invoke("setVoiceMailPlayOrderSettings", new object[] {
                        user,
                        vmPlayOrderSettings,
                        vmAccID});
        }
        
        public System.IAsyncResult BeginsetVoiceMailPlayOrderSettings(string user, VoiceMailPlayOrderSettings vmPlayOrderSettings, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setVoiceMailPlayOrderSettings", new object[] {
                        user,
                        vmPlayOrderSettings,
                        vmAccID}, callback, asyncState);
        }
        
        public void EndsetVoiceMailPlayOrderSettings(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void setVoiceMailPlayOrderSettingsAsync(string user, VoiceMailPlayOrderSettings vmPlayOrderSettings, int vmAccID) {
            this.setVoiceMailPlayOrderSettingsAsync(user, vmPlayOrderSettings, vmAccID, null);
        }
        
        public void setVoiceMailPlayOrderSettingsAsync(string user, VoiceMailPlayOrderSettings vmPlayOrderSettings, int vmAccID, object userState) {
            if ((this.setVoiceMailPlayOrderSettingsOperationCompleted == null)) {
                this.setVoiceMailPlayOrderSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetVoiceMailPlayOrderSettingsOperationCompleted);
            }
            this.InvokeAsync("setVoiceMailPlayOrderSettings", new object[] {
                        user,
                        vmPlayOrderSettings,
                        vmAccID}, this.setVoiceMailPlayOrderSettingsOperationCompleted, userState);
        }
        
        private void OnsetVoiceMailPlayOrderSettingsOperationCompleted(object arg) {
            if ((this.setVoiceMailPlayOrderSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setVoiceMailPlayOrderSettingsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/VoiceMail2", ResponseElementName="getVoiceMailPlayOrderSettings_response", ResponseNamespace="http://www.solrinex.com/VoiceMail2", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("vmPlayOrderSettings")]
        public VoiceMailPlayOrderSettings getVoiceMailPlayOrderSettings(string user, int vmAccID) {
            object[] results = this.Invoke("getVoiceMailPlayOrderSettings", new object[] {
                        user,
                        vmAccID});
            return ((VoiceMailPlayOrderSettings)(results[0]));
        }
        
        public System.IAsyncResult BegingetVoiceMailPlayOrderSettings(string user, int vmAccID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getVoiceMailPlayOrderSettings", new object[] {
                        user,
                        vmAccID}, callback, asyncState);
        }
        
        public VoiceMailPlayOrderSettings EndgetVoiceMailPlayOrderSettings(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((VoiceMailPlayOrderSettings)(results[0]));
        }
        
        public void getVoiceMailPlayOrderSettingsAsync(string user, int vmAccID) {
            this.getVoiceMailPlayOrderSettingsAsync(user, vmAccID, null);
        }
        
        public void getVoiceMailPlayOrderSettingsAsync(string user, int vmAccID, object userState) {
            if ((this.getVoiceMailPlayOrderSettingsOperationCompleted == null)) {
                this.getVoiceMailPlayOrderSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVoiceMailPlayOrderSettingsOperationCompleted);
            }
            this.InvokeAsync("getVoiceMailPlayOrderSettings", new object[] {
                        user,
                        vmAccID}, this.getVoiceMailPlayOrderSettingsOperationCompleted, userState);
        }
        
        private void OngetVoiceMailPlayOrderSettingsOperationCompleted(object arg) {
            if ((this.getVoiceMailPlayOrderSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getVoiceMailPlayOrderSettingsCompleted(this, new getVoiceMailPlayOrderSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        public PortalVoiceMail2Binding() {
        }
    }
}
