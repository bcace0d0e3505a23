// Shared by every binding; without an XmlType namespace, ID takes the namespace of the binding's service.
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class Record {
    
    /// <remarks/>
    public string ID;
}
