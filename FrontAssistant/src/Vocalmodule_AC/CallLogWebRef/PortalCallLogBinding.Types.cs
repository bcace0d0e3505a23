namespace Vocalmodule_AC.CallLogWebRef {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void getCallLogCompletedEventHandler(object sender, getCallLogCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getCallLogCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal getCallLogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public CallLogRecord[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CallLogRecord[])(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void deleteCallLogCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void getCallLogRecordByIDCompletedEventHandler(object sender, getCallLogRecordByIDCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getCallLogRecordByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal getCallLogRecordByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public CallLogRecord Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CallLogRecord)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solrinex.com/CallLog")]
    public partial class CallLogRecord : Record {

        /// <remarks/>
        public string billingCode;

        /// <remarks/>
        public string callerName;

        /// <remarks/>
        public string callerNumber;

        /// <remarks/>
        public CallLogRecordType direction;

        /// <remarks/>
        public long duration;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> timeStamp;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solrinex.com/CallLog")]
    public enum CallLogRecordType {

        /// <remarks/>
        In,

        /// <remarks/>
        Out,

        /// <remarks/>
        VoiceMail,

        /// <remarks/>
        Missed,

        /// <remarks/>
        Urgent,

        /// <remarks/>
        DND,

        /// <remarks/>
        Forwarded,

        /// <remarks/>
        CallBlock,

        /// <remarks/>
        FindMe,

        /// <remarks/>
        VirtualRing,

        /// <remarks/>
        ForwardAll,

        /// <remarks/>
        SelectiveCallFwd,

        /// <remarks/>
        BusyMissed,

        /// <remarks/>
        BusyVoiceMail,

        /// <remarks/>
        BusyForward,

        /// <remarks/>
        OOS,

        /// <remarks/>
        OOSForward,

        /// <remarks/>
        OOSVoiceMail,

        /// <remarks/>
        DNDVoiceMail,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solrinex.com/CallLog")]
    public enum CallLogSortCriteria {

        /// <remarks/>
        TimeStamp,
    }
}
