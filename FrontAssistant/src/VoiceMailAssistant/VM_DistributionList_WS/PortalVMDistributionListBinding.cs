#pragma warning disable 1591

namespace VoiceMailAssistant.VM_DistributionList_WS {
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
    [System.Web.Services.WebServiceBindingAttribute(Name="PortalVMDistributionListBinding", Namespace="http://www.voiceportal.example/VMDistributionList")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Record))]
    public class PortalVMDistributionListBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback getDistributionListOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDistributionListEntriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllDistributionListsOperationCompleted;
        
        private System.Threading.SendOrPostCallback setDistributionListOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteDistributionListOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteDistributionListEntriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNextFreeDistributionGroupIDOperationCompleted;
        
        /// <remarks/>
        public PortalVMDistributionListBinding() {
        }

        /// <remarks/>
        public event getDistributionListCompletedEventHandler getDistributionListCompleted;
        
        /// <remarks/>
        public event getDistributionListEntriesCompletedEventHandler getDistributionListEntriesCompleted;
        
        /// <remarks/>
        public event getAllDistributionListsCompletedEventHandler getAllDistributionListsCompleted;
        
        /// <remarks/>
        public event setDistributionListCompletedEventHandler setDistributionListCompleted;
        
        /// <remarks/>
        public event deleteDistributionListCompletedEventHandler deleteDistributionListCompleted;
        
        /// <remarks/>
        public event deleteDistributionListEntriesCompletedEventHandler deleteDistributionListEntriesCompleted;
        
        /// <remarks/>
        public event getNextFreeDistributionGroupIDCompletedEventHandler getNextFreeDistributionGroupIDCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.voiceportal.example/VMDistributionList", ResponseElementName="getDistributionList_response", ResponseNamespace="http://www.voiceportal.example/VMDistributionList", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public DistributionListRecord getDistributionList(string user, string id, DistributionListEntrySortCriteria sortCriteria, bool reverse) {
            object[] results = this.Invoke("getDistributionList", new object[] {
                        user,
                        id,
                        sortCriteria,
                        reverse});
            return ((DistributionListRecord)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetDistributionList(string user, string id, DistributionListEntrySortCriteria sortCriteria, bool reverse, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDistributionList", new object[] {
                        user,
                        id,
                        sortCriteria,
                        reverse}, callback, asyncState);
        }
        
        /// <remarks/>
        public DistributionListRecord EndgetDistributionList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DistributionListRecord)(results[0]));
        }
        
        /// <remarks/>
        public void getDistributionListAsync(string user, string id, DistributionListEntrySortCriteria sortCriteria, bool reverse) {
            this.getDistributionListAsync(user, id, sortCriteria, reverse, null);
        }
        
        /// <remarks/>
        public void getDistributionListAsync(string user, string id, DistributionListEntrySortCriteria sortCriteria, bool reverse, object userState) {
            if ((this.getDistributionListOperationCompleted == null)) {
                this.getDistributionListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDistributionListOperationCompleted);
            }
            this.InvokeAsync("getDistributionList", new object[] {
                        user,
                        id,
                        sortCriteria,
                        reverse}, this.getDistributionListOperationCompleted, userState);
        }
        
        private void OngetDistributionListOperationCompleted(object arg) {
            if ((this.getDistributionListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDistributionListCompleted(this, new getDistributionListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.voiceportal.example/VMDistributionList", ResponseElementName="getDistributionListEntries_response", ResponseNamespace="http://www.voiceportal.example/VMDistributionList", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public DistributionListEntryRecord[] getDistributionListEntries(string user, string dl_id, DistributionListEntrySortCriteria sortCriteria, bool reverse) {
            object[] results = this.Invoke("getDistributionListEntries", new object[] {
                        user,
                        dl_id,
                        sortCriteria,
                        reverse});
            return ((DistributionListEntryRecord[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetDistributionListEntries(string user, string dl_id, DistributionListEntrySortCriteria sortCriteria, bool reverse, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDistributionListEntries", new object[] {
                        user,
                        dl_id,
                        sortCriteria,
                        reverse}, callback, asyncState);
        }
        
        /// <remarks/>
        public DistributionListEntryRecord[] EndgetDistributionListEntries(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DistributionListEntryRecord[])(results[0]));
        }
        
        /// <remarks/>
        public void getDistributionListEntriesAsync(string user, string dl_id, DistributionListEntrySortCriteria sortCriteria, bool reverse) {
            this.getDistributionListEntriesAsync(user, dl_id, sortCriteria, reverse, null);
        }
        
        /// <remarks/>
        public void getDistributionListEntriesAsync(string user, string dl_id, DistributionListEntrySortCriteria sortCriteria, bool reverse, object userState) {
            if ((this.getDistributionListEntriesOperationCompleted == null)) {
                this.getDistributionListEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDistributionListEntriesOperationCompleted);
            }
            this.InvokeAsync("getDistributionListEntries", new object[] {
                        user,
                        dl_id,
                        sortCriteria,
                        reverse}, this.getDistributionListEntriesOperationCompleted, userState);
        }
        
        private void OngetDistributionListEntriesOperationCompleted(object arg) {
            if ((this.getDistributionListEntriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDistributionListEntriesCompleted(this, new getDistributionListEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.voiceportal.example/VMDistributionList", ResponseElementName="getAllDistributionLists_response", ResponseNamespace="http://www.voiceportal.example/VMDistributionList", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public DistributionListRecord[] getAllDistributionLists(string user, DistributionListSortCriteria sortCriteria, bool reverse) {
            object[] results = this.Invoke("getAllDistributionLists", new object[] {
                        user,
                        sortCriteria,
                        reverse});
            return ((DistributionListRecord[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetAllDistributionLists(string user, DistributionListSortCriteria sortCriteria, bool reverse, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAllDistributionLists", new object[] {
                        user,
                        sortCriteria,
                        reverse}, callback, asyncState);
        }
        
        /// <remarks/>
        public DistributionListRecord[] EndgetAllDistributionLists(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DistributionListRecord[])(results[0]));
        }
        
        /// <remarks/>
        public void getAllDistributionListsAsync(string user, DistributionListSortCriteria sortCriteria, bool reverse) {
            this.getAllDistributionListsAsync(user, sortCriteria, reverse, null);
        }
        
        /// <remarks/>
        public void getAllDistributionListsAsync(string user, DistributionListSortCriteria sortCriteria, bool reverse, object userState) {
            if ((this.getAllDistributionListsOperationCompleted == null)) {
                this.getAllDistributionListsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAllDistributionListsOperationCompleted);
            }
            this.InvokeAsync("getAllDistributionLists", new object[] {
                        user,
                        sortCriteria,
                        reverse}, this.getAllDistributionListsOperationCompleted, userState);
        }
        
        private void OngetAllDistributionListsOperationCompleted(object arg) {
            if ((this.getAllDistributionListsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAllDistributionListsCompleted(this, new getAllDistributionListsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.voiceportal.example/VMDistributionList", ResponseElementName="setDistributionList_response", ResponseNamespace="http://www.voiceportal.example/VMDistributionList", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void setDistributionList(string user, DistributionListRecord record) {
            this.Invoke("setDistributionList", new object[] {
                        user,
                        record});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsetDistributionList(string user, DistributionListRecord record, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setDistributionList", new object[] {
                        user,
                        record}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndsetDistributionList(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void setDistributionListAsync(string user, DistributionListRecord record) {
            this.setDistributionListAsync(user, record, null);
        }
        
        /// <remarks/>
        public void setDistributionListAsync(string user, DistributionListRecord record, object userState) {
            if ((this.setDistributionListOperationCompleted == null)) {
                this.setDistributionListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetDistributionListOperationCompleted);
            }
            this.InvokeAsync("setDistributionList", new object[] {
                        user,
                        record}, this.setDistributionListOperationCompleted, userState);
        }
        
        private void OnsetDistributionListOperationCompleted(object arg) {
            if ((this.setDistributionListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setDistributionListCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.voiceportal.example/VMDistributionList", ResponseElementName="deleteDistributionList_response", ResponseNamespace="http://www.voiceportal.example/VMDistributionList", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void deleteDistributionList(string user, [System.Xml.Serialization.XmlElementAttribute("ids")] string[] ids) {
            this.Invoke("deleteDistributionList", new object[] {
                        user,
                        ids});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteDistributionList(string user, string[] ids, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteDistributionList", new object[] {
                        user,
                        ids}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EnddeleteDistributionList(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void deleteDistributionListAsync(string user, string[] ids) {
            this.deleteDistributionListAsync(user, ids, null);
        }
        
        /// <remarks/>
        public void deleteDistributionListAsync(string user, string[] ids, object userState) {
            if ((this.deleteDistributionListOperationCompleted == null)) {
                this.deleteDistributionListOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteDistributionListOperationCompleted);
            }
            this.InvokeAsync("deleteDistributionList", new object[] {
                        user,
                        ids}, this.deleteDistributionListOperationCompleted, userState);
        }
        
        private void OndeleteDistributionListOperationCompleted(object arg) {
            if ((this.deleteDistributionListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteDistributionListCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.voiceportal.example/VMDistributionList", ResponseElementName="deleteDistributionListEntries_response", ResponseNamespace="http://www.voiceportal.example/VMDistributionList", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void deleteDistributionListEntries(string user, string dl_id, [System.Xml.Serialization.XmlElementAttribute("ids")] string[] ids) {
            this.Invoke("deleteDistributionListEntries", new object[] {
                        user,
                        dl_id,
                        ids});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteDistributionListEntries(string user, string dl_id, string[] ids, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteDistributionListEntries", new object[] {
                        user,
                        dl_id,
                        ids}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EnddeleteDistributionListEntries(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void deleteDistributionListEntriesAsync(string user, string dl_id, string[] ids) {
            this.deleteDistributionListEntriesAsync(user, dl_id, ids, null);
        }
        
        /// <remarks/>
        public void deleteDistributionListEntriesAsync(string user, string dl_id, string[] ids, object userState) {
            if ((this.deleteDistributionListEntriesOperationCompleted == null)) {
                this.deleteDistributionListEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteDistributionListEntriesOperationCompleted);
            }
            this.InvokeAsync("deleteDistributionListEntries", new object[] {
                        user,
                        dl_id,
                        ids}, this.deleteDistributionListEntriesOperationCompleted, userState);
        }
        
        private void OndeleteDistributionListEntriesOperationCompleted(object arg) {
            if ((this.deleteDistributionListEntriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteDistributionListEntriesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.voiceportal.example/VMDistributionList", ResponseElementName="getNextFreeDistributionGroupID_response", ResponseNamespace="http://www.voiceportal.example/VMDistributionList", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string getNextFreeDistributionGroupID(string user) {
            object[] results = this.Invoke("getNextFreeDistributionGroupID", new object[] {
                        user});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetNextFreeDistributionGroupID(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getNextFreeDistributionGroupID", new object[] {
                        user}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndgetNextFreeDistributionGroupID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getNextFreeDistributionGroupIDAsync(string user) {
            this.getNextFreeDistributionGroupIDAsync(user, null);
        }
        
        /// <remarks/>
        public void getNextFreeDistributionGroupIDAsync(string user, object userState) {
            if ((this.getNextFreeDistributionGroupIDOperationCompleted == null)) {
                this.getNextFreeDistributionGroupIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetNextFreeDistributionGroupIDOperationCompleted);
            }
            this.InvokeAsync("getNextFreeDistributionGroupID", new object[] {
                        user}, this.getNextFreeDistributionGroupIDOperationCompleted, userState);
        }
        
        private void OngetNextFreeDistributionGroupIDOperationCompleted(object arg) {
            if ((this.getNextFreeDistributionGroupIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getNextFreeDistributionGroupIDCompleted(this, new getNextFreeDistributionGroupIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
