/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(Record))]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="PortalUtilitiesBinding", Namespace="http://www.solrinex.com/Utilities")]
public class PortalUtilitiesBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseNamespace="http://www.solrinex.com/Utilities", ResponseElementName="authenticate_response", RequestNamespace="http://www.solrinex.com/Utilities")]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public string authenticate(string phoneNumber, string password, string version, string dbAgentIP) {
        object[] results = this.Invoke("authenticate", new object[] {
                    phoneNumber,
                    password,
                    version,
                    dbAgentIP});
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseNamespace="http://www.solrinex.com/Utilities", ResponseElementName="authenticateChgPwd_response", RequestNamespace="http://www.solrinex.com/Utilities")]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public string authenticateChgPwd(string phoneNumber, string password, string newPassword, string version, string dbAgentIP) {
        object[] results = this.Invoke("authenticateChgPwd", new object[] {
                    phoneNumber,
                    password,
                    newPassword,
                    version,
                    dbAgentIP});
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseNamespace="http://www.solrinex.com/Utilities", ResponseElementName="getCATimeZone_response", RequestNamespace="http://www.solrinex.com/Utilities")]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public int getCATimeZone(string user) {
        object[] results = this.Invoke("getCATimeZone", new object[] {
                    user});
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseNamespace="http://www.solrinex.com/Utilities", ResponseElementName="getFullNumberForUsers_response", RequestNamespace="http://www.solrinex.com/Utilities")]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public string[] getFullNumberForUsers([System.Xml.Serialization.XmlElementAttribute("userOIDs")] string[] userOIDs, [System.Xml.Serialization.XmlElementAttribute("ext")] string[] ext) {
        object[] results = this.Invoke("getFullNumberForUsers", new object[] {
                    userOIDs,
                    ext});
        return ((string[])(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseNamespace="http://www.solrinex.com/Utilities", ResponseElementName="getLineAppearances_response", RequestNamespace="http://www.solrinex.com/Utilities")]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public LineAppearanceRecord[] getLineAppearances(string user) {
        object[] results = this.Invoke("getLineAppearances", new object[] {
                    user});
        return ((LineAppearanceRecord[])(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseNamespace="http://www.solrinex.com/Utilities", ResponseElementName="getLineAppearancesFullDID_response", RequestNamespace="http://www.solrinex.com/Utilities")]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public LineAppearanceRecord[] getLineAppearancesFullDID(string user) {
        object[] results = this.Invoke("getLineAppearancesFullDID", new object[] {
                    user});
        return ((LineAppearanceRecord[])(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseNamespace="http://www.solrinex.com/Utilities", ResponseElementName="getExtensionLength_response", RequestNamespace="http://www.solrinex.com/Utilities")]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public int getExtensionLength(string user) {
        object[] results = this.Invoke("getExtensionLength", new object[] {
                    user});
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseNamespace="http://www.solrinex.com/Utilities", ResponseElementName="setApplicationData_response", RequestNamespace="http://www.solrinex.com/Utilities")]
    public void setApplicationData(string user, string appName, string appData) {
        this.Invoke("setApplicationData", new object[] {
                    user,
                    appName,
                    appData});
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal, ResponseNamespace="http://www.solrinex.com/Utilities", ResponseElementName="getApplicationData_response", RequestNamespace="http://www.solrinex.com/Utilities")]
    [return: System.Xml.Serialization.XmlElementAttribute("result")]
    public string getApplicationData(string user, string appName) {
        object[] results = this.Invoke("getApplicationData", new object[] {
                    user,
                    appName});
        return ((string)(results[0]));
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solrinex.com/Utilities")]
public partial class LineAppearanceRecord : Record {
    
    /// <remarks/>
    public string label;
    
    /// <remarks/>
    public string linePhoneNumber;
    
    /// <remarks/>
    public string lineUserPassword;
}
