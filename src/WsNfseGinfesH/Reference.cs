namespace MonitorFiscal.WsNfseGinfesH {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceGinfesImplServiceSoapBinding", Namespace="http://homologacao.ginfes.com.br")]
    public class ServiceGinfesImplService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CancelarNfseOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsultarLoteRpsV3OperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsultarNfsePorRpsV3OperationCompleted;
        
        private System.Threading.SendOrPostCallback RecepcionarLoteRpsV3OperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public ServiceGinfesImplService() {
            this.Url = global::MonitorFiscal.Properties.Settings.Default.MonitorFiscal_WsNfseGinfesH_ServiceGinfesImplService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = global::MonitorFiscal.Classes.utilitarios.RedirecionaUrl(value);
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event CancelarNfseCompletedEventHandler CancelarNfseCompleted;
        
        /// <remarks/>
        public event ConsultarLoteRpsV3CompletedEventHandler ConsultarLoteRpsV3Completed;
        
        /// <remarks/>
        public event ConsultarNfsePorRpsV3CompletedEventHandler ConsultarNfsePorRpsV3Completed;
        
        /// <remarks/>
        public event RecepcionarLoteRpsV3CompletedEventHandler RecepcionarLoteRpsV3Completed;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://homologacao.ginfes.com.br", ResponseNamespace="http://homologacao.ginfes.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CancelarNfse([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg0) {
            object[] results = this.Invoke("CancelarNfse", new object[] {
                        arg0});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void CancelarNfseAsync(string arg0) {
            this.CancelarNfseAsync(arg0, null);
        }
        
        /// <remarks/>
        public void CancelarNfseAsync(string arg0, object userState) {
            if ((this.CancelarNfseOperationCompleted == null)) {
                this.CancelarNfseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelarNfseOperationCompleted);
            }
            this.InvokeAsync("CancelarNfse", new object[] {
                        arg0}, this.CancelarNfseOperationCompleted, userState);
        }
        
        private void OnCancelarNfseOperationCompleted(object arg) {
            if ((this.CancelarNfseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelarNfseCompleted(this, new CancelarNfseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://homologacao.ginfes.com.br", ResponseNamespace="http://homologacao.ginfes.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ConsultarLoteRpsV3([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1) {
            object[] results = this.Invoke("ConsultarLoteRpsV3", new object[] {
                        arg0, arg1});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void ConsultarLoteRpsV3Async(string arg0, string arg1) {
            this.ConsultarLoteRpsV3Async(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void ConsultarLoteRpsV3Async(string arg0, string arg1, object userState) {
            if ((this.ConsultarLoteRpsV3OperationCompleted == null)) {
                this.ConsultarLoteRpsV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultarLoteRpsV3OperationCompleted);
            }
            this.InvokeAsync("ConsultarLoteRpsV3", new object[] {
                        arg0, arg1}, this.ConsultarLoteRpsV3OperationCompleted, userState);
        }
        
        private void OnConsultarLoteRpsV3OperationCompleted(object arg) {
            if ((this.ConsultarLoteRpsV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultarLoteRpsV3Completed(this, new ConsultarLoteRpsV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://homologacao.ginfes.com.br", ResponseNamespace="http://homologacao.ginfes.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ConsultarNfsePorRpsV3([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1) {
            object[] results = this.Invoke("ConsultarNfsePorRpsV3", new object[] {
                        arg0, arg1});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void ConsultarNfsePorRpsV3Async(string arg0, string arg1) {
            this.ConsultarNfsePorRpsV3Async(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void ConsultarNfsePorRpsV3Async(string arg0, string arg1, object userState) {
            if ((this.ConsultarNfsePorRpsV3OperationCompleted == null)) {
                this.ConsultarNfsePorRpsV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultarNfsePorRpsV3OperationCompleted);
            }
            this.InvokeAsync("ConsultarNfsePorRpsV3", new object[] {
                        arg0, arg1}, this.ConsultarNfsePorRpsV3OperationCompleted, userState);
        }
        
        private void OnConsultarNfsePorRpsV3OperationCompleted(object arg) {
            if ((this.ConsultarNfsePorRpsV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultarNfsePorRpsV3Completed(this, new ConsultarNfsePorRpsV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://homologacao.ginfes.com.br", ResponseNamespace="http://homologacao.ginfes.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RecepcionarLoteRpsV3([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1) {
            object[] results = this.Invoke("RecepcionarLoteRpsV3", new object[] {
                        arg0, arg1});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void RecepcionarLoteRpsV3Async(string arg0, string arg1) {
            this.RecepcionarLoteRpsV3Async(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void RecepcionarLoteRpsV3Async(string arg0, string arg1, object userState) {
            if ((this.RecepcionarLoteRpsV3OperationCompleted == null)) {
                this.RecepcionarLoteRpsV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecepcionarLoteRpsV3OperationCompleted);
            }
            this.InvokeAsync("RecepcionarLoteRpsV3", new object[] {
                        arg0, arg1}, this.RecepcionarLoteRpsV3OperationCompleted, userState);
        }
        
        private void OnRecepcionarLoteRpsV3OperationCompleted(object arg) {
            if ((this.RecepcionarLoteRpsV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecepcionarLoteRpsV3Completed(this, new RecepcionarLoteRpsV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void CancelarNfseCompletedEventHandler(object sender, CancelarNfseCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CancelarNfseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CancelarNfseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarLoteRpsV3CompletedEventHandler(object sender, ConsultarLoteRpsV3CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultarLoteRpsV3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ConsultarLoteRpsV3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarNfsePorRpsV3CompletedEventHandler(object sender, ConsultarNfsePorRpsV3CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultarNfsePorRpsV3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ConsultarNfsePorRpsV3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void RecepcionarLoteRpsV3CompletedEventHandler(object sender, RecepcionarLoteRpsV3CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RecepcionarLoteRpsV3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RecepcionarLoteRpsV3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
