#pragma warning disable 1591

namespace Front  {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PortalCompanyDirectoryBinding", Namespace="http://www.solrinex.com/CompanyDirectory")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Record))]
    public class PortalCompanyDirectoryBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback getCompanyDirectoryPageOperationCompleted;
        
        private System.Threading.SendOrPostCallback getVMOnlyCompanyDirectoryPageOperationCompleted;
        
        private System.Threading.SendOrPostCallback findCompanyDirectoryPageOperationCompleted;
        
        private System.Threading.SendOrPostCallback findVMOnlyCompanyDirectoryPageOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNumberOfCompanyDirectoryPagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNumberOfVMOnlyCompanyDirectoryPagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCompanyDirectoryRecordByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCompanyDirectoryRecordByJabberIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback hasCompanyDirectoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback modifyCompanyDirectoryRecordOperationCompleted;

        public event getCompanyDirectoryPageCompletedEventHandler getCompanyDirectoryPageCompleted;

        public event getVMOnlyCompanyDirectoryPageCompletedEventHandler getVMOnlyCompanyDirectoryPageCompleted;

        public event findCompanyDirectoryPageCompletedEventHandler findCompanyDirectoryPageCompleted;

        public event findVMOnlyCompanyDirectoryPageCompletedEventHandler findVMOnlyCompanyDirectoryPageCompleted;

        public event getNumberOfCompanyDirectoryPagesCompletedEventHandler getNumberOfCompanyDirectoryPagesCompleted;

        public event getNumberOfVMOnlyCompanyDirectoryPagesCompletedEventHandler getNumberOfVMOnlyCompanyDirectoryPagesCompleted;

        public event getCompanyDirectoryRecordByIDCompletedEventHandler getCompanyDirectoryRecordByIDCompleted;

        public event getCompanyDirectoryRecordByJabberIDCompletedEventHandler getCompanyDirectoryRecordByJabberIDCompleted;

        public event hasCompanyDirectoryCompletedEventHandler hasCompanyDirectoryCompleted;

        public event modifyCompanyDirectoryRecordCompletedEventHandler modifyCompanyDirectoryRecordCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/CompanyDirectory", ResponseElementName="getCompanyDirectoryPage_response", ResponseNamespace="http://www.solrinex.com/CompanyDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public CompanyDirectoryRecord[] getCompanyDirectoryPage(string user, CompanyDirectorySortCriteria sortCriteria, bool reverse, int pageSize, int pageIndex) {
            string methodName = "getCompanyDirectoryPage";
            object [] results = this.Invoke(methodName, new object[5] {user, sortCriteria, reverse, pageSize, pageIndex});
            return ((CompanyDirectoryRecord[])(results[0]));
        }

        public System.IAsyncResult BegingetCompanyDirectoryPage(string user, CompanyDirectorySortCriteria sortCriteria, bool reverse, int pageSize, int pageIndex, System.AsyncCallback callback, object asyncState) {
            string methodName = "getCompanyDirectoryPage";
            return this.BeginInvoke(methodName, new object[5] {user, sortCriteria, reverse, pageSize, pageIndex}, callback, asyncState);
        }

        public CompanyDirectoryRecord[] EndgetCompanyDirectoryPage(System.IAsyncResult asyncResult) {
            object [] results = this.EndInvoke(asyncResult);
            return ((CompanyDirectoryRecord[])(results[0]));
        }

        public void getCompanyDirectoryPageAsync(string user, CompanyDirectorySortCriteria sortCriteria, bool reverse, int pageSize, int pageIndex) {
            this.getCompanyDirectoryPageAsync(user, sortCriteria, reverse, pageSize, pageIndex, null);
        }

        public void getCompanyDirectoryPageAsync(string user, CompanyDirectorySortCriteria sortCriteria, bool reverse, int pageSize, int pageIndex, object userState) {
            if ((this.getCompanyDirectoryPageOperationCompleted == null)) {
                this.getCompanyDirectoryPageOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCompanyDirectoryPageOperationCompleted);
            }
            this.InvokeAsync("getCompanyDirectoryPage", new object[5] {user, sortCriteria, reverse, pageSize, pageIndex}, this.getCompanyDirectoryPageOperationCompleted, userState);
        }

        private void OngetCompanyDirectoryPageOperationCompleted(object arg) {
            if ((this.getCompanyDirectoryPageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCompanyDirectoryPageCompleted(this, new getCompanyDirectoryPageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/CompanyDirectory", ResponseElementName="getVMOnlyCompanyDirectoryPage_response", ResponseNamespace="http://www.solrinex.com/CompanyDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public CompanyDirectoryRecord[] getVMOnlyCompanyDirectoryPage(string user, CompanyDirectorySortCriteria sortCriteria, bool reverse, int pageSize, int pageIndex) {
            string methodName = "getVMOnlyCompanyDirectoryPage";
            object [] results = this.Invoke(methodName, new object[5] {user, sortCriteria, reverse, pageSize, pageIndex});
            return ((CompanyDirectoryRecord[])(results[0]));
        }

        public System.IAsyncResult BegingetVMOnlyCompanyDirectoryPage(string user, CompanyDirectorySortCriteria sortCriteria, bool reverse, int pageSize, int pageIndex, System.AsyncCallback callback, object asyncState) {
            string methodName = "getVMOnlyCompanyDirectoryPage";
            return this.BeginInvoke(methodName, new object[5] {user, sortCriteria, reverse, pageSize, pageIndex}, callback, asyncState);
        }

        public CompanyDirectoryRecord[] EndgetVMOnlyCompanyDirectoryPage(System.IAsyncResult asyncResult) {
            object [] results = this.EndInvoke(asyncResult);
            return ((CompanyDirectoryRecord[])(results[0]));
        }

        public void getVMOnlyCompanyDirectoryPageAsync(string user, CompanyDirectorySortCriteria sortCriteria, bool reverse, int pageSize, int pageIndex) {
            this.getVMOnlyCompanyDirectoryPageAsync(user, sortCriteria, reverse, pageSize, pageIndex, null);
        }

        public void getVMOnlyCompanyDirectoryPageAsync(string user, CompanyDirectorySortCriteria sortCriteria, bool reverse, int pageSize, int pageIndex, object userState) {
            if ((this.getVMOnlyCompanyDirectoryPageOperationCompleted == null)) {
                this.getVMOnlyCompanyDirectoryPageOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVMOnlyCompanyDirectoryPageOperationCompleted);
            }
            this.InvokeAsync("getVMOnlyCompanyDirectoryPage", new object[5] {user, sortCriteria, reverse, pageSize, pageIndex}, this.getVMOnlyCompanyDirectoryPageOperationCompleted, userState);
        }

        private void OngetVMOnlyCompanyDirectoryPageOperationCompleted(object arg) {
            if ((this.getVMOnlyCompanyDirectoryPageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getVMOnlyCompanyDirectoryPageCompleted(this, new getVMOnlyCompanyDirectoryPageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/CompanyDirectory", ResponseElementName="findCompanyDirectoryPage_response", ResponseNamespace="http://www.solrinex.com/CompanyDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public int findCompanyDirectoryPage(string user, CompanyDirectorySortCriteria sortCriteria, bool reverse, int pageSize, string searchWord) {
            string methodName = "findCompanyDirectoryPage";
            object [] results = this.Invoke(methodName, new object[5] {user, sortCriteria, reverse, pageSize, searchWord});
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginfindCompanyDirectoryPage(string user, CompanyDirectorySortCriteria sortCriteria, bool reverse, int pageSize, string searchWord, System.AsyncCallback callback, object asyncState) {
            string methodName = "findCompanyDirectoryPage";
            return this.BeginInvoke(methodName, new object[5] {user, sortCriteria, reverse, pageSize, searchWord}, callback, asyncState);
        }

        public int EndfindCompanyDirectoryPage(System.IAsyncResult asyncResult) {
            object [] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        public void findCompanyDirectoryPageAsync(string user, CompanyDirectorySortCriteria sortCriteria, bool reverse, int pageSize, string searchWord) {
            this.findCompanyDirectoryPageAsync(user, sortCriteria, reverse, pageSize, searchWord, null);
        }

        public void findCompanyDirectoryPageAsync(string user, CompanyDirectorySortCriteria sortCriteria, bool reverse, int pageSize, string searchWord, object userState) {
            if ((this.findCompanyDirectoryPageOperationCompleted == null)) {
                this.findCompanyDirectoryPageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindCompanyDirectoryPageOperationCompleted);
            }
            this.InvokeAsync("findCompanyDirectoryPage", new object[5] {user, sortCriteria, reverse, pageSize, searchWord}, this.findCompanyDirectoryPageOperationCompleted, userState);
        }

        private void OnfindCompanyDirectoryPageOperationCompleted(object arg) {
            if ((this.findCompanyDirectoryPageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findCompanyDirectoryPageCompleted(this, new findCompanyDirectoryPageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/CompanyDirectory", ResponseElementName="findVMOnlyCompanyDirectoryPage_response", ResponseNamespace="http://www.solrinex.com/CompanyDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public int findVMOnlyCompanyDirectoryPage(string user, CompanyDirectorySortCriteria sortCriteria, bool reverse, int pageSize, string searchWord) {
            string methodName = "findVMOnlyCompanyDirectoryPage";
            object [] results = this.Invoke(methodName, new object[5] {user, sortCriteria, reverse, pageSize, searchWord});
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginfindVMOnlyCompanyDirectoryPage(string user, CompanyDirectorySortCriteria sortCriteria, bool reverse, int pageSize, string searchWord, System.AsyncCallback callback, object asyncState) {
            string methodName = "findVMOnlyCompanyDirectoryPage";
            return this.BeginInvoke(methodName, new object[5] {user, sortCriteria, reverse, pageSize, searchWord}, callback, asyncState);
        }

        public int EndfindVMOnlyCompanyDirectoryPage(System.IAsyncResult asyncResult) {
            object [] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        public void findVMOnlyCompanyDirectoryPageAsync(string user, CompanyDirectorySortCriteria sortCriteria, bool reverse, int pageSize, string searchWord) {
            this.findVMOnlyCompanyDirectoryPageAsync(user, sortCriteria, reverse, pageSize, searchWord, null);
        }

        public void findVMOnlyCompanyDirectoryPageAsync(string user, CompanyDirectorySortCriteria sortCriteria, bool reverse, int pageSize, string searchWord, object userState) {
            if ((this.findVMOnlyCompanyDirectoryPageOperationCompleted == null)) {
                this.findVMOnlyCompanyDirectoryPageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindVMOnlyCompanyDirectoryPageOperationCompleted);
            }
            this.InvokeAsync("findVMOnlyCompanyDirectoryPage", new object[5] {user, sortCriteria, reverse, pageSize, searchWord}, this.findVMOnlyCompanyDirectoryPageOperationCompleted, userState);
        }

        private void OnfindVMOnlyCompanyDirectoryPageOperationCompleted(object arg) {
            if ((this.findVMOnlyCompanyDirectoryPageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findVMOnlyCompanyDirectoryPageCompleted(this, new findVMOnlyCompanyDirectoryPageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/CompanyDirectory", ResponseElementName="getNumberOfCompanyDirectoryPages_response", ResponseNamespace="http://www.solrinex.com/CompanyDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public int getNumberOfCompanyDirectoryPages(string user, int pageSize) {
            string methodName = "getNumberOfCompanyDirectoryPages";
            object [] results = this.Invoke(methodName, new object[2] {user, pageSize});
            return ((int)(results[0]));
        }

        public System.IAsyncResult BegingetNumberOfCompanyDirectoryPages(string user, int pageSize, System.AsyncCallback callback, object asyncState) {
            string methodName = "getNumberOfCompanyDirectoryPages";
            return this.BeginInvoke(methodName, new object[2] {user, pageSize}, callback, asyncState);
        }

        public int EndgetNumberOfCompanyDirectoryPages(System.IAsyncResult asyncResult) {
            object [] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        public void getNumberOfCompanyDirectoryPagesAsync(string user, int pageSize) {
            this.getNumberOfCompanyDirectoryPagesAsync(user, pageSize, null);
        }

        public void getNumberOfCompanyDirectoryPagesAsync(string user, int pageSize, object userState) {
            if ((this.getNumberOfCompanyDirectoryPagesOperationCompleted == null)) {
                this.getNumberOfCompanyDirectoryPagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetNumberOfCompanyDirectoryPagesOperationCompleted);
            }
            this.InvokeAsync("getNumberOfCompanyDirectoryPages", new object[2] {user, pageSize}, this.getNumberOfCompanyDirectoryPagesOperationCompleted, userState);
        }

        private void OngetNumberOfCompanyDirectoryPagesOperationCompleted(object arg) {
            if ((this.getNumberOfCompanyDirectoryPagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getNumberOfCompanyDirectoryPagesCompleted(this, new getNumberOfCompanyDirectoryPagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/CompanyDirectory", ResponseElementName="getNumberOfVMOnlyCompanyDirectoryPages_response", ResponseNamespace="http://www.solrinex.com/CompanyDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public int getNumberOfVMOnlyCompanyDirectoryPages(string user, int pageSize) {
            string methodName = "getNumberOfVMOnlyCompanyDirectoryPages";
            object [] results = this.Invoke(methodName, new object[2] {user, pageSize});
            return ((int)(results[0]));
        }

        public System.IAsyncResult BegingetNumberOfVMOnlyCompanyDirectoryPages(string user, int pageSize, System.AsyncCallback callback, object asyncState) {
            string methodName = "getNumberOfVMOnlyCompanyDirectoryPages";
            return this.BeginInvoke(methodName, new object[2] {user, pageSize}, callback, asyncState);
        }

        public int EndgetNumberOfVMOnlyCompanyDirectoryPages(System.IAsyncResult asyncResult) {
            object [] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        public void getNumberOfVMOnlyCompanyDirectoryPagesAsync(string user, int pageSize) {
            this.getNumberOfVMOnlyCompanyDirectoryPagesAsync(user, pageSize, null);
        }

        public void getNumberOfVMOnlyCompanyDirectoryPagesAsync(string user, int pageSize, object userState) {
            if ((this.getNumberOfVMOnlyCompanyDirectoryPagesOperationCompleted == null)) {
                this.getNumberOfVMOnlyCompanyDirectoryPagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetNumberOfVMOnlyCompanyDirectoryPagesOperationCompleted);
            }
            this.InvokeAsync("getNumberOfVMOnlyCompanyDirectoryPages", new object[2] {user, pageSize}, this.getNumberOfVMOnlyCompanyDirectoryPagesOperationCompleted, userState);
        }

        private void OngetNumberOfVMOnlyCompanyDirectoryPagesOperationCompleted(object arg) {
            if ((this.getNumberOfVMOnlyCompanyDirectoryPagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getNumberOfVMOnlyCompanyDirectoryPagesCompleted(this, new getNumberOfVMOnlyCompanyDirectoryPagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/CompanyDirectory", ResponseElementName="getCompanyDirectoryRecordByID_response", ResponseNamespace="http://www.solrinex.com/CompanyDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public CompanyDirectoryRecord getCompanyDirectoryRecordByID(string user, string id) {
            string methodName = "getCompanyDirectoryRecordByID";
            object [] results = this.Invoke(methodName, new object[2] {user, id});
            return ((CompanyDirectoryRecord)(results[0]));
        }

        public System.IAsyncResult BegingetCompanyDirectoryRecordByID(string user, string id, System.AsyncCallback callback, object asyncState) {
            string methodName = "getCompanyDirectoryRecordByID";
            return this.BeginInvoke(methodName, new object[2] {user, id}, callback, asyncState);
        }

        public CompanyDirectoryRecord EndgetCompanyDirectoryRecordByID(System.IAsyncResult asyncResult) {
            object [] results = this.EndInvoke(asyncResult);
            return ((CompanyDirectoryRecord)(results[0]));
        }

        public void getCompanyDirectoryRecordByIDAsync(string user, string id) {
            this.getCompanyDirectoryRecordByIDAsync(user, id, null);
        }

        public void getCompanyDirectoryRecordByIDAsync(string user, string id, object userState) {
            if ((this.getCompanyDirectoryRecordByIDOperationCompleted == null)) {
                this.getCompanyDirectoryRecordByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCompanyDirectoryRecordByIDOperationCompleted);
            }
            this.InvokeAsync("getCompanyDirectoryRecordByID", new object[2] {user, id}, this.getCompanyDirectoryRecordByIDOperationCompleted, userState);
        }

        private void OngetCompanyDirectoryRecordByIDOperationCompleted(object arg) {
            if ((this.getCompanyDirectoryRecordByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCompanyDirectoryRecordByIDCompleted(this, new getCompanyDirectoryRecordByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/CompanyDirectory", ResponseElementName="getCompanyDirectoryRecordByJabberID_response", ResponseNamespace="http://www.solrinex.com/CompanyDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public CompanyDirectoryRecord getCompanyDirectoryRecordByJabberID(string user, string id) {
            string methodName = "getCompanyDirectoryRecordByJabberID";
            object [] results = this.Invoke(methodName, new object[2] {user, id});
            return ((CompanyDirectoryRecord)(results[0]));
        }

        public System.IAsyncResult BegingetCompanyDirectoryRecordByJabberID(string user, string id, System.AsyncCallback callback, object asyncState) {
            string methodName = "getCompanyDirectoryRecordByJabberID";
            return this.BeginInvoke(methodName, new object[2] {user, id}, callback, asyncState);
        }

        public CompanyDirectoryRecord EndgetCompanyDirectoryRecordByJabberID(System.IAsyncResult asyncResult) {
            object [] results = this.EndInvoke(asyncResult);
            return ((CompanyDirectoryRecord)(results[0]));
        }

        public void getCompanyDirectoryRecordByJabberIDAsync(string user, string id) {
            this.getCompanyDirectoryRecordByJabberIDAsync(user, id, null);
        }

        public void getCompanyDirectoryRecordByJabberIDAsync(string user, string id, object userState) {
            if ((this.getCompanyDirectoryRecordByJabberIDOperationCompleted == null)) {
                this.getCompanyDirectoryRecordByJabberIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCompanyDirectoryRecordByJabberIDOperationCompleted);
            }
            this.InvokeAsync("getCompanyDirectoryRecordByJabberID", new object[2] {user, id}, this.getCompanyDirectoryRecordByJabberIDOperationCompleted, userState);
        }

        private void OngetCompanyDirectoryRecordByJabberIDOperationCompleted(object arg) {
            if ((this.getCompanyDirectoryRecordByJabberIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCompanyDirectoryRecordByJabberIDCompleted(this, new getCompanyDirectoryRecordByJabberIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/CompanyDirectory", ResponseElementName="hasCompanyDirectory_response", ResponseNamespace="http://www.solrinex.com/CompanyDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool hasCompanyDirectory(string user) {
            string methodName = "hasCompanyDirectory";
            object [] results = this.Invoke(methodName, new object[1] {user});
            return ((bool)(results[0]));
        }

        public System.IAsyncResult BeginhasCompanyDirectory(string user, System.AsyncCallback callback, object asyncState) {
            string methodName = "hasCompanyDirectory";
            return this.BeginInvoke(methodName, new object[1] {user}, callback, asyncState);
        }

        public bool EndhasCompanyDirectory(System.IAsyncResult asyncResult) {
            object [] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        public void hasCompanyDirectoryAsync(string user) {
            this.hasCompanyDirectoryAsync(user, null);
        }

        public void hasCompanyDirectoryAsync(string user, object userState) {
            if ((this.hasCompanyDirectoryOperationCompleted == null)) {
                this.hasCompanyDirectoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhasCompanyDirectoryOperationCompleted);
            }
            this.InvokeAsync("hasCompanyDirectory", new object[1] {user}, this.hasCompanyDirectoryOperationCompleted, userState);
        }

        private void OnhasCompanyDirectoryOperationCompleted(object arg) {
            if ((this.hasCompanyDirectoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hasCompanyDirectoryCompleted(this, new hasCompanyDirectoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.solrinex.com/CompanyDirectory", ResponseElementName="modifyCompanyDirectoryRecord_response", ResponseNamespace="http://www.solrinex.com/CompanyDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void modifyCompanyDirectoryRecord(string user, CompanyDirectoryRecord record) {
            this.Invoke("modifyCompanyDirectoryRecord", new object[2] {
                        user,
                        record});
        }

        public System.IAsyncResult BeginmodifyCompanyDirectoryRecord(string user, CompanyDirectoryRecord record, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("modifyCompanyDirectoryRecord", new object[2] {
                        user,
                        record}, callback, asyncState);
        }

        public void EndmodifyCompanyDirectoryRecord(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        public void modifyCompanyDirectoryRecordAsync(string user, CompanyDirectoryRecord record) {
            this.modifyCompanyDirectoryRecordAsync(user, record, null);
        }

        public void modifyCompanyDirectoryRecordAsync(string user, CompanyDirectoryRecord record, object userState) {
            if ((this.modifyCompanyDirectoryRecordOperationCompleted == null)) {
                this.modifyCompanyDirectoryRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyCompanyDirectoryRecordOperationCompleted);
            }
            this.InvokeAsync("modifyCompanyDirectoryRecord", new object[2] {
                        user,
                        record}, this.modifyCompanyDirectoryRecordOperationCompleted, userState);
        }

        private void OnmodifyCompanyDirectoryRecordOperationCompleted(object arg) {
            if ((this.modifyCompanyDirectoryRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifyCompanyDirectoryRecordCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
