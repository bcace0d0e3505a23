#pragma warning disable 1591

namespace TheAssistant.PortalCallControl {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PortalCallControlBinding", Namespace="http://www.solrinex.com/CallControl")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Record))]
    public class PortalCallControlBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback conferenceInOperationCompleted;
        
        private System.Threading.SendOrPostCallback dialDigitsOperationCompleted;
        
        private System.Threading.SendOrPostCallback doNotDisturbOperationCompleted;
        
        private System.Threading.SendOrPostCallback holdOperationCompleted;
        
        private System.Threading.SendOrPostCallback parkOperationCompleted;
        
        private System.Threading.SendOrPostCallback pickupCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback placeCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback playVMOperationCompleted;
        
        private System.Threading.SendOrPostCallback releaseOperationCompleted;
        
        private System.Threading.SendOrPostCallback syncVMOperationCompleted;
        
        private System.Threading.SendOrPostCallback transferOperationCompleted;
        
        /// <remarks/>
        public event conferenceInCompletedEventHandler conferenceInCompleted;
        
        /// <remarks/>
        public event dialDigitsCompletedEventHandler dialDigitsCompleted;
        
        /// <remarks/>
        public event doNotDisturbCompletedEventHandler doNotDisturbCompleted;
        
        /// <remarks/>
        public event holdCompletedEventHandler holdCompleted;
        
        /// <remarks/>
        public event parkCompletedEventHandler parkCompleted;
        
        /// <remarks/>
        public event pickupCallCompletedEventHandler pickupCallCompleted;
        
        /// <remarks/>
        public event placeCallCompletedEventHandler placeCallCompleted;
        
        /// <remarks/>
        public event playVMCompletedEventHandler playVMCompleted;
        
        /// <remarks/>
        public event releaseCompletedEventHandler releaseCompleted;
        
        /// <remarks/>
        public event syncVMCompletedEventHandler syncVMCompleted;
        
        /// <remarks/>
        public event transferCompletedEventHandler transferCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallControl", ResponseElementName="conferenceIn_response", ResponseNamespace="http://www.solrinex.com/CallControl", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void conferenceIn(string user, string phoneNumber, bool predictiveDial) {
            this.Invoke("conferenceIn", new object[] {
                        user,
                        phoneNumber,
                        predictiveDial});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginconferenceIn(string user, string phoneNumber, bool predictiveDial, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("conferenceIn", new object[] {
                        user,
                        phoneNumber,
                        predictiveDial}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndconferenceIn(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void conferenceInAsync(string user, string phoneNumber, bool predictiveDial) {
            this.conferenceInAsync(user, phoneNumber, predictiveDial, null);
        }
        
        /// <remarks/>
        public void conferenceInAsync(string user, string phoneNumber, bool predictiveDial, object userState) {
            if ((this.conferenceInOperationCompleted == null)) {
                this.conferenceInOperationCompleted = new System.Threading.SendOrPostCallback(this.OnconferenceInOperationCompleted);
            }
            this.InvokeAsync("conferenceIn", new object[] {
                        user,
                        phoneNumber,
                        predictiveDial}, this.conferenceInOperationCompleted, userState);
        }
        
        private void OnconferenceInOperationCompleted(object arg) {
            if ((this.conferenceInCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.conferenceInCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallControl", ResponseElementName="dialDigits_response", ResponseNamespace="http://www.solrinex.com/CallControl", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void dialDigits(string user, [System.Xml.Serialization.XmlElementAttribute("dialDigits")] string dialDigits1) {
            this.Invoke("dialDigits", new object[] {
                        user,
                        dialDigits1});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindialDigits(string user, string dialDigits1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("dialDigits", new object[] {
                        user,
                        dialDigits1}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EnddialDigits(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void dialDigitsAsync(string user, string dialDigits1) {
            this.dialDigitsAsync(user, dialDigits1, null);
        }
        
        /// <remarks/>
        public void dialDigitsAsync(string user, string dialDigits1, object userState) {
            if ((this.dialDigitsOperationCompleted == null)) {
                this.dialDigitsOperationCompleted = new System.Threading.SendOrPostCallback(this.OndialDigitsOperationCompleted);
            }
            this.InvokeAsync("dialDigits", new object[] {
                        user,
                        dialDigits1}, this.dialDigitsOperationCompleted, userState);
        }
        
        private void OndialDigitsOperationCompleted(object arg) {
            if ((this.dialDigitsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.dialDigitsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallControl", ResponseElementName="doNotDisturb_response", ResponseNamespace="http://www.solrinex.com/CallControl", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool doNotDisturb(string user) {
            object[] results = this.Invoke("doNotDisturb", new object[] {
                        user});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindoNotDisturb(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("doNotDisturb", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EnddoNotDisturb(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void doNotDisturbAsync(string user) {
            this.doNotDisturbAsync(user, null);
        }
        
        /// <remarks/>
        public void doNotDisturbAsync(string user, object userState) {
            if ((this.doNotDisturbOperationCompleted == null)) {
                this.doNotDisturbOperationCompleted = new System.Threading.SendOrPostCallback(this.OndoNotDisturbOperationCompleted);
            }
            this.InvokeAsync("doNotDisturb", new object[] {
                        user}, this.doNotDisturbOperationCompleted, userState);
        }
        
        private void OndoNotDisturbOperationCompleted(object arg) {
            if ((this.doNotDisturbCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.doNotDisturbCompleted(this, new doNotDisturbCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallControl", ResponseElementName="hold_response", ResponseNamespace="http://www.solrinex.com/CallControl", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool hold(string user) {
            object[] results = this.Invoke("hold", new object[] {
                        user});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginhold(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("hold", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool Endhold(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void holdAsync(string user) {
            this.holdAsync(user, null);
        }
        
        /// <remarks/>
        public void holdAsync(string user, object userState) {
            if ((this.holdOperationCompleted == null)) {
                this.holdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnholdOperationCompleted);
            }
            this.InvokeAsync("hold", new object[] {
                        user}, this.holdOperationCompleted, userState);
        }
        
        private void OnholdOperationCompleted(object arg) {
            if ((this.holdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.holdCompleted(this, new holdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallControl", ResponseElementName="park_response", ResponseNamespace="http://www.solrinex.com/CallControl", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void park(string user) {
            this.Invoke("park", new object[] {
                        user});
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginpark(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("park", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public void Endpark(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void parkAsync(string user) {
            this.parkAsync(user, null);
        }
        
        /// <remarks/>
        public void parkAsync(string user, object userState) {
            if ((this.parkOperationCompleted == null)) {
                this.parkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnparkOperationCompleted);
            }
            this.InvokeAsync("park", new object[] {
                        user}, this.parkOperationCompleted, userState);
        }
        
        private void OnparkOperationCompleted(object arg) {
            if ((this.parkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.parkCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallControl", ResponseElementName="pickupCall_response", ResponseNamespace="http://www.solrinex.com/CallControl", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void pickupCall(string user, string pickupFrom) {
            this.Invoke("pickupCall", new object[] {
                        user,
                        pickupFrom});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpickupCall(string user, string pickupFrom, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pickupCall", new object[] {
                        user,
                        pickupFrom}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndpickupCall(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void pickupCallAsync(string user, string pickupFrom) {
            this.pickupCallAsync(user, pickupFrom, null);
        }
        
        /// <remarks/>
        public void pickupCallAsync(string user, string pickupFrom, object userState) {
            if ((this.pickupCallOperationCompleted == null)) {
                this.pickupCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpickupCallOperationCompleted);
            }
            this.InvokeAsync("pickupCall", new object[] {
                        user,
                        pickupFrom}, this.pickupCallOperationCompleted, userState);
        }
        
        private void OnpickupCallOperationCompleted(object arg) {
            if ((this.pickupCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pickupCallCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallControl", ResponseElementName="placeCall_response", ResponseNamespace="http://www.solrinex.com/CallControl", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void placeCall(string user, string phoneNumber, bool predictiveDial) {
            this.Invoke("placeCall", new object[] {
                        user,
                        phoneNumber,
                        predictiveDial});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginplaceCall(string user, string phoneNumber, bool predictiveDial, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("placeCall", new object[] {
                        user,
                        phoneNumber,
                        predictiveDial}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndplaceCall(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void placeCallAsync(string user, string phoneNumber, bool predictiveDial) {
            this.placeCallAsync(user, phoneNumber, predictiveDial, null);
        }
        
        /// <remarks/>
        public void placeCallAsync(string user, string phoneNumber, bool predictiveDial, object userState) {
            if ((this.placeCallOperationCompleted == null)) {
                this.placeCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnplaceCallOperationCompleted);
            }
            this.InvokeAsync("placeCall", new object[] {
                        user,
                        phoneNumber,
                        predictiveDial}, this.placeCallOperationCompleted, userState);
        }
        
        private void OnplaceCallOperationCompleted(object arg) {
            if ((this.placeCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.placeCallCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallControl", ResponseElementName="playVM_response", ResponseNamespace="http://www.solrinex.com/CallControl", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public int playVM(string user, string id, VoiceMailFolder folder, string flags) {
            object[] results = this.Invoke("playVM", new object[] {
                        user,
                        id,
                        folder,
                        flags});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginplayVM(string user, string id, VoiceMailFolder folder, string flags, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("playVM", new object[] {
                        user,
                        id,
                        folder,
                        flags}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndplayVM(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void playVMAsync(string user, string id, VoiceMailFolder folder, string flags) {
            this.playVMAsync(user, id, folder, flags, null);
        }
        
        /// <remarks/>
        public void playVMAsync(string user, string id, VoiceMailFolder folder, string flags, object userState) {
            if ((this.playVMOperationCompleted == null)) {
                this.playVMOperationCompleted = new System.Threading.SendOrPostCallback(this.OnplayVMOperationCompleted);
            }
            this.InvokeAsync("playVM", new object[] {
                        user,
                        id,
                        folder,
                        flags}, this.playVMOperationCompleted, userState);
        }
        
        private void OnplayVMOperationCompleted(object arg) {
            if ((this.playVMCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.playVMCompleted(this, new playVMCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallControl", ResponseElementName="release_response", ResponseNamespace="http://www.solrinex.com/CallControl", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void release(string user) {
            this.Invoke("release", new object[] {
                        user});
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginrelease(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("release", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public void Endrelease(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void releaseAsync(string user) {
            this.releaseAsync(user, null);
        }
        
        /// <remarks/>
        public void releaseAsync(string user, object userState) {
            if ((this.releaseOperationCompleted == null)) {
                this.releaseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnreleaseOperationCompleted);
            }
            this.InvokeAsync("release", new object[] {
                        user}, this.releaseOperationCompleted, userState);
        }
        
        private void OnreleaseOperationCompleted(object arg) {
            if ((this.releaseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.releaseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallControl", ResponseElementName="syncVM_response", ResponseNamespace="http://www.solrinex.com/CallControl", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void syncVM(string user, int folder) {
            this.Invoke("syncVM", new object[] {
                        user,
                        folder});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsyncVM(string user, int folder, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("syncVM", new object[] {
                        user,
                        folder}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndsyncVM(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void syncVMAsync(string user, int folder) {
            this.syncVMAsync(user, folder, null);
        }
        
        /// <remarks/>
        public void syncVMAsync(string user, int folder, object userState) {
            if ((this.syncVMOperationCompleted == null)) {
                this.syncVMOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsyncVMOperationCompleted);
            }
            this.InvokeAsync("syncVM", new object[] {
                        user,
                        folder}, this.syncVMOperationCompleted, userState);
        }
        
        private void OnsyncVMOperationCompleted(object arg) {
            if ((this.syncVMCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.syncVMCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/CallControl", ResponseElementName="transfer_response", ResponseNamespace="http://www.solrinex.com/CallControl", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void transfer(string user, string phoneNumber, bool predictiveDial) {
            this.Invoke("transfer", new object[] {
                        user,
                        phoneNumber,
                        predictiveDial});
        }
        
        /// <remarks/>
        public System.IAsyncResult Begintransfer(string user, string phoneNumber, bool predictiveDial, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("transfer", new object[] {
                        user,
                        phoneNumber,
                        predictiveDial}, callback, asyncState);
        }
        
        /// <remarks/>
        public void Endtransfer(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void transferAsync(string user, string phoneNumber, bool predictiveDial) {
            this.transferAsync(user, phoneNumber, predictiveDial, null);
        }
        
        /// <remarks/>
        public void transferAsync(string user, string phoneNumber, bool predictiveDial, object userState) {
            if ((this.transferOperationCompleted == null)) {
                this.transferOperationCompleted = new System.Threading.SendOrPostCallback(this.OntransferOperationCompleted);
            }
            this.InvokeAsync("transfer", new object[] {
                        user,
                        phoneNumber,
                        predictiveDial}, this.transferOperationCompleted, userState);
        }
        
        private void OntransferOperationCompleted(object arg) {
            if ((this.transferCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.transferCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
