/*
 * Holds the monitor's persisted configuration as typed properties over the ApplicationSettingsBase
 * indexer, each keyed by its own property name. User-scoped entries have setters and keep per-user
 * values, which are written back when Save is called; changes are visible in memory before that.
 * Application-scoped entries are web service URLs with getters only. When nothing is stored, the
 * text in DefaultSettingValueAttribute is converted to the property's type, so "True" becomes a
 * bool while "5432" stays a string. Callers reach one shared instance through Default.
 */
namespace MonitorFiscal.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that indexer reads and writes are serialised across
        /// threads. The field is initialised once, before the class is first used.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Reads such as Settings.Default.ssl_nfe in NovaNotaEletronica all go through this one
        /// wrapped instance, so a value set in one place is seen in every other.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Company CNPJ, empty by default. It goes into the inutilization ID, the event request and
        /// the accounting copy, so it must be the bare 14 digits; any punctuation would change the
        /// 41-character ID length computed in EventoNFe.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SettingCnpj {
            get {
                return ((string)(this["SettingCnpj"]));
            }
            set {
                this["SettingCnpj"] = value;
            }
        }
        
        /// <summary>
        /// Certificate entry kept as free text, empty until the user sets it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string certificado {
            get {
                return ((string)(this["certificado"]));
            }
            set {
                this["certificado"] = value;
            }
        }
        
        /// <summary>
        /// Boolean entry, true by default. The text "True" in the attribute is converted to bool on
        /// first read when nothing is stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool banco_local {
            get {
                return ((bool)(this["banco_local"]));
            }
            set {
                this["banco_local"] = value;
            }
        }
        
        /// <summary>
        /// Host entry kept as text, defaulting to the loopback address, so an unconfigured
        /// installation points at the same machine.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string ip {
            get {
                return ((string)(this["ip"]));
            }
            set {
                this["ip"] = value;
            }
        }
        
        /// <summary>
        /// The port is kept as a string ("5432" by default), so any code that needs a number has to
        /// parse it first.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5432")]
        public string porta {
            get {
                return ((string)(this["porta"]));
            }
            set {
                this["porta"] = value;
            }
        }
        
        /// <summary>
        /// base_dados, usuario and senha_usuario are plain strings that stay empty until the user
        /// sets and saves them.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string base_dados {
            get {
                return ((string)(this["base_dados"]));
            }
            set {
                this["base_dados"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string usuario {
            get {
                return ((string)(this["usuario"]));
            }
            set {
                this["usuario"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string senha_usuario {
            get {
                return ((string)(this["senha_usuario"]));
            }
            set {
                this["senha_usuario"] = value;
            }
        }
        
        /// <summary>
        /// This flag is independent of ssl_nfe, ssl_nfse and ssl_email, which each keep their own
        /// value.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ssl {
            get {
                return ((bool)(this["ssl"]));
            }
            set {
                this["ssl"] = value;
            }
        }
        
        /// <summary>
        /// A yes/no choice stored as the text "Não" rather than a bool. Code that tests it has to
        /// compare the exact string, accent included.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Não")]
        public string monitora_nfe {
            get {
                return ((string)(this["monitora_nfe"]));
            }
            set {
                this["monitora_nfe"] = value;
            }
        }
        
        /// <summary>
        /// Folder path as text, empty by default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string pasta_nfe {
            get {
                return ((string)(this["pasta_nfe"]));
            }
            set {
                this["pasta_nfe"] = value;
            }
        }
        
        /// <summary>
        /// The interval is stored as display text with its unit, such as "5 minutos". The number
        /// has to be taken out of the string before it can serve as a timer interval.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5 minutos")]
        public string minutos_nao_monitora_nfe {
            get {
                return ((string)(this["minutos_nao_monitora_nfe"]));
            }
            set {
                this["minutos_nao_monitora_nfe"] = value;
            }
        }
        
        /// <summary>
        /// Same text format as minutos_nao_monitora_nfe, with the same "5 minutos" default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5 minutos")]
        public string minutos_envio_nfe {
            get {
                return ((string)(this["minutos_envio_nfe"]));
            }
            set {
                this["minutos_envio_nfe"] = value;
            }
        }
        
        /// <summary>
        /// Layout version, "4.00" by default. NovaNotaEletronica also falls back to "4.00" when the
        /// saved value is blank, so clearing it never leaves nota_eletronica without a version.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4.00")]
        public string versao_nfe {
            get {
                return ((string)(this["versao_nfe"]));
            }
            set {
                this["versao_nfe"] = value;
            }
        }
        
        /// <summary>
        /// Another text choice with the "Não" default, compared as a string like monitora_nfe.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Não")]
        public string envio_xml_nfe {
            get {
                return ((string)(this["envio_xml_nfe"]));
            }
            set {
                this["envio_xml_nfe"] = value;
            }
        }
        
        /// <summary>
        /// Copied into nota_eletronica.utilizar_ssl on every NovaNotaEletronica call. A change
        /// therefore applies to the next SEFAZ operation without a restart.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ssl_nfe {
            get {
                return ((bool)(this["ssl_nfe"]));
            }
            set {
                this["ssl_nfe"] = value;
            }
        }
        
        /// <summary>
        /// The NFS-e entries mirror the NF-e ones except versao_nfe: a text switch, a folder, two
        /// text intervals, an XML-sending choice and an SSL flag, each with the same default as its
        /// NF-e counterpart.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Não")]
        public string monitora_nfse {
            get {
                return ((string)(this["monitora_nfse"]));
            }
            set {
                this["monitora_nfse"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string pasta_nfse {
            get {
                return ((string)(this["pasta_nfse"]));
            }
            set {
                this["pasta_nfse"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5 minutos")]
        public string minutos_nao_monitora_nfse {
            get {
                return ((string)(this["minutos_nao_monitora_nfse"]));
            }
            set {
                this["minutos_nao_monitora_nfse"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5 minutos")]
        public string minutos_envio_nfse {
            get {
                return ((string)(this["minutos_envio_nfse"]));
            }
            set {
                this["minutos_envio_nfse"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Não")]
        public string envio_xml_nfse {
            get {
                return ((string)(this["envio_xml_nfse"]));
            }
            set {
                this["envio_xml_nfse"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ssl_nfse {
            get {
                return ((bool)(this["ssl_nfse"]));
            }
            set {
                this["ssl_nfse"] = value;
            }
        }
        
        /// <summary>
        /// The e-mail account entries: address, server, port, user, password and SSL flag. All are
        /// text except ssl_email.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string email {
            get {
                return ((string)(this["email"]));
            }
            set {
                this["email"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string smtp {
            get {
                return ((string)(this["smtp"]));
            }
            set {
                this["smtp"] = value;
            }
        }
        
        /// <summary>
        /// Like porta, the e-mail port is a string ("587") and has to be parsed wherever a number
        /// is needed.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("587")]
        public string porta_email {
            get {
                return ((string)(this["porta_email"]));
            }
            set {
                this["porta_email"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string usuario_email {
            get {
                return ((string)(this["usuario_email"]));
            }
            set {
                this["usuario_email"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string senha_email {
            get {
                return ((string)(this["senha_email"]));
            }
            set {
                this["senha_email"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ssl_email {
            get {
                return ((bool)(this["ssl_email"]));
            }
            set {
                this["ssl_email"] = value;
            }
        }
        
        /// <summary>
        /// A single text value with no structure given by this class, empty by default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string endereco_servidores {
            get {
                return ((string)(this["endereco_servidores"]));
            }
            set {
                this["endereco_servidores"] = value;
            }
        }
        
        /// <summary>
        /// Accounting server host kept as text, with a preset default value.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("203.0.113.10")]
        public string servidor_contabilidade {
            get {
                return ((string)(this["servidor_contabilidade"]));
            }
            set {
                this["servidor_contabilidade"] = value;
            }
        }
        
        /// <summary>
        /// From here on every entry is application-scoped and has only a getter, so Settings cannot
        /// change it at runtime. The value comes from the application configuration, or else from
        /// the attribute. SpecialSetting.WebServiceUrl marks each one as a web service endpoint.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://homologacao.ginfes.com.br/ServiceGinfesImpl")]
        public string MonitorFiscal_WsNfseGinfesH_ServiceGinfesImplService {
            get {
                return ((string)(this["MonitorFiscal_WsNfseGinfesH_ServiceGinfesImplService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://producao.ginfes.com.br/ServiceGinfesImpl")]
        public string MonitorFiscal_WsNfseGinfesP_ServiceGinfesImplService {
            get {
                return ((string)(this["MonitorFiscal_WsNfseGinfesP_ServiceGinfesImplService"]));
            }
        }
        
        /// <summary>
        /// These entries come in pairs whose names differ only in the letters after ws4r, with one
        /// pair each for cancellation, consultation and lot reception.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://saomanuel.sistemas4r.com.br/abrasf/ahcancelarnfse.aspx")]
        public string MonitorFiscal_ws4rCancelaH_hCancelarNfse {
            get {
                return ((string)(this["MonitorFiscal_ws4rCancelaH_hCancelarNfse"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://saomanuel.sistemas4r.com.br/abrasf/ahconsultarnfseporrps.aspx")]
        public string MonitorFiscal_ws4rConsultaH_hConsultarNfsePorRps {
            get {
                return ((string)(this["MonitorFiscal_ws4rConsultaH_hConsultarNfsePorRps"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://saomanuel.sistemas4r.com.br/abrasf/ahrecepcionarloterpssincrono.aspx")]
        public string MonitorFiscal_ws4rEnvioH_hRecepcionarLoteRpsSincrono {
            get {
                return ((string)(this["MonitorFiscal_ws4rEnvioH_hRecepcionarLoteRpsSincrono"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://saomanuel.sistemas4r.com.br/abrasf/acancelarnfse.aspx")]
        public string MonitorFiscal_ws4rPCancelaP_CancelarNfse {
            get {
                return ((string)(this["MonitorFiscal_ws4rPCancelaP_CancelarNfse"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://saomanuel.sistemas4r.com.br/abrasf/aconsultarnfseporrps.aspx")]
        public string MonitorFiscal_ws4rPConsultaP_ConsultarNfsePorRps {
            get {
                return ((string)(this["MonitorFiscal_ws4rPConsultaP_ConsultarNfsePorRps"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://saomanuel.sistemas4r.com.br/abrasf/arecepcionarloterpssincrono.aspx")]
        public string MonitorFiscal_ws4rPEnvioP_RecepcionarLoteRpsSincrono {
            get {
                return ((string)(this["MonitorFiscal_ws4rPEnvioP_RecepcionarLoteRpsSincrono"]));
            }
        }
        
        /// <summary>
        /// The wsAutorizacao400, wsRetAutorizacao400, wsConsulta400, wsInutilizacao400,
        /// wsRecepcao4001 and wsStatus400 entries are each named after the service class they point
        /// to.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://nfe.fazenda.sp.gov.br/ws/nfeautorizacao4.asmx")]
        public string MonitorFiscal_wsAutorizacao400_NFeAutorizacao4 {
            get {
                return ((string)(this["MonitorFiscal_wsAutorizacao400_NFeAutorizacao4"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://servidor1.example:2020/conecta_prosolnet.asmx")]
        public string MonitorFiscal_wsConectaWelnozo_conecta_prosolnet {
            get {
                return ((string)(this["MonitorFiscal_wsConectaWelnozo_conecta_prosolnet"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://nfe.fazenda.sp.gov.br/ws/nfeconsultaprotocolo4.asmx")]
        public string MonitorFiscal_wsConsulta400_NFeConsultaProtocolo4 {
            get {
                return ((string)(this["MonitorFiscal_wsConsulta400_NFeConsultaProtocolo4"]));
            }
        }
        
        /// <summary>
        /// The wsCont and wsContRS groups repeat the authorization, result, protocol, event and
        /// status services, without an inutilization entry.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.svc.fazenda.gov.br/NFeAutorizacao4/NFeAutorizacao4.asmx")]
        public string MonitorFiscal_wsContAut400_NFeAutorizacao4 {
            get {
                return ((string)(this["MonitorFiscal_wsContAut400_NFeAutorizacao4"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.svc.fazenda.gov.br/NFeConsultaProtocolo4/NFeConsultaProtocolo4.asmx")]
        public string MonitorFiscal_wsContConsulta400_NFeConsultaProtocolo4 {
            get {
                return ((string)(this["MonitorFiscal_wsContConsulta400_NFeConsultaProtocolo4"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx")]
        public string MonitorFiscal_wsContRSAut400_NFeAutorizacao4 {
            get {
                return ((string)(this["MonitorFiscal_wsContRSAut400_NFeAutorizacao4"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx")]
        public string MonitorFiscal_wsContRSConsulta400_NFeConsultaProtocolo4 {
            get {
                return ((string)(this["MonitorFiscal_wsContRSConsulta400_NFeConsultaProtocolo4"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx")]
        public string MonitorFiscal_wsContRSRecep400_NFeRecepcaoEvento4 {
            get {
                return ((string)(this["MonitorFiscal_wsContRSRecep400_NFeRecepcaoEvento4"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx")]
        public string MonitorFiscal_wsContRSRetAut400_NFeRetAutorizacao4 {
            get {
                return ((string)(this["MonitorFiscal_wsContRSRetAut400_NFeRetAutorizacao4"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx")]
        public string MonitorFiscal_wsContRSStatus400_NFeStatusServico4 {
            get {
                return ((string)(this["MonitorFiscal_wsContRSStatus400_NFeStatusServico4"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.svc.fazenda.gov.br/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx")]
        public string MonitorFiscal_wsContRecep400_NFeRecepcaoEvento4 {
            get {
                return ((string)(this["MonitorFiscal_wsContRecep400_NFeRecepcaoEvento4"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.svc.fazenda.gov.br/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx")]
        public string MonitorFiscal_wsContRetAut400_NFeRetAutorizacao4 {
            get {
                return ((string)(this["MonitorFiscal_wsContRetAut400_NFeRetAutorizacao4"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.svc.fazenda.gov.br/NFeStatusServico4/NFeStatusServico4.asmx")]
        public string MonitorFiscal_wsContStatus400_NFeStatusServico4 {
            get {
                return ((string)(this["MonitorFiscal_wsContStatus400_NFeStatusServico4"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://nfe.fazenda.sp.gov.br/ws/nfeinutilizacao4.asmx")]
        public string MonitorFiscal_wsInutilizacao400_NFeInutilizacao4 {
            get {
                return ((string)(this["MonitorFiscal_wsInutilizacao400_NFeInutilizacao4"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://nfe.prefeitura.sp.gov.br/ws/lotenfe.asmx")]
        public string MonitorFiscal_wsNFSeSP1_LoteNFe {
            get {
                return ((string)(this["MonitorFiscal_wsNFSeSP1_LoteNFe"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.issnetonline.com.br/webserviceabrasf/saovicente/servicos.asmx")]
        public string MonitorFiscal_wsNotaControl1_Servicos {
            get {
                return ((string)(this["MonitorFiscal_wsNotaControl1_Servicos"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://nfe.fazenda.sp.gov.br/ws/nferecepcaoevento4.asmx")]
        public string MonitorFiscal_wsRecepcao4001_NFeRecepcaoEvento4 {
            get {
                return ((string)(this["MonitorFiscal_wsRecepcao4001_NFeRecepcaoEvento4"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://nfe.fazenda.sp.gov.br/ws/nferetautorizacao4.asmx")]
        public string MonitorFiscal_wsRetAutorizacao400_NFeRetAutorizacao4 {
            get {
                return ((string)(this["MonitorFiscal_wsRetAutorizacao400_NFeRetAutorizacao4"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://nfe.fazenda.sp.gov.br/ws/nfestatusservico4.asmx")]
        public string MonitorFiscal_wsStatus400_NFeStatusServico4 {
            get {
                return ((string)(this["MonitorFiscal_wsStatus400_NFeStatusServico4"]));
            }
        }
        
        /// <summary>
        /// The name joins namespace and class the same way as wsNFCeStatus4001.NFeStatusServico4,
        /// the proxy that picdispnfce_Click calls for the NFC-e status.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://nfce.fazenda.sp.gov.br/ws/NFeStatusServico4.asmx")]
        public string MonitorFiscal_wsNFCeStatus4001_NFeStatusServico4 {
            get {
                return ((string)(this["MonitorFiscal_wsNFCeStatus4001_NFeStatusServico4"]));
            }
        }
        
        /// <summary>
        /// The name matches wsStatusCTe.CteStatusServico, the proxy that picdispcte_Click calls for
        /// the CT-e status.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://nfe.fazenda.sp.gov.br/cteWEB/services/CteStatusServico.asmx")]
        public string MonitorFiscal_wsStatusCTe_CteStatusServico {
            get {
                return ((string)(this["MonitorFiscal_wsStatusCTe_CteStatusServico"]));
            }
        }
    }
}
