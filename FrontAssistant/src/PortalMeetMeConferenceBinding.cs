using System;


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.Web.Services.WebServiceBindingAttribute(Name="PortalMeetMeConferenceBinding", Namespace="http://www.solrinex.com/MeetMeConference")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(Record))]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class PortalMeetMeConferenceBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
    private System.Threading.SendOrPostCallback getExternalMeetMeAccessNumberOperationCompleted;
    
    private System.Threading.SendOrPostCallback getInternalMeetMeAccessNumberOperationCompleted;
    
    private System.Threading.SendOrPostCallback findMeetMeConferencesOperationCompleted;
    
    private System.Threading.SendOrPostCallback findReservationlessConferencesOperationCompleted;
    
    private System.Threading.SendOrPostCallback getReservationlessConferencesOperationCompleted;
    
    private System.Threading.SendOrPostCallback getReservationlessConferenceRecordByIDOperationCompleted;
    
    private System.Threading.SendOrPostCallback getMeetMeConferencesOperationCompleted;
    
    private System.Threading.SendOrPostCallback getMeetMeConferenceRecordByIDOperationCompleted;
    
    private System.Threading.SendOrPostCallback scheduleMeetMeConference2OperationCompleted;
    
    private System.Threading.SendOrPostCallback scheduleMeetMeConference3OperationCompleted;
    
    private System.Threading.SendOrPostCallback modifyMeetMeConferenceOperationCompleted;
    
    private System.Threading.SendOrPostCallback getAllMeetMeConferenceInstancesByIDOperationCompleted;
    
    private System.Threading.SendOrPostCallback deleteMeetMeConference2OperationCompleted;
    
    private System.Threading.SendOrPostCallback findAvailableMeetMeConferenceTimes2OperationCompleted;
    
    private System.Threading.SendOrPostCallback checkMeetMeConferenceAvailabilityOperationCompleted;
    
    private System.Threading.SendOrPostCallback isMeetMeConferenceModeratorOperationCompleted;
    
    private System.Threading.SendOrPostCallback hasMeetMeConferenceOperationCompleted;
    
    /// <remarks/>
    public event getExternalMeetMeAccessNumberCompletedEventHandler getExternalMeetMeAccessNumberCompleted;
    
    /// <remarks/>
    public event getInternalMeetMeAccessNumberCompletedEventHandler getInternalMeetMeAccessNumberCompleted;
    
    /// <remarks/>
    public event findMeetMeConferencesCompletedEventHandler findMeetMeConferencesCompleted;
    
    /// <remarks/>
    public event findReservationlessConferencesCompletedEventHandler findReservationlessConferencesCompleted;
    
    /// <remarks/>
    public event getReservationlessConferencesCompletedEventHandler getReservationlessConferencesCompleted;
    
    /// <remarks/>
    public event getReservationlessConferenceRecordByIDCompletedEventHandler getReservationlessConferenceRecordByIDCompleted;
    
    /// <remarks/>
    public event getMeetMeConferencesCompletedEventHandler getMeetMeConferencesCompleted;
    
    /// <remarks/>
    public event getMeetMeConferenceRecordByIDCompletedEventHandler getMeetMeConferenceRecordByIDCompleted;
    
    /// <remarks/>
    public event scheduleMeetMeConference2CompletedEventHandler scheduleMeetMeConference2Completed;
    
    /// <remarks/>
    public event scheduleMeetMeConference3CompletedEventHandler scheduleMeetMeConference3Completed;
    
    /// <remarks/>
    public event modifyMeetMeConferenceCompletedEventHandler modifyMeetMeConferenceCompleted;
    
    /// <remarks/>
    public event getAllMeetMeConferenceInstancesByIDCompletedEventHandler getAllMeetMeConferenceInstancesByIDCompleted;
    
    /// <remarks/>
    public event deleteMeetMeConference2CompletedEventHandler deleteMeetMeConference2Completed;
    
    /// <remarks/>
    public event findAvailableMeetMeConferenceTimes2CompletedEventHandler findAvailableMeetMeConferenceTimes2Completed;
    
    /// <remarks/>
    public event checkMeetMeConferenceAvailabilityCompletedEventHandler checkMeetMeConferenceAvailabilityCompleted;
    
    /// <remarks/>
    public event isMeetMeConferenceModeratorCompletedEventHandler isMeetMeConferenceModeratorCompleted;
    
    /// <remarks/>
    public event hasMeetMeConferenceCompletedEventHandler hasMeetMeConferenceCompleted;
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/MeetMeConference", ResponseElementName="getExternalMeetMeAccessNumber_response", ResponseNamespace="http://www.solrinex.com/MeetMeConference", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public string getExternalMeetMeAccessNumber(string user) {
        object[] results = this.Invoke("getExternalMeetMeAccessNumber", new object[] {
                    user});
        return ((string)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BegingetExternalMeetMeAccessNumber(string user, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("getExternalMeetMeAccessNumber", new object[] {
                    user}, callback, asyncState);
    }

    /// <remarks/>
    public string EndgetExternalMeetMeAccessNumber(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string)(results[0]));
    }

    /// <remarks/>
    public void getExternalMeetMeAccessNumberAsync(string user) {
        this.getExternalMeetMeAccessNumberAsync(user, null);
    }

    /// <remarks/>
    public void getExternalMeetMeAccessNumberAsync(string user, object userState) {
        if ((this.getExternalMeetMeAccessNumberOperationCompleted == null)) {
            this.getExternalMeetMeAccessNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetExternalMeetMeAccessNumberOperationCompleted);
        }
        this.InvokeAsync("getExternalMeetMeAccessNumber", new object[] {
                    user}, this.getExternalMeetMeAccessNumberOperationCompleted, userState);
    }

    private void OngetExternalMeetMeAccessNumberOperationCompleted(object arg) {
        if ((this.getExternalMeetMeAccessNumberCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getExternalMeetMeAccessNumberCompleted(this, new getExternalMeetMeAccessNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/MeetMeConference", ResponseElementName="getInternalMeetMeAccessNumber_response", ResponseNamespace="http://www.solrinex.com/MeetMeConference", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public string getInternalMeetMeAccessNumber(string user) {
        object[] results = this.Invoke("getInternalMeetMeAccessNumber", new object[] {
                    user});
        return ((string)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BegingetInternalMeetMeAccessNumber(string user, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("getInternalMeetMeAccessNumber", new object[] {
                    user}, callback, asyncState);
    }

    /// <remarks/>
    public string EndgetInternalMeetMeAccessNumber(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string)(results[0]));
    }

    /// <remarks/>
    public void getInternalMeetMeAccessNumberAsync(string user) {
        this.getInternalMeetMeAccessNumberAsync(user, null);
    }

    /// <remarks/>
    public void getInternalMeetMeAccessNumberAsync(string user, object userState) {
        if ((this.getInternalMeetMeAccessNumberOperationCompleted == null)) {
            this.getInternalMeetMeAccessNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetInternalMeetMeAccessNumberOperationCompleted);
        }
        this.InvokeAsync("getInternalMeetMeAccessNumber", new object[] {
                    user}, this.getInternalMeetMeAccessNumberOperationCompleted, userState);
    }

    private void OngetInternalMeetMeAccessNumberOperationCompleted(object arg) {
        if ((this.getInternalMeetMeAccessNumberCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getInternalMeetMeAccessNumberCompleted(this, new getInternalMeetMeAccessNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/MeetMeConference", ResponseElementName="findMeetMeConferences_response", ResponseNamespace="http://www.solrinex.com/MeetMeConference", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public MeetMeConferenceRecord[] findMeetMeConferences(string user, MeetMeConferenceSearchCriteria searchCriteria, MeetMeConferenceSortCriteria sortCriteria, bool reverse) {
        object[] results = this.Invoke("findMeetMeConferences", new object[] {
                    user,
                    searchCriteria,
                    sortCriteria,
                    reverse});
        return ((MeetMeConferenceRecord[])(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginfindMeetMeConferences(string user, MeetMeConferenceSearchCriteria searchCriteria, MeetMeConferenceSortCriteria sortCriteria, bool reverse, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("findMeetMeConferences", new object[] {
                    user,
                    searchCriteria,
                    sortCriteria,
                    reverse}, callback, asyncState);
    }

    /// <remarks/>
    public MeetMeConferenceRecord[] EndfindMeetMeConferences(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((MeetMeConferenceRecord[])(results[0]));
    }

    /// <remarks/>
    public void findMeetMeConferencesAsync(string user, MeetMeConferenceSearchCriteria searchCriteria, MeetMeConferenceSortCriteria sortCriteria, bool reverse) {
        this.findMeetMeConferencesAsync(user, searchCriteria, sortCriteria, reverse, null);
    }

    /// <remarks/>
    public void findMeetMeConferencesAsync(string user, MeetMeConferenceSearchCriteria searchCriteria, MeetMeConferenceSortCriteria sortCriteria, bool reverse, object userState) {
        if ((this.findMeetMeConferencesOperationCompleted == null)) {
            this.findMeetMeConferencesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindMeetMeConferencesOperationCompleted);
        }
        this.InvokeAsync("findMeetMeConferences", new object[] {
                    user,
                    searchCriteria,
                    sortCriteria,
                    reverse}, this.findMeetMeConferencesOperationCompleted, userState);
    }

    private void OnfindMeetMeConferencesOperationCompleted(object arg) {
        if ((this.findMeetMeConferencesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.findMeetMeConferencesCompleted(this, new findMeetMeConferencesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/MeetMeConference", ResponseElementName="findReservationlessConferences_response", ResponseNamespace="http://www.solrinex.com/MeetMeConference", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public ReservationlessConferenceRecord[] findReservationlessConferences(string user, MeetMeConferenceSearchCriteria searchCriteria, MeetMeConferenceSortCriteria sortCriteria, bool reverse) {
        object[] results = this.Invoke("findReservationlessConferences", new object[] {
                    user,
                    searchCriteria,
                    sortCriteria,
                    reverse});
        return ((ReservationlessConferenceRecord[])(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginfindReservationlessConferences(string user, MeetMeConferenceSearchCriteria searchCriteria, MeetMeConferenceSortCriteria sortCriteria, bool reverse, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("findReservationlessConferences", new object[] {
                    user,
                    searchCriteria,
                    sortCriteria,
                    reverse}, callback, asyncState);
    }

    /// <remarks/>
    public ReservationlessConferenceRecord[] EndfindReservationlessConferences(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((ReservationlessConferenceRecord[])(results[0]));
    }

    /// <remarks/>
    public void findReservationlessConferencesAsync(string user, MeetMeConferenceSearchCriteria searchCriteria, MeetMeConferenceSortCriteria sortCriteria, bool reverse) {
        this.findReservationlessConferencesAsync(user, searchCriteria, sortCriteria, reverse, null);
    }

    /// <remarks/>
    public void findReservationlessConferencesAsync(string user, MeetMeConferenceSearchCriteria searchCriteria, MeetMeConferenceSortCriteria sortCriteria, bool reverse, object userState) {
        if ((this.findReservationlessConferencesOperationCompleted == null)) {
            this.findReservationlessConferencesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindReservationlessConferencesOperationCompleted);
        }
        this.InvokeAsync("findReservationlessConferences", new object[] {
                    user,
                    searchCriteria,
                    sortCriteria,
                    reverse}, this.findReservationlessConferencesOperationCompleted, userState);
    }

    private void OnfindReservationlessConferencesOperationCompleted(object arg) {
        if ((this.findReservationlessConferencesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.findReservationlessConferencesCompleted(this, new findReservationlessConferencesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/MeetMeConference", ResponseElementName="getReservationlessConferences_response", ResponseNamespace="http://www.solrinex.com/MeetMeConference", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public ReservationlessConferenceRecord[] getReservationlessConferences(string user, MeetMeConferenceSortCriteria sortCriteria, bool reverse) {
        object[] results = this.Invoke("getReservationlessConferences", new object[] {
                    user,
                    sortCriteria,
                    reverse});
        return ((ReservationlessConferenceRecord[])(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BegingetReservationlessConferences(string user, MeetMeConferenceSortCriteria sortCriteria, bool reverse, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("getReservationlessConferences", new object[] {
                    user,
                    sortCriteria,
                    reverse}, callback, asyncState);
    }

    /// <remarks/>
    public ReservationlessConferenceRecord[] EndgetReservationlessConferences(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((ReservationlessConferenceRecord[])(results[0]));
    }

    /// <remarks/>
    public void getReservationlessConferencesAsync(string user, MeetMeConferenceSortCriteria sortCriteria, bool reverse) {
        this.getReservationlessConferencesAsync(user, sortCriteria, reverse, null);
    }

    /// <remarks/>
    public void getReservationlessConferencesAsync(string user, MeetMeConferenceSortCriteria sortCriteria, bool reverse, object userState) {
        if ((this.getReservationlessConferencesOperationCompleted == null)) {
            this.getReservationlessConferencesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetReservationlessConferencesOperationCompleted);
        }
        this.InvokeAsync("getReservationlessConferences", new object[] {
                    user,
                    sortCriteria,
                    reverse}, this.getReservationlessConferencesOperationCompleted, userState);
    }

    private void OngetReservationlessConferencesOperationCompleted(object arg) {
        if ((this.getReservationlessConferencesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getReservationlessConferencesCompleted(this, new getReservationlessConferencesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/MeetMeConference", ResponseElementName="getReservationlessConferenceRecordByID_response", ResponseNamespace="http://www.solrinex.com/MeetMeConference", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public ReservationlessConferenceRecord getReservationlessConferenceRecordByID(string user, string id) {
        object[] results = this.Invoke("getReservationlessConferenceRecordByID", new object[] {
                    user,
                    id});
        return ((ReservationlessConferenceRecord)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BegingetReservationlessConferenceRecordByID(string user, string id, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("getReservationlessConferenceRecordByID", new object[] {
                    user,
                    id}, callback, asyncState);
    }

    /// <remarks/>
    public ReservationlessConferenceRecord EndgetReservationlessConferenceRecordByID(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((ReservationlessConferenceRecord)(results[0]));
    }

    /// <remarks/>
    public void getReservationlessConferenceRecordByIDAsync(string user, string id) {
        this.getReservationlessConferenceRecordByIDAsync(user, id, null);
    }

    /// <remarks/>
    public void getReservationlessConferenceRecordByIDAsync(string user, string id, object userState) {
        if ((this.getReservationlessConferenceRecordByIDOperationCompleted == null)) {
            this.getReservationlessConferenceRecordByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetReservationlessConferenceRecordByIDOperationCompleted);
        }
        this.InvokeAsync("getReservationlessConferenceRecordByID", new object[] {
                    user,
                    id}, this.getReservationlessConferenceRecordByIDOperationCompleted, userState);
    }

    private void OngetReservationlessConferenceRecordByIDOperationCompleted(object arg) {
        if ((this.getReservationlessConferenceRecordByIDCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getReservationlessConferenceRecordByIDCompleted(this, new getReservationlessConferenceRecordByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/MeetMeConference", ResponseElementName="getMeetMeConferences_response", ResponseNamespace="http://www.solrinex.com/MeetMeConference", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public MeetMeConferenceRecord[] getMeetMeConferences(string user, MeetMeConferenceSortCriteria sortCriteria, bool reverse) {
        object[] results = this.Invoke("getMeetMeConferences", new object[] {
                    user,
                    sortCriteria,
                    reverse});
        return ((MeetMeConferenceRecord[])(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BegingetMeetMeConferences(string user, MeetMeConferenceSortCriteria sortCriteria, bool reverse, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("getMeetMeConferences", new object[] {
                    user,
                    sortCriteria,
                    reverse}, callback, asyncState);
    }

    /// <remarks/>
    public MeetMeConferenceRecord[] EndgetMeetMeConferences(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((MeetMeConferenceRecord[])(results[0]));
    }

    /// <remarks/>
    public void getMeetMeConferencesAsync(string user, MeetMeConferenceSortCriteria sortCriteria, bool reverse) {
        this.getMeetMeConferencesAsync(user, sortCriteria, reverse, null);
    }

    /// <remarks/>
    public void getMeetMeConferencesAsync(string user, MeetMeConferenceSortCriteria sortCriteria, bool reverse, object userState) {
        if ((this.getMeetMeConferencesOperationCompleted == null)) {
            this.getMeetMeConferencesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMeetMeConferencesOperationCompleted);
        }
        this.InvokeAsync("getMeetMeConferences", new object[] {
                    user,
                    sortCriteria,
                    reverse}, this.getMeetMeConferencesOperationCompleted, userState);
    }

    private void OngetMeetMeConferencesOperationCompleted(object arg) {
        if ((this.getMeetMeConferencesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getMeetMeConferencesCompleted(this, new getMeetMeConferencesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/MeetMeConference", ResponseElementName="getMeetMeConferenceRecordByID_response", ResponseNamespace="http://www.solrinex.com/MeetMeConference", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public MeetMeConferenceRecord getMeetMeConferenceRecordByID(string user, string id) {
        object[] results = this.Invoke("getMeetMeConferenceRecordByID", new object[] {
                    user,
                    id});
        return ((MeetMeConferenceRecord)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BegingetMeetMeConferenceRecordByID(string user, string id, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("getMeetMeConferenceRecordByID", new object[] {
                    user,
                    id}, callback, asyncState);
    }

    /// <remarks/>
    public MeetMeConferenceRecord EndgetMeetMeConferenceRecordByID(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((MeetMeConferenceRecord)(results[0]));
    }

    /// <remarks/>
    public void getMeetMeConferenceRecordByIDAsync(string user, string id) {
        this.getMeetMeConferenceRecordByIDAsync(user, id, null);
    }

    /// <remarks/>
    public void getMeetMeConferenceRecordByIDAsync(string user, string id, object userState) {
        if ((this.getMeetMeConferenceRecordByIDOperationCompleted == null)) {
            this.getMeetMeConferenceRecordByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMeetMeConferenceRecordByIDOperationCompleted);
        }
        this.InvokeAsync("getMeetMeConferenceRecordByID", new object[] {
                    user,
                    id}, this.getMeetMeConferenceRecordByIDOperationCompleted, userState);
    }

    private void OngetMeetMeConferenceRecordByIDOperationCompleted(object arg) {
        if ((this.getMeetMeConferenceRecordByIDCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getMeetMeConferenceRecordByIDCompleted(this, new getMeetMeConferenceRecordByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/MeetMeConference", ResponseElementName="scheduleMeetMeConference2_response", ResponseNamespace="http://www.solrinex.com/MeetMeConference", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public MeetMeConferenceReservationStatus scheduleMeetMeConference2(string user, [System.Xml.Serialization.XmlElementAttribute("startTimes")] System.DateTime[] startTimes, int duration, int ports, string subject) {
        object[] results = this.Invoke("scheduleMeetMeConference2", new object[] {
                    user,
                    startTimes,
                    duration,
                    ports,
                    subject});
        return ((MeetMeConferenceReservationStatus)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginscheduleMeetMeConference2(string user, System.DateTime[] startTimes, int duration, int ports, string subject, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("scheduleMeetMeConference2", new object[] {
                    user,
                    startTimes,
                    duration,
                    ports,
                    subject}, callback, asyncState);
    }

    /// <remarks/>
    public MeetMeConferenceReservationStatus EndscheduleMeetMeConference2(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((MeetMeConferenceReservationStatus)(results[0]));
    }

    /// <remarks/>
    public void scheduleMeetMeConference2Async(string user, System.DateTime[] startTimes, int duration, int ports, string subject) {
        this.scheduleMeetMeConference2Async(user, startTimes, duration, ports, subject, null);
    }

    /// <remarks/>
    public void scheduleMeetMeConference2Async(string user, System.DateTime[] startTimes, int duration, int ports, string subject, object userState) {
        if ((this.scheduleMeetMeConference2OperationCompleted == null)) {
            this.scheduleMeetMeConference2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnscheduleMeetMeConference2OperationCompleted);
        }
        this.InvokeAsync("scheduleMeetMeConference2", new object[] {
                    user,
                    startTimes,
                    duration,
                    ports,
                    subject}, this.scheduleMeetMeConference2OperationCompleted, userState);
    }

    private void OnscheduleMeetMeConference2OperationCompleted(object arg) {
        if ((this.scheduleMeetMeConference2Completed != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.scheduleMeetMeConference2Completed(this, new scheduleMeetMeConference2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/MeetMeConference", ResponseElementName="scheduleMeetMeConference3_response", ResponseNamespace="http://www.solrinex.com/MeetMeConference", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public MeetMeConferenceReservationStatus scheduleMeetMeConference3(string user, [System.Xml.Serialization.XmlElementAttribute("startTimes")] System.DateTime[] startTimes, int duration, int ports, string subject, bool privateSubject) {
        object[] results = this.Invoke("scheduleMeetMeConference3", new object[] {
                    user,
                    startTimes,
                    duration,
                    ports,
                    subject,
                    privateSubject});
        return ((MeetMeConferenceReservationStatus)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginscheduleMeetMeConference3(string user, System.DateTime[] startTimes, int duration, int ports, string subject, bool privateSubject, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("scheduleMeetMeConference3", new object[] {
                    user,
                    startTimes,
                    duration,
                    ports,
                    subject,
                    privateSubject}, callback, asyncState);
    }

    /// <remarks/>
    public MeetMeConferenceReservationStatus EndscheduleMeetMeConference3(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((MeetMeConferenceReservationStatus)(results[0]));
    }

    /// <remarks/>
    public void scheduleMeetMeConference3Async(string user, System.DateTime[] startTimes, int duration, int ports, string subject, bool privateSubject) {
        this.scheduleMeetMeConference3Async(user, startTimes, duration, ports, subject, privateSubject, null);
    }

    /// <remarks/>
    public void scheduleMeetMeConference3Async(string user, System.DateTime[] startTimes, int duration, int ports, string subject, bool privateSubject, object userState) {
        if ((this.scheduleMeetMeConference3OperationCompleted == null)) {
            this.scheduleMeetMeConference3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnscheduleMeetMeConference3OperationCompleted);
        }
        this.InvokeAsync("scheduleMeetMeConference3", new object[] {
                    user,
                    startTimes,
                    duration,
                    ports,
                    subject,
                    privateSubject}, this.scheduleMeetMeConference3OperationCompleted, userState);
    }

    private void OnscheduleMeetMeConference3OperationCompleted(object arg) {
        if ((this.scheduleMeetMeConference3Completed != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.scheduleMeetMeConference3Completed(this, new scheduleMeetMeConference3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/MeetMeConference", ResponseElementName="modifyMeetMeConference_response", ResponseNamespace="http://www.solrinex.com/MeetMeConference", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
    public void modifyMeetMeConference(string user, MeetMeConferenceRecord request) {
        this.Invoke("modifyMeetMeConference", new object[] {
                    user,
                    request});
    }

    /// <remarks/>
    public System.IAsyncResult BeginmodifyMeetMeConference(string user, MeetMeConferenceRecord request, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("modifyMeetMeConference", new object[] {
                    user,
                    request}, callback, asyncState);
    }

    /// <remarks/>
    public void EndmodifyMeetMeConference(System.IAsyncResult asyncResult) {
        this.EndInvoke(asyncResult);
    }

    /// <remarks/>
    public void modifyMeetMeConferenceAsync(string user, MeetMeConferenceRecord request) {
        this.modifyMeetMeConferenceAsync(user, request, null);
    }

    /// <remarks/>
    public void modifyMeetMeConferenceAsync(string user, MeetMeConferenceRecord request, object userState) {
        if ((this.modifyMeetMeConferenceOperationCompleted == null)) {
            this.modifyMeetMeConferenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyMeetMeConferenceOperationCompleted);
        }
        this.InvokeAsync("modifyMeetMeConference", new object[] {
                    user,
                    request}, this.modifyMeetMeConferenceOperationCompleted, userState);
    }

    private void OnmodifyMeetMeConferenceOperationCompleted(object arg) {
        if ((this.modifyMeetMeConferenceCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.modifyMeetMeConferenceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/MeetMeConference", ResponseElementName="getAllMeetMeConferenceInstancesByID_response", ResponseNamespace="http://www.solrinex.com/MeetMeConference", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public MeetMeConferenceRecord[] getAllMeetMeConferenceInstancesByID(string user, string id) {
        object[] results = this.Invoke("getAllMeetMeConferenceInstancesByID", new object[] {
                    user,
                    id});
        return ((MeetMeConferenceRecord[])(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BegingetAllMeetMeConferenceInstancesByID(string user, string id, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("getAllMeetMeConferenceInstancesByID", new object[] {
                    user,
                    id}, callback, asyncState);
    }

    /// <remarks/>
    public MeetMeConferenceRecord[] EndgetAllMeetMeConferenceInstancesByID(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((MeetMeConferenceRecord[])(results[0]));
    }

    /// <remarks/>
    public void getAllMeetMeConferenceInstancesByIDAsync(string user, string id) {
        this.getAllMeetMeConferenceInstancesByIDAsync(user, id, null);
    }

    /// <remarks/>
    public void getAllMeetMeConferenceInstancesByIDAsync(string user, string id, object userState) {
        if ((this.getAllMeetMeConferenceInstancesByIDOperationCompleted == null)) {
            this.getAllMeetMeConferenceInstancesByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAllMeetMeConferenceInstancesByIDOperationCompleted);
        }
        this.InvokeAsync("getAllMeetMeConferenceInstancesByID", new object[] {
                    user,
                    id}, this.getAllMeetMeConferenceInstancesByIDOperationCompleted, userState);
    }

    private void OngetAllMeetMeConferenceInstancesByIDOperationCompleted(object arg) {
        if ((this.getAllMeetMeConferenceInstancesByIDCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getAllMeetMeConferenceInstancesByIDCompleted(this, new getAllMeetMeConferenceInstancesByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/MeetMeConference", ResponseElementName="deleteMeetMeConference2_response", ResponseNamespace="http://www.solrinex.com/MeetMeConference", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public bool deleteMeetMeConference2(string user, string id, bool allinstances) {
        object[] results = this.Invoke("deleteMeetMeConference2", new object[] {
                    user,
                    id,
                    allinstances});
        return ((bool)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BegindeleteMeetMeConference2(string user, string id, bool allinstances, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("deleteMeetMeConference2", new object[] {
                    user,
                    id,
                    allinstances}, callback, asyncState);
    }

    /// <remarks/>
    public bool EnddeleteMeetMeConference2(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }

    /// <remarks/>
    public void deleteMeetMeConference2Async(string user, string id, bool allinstances) {
        this.deleteMeetMeConference2Async(user, id, allinstances, null);
    }

    /// <remarks/>
    public void deleteMeetMeConference2Async(string user, string id, bool allinstances, object userState) {
        if ((this.deleteMeetMeConference2OperationCompleted == null)) {
            this.deleteMeetMeConference2OperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteMeetMeConference2OperationCompleted);
        }
        this.InvokeAsync("deleteMeetMeConference2", new object[] {
                    user,
                    id,
                    allinstances}, this.deleteMeetMeConference2OperationCompleted, userState);
    }

    private void OndeleteMeetMeConference2OperationCompleted(object arg) {
        if ((this.deleteMeetMeConference2Completed != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.deleteMeetMeConference2Completed(this, new deleteMeetMeConference2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/MeetMeConference", ResponseElementName="findAvailableMeetMeConferenceTimes2_response", ResponseNamespace="http://www.solrinex.com/MeetMeConference", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public System.DateTime[] findAvailableMeetMeConferenceTimes2(string user, System.DateTime searchStarts, System.DateTime searchEnds, int duration, int ports) {
        object[] results = this.Invoke("findAvailableMeetMeConferenceTimes2", new object[] {
                    user,
                    searchStarts,
                    searchEnds,
                    duration,
                    ports});
        return ((System.DateTime[])(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginfindAvailableMeetMeConferenceTimes2(string user, System.DateTime searchStarts, System.DateTime searchEnds, int duration, int ports, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("findAvailableMeetMeConferenceTimes2", new object[] {
                    user,
                    searchStarts,
                    searchEnds,
                    duration,
                    ports}, callback, asyncState);
    }

    /// <remarks/>
    public System.DateTime[] EndfindAvailableMeetMeConferenceTimes2(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.DateTime[])(results[0]));
    }

    /// <remarks/>
    public void findAvailableMeetMeConferenceTimes2Async(string user, System.DateTime searchStarts, System.DateTime searchEnds, int duration, int ports) {
        this.findAvailableMeetMeConferenceTimes2Async(user, searchStarts, searchEnds, duration, ports, null);
    }

    /// <remarks/>
    public void findAvailableMeetMeConferenceTimes2Async(string user, System.DateTime searchStarts, System.DateTime searchEnds, int duration, int ports, object userState) {
        if ((this.findAvailableMeetMeConferenceTimes2OperationCompleted == null)) {
            this.findAvailableMeetMeConferenceTimes2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindAvailableMeetMeConferenceTimes2OperationCompleted);
        }
        this.InvokeAsync("findAvailableMeetMeConferenceTimes2", new object[] {
                    user,
                    searchStarts,
                    searchEnds,
                    duration,
                    ports}, this.findAvailableMeetMeConferenceTimes2OperationCompleted, userState);
    }

    private void OnfindAvailableMeetMeConferenceTimes2OperationCompleted(object arg) {
        if ((this.findAvailableMeetMeConferenceTimes2Completed != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.findAvailableMeetMeConferenceTimes2Completed(this, new findAvailableMeetMeConferenceTimes2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/MeetMeConference", ResponseElementName="checkMeetMeConferenceAvailability_response", ResponseNamespace="http://www.solrinex.com/MeetMeConference", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public bool[] checkMeetMeConferenceAvailability(string user, [System.Xml.Serialization.XmlElementAttribute("timeStamps")] System.DateTime[] timeStamps, int duration, int ports) {
        object[] results = this.Invoke("checkMeetMeConferenceAvailability", new object[] {
                    user,
                    timeStamps,
                    duration,
                    ports});
        return ((bool[])(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BegincheckMeetMeConferenceAvailability(string user, System.DateTime[] timeStamps, int duration, int ports, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("checkMeetMeConferenceAvailability", new object[] {
                    user,
                    timeStamps,
                    duration,
                    ports}, callback, asyncState);
    }

    /// <remarks/>
    public bool[] EndcheckMeetMeConferenceAvailability(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((bool[])(results[0]));
    }

    /// <remarks/>
    public void checkMeetMeConferenceAvailabilityAsync(string user, System.DateTime[] timeStamps, int duration, int ports) {
        this.checkMeetMeConferenceAvailabilityAsync(user, timeStamps, duration, ports, null);
    }

    /// <remarks/>
    public void checkMeetMeConferenceAvailabilityAsync(string user, System.DateTime[] timeStamps, int duration, int ports, object userState) {
        if ((this.checkMeetMeConferenceAvailabilityOperationCompleted == null)) {
            this.checkMeetMeConferenceAvailabilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OncheckMeetMeConferenceAvailabilityOperationCompleted);
        }
        this.InvokeAsync("checkMeetMeConferenceAvailability", new object[] {
                    user,
                    timeStamps,
                    duration,
                    ports}, this.checkMeetMeConferenceAvailabilityOperationCompleted, userState);
    }

    private void OncheckMeetMeConferenceAvailabilityOperationCompleted(object arg) {
        if ((this.checkMeetMeConferenceAvailabilityCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.checkMeetMeConferenceAvailabilityCompleted(this, new checkMeetMeConferenceAvailabilityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/MeetMeConference", ResponseElementName="isMeetMeConferenceModerator_response", ResponseNamespace="http://www.solrinex.com/MeetMeConference", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public bool isMeetMeConferenceModerator(string user) {
        object[] results = this.Invoke("isMeetMeConferenceModerator", new object[] {
                    user});
        return ((bool)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginisMeetMeConferenceModerator(string user, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("isMeetMeConferenceModerator", new object[] {
                    user}, callback, asyncState);
    }

    /// <remarks/>
    public bool EndisMeetMeConferenceModerator(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }

    /// <remarks/>
    public void isMeetMeConferenceModeratorAsync(string user) {
        this.isMeetMeConferenceModeratorAsync(user, null);
    }

    /// <remarks/>
    public void isMeetMeConferenceModeratorAsync(string user, object userState) {
        if ((this.isMeetMeConferenceModeratorOperationCompleted == null)) {
            this.isMeetMeConferenceModeratorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnisMeetMeConferenceModeratorOperationCompleted);
        }
        this.InvokeAsync("isMeetMeConferenceModerator", new object[] {
                    user}, this.isMeetMeConferenceModeratorOperationCompleted, userState);
    }

    private void OnisMeetMeConferenceModeratorOperationCompleted(object arg) {
        if ((this.isMeetMeConferenceModeratorCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.isMeetMeConferenceModeratorCompleted(this, new isMeetMeConferenceModeratorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://www.solrinex.com/MeetMeConference", ResponseElementName="hasMeetMeConference_response", ResponseNamespace="http://www.solrinex.com/MeetMeConference", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public bool hasMeetMeConference(string user) {
        object[] results = this.Invoke("hasMeetMeConference", new object[] {
                    user});
        return ((bool)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginhasMeetMeConference(string user, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("hasMeetMeConference", new object[] {
                    user}, callback, asyncState);
    }

    /// <remarks/>
    public bool EndhasMeetMeConference(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }

    /// <remarks/>
    public void hasMeetMeConferenceAsync(string user) {
        this.hasMeetMeConferenceAsync(user, null);
    }

    /// <remarks/>
    public void hasMeetMeConferenceAsync(string user, object userState) {
        if ((this.hasMeetMeConferenceOperationCompleted == null)) {
            this.hasMeetMeConferenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhasMeetMeConferenceOperationCompleted);
        }
        this.InvokeAsync("hasMeetMeConference", new object[] {
                    user}, this.hasMeetMeConferenceOperationCompleted, userState);
    }

    private void OnhasMeetMeConferenceOperationCompleted(object arg) {
        if ((this.hasMeetMeConferenceCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.hasMeetMeConferenceCompleted(this, new hasMeetMeConferenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    public new void CancelAsync(object userState) {
        base.CancelAsync(userState);
    }
}
