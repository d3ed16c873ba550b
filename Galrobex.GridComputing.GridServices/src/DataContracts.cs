namespace Galrobex.GridComputing.GridServices {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TaskDescriptor", Namespace="http://schemas.datacontract.org/2004/07/Galrobex.GridComputing.GridServices")]
    public partial class TaskDescriptor : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TaskResult", Namespace="http://schemas.datacontract.org/2004/07/Galrobex.GridComputing.GridServices")]
    public partial class TaskResult : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TaskProgress", Namespace="http://schemas.datacontract.org/2004/07/Galrobex.GridComputing.GridServices")]
    public partial class TaskProgress : object {
    }
}
