using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Vocalmodule_AC.CallLogWebRef{
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PortalCallLogBinding", Namespace="http://www.solrinex.com/CallLog")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Record))]
    public class PortalCallLogBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback getCallLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteCallLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCallLogRecordByIDOperationCompleted;

        /// <remarks/>
        public event getCallLogCompletedEventHandler getCallLogCompleted;
        
        /// <remarks/>
        public event deleteCallLogCompletedEventHandler deleteCallLogCompleted;
        
        /// <remarks/>
        public event getCallLogRecordByIDCompletedEventHandler getCallLogRecordByIDCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/CallLog", ResponseElementName="getCallLog_response", ResponseNamespace="http://www.solrinex.com/CallLog", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public CallLogRecord[] getCallLog(string user, CallLogSortCriteria sortCriteria, bool reverse) {
            object[] results = this.Invoke("getCallLog", new object[] {
                        user,
                        sortCriteria,
                        reverse});
            return ((CallLogRecord[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetCallLog(string user, CallLogSortCriteria sortCriteria, bool reverse, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCallLog", new object[] {
                        user,
                        sortCriteria,
                        reverse}, callback, asyncState);
        }
        
        /// <remarks/>
        public CallLogRecord[] EndgetCallLog(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CallLogRecord[])(results[0]));
        }
        
        /// <remarks/>
        public void getCallLogAsync(string user, CallLogSortCriteria sortCriteria, bool reverse) {
            this.getCallLogAsync(user, sortCriteria, reverse, null);
        }
        
        /// <remarks/>
        public void getCallLogAsync(string user, CallLogSortCriteria sortCriteria, bool reverse, object userState) {
            if ((this.getCallLogOperationCompleted == null)) {
                this.getCallLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCallLogOperationCompleted);
            }
            this.InvokeAsync("getCallLog", new object[] {
                        user,
                        sortCriteria,
                        reverse}, this.getCallLogOperationCompleted, userState);
        }
        
        private void OngetCallLogOperationCompleted(object arg) {
            if ((this.getCallLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCallLogCompleted(this, new getCallLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/CallLog", ResponseElementName="deleteCallLog_response", ResponseNamespace="http://www.solrinex.com/CallLog", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void deleteCallLog(string user, [System.Xml.Serialization.XmlElementAttribute("deleteRecords")] string[] deleteRecords) {
            this.Invoke("deleteCallLog", new object[] {
                        user,
                        deleteRecords});
        }
        
        /// <remarks/>
        public System.IAsyncResult BegindeleteCallLog(string user, string[] deleteRecords, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteCallLog", new object[] {
                        user,
                        deleteRecords}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EnddeleteCallLog(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void deleteCallLogAsync(string user, string[] deleteRecords) {
            this.deleteCallLogAsync(user, deleteRecords, null);
        }
        
        /// <remarks/>
        public void deleteCallLogAsync(string user, string[] deleteRecords, object userState) {
            if ((this.deleteCallLogOperationCompleted == null)) {
                this.deleteCallLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteCallLogOperationCompleted);
            }
            this.InvokeAsync("deleteCallLog", new object[] {
                        user,
                        deleteRecords}, this.deleteCallLogOperationCompleted, userState);
        }
        
        private void OndeleteCallLogOperationCompleted(object arg) {
            if ((this.deleteCallLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteCallLogCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/CallLog", ResponseElementName="getCallLogRecordByID_response", ResponseNamespace="http://www.solrinex.com/CallLog", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public CallLogRecord getCallLogRecordByID(string user, string id) {
            object[] results = this.Invoke("getCallLogRecordByID", new object[] {
                        user,
                        id});
            return ((CallLogRecord)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetCallLogRecordByID(string user, string id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCallLogRecordByID", new object[] {
                        user,
                        id}, callback, asyncState);
        }
        
        /// <remarks/>
        public CallLogRecord EndgetCallLogRecordByID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CallLogRecord)(results[0]));
        }
        
        /// <remarks/>
        public void getCallLogRecordByIDAsync(string user, string id) {
            this.getCallLogRecordByIDAsync(user, id, null);
        }
        
        /// <remarks/>
        public void getCallLogRecordByIDAsync(string user, string id, object userState) {
            if ((this.getCallLogRecordByIDOperationCompleted == null)) {
                this.getCallLogRecordByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCallLogRecordByIDOperationCompleted);
            }
            this.InvokeAsync("getCallLogRecordByID", new object[] {
                        user,
                        id}, this.getCallLogRecordByIDOperationCompleted, userState);
        }
        
        private void OngetCallLogRecordByIDOperationCompleted(object arg) {
            if ((this.getCallLogRecordByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCallLogRecordByIDCompleted(this, new getCallLogRecordByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
