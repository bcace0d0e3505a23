#pragma warning disable 1591

namespace BellaLixCSTA.PortalPersonalDirectoryService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PortalPersonalDirectoryBinding", Namespace="http://www.solrinex.com/PersonalDirectory")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Record))]
    public class PortalPersonalDirectoryBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback getPersonalDirectoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmailOnlyPersonalDirectoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback setPersonalDirectoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPersonalDirectoryPageOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmailOnlyPersonalDirectoryPageOperationCompleted;
        
        private System.Threading.SendOrPostCallback findPersonalDirectoryPageOperationCompleted;
        
        private System.Threading.SendOrPostCallback findEmailOnlyPersonalDirectoryPageOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPersonalDirectoryMaxSizeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNumberOfPersonalDirectoryPagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNumberOfEmailOnlyPersonalDirectoryPagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGroupsForMemberOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPersonalDirectoryRecordByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback addPersonalDirectoryRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback addPersonalDirectoryRecordFromCorporateOperationCompleted;
        
        private System.Threading.SendOrPostCallback addPersonalDirectoryRecordsFromCorporateOperationCompleted;
        
        private System.Threading.SendOrPostCallback modifyPersonalDirectoryRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback deletePersonalDirectoryRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPersonalDirectoryRecordsByPhoneNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback getJabberIDForRecordsOperationCompleted;
        
        private System.Threading.SendOrPostCallback addPersonalDirectoryGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback modifyPersonalDirectoryGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback deletePersonalDirectoryGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPersonalDirectoryGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback addPersonalDirectoryGroupEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback addPersonalDirectoryGroupEntriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback modifyPersonalDirectoryGroupEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback deletePersonalDirectoryGroupEntriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPersonalDirectoryGroupEntriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getRosterItemFlagsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getRosterItemFlagsForRecordsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEnableIMForRecordsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIsServiceSuspendedForRecordsOperationCompleted;
        
        public PortalPersonalDirectoryBinding() {
        }
        
        public event getPersonalDirectoryCompletedEventHandler getPersonalDirectoryCompleted;
        
        public event getEmailOnlyPersonalDirectoryCompletedEventHandler getEmailOnlyPersonalDirectoryCompleted;
        
        public event setPersonalDirectoryCompletedEventHandler setPersonalDirectoryCompleted;
        
        public event getPersonalDirectoryPageCompletedEventHandler getPersonalDirectoryPageCompleted;
        
        public event getEmailOnlyPersonalDirectoryPageCompletedEventHandler getEmailOnlyPersonalDirectoryPageCompleted;
        
        public event findPersonalDirectoryPageCompletedEventHandler findPersonalDirectoryPageCompleted;
        
        public event findEmailOnlyPersonalDirectoryPageCompletedEventHandler findEmailOnlyPersonalDirectoryPageCompleted;
        
        public event getPersonalDirectoryMaxSizeCompletedEventHandler getPersonalDirectoryMaxSizeCompleted;
        
        public event getNumberOfPersonalDirectoryPagesCompletedEventHandler getNumberOfPersonalDirectoryPagesCompleted;
        
        public event getNumberOfEmailOnlyPersonalDirectoryPagesCompletedEventHandler getNumberOfEmailOnlyPersonalDirectoryPagesCompleted;
        
        public event getGroupsForMemberCompletedEventHandler getGroupsForMemberCompleted;
        
        public event getPersonalDirectoryRecordByIDCompletedEventHandler getPersonalDirectoryRecordByIDCompleted;
        
        public event addPersonalDirectoryRecordCompletedEventHandler addPersonalDirectoryRecordCompleted;
        
        public event addPersonalDirectoryRecordFromCorporateCompletedEventHandler addPersonalDirectoryRecordFromCorporateCompleted;
        
        public event addPersonalDirectoryRecordsFromCorporateCompletedEventHandler addPersonalDirectoryRecordsFromCorporateCompleted;
        
        public event modifyPersonalDirectoryRecordCompletedEventHandler modifyPersonalDirectoryRecordCompleted;
        
        public event deletePersonalDirectoryRecordCompletedEventHandler deletePersonalDirectoryRecordCompleted;
        
        public event getPersonalDirectoryRecordsByPhoneNumberCompletedEventHandler getPersonalDirectoryRecordsByPhoneNumberCompleted;
        
        public event getJabberIDForRecordsCompletedEventHandler getJabberIDForRecordsCompleted;
        
        public event addPersonalDirectoryGroupsCompletedEventHandler addPersonalDirectoryGroupsCompleted;
        
        public event modifyPersonalDirectoryGroupsCompletedEventHandler modifyPersonalDirectoryGroupsCompleted;
        
        public event deletePersonalDirectoryGroupsCompletedEventHandler deletePersonalDirectoryGroupsCompleted;
        
        public event getPersonalDirectoryGroupsCompletedEventHandler getPersonalDirectoryGroupsCompleted;
        
        public event addPersonalDirectoryGroupEntryCompletedEventHandler addPersonalDirectoryGroupEntryCompleted;
        
        public event addPersonalDirectoryGroupEntriesCompletedEventHandler addPersonalDirectoryGroupEntriesCompleted;
        
        public event modifyPersonalDirectoryGroupEntryCompletedEventHandler modifyPersonalDirectoryGroupEntryCompleted;
        
        public event deletePersonalDirectoryGroupEntriesCompletedEventHandler deletePersonalDirectoryGroupEntriesCompleted;
        
        public event getPersonalDirectoryGroupEntriesCompletedEventHandler getPersonalDirectoryGroupEntriesCompleted;
        
        public event getRosterItemFlagsCompletedEventHandler getRosterItemFlagsCompleted;
        
        public event getRosterItemFlagsForRecordsCompletedEventHandler getRosterItemFlagsForRecordsCompleted;
        
        public event getEnableIMForRecordsCompletedEventHandler getEnableIMForRecordsCompleted;
        
        public event getIsServiceSuspendedForRecordsCompletedEventHandler getIsServiceSuspendedForRecordsCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="getPersonalDirectory_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public PersonalDirectoryRecord[] getPersonalDirectory(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse) {
            object[] results = this.Invoke("getPersonalDirectory", new object[] {
                        user,
                        sortCriteria,
                        reverse});
            return ((PersonalDirectoryRecord[])(results[0]));
        }
        
        public System.IAsyncResult BegingetPersonalDirectory(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPersonalDirectory", new object[] {
                        user,
                        sortCriteria,
                        reverse}, callback, asyncState);
        }
        
        public PersonalDirectoryRecord[] EndgetPersonalDirectory(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PersonalDirectoryRecord[])(results[0]));
        }
        
        public void getPersonalDirectoryAsync(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse) {
            this.getPersonalDirectoryAsync(user, sortCriteria, reverse, null);
        }
        
        public void getPersonalDirectoryAsync(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse, object userState) {
            if ((this.getPersonalDirectoryOperationCompleted == null)) {
                this.getPersonalDirectoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPersonalDirectoryOperationCompleted);
            }
            this.InvokeAsync("getPersonalDirectory", new object[] {
                        user,
                        sortCriteria,
                        reverse}, this.getPersonalDirectoryOperationCompleted, userState);
        }
        
        private void OngetPersonalDirectoryOperationCompleted(object arg) {
            if ((this.getPersonalDirectoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPersonalDirectoryCompleted(this, new getPersonalDirectoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="getEmailOnlyPersonalDirectory_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public PersonalDirectoryRecord[] getEmailOnlyPersonalDirectory(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse) {
            object[] results = this.Invoke("getEmailOnlyPersonalDirectory", new object[] {
                        user,
                        sortCriteria,
                        reverse});
            return ((PersonalDirectoryRecord[])(results[0]));
        }
        
        public System.IAsyncResult BegingetEmailOnlyPersonalDirectory(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEmailOnlyPersonalDirectory", new object[] {
                        user,
                        sortCriteria,
                        reverse}, callback, asyncState);
        }
        
        public PersonalDirectoryRecord[] EndgetEmailOnlyPersonalDirectory(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PersonalDirectoryRecord[])(results[0]));
        }
        
        public void getEmailOnlyPersonalDirectoryAsync(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse) {
            this.getEmailOnlyPersonalDirectoryAsync(user, sortCriteria, reverse, null);
        }
        
        public void getEmailOnlyPersonalDirectoryAsync(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse, object userState) {
            if ((this.getEmailOnlyPersonalDirectoryOperationCompleted == null)) {
                this.getEmailOnlyPersonalDirectoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEmailOnlyPersonalDirectoryOperationCompleted);
            }
            this.InvokeAsync("getEmailOnlyPersonalDirectory", new object[] {
                        user,
                        sortCriteria,
                        reverse}, this.getEmailOnlyPersonalDirectoryOperationCompleted, userState);
        }
        
        private void OngetEmailOnlyPersonalDirectoryOperationCompleted(object arg) {
            if ((this.getEmailOnlyPersonalDirectoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEmailOnlyPersonalDirectoryCompleted(this, new getEmailOnlyPersonalDirectoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="setPersonalDirectory_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void setPersonalDirectory(string user, [System.Xml.Serialization.XmlElementAttribute("directory")] PersonalDirectoryRecord[] directory) {
            this.Invoke("setPersonalDirectory", new object[] {
                        user,
                        directory});
        }
        
        public System.IAsyncResult BeginsetPersonalDirectory(string user, PersonalDirectoryRecord[] directory, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setPersonalDirectory", new object[] {
                        user,
                        directory}, callback, asyncState);
        }
        
        public void EndsetPersonalDirectory(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void setPersonalDirectoryAsync(string user, PersonalDirectoryRecord[] directory) {
            this.setPersonalDirectoryAsync(user, directory, null);
        }
        
        public void setPersonalDirectoryAsync(string user, PersonalDirectoryRecord[] directory, object userState) {
            if ((this.setPersonalDirectoryOperationCompleted == null)) {
                this.setPersonalDirectoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetPersonalDirectoryOperationCompleted);
            }
            this.InvokeAsync("setPersonalDirectory", new object[] {
                        user,
                        directory}, this.setPersonalDirectoryOperationCompleted, userState);
        }
        
        private void OnsetPersonalDirectoryOperationCompleted(object arg) {
            if ((this.setPersonalDirectoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setPersonalDirectoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="getPersonalDirectoryPage_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public PersonalDirectoryRecord[] getPersonalDirectoryPage(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse, int pageSize, int pageIndex) {
            object[] results = this.Invoke("getPersonalDirectoryPage", new object[] {
                        user,
                        sortCriteria,
                        reverse,
                        pageSize,
                        pageIndex});
            return ((PersonalDirectoryRecord[])(results[0]));
        }
        
        public System.IAsyncResult BegingetPersonalDirectoryPage(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse, int pageSize, int pageIndex, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPersonalDirectoryPage", new object[] {
                        user,
                        sortCriteria,
                        reverse,
                        pageSize,
                        pageIndex}, callback, asyncState);
        }
        
        public PersonalDirectoryRecord[] EndgetPersonalDirectoryPage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PersonalDirectoryRecord[])(results[0]));
        }
        
        public void getPersonalDirectoryPageAsync(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse, int pageSize, int pageIndex) {
            this.getPersonalDirectoryPageAsync(user, sortCriteria, reverse, pageSize, pageIndex, null);
        }
        
        public void getPersonalDirectoryPageAsync(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse, int pageSize, int pageIndex, object userState) {
            if ((this.getPersonalDirectoryPageOperationCompleted == null)) {
                this.getPersonalDirectoryPageOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPersonalDirectoryPageOperationCompleted);
            }
            this.InvokeAsync("getPersonalDirectoryPage", new object[] {
                        user,
                        sortCriteria,
                        reverse,
                        pageSize,
                        pageIndex}, this.getPersonalDirectoryPageOperationCompleted, userState);
        }
        
        private void OngetPersonalDirectoryPageOperationCompleted(object arg) {
            if ((this.getPersonalDirectoryPageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPersonalDirectoryPageCompleted(this, new getPersonalDirectoryPageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="getEmailOnlyPersonalDirectoryPage_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public PersonalDirectoryRecord[] getEmailOnlyPersonalDirectoryPage(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse, int pageSize, int pageIndex) {
            object[] results = this.Invoke("getEmailOnlyPersonalDirectoryPage", new object[] {
                        user,
                        sortCriteria,
                        reverse,
                        pageSize,
                        pageIndex});
            return ((PersonalDirectoryRecord[])(results[0]));
        }
        
        public System.IAsyncResult BegingetEmailOnlyPersonalDirectoryPage(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse, int pageSize, int pageIndex, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEmailOnlyPersonalDirectoryPage", new object[] {
                        user,
                        sortCriteria,
                        reverse,
                        pageSize,
                        pageIndex}, callback, asyncState);
        }
        
        public PersonalDirectoryRecord[] EndgetEmailOnlyPersonalDirectoryPage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PersonalDirectoryRecord[])(results[0]));
        }
        
        public void getEmailOnlyPersonalDirectoryPageAsync(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse, int pageSize, int pageIndex) {
            this.getEmailOnlyPersonalDirectoryPageAsync(user, sortCriteria, reverse, pageSize, pageIndex, null);
        }
        
        public void getEmailOnlyPersonalDirectoryPageAsync(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse, int pageSize, int pageIndex, object userState) {
            if ((this.getEmailOnlyPersonalDirectoryPageOperationCompleted == null)) {
                this.getEmailOnlyPersonalDirectoryPageOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEmailOnlyPersonalDirectoryPageOperationCompleted);
            }
            this.InvokeAsync("getEmailOnlyPersonalDirectoryPage", new object[] {
                        user,
                        sortCriteria,
                        reverse,
                        pageSize,
                        pageIndex}, this.getEmailOnlyPersonalDirectoryPageOperationCompleted, userState);
        }
        
        private void OngetEmailOnlyPersonalDirectoryPageOperationCompleted(object arg) {
            if ((this.getEmailOnlyPersonalDirectoryPageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEmailOnlyPersonalDirectoryPageCompleted(this, new getEmailOnlyPersonalDirectoryPageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="findPersonalDirectoryPage_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public int findPersonalDirectoryPage(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse, int pageSize, string searchWord) {
            object[] results = this.Invoke("findPersonalDirectoryPage", new object[] {
                        user,
                        sortCriteria,
                        reverse,
                        pageSize,
                        searchWord});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginfindPersonalDirectoryPage(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse, int pageSize, string searchWord, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findPersonalDirectoryPage", new object[] {
                        user,
                        sortCriteria,
                        reverse,
                        pageSize,
                        searchWord}, callback, asyncState);
        }
        
        public int EndfindPersonalDirectoryPage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void findPersonalDirectoryPageAsync(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse, int pageSize, string searchWord) {
            this.findPersonalDirectoryPageAsync(user, sortCriteria, reverse, pageSize, searchWord, null);
        }
        
        public void findPersonalDirectoryPageAsync(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse, int pageSize, string searchWord, object userState) {
            if ((this.findPersonalDirectoryPageOperationCompleted == null)) {
                this.findPersonalDirectoryPageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindPersonalDirectoryPageOperationCompleted);
            }
            this.InvokeAsync("findPersonalDirectoryPage", new object[] {
                        user,
                        sortCriteria,
                        reverse,
                        pageSize,
                        searchWord}, this.findPersonalDirectoryPageOperationCompleted, userState);
        }
        
        private void OnfindPersonalDirectoryPageOperationCompleted(object arg) {
            if ((this.findPersonalDirectoryPageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findPersonalDirectoryPageCompleted(this, new findPersonalDirectoryPageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="findEmailOnlyPersonalDirectoryPage_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public int findEmailOnlyPersonalDirectoryPage(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse, int pageSize, string searchWord) {
            object[] results = this.Invoke("findEmailOnlyPersonalDirectoryPage", new object[] {
                        user,
                        sortCriteria,
                        reverse,
                        pageSize,
                        searchWord});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginfindEmailOnlyPersonalDirectoryPage(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse, int pageSize, string searchWord, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("findEmailOnlyPersonalDirectoryPage", new object[] {
                        user,
                        sortCriteria,
                        reverse,
                        pageSize,
                        searchWord}, callback, asyncState);
        }
        
        public int EndfindEmailOnlyPersonalDirectoryPage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void findEmailOnlyPersonalDirectoryPageAsync(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse, int pageSize, string searchWord) {
            this.findEmailOnlyPersonalDirectoryPageAsync(user, sortCriteria, reverse, pageSize, searchWord, null);
        }
        
        public void findEmailOnlyPersonalDirectoryPageAsync(string user, PersonalDirectorySortCriteria sortCriteria, bool reverse, int pageSize, string searchWord, object userState) {
            if ((this.findEmailOnlyPersonalDirectoryPageOperationCompleted == null)) {
                this.findEmailOnlyPersonalDirectoryPageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindEmailOnlyPersonalDirectoryPageOperationCompleted);
            }
            this.InvokeAsync("findEmailOnlyPersonalDirectoryPage", new object[] {
                        user,
                        sortCriteria,
                        reverse,
                        pageSize,
                        searchWord}, this.findEmailOnlyPersonalDirectoryPageOperationCompleted, userState);
        }
        
        private void OnfindEmailOnlyPersonalDirectoryPageOperationCompleted(object arg) {
            if ((this.findEmailOnlyPersonalDirectoryPageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findEmailOnlyPersonalDirectoryPageCompleted(this, new findEmailOnlyPersonalDirectoryPageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="getPersonalDirectoryMaxSize_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public int getPersonalDirectoryMaxSize(string user) {
            object[] results = this.Invoke("getPersonalDirectoryMaxSize", new object[] {
                        user});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BegingetPersonalDirectoryMaxSize(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPersonalDirectoryMaxSize", new object[] {
                        user}, callback, asyncState);
        }
        
        public int EndgetPersonalDirectoryMaxSize(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void getPersonalDirectoryMaxSizeAsync(string user) {
            this.getPersonalDirectoryMaxSizeAsync(user, null);
        }
        
        public void getPersonalDirectoryMaxSizeAsync(string user, object userState) {
            if ((this.getPersonalDirectoryMaxSizeOperationCompleted == null)) {
                this.getPersonalDirectoryMaxSizeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPersonalDirectoryMaxSizeOperationCompleted);
            }
            this.InvokeAsync("getPersonalDirectoryMaxSize", new object[] {
                        user}, this.getPersonalDirectoryMaxSizeOperationCompleted, userState);
        }
        
        private void OngetPersonalDirectoryMaxSizeOperationCompleted(object arg) {
            if ((this.getPersonalDirectoryMaxSizeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPersonalDirectoryMaxSizeCompleted(this, new getPersonalDirectoryMaxSizeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="getNumberOfPersonalDirectoryPages_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public int getNumberOfPersonalDirectoryPages(string user, int pageSize) {
            object[] results = this.Invoke("getNumberOfPersonalDirectoryPages", new object[] {
                        user,
                        pageSize});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BegingetNumberOfPersonalDirectoryPages(string user, int pageSize, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getNumberOfPersonalDirectoryPages", new object[] {
                        user,
                        pageSize}, callback, asyncState);
        }
        
        public int EndgetNumberOfPersonalDirectoryPages(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void getNumberOfPersonalDirectoryPagesAsync(string user, int pageSize) {
            this.getNumberOfPersonalDirectoryPagesAsync(user, pageSize, null);
        }
        
        public void getNumberOfPersonalDirectoryPagesAsync(string user, int pageSize, object userState) {
            if ((this.getNumberOfPersonalDirectoryPagesOperationCompleted == null)) {
                this.getNumberOfPersonalDirectoryPagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetNumberOfPersonalDirectoryPagesOperationCompleted);
            }
            this.InvokeAsync("getNumberOfPersonalDirectoryPages", new object[] {
                        user,
                        pageSize}, this.getNumberOfPersonalDirectoryPagesOperationCompleted, userState);
        }
        
        private void OngetNumberOfPersonalDirectoryPagesOperationCompleted(object arg) {
            if ((this.getNumberOfPersonalDirectoryPagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getNumberOfPersonalDirectoryPagesCompleted(this, new getNumberOfPersonalDirectoryPagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="getNumberOfEmailOnlyPersonalDirectoryPages_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public int getNumberOfEmailOnlyPersonalDirectoryPages(string user, int pageSize) {
            object[] results = this.Invoke("getNumberOfEmailOnlyPersonalDirectoryPages", new object[] {
                        user,
                        pageSize});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BegingetNumberOfEmailOnlyPersonalDirectoryPages(string user, int pageSize, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getNumberOfEmailOnlyPersonalDirectoryPages", new object[] {
                        user,
                        pageSize}, callback, asyncState);
        }
        
        public int EndgetNumberOfEmailOnlyPersonalDirectoryPages(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void getNumberOfEmailOnlyPersonalDirectoryPagesAsync(string user, int pageSize) {
            this.getNumberOfEmailOnlyPersonalDirectoryPagesAsync(user, pageSize, null);
        }
        
        public void getNumberOfEmailOnlyPersonalDirectoryPagesAsync(string user, int pageSize, object userState) {
            if ((this.getNumberOfEmailOnlyPersonalDirectoryPagesOperationCompleted == null)) {
                this.getNumberOfEmailOnlyPersonalDirectoryPagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetNumberOfEmailOnlyPersonalDirectoryPagesOperationCompleted);
            }
            this.InvokeAsync("getNumberOfEmailOnlyPersonalDirectoryPages", new object[] {
                        user,
                        pageSize}, this.getNumberOfEmailOnlyPersonalDirectoryPagesOperationCompleted, userState);
        }
        
        private void OngetNumberOfEmailOnlyPersonalDirectoryPagesOperationCompleted(object arg) {
            if ((this.getNumberOfEmailOnlyPersonalDirectoryPagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getNumberOfEmailOnlyPersonalDirectoryPagesCompleted(this, new getNumberOfEmailOnlyPersonalDirectoryPagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="getGroupsForMember_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string[] getGroupsForMember(string user, string id) {
            object[] results = this.Invoke("getGroupsForMember", new object[] {
                        user,
                        id});
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BegingetGroupsForMember(string user, string id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getGroupsForMember", new object[] {
                        user,
                        id}, callback, asyncState);
        }
        
        public string[] EndgetGroupsForMember(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        public void getGroupsForMemberAsync(string user, string id) {
            this.getGroupsForMemberAsync(user, id, null);
        }
        
        public void getGroupsForMemberAsync(string user, string id, object userState) {
            if ((this.getGroupsForMemberOperationCompleted == null)) {
                this.getGroupsForMemberOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGroupsForMemberOperationCompleted);
            }
            this.InvokeAsync("getGroupsForMember", new object[] {
                        user,
                        id}, this.getGroupsForMemberOperationCompleted, userState);
        }
        
        private void OngetGroupsForMemberOperationCompleted(object arg) {
            if ((this.getGroupsForMemberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGroupsForMemberCompleted(this, new getGroupsForMemberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="getPersonalDirectoryRecordByID_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public PersonalDirectoryRecord getPersonalDirectoryRecordByID(string user, string id) {
            object[] results = this.Invoke("getPersonalDirectoryRecordByID", new object[] {
                        user,
                        id});
            return ((PersonalDirectoryRecord)(results[0]));
        }
        
        public System.IAsyncResult BegingetPersonalDirectoryRecordByID(string user, string id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPersonalDirectoryRecordByID", new object[] {
                        user,
                        id}, callback, asyncState);
        }
        
        public PersonalDirectoryRecord EndgetPersonalDirectoryRecordByID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PersonalDirectoryRecord)(results[0]));
        }
        
        public void getPersonalDirectoryRecordByIDAsync(string user, string id) {
            this.getPersonalDirectoryRecordByIDAsync(user, id, null);
        }
        
        public void getPersonalDirectoryRecordByIDAsync(string user, string id, object userState) {
            if ((this.getPersonalDirectoryRecordByIDOperationCompleted == null)) {
                this.getPersonalDirectoryRecordByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPersonalDirectoryRecordByIDOperationCompleted);
            }
            this.InvokeAsync("getPersonalDirectoryRecordByID", new object[] {
                        user,
                        id}, this.getPersonalDirectoryRecordByIDOperationCompleted, userState);
        }
        
        private void OngetPersonalDirectoryRecordByIDOperationCompleted(object arg) {
            if ((this.getPersonalDirectoryRecordByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPersonalDirectoryRecordByIDCompleted(this, new getPersonalDirectoryRecordByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="addPersonalDirectoryRecord_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string addPersonalDirectoryRecord(string user, PersonalDirectoryRecord record) {
            object[] results = this.Invoke("addPersonalDirectoryRecord", new object[] {
                        user,
                        record});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginaddPersonalDirectoryRecord(string user, PersonalDirectoryRecord record, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addPersonalDirectoryRecord", new object[] {
                        user,
                        record}, callback, asyncState);
        }
        
        public string EndaddPersonalDirectoryRecord(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void addPersonalDirectoryRecordAsync(string user, PersonalDirectoryRecord record) {
            this.addPersonalDirectoryRecordAsync(user, record, null);
        }
        
        public void addPersonalDirectoryRecordAsync(string user, PersonalDirectoryRecord record, object userState) {
            if ((this.addPersonalDirectoryRecordOperationCompleted == null)) {
                this.addPersonalDirectoryRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddPersonalDirectoryRecordOperationCompleted);
            }
            this.InvokeAsync("addPersonalDirectoryRecord", new object[] {
                        user,
                        record}, this.addPersonalDirectoryRecordOperationCompleted, userState);
        }
        
        private void OnaddPersonalDirectoryRecordOperationCompleted(object arg) {
            if ((this.addPersonalDirectoryRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addPersonalDirectoryRecordCompleted(this, new addPersonalDirectoryRecordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="addPersonalDirectoryRecordFromCorporate_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string addPersonalDirectoryRecordFromCorporate(string user, PersonalDirectoryRecord record, string corporateid) {
            object[] results = this.Invoke("addPersonalDirectoryRecordFromCorporate", new object[] {
                        user,
                        record,
                        corporateid});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginaddPersonalDirectoryRecordFromCorporate(string user, PersonalDirectoryRecord record, string corporateid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addPersonalDirectoryRecordFromCorporate", new object[] {
                        user,
                        record,
                        corporateid}, callback, asyncState);
        }
        
        public string EndaddPersonalDirectoryRecordFromCorporate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void addPersonalDirectoryRecordFromCorporateAsync(string user, PersonalDirectoryRecord record, string corporateid) {
            this.addPersonalDirectoryRecordFromCorporateAsync(user, record, corporateid, null);
        }
        
        public void addPersonalDirectoryRecordFromCorporateAsync(string user, PersonalDirectoryRecord record, string corporateid, object userState) {
            if ((this.addPersonalDirectoryRecordFromCorporateOperationCompleted == null)) {
                this.addPersonalDirectoryRecordFromCorporateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddPersonalDirectoryRecordFromCorporateOperationCompleted);
            }
            this.InvokeAsync("addPersonalDirectoryRecordFromCorporate", new object[] {
                        user,
                        record,
                        corporateid}, this.addPersonalDirectoryRecordFromCorporateOperationCompleted, userState);
        }
        
        private void OnaddPersonalDirectoryRecordFromCorporateOperationCompleted(object arg) {
            if ((this.addPersonalDirectoryRecordFromCorporateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addPersonalDirectoryRecordFromCorporateCompleted(this, new addPersonalDirectoryRecordFromCorporateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="addPersonalDirectoryRecordsFromCorporate_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string[] addPersonalDirectoryRecordsFromCorporate(string user, [System.Xml.Serialization.XmlElementAttribute("record")] PersonalDirectoryRecord[] record, [System.Xml.Serialization.XmlElementAttribute("corporateid")] string[] corporateid) {
            object[] results = this.Invoke("addPersonalDirectoryRecordsFromCorporate", new object[] {
                        user,
                        record,
                        corporateid});
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BeginaddPersonalDirectoryRecordsFromCorporate(string user, PersonalDirectoryRecord[] record, string[] corporateid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addPersonalDirectoryRecordsFromCorporate", new object[] {
                        user,
                        record,
                        corporateid}, callback, asyncState);
        }
        
        public string[] EndaddPersonalDirectoryRecordsFromCorporate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        public void addPersonalDirectoryRecordsFromCorporateAsync(string user, PersonalDirectoryRecord[] record, string[] corporateid) {
            this.addPersonalDirectoryRecordsFromCorporateAsync(user, record, corporateid, null);
        }
        
        public void addPersonalDirectoryRecordsFromCorporateAsync(string user, PersonalDirectoryRecord[] record, string[] corporateid, object userState) {
            if ((this.addPersonalDirectoryRecordsFromCorporateOperationCompleted == null)) {
                this.addPersonalDirectoryRecordsFromCorporateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddPersonalDirectoryRecordsFromCorporateOperationCompleted);
            }
            this.InvokeAsync("addPersonalDirectoryRecordsFromCorporate", new object[] {
                        user,
                        record,
                        corporateid}, this.addPersonalDirectoryRecordsFromCorporateOperationCompleted, userState);
        }
        
        private void OnaddPersonalDirectoryRecordsFromCorporateOperationCompleted(object arg) {
            if ((this.addPersonalDirectoryRecordsFromCorporateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addPersonalDirectoryRecordsFromCorporateCompleted(this, new addPersonalDirectoryRecordsFromCorporateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="modifyPersonalDirectoryRecord_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void modifyPersonalDirectoryRecord(string user, PersonalDirectoryRecord record) {
            this.Invoke("modifyPersonalDirectoryRecord", new object[] {
                        user,
                        record});
        }
        
        public System.IAsyncResult BeginmodifyPersonalDirectoryRecord(string user, PersonalDirectoryRecord record, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("modifyPersonalDirectoryRecord", new object[] {
                        user,
                        record}, callback, asyncState);
        }
        
        public void EndmodifyPersonalDirectoryRecord(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void modifyPersonalDirectoryRecordAsync(string user, PersonalDirectoryRecord record) {
            this.modifyPersonalDirectoryRecordAsync(user, record, null);
        }
        
        public void modifyPersonalDirectoryRecordAsync(string user, PersonalDirectoryRecord record, object userState) {
            if ((this.modifyPersonalDirectoryRecordOperationCompleted == null)) {
                this.modifyPersonalDirectoryRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyPersonalDirectoryRecordOperationCompleted);
            }
            this.InvokeAsync("modifyPersonalDirectoryRecord", new object[] {
                        user,
                        record}, this.modifyPersonalDirectoryRecordOperationCompleted, userState);
        }
        
        private void OnmodifyPersonalDirectoryRecordOperationCompleted(object arg) {
            if ((this.modifyPersonalDirectoryRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifyPersonalDirectoryRecordCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="deletePersonalDirectoryRecord_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void deletePersonalDirectoryRecord(string user, [System.Xml.Serialization.XmlElementAttribute("ids")] string[] ids) {
            this.Invoke("deletePersonalDirectoryRecord", new object[] {
                        user,
                        ids});
        }
        
        public System.IAsyncResult BegindeletePersonalDirectoryRecord(string user, string[] ids, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deletePersonalDirectoryRecord", new object[] {
                        user,
                        ids}, callback, asyncState);
        }
        
        public void EnddeletePersonalDirectoryRecord(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void deletePersonalDirectoryRecordAsync(string user, string[] ids) {
            this.deletePersonalDirectoryRecordAsync(user, ids, null);
        }
        
        public void deletePersonalDirectoryRecordAsync(string user, string[] ids, object userState) {
            if ((this.deletePersonalDirectoryRecordOperationCompleted == null)) {
                this.deletePersonalDirectoryRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeletePersonalDirectoryRecordOperationCompleted);
            }
            this.InvokeAsync("deletePersonalDirectoryRecord", new object[] {
                        user,
                        ids}, this.deletePersonalDirectoryRecordOperationCompleted, userState);
        }
        
        private void OndeletePersonalDirectoryRecordOperationCompleted(object arg) {
            if ((this.deletePersonalDirectoryRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deletePersonalDirectoryRecordCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="getPersonalDirectoryRecordsByPhoneNumber_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string[] getPersonalDirectoryRecordsByPhoneNumber(string user, string phoneNumber) {
            object[] results = this.Invoke("getPersonalDirectoryRecordsByPhoneNumber", new object[] {
                        user,
                        phoneNumber});
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BegingetPersonalDirectoryRecordsByPhoneNumber(string user, string phoneNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPersonalDirectoryRecordsByPhoneNumber", new object[] {
                        user,
                        phoneNumber}, callback, asyncState);
        }
        
        public string[] EndgetPersonalDirectoryRecordsByPhoneNumber(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        public void getPersonalDirectoryRecordsByPhoneNumberAsync(string user, string phoneNumber) {
            this.getPersonalDirectoryRecordsByPhoneNumberAsync(user, phoneNumber, null);
        }
        
        public void getPersonalDirectoryRecordsByPhoneNumberAsync(string user, string phoneNumber, object userState) {
            if ((this.getPersonalDirectoryRecordsByPhoneNumberOperationCompleted == null)) {
                this.getPersonalDirectoryRecordsByPhoneNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPersonalDirectoryRecordsByPhoneNumberOperationCompleted);
            }
            this.InvokeAsync("getPersonalDirectoryRecordsByPhoneNumber", new object[] {
                        user,
                        phoneNumber}, this.getPersonalDirectoryRecordsByPhoneNumberOperationCompleted, userState);
        }
        
        private void OngetPersonalDirectoryRecordsByPhoneNumberOperationCompleted(object arg) {
            if ((this.getPersonalDirectoryRecordsByPhoneNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPersonalDirectoryRecordsByPhoneNumberCompleted(this, new getPersonalDirectoryRecordsByPhoneNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="getJabberIDForRecords_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string[] getJabberIDForRecords(string user, [System.Xml.Serialization.XmlElementAttribute("jabberID")] string[] jabberID) {
            object[] results = this.Invoke("getJabberIDForRecords", new object[] {
                        user,
                        jabberID});
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BegingetJabberIDForRecords(string user, string[] jabberID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getJabberIDForRecords", new object[] {
                        user,
                        jabberID}, callback, asyncState);
        }
        
        public string[] EndgetJabberIDForRecords(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        public void getJabberIDForRecordsAsync(string user, string[] jabberID) {
            this.getJabberIDForRecordsAsync(user, jabberID, null);
        }
        
        public void getJabberIDForRecordsAsync(string user, string[] jabberID, object userState) {
            if ((this.getJabberIDForRecordsOperationCompleted == null)) {
                this.getJabberIDForRecordsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetJabberIDForRecordsOperationCompleted);
            }
            this.InvokeAsync("getJabberIDForRecords", new object[] {
                        user,
                        jabberID}, this.getJabberIDForRecordsOperationCompleted, userState);
        }
        
        private void OngetJabberIDForRecordsOperationCompleted(object arg) {
            if ((this.getJabberIDForRecordsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getJabberIDForRecordsCompleted(this, new getJabberIDForRecordsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="addPersonalDirectoryGroups_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string[] addPersonalDirectoryGroups(string user, [System.Xml.Serialization.XmlElementAttribute("record")] PersonalDirectoryGroupRecord[] record) {
            object[] results = this.Invoke("addPersonalDirectoryGroups", new object[] {
                        user,
                        record});
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BeginaddPersonalDirectoryGroups(string user, PersonalDirectoryGroupRecord[] record, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addPersonalDirectoryGroups", new object[] {
                        user,
                        record}, callback, asyncState);
        }
        
        public string[] EndaddPersonalDirectoryGroups(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        public void addPersonalDirectoryGroupsAsync(string user, PersonalDirectoryGroupRecord[] record) {
            this.addPersonalDirectoryGroupsAsync(user, record, null);
        }
        
        public void addPersonalDirectoryGroupsAsync(string user, PersonalDirectoryGroupRecord[] record, object userState) {
            if ((this.addPersonalDirectoryGroupsOperationCompleted == null)) {
                this.addPersonalDirectoryGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddPersonalDirectoryGroupsOperationCompleted);
            }
            this.InvokeAsync("addPersonalDirectoryGroups", new object[] {
                        user,
                        record}, this.addPersonalDirectoryGroupsOperationCompleted, userState);
        }
        
        private void OnaddPersonalDirectoryGroupsOperationCompleted(object arg) {
            if ((this.addPersonalDirectoryGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addPersonalDirectoryGroupsCompleted(this, new addPersonalDirectoryGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="modifyPersonalDirectoryGroups_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void modifyPersonalDirectoryGroups(string user, [System.Xml.Serialization.XmlElementAttribute("record")] PersonalDirectoryGroupRecord[] record) {
            this.Invoke("modifyPersonalDirectoryGroups", new object[] {
                        user,
                        record});
        }
        
        public System.IAsyncResult BeginmodifyPersonalDirectoryGroups(string user, PersonalDirectoryGroupRecord[] record, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("modifyPersonalDirectoryGroups", new object[] {
                        user,
                        record}, callback, asyncState);
        }
        
        public void EndmodifyPersonalDirectoryGroups(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void modifyPersonalDirectoryGroupsAsync(string user, PersonalDirectoryGroupRecord[] record) {
            this.modifyPersonalDirectoryGroupsAsync(user, record, null);
        }
        
        public void modifyPersonalDirectoryGroupsAsync(string user, PersonalDirectoryGroupRecord[] record, object userState) {
            if ((this.modifyPersonalDirectoryGroupsOperationCompleted == null)) {
                this.modifyPersonalDirectoryGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyPersonalDirectoryGroupsOperationCompleted);
            }
            this.InvokeAsync("modifyPersonalDirectoryGroups", new object[] {
                        user,
                        record}, this.modifyPersonalDirectoryGroupsOperationCompleted, userState);
        }
        
        private void OnmodifyPersonalDirectoryGroupsOperationCompleted(object arg) {
            if ((this.modifyPersonalDirectoryGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifyPersonalDirectoryGroupsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="deletePersonalDirectoryGroups_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void deletePersonalDirectoryGroups(string user, [System.Xml.Serialization.XmlElementAttribute("ids")] string[] ids) {
            this.Invoke("deletePersonalDirectoryGroups", new object[] {
                        user,
                        ids});
        }
        
        public System.IAsyncResult BegindeletePersonalDirectoryGroups(string user, string[] ids, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deletePersonalDirectoryGroups", new object[] {
                        user,
                        ids}, callback, asyncState);
        }
        
        public void EnddeletePersonalDirectoryGroups(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void deletePersonalDirectoryGroupsAsync(string user, string[] ids) {
            this.deletePersonalDirectoryGroupsAsync(user, ids, null);
        }
        
        public void deletePersonalDirectoryGroupsAsync(string user, string[] ids, object userState) {
            if ((this.deletePersonalDirectoryGroupsOperationCompleted == null)) {
                this.deletePersonalDirectoryGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeletePersonalDirectoryGroupsOperationCompleted);
            }
            this.InvokeAsync("deletePersonalDirectoryGroups", new object[] {
                        user,
                        ids}, this.deletePersonalDirectoryGroupsOperationCompleted, userState);
        }
        
        private void OndeletePersonalDirectoryGroupsOperationCompleted(object arg) {
            if ((this.deletePersonalDirectoryGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deletePersonalDirectoryGroupsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="getPersonalDirectoryGroups_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public PersonalDirectoryGroupRecord[] getPersonalDirectoryGroups(string user) {
            object[] results = this.Invoke("getPersonalDirectoryGroups", new object[] {
                        user});
            return ((PersonalDirectoryGroupRecord[])(results[0]));
        }
        
        public System.IAsyncResult BegingetPersonalDirectoryGroups(string user, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPersonalDirectoryGroups", new object[] {
                        user}, callback, asyncState);
        }
        
        public PersonalDirectoryGroupRecord[] EndgetPersonalDirectoryGroups(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PersonalDirectoryGroupRecord[])(results[0]));
        }
        
        public void getPersonalDirectoryGroupsAsync(string user) {
            this.getPersonalDirectoryGroupsAsync(user, null);
        }
        
        public void getPersonalDirectoryGroupsAsync(string user, object userState) {
            if ((this.getPersonalDirectoryGroupsOperationCompleted == null)) {
                this.getPersonalDirectoryGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPersonalDirectoryGroupsOperationCompleted);
            }
            this.InvokeAsync("getPersonalDirectoryGroups", new object[] {
                        user}, this.getPersonalDirectoryGroupsOperationCompleted, userState);
        }
        
        private void OngetPersonalDirectoryGroupsOperationCompleted(object arg) {
            if ((this.getPersonalDirectoryGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPersonalDirectoryGroupsCompleted(this, new getPersonalDirectoryGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="addPersonalDirectoryGroupEntry_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string addPersonalDirectoryGroupEntry(string user, PersonalDirectoryGroupEntryRecord record) {
            object[] results = this.Invoke("addPersonalDirectoryGroupEntry", new object[] {
                        user,
                        record});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginaddPersonalDirectoryGroupEntry(string user, PersonalDirectoryGroupEntryRecord record, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addPersonalDirectoryGroupEntry", new object[] {
                        user,
                        record}, callback, asyncState);
        }
        
        public string EndaddPersonalDirectoryGroupEntry(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void addPersonalDirectoryGroupEntryAsync(string user, PersonalDirectoryGroupEntryRecord record) {
            this.addPersonalDirectoryGroupEntryAsync(user, record, null);
        }
        
        public void addPersonalDirectoryGroupEntryAsync(string user, PersonalDirectoryGroupEntryRecord record, object userState) {
            if ((this.addPersonalDirectoryGroupEntryOperationCompleted == null)) {
                this.addPersonalDirectoryGroupEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddPersonalDirectoryGroupEntryOperationCompleted);
            }
            this.InvokeAsync("addPersonalDirectoryGroupEntry", new object[] {
                        user,
                        record}, this.addPersonalDirectoryGroupEntryOperationCompleted, userState);
        }
        
        private void OnaddPersonalDirectoryGroupEntryOperationCompleted(object arg) {
            if ((this.addPersonalDirectoryGroupEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addPersonalDirectoryGroupEntryCompleted(this, new addPersonalDirectoryGroupEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="addPersonalDirectoryGroupEntries_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string[] addPersonalDirectoryGroupEntries(string user, [System.Xml.Serialization.XmlElementAttribute("record")] PersonalDirectoryGroupEntryRecord[] record) {
            object[] results = this.Invoke("addPersonalDirectoryGroupEntries", new object[] {
                        user,
                        record});
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BeginaddPersonalDirectoryGroupEntries(string user, PersonalDirectoryGroupEntryRecord[] record, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addPersonalDirectoryGroupEntries", new object[] {
                        user,
                        record}, callback, asyncState);
        }
        
        public string[] EndaddPersonalDirectoryGroupEntries(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        public void addPersonalDirectoryGroupEntriesAsync(string user, PersonalDirectoryGroupEntryRecord[] record) {
            this.addPersonalDirectoryGroupEntriesAsync(user, record, null);
        }
        
        public void addPersonalDirectoryGroupEntriesAsync(string user, PersonalDirectoryGroupEntryRecord[] record, object userState) {
            if ((this.addPersonalDirectoryGroupEntriesOperationCompleted == null)) {
                this.addPersonalDirectoryGroupEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddPersonalDirectoryGroupEntriesOperationCompleted);
            }
            this.InvokeAsync("addPersonalDirectoryGroupEntries", new object[] {
                        user,
                        record}, this.addPersonalDirectoryGroupEntriesOperationCompleted, userState);
        }
        
        private void OnaddPersonalDirectoryGroupEntriesOperationCompleted(object arg) {
            if ((this.addPersonalDirectoryGroupEntriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addPersonalDirectoryGroupEntriesCompleted(this, new addPersonalDirectoryGroupEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="modifyPersonalDirectoryGroupEntry_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void modifyPersonalDirectoryGroupEntry(string user, PersonalDirectoryGroupEntryRecord record) {
            this.Invoke("modifyPersonalDirectoryGroupEntry", new object[] {
                        user,
                        record});
        }
        
        public System.IAsyncResult BeginmodifyPersonalDirectoryGroupEntry(string user, PersonalDirectoryGroupEntryRecord record, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("modifyPersonalDirectoryGroupEntry", new object[] {
                        user,
                        record}, callback, asyncState);
        }
        
        public void EndmodifyPersonalDirectoryGroupEntry(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void modifyPersonalDirectoryGroupEntryAsync(string user, PersonalDirectoryGroupEntryRecord record) {
            this.modifyPersonalDirectoryGroupEntryAsync(user, record, null);
        }
        
        public void modifyPersonalDirectoryGroupEntryAsync(string user, PersonalDirectoryGroupEntryRecord record, object userState) {
            if ((this.modifyPersonalDirectoryGroupEntryOperationCompleted == null)) {
                this.modifyPersonalDirectoryGroupEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyPersonalDirectoryGroupEntryOperationCompleted);
            }
            this.InvokeAsync("modifyPersonalDirectoryGroupEntry", new object[] {
                        user,
                        record}, this.modifyPersonalDirectoryGroupEntryOperationCompleted, userState);
        }
        
        private void OnmodifyPersonalDirectoryGroupEntryOperationCompleted(object arg) {
            if ((this.modifyPersonalDirectoryGroupEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifyPersonalDirectoryGroupEntryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="deletePersonalDirectoryGroupEntries_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void deletePersonalDirectoryGroupEntries(string user, string listID, [System.Xml.Serialization.XmlElementAttribute("ids")] string[] ids) {
            this.Invoke("deletePersonalDirectoryGroupEntries", new object[] {
                        user,
                        listID,
                        ids});
        }
        
        public System.IAsyncResult BegindeletePersonalDirectoryGroupEntries(string user, string listID, string[] ids, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deletePersonalDirectoryGroupEntries", new object[] {
                        user,
                        listID,
                        ids}, callback, asyncState);
        }
        
        public void EnddeletePersonalDirectoryGroupEntries(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void deletePersonalDirectoryGroupEntriesAsync(string user, string listID, string[] ids) {
            this.deletePersonalDirectoryGroupEntriesAsync(user, listID, ids, null);
        }
        
        public void deletePersonalDirectoryGroupEntriesAsync(string user, string listID, string[] ids, object userState) {
            if ((this.deletePersonalDirectoryGroupEntriesOperationCompleted == null)) {
                this.deletePersonalDirectoryGroupEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeletePersonalDirectoryGroupEntriesOperationCompleted);
            }
            this.InvokeAsync("deletePersonalDirectoryGroupEntries", new object[] {
                        user,
                        listID,
                        ids}, this.deletePersonalDirectoryGroupEntriesOperationCompleted, userState);
        }
        
        private void OndeletePersonalDirectoryGroupEntriesOperationCompleted(object arg) {
            if ((this.deletePersonalDirectoryGroupEntriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deletePersonalDirectoryGroupEntriesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="getPersonalDirectoryGroupEntries_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public PersonalDirectoryGroupEntryRecord[] getPersonalDirectoryGroupEntries(string user, string listID) {
            object[] results = this.Invoke("getPersonalDirectoryGroupEntries", new object[] {
                        user,
                        listID});
            return ((PersonalDirectoryGroupEntryRecord[])(results[0]));
        }
        
        public System.IAsyncResult BegingetPersonalDirectoryGroupEntries(string user, string listID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPersonalDirectoryGroupEntries", new object[] {
                        user,
                        listID}, callback, asyncState);
        }
        
        public PersonalDirectoryGroupEntryRecord[] EndgetPersonalDirectoryGroupEntries(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PersonalDirectoryGroupEntryRecord[])(results[0]));
        }
        
        public void getPersonalDirectoryGroupEntriesAsync(string user, string listID) {
            this.getPersonalDirectoryGroupEntriesAsync(user, listID, null);
        }
        
        public void getPersonalDirectoryGroupEntriesAsync(string user, string listID, object userState) {
            if ((this.getPersonalDirectoryGroupEntriesOperationCompleted == null)) {
                this.getPersonalDirectoryGroupEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPersonalDirectoryGroupEntriesOperationCompleted);
            }
            this.InvokeAsync("getPersonalDirectoryGroupEntries", new object[] {
                        user,
                        listID}, this.getPersonalDirectoryGroupEntriesOperationCompleted, userState);
        }
        
        private void OngetPersonalDirectoryGroupEntriesOperationCompleted(object arg) {
            if ((this.getPersonalDirectoryGroupEntriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPersonalDirectoryGroupEntriesCompleted(this, new getPersonalDirectoryGroupEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="getRosterItemFlags_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("rosterItemFlags")]
        public string getRosterItemFlags(string user, string pdrID) {
            object[] results = this.Invoke("getRosterItemFlags", new object[] {
                        user,
                        pdrID});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegingetRosterItemFlags(string user, string pdrID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getRosterItemFlags", new object[] {
                        user,
                        pdrID}, callback, asyncState);
        }
        
        public string EndgetRosterItemFlags(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void getRosterItemFlagsAsync(string user, string pdrID) {
            this.getRosterItemFlagsAsync(user, pdrID, null);
        }
        
        public void getRosterItemFlagsAsync(string user, string pdrID, object userState) {
            if ((this.getRosterItemFlagsOperationCompleted == null)) {
                this.getRosterItemFlagsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetRosterItemFlagsOperationCompleted);
            }
            this.InvokeAsync("getRosterItemFlags", new object[] {
                        user,
                        pdrID}, this.getRosterItemFlagsOperationCompleted, userState);
        }
        
        private void OngetRosterItemFlagsOperationCompleted(object arg) {
            if ((this.getRosterItemFlagsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getRosterItemFlagsCompleted(this, new getRosterItemFlagsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="getRosterItemFlagsForRecords_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("rosterItemFlags")]
        public string[] getRosterItemFlagsForRecords(string user, [System.Xml.Serialization.XmlElementAttribute("pdrID")] string[] pdrID) {
            object[] results = this.Invoke("getRosterItemFlagsForRecords", new object[] {
                        user,
                        pdrID});
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BegingetRosterItemFlagsForRecords(string user, string[] pdrID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getRosterItemFlagsForRecords", new object[] {
                        user,
                        pdrID}, callback, asyncState);
        }
        
        public string[] EndgetRosterItemFlagsForRecords(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        public void getRosterItemFlagsForRecordsAsync(string user, string[] pdrID) {
            this.getRosterItemFlagsForRecordsAsync(user, pdrID, null);
        }
        
        public void getRosterItemFlagsForRecordsAsync(string user, string[] pdrID, object userState) {
            if ((this.getRosterItemFlagsForRecordsOperationCompleted == null)) {
                this.getRosterItemFlagsForRecordsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetRosterItemFlagsForRecordsOperationCompleted);
            }
            this.InvokeAsync("getRosterItemFlagsForRecords", new object[] {
                        user,
                        pdrID}, this.getRosterItemFlagsForRecordsOperationCompleted, userState);
        }
        
        private void OngetRosterItemFlagsForRecordsOperationCompleted(object arg) {
            if ((this.getRosterItemFlagsForRecordsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getRosterItemFlagsForRecordsCompleted(this, new getRosterItemFlagsForRecordsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="getEnableIMForRecords_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("enableIMFlags")]
        public string[] getEnableIMForRecords(string user, [System.Xml.Serialization.XmlElementAttribute("pdrID")] string[] pdrID) {
            object[] results = this.Invoke("getEnableIMForRecords", new object[] {
                        user,
                        pdrID});
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BegingetEnableIMForRecords(string user, string[] pdrID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEnableIMForRecords", new object[] {
                        user,
                        pdrID}, callback, asyncState);
        }
        
        public string[] EndgetEnableIMForRecords(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        public void getEnableIMForRecordsAsync(string user, string[] pdrID) {
            this.getEnableIMForRecordsAsync(user, pdrID, null);
        }
        
        public void getEnableIMForRecordsAsync(string user, string[] pdrID, object userState) {
            if ((this.getEnableIMForRecordsOperationCompleted == null)) {
                this.getEnableIMForRecordsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEnableIMForRecordsOperationCompleted);
            }
            this.InvokeAsync("getEnableIMForRecords", new object[] {
                        user,
                        pdrID}, this.getEnableIMForRecordsOperationCompleted, userState);
        }
        
        private void OngetEnableIMForRecordsOperationCompleted(object arg) {
            if ((this.getEnableIMForRecordsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEnableIMForRecordsCompleted(this, new getEnableIMForRecordsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/PersonalDirectory", ResponseElementName="getIsServiceSuspendedForRecords_response", ResponseNamespace="http://www.solrinex.com/PersonalDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("isServiceSuspended")]
        public string[] getIsServiceSuspendedForRecords(string user, [System.Xml.Serialization.XmlElementAttribute("pdrID")] string[] pdrID) {
            object[] results = this.Invoke("getIsServiceSuspendedForRecords", new object[] {
                        user,
                        pdrID});
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BegingetIsServiceSuspendedForRecords(string user, string[] pdrID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getIsServiceSuspendedForRecords", new object[] {
                        user,
                        pdrID}, callback, asyncState);
        }
        
        public string[] EndgetIsServiceSuspendedForRecords(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        public void getIsServiceSuspendedForRecordsAsync(string user, string[] pdrID) {
            this.getIsServiceSuspendedForRecordsAsync(user, pdrID, null);
        }
        
        public void getIsServiceSuspendedForRecordsAsync(string user, string[] pdrID, object userState) {
            if ((this.getIsServiceSuspendedForRecordsOperationCompleted == null)) {
                this.getIsServiceSuspendedForRecordsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIsServiceSuspendedForRecordsOperationCompleted);
            }
            this.InvokeAsync("getIsServiceSuspendedForRecords", new object[] {
                        user,
                        pdrID}, this.getIsServiceSuspendedForRecordsOperationCompleted, userState);
        }
        
        private void OngetIsServiceSuspendedForRecordsOperationCompleted(object arg) {
            if ((this.getIsServiceSuspendedForRecordsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIsServiceSuspendedForRecordsCompleted(this, new getIsServiceSuspendedForRecordsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
