namespace MonitorFiscal.wsNFSeSP1 {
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
    [System.Web.Services.WebServiceBindingAttribute(Name="LoteNFeSoap", Namespace="http://www.prefeitura.sp.gov.br/nfe")]
    public class LoteNFe : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback EnvioRPSOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsultaNFeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsultaLoteOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelamentoNFeOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public LoteNFe() {
            this.Url = global::MonitorFiscal.Properties.Settings.Default.MonitorFiscal_wsNFSeSP1_LoteNFe;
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
        public event EnvioRPSCompletedEventHandler EnvioRPSCompleted;
        
        /// <remarks/>
        public event ConsultaNFeCompletedEventHandler ConsultaNFeCompleted;
        
        /// <remarks/>
        public event ConsultaLoteCompletedEventHandler ConsultaLoteCompleted;
        
        /// <remarks/>
        public event CancelamentoNFeCompletedEventHandler CancelamentoNFeCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.prefeitura.sp.gov.br/nfe/ws/envioRPS", RequestElementName="EnvioRPSRequest", RequestNamespace="http://www.prefeitura.sp.gov.br/nfe", ResponseElementName="EnvioRPSResponse", ResponseNamespace="http://www.prefeitura.sp.gov.br/nfe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("RetornoXML")]
        public string EnvioRPS(int VersaoSchema, string MensagemXML) {
            object[] results = this.Invoke("EnvioRPS", new object[] {
                        VersaoSchema, MensagemXML});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void EnvioRPSAsync(int VersaoSchema, string MensagemXML) {
            this.EnvioRPSAsync(VersaoSchema, MensagemXML, null);
        }
        
        /// <remarks/>
        public void EnvioRPSAsync(int VersaoSchema, string MensagemXML, object userState) {
            if ((this.EnvioRPSOperationCompleted == null)) {
                this.EnvioRPSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnvioRPSOperationCompleted);
            }
            this.InvokeAsync("EnvioRPS", new object[] {
                        VersaoSchema, MensagemXML}, this.EnvioRPSOperationCompleted, userState);
        }
        
        private void OnEnvioRPSOperationCompleted(object arg) {
            if ((this.EnvioRPSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnvioRPSCompleted(this, new EnvioRPSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.prefeitura.sp.gov.br/nfe/ws/consultaNFe", RequestElementName="ConsultaNFeRequest", RequestNamespace="http://www.prefeitura.sp.gov.br/nfe", ResponseElementName="ConsultaNFeResponse", ResponseNamespace="http://www.prefeitura.sp.gov.br/nfe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("RetornoXML")]
        public string ConsultaNFe(int VersaoSchema, string MensagemXML) {
            object[] results = this.Invoke("ConsultaNFe", new object[] {
                        VersaoSchema, MensagemXML});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void ConsultaNFeAsync(int VersaoSchema, string MensagemXML) {
            this.ConsultaNFeAsync(VersaoSchema, MensagemXML, null);
        }
        
        /// <remarks/>
        public void ConsultaNFeAsync(int VersaoSchema, string MensagemXML, object userState) {
            if ((this.ConsultaNFeOperationCompleted == null)) {
                this.ConsultaNFeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultaNFeOperationCompleted);
            }
            this.InvokeAsync("ConsultaNFe", new object[] {
                        VersaoSchema, MensagemXML}, this.ConsultaNFeOperationCompleted, userState);
        }
        
        private void OnConsultaNFeOperationCompleted(object arg) {
            if ((this.ConsultaNFeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultaNFeCompleted(this, new ConsultaNFeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.prefeitura.sp.gov.br/nfe/ws/consultaLote", RequestElementName="ConsultaLoteRequest", RequestNamespace="http://www.prefeitura.sp.gov.br/nfe", ResponseElementName="ConsultaLoteResponse", ResponseNamespace="http://www.prefeitura.sp.gov.br/nfe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("RetornoXML")]
        public string ConsultaLote(int VersaoSchema, string MensagemXML) {
            object[] results = this.Invoke("ConsultaLote", new object[] {
                        VersaoSchema, MensagemXML});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void ConsultaLoteAsync(int VersaoSchema, string MensagemXML) {
            this.ConsultaLoteAsync(VersaoSchema, MensagemXML, null);
        }
        
        /// <remarks/>
        public void ConsultaLoteAsync(int VersaoSchema, string MensagemXML, object userState) {
            if ((this.ConsultaLoteOperationCompleted == null)) {
                this.ConsultaLoteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultaLoteOperationCompleted);
            }
            this.InvokeAsync("ConsultaLote", new object[] {
                        VersaoSchema, MensagemXML}, this.ConsultaLoteOperationCompleted, userState);
        }
        
        private void OnConsultaLoteOperationCompleted(object arg) {
            if ((this.ConsultaLoteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultaLoteCompleted(this, new ConsultaLoteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.prefeitura.sp.gov.br/nfe/ws/cancelamentoNFe", RequestElementName="CancelamentoNFeRequest", RequestNamespace="http://www.prefeitura.sp.gov.br/nfe", ResponseElementName="CancelamentoNFeResponse", ResponseNamespace="http://www.prefeitura.sp.gov.br/nfe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("RetornoXML")]
        public string CancelamentoNFe(int VersaoSchema, string MensagemXML) {
            object[] results = this.Invoke("CancelamentoNFe", new object[] {
                        VersaoSchema, MensagemXML});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void CancelamentoNFeAsync(int VersaoSchema, string MensagemXML) {
            this.CancelamentoNFeAsync(VersaoSchema, MensagemXML, null);
        }
        
        /// <remarks/>
        public void CancelamentoNFeAsync(int VersaoSchema, string MensagemXML, object userState) {
            if ((this.CancelamentoNFeOperationCompleted == null)) {
                this.CancelamentoNFeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelamentoNFeOperationCompleted);
            }
            this.InvokeAsync("CancelamentoNFe", new object[] {
                        VersaoSchema, MensagemXML}, this.CancelamentoNFeOperationCompleted, userState);
        }
        
        private void OnCancelamentoNFeOperationCompleted(object arg) {
            if ((this.CancelamentoNFeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelamentoNFeCompleted(this, new CancelamentoNFeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CancelamentoNFeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CancelamentoNFeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultaCNPJCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ConsultaCNPJCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultaInformacoesLoteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ConsultaInformacoesLoteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultaLoteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ConsultaLoteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultaNFeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ConsultaNFeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultaNFeEmitidasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ConsultaNFeEmitidasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultaNFeRecebidasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ConsultaNFeRecebidasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnvioLoteRPSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal EnvioLoteRPSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnvioRPSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal EnvioRPSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TesteEnvioLoteRPSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal TesteEnvioLoteRPSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
