namespace MonitorFiscal.wsConectaWelnozo {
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
    [System.Web.Services.WebServiceBindingAttribute(Name="conecta_prosolnetSoap", Namespace="http://tempuri.org/")]
    public class conecta_prosolnet : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback PegaErroOperationCompleted;
        
        private System.Threading.SendOrPostCallback banco_scalarOperationCompleted;
        
        private System.Threading.SendOrPostCallback banco_selectOperationCompleted;
        
        private System.Threading.SendOrPostCallback banco_select_multiploOperationCompleted;
        
        private System.Threading.SendOrPostCallback banco_update1OperationCompleted;
        
        private System.Threading.SendOrPostCallback banco_updateOperationCompleted;
        
        private SegurancaAutenticadaWelnozoNet segurancaAutenticadaWelnozoNetValueField;
        
        private bool useDefaultCredentialsSetExplicitly;

        public conecta_prosolnet() {
            this.Url = global::MonitorFiscal.Properties.Settings.Default.MonitorFiscal_wsConectaWelnozo_conecta_prosolnet;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public SegurancaAutenticadaWelnozoNet SegurancaAutenticadaWelnozoNetValue {
            get {
                return this.segurancaAutenticadaWelnozoNetValueField;
            }
            set {
                this.segurancaAutenticadaWelnozoNetValueField = value;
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
        public event PegaErroCompletedEventHandler PegaErroCompleted;
        
        /// <remarks/>
        public event banco_scalarCompletedEventHandler banco_scalarCompleted;
        
        /// <remarks/>
        public event banco_selectCompletedEventHandler banco_selectCompleted;
        
        /// <remarks/>
        public event banco_select_multiploCompletedEventHandler banco_select_multiploCompleted;
        
        /// <remarks/>
        public event banco_update1CompletedEventHandler banco_update1Completed;
        
        /// <remarks/>
        public event banco_updateCompletedEventHandler banco_updateCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SegurancaAutenticadaWelnozoNetValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PegaErro", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PegaErro() {
            object[] results = this.Invoke("PegaErro", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void PegaErroAsync() {
            this.PegaErroAsync(null);
        }
        
        /// <remarks/>
        public void PegaErroAsync(object userState) {
            if ((this.PegaErroOperationCompleted == null)) {
                this.PegaErroOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPegaErroOperationCompleted);
            }
            this.InvokeAsync("PegaErro", new object[0], this.PegaErroOperationCompleted, userState);
        }
        
        private void OnPegaErroOperationCompleted(object arg) {
            if ((this.PegaErroCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PegaErroCompleted(this, new PegaErroCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SegurancaAutenticadaWelnozoNetValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/banco_scalar", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long banco_scalar(string sql) {
            object[] results = this.Invoke("banco_scalar", new object[] {
                        sql});
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public void banco_scalarAsync(string sql) {
            this.banco_scalarAsync(sql, null);
        }
        
        /// <remarks/>
        public void banco_scalarAsync(string sql, object userState) {
            if ((this.banco_scalarOperationCompleted == null)) {
                this.banco_scalarOperationCompleted = new System.Threading.SendOrPostCallback(this.Onbanco_scalarOperationCompleted);
            }
            this.InvokeAsync("banco_scalar", new object[] {
                        sql}, this.banco_scalarOperationCompleted, userState);
        }
        
        private void Onbanco_scalarOperationCompleted(object arg) {
            if ((this.banco_scalarCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.banco_scalarCompleted(this, new banco_scalarCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SegurancaAutenticadaWelnozoNetValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/banco_select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] banco_select(string sql) {
            object[] results = this.Invoke("banco_select", new object[] {
                        sql});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void banco_selectAsync(string sql) {
            this.banco_selectAsync(sql, null);
        }
        
        /// <remarks/>
        public void banco_selectAsync(string sql, object userState) {
            if ((this.banco_selectOperationCompleted == null)) {
                this.banco_selectOperationCompleted = new System.Threading.SendOrPostCallback(this.Onbanco_selectOperationCompleted);
            }
            this.InvokeAsync("banco_select", new object[] {
                        sql}, this.banco_selectOperationCompleted, userState);
        }
        
        private void Onbanco_selectOperationCompleted(object arg) {
            if ((this.banco_selectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.banco_selectCompleted(this, new banco_selectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SegurancaAutenticadaWelnozoNetValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/banco_select_multiplo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] banco_select_multiplo(string[] sql) {
            object[] results = this.Invoke("banco_select_multiplo", new object[] {
                        sql});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void banco_select_multiploAsync(string[] sql) {
            this.banco_select_multiploAsync(sql, null);
        }
        
        /// <remarks/>
        public void banco_select_multiploAsync(string[] sql, object userState) {
            if ((this.banco_select_multiploOperationCompleted == null)) {
                this.banco_select_multiploOperationCompleted = new System.Threading.SendOrPostCallback(this.Onbanco_select_multiploOperationCompleted);
            }
            this.InvokeAsync("banco_select_multiplo", new object[] {
                        sql}, this.banco_select_multiploOperationCompleted, userState);
        }
        
        private void Onbanco_select_multiploOperationCompleted(object arg) {
            if ((this.banco_select_multiploCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.banco_select_multiploCompleted(this, new banco_select_multiploCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SegurancaAutenticadaWelnozoNetValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/banco_update1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long banco_update1(string[] sql) {
            object[] results = this.Invoke("banco_update1", new object[] {
                        sql});
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public void banco_update1Async(string[] sql) {
            this.banco_update1Async(sql, null);
        }
        
        /// <remarks/>
        public void banco_update1Async(string[] sql, object userState) {
            if ((this.banco_update1OperationCompleted == null)) {
                this.banco_update1OperationCompleted = new System.Threading.SendOrPostCallback(this.Onbanco_update1OperationCompleted);
            }
            this.InvokeAsync("banco_update1", new object[] {
                        sql}, this.banco_update1OperationCompleted, userState);
        }
        
        private void Onbanco_update1OperationCompleted(object arg) {
            if ((this.banco_update1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.banco_update1Completed(this, new banco_update1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SegurancaAutenticadaWelnozoNetValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/banco_update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long banco_update(string sql) {
            object[] results = this.Invoke("banco_update", new object[] {
                        sql});
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public void banco_updateAsync(string sql) {
            this.banco_updateAsync(sql, null);
        }
        
        /// <remarks/>
        public void banco_updateAsync(string sql, object userState) {
            if ((this.banco_updateOperationCompleted == null)) {
                this.banco_updateOperationCompleted = new System.Threading.SendOrPostCallback(this.Onbanco_updateOperationCompleted);
            }
            this.InvokeAsync("banco_update", new object[] {
                        sql}, this.banco_updateOperationCompleted, userState);
        }
        
        private void Onbanco_updateOperationCompleted(object arg) {
            if ((this.banco_updateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.banco_updateCompleted(this, new banco_updateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public class SegurancaAutenticadaWelnozoNet : System.Web.Services.Protocols.SoapHeader {
        
        private string senhaField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        public string Senha {
            get {
                return this.senhaField;
            }
            set {
                this.senhaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PegaErroCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PegaErroCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public class banco_scalarCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal banco_scalarCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public long Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((long)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class banco_selectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal banco_selectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class banco_select_multiploCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal banco_select_multiploCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class banco_select_testeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal banco_select_testeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class banco_update1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal banco_update1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public long Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((long)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class banco_updateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal banco_updateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public long Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((long)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class banco_update_transactionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal banco_update_transactionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public long Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((long)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class inicia_transactionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal inicia_transactionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class transaction_commitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal transaction_commitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class transaction_fecharCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal transaction_fecharCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class transaction_rollbackCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal transaction_rollbackCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}
