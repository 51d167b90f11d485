#pragma warning disable 1591

using System;
using System.Web.Services;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ComponentModel;


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="BlankSelectionCalculationServicePortBinding", Namespace="http://service.apps.routing.obnofen.asia/")]
public partial class BlankSelectionCalculationServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    private System.Threading.SendOrPostCallback CalculateBlankSelectionOperationCompleted;
    
    /// <remarks/>
    public BlankSelectionCalculationServiceService() {
        this.Url = "http://10.10.10.161:8080/BlankSelectionCalculationService";
    }
    
    /// <remarks/>
    public event CalculateBlankSelectionCompletedEventHandler CalculateBlankSelectionCompleted;
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://service.apps.routing.obnofen.asia/", ResponseNamespace="http://service.apps.routing.obnofen.asia/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary", IsNullable=true)]
    public byte[] CalculateBlankSelection([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg0) {
        object[] results = this.Invoke("CalculateBlankSelection", new object[] {
                    arg0});
        return ((byte[])(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginCalculateBlankSelection(string arg0, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("CalculateBlankSelection", new object[] {
                    arg0}, callback, asyncState);
    }
    
    /// <remarks/>
    public byte[] EndCalculateBlankSelection(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((byte[])(results[0]));
    }
    
    /// <remarks/>
    public void CalculateBlankSelectionAsync(string arg0) {
        this.CalculateBlankSelectionAsync(arg0, null);
    }
    
    /// <remarks/>
    public void CalculateBlankSelectionAsync(string arg0, object userState) {
        if ((this.CalculateBlankSelectionOperationCompleted == null)) {
            this.CalculateBlankSelectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCalculateBlankSelectionOperationCompleted);
        }
        this.InvokeAsync("CalculateBlankSelection", new object[] {
                    arg0}, this.CalculateBlankSelectionOperationCompleted, userState);
    }
    
    private void OnCalculateBlankSelectionOperationCompleted(object arg) {
        if ((this.CalculateBlankSelectionCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CalculateBlankSelectionCompleted(this, new CalculateBlankSelectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    public new void CancelAsync(object userState) {
        base.CancelAsync(userState);
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
public delegate void CalculateBlankSelectionCompletedEventHandler(object sender, CalculateBlankSelectionCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class CalculateBlankSelectionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    
    internal CalculateBlankSelectionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    /// <remarks/>
    public byte[] Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((byte[])(this.results[0]));
        }
    }
}

#pragma warning restore 1591
