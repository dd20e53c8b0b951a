/*
 * Exchanges NF-e documents with the state tax web services: it writes request XML files to working
 * folders, signs events and voiding requests with a certificate from the CurrentUser store, sends
 * them through SOAP proxies and saves each answer to a file. Endpoints come from two DataTables
 * built in the constructor, keyed by state code, ambiente, version and service type: one for
 * normal routing, one for contingency routing. A send needs vUF, vAmbiente, TpEmis and
 * oCertificado set, then a DefObj method to build the proxy, then acessa_sefaz. Fields such as
 * vXmlNfeDadosMsg and vStrXmlRetorno pass each step's file path or answer to the next step.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MonitorFiscal.wsContRSConsulta400;

using MonitorFiscal.wsContRSAut400;
using System.Data;
using System.Net;
using System.IO;
using System.Xml;
using System.Xml.Schema;


using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Reflection;
using System.Windows.Forms;


using MonitorFiscal.wsContRSRecep400;

using MonitorFiscal.wsContRSRetAut400;

using MonitorFiscal.wsContRSStatus400;

using MonitorFiscal.wsContConsulta400;

using MonitorFiscal.wsContAut400;

using MonitorFiscal.wsContRecep400;

using MonitorFiscal.wsContRetAut400;

using MonitorFiscal.wsContStatus400;
using Npgsql;

namespace MonitorFiscal.Classes
{
    /// <summary>
    /// Most public methods read and overwrite the same instance fields, such as vXmlNfeDadosMsg,
    /// vStrXmlRetorno, vArqXMLRetorno and vResultado. Whatever one call leaves in them is what the
    /// next call sees, so calls on one instance depend on their order.
    /// </summary>
    public class nota_eletronica
    {
        #region Variaveis
        /// <summary>
        /// Path of the event file written by evento. acessa_sefaz reads this file instead of
        /// vXmlNfeDadosMsg when called with a tipo other than "N". GravarXmlRetorno derives the
        /// answer file name from it when Tipo_Cancelamento is not 1.
        /// </summary>
        string arquivoXML_saida = "";
        /// <summary>
        /// Every proxy setup and every send branch tests for exactly "4.00". With any other value
        /// passed to the constructor, no proxy is built and acessa_sefaz sends nothing.
        /// </summary>
        public string cVersaoDados = "4.00";
        /// <summary>
        /// Receives the event XML, with its declaration removed, after evento signs it
        /// successfully.
        /// </summary>
        private string xml_evento = "";
        /// <summary>
        /// Read by acessa_sefaz. Only when this is false does it force ServicePointManager to TLS
        /// 1.2 before the call; when true, the process-wide protocol setting is left as it is.
        /// </summary>
        public bool utilizar_ssl = true;
        /// <summary>
        /// Holds the last document signed by Assinar or Assinar2.
        /// </summary>
        XmlDocument XMLDoc;
        /// <summary>
        /// Collects validation messages from reader_ValidationEventHandler during ValidarXML. It is
        /// reset to empty at the start of each validation, so non-empty afterwards means at least
        /// one event fired.
        /// </summary>
        private string cErro;
        /// <summary>
        /// State codes that get contingency type "1" rows in CriaColunasWebServiceScan. Together
        /// with estados_amb_RS, these lists hold each of the 27 codes returned by codigo_estado
        /// exactly once, so every state has exactly one contingency route.
        /// </summary>
        public static List<string> estados_amb_nacional = new List<string> { "12", "27", "16", "53", "32", "31", "25", "33", "24", "14", "11", "43", "42", "28", "35", "17" };
        /// <summary>
        /// State codes that get contingency type "2" rows. Their rows exist only for ambiente "1".
        /// </summary>
        public static List<string> estados_amb_RS = new List<string> { "13", "29", "23", "52", "21", "50", "51", "15", "26", "22", "41" };
        /// <summary>
        /// Working folder where request files are written before sending. BaseDirectory already
        /// ends with a separator, so the result is BaseDirectory\nota_eletronica\envio.
        /// </summary>
        public string vPastaXMLEnvio = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_eletronica" + "\\" + "envio";
        /// <summary>
        /// Archive folder for one company. Path.Combine appends the CNPJ from settings, so each
        /// CNPJ gets its own folder. MoveDeleteArq and retorno_evento add yyyyMM subfolders beneath
        /// it.
        /// </summary>
        public string vPastaXMLEnviados = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), "nota_eletronica" + "\\" + "enviados" + "\\", Properties.Settings.Default.SettingCnpj);
        /// <summary>
        /// Destination of the answer files written by GravarXmlRetorno when Tipo_Cancelamento is 1.
        /// </summary>
        public string vPastaXMLRetorno = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_eletronica" + "\\" + "retorno";
        /// <summary>
        /// Receives .err files and the requests moved by MoveArqErro. After a later successful
        /// send, DeletarArqXMLErro scans this folder to remove matching leftovers.
        /// </summary>
        public string vPastaXMLErro = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_eletronica" + "\\" + "erros";
        /// <summary>
        /// GerarLote writes lot files here. Recepcao moves them into a yyyyMM subfolder after a
        /// successful send.
        /// </summary>
        public string vPastaXMLLotes = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_eletronica" + "\\" + "lotes";
        /// <summary>
        /// Version written into the evento, detEvento, envEvento and procEventoNFe elements. It is
        /// set to "1.00" again whenever cVersaoDados is "4.00".
        /// </summary>
        private string cVersaoDados_eventos = "1.00";
        /// <summary>
        /// Base directory, ending in a separator. Several methods build paths from it instead of
        /// the vPasta fields; both forms reach the same folders.
        /// </summary>
        private string path_ = AppDomain.CurrentDomain.BaseDirectory.ToString();
        /// <summary>
        /// Chooses how GravarXmlRetorno names the answer file. Value 1 uses the retorno folder plus
        /// the request name; any other value uses the bare event file name without folder or
        /// extension.
        /// </summary>
        public int Tipo_Cancelamento = 1;
        /// <summary>
        /// Gate between evento and retorno_evento. retorno_evento processes an answer only while
        /// this is true and clears it at once, so each answer is handled at most once unless the
        /// flag is set true again.
        /// </summary>
        public bool sucesso_cancelamento_eventos = true;
        /// <summary>
        /// Note number used by Recepcao to match error files and by retorno_evento in the WHERE
        /// clause of its updates. Only the third constructor sets it, unless a caller assigns it
        /// directly.
        /// </summary>
        public int numero_nfe = 0;
        /// <summary>
        /// Recepcao overwrites this with the Id of the infNFe it sent, with the "NFe" prefix
        /// removed.
        /// </summary>
        public string chave_acesso_nfe = "";
        #endregion

        #region Webservices
        /// <summary>
        /// Normal-mode proxies are created here and replaced by fresh instances in the DefObj
        /// methods, which attach the certificate and the URL from the endpoint table. A send
        /// therefore has to follow the matching DefObj call.
        /// </summary>
        wsAutorizacao400.NFeAutorizacao4 autorizacao400 = new wsAutorizacao400.NFeAutorizacao4();
        wsRetAutorizacao400.NFeRetAutorizacao4 retAutorizacao400 = new wsRetAutorizacao400.NFeRetAutorizacao4();
        wsRecepcao4001.NFeRecepcaoEvento4 Recepcao400 = new wsRecepcao4001.NFeRecepcaoEvento4();

        /*CONSULTA PROTOCOLO*/
        wsConsulta400.NFeConsultaProtocolo4 Consulta400 = new wsConsulta400.NFeConsultaProtocolo4();

        /*STATUS DE SERVIÇO*/
        wsStatus400.NFeStatusServico4 Status400 = new wsStatus400.NFeStatusServico4();

        /*INUTILIZAÇÃO*/
        wsInutilizacao400.NFeInutilizacao4 inutilizacao400 = new wsInutilizacao400.NFeInutilizacao4();



        //CONTIGENCIA SCAN


        wsContRSConsulta400.NFeConsultaProtocolo4 wsContRsCons400;

        /// <summary>
        /// Contingency proxies start null. Those built by the DefObj methods get contingency type
        /// "1" addresses (the wsCont... fields) or type "2" addresses (the wsContRS... fields),
        /// depending on TpEmis.
        /// </summary>
        wsContRSAut400.NFeAutorizacao4 wsContRSAutoriza;

        wsContRSRecep400.NFeRecepcaoEvento4 wsContRSRecep;

        wsContRSRetAut400.NFeRetAutorizacao4 wsContRSRetAutoriza400;

        wsContRSStatus400.NFeStatusServico4 wsContRSStatus400;

        wsContConsulta400.NFeConsultaProtocolo4 wsContCons400;

        wsContAut400.NFeAutorizacao4 wsContAut400;

        wsContRecep400.NFeRecepcaoEvento4 wsContEvento400;

        wsContRetAut400.NFeRetAutorizacao4 wsContRetAut400;

        wsContStatus400.NFeStatusServico4 wsContStatus400;

        #endregion

        #region Propriedades

        private System.Security.Cryptography.X509Certificates.X509Certificate2 _Certificado;
        /// <summary>
        /// Certificate that the DefObj methods attach to every proxy and that is passed to Assinar.
        /// Assinar uses only its Subject to find a matching certificate in the CurrentUser MY
        /// store. retorna_data_validade_certificado also sets this field.
        /// </summary>
        public System.Security.Cryptography.X509Certificates.X509Certificate2 oCertificado
        {
            get { return _Certificado; }
            set { _Certificado = value; }
        }



        /*------------------------------------------ DE BASICO DA SEFAZ ------------------------------------------*/
        DataTable dtEnderecoWebService = new DataTable();
        /// <summary>
        /// Contingency endpoints, filled by CriaColunasWebServiceScan. It has the same columns as
        /// dtEnderecoWebService plus tipo_cont, which separates the two contingency routes.
        /// </summary>
        DataTable dtEnderecoWebServiceScan = new DataTable();

        /// <summary>
        /// Retorno da assinatura
        /// 0: - OK
        /// 1: - Erro de aplicação (Eventos)
        /// 2: - Falta de Certificado Digital
        /// 3: - Arquivo XML Inválido - Não carregado
        /// 4: - Falta a tag de assinatura 
        /// 5: - Não a unica tag para assinatura
        /// 6: - Erro de execução do assinador           
        /// </summary>
        public int vResultado { get; private set; }
        /// <summary>
        /// Retornar a Mensagem do erro..
        /// </summary>
        public string vResultadoString { get; private set; }
        /// <summary>
        /// Retorno do XML assinado
        /// </summary>
        public string vXMLStringAssinado { get; private set; }

        /// <summary>
        /// Retorno da Validação do XML
        /// 0 - Validado com Sucesso
        /// 1 - Erro na Validação
        /// </summary>
        public int Retorno { get; private set; }
        /// <summary>
        /// Retorno da Validação do XML
        /// </summary>
        public string RetornoString { get; private set; }

        /// <summary>
        /// Retorno do identificador do tipo de Arquivo XML. 
        /// 1: NFe
        /// 2: enviNFe
        /// 3: cancNFe
        /// 4: inutNFe
        /// 5: consSitNFe
        /// 6: consReciNFe
        /// 7: consStatServ
        /// 100: Arquivo não encontrado
        /// 101: Não identificado
        /// </summary>
        public int nRetornoTipoArq { get; private set; }
        /// <summary>
        /// Descrição do tipo do arquivo XML
        /// </summary>
        public string cRetornoTipoArq { get; private set; }
        /// <summary>
        /// Nome do arquivo do XSD do arquivo
        /// </summary>
        public string cArquivoSchema { get; private set; }


        /// <summary>
        /// Numeric state code, as returned by codigo_estado. It is the uf key for endpoint lookups,
        /// and evento and the request builders write it into cUF and cOrgao.
        /// </summary>
        public int vUF { get; set; }
        /// <summary>
        /// Also the ambiente key for lookups and the value written to tpAmb. Every DefObj method
        /// except DefObjRecepcaoEventoServico builds no proxy for values other than 1 and 2.
        /// </summary>
        public int vAmbiente { get; set; }//1-Produção - 2-Homologação

        /*------------------------------------------ DE BASICO DA SEFAZ ------------------------------------------*/

        /// <summary>
        /// String do conteudo do XML retornado da SEFAZ
        /// </summary>
        public string vStrXmlRetorno { get; private set; }
        /// <summary>
        /// Caminho\Nome do aquivo do retorno SEFAZ
        /// </summary>
        public string vArqXMLRetorno { get; private set; }
        /// <summary>
        /// Caminho\Nome do arquivo XML enviado
        /// </summary>
        public string vXmlNfeDadosMsg { get; set; }

        //Tipo de Emissao do XML
        public int TpEmis { get; set; }

        //Motivo do Erro Retornado pelo SEFAZ
        public string ErroRetorno { get; set; }

        #endregion

        #region Construtores
        /// <summary>
        /// The order of these calls matters. The endpoint tables are filled before any lookup can
        /// run, and VerificaPastas creates the folders before OrganizarPastas scans enviados.
        /// </summary>
        public nota_eletronica(string versao)
        {
            // The version is set before the tables are built. The tables hold only "4.00" rows, so
            // any other version finds no endpoints.
            cVersaoDados = versao;
            this.CriaColunasWebService();
            this.VerificaPastas();
            this.OrganizarPastas();
        }
        /// <summary>
        /// Keeps the default version "4.00".
        /// </summary>
        public nota_eletronica()
        {
            this.CriaColunasWebService();
            this.VerificaPastas();
            this.OrganizarPastas();
        }
        /// <summary>
        /// Also records the note number and access key that Recepcao and retorno_evento use later.
        /// They are assigned after folder setup, so they play no part in OrganizarPastas.
        /// </summary>
        public nota_eletronica(int nfe_, string chave_acesso_nfe_)
        {
            this.CriaColunasWebService();
            this.VerificaPastas();
            this.OrganizarPastas();
            numero_nfe = nfe_;
            chave_acesso_nfe = chave_acesso_nfe_;
        }
        #endregion

        #region Funcções
        /// <summary>
        /// Maps a two-letter state abbreviation to its numeric code; for example "RS" gives 43 and
        /// "SP" gives 35. The match is case-sensitive. Any other input, including null or
        /// lowercase, gives 0, which matches no endpoint row.
        /// </summary>
        public int codigo_estado(String uf_)
        {
            int codigo_estado_ = 0;
            switch (uf_)
            {
                case "AC": codigo_estado_ = 12; break;
                case "AL": codigo_estado_ = 27; break;
                case "AP": codigo_estado_ = 16; break;
                case "AM": codigo_estado_ = 13; break;
                case "BA": codigo_estado_ = 29; break;
                case "CE": codigo_estado_ = 23; break;
                case "DF": codigo_estado_ = 53; break;
                case "GO": codigo_estado_ = 52; break;
                case "ES": codigo_estado_ = 32; break;
                case "MA": codigo_estado_ = 21; break;
                case "MT": codigo_estado_ = 51; break;
                case "MS": codigo_estado_ = 50; break;
                case "MG": codigo_estado_ = 31; break;
                case "PA": codigo_estado_ = 15; break;
                case "PB": codigo_estado_ = 25; break;
                case "PR": codigo_estado_ = 41; break;
                case "PE": codigo_estado_ = 26; break;
                case "PI": codigo_estado_ = 22; break;
                case "RJ": codigo_estado_ = 33; break;
                case "RN": codigo_estado_ = 24; break;
                case "RS": codigo_estado_ = 43; break;
                case "RO": codigo_estado_ = 11; break;
                case "RR": codigo_estado_ = 14; break;
                case "SC": codigo_estado_ = 42; break;
                case "SP": codigo_estado_ = 35; break;
                case "SE": codigo_estado_ = 28; break;
                case "TO": codigo_estado_ = 17; break;
            }
            return codigo_estado_;
        }
        /// <summary>
        /// Builds the normal endpoint table: one row per state code, ambiente (1 or 2) and service
        /// type. Per the section comments, tipo 0 is protocol query, 1 lot authorization, 2
        /// authorization result, 3 voiding, 4 service status and 5 event reception. An empty
        /// address is stored where none is configured, and RetornaWebService returns "" for that
        /// just as for a missing row.
        /// </summary>
        private void CriaColunasWebService()
        {
            // ambiente is typed Int32 while versao and tipo are strings. CriaLinhaWebService
            // passes ambiente as a string, which the DataRow converts; the lookup filters compare
            // it with a quoted value.
            dtEnderecoWebService.Columns.Add("uf", typeof(String));
            dtEnderecoWebService.Columns.Add("ambiente", typeof(Int32));
            dtEnderecoWebService.Columns.Add("versao", typeof(String));
            dtEnderecoWebService.Columns.Add("endereco", typeof(String));
            dtEnderecoWebService.Columns.Add("tipo", typeof(String));
            string ambiente = "";
            string versao = "";
            string tipo = "";
            // The three locals are reassigned before each block, so every call in a block shares
            // one ambiente, versao and tipo.
            ambiente = "1";
            versao = "4.00";
            tipo = "0";
            //CONSULTA PROTOCOLO
            CriaLinhaWebService("35", "https://nfe.fazenda.sp.gov.br/ws/nfeconsultaprotocolo4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("50", "https://nfe.fazenda.ms.gov.br/ws/NFeConsultaProtocolo4", tipo, ambiente, versao);
            CriaLinhaWebService("43", "https://nfe.sefazrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("31", "https://nfe.fazenda.mg.gov.br/nfe2/services/NFeConsulta4", tipo, ambiente, versao);
            CriaLinhaWebService("41", "https://nfe.sefa.pr.gov.br/nfe/NFeConsultaProtocolo4?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("13", "", tipo, ambiente, versao);
            CriaLinhaWebService("29", "https://nfe.sefaz.ba.gov.br/webservices/NFeConsultaProtocolo4/NFeConsultaProtocolo4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("23", "", tipo, ambiente, versao);
            CriaLinhaWebService("52", "https://nfe.sefaz.go.gov.br/nfe/services/NFeConsultaProtocolo4?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("51", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeConsulta4?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("26", "", tipo, ambiente, versao);
            CriaLinhaWebService("21", "https://www.sefazvirtual.fazenda.gov.br/NFeConsultaProtocolo4/NFeConsultaProtocolo4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("22", "", tipo, ambiente, versao);
            CriaLinhaWebService("15", "https://www.sefazvirtual.fazenda.gov.br/NFeConsultaProtocolo4/NFeConsultaProtocolo4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("12", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("27", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("16", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("53", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("32", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("25", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("33", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("24", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("11", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("14", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("42", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("28", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("17", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, ambiente, versao);

            // Homologation rows for protocol query. States stored here with "" make DefObjConsulta
            // set an empty URL.
            ambiente = "2";
            versao = "4.00";
            tipo = "0";
            //CONSULTA PROTOCOLO
            CriaLinhaWebService("35", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfeconsulta4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("50", "https://homologacao.nfe.ms.gov.br/ws/NFeConsultaProtocolo4", tipo, ambiente, versao);
            CriaLinhaWebService("43", "https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("31", "https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeAutorizacao4", tipo, ambiente, versao);
            CriaLinhaWebService("41", "https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeAutorizacao4", tipo, ambiente, versao);
            CriaLinhaWebService("13", "", tipo, ambiente, versao);
            CriaLinhaWebService("29", "", tipo, ambiente, versao);
            CriaLinhaWebService("23", "https://nfeh.sefaz.ce.gov.br/nfe4/services/NFeAutorizacao4?WSDL", tipo, ambiente, versao);
            CriaLinhaWebService("52", "https://homolog.sefaz.go.gov.br/nfe/services/NFeConsultaProtocolo4?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("51", "", tipo, ambiente, versao);
            CriaLinhaWebService("26", "", tipo, ambiente, versao);
            CriaLinhaWebService("21", "", tipo, ambiente, versao);
            CriaLinhaWebService("22", "", tipo, ambiente, versao);
            CriaLinhaWebService("15", "", tipo, ambiente, versao);
            CriaLinhaWebService("27", "", tipo, ambiente, versao);
            CriaLinhaWebService("16", "", tipo, ambiente, versao);
            CriaLinhaWebService("53", "", tipo, ambiente, versao);
            CriaLinhaWebService("32", "", tipo, ambiente, versao);
            CriaLinhaWebService("25", "", tipo, ambiente, versao);
            CriaLinhaWebService("33", "", tipo, ambiente, versao);
            CriaLinhaWebService("24", "", tipo, ambiente, versao);
            CriaLinhaWebService("11", "", tipo, ambiente, versao);
            CriaLinhaWebService("14", "", tipo, ambiente, versao);
            CriaLinhaWebService("42", "", tipo, ambiente, versao);
            CriaLinhaWebService("28", "", tipo, ambiente, versao);
            CriaLinhaWebService("17", "", tipo, ambiente, versao);

            // Production rows for lot authorization, read by DefObjRecepcao through tipo "1".
            ambiente = "1";
            versao = "4.00";
            tipo = "1";
            //AUTORIZAÇÃO
            CriaLinhaWebService("35", "https://nfe.fazenda.sp.gov.br/ws/nfeautorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("50", "https://nfe.fazenda.ms.gov.br/ws/NFeAutorizacao4", tipo, ambiente, versao);
            CriaLinhaWebService("43", "https://nfe.sefazrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("31", "https://nfe.fazenda.mg.gov.br/nfe2/services/NFeAutorizacao4", tipo, ambiente, versao);
            CriaLinhaWebService("41", "https://nfe.sefa.pr.gov.br/nfe/NFeAutorizacao4?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("13", "", tipo, ambiente, versao);
            CriaLinhaWebService("29", "https://nfe.sefaz.ba.gov.br/webservices/NFeAutorizacao4/NFeAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("23", "", tipo, ambiente, versao);
            CriaLinhaWebService("52", "https://nfe.sefaz.go.gov.br/nfe/services/NFeAutorizacao4?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("51", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeAutorizacao4?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("26", "https://nfe.sefaz.pe.gov.br/nfe-service/services/NfeAutorizacao?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("21", "https://www.sefazvirtual.fazenda.gov.br/NFeAutorizacao4/NFeAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("22", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("15", "https://www.sefazvirtual.fazenda.gov.br/NFeAutorizacao4/NFeAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("27", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("16", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("53", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("32", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("25", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("33", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("24", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("11", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("14", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("42", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("28", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("17", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, ambiente, versao);

            // Homologation rows for lot authorization. Only states with a non-empty address here
            // get a usable URL in ambiente 2.
            ambiente = "2";
            versao = "4.00";
            tipo = "1";
            //AUTORIZAÇÃO
            CriaLinhaWebService("35", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfeautorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("50", "https://homologacao.nfe.ms.gov.br/ws/NFeAutorizacao4", tipo, ambiente, versao);
            CriaLinhaWebService("43", "https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("31", "https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeAutorizacao4", tipo, ambiente, versao);
            CriaLinhaWebService("41", "https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeAutorizacao4", tipo, ambiente, versao);
            CriaLinhaWebService("13", "", tipo, ambiente, versao);
            CriaLinhaWebService("29", "", tipo, ambiente, versao);
            CriaLinhaWebService("23", "https://nfeh.sefaz.ce.gov.br/nfe4/services/NFeAutorizacao4?WSDL", tipo, ambiente, versao);
            CriaLinhaWebService("52", "https://homolog.sefaz.go.gov.br/nfe/services/NFeAutorizacao4?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("51", "", tipo, ambiente, versao);
            CriaLinhaWebService("26", "", tipo, ambiente, versao);
            CriaLinhaWebService("21", "", tipo, ambiente, versao);
            CriaLinhaWebService("22", "", tipo, ambiente, versao);
            CriaLinhaWebService("15", "", tipo, ambiente, versao);
            CriaLinhaWebService("27", "", tipo, ambiente, versao);
            CriaLinhaWebService("16", "", tipo, ambiente, versao);
            CriaLinhaWebService("53", "", tipo, ambiente, versao);
            CriaLinhaWebService("32", "", tipo, ambiente, versao);
            CriaLinhaWebService("25", "", tipo, ambiente, versao);
            CriaLinhaWebService("33", "", tipo, ambiente, versao);
            CriaLinhaWebService("24", "", tipo, ambiente, versao);
            CriaLinhaWebService("11", "", tipo, ambiente, versao);
            CriaLinhaWebService("14", "", tipo, ambiente, versao);
            CriaLinhaWebService("42", "", tipo, ambiente, versao);
            CriaLinhaWebService("28", "", tipo, ambiente, versao);
            CriaLinhaWebService("17", "", tipo, ambiente, versao);

            // Production rows for authorization results, read by DefObjRetRecepcao through tipo
            // "2".
            ambiente = "1";
            versao = "4.00";
            tipo = "2";
            //RETORNO DA AUTORIZAÇÃO
            CriaLinhaWebService("35", "https://nfe.fazenda.sp.gov.br/ws/nferetautorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("50", "https://nfe.fazenda.ms.gov.br/ws/NFeRetAutorizacao4", tipo, ambiente, versao);
            CriaLinhaWebService("43", "https://nfe.sefazrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("31", "https://nfe.fazenda.mg.gov.br/nfe2/services/NFeRetAutorizacao4", tipo, ambiente, versao);
            CriaLinhaWebService("41", "https://nfe.sefa.pr.gov.br/nfe/NFeRetAutorizacao4?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("13", "", tipo, ambiente, versao);
            CriaLinhaWebService("29", "https://nfe.sefaz.ba.gov.br/webservices/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("23", "", tipo, ambiente, versao);
            CriaLinhaWebService("52", "https://nfe.sefaz.go.gov.br/nfe/services/NFeRetAutorizacao4?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("51", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeRetAutorizacao4?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("26", "", tipo, ambiente, versao);
            CriaLinhaWebService("21", "https://www.sefazvirtual.fazenda.gov.br/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("22", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("15", "https://www.sefazvirtual.fazenda.gov.br/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("27", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("16", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("53", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("32", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("25", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("33", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("24", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("11", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("14", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("42", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("28", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("17", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, ambiente, versao);

            // Homologation rows for authorization results. They use the same keys as the
            // production block above and differ only in ambiente.
            ambiente = "2";
            versao = "4.00";
            tipo = "2";
            //RETORNO DA AUTORIZAÇÃO
            CriaLinhaWebService("35", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nferetautorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("50", "https://homologacao.nfe.ms.gov.br/ws/NFeAutorizacao4", tipo, ambiente, versao);
            CriaLinhaWebService("43", "https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("31", "https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeAutorizacao4", tipo, ambiente, versao);
            CriaLinhaWebService("41", "https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeAutorizacao4", tipo, ambiente, versao);
            CriaLinhaWebService("13", "", tipo, ambiente, versao);
            CriaLinhaWebService("29", "", tipo, ambiente, versao);
            CriaLinhaWebService("23", "https://nfeh.sefaz.ce.gov.br/nfe4/services/NFeAutorizacao4?WSDL", tipo, ambiente, versao);
            CriaLinhaWebService("52", "https://homolog.sefaz.go.gov.br/nfe/services/NFeAutorizacao4?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("51", "", tipo, ambiente, versao);
            CriaLinhaWebService("26", "", tipo, ambiente, versao);
            CriaLinhaWebService("21", "", tipo, ambiente, versao);
            CriaLinhaWebService("22", "", tipo, ambiente, versao);
            CriaLinhaWebService("15", "", tipo, ambiente, versao);
            CriaLinhaWebService("27", "", tipo, ambiente, versao);
            CriaLinhaWebService("16", "", tipo, ambiente, versao);
            CriaLinhaWebService("53", "", tipo, ambiente, versao);
            CriaLinhaWebService("32", "", tipo, ambiente, versao);
            CriaLinhaWebService("25", "", tipo, ambiente, versao);
            CriaLinhaWebService("33", "", tipo, ambiente, versao);
            CriaLinhaWebService("24", "", tipo, ambiente, versao);
            CriaLinhaWebService("11", "", tipo, ambiente, versao);
            CriaLinhaWebService("14", "", tipo, ambiente, versao);
            CriaLinhaWebService("42", "", tipo, ambiente, versao);
            CriaLinhaWebService("28", "", tipo, ambiente, versao);
            CriaLinhaWebService("17", "", tipo, ambiente, versao);

            // Service status rows, read by DefObjStatusServico through tipo "4". The homologation
            // block below has addresses for most states.
            ambiente = "1";
            versao = "4.00";
            tipo = "4";
            //STATUS DE SERVIÇO
            CriaLinhaWebService("35", "https://nfe.fazenda.sp.gov.br/ws/nfestatusservico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("50", "https://nfe.fazenda.ms.gov.br/ws/NFeStatusServico4", tipo, ambiente, versao);
            CriaLinhaWebService("43", "https://nfe.sefazrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("31", "https://nfe.fazenda.mg.gov.br/nfe2/services/NFeStatusServico4", tipo, ambiente, versao);
            CriaLinhaWebService("41", "https://nfe.sefa.pr.gov.br/nfe/NFeStatusServico4?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("13", "", tipo, ambiente, versao);
            CriaLinhaWebService("29", "https://nfe.sefaz.ba.gov.br/webservices/NFeStatusServico4/NFeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("23", "", tipo, ambiente, versao);
            CriaLinhaWebService("52", "https://nfe.sefaz.go.gov.br/nfe/services/NFeStatusServico4?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("51", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeStatusServico4?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("26", "", tipo, ambiente, versao);
            CriaLinhaWebService("21", "https://www.sefazvirtual.fazenda.gov.br/NFeStatusServico4/NFeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("22", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("15", "https://www.sefazvirtual.fazenda.gov.br/NFeStatusServico4/NFeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("27", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("16", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("53", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("32", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("25", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("33", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("24", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("11", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("14", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("42", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("28", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("17", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);

            // Homologation status rows. The states sharing the same address all resolve to one
            // endpoint.
            ambiente = "2";
            versao = "4.00";
            tipo = "4";
            //STATUS DE SERVIÇO
            CriaLinhaWebService("35", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfestatusservico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("50", "https://homologacao.nfe.ms.gov.br/ws/NFeStatusServico4", tipo, ambiente, versao);
            CriaLinhaWebService("43", "https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("31", "https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeStatusServico4", tipo, ambiente, versao);
            CriaLinhaWebService("41", "https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeStatusServico4", tipo, ambiente, versao);
            CriaLinhaWebService("13", "https://homnfe.sefaz.am.gov.br/services2/services/NfeStatusServico4", tipo, ambiente, versao);
            CriaLinhaWebService("29", "", tipo, ambiente, versao);
            CriaLinhaWebService("23", "https://nfeh.sefaz.ce.gov.br/nfe4/services/NFeStatusServico4?WSDL", tipo, ambiente, versao);
            CriaLinhaWebService("52", "https://homolog.sefaz.go.gov.br/nfe/services/NFeStatusServico4?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("51", "", tipo, ambiente, versao);
            CriaLinhaWebService("26", "", tipo, ambiente, versao);
            CriaLinhaWebService("21", "", tipo, ambiente, versao);
            CriaLinhaWebService("22", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("15", "", tipo, ambiente, versao);
            CriaLinhaWebService("27", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("16", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("53", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("32", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("25", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("33", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("24", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("11", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("14", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("42", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("28", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("17", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, ambiente, versao);

            // Voiding rows, read by DefObjInutilizacao through tipo "3". Voiding has no
            // contingency rows, so these are always used.
            ambiente = "1";
            versao = "4.00";
            tipo = "3";
            //INUTILIZAÇÃO
            CriaLinhaWebService("35", "https://nfe.fazenda.sp.gov.br/ws/nfeinutilizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("50", "https://nfe.fazenda.ms.gov.br/ws/NFeInutilizacao4", tipo, ambiente, versao);
            CriaLinhaWebService("43", "https://nfe.sefazrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("31", "https://nfe.fazenda.mg.gov.br/nfe2/services/NFeInutilizacao4", tipo, ambiente, versao);
            CriaLinhaWebService("41", "https://nfe.sefa.pr.gov.br/nfe/NFeInutilizacao4?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("13", "", tipo, ambiente, versao);
            CriaLinhaWebService("29", "https://nfe.sefaz.ba.gov.br/webservices/NFeInutilizacao4/NFeInutilizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("23", "", tipo, ambiente, versao);
            CriaLinhaWebService("52", "https://nfe.sefaz.go.gov.br/nfe/services/NFeInutilizacao4?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("51", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeInutilizacao4?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("26", "", tipo, ambiente, versao);
            CriaLinhaWebService("21", "https://www.sefazvirtual.fazenda.gov.br/NFeInutilizacao4/NFeInutilizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("22", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("15", "https://www.sefazvirtual.fazenda.gov.br/NFeInutilizacao4/NFeInutilizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("27", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("16", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("53", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("32", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("25", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("33", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("24", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("11", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("14", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("42", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("28", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("17", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, ambiente, versao);

            // Homologation voiding rows. Many states are stored with "".
            ambiente = "2";
            versao = "4.00";
            tipo = "3";
            //INUTILIZAÇÃO
            CriaLinhaWebService("35", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfeinutilizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("50", "https://homologacao.nfe.ms.gov.br/ws/NFeInutilizacao4", tipo, ambiente, versao);
            CriaLinhaWebService("43", "https://nfe-homologacao.sefazrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("31", "https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeInutilizacao4", tipo, ambiente, versao);
            CriaLinhaWebService("41", "https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeInutilizacao4", tipo, ambiente, versao);
            CriaLinhaWebService("13", "", tipo, ambiente, versao);
            CriaLinhaWebService("29", "", tipo, ambiente, versao);
            CriaLinhaWebService("23", "https://nfeh.sefaz.ce.gov.br/nfe4/services/NFeInutilizacao4?WSDL", tipo, ambiente, versao);
            CriaLinhaWebService("52", "https://homolog.sefaz.go.gov.br/nfe/services/NFeInutilizacao4?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("51", "", tipo, ambiente, versao);
            CriaLinhaWebService("26", "", tipo, ambiente, versao);
            CriaLinhaWebService("21", "", tipo, ambiente, versao);
            CriaLinhaWebService("22", "", tipo, ambiente, versao);
            CriaLinhaWebService("15", "", tipo, ambiente, versao);
            CriaLinhaWebService("27", "", tipo, ambiente, versao);
            CriaLinhaWebService("16", "", tipo, ambiente, versao);
            CriaLinhaWebService("53", "", tipo, ambiente, versao);
            CriaLinhaWebService("32", "", tipo, ambiente, versao);
            CriaLinhaWebService("25", "", tipo, ambiente, versao);
            CriaLinhaWebService("33", "", tipo, ambiente, versao);
            CriaLinhaWebService("24", "", tipo, ambiente, versao);
            CriaLinhaWebService("11", "", tipo, ambiente, versao);
            CriaLinhaWebService("14", "", tipo, ambiente, versao);
            CriaLinhaWebService("42", "", tipo, ambiente, versao);
            CriaLinhaWebService("28", "", tipo, ambiente, versao);
            CriaLinhaWebService("17", "", tipo, ambiente, versao);


            // Event reception rows, read by DefObjRecepcaoEventoServico through tipo "5". They
            // serve both cancellation and correction events sent by evento.
            ambiente = "1";
            versao = "4.00";
            tipo = "5";
            //RECEPÇÃO DE EVENTO
            CriaLinhaWebService("35", "https://nfe.fazenda.sp.gov.br/ws/nferecepcaoevento4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("50", "https://nfe.fazenda.ms.gov.br/ws/NFeRecepcaoEvento4", tipo, ambiente, versao);
            CriaLinhaWebService("43", "https://nfe.sefazrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("31", "", tipo, ambiente, versao);
            CriaLinhaWebService("41", "https://nfe.sefa.pr.gov.br/nfe/NFeRecepcaoEvento4?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("13", "", tipo, ambiente, versao);
            CriaLinhaWebService("29", "https://nfe.sefaz.ba.gov.br/webservices/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("23", "", tipo, ambiente, versao);
            CriaLinhaWebService("52", "", tipo, ambiente, versao);
            CriaLinhaWebService("51", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/RecepcaoEvento4?wsdl", tipo, ambiente, versao);
            CriaLinhaWebService("26", "", tipo, ambiente, versao);
            CriaLinhaWebService("21", "https://www.sefazvirtual.fazenda.gov.br/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("22", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("15", "https://www.sefazvirtual.fazenda.gov.br/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("27", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("16", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("53", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("32", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("25", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("33", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("24", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("11", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("14", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("42", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("28", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("17", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, ambiente, versao);

            // Homologation event rows. Most states here are stored with "".
            ambiente = "2";
            versao = "4.00";
            tipo = "5";
            //RECEPÇÃO DE EVENTO
            CriaLinhaWebService("35", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nferecepcaoevento4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("50", "https://homologacao.nfe.ms.gov.br/ws/NFeRecepcaoEvento4", tipo, ambiente, versao);
            CriaLinhaWebService("43", "https://nfe-homologacao.sefazrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, ambiente, versao);
            CriaLinhaWebService("31", "https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeAutorizacao4", tipo, ambiente, versao);
            CriaLinhaWebService("41", "https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeRecepcaoEvento4", tipo, ambiente, versao);
            CriaLinhaWebService("13", "", tipo, ambiente, versao);
            CriaLinhaWebService("29", "", tipo, ambiente, versao);
            CriaLinhaWebService("23", "", tipo, ambiente, versao);
            CriaLinhaWebService("52", "", tipo, ambiente, versao);
            CriaLinhaWebService("51", "", tipo, ambiente, versao);
            CriaLinhaWebService("26", "", tipo, ambiente, versao);
            CriaLinhaWebService("21", "", tipo, ambiente, versao);
            CriaLinhaWebService("22", "", tipo, ambiente, versao);
            CriaLinhaWebService("15", "", tipo, ambiente, versao);
            CriaLinhaWebService("27", "", tipo, ambiente, versao);
            CriaLinhaWebService("16", "", tipo, ambiente, versao);
            CriaLinhaWebService("53", "", tipo, ambiente, versao);
            CriaLinhaWebService("32", "", tipo, ambiente, versao);
            CriaLinhaWebService("25", "", tipo, ambiente, versao);
            CriaLinhaWebService("33", "", tipo, ambiente, versao);
            CriaLinhaWebService("24", "", tipo, ambiente, versao);
            CriaLinhaWebService("11", "", tipo, ambiente, versao);
            CriaLinhaWebService("14", "", tipo, ambiente, versao);
            CriaLinhaWebService("42", "", tipo, ambiente, versao);
            CriaLinhaWebService("28", "", tipo, ambiente, versao);
            CriaLinhaWebService("17", "", tipo, ambiente, versao);



            // Runs last so both tables exist before the constructor goes on. The scan table gets
            // its own columns and is filled from the two state lists.
            CriaColunasWebServiceScan();

        }
        /// <summary>
        /// Appends one row without checking for duplicates; if a key were added twice, lookups
        /// would return the first row. Note the parameter order (uf, endereco, tipo, ambiente,
        /// versao), which differs from RetornaWebService's (uf, ambiente, versao, tipo).
        /// </summary>
        private void CriaLinhaWebService(string uf, string endereco, string tipo, string ambiente, string versao)
        {
            DataRow vLinha = dtEnderecoWebService.NewRow();
            vLinha["uf"] = uf;
            vLinha["ambiente"] = ambiente;
            vLinha["versao"] = versao;
            vLinha["endereco"] = endereco;
            vLinha["tipo"] = tipo;
            dtEnderecoWebService.Rows.Add(vLinha);
        }
        /// <summary>
        /// Builds a DataTable filter from the four keys and returns the address of the first
        /// matching row, or "" when none match. Example: uf "43", ambiente "1", versao "4.00", tipo
        /// "4" returns that state's address from the production type 4 block.
        /// </summary>
        public string RetornaWebService(string uf, string ambiente, string versao, string tipo)
        {
            DataRow[] dr = dtEnderecoWebService.Select("uf = '" + uf + "' and ambiente = '" + ambiente + "' and versao = '" + versao + "' AND tipo = '" + tipo + "'");
            if (dr.Length > 0)
                return dr[0]["endereco"].ToString();
            else
                return "";
        }

        /// <summary>
        /// For each state in estados_amb_nacional it adds tipo_cont "1" rows for status, query,
        /// authorization and authorization result, in both ambientes. For each state in
        /// estados_amb_RS it adds tipo_cont "2" rows for the same four types, in ambiente "1" only.
        /// There are no voiding or event rows, so those services always use the normal table.
        /// </summary>
        private void CriaColunasWebServiceScan()
        {
            dtEnderecoWebServiceScan.Columns.Add("uf", typeof(String));
            dtEnderecoWebServiceScan.Columns.Add("ambiente", typeof(Int32));
            dtEnderecoWebServiceScan.Columns.Add("versao", typeof(String));
            dtEnderecoWebServiceScan.Columns.Add("endereco", typeof(String));
            dtEnderecoWebServiceScan.Columns.Add("tipo", typeof(String));
            dtEnderecoWebServiceScan.Columns.Add("tipo_cont", typeof(String));

            foreach (string uf_cont_esp in estados_amb_nacional)
            {
                // Argument order is uf, address, tipo, ambiente, versao, tipo_contingencia; this
                // row is tipo "4" for ambiente "2".
                CriaLinhaWebServiceScan(uf_cont_esp, "https://hom.svc.fazenda.gov.br/NFeStatusServico4/NFeStatusServico4.asmx", "4", "2", "4.00", "1");
                CriaLinhaWebServiceScan(uf_cont_esp, "https://hom.svc.fazenda.gov.br/NFeConsultaProtocolo4/NFeConsultaProtocolo4.asmx", "0", "2", "4.00", "1");
                CriaLinhaWebServiceScan(uf_cont_esp, "https://hom.svc.fazenda.gov.br/NFeAutorizacao4/NFeAutorizacao4.asmx", "1", "2", "4.00", "1");
                CriaLinhaWebServiceScan(uf_cont_esp, "https://hom.svc.fazenda.gov.br/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx", "2", "2", "4.00", "1");

                CriaLinhaWebServiceScan(uf_cont_esp, "https://www.svc.fazenda.gov.br/NFeStatusServico4/NFeStatusServico4.asmx", "4", "1", "4.00", "1");
                CriaLinhaWebServiceScan(uf_cont_esp, "https://www.svc.fazenda.gov.br/NFeConsultaProtocolo4/NFeConsultaProtocolo4.asmx", "0", "1", "4.00", "1");
                CriaLinhaWebServiceScan(uf_cont_esp, "https://www.svc.fazenda.gov.br/NFeAutorizacao4/NFeAutorizacao4.asmx", "1", "1", "4.00", "1");
                CriaLinhaWebServiceScan(uf_cont_esp, "https://www.svc.fazenda.gov.br/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx", "2", "1", "4.00", "1");
            }

            // There are no ambiente "2" rows for tipo_cont "2", so a homologation lookup for these
            // states returns "".
            foreach (string uf_cont_rs in estados_amb_RS)
            {
                CriaLinhaWebServiceScan(uf_cont_rs, "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", "0", "1", "4.00", "2");
                CriaLinhaWebServiceScan(uf_cont_rs, "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", "1", "1", "4.00", "2");
                CriaLinhaWebServiceScan(uf_cont_rs, "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", "2", "1", "4.00", "2");
                CriaLinhaWebServiceScan(uf_cont_rs, "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", "4", "1", "4.00", "2");
            }
        }
        private void CriaLinhaWebServiceScan(string uf, string endereco, string tipo, string ambiente, string versao, string tipo_contingencia)
        {
            DataRow vLinha = dtEnderecoWebServiceScan.NewRow();
            vLinha["uf"] = uf;
            vLinha["ambiente"] = ambiente;
            vLinha["versao"] = versao;
            vLinha["endereco"] = endereco;
            vLinha["tipo"] = tipo;
            vLinha["tipo_cont"] = tipo_contingencia;
            dtEnderecoWebServiceScan.Rows.Add(vLinha);
        }
        /// <summary>
        /// Same lookup as RetornaWebService with the extra tipo_cont key. Example: uf "35",
        /// ambiente "1", versao "4.00", tipo "1", tipo_contingencia "1" returns the production
        /// authorization address added for that state in the first loop.
        /// </summary>
        private string RetornaWebServiceScan(string uf, string ambiente, string versao, string tipo, string tipo_contingencia)
        {
            DataRow[] dr = dtEnderecoWebServiceScan.Select("uf = '" + uf + "' and ambiente = '" + ambiente + "' and versao = '" + versao + "' AND tipo = '" + tipo + "' AND tipo_cont ='" + tipo_contingencia + "'");
            if (dr.Length > 0)
                return dr[0]["endereco"].ToString();
            else
                return "";
        }

        /// <summary>
        /// Reads the whole file as text through File.OpenText's UTF-8 reader. A missing file throws
        /// FileNotFoundException to the caller.
        /// </summary>
        public string XmlToString(string arquivoXML)
        {
            StreamReader arquivo = File.OpenText(arquivoXML);
            string xml_conteudo = arquivo.ReadToEnd();
            arquivo.Close();
            return xml_conteudo;
        }

        /// <summary>
        /// Wraps a signed NFe in an enviNFe lot and points vXmlNfeDadosMsg at the new file, which
        /// acessa_sefaz reads for tipo "N". Everything from the first "&lt;NFe" to the end of the
        /// input is copied, so anything before it is dropped. If "&lt;NFe" is absent, IndexOf
        /// returns -1 and Substring throws.
        /// </summary>
        public void GerarLote(string string_xml, int numero_lote)
        {
            int xml_comeco = string_xml.IndexOf("<NFe");
            int tamanho_xml = string_xml.Length - xml_comeco;

            string xmlNFeEnviar = string_xml.Substring(xml_comeco, tamanho_xml);

            string xml_conteudo = string.Empty;
            xml_conteudo += "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
            xml_conteudo += "<enviNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"" + this.cVersaoDados + "\">";
            // idLote is zero-padded to 15 digits: lot 42 becomes 000000000000042. The same padded
            // string names the file, here 000000000000042-env-lot.xml.
            xml_conteudo += "<idLote>" + numero_lote.ToString().PadLeft(15, '0') + "</idLote>";
            // indSinc is fixed at 0. The lot's result is then obtained separately, by RetRecepcao
            // querying the receipt.
            xml_conteudo += "<indSinc>0</indSinc>";
            xml_conteudo += xmlNFeEnviar;
            xml_conteudo += "</enviNFe>";

            // path_ and vPastaXMLLotes both resolve to BaseDirectory\nota_eletronica\lotes, so
            // vXmlNfeDadosMsg below names the file written here. CreateText replaces an earlier
            // lot with the same number.
            string caminho_ = path_ + "nota_eletronica" + "\\" + "lotes" + "\\" + numero_lote.ToString().PadLeft(15, '0') + "-env-lot.xml";

            StreamWriter arq_nfe = File.CreateText(caminho_);
            arq_nfe.Write(xml_conteudo);
            arq_nfe.Close();
            vXmlNfeDadosMsg = vPastaXMLLotes + "\\" + numero_lote.ToString().PadLeft(15, '0') + "-env-lot.xml";
        }

        /// <summary>
        /// Returns a fixed seven-digit municipality code for each state abbreviation, one code per
        /// state. Unknown or lowercase input gives 0.
        /// </summary>
        public int codigo_municipio(string uf_)
        {
            int cidade = 0;
            switch (uf_)
            {
                case "AC": cidade = 1200401; break;
                case "AL": cidade = 2704302; break;
                case "AP": cidade = 1600303; break;
                case "AM": cidade = 1302603; break;
                case "BA": cidade = 2927408; break;
                case "CE": cidade = 2304400; break;
                case "DF": cidade = 5300108; break;
                case "GO": cidade = 5208707; break;
                case "ES": cidade = 3205309; break;
                case "MA": cidade = 2111300; break;
                case "MT": cidade = 5103403; break;
                case "MS": cidade = 5002704; break;
                case "MG": cidade = 3106200; break;
                case "PA": cidade = 1501402; break;
                case "PB": cidade = 2507507; break;
                case "PR": cidade = 4106902; break;
                case "PE": cidade = 2611606; break;
                case "PI": cidade = 2211001; break;
                case "RJ": cidade = 3304557; break;
                case "RN": cidade = 2408102; break;
                case "RS": cidade = 4314902; break;
                case "RO": cidade = 1100205; break;
                case "RR": cidade = 1400100; break;
                case "SC": cidade = 4205407; break;
                case "SP": cidade = 3550308; break;
                case "SE": cidade = 2800308; break;
                case "TO": cidade = 1721000; break;
            }
            return cidade;
        }
        /// <summary>
        /// Looks up a country code by its exact uppercase name without accents; for example
        /// "BRASIL" gives 1058. "FORMOSA" and "TAIWAN" both give 1619, and any unlisted name gives
        /// 0.
        /// </summary>
        public int codigo_pais(string nome_pais)
        {
            int v = 0;
            switch (nome_pais)//Nome do País ISO
            {
                case "BRASIL": v = 1058; break;
                case "COLOMBIA": v = 1694; break;
                case "ARGENTINA": v = 639; break;
                case "CHILE": v = 1589; break;
                case "PARAGUAI": v = 5860; break;
                case "URUGUAI": v = 8451; break;
                case "ESPANHA": v = 2453; break;
                case "FRANCA": v = 2755; break;
                case "ITALIA": v = 3867; break;
                case "PORTUGAL": v = 6076; break;
                case "REINO UNIDO": v = 6289; break;
                case "ESTADOS UNIDOS DA AMERICA": v = 2496; break;
                case "CHINA": v = 1600; break;
                case "FORMOSA": v = 1619; break;
                case "JAPAO": v = 3999; break;
                case "ROMENIA": v = 6700; break;
                case "SUICA": v = 7676; break;
                case "SUECIA": v = 7641; break;
                case "MEXICO": v = 4936; break;
                case "EQUADOR": v = 2399; break;
                case "TAIWAN": v = 1619; break;
                case "PERU": v = 5894; break;
                case "AUSTRIA": v = 728; break;
                case "DINAMARCA": v = 2321; break;
                case "ALEMANHA": v = 230; break;
                case "ARABIA SAUDITA": v = 531; break;
                case "HUNGRIA": v = 3557; break;
                case "CANADA": v = 1490; break;
                case "NORUEGA": v = 5380; break;
            }
            return v;
        }
        /// <summary>
        /// Searches the CurrentUser MY store for certificates whose subject DN matches the
        /// argument. When one matches, the first becomes oCertificado and its expiration date
        /// string is returned. Otherwise it returns null and oCertificado keeps its previous value.
        /// OpenExistingOnly makes Open throw if the store does not exist.
        /// </summary>
        public string retorna_data_validade_certificado(String certificado_SubjectName)
        {
            string validade_certificado = null;
            X509Store store = new X509Store("MY", StoreLocation.CurrentUser);
            //Abre a loja de Certificados
            store.Open(OpenFlags.OpenExistingOnly);
            //Busca os certificados na loja
            X509Certificate2Collection certCollection = store.Certificates;
            //Seleciona os certificados pelo SubjectDN
            X509Certificate2Collection certCollection1 = certCollection.Find(X509FindType.FindBySubjectDistinguishedName, certificado_SubjectName, false);
            if (certCollection1.Count == 0)
            {
            }
            else
            {
                this.oCertificado = certCollection1[0];
                validade_certificado = oCertificado.GetExpirationDateString();
            }

            return validade_certificado;
        }
        /// <summary>
        /// Returns the file name in pPastaArq without the given suffix. The loop jumps from
        /// backslash to backslash, so vfp ends just after the last one. Example:
        /// "nota_eletronica\lotes\000000000000042-env-lot.xml" with "-env-lot.xml" gives
        /// "000000000000042".
        /// </summary>
        public string ExtrairNomeArq(string pPastaArq, string pFinalArq)
        {

            int vip = 0, vfp = 0, vtp;
            string pathn;
            for (vtp = 0; vtp < pPastaArq.Length; vtp++)
            {
                // Only vip > 0 advances vfp, so a backslash at index 0 is ignored. A path with no
                // backslash keeps vfp at 0 and starts the name at the beginning.
                vip = pPastaArq.IndexOf("\\", vtp);
                if (vip > 0)
                {
                    vtp = vip;
                    vfp = vip + 1;
                }
                else
                {
                    break;
                }
            }
            // The suffix is matched case-insensitively. If the suffix is missing, or first appears
            // before the file name, the length is negative and Substring throws
            // ArgumentOutOfRangeException.
            vip = pPastaArq.ToUpper().IndexOf(pFinalArq.ToUpper());
            pathn = pPastaArq.Substring(vfp, vip - vfp);

            return pathn;

        }
        /// <summary>
        /// Only InvocarObjeto uses this header string. acessa_sefaz calls proxy methods that take
        /// just the data node.
        /// </summary>
        private string GerarXMLCabecMsg(string pVersaoDados)
        {
            return "<nfeCabecMsg xmlns=\"http://www.portalfiscal.inf.br/sce/wsdl/nfeStatusServicoNF2\"><versaoDados>" + pVersaoDados + "</versaoDados></nfeCabecMsg>";
        }
        #region Metodo_XXX
        /// <summary>
        /// Adds oCertificado to any object with a ClientCertificates property, through reflection,
        /// so it works across unrelated proxy classes. Any failure, such as a missing property or a
        /// null object, is swallowed after a tray balloon is shown through
        /// Principal.principal.notifyIcon5.
        /// </summary>
        private void RelacionarCertObj(object pObjeto)
        {
            try
            {
                Type objectType = pObjeto.GetType();
                object objectProperty = objectType.InvokeMember("ClientCertificates", BindingFlags.GetProperty, null, pObjeto, new object[] { });
                Type propertyType = objectProperty.GetType();
                propertyType.InvokeMember("Add", BindingFlags.InvokeMethod, null, objectProperty, new object[] { oCertificado });
            }
            catch
            {
                Principal.principal.notifyIcon5.Visible = true;
                Principal.principal.notifyIcon5.BalloonTipTitle = "Sistema Welnozo de Monitoramento Fiscal informa:";
                Principal.principal.notifyIcon5.BalloonTipText = "PROBLEMAS COM O CERTIFICADO DIGITAL!";
                Principal.principal.notifyIcon5.ShowBalloonTip(20000);
            }
        }
        #endregion

        /// <summary>
        /// Deletes files in caminho_ whose names hold pieces of nome_arq at fixed positions chosen
        /// by tipo_erro. For STATUS, CANCELAMENTO, INUTILIZACAO and CONSULTA, nome_arq is two
        /// suffixes separated by a space; for "-sta -ped-sta", Substring(0,4) is "-sta" and
        /// Substring(5,8) is "-ped-sta". A missing folder or an out-of-range Substring throws to
        /// the outer catch, which ends the whole scan silently.
        /// </summary>
        public void DeletarArqXMLErro(string caminho_, string nome_arq, string tipo_erro)
        {

            try
            {
                DirectoryInfo dir_ = new DirectoryInfo(caminho_);
                FileInfo[] lista_ = dir_.GetFiles();
                if (lista_.Length > 0)
                {
                    foreach (FileInfo arquivos in lista_)
                    {
                        switch (tipo_erro)
                        {
                            case "ENVIO":
                                // ENVIO only considers names of exactly 52 characters and compares
                                // the 9 characters at index 25 with nome_arq. Recepcao passes
                                // numero_nfe padded to 9 digits, so note 123 is compared as
                                // "000000123".
                                if (arquivos.Name.Length == 52)
                                {
                                    if (nome_arq == arquivos.Name.Substring(25, 9).PadLeft(9, '0'))
                                    {
                                        if (arquivos.Exists) arquivos.Delete();
                                    }
                                }
                                break;
                            case "LOTE":
                                // LOTE compares the first 15 characters with the zero-padded lot
                                // number that GerarLote uses as the file name prefix, as in
                                // 000000000000042-env-lot.xml.
                                if (nome_arq == arquivos.Name.Substring(0, 15).PadLeft(15, '0'))
                                {
                                    if (arquivos.Exists) arquivos.Delete();
                                }
                                break;
                            case "STATUS":
                                // Compares the text at index 15 with "-sta" (four characters) or
                                // "-ped-sta" (eight characters). CriarArqXMLStatusServico names
                                // requests with a yyyyMMddThhmmss stamp, which is exactly 15
                                // characters long, so the suffix starts at index 15.
                                if (nome_arq.Substring(0, 4) == arquivos.Name.Substring(15, 4) || nome_arq.Substring(5, 8) == arquivos.Name.Substring(15, 8))
                                {
                                    if (arquivos.Exists) arquivos.Delete();
                                }
                                break;
                            case "RECIBO_PEDIDO":
                                // RetRecepcao passes "-ped-rec -pro-rec " + receipt + "-rec", so
                                // Substring(0,8) is "-ped-rec" and Substring(9,8) is "-pro-rec".
                                // Both are compared with the 8 characters at index 15, which fits
                                // names whose prefix before the suffix is 15 characters long.
                                if (nome_arq.Substring(0, 8) == arquivos.Name.Substring(15, 8) || nome_arq.Substring(9, 8) == arquivos.Name.Substring(15, 8))
                                {
                                    if (arquivos.Exists) arquivos.Delete();
                                }
                                break;
                            case "RECIBO":
                                // RECIBO compares the first 19 characters of the name with the
                                // whole nome_arq.
                                if (nome_arq == arquivos.Name.Substring(0, 19))
                                {
                                    if (arquivos.Exists) arquivos.Delete();
                                }
                                break;
                            case "CANCELAMENTO":
                                // CANCELAMENTO skips names of 51 characters or fewer and compares
                                // the text at index 44 with "-can" or "-ped-can".
                                if (arquivos.Name.Length > 51)
                                {
                                    if (nome_arq.Substring(0, 4) == arquivos.Name.Substring(44, 4) || nome_arq.Substring(5, 8) == arquivos.Name.Substring(44, 8))
                                    {
                                        if (arquivos.Exists) arquivos.Delete();
                                    }
                                }
                                break;
                            case "INUTILIZACAO":
                                // INUTILIZACAO compares the text at index 39 with "-inu" or
                                // "-ped-inu". This case has no length check, so a shorter name
                                // ends the scan through the outer catch.
                                if (nome_arq.Substring(0, 4) == arquivos.Name.Substring(39, 4) || nome_arq.Substring(5, 8) == arquivos.Name.Substring(39, 8))
                                {
                                    if (arquivos.Exists) arquivos.Delete();
                                }
                                break;
                            case "CONSULTA":
                                // CONSULTA has its own try, so a short name only skips that file
                                // instead of ending the scan. It compares the text at index 44
                                // with "-sit" or "-ped-sit", which fits names built from a
                                // 44-character key plus "-ped-sit.xml".
                                try
                                {
                                    if (nome_arq.Substring(0, 4) == arquivos.Name.Substring(44, 4) || nome_arq.Substring(5, 8) == arquivos.Name.Substring(44, 8))
                                    {
                                        if (arquivos.Exists) arquivos.Delete();
                                    }
                                }
                                catch { }
                                break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes vStrXmlRetorno to the file named by vArqXMLRetorno, replacing any existing file.
        /// With Tipo_Cancelamento 1 the name is the retorno folder plus the request name with its
        /// suffix swapped: 000000000000042-env-lot.xml with "-env-lot.xml" and "-rec.xml" becomes
        /// retorno\000000000000042-rec.xml. Otherwise it is the bare event file name, relative to
        /// the current directory, with no extension.
        /// </summary>
        private void GravarXmlRetorno(string pFinalArqEnvio, string pFinalArqRetorno)
        {
            if (Tipo_Cancelamento == 1)
                vArqXMLRetorno = vPastaXMLRetorno + "\\" + this.ExtrairNomeArq(vXmlNfeDadosMsg, pFinalArqEnvio) + pFinalArqRetorno;
            else
                vArqXMLRetorno = System.IO.Path.GetFileNameWithoutExtension(arquivoXML_saida);
            StreamWriter arqXML = File.CreateText(vArqXMLRetorno);
            arqXML.Write(this.vStrXmlRetorno);
            arqXML.Close();
        }

        /// <summary>
        /// First moves the request named by vXmlNfeDadosMsg into erros, then writes the error text
        /// there under the request name with the error suffix. Example: 000000000000042-env-lot.xml
        /// with "-env-lot.xml" and "-rec.err" gives erros\000000000000042-rec.err.
        /// </summary>
        public void GravarArqErroServico(string pFinalArqEnvio, string pFinalArqErro, string cErro)
        {
            MoveArqErro(vXmlNfeDadosMsg);
            string caminho_ = path_ + "nota_eletronica" + "\\" + "erros" + "\\" + this.ExtrairNomeArq(vXmlNfeDadosMsg, pFinalArqEnvio) + pFinalArqErro;
            StreamWriter arqERR = File.CreateText(caminho_);
            arqERR.Write(cErro);
            arqERR.Close();
        }
        private void CaminhoExiste(string pasta)
        {
            //^função usada para verificar se a pasta existe se não cria a pasta''
            if (!Directory.Exists(pasta)) Directory.CreateDirectory(pasta);
        }
        /// <summary>
        /// Moves a request into the erros folder under its own name, first deleting any earlier
        /// file of that name. If erros is missing, the request is deleted instead. Move failures
        /// are ignored and leave the file where it was. ExtrairNomeArq throws outside the try if
        /// the path lacks ".xml", and that exception reaches the caller.
        /// </summary>
        private void MoveArqErro(string cArquivo)
        {
            FileInfo fArquivo = new FileInfo(cArquivo);
            if (Directory.Exists(path_ + "nota_eletronica" + "\\" + "erros"))
            {
                string cArquivoERR;
                cArquivoERR = path_ + "nota_eletronica" + "\\" + "erros" + "\\" + this.ExtrairNomeArq(cArquivo, ".xml") + ".xml";
                if (File.Exists(cArquivoERR))
                {
                    FileInfo fArqERR = new FileInfo(cArquivoERR);
                    if (fArqERR.Exists) fArqERR.Delete();
                }
                try
                {
                    fArquivo.MoveTo(cArquivoERR);
                }
                catch
                {
                }
            }
            else
            {
                if (fArquivo.Exists) fArquivo.Delete();
            }
        }
        /// <summary>
        /// Sends vXmlNfeDadosMsg through any proxy by calling the named method via reflection, with
        /// the header and data strings as arguments. Each success writes the answer with
        /// GravarXmlRetorno and stops. Each failure shows the exception in a message box; the fifth
        /// failure also writes the .err file and moves the request to erros.
        /// </summary>
        public bool InvocarObjeto(string cVersaoDados, object oServico, string cMetodo, string cFinalArqEnvio, string cFinalArqRetorno)
        {
            bool bRetorno = false;
            string vStrCabecMsg = this.GerarXMLCabecMsg(cVersaoDados);
            string vStrDadosMsg = this.XmlToString(this.vXmlNfeDadosMsg);
            this.vStrXmlRetorno = string.Empty;
            Type objectType;
            objectType = oServico.GetType();

            // Makes attempts 1 to 5. bRetorno turns true only after the answer is stored, so an
            // exception inside GravarXmlRetorno also counts as a failed attempt and repeats the
            // call.
            for (int i = 1; i <= 5; i++)
            {
                try
                {
                    // From the second attempt on, the proxy Timeout is set to 300000 ms (five
                    // minutes) through reflection. The value stays on the object for the later
                    // attempts.
                    if (i == 2)
                    {
                        objectType.InvokeMember("Timeout", BindingFlags.SetProperty, null, oServico, new object[] { 300000 });
                    }
                    this.vStrXmlRetorno = (System.String)objectType.InvokeMember(cMetodo, BindingFlags.InvokeMethod, null, oServico, new object[] { vStrCabecMsg, vStrDadosMsg });
                    this.GravarXmlRetorno(cFinalArqEnvio + ".xml", cFinalArqRetorno + ".xml");
                    bRetorno = true;
                }
                catch (System.Exception ex)
                {
                    // The message box blocks the retry loop until the user closes it.
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (i == 5)
                    {
                        GravarArqErroServico(cFinalArqEnvio + ".xml", cFinalArqRetorno + ".err", ex.ToString());
                        bRetorno = false;
                    }
                }
                if (bRetorno)
                {
                    break;
                }
            }
            return bRetorno;
        }
        /// <summary>
        /// Loads the request, routes it to one proxy by tipo_acesso, TpEmis and vAmbiente, and
        /// saves the answer with GravarXmlRetorno. tipo "N" reads the file named by
        /// vXmlNfeDadosMsg; any other value reads arquivoXML_saida. On any exception it writes the
        /// .err file, sets ErroRetorno and returns false. When no branch sends anything, the answer
        /// stays empty, an empty answer file is still written and the result is true.
        /// </summary>
        public bool acessa_sefaz(string tipo_acesso, string cFinalArqEnvio, string cFinalArqRetorno, string tipo)
        {

            // Only when utilizar_ssl is false is the protocol forced to TLS 1.2. The setting is
            // process-wide and stays in effect for later calls.
            if (!utilizar_ssl)
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            bool bRetorno = false;
            // Cleared so that after this call ErroRetorno reflects only this call's failure.
            ErroRetorno = null;
            string vStrDadosMsg = "";
            if (tipo == "N")
                vStrDadosMsg = this.XmlToString(this.vXmlNfeDadosMsg);
            else
                vStrDadosMsg = this.XmlToString(this.arquivoXML_saida);

            XmlDocument vXmlDocDadosMsg = new XmlDocument();
            // Whitespace is preserved so the document reaches the proxy exactly as it was written
            // and signed. Each proxy method receives the root element.
            vXmlDocDadosMsg.PreserveWhitespace = true;
            vXmlDocDadosMsg.LoadXml(vStrDadosMsg);
            XmlNode xNo = null;
            xNo = vXmlDocDadosMsg.DocumentElement;
            vStrXmlRetorno = string.Empty;

            // Constructed without an address, this WebProxy with empty credentials is attached to
            // each call below and does not route through a proxy server.
            WebProxy webProxy = new WebProxy();
            webProxy.Credentials = new NetworkCredential();
            try
            {
                switch (tipo_acesso)
                {
                    case "STATUS":
                        // TpEmis 6 uses the type-1 contingency proxy, but only in production.
                        // TpEmis 7 uses the type-2 proxy in either ambiente.
                        if (TpEmis == 6)
                        {
                            if (vAmbiente == 1)
                            {
                                if (cVersaoDados == "4.00")
                                {
                                    this.wsContStatus400.Proxy = webProxy;
                                    vStrXmlRetorno = this.wsContStatus400.nfeStatusServicoNF(xNo).OuterXml;
                                }
                            }
                        }
                        else if (TpEmis == 7)
                        {
                            if (vAmbiente == 1)
                            {
                                if (cVersaoDados == "4.00")
                                {
                                    this.wsContRSStatus400.Proxy = webProxy;
                                    vStrXmlRetorno = this.wsContRSStatus400.nfeStatusServicoNF(xNo).OuterXml;
                                }
                            }
                            else
                            {
                                if (cVersaoDados == "4.00")
                                {
                                    this.wsContRSStatus400.Proxy = webProxy;
                                    vStrXmlRetorno = this.wsContRSStatus400.nfeStatusServicoNF(xNo).OuterXml;
                                }
                            }
                        }
                        // The normal service answers only when no contingency service did.
                        if (cVersaoDados == "4.00" && vStrXmlRetorno == string.Empty)
                        {
                            System.Net.NetworkCredential myNetworkCredentials = new System.Net.NetworkCredential();
                            Status400.Proxy = webProxy;
                            Status400.Credentials = myNetworkCredentials;
                            vStrXmlRetorno = Status400.nfeStatusServicoNF(xNo).OuterXml;
                        }
                        break;
                    case "RECEPCAO":
                        // tipo "E" sends the file as an event. Otherwise it is an authorization
                        // lot: TpEmis 6 sends it to the type-1 contingency proxy, TpEmis 7 to
                        // wsContRSAutoriza in production only, and any other TpEmis to the normal
                        // proxy. TpEmis 7 outside production sends nothing.
                        if (tipo == "E")
                        {
                            if (cVersaoDados == "4.00")
                            {
                                System.Net.NetworkCredential myNetworkCredentials = new System.Net.NetworkCredential();
                                Recepcao400.Proxy = webProxy;
                                Recepcao400.Credentials = myNetworkCredentials;
                                vStrXmlRetorno = Recepcao400.nfeRecepcaoEvento(xNo).OuterXml;
                            }
                        }
                        else
                        {
                            if (TpEmis == 6)
                            {
                                if (cVersaoDados == "4.00")
                                {
                                    this.wsContAut400.Proxy = webProxy;
                                    vStrXmlRetorno = this.wsContAut400.nfeAutorizacaoLote(xNo).OuterXml;
                                }
                            }
                            else if (TpEmis == 7)
                            {
                                if (vAmbiente == 1)
                                {
                                    if (cVersaoDados == "4.00")
                                    {
                                        wsContRSAutoriza.Proxy = webProxy;
                                        vStrXmlRetorno = wsContRSAutoriza.nfeAutorizacaoLote(xNo).OuterXml;
                                    }
                                }
                            }
                            else
                            {
                                if (cVersaoDados == "4.00")
                                {
                                    System.Net.NetworkCredential myNetworkCredentials = new System.Net.NetworkCredential();
                                    autorizacao400.Proxy = webProxy;
                                    autorizacao400.Credentials = myNetworkCredentials;
                                    vStrXmlRetorno = autorizacao400.nfeAutorizacaoLote(xNo).OuterXml;
                                }
                            }
                        }
                        break;
                    case "RET_RECEPCAO":
                        // Authorization results are routed by TpEmis alone: 6 and 7 pick their
                        // contingency proxies, and anything else picks the normal one. vAmbiente
                        // mattered only when DefObjRetRecepcao chose the URL.
                        if (TpEmis == 6)
                        {
                            if (cVersaoDados == "4.00")
                            {
                                System.Net.NetworkCredential myNetworkCredentials = new System.Net.NetworkCredential();
                                this.wsContRetAut400.Proxy = webProxy;
                                this.wsContRetAut400.Credentials = myNetworkCredentials;
                                vStrXmlRetorno = this.wsContRetAut400.nfeRetAutorizacaoLote(xNo).OuterXml;
                            }
                        }
                        else if (TpEmis == 7)
                        {
                            if (cVersaoDados == "4.00")
                            {
                                System.Net.NetworkCredential myNetworkCredentials = new System.Net.NetworkCredential();
                                wsContRSRetAutoriza400.Proxy = webProxy;
                                wsContRSRetAutoriza400.Credentials = myNetworkCredentials;
                                vStrXmlRetorno = wsContRSRetAutoriza400.nfeRetAutorizacaoLote(xNo).OuterXml;
                            }
                        }
                        else
                        {
                            if (cVersaoDados == "4.00")
                            {
                                System.Net.NetworkCredential myNetworkCredentials = new System.Net.NetworkCredential();
                                retAutorizacao400.Proxy = webProxy;
                                retAutorizacao400.Credentials = myNetworkCredentials;
                                vStrXmlRetorno = retAutorizacao400.nfeRetAutorizacaoLote(xNo).OuterXml;
                            }
                        }
                        break;
                    case "CANCELAMENTO_EVENTO":
                        // Cancellation and other events always go to the normal event proxy,
                        // because the contingency table has no event rows.
                        if (cVersaoDados == "4.00")
                        {
                            System.Net.NetworkCredential myNetworkCredentials = new System.Net.NetworkCredential();
                            Recepcao400.Proxy = webProxy;
                            Recepcao400.Credentials = myNetworkCredentials;
                            vStrXmlRetorno = Recepcao400.nfeRecepcaoEvento(xNo).OuterXml;
                        }
                        break;
                    case "INUTILIZACAO":
                        // Voiding has no contingency route and always uses the normal proxy.
                        if (cVersaoDados == "4.00")
                        {
                            System.Net.NetworkCredential myNetworkCredentials = new System.Net.NetworkCredential();
                            inutilizacao400.Proxy = webProxy;
                            inutilizacao400.Credentials = myNetworkCredentials;
                            vStrXmlRetorno = inutilizacao400.nfeInutilizacaoNF(xNo).OuterXml;
                        }
                        break;
                    case "CONSULTA":
                        // With TpEmis 6 this only sets a proxy on the status object. Because the
                        // next test is for 7, the else-if branch then sends the query through the
                        // normal Consulta400. TpEmis 7 sends through wsContRsCons400 instead.
                        if (TpEmis == 6)
                        {
                            if (cVersaoDados == "4.00")
                            {
                                this.wsContStatus400.Proxy = webProxy;
                            }
                        }
                        if (TpEmis == 7)
                        {
                            if (cVersaoDados == "4.00")
                            {
                                wsContRsCons400.Proxy = webProxy;
                                vStrXmlRetorno = wsContRsCons400.nfeConsultaNF(xNo).OuterXml;
                            }
                        }
                        else if (cVersaoDados == "4.00")
                        {
                            System.Net.NetworkCredential myNetworkCredentials = new System.Net.NetworkCredential();
                            Consulta400.Proxy = webProxy;
                            Consulta400.Credentials = myNetworkCredentials;
                            vStrXmlRetorno = Consulta400.nfeConsultaNF(xNo).OuterXml;
                        }

                        break;
                }

                // Runs for every tipo_acesso, including when no branch above made a call, so an
                // empty answer file can be written.
                GravarXmlRetorno(cFinalArqEnvio + ".xml", cFinalArqRetorno + ".xml");
                bRetorno = true;
            }
            catch (System.Exception ex)
            {
                // The request is moved to erros and the full exception text is saved as the .err
                // file before ErroRetorno is set to the short message.
                GravarArqErroServico(cFinalArqEnvio + ".xml", cFinalArqRetorno + ".err", ex.ToString());
                bRetorno = false;
                ErroRetorno = ex.Message;
                // Messages containing this text get a tray balloon telling the user the server is
                // unavailable. Every other error opens a blocking message box.
                if (ex.Message.Contains("The AXIS engine could not find a target"))
                {
                    Principal.principal.notifyIcon5.Visible = true;
                    Principal.principal.notifyIcon5.BalloonTipTitle = "Sistema Welnozo de Monitoramento Fiscal informa:";
                    Principal.principal.notifyIcon5.BalloonTipText = "O SERVIDOR DA SEFAZ ESTÁ FORA DO AR, TENTE NOVAMENTE MAIS TARDE!";
                    Principal.principal.notifyIcon5.ShowBalloonTip(20000);
                }
                else
                    System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return bRetorno;
        }
        /// <summary>
        /// Option "M" moves cArquivo into a subfolder of caminho_ named for the current month
        /// (yyyyMM), replacing any file of the same name. "D" deletes it, and any other option does
        /// nothing. There is no catch, so a move failure or a name without ".xml" throws to the
        /// caller.
        /// </summary>
        public void MoveDeleteArq(string caminho_, string cArquivo, string cOpcao)
        {
            FileInfo fArquivo = new FileInfo(cArquivo);
            if (cOpcao == "M")
            {
                string enviado_ = System.IO.Path.Combine(caminho_, DateTime.Now.ToString("yyyyMM"));
                if (!Directory.Exists(enviado_))
                {
                    Directory.CreateDirectory(enviado_);
                }
                if (Directory.Exists(enviado_))
                {
                    string cEnviado;
                    cEnviado = enviado_ + "\\" + this.ExtrairNomeArq(cArquivo, ".xml") + ".xml";
                    if (File.Exists(cEnviado))
                    {
                        FileInfo fArqEnv = new FileInfo(cEnviado);
                        if (fArqEnv.Exists) fArqEnv.Delete();
                    }
                    fArquivo.MoveTo(cEnviado);
                }
            }
            else if (cOpcao == "D")
            {
                if (fArquivo.Exists) fArquivo.Delete();
            }
        }

        /// <summary>
        /// Writes a status request, sends it and returns the text of the first xMotivo element in
        /// the answer file, then deletes that file. The long failure message is returned when no
        /// answer file exists or it has no xMotivo.
        /// </summary>
        public string VerStatusServico()
        {
            string retorno = "OCORREU UMA FALHA AO TENTAR OBTER A SITUAÇÃO DO SERVIÇO. CONSULTE A DISPONIBILIDADE DO SERVIÇO .TENTE NOVAMENTE MAIS TARDE!";
            vXmlNfeDadosMsg = CriarArqXMLStatusServico();
            StatusServico();
            if (File.Exists(vArqXMLRetorno))
            {
                XmlTextReader leitor = new XmlTextReader(vArqXMLRetorno);
                while (leitor.Read())
                {
                    if (leitor.NodeType == XmlNodeType.Element)
                    {
                        if (leitor.Name == "xMotivo")
                        {
                            // After the start tag, Read moves onto the text node, so Value holds
                            // the element's text.
                            leitor.Read();
                            retorno = leitor.Value;
                            break;
                        }
                    }
                }
                leitor.Close();
                FileInfo fArq = new FileInfo(vArqXMLRetorno);
                if (fArq.Exists) fArq.Delete();

            }
            return retorno;
        }
        /// <summary>
        /// Builds a consStatServ request from cVersaoDados, vAmbiente and vUF; for example,
        /// vAmbiente 2 and vUF 35 give &lt;tpAmb&gt;2&lt;/tpAmb&gt;&lt;cUF&gt;35&lt;/cUF&gt;. The
        /// file name is a 15-character stamp plus "-ped-sta.xml", which the STATUS case of
        /// DeletarArqXMLErro and the suffix swap in GravarXmlRetorno rely on.
        /// </summary>
        private string CriarArqXMLStatusServico()
        {
            string cArqStatusServ = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><consStatServ versao=\"" + cVersaoDados + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\"><tpAmb>" + vAmbiente.ToString() + "</tpAmb><cUF>" + vUF.ToString() + "</cUF><xServ>STATUS</xServ></consStatServ>";
            string caminho_ = vPastaXMLEnvio + "\\" + DateTime.Now.ToString("yyyyMMddThhmmss") + "-ped-sta.xml";
            StreamWriter arqSTA = File.CreateText(caminho_);
            arqSTA.Write(cArqStatusServ);
            arqSTA.Close();
            return caminho_;
        }
        /// <summary>
        /// DefObjStatusServico runs first so the proxies carry the current certificate and URL. On
        /// success the request is deleted and earlier status error files are removed. On failure,
        /// acessa_sefaz has already moved the request to erros.
        /// </summary>
        public void StatusServico()
        {
            DefObjStatusServico();
            if (acessa_sefaz("STATUS", "-ped-sta", "-sta", "N"))
            {
                MoveDeleteArq(this.vPastaXMLEnvio, this.vXmlNfeDadosMsg, "D");
                DeletarArqXMLErro(vPastaXMLErro, "-sta -ped-sta", "STATUS");
            }
        }
        /// <summary>
        /// Sends one NFe as a lot: GerarLote writes it and sets vXmlNfeDadosMsg, DefObjRecepcao
        /// builds the proxies, and acessa_sefaz posts it. On success the access key is taken from
        /// the original XML, earlier error files for this note and lot are removed, and the lot is
        /// archived. On failure the lot goes to erros.
        /// </summary>
        public void Recepcao(string string_xml, int numero_lote)
        {
            GerarLote(string_xml, numero_lote);

            DefObjRecepcao();

            if (acessa_sefaz("RECEPCAO", "-env-lot", "-rec", "N"))
            {
                DataSet ds = new DataSet();
                XmlTextReader xml_reader = new XmlTextReader(new StringReader(string_xml));
                ds.ReadXml(xml_reader);

                // Reads the Id attribute of the note's infNFe through the DataSet and removes
                // "NFe" from it, leaving the key digits in chave_acesso_nfe. Nothing here catches
                // exceptions, so a parse failure reaches the caller after the lot was already
                // sent.
                chave_acesso_nfe = ds.Tables["infNfe"].Rows[0]["id"].ToString().Replace("NFe", "");

                // numero_nfe padded to 9 digits matches the ENVIO position check in the
                // erros\notas folder.
                DeletarArqXMLErro(this.vPastaXMLErro + "\\notas", numero_nfe.ToString().PadLeft(9, '0'), "ENVIO");
                // Archiving happens only after a successful send, so a lot moved under
                // lotes\yyyyMM was always accepted by acessa_sefaz.
                MoveDeleteArq(this.vPastaXMLLotes, this.vXmlNfeDadosMsg, "M");
                DeletarArqXMLErro(this.vPastaXMLErro, numero_lote.ToString().PadLeft(15, '0'), "LOTE");
            }
            else
            {
                MoveArqErro(vXmlNfeDadosMsg);
            }
        }
        /// <summary>
        /// Queries the result of a previously sent lot by its receipt number. It writes the
        /// consReciNFe request, builds the result proxies and sends it; on success, earlier error
        /// files matching the request and result suffixes are removed. The request file stays in
        /// envio.
        /// </summary>
        public void RetRecepcao(string recibo_)
        {
            vXmlNfeDadosMsg = CriarArqXMLRetRecepcao(recibo_);
            DefObjRetRecepcao();
            if (acessa_sefaz("RET_RECEPCAO", "-ped-rec", "-pro-rec", "N"))
            {
                DeletarArqXMLErro(this.vPastaXMLErro, "-ped-rec -pro-rec " + recibo_ + "-rec", "RECIBO_PEDIDO");
            }
        }

        /// <summary>
        /// Names the request after the receipt: receipt 123456789012345 gives
        /// 123456789012345-ped-rec.xml. For a version other than "4.00" the file is written empty.
        /// </summary>
        private string CriarArqXMLRetRecepcao(string recibo_)
        {
            string cArqPedRecibo = "";
            string caminho_ = vPastaXMLEnvio + "\\" + recibo_ + "-ped-rec.xml";
            if (cVersaoDados == "4.00")
                cArqPedRecibo = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><consReciNFe versao=\"4.00\" xmlns=\"http://www.portalfiscal.inf.br/nfe\"><tpAmb>" + vAmbiente.ToString() + "</tpAmb><nRec>" + recibo_ + "</nRec></consReciNFe>";

            StreamWriter arqPedRec = File.CreateText(caminho_);
            arqPedRec.Write(cArqPedRecibo);
            arqPedRec.Close();
            return caminho_;
        }
        /// <summary>
        /// Writes event content to envio\&lt;key&gt;_110111-procEventoNFe.xml whatever the event
        /// type, creating envio if needed. A second call for the same key overwrites the first,
        /// which is how evento replaces the unsigned event with the signed envelope.
        /// </summary>
        private string CriarArqXMLEvento(string xChave, string conteudo)
        {
            CaminhoExiste(this.vPastaXMLEnvio);
            string caminho_ = vPastaXMLEnvio + "\\" + xChave + "_110111-procEventoNFe.xml";
            StreamWriter arqEve = File.CreateText(caminho_);
            arqEve.Write(conteudo);
            arqEve.Close();
            return caminho_;
        }
        /// <summary>
        /// Builds an event XML for one NFe, signs its infEvento, wraps it in an envEvento lot and
        /// sends it. tpEvento "110110" adds the correction text and the fixed conditions text;
        /// "110111" adds the protocol and justification; any other code leaves detEvento with only
        /// its version. A successful send sets sucesso_cancelamento_eventos for retorno_evento; a
        /// failed send leaves the flag unchanged; an exception sets it false.
        /// </summary>
        public void evento(string chave_acesso, int nSeqEvento, string tpEvento, string mensagem, string cnpj_cpf, string protocolo)
        {
            try
            {
                if (cVersaoDados == "4.00")
                    cVersaoDados_eventos = "1.00";

                // The Id is "ID" + event type + trimmed key + two-digit sequence: tpEvento
                // "110111" with sequence 1 gives "ID110111" + key + "01". Sequences above 99 give
                // three digits, since PadLeft never truncates.
                string xID = "ID";
                xID += tpEvento;
                xID += chave_acesso.Trim(); //Chave de acesso na NF-e
                xID += nSeqEvento.ToString().PadLeft(2, '0'); //Numero sequencial do evento

                // Accents are removed from the message before it goes into xCorrecao or xJust.
                mensagem = utilitarios.RemoverAcentos(mensagem);
                //******* CRIA STREAM ***********************
                MemoryStream xmlStream = new MemoryStream();

                //cria um xmltextwriter apontando para o XMLStream 
                XmlTextWriter Writer = new XmlTextWriter(xmlStream, Encoding.UTF8);
                // XmlTextWriter with Encoding.UTF8 writes a byte order mark and a declaration with
                // encoding="utf-8". The reader below skips the mark, and the declaration is
                // stripped later.
                Writer.WriteStartDocument();
                Writer.WriteStartElement("evento");                              //inicializa TAG EVento
                Writer.WriteAttributeString("versao", cVersaoDados_eventos);               //aplica atributo de versao
                Writer.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");

                ///******************************* tag infEvento ***************************************
                Writer.WriteStartElement("infEvento");                      //inicializa TAG infevento
                Writer.WriteAttributeString("Id", xID);                   //aplica atributo de Id

                Writer.WriteElementString("cOrgao", this.vUF.ToString());
                Writer.WriteElementString("tpAmb", this.vAmbiente.ToString());
                // A document number of 11 characters after trimming is written as CPF; any other
                // length is written as CNPJ.
                if (cnpj_cpf.Trim().Length == 11)
                    Writer.WriteElementString("CPF", cnpj_cpf.Trim());
                else
                    Writer.WriteElementString("CNPJ", cnpj_cpf.Trim());

                // The timestamp carries a fixed -03:00 offset. It switches to -02:00 only when a
                // newly created CancelarNFe has its chHorarioVerraoCancelamento box checked; any
                // exception in that check keeps -03:00.
                string dataHoraEvento = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "-03:00";

                try
                {
                    CancelarNFe obj_ = new CancelarNFe();
                    if (obj_.chHorarioVerraoCancelamento.Checked)
                    {
                        dataHoraEvento = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "-02:00";
                    }
                }
                catch
                {
                }

                Writer.WriteElementString("chNFe", chave_acesso.Trim());
                Writer.WriteElementString("dhEvento", dataHoraEvento);
                Writer.WriteElementString("tpEvento", tpEvento);

                Writer.WriteElementString("nSeqEvento", nSeqEvento.ToString());
                Writer.WriteElementString("verEvento", this.cVersaoDados_eventos);

                //***************************** tag detEvento **************************************
                Writer.WriteStartElement("detEvento");
                Writer.WriteAttributeString("versao", cVersaoDados_eventos); //grava atributo de versao dentro da tag detevento

                //******** Carta de Correção ***********
                if (tpEvento == "110110")
                {
                    Writer.WriteElementString("descEvento", "Carta de Correcao");
                    // Line breaks in the message become spaces, so the text stays on one line
                    // inside the element.
                    Writer.WriteElementString("xCorrecao", mensagem.Trim().Replace(Environment.NewLine, " "));
                    string cTextoFixo = "A Carta de Correcao e disciplinada pelo paragrafo 1o-A do art. 7o do Convenio S/N, de 15 de dezembro de 1970 e pode ser utilizada para regularizacao de erro ocorrido na emissao de documento fiscal, desde que o erro nao esteja relacionado com: I - as variaveis que determinam o valor do imposto tais como: base de calculo, aliquota, diferenca de preco, quantidade, valor da operacao ou da prestacao; II - a correcao de dados cadastrais que implique mudanca do remetente ou do destinatario; III - a data de emissao ou de saida.";
                    Writer.WriteElementString("xCondUso", cTextoFixo);

                }
                else if (tpEvento == "110111")
                {
                    Writer.WriteElementString("descEvento", "Cancelamento");
                    Writer.WriteElementString("nProt", protocolo);
                    Writer.WriteElementString("xJust", mensagem.Trim().Replace(Environment.NewLine, " "));
                }

                // The three WriteEndElement calls close detEvento, infEvento and evento, in that
                // order. Flush has to run before the stream is read.
                Writer.WriteEndElement();
                Writer.WriteEndElement();
                Writer.WriteEndElement();
                Writer.Flush();
                // The reader is created before the seek, but it reads nothing until ReadToEnd, by
                // which time the stream has been rewound to position 0.
                StreamReader stmReader = new StreamReader(xmlStream, Encoding.UTF8, true);
                xmlStream.Seek(0, System.IO.SeekOrigin.Begin);

                // vXmlNfeDadosMsg holds XML text here, not a path. The send below reads
                // arquivoXML_saida because it uses tipo "E".
                vXmlNfeDadosMsg = stmReader.ReadToEnd();

                string arq = vXmlNfeDadosMsg;
                arquivoXML_saida = this.CriarArqXMLEvento(chave_acesso, vXmlNfeDadosMsg);

                //Assina o XML do evento e carrega em vXMLStringAssinado

                this.Assinar(this.arquivoXML_saida, "infEvento", oCertificado);
                // vResultado comes from Assinar. Any non-zero code stops here with only a tray
                // balloon, so nothing is sent and the flag is unchanged.
                if (vResultado != 0)
                {
                    Principal.principal.notifyIcon5.Visible = true;
                    Principal.principal.notifyIcon5.BalloonTipTitle = "Sistema Welnozo de Monitoramento Fiscal informa:";
                    Principal.principal.notifyIcon5.BalloonTipText = "PROBLEMAS AO ASSINAR XML!";
                    Principal.principal.notifyIcon5.ShowBalloonTip(20000);
                }
                else
                {
                    // Both the lowercase and the uppercase form of the declaration are removed
                    // from the unsigned text.
                    vXmlNfeDadosMsg = vXmlNfeDadosMsg.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "").Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "");
                    xml_evento = vXmlNfeDadosMsg;

                    int cont_lote_evento = 1;
                    // The signed event is embedded in an envEvento whose idLote is fixed at 1,
                    // giving 000000000000001. CriarArqXMLEvento then overwrites the event file
                    // with this envelope, which acessa_sefaz reads.
                    string conteudo_assinado = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
                    conteudo_assinado += "<envEvento xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"" + cVersaoDados_eventos + "\">";
                    conteudo_assinado += "<idLote>" + cont_lote_evento.ToString().PadLeft(15, '0') + "</idLote>";
                    // vXMLStringAssinado is the OuterXml of the signed document, whose declaration
                    // uses the lowercase utf-8 written by XmlTextWriter, so this Replace removes
                    // it.
                    conteudo_assinado += this.vXMLStringAssinado.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                    conteudo_assinado += "</envEvento>";
                    arquivoXML_saida = this.CriarArqXMLEvento(chave_acesso, conteudo_assinado);
                    //Se a assinatura do XML estiver correta, envia o evento.
                    if (vResultado == 0)
                    {
                        DefObjRecepcaoEventoServico();
                        // The suffixes -ped-can and -can name the request and the answer. When
                        // Tipo_Cancelamento is not 1, GravarXmlRetorno names the answer after the
                        // event file instead.
                        if (this.acessa_sefaz("CANCELAMENTO_EVENTO", "-ped-can", "-can", "E"))
                        {
                            DeletarArqXMLErro(this.vPastaXMLErro, "-can -ped-can", "CANCELAMENTO");
                            sucesso_cancelamento_eventos = true;
                        }
                    }

                }
            }
            catch
            {
                Principal.principal.notifyIcon5.Visible = true;
                Principal.principal.notifyIcon5.BalloonTipTitle = "Sistema Welnozo de Monitoramento Fiscal informa:";
                Principal.principal.notifyIcon5.BalloonTipText = "PROBLEMAS AO CRIAR ARQUIVO XML!";
                Principal.principal.notifyIcon5.ShowBalloonTip(20000);
                sucesso_cancelamento_eventos = false;
            }
        }

        /// <summary>
        /// Interprets the event answer that evento left in vStrXmlRetorno, but only while
        /// sucesso_cancelamento_eventos is true. cStat 135 or 155 archives a procEventoNFe under
        /// enviados, records it in atividade_economica and sets the flag true. 501 archives it the
        /// same way but reports the deadline message and stores the reason on the note. 573 reports
        /// a duplicate event, and any other code stores the reason and shows it.
        /// </summary>
        public void retorno_evento(string empresa_id)
        {
            if (cVersaoDados == "4.00")
                cVersaoDados_eventos = "1.00";
            try
            {
                if (sucesso_cancelamento_eventos)
                {
                    // Cleared before parsing, so any path other than success leaves it false. A
                    // second call without a new evento does nothing.
                    sucesso_cancelamento_eventos = false;
                    if (!string.IsNullOrEmpty(vStrXmlRetorno))
                    {
                        string comando_sql = null;
                        string motivo_erro_email_ = "";
                        comandos_sql sql_funcoes = new comandos_sql();
                        DataSet ds = new DataSet();
                        XmlTextReader xml2 = new XmlTextReader(new StringReader(vStrXmlRetorno.Trim()));
                        ds.ReadXml(xml2);
                        // ReadXml turns repeated elements into tables; row 0 of infEvento is the
                        // first event result in the answer.
                        if (ds.Tables["infEvento"].Rows[0]["cStat"].ToString() == "135" || ds.Tables["infEvento"].Rows[0]["cStat"].ToString() == "155")
                        {
                            XmlDocument doc = new XmlDocument();
                            doc.LoadXml(vStrXmlRetorno.Trim());
                            // Takes the seventh child node of the answer's root and appends it
                            // after the signed event. A root with fewer children throws, and the
                            // outer catch handles it.
                            string conteudoXML_recbido = doc.DocumentElement.ChildNodes[6].OuterXml;
                            string conteudoXML_final = "";
                            conteudoXML_final = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>";
                            conteudoXML_final += "<procEventoNFe versao=\"" + cVersaoDados_eventos + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\">";
                            // The signed event goes in without its declaration, followed by the
                            // answer node, all inside procEventoNFe.
                            conteudoXML_final += this.vXMLStringAssinado.Replace("<?xml version=\"1.0\"?>", "").Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                            conteudoXML_final += conteudoXML_recbido;
                            conteudoXML_final += "</procEventoNFe>";
                            motivo_erro_email_ = ds.Tables["infEvento"].Rows[0]["xMotivo"].ToString().Trim();
                            CaminhoExiste(this.vPastaXMLEnvio);
                            // The answer document is saved to envio\110111-.xml and deleted again
                            // a few lines further down.
                            string caminho_ = vPastaXMLEnvio + "\\" + "110111-" + ".xml";
                            doc.Save(caminho_);
                            CaminhoExiste(vPastaXMLEnviados + "\\" + DateTime.Now.ToString("yyyyMM"));
                            // The archive name is vArqXMLRetorno plus ".xml". When
                            // Tipo_Cancelamento is not 1, GravarXmlRetorno set that to the bare
                            // event file name, such as <key>_110111-procEventoNFe, so the archive
                            // lands in enviados\<CNPJ>\yyyyMM.
                            StreamWriter sw = File.CreateText(vPastaXMLEnviados + "\\" + DateTime.Now.ToString("yyyyMM") + "\\" + this.vArqXMLRetorno + ".xml");
                            sw.Write(conteudoXML_final);
                            sw.Close();
                            // Removes the temporary answer copy, the event file in envio and the
                            // answer file; failures are ignored.
                            try
                            {
                                System.IO.File.Delete(caminho_);
                                System.IO.File.Delete(vPastaXMLEnvio + "\\" + this.vArqXMLRetorno + ".xml");
                                System.IO.File.Delete(vArqXMLRetorno);
                            }
                            catch
                            {
                            }
                            try
                            {
                                // The note number is the nine characters at index 25 of the key; a
                                // key whose characters 25 to 33 are 000000123 gives 123 after
                                // long.Parse.
                                long nota_ = long.Parse(ds.Tables["infEvento"].Rows[0]["chNFe"].ToString().Trim().Substring(25, 9));
                                // situacao 26 and email false are fixed values. Single quotes in
                                // the XML and the key are doubled so the values stay valid inside
                                // the SQL literals. Any failure here, including a non-numeric
                                // empresa_id, is ignored.
                                comando_sql = "INSERT INTO atividade_economica(empresa_id, nota, xml, situacao, email, data_emissao, mensagem) VALUES(" + long.Parse(empresa_id.Trim()).ToString() + "," + nota_.ToString() + ",'" + conteudoXML_final.Replace("'", "''") + "',26,false, '" + DateTime.Now + "','" + ds.Tables["infEvento"].Rows[0]["chNFe"].ToString().Trim().Replace("'", "''") + "')";
                                long resultado = sql_funcoes.RetornaUpdate(comando_sql);
                            }
                            catch
                            {
                            }

                            // Only this path ends with the flag true.
                            sucesso_cancelamento_eventos = true;

                        }
                        else if (ds.Tables["infEvento"].Rows[0]["cStat"].ToString() == "501")
                        {
                            XmlDocument doc = new XmlDocument();
                            doc.LoadXml(vStrXmlRetorno.Trim());
                            string conteudoXML_recbido = doc.DocumentElement.ChildNodes[6].OuterXml;
                            string conteudoXML_final = "";
                            conteudoXML_final = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>";
                            conteudoXML_final += "<procEventoNFe versao=\"" + cVersaoDados_eventos + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\">";
                            conteudoXML_final += this.vXMLStringAssinado.Replace("<?xml version=\"1.0\"?>", "").Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                            conteudoXML_final += conteudoXML_recbido;
                            conteudoXML_final += "</procEventoNFe>";
                            motivo_erro_email_ = ds.Tables["infEvento"].Rows[0]["xMotivo"].ToString().Trim();
                            CaminhoExiste(this.vPastaXMLEnvio);
                            string caminho_ = vPastaXMLEnvio + "\\" + "110111-" + ".xml";
                            doc.Save(caminho_);
                            CaminhoExiste(vPastaXMLEnviados + "\\" + DateTime.Now.ToString("yyyyMM"));
                            StreamWriter sw = File.CreateText(vPastaXMLEnviados + "\\" + DateTime.Now.ToString("yyyyMM") + "\\" + this.vArqXMLRetorno + ".xml");
                            sw.Write(conteudoXML_final);
                            sw.Close();
                            try
                            {
                                System.IO.File.Delete(caminho_);
                                System.IO.File.Delete(vPastaXMLEnvio + "\\" + this.vArqXMLRetorno + ".xml");
                                System.IO.File.Delete(vArqXMLRetorno);
                            }
                            catch
                            {
                            }
                            sucesso_cancelamento_eventos = false;
                            // ErroRetorno takes the reason from the retEnvEvento table, while the
                            // database update and the message box use the reason from infEvento.
                            ErroRetorno = "CANCELAMENTO FORA DO PRAZO. NÃO FOI POSSÍVEL PROCESSAR O EVENTO!" + "\n\n[Motivo]\n" + ds.Tables["retEnvEvento"].Rows[0]["xMotivo"].ToString();
                            // Updates only the row for this empresa with uso 6, modelo_nota 9 and
                            // number numero_nfe.
                            comando_sql = "UPDATE nota SET motivo_erro_retorno_nfe ='" + ds.Tables["infEvento"].Rows[0]["xMotivo"].ToString().Trim().Replace("'", "''") + "'  WHERE empresa_id=" + long.Parse(empresa_id.Trim()).ToString() + " AND uso = 6 AND modelo_nota = 9 AND nota=" + numero_nfe;
                            sql_funcoes.RetornaUpdate(comando_sql);
                            System.Windows.Forms.MessageBox.Show("A NOTA NÃO PODE SER CANCELADA PELO SEGUINTE MOTIVO: Cancelamento fora do prazo!" + "\n Mensagem da SEFAZ: " + ds.Tables["infEvento"].Rows[0]["xMotivo"].ToString().Trim(), "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        }
                        else if (ds.Tables["infEvento"].Rows[0]["cStat"].ToString() == "573")
                        {
                            // A duplicate event changes no file or database row; it only sets the
                            // flag and ErroRetorno.
                            sucesso_cancelamento_eventos = false;
                            ErroRetorno = "DUPLICIDADE DO EVENTO!";
                        }
                        else
                        {
                            // Any other status stores the reason on the note and shows it, without
                            // setting ErroRetorno.
                            comando_sql = "UPDATE nota SET motivo_erro_retorno_nfe ='" + ds.Tables["infEvento"].Rows[0]["xMotivo"].ToString().Trim().Replace("'", "''") + "'  WHERE empresa_id=" + long.Parse(empresa_id.Trim()).ToString() + " AND uso = 6 AND modelo_nota = 9 AND nota=" + numero_nfe;
                            sql_funcoes.RetornaUpdate(comando_sql);
                            sucesso_cancelamento_eventos = false;
                            System.Windows.Forms.MessageBox.Show("A NOTA NÃO PODE SER CANCELADA PELO SEGUINTE MOTIVO: " + ds.Tables["infEvento"].Rows[0]["xMotivo"].ToString().Trim(), "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }



                    }
                }
            }
            catch (Exception ex)
            {
                // Parse or database errors outside the inner try blocks end here, with the flag
                // false and a message box.
                sucesso_cancelamento_eventos = false;
                System.Windows.Forms.MessageBox.Show("RETORNO CANCELAMENTO! " + ex.Message, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// Voids a number range: writes the inutNFe request, signs infInut in place, then builds
        /// the voiding proxy and sends it. On success, earlier voiding error files are removed and
        /// the request is archived under enviados\yyyyMM. A signing failure writes a .err file with
        /// the signer's message and code, such as "... (2)" when no certificate matched.
        /// </summary>
        public void inutilizacao(string chave_, string serie_, string nota_inicial, string nota_final, string justificativa_)
        {
            vXmlNfeDadosMsg = CriarArqXMLInutilizacao(chave_, serie_, nota_inicial, nota_final, justificativa_);
            Assinar(vXmlNfeDadosMsg, "infInut", this.oCertificado);
            if (vResultado == 0)
            {
                DefObjInutilizacao();
                if (this.acessa_sefaz("INUTILIZACAO", "-ped-inu", "-inu", "N"))
                {
                    DeletarArqXMLErro(this.vPastaXMLErro, "-inu -ped-inu", "INUTILIZACAO");
                    MoveDeleteArq(this.vPastaXMLEnviados, this.vXmlNfeDadosMsg, "M");
                }
            }
            else
            {
                GravarArqErroServico("-ped-inu.xml", "-inu.err", this.vResultadoString + " (" + this.vResultado.ToString() + ")");
            }
        }
        /// <summary>
        /// The Id is "ID" plus the trimmed key argument, and the file is named after the key
        /// without "ID". The year is the two-digit current year. Series and numbers pass through
        /// Convert.ToInt32, so "001" becomes "1" and non-numeric text throws FormatException. The
        /// justification is escaped for XML, and the CNPJ comes from settings.
        /// </summary>
        private string CriarArqXMLInutilizacao(string xChave, string xSerie, string xNotaInicial, string xNotaFinal, string xJustificativa)
        {

            DateTime data = DateTime.Now;
            xChave = "ID" + xChave.Trim();
            string cArqInuNota = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><inutNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"" + cVersaoDados + "\"><infInut Id=\"" + xChave.Trim() + "\"><tpAmb>" + vAmbiente.ToString() + "</tpAmb><xServ>INUTILIZAR</xServ><cUF>" + vUF.ToString().Trim() + "</cUF><ano>" + data.ToString("yy").Trim() + "</ano><CNPJ>" + Properties.Settings.Default.SettingCnpj.Trim() + "</CNPJ><mod>55</mod><serie>" + (Convert.ToInt32(xSerie)).ToString().Trim() + "</serie><nNFIni>" + (Convert.ToInt32(xNotaInicial)).ToString().Trim() + "</nNFIni><nNFFin>" + (Convert.ToInt32(xNotaFinal)).ToString().Trim() + "</nNFFin><xJust>" + System.Security.SecurityElement.Escape(xJustificativa.Trim()) + "</xJust></infInut></inutNFe>";
            string caminho_ = vPastaXMLEnvio + "\\" + xChave.Substring(2) + "-ped-inu.xml";
            StreamWriter arqINU = File.CreateText(caminho_);
            arqINU.Write(cArqInuNota);
            arqINU.Close();
            return caminho_;
        }

        /// <summary>
        /// Queries a note's status by access key. On success, earlier query error files are removed
        /// and the request is deleted.
        /// </summary>
        public void Consulta(string chave_)
        {
            vXmlNfeDadosMsg = CriarArqXMLConsulta(chave_);
            DefObjConsulta();
            if (this.acessa_sefaz("CONSULTA", "-ped-sit", "-sit", "N"))
            {
                DeletarArqXMLErro(this.vPastaXMLErro, "-sit -ped-sit", "CONSULTA");
                MoveDeleteArq(this.vPastaXMLEnvio, this.vXmlNfeDadosMsg, "D");
            }
        }
        /// <summary>
        /// Builds consSitNFe for version "4.00" and names the file &lt;key&gt;-ped-sit.xml. For any
        /// other version an empty file is written.
        /// </summary>
        private string CriarArqXMLConsulta(string xChave)
        {
            string conteudo = "";
            string caminho_ = "";
            if (cVersaoDados == "4.00")
            {
                conteudo = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><consSitNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\"><tpAmb>" + vAmbiente.ToString() + "</tpAmb><xServ>CONSULTAR</xServ><chNFe>" + xChave.Trim() + "</chNFe></consSitNFe>";
            }
            caminho_ = vPastaXMLEnvio + "\\" + xChave.Trim() + "-ped-sit.xml";
            StreamWriter arqPedCan = File.CreateText(caminho_);
            arqPedCan.Write(conteudo);
            arqPedCan.Close();
            return caminho_;
        }
        /// <summary>
        /// Signs the element named pUri in the file and rewrites the file with the Signature
        /// appended to the root element. The signed text is also kept in vXMLStringAssinado and
        /// XMLDoc. Results go to vResultado and vResultadoString: 2 means no matching certificate,
        /// 3 an unloadable file, 4 or 5 a wrong tag count, 6 a signing failure, and 1 any other
        /// exception.
        /// </summary>
        public void Assinar(string pArqXMLAssinar, string pUri, System.Security.Cryptography.X509Certificates.X509Certificate2 pCertificado)
        {
            string arquivoXML = pArqXMLAssinar;

            vResultado = 0;
            vResultadoString = "ASSINATURA REALIZADA COM SUCESSO!";
            try
            {
                //Obter o Certificado a ser utilizado na assinatura
                string vCertSubjectName = "";
                // Only the Subject of pCertificado is used. The signing certificate is the first
                // one in the CurrentUser MY store with the same subject DN.
                if (pCertificado != null)
                {
                    vCertSubjectName = pCertificado.Subject.ToString();
                }
                X509Certificate2 vCertX509 = new X509Certificate2();
                //Abre a loja de Certificados
                X509Store storeMY = new X509Store("MY",
                                        StoreLocation.CurrentUser);
                // OpenExistingOnly makes Open throw if the store is missing, which ends in the
                // outer catch with code 1.
                storeMY.Open(OpenFlags.OpenExistingOnly);
                //Busca os certificados na loja
                X509Certificate2Collection certCollection = storeMY.Certificates;
                //Seleciona os certificados pelo SubjetName
                X509Certificate2Collection certSel = certCollection.Find(X509FindType.FindBySubjectDistinguishedName, vCertSubjectName, false);
                if (certSel.Count == 0)
                {
                    //Não exitem certificados disponiveis com o SubjectName pesquisado
                    vResultado = 2;
                    vResultadoString = "PROBLEMAS COM CERTIFICADO DIGITAL!";
                }
                else
                {
                    vCertX509 = certSel[0];
                    string glbAlgoritmoSignature = vCertX509.GetKeyAlgorithm().ToString();
                    XmlDocument doc = new XmlDocument();
                    doc.PreserveWhitespace = false;
                    try
                    {
                        // A load failure returns at once with code 3 and leaves the file
                        // unchanged.
                        doc.Load(arquivoXML);
                    }
                    catch (System.Exception exception)
                    {
                        vResultado = 3;
                        vResultadoString = "FORMAÇÃO DO ARQUIVO XML INCORRETA! - " + exception.Message;
                        return;
                    }
                    //Buscar a tag a ser assinada
                    int qtdeRefUri = doc.GetElementsByTagName(pUri).Count;
                    // Exactly one element with this tag name must exist, because the reference URI
                    // is taken from that element's Id attribute.
                    if (qtdeRefUri == 0)
                    {
                        vResultado = 4;
                        vResultadoString = "A TAG DE ASSINATURA " + pUri.Trim() + " NÃO EXISTE!";
                    }
                    else
                    {
                        if (qtdeRefUri > 1)
                        {
                            vResultado = 5;
                            vResultadoString = "A TAG DE ASSINATURA " + pUri.Trim() + " NÃO É ÚNICA!";

                        }
                        else
                        {
                            try
                            {
                                // Create a SignedXml object.
                                SignedXml signedXml = new SignedXml(doc);

                                // Add the key to the SignedXml document.
                                signedXml.SigningKey = vCertX509.PrivateKey;

                                // Create a reference to be signed.
                                Reference reference = new Reference();

                                // The Id attribute becomes the reference URI with a leading "#";
                                // an Id of "ID110111..." gives "#ID110111...".
                                XmlAttributeCollection _Uri = doc.GetElementsByTagName(pUri).Item(0).Attributes;
                                foreach (XmlAttribute _atributo in _Uri)
                                {
                                    if (_atributo.Name == "Id")
                                    {
                                        reference.Uri = "#" + _atributo.InnerText;
                                    }
                                }

                                // Add an enveloped transformation to the reference.
                                XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
                                // The enveloped transform keeps the Signature element itself out
                                // of the digest, and the C14N transform canonicalises the content
                                // before hashing.
                                reference.AddTransform(env);

                                XmlDsigC14NTransform c14 = new XmlDsigC14NTransform();
                                reference.AddTransform(c14);

                                // Add the reference to the SignedXml object.
                                signedXml.AddReference(reference);

                                // Create a new KeyInfo object.
                                KeyInfo keyInfo = new KeyInfo();

                                // Load the certificate into a KeyInfoX509Data object
                                // and add it to the KeyInfo object.
                                keyInfo.AddClause(new KeyInfoX509Data(vCertX509));

                                // Add the KeyInfo object to the SignedXml object.
                                signedXml.KeyInfo = keyInfo;
                                // Compute the signature.
                                signedXml.ComputeSignature();

                                // Get the XML representation of the signature and save
                                // it to an XmlElement object.
                                XmlElement xmlDigitalSignature = signedXml.GetXml();

                                // Append the element to the XML document.
                                doc.DocumentElement.AppendChild(doc.ImportNode(xmlDigitalSignature, true));


                                // The new XmlDocument is replaced at once by doc, so XMLDoc ends
                                // up referring to the signed document.
                                this.XMLDoc = new XmlDocument();
                                this.XMLDoc.PreserveWhitespace = false;
                                this.XMLDoc = doc;

                                //Grava o arquivo assinado
                                this.vXMLStringAssinado = this.XMLDoc.OuterXml;
                                // Overwrites the input file with the signed XML, declaration
                                // included.
                                StreamWriter arqXML = File.CreateText(pArqXMLAssinar);
                                arqXML.Write(this.vXMLStringAssinado);
                                arqXML.Close();

                            }
                            catch (Exception ex)
                            {
                                vResultado = 6;
                                vResultadoString = "ERRO AO ASSINAR DOCUMENTO - " + ex.Message;
                            }

                        }
                    }
                }

            }
            catch (Exception as_)
            {
                vResultado = 1;
                vResultadoString = "PROBLEMAS AO ACESSAR O CERTIFICADO DIGITAL!" + as_.Message;
            }

        }
        /// <summary>
        /// Uses the same steps and result codes as Assinar, with two differences. The file is read
        /// as text before the try, so a missing file throws to the caller. The Signature is
        /// appended to the root's second child node rather than the root; with PreserveWhitespace
        /// false, whitespace between elements does not count as a child.
        /// </summary>
        public void Assinar2(string pArqXMLAssinar, string pUri, System.Security.Cryptography.X509Certificates.X509Certificate2 pCertificado)
        {
            StreamReader arquivo = File.OpenText(pArqXMLAssinar);
            string xml_conteudo = arquivo.ReadToEnd();
            arquivo.Close();
            vResultado = 0;
            vResultadoString = "ASSINATURA REALIZADA COM SUCESSO!";
            try
            {
                //Obter o Certificado a ser utilizado na assinatura
                string vCertSubjectName = "";
                if (pCertificado != null)
                {
                    vCertSubjectName = pCertificado.Subject.ToString();
                }
                X509Certificate2 vCertX509 = new X509Certificate2();
                //Abre a loja de Certificados
                X509Store storeMY = new X509Store("MY",
                                        StoreLocation.CurrentUser);
                storeMY.Open(OpenFlags.OpenExistingOnly);
                //Busca os certificados na loja
                X509Certificate2Collection certCollection = storeMY.Certificates;
                //Seleciona os certificados pelo SubjetName
                X509Certificate2Collection certSel = certCollection.Find(X509FindType.FindBySubjectDistinguishedName, vCertSubjectName, false);
                if (certSel.Count == 0)
                {
                    //Não exitem certificados disponiveis com o SubjectName pesquisado
                    vResultado = 2;
                    vResultadoString = "PROBLEMAS COM O CERTIFICADO DIGITAL!";
                }
                else
                {
                    vCertX509 = certSel[0];
                    string glbAlgoritmoSignature = vCertX509.GetKeyAlgorithm().ToString();
                    XmlDocument doc = new XmlDocument();
                    doc.PreserveWhitespace = false;
                    try
                    {
                        doc.LoadXml(xml_conteudo);
                    }
                    catch (System.Exception exception)
                    {
                        vResultado = 3;
                        vResultadoString = "XML NÃO FORMADO CORRETAMENTE! - " + exception.Message;
                        return;
                    }
                    //Buscar a tag a ser assinada
                    int qtdeRefUri = doc.GetElementsByTagName(pUri).Count;
                    if (qtdeRefUri == 0)
                    {
                        vResultado = 4;
                        vResultadoString = "A tag de assinatura " + pUri.Trim() + " NÃO EXISTE";
                    }
                    else
                    {
                        if (qtdeRefUri > 1)
                        {
                            vResultado = 5;
                            vResultadoString = "A tag de assinatura " + pUri.Trim() + " NÃO É ÚNICA";

                        }
                        else
                        {
                            try
                            {
                                // Create a SignedXml object.
                                SignedXml signedXml = new SignedXml(doc);

                                // Add the key to the SignedXml document.
                                signedXml.SigningKey = vCertX509.PrivateKey;

                                // Create a reference to be signed.
                                Reference reference = new Reference();

                                XmlAttributeCollection _Uri = doc.GetElementsByTagName(pUri).Item(0).Attributes;
                                foreach (XmlAttribute _atributo in _Uri)
                                {
                                    if (_atributo.Name == "Id")
                                    {
                                        reference.Uri = "#" + _atributo.InnerText;
                                    }
                                }

                                // Add an enveloped transformation to the reference.
                                XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
                                reference.AddTransform(env);

                                // Add an C14 transformation to the reference.
                                XmlDsigC14NTransform c14 = new XmlDsigC14NTransform();
                                reference.AddTransform(c14);

                                // Add the reference to the SignedXml object.
                                signedXml.AddReference(reference);

                                // Create a new KeyInfo object.
                                KeyInfo keyInfo = new KeyInfo();

                                // Load the certificate into a KeyInfoX509Data object
                                // and add it to the KeyInfo object.
                                keyInfo.AddClause(new KeyInfoX509Data(vCertX509));

                                // Add the KeyInfo object to the SignedXml object.
                                signedXml.KeyInfo = keyInfo;
                                // Compute the signature.
                                signedXml.ComputeSignature();

                                // Get the XML representation of the signature and save
                                // it to an XmlElement object.
                                XmlElement xmlDigitalSignature = signedXml.GetXml();

                                // Append the element to the XML document.
                                doc.DocumentElement.ChildNodes[1].AppendChild(doc.ImportNode(xmlDigitalSignature, true));


                                this.XMLDoc = new XmlDocument();
                                this.XMLDoc.PreserveWhitespace = false;
                                this.XMLDoc = doc;

                                //Grava o arquivo assinado
                                this.vXMLStringAssinado = this.XMLDoc.OuterXml;
                                StreamWriter arqXML = File.CreateText(pArqXMLAssinar);
                                arqXML.Write(this.vXMLStringAssinado);
                                arqXML.Close();

                            }
                            catch (Exception ex)
                            {
                                vResultado = 6;
                                vResultadoString = "ERRO AO ASSINAR DOCUMENTO! - " + ex.Message;
                            }

                        }
                    }
                }

            }
            catch (Exception as_)
            {
                vResultado = 1;
                vResultadoString = "PROBLEMAS AO ACESSAR CERTIFICADO DIGITAL!" + as_.Message;
            }

        }
        /// <summary>
        /// Validates a file against one XSD for the NF-e namespace. Retorno 0 means no validation
        /// events; 1 means errors, with RetornoString wrapping the collected lines; 2 means the XML
        /// file is missing; 3 means the schema file is missing. Because the handler records each
        /// event instead of throwing, all errors in the file are collected.
        /// </summary>
        public void ValidarXML(string cRotaArqXML, string cRotaArqSchema)
        {
            bool bArqXML = System.IO.File.Exists(cRotaArqXML);
            bool bArqSchema = System.IO.File.Exists(cRotaArqSchema);
            // The & operator evaluates both checks; if either file is missing, validation is
            // skipped.
            if (bArqXML & bArqSchema)
            {
                //Le o arquivo XML
                StreamReader xmlSR = new StreamReader(cRotaArqXML);
                XmlTextReader xmlTR = new XmlTextReader(xmlSR);

                //Cria instancia para validar o schema
                XmlValidatingReader xmlValidator = new XmlValidatingReader(xmlTR);

                //Cria colecao de schemas e adiciona o nosso schema nela
                XmlSchemaCollection schemaCollection = new XmlSchemaCollection();
                schemaCollection.Add("http://www.portalfiscal.inf.br/nfe", cRotaArqSchema);

                //Atribui ao objeto de validação do XML o schema
                xmlValidator.Schemas.Add(schemaCollection);

                //Atribui um evento caso ocorra.
                xmlValidator.ValidationEventHandler +=
                    new ValidationEventHandler(reader_ValidationEventHandler);

                //Inicializa variavel de erros
                cErro = "";

                //Processar o arquivo
                while (xmlValidator.Read()) { }

                //Fecha o arquivo
                xmlValidator.Close();

                Retorno = 0;
                RetornoString = "";
                if (cErro != "")
                {
                    Retorno = 1;
                    RetornoString = "INÍCIO DA VALIDAÇÃO...\r\n\r\n";
                    RetornoString += cErro;
                    RetornoString += "\r\n...FINAL DA VALIDAÇÃO";
                }

            }
            else
            {
                if (!bArqXML)
                {
                    Retorno = 2;
                    RetornoString = "ARQUIVO XML NÃO FOI ENCONTRADO!";
                }
                else if (!bArqSchema)
                {
                    Retorno = 3;
                    RetornoString = "ARQUIVO XSD(SCHEMA) NAÕ ENCONTRADO!";
                }
            }
        }

        /// <summary>
        /// Appends one line per event with its position and message, such as "Linha: 3 Coluna: 5
        /// Erro: ...".
        /// </summary>
        private void reader_ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            cErro += "Linha: " + e.Exception.LineNumber +
                    " Coluna: " + e.Exception.LinePosition +
                    " Erro: " + e.Exception.Message + "\r\n";
        }
        /// <summary>
        /// Reads elements in document order and stops at the first one whose name is listed,
        /// setting the type number, description and schema file. Because it stops at the first
        /// match, an enviNFe lot reports type 2 even though it contains NFe. Code 100 means no
        /// file, 101 that no listed element appeared; cArquivoSchema stays empty for versions other
        /// than "4.00".
        /// </summary>
        public void TipoArquivoXML(string cRotaArqXML)
        {

            nRetornoTipoArq = 0;
            cRetornoTipoArq = "";
            cArquivoSchema = "";

            if (System.IO.File.Exists(cRotaArqXML))
            {
                XmlTextReader lerXML = new XmlTextReader(cRotaArqXML);
                while (lerXML.Read())
                {
                    if (lerXML.NodeType == XmlNodeType.Element)
                    {
                        if (lerXML.Name == "NFe")
                        {
                            nRetornoTipoArq = 1;
                            cRetornoTipoArq = "XML DE NOTA FISCAL ELETRÔNICA";
                            if (this.cVersaoDados == "4.00")
                                cArquivoSchema = "nfe_v4.00.xsd";
                        }
                        else if (lerXML.Name == "enviNFe")
                        {
                            nRetornoTipoArq = 2;
                            cRetornoTipoArq = "XML DE ENVIO DE LOTE DE NOTA FISCAL ELETRÔNICA";
                            if (this.cVersaoDados == "4.00")
                                cArquivoSchema = "enviNFe_v4.00.xsd";
                        }
                        else if (lerXML.Name == "cancNFe")
                        {
                            nRetornoTipoArq = 3;
                            cRetornoTipoArq = "XML DE CANCELAMENTO DE NOTA FISCAL ELETRÔNICA";
                            if (this.cVersaoDados == "4.00")
                                cArquivoSchema = "cancNFe_v4.00.xsd";
                        }
                        else if (lerXML.Name == "inutNFe")
                        {
                            nRetornoTipoArq = 4;
                            cRetornoTipoArq = "XML D INUTILIZAÇÃO DE NOTA FISCAL ELETRÔNICA";
                            if (this.cVersaoDados == "4.00")
                                cArquivoSchema = "inutNFe_v4.00.xsd";
                        }
                        else if (lerXML.Name == "consSitNFe")
                        {
                            nRetornoTipoArq = 5;
                            cRetornoTipoArq = "XML DE CONSULTA DA SITUAÇÃO DE NOTA FISCAL ELETRÔNICA";
                            if (this.cVersaoDados == "4.00")
                                cArquivoSchema = "consSitNFe_v4.00.xsd";
                        }
                        else if (lerXML.Name == "consReciNFe")
                        {
                            nRetornoTipoArq = 6;
                            cRetornoTipoArq = "XML DE CONSULTA DO RECIBO DO LOTE DE NOTA FISCAL ELETRÔNICA";
                            if (this.cVersaoDados == "4.00")
                                cArquivoSchema = "consReciNFe_v4.00.xsd";
                        }
                        else if (lerXML.Name == "consStatServ")
                        {
                            nRetornoTipoArq = 7;
                            cRetornoTipoArq = "XML DE CONSULTA DA SITUAÇÃO DE STATUS DE SERVIÇO DE NOTA FISCAL ELETRÔNICA  ";
                            if (this.cVersaoDados == "4.00")
                                cArquivoSchema = "consStatServ_v4.00.xsd";
                        }
                        if (nRetornoTipoArq != 0)
                        {
                            break;
                        }

                    }
                }
                lerXML.Close();
            }
            else
            {
                nRetornoTipoArq = 100;
                cRetornoTipoArq = "ARQUIVO XML NÃO ENCONTRADO!";
            }

            if (nRetornoTipoArq == 0)
            {
                nRetornoTipoArq = 101;
                cRetornoTipoArq = "NÃO FOI POSSÍVEL IDENTIFICAR O ARQUIVO XML!";
            }

        }

        /// <summary>
        /// Creates fresh status proxies with the certificate and the URL for the current vUF,
        /// vAmbiente and version. TpEmis 6 builds the type "1" contingency proxy and 7 the type "2"
        /// one, and the normal proxy is always built so acessa_sefaz can fall back to it. The
        /// ambiente 1 and 2 branches are identical, and other values build nothing.
        /// </summary>
        public void DefObjStatusServico()
        {
            if (this.vAmbiente == 1)
            {
                if (TpEmis == 6)
                {
                    if (this.cVersaoDados == "4.00")
                    {
                        this.wsContStatus400 = new wsContStatus400.NFeStatusServico4();
                        this.wsContStatus400.ClientCertificates.Add(this.oCertificado);
                        this.wsContStatus400.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4", "1");
                    }
                }
                if (TpEmis == 7)
                {
                    if (this.cVersaoDados == "4.00")
                    {
                        this.wsContRSStatus400 = new wsContRSStatus400.NFeStatusServico4();
                        this.wsContRSStatus400.ClientCertificates.Add(this.oCertificado);
                        this.wsContRSStatus400.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4", "2");
                    }
                }
                if (this.cVersaoDados == "4.00")
                {
                    Status400 = new wsStatus400.NFeStatusServico4();
                    Status400.ClientCertificates.Add(this.oCertificado); ;
                    Status400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4");
                }
            }
            else if (this.vAmbiente == 2)
            {
                if (TpEmis == 6)
                {
                    if (this.cVersaoDados == "4.00")
                    {
                        this.wsContStatus400 = new wsContStatus400.NFeStatusServico4();
                        this.wsContStatus400.ClientCertificates.Add(this.oCertificado);
                        this.wsContStatus400.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4", "1");
                    }
                }
                if (TpEmis == 7)
                {
                    if (this.cVersaoDados == "4.00")
                    {
                        this.wsContRSStatus400 = new wsContRSStatus400.NFeStatusServico4();
                        this.wsContRSStatus400.ClientCertificates.Add(this.oCertificado);
                        // The type "2" contingency table has only ambiente "1" rows, so in
                        // ambiente 2 this lookup returns "" and sets an empty URL.
                        this.wsContRSStatus400.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4", "2");
                    }
                }
                if (this.cVersaoDados == "4.00")
                {
                    Status400 = new wsStatus400.NFeStatusServico4();
                    Status400.ClientCertificates.Add(this.oCertificado);
                    Status400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "4");
                }
            }
        }
        /// <summary>
        /// Follows the same pattern for lot authorization (tipo "1"). In homologation, TpEmis 7
        /// builds no contingency proxy, and acessa_sefaz sends nothing in that case.
        /// </summary>
        private void DefObjRecepcao()
        {

            if (this.vAmbiente == 1)
            {
                if (TpEmis == 6)
                {
                    if (this.cVersaoDados == "4.00")
                    {
                        this.wsContAut400 = new wsContAut400.NFeAutorizacao4();
                        this.wsContAut400.ClientCertificates.Add(this.oCertificado);
                        this.wsContAut400.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1", "1");
                    }
                }
                if (TpEmis == 7)
                {
                    if (this.cVersaoDados == "4.00")
                    {
                        wsContRSAutoriza = new wsContRSAut400.NFeAutorizacao4();
                        wsContRSAutoriza.ClientCertificates.Add(this.oCertificado);
                        wsContRSAutoriza.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1", "2");
                    }
                }
                if (this.cVersaoDados == "4.00")
                {
                    autorizacao400 = new wsAutorizacao400.NFeAutorizacao4();
                    autorizacao400.ClientCertificates.Add(this.oCertificado);
                    autorizacao400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1");
                }
            }
            if (this.vAmbiente == 2)
            {
                if (TpEmis == 6)
                {
                    if (this.cVersaoDados == "4.00")
                    {
                        this.wsContAut400 = new wsContAut400.NFeAutorizacao4();
                        this.wsContAut400.ClientCertificates.Add(this.oCertificado);
                        this.wsContAut400.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1", "1");
                    }
                }
                if (TpEmis == 7)
                {
                    // sem endereço de contingência para homologação
                }
                if (this.cVersaoDados == "4.00")
                {
                    autorizacao400 = new wsAutorizacao400.NFeAutorizacao4();
                    autorizacao400.ClientCertificates.Add(this.oCertificado);
                    autorizacao400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "1");
                }


            }
        }
        /// <summary>
        /// Follows the same pattern for authorization results (tipo "2"). The normal proxy is
        /// always rebuilt, and TpEmis 7 builds no contingency proxy in homologation.
        /// </summary>
        private void DefObjRetRecepcao()
        {

            if (this.vAmbiente == 1)
            {
                if (TpEmis == 6)
                {
                    if (this.cVersaoDados == "4.00")
                    {
                        this.wsContRetAut400 = new wsContRetAut400.NFeRetAutorizacao4();
                        this.wsContRetAut400.ClientCertificates.Add(this.oCertificado);
                        this.wsContRetAut400.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2", "1");
                    }
                }
                if (TpEmis == 7)
                {
                    if (this.cVersaoDados == "4.00")
                    {
                        wsContRSRetAutoriza400 = new wsContRSRetAut400.NFeRetAutorizacao4();
                        wsContRSRetAutoriza400.ClientCertificates.Add(this.oCertificado);
                        wsContRSRetAutoriza400.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2", "2");
                    }
                }
                if (this.cVersaoDados == "4.00")
                {
                    retAutorizacao400 = new wsRetAutorizacao400.NFeRetAutorizacao4();
                    retAutorizacao400.ClientCertificates.Add(this.oCertificado);
                    retAutorizacao400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2");
                }
            }
            if (this.vAmbiente == 2)
            {
                if (TpEmis == 6)
                {
                    if (this.cVersaoDados == "4.00")
                    {
                        this.wsContRetAut400 = new wsContRetAut400.NFeRetAutorizacao4();
                        this.wsContRetAut400.ClientCertificates.Add(this.oCertificado);
                        this.wsContRetAut400.Url = RetornaWebServiceScan(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2", "1");
                    }
                }
                else if (TpEmis == 7)
                {
                    // sem endereço de contingência para homologação
                }
                if (this.cVersaoDados == "4.00")
                {
                    retAutorizacao400 = new wsRetAutorizacao400.NFeRetAutorizacao4();
                    retAutorizacao400.ClientCertificates.Add(this.oCertificado);
                    retAutorizacao400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "2");
                }


            }
        }
        /// <summary>
        /// Builds only the normal voiding proxy (tipo "3"). The ambiente 1 and 2 branches are
        /// identical, and other values build nothing.
        /// </summary>
        private void DefObjInutilizacao()
        {

            if (this.vAmbiente == 1)
            {
                if (this.cVersaoDados == "4.00")
                {
                    inutilizacao400 = new wsInutilizacao400.NFeInutilizacao4();
                    inutilizacao400.ClientCertificates.Add(this.oCertificado);
                    inutilizacao400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "3");
                }

            }
            if (this.vAmbiente == 2)
            {
                if (this.cVersaoDados == "4.00")
                {
                    inutilizacao400 = new wsInutilizacao400.NFeInutilizacao4();
                    inutilizacao400.ClientCertificates.Add(this.oCertificado); ;
                    inutilizacao400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "3");
                }


            }
        }
        /// <summary>
        /// Builds only the normal query proxy (tipo "0"), whatever TpEmis is.
        /// </summary>
        private void DefObjConsulta()
        {
            if (this.vAmbiente == 1)
            {
                if (this.cVersaoDados == "4.00")
                {
                    Consulta400 = new wsConsulta400.NFeConsultaProtocolo4();
                    Consulta400.ClientCertificates.Add(this.oCertificado);
                    Consulta400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "0");
                }

            }
            if (this.vAmbiente == 2)
            {
                if (this.cVersaoDados == "4.00")
                {
                    Consulta400 = new wsConsulta400.NFeConsultaProtocolo4();
                    Consulta400.ClientCertificates.Add(this.oCertificado);
                    Consulta400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "0");
                }


            }
        }

        /// <summary>
        /// Builds the normal event proxy (tipo "5"). Unlike the other DefObj methods, any vAmbiente
        /// other than 1 takes the else branch and still builds the proxy, with the lookup returning
        /// "" when no row matches.
        /// </summary>
        public void DefObjRecepcaoEventoServico()
        {
            if (cVersaoDados == "4.00")
                cVersaoDados_eventos = "1.00";
            if (this.vAmbiente == 1)
            {
                if (this.cVersaoDados == "4.00")
                {
                    Recepcao400 = new wsRecepcao4001.NFeRecepcaoEvento4();
                    Recepcao400.ClientCertificates.Add(this.oCertificado);
                    Recepcao400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "5");
                }

            }
            else
            {
                if (this.cVersaoDados == "4.00")
                {
                    Recepcao400 = new wsRecepcao4001.NFeRecepcaoEvento4();
                    Recepcao400.ClientCertificates.Add(this.oCertificado);
                    Recepcao400.Url = RetornaWebService(vUF.ToString(), vAmbiente.ToString(), cVersaoDados, "5");
                }
            }
        }

        /// <summary>
        /// Inserts one note into the notas table of a separate PostgreSQL database whose server
        /// comes from settings. Values are passed as parameters: nome joins CNPJ and name with a
        /// space, null strings become "", valornfe is rounded to two decimals, and tipo 1 and tempo
        /// 0 are fixed. Any failure is rethrown as a plain Exception with a prefix, and the
        /// connection is closed in every case.
        /// </summary>
        public void InsereNotaContabilidade(string cnpj, string nome, int nota, string xml, DateTime data, string chavenfe, string datahora, String cnpjdest, String nomedest, Double valornfe, Int32 numeronfe, DateTime emissao)
        {
            NpgsqlConnection cnn = new NpgsqlConnection("database=prosolnfe;server=" + Properties.Settings.Default.servidor_contabilidade + ";port=5432;uid=USUARIO_BANCO;pwd=SENHA_BANCO;sslmode=Disable;");

            try
            {
                // The connection was just created, so it is closed at this point and Open always
                // runs.
                if (cnn.State != ConnectionState.Open)
                {
                    cnn.Open();
                }
                NpgsqlCommand dbcmd = cnn.CreateCommand();
                dbcmd.CommandText = "INSERT INTO notas(nome, tipo, nota, xml, data, chavenfe,  tempo, cnpjdest, nomedest, valornfe, numeronfe, emissao, versao) VALUES (@nome, 1, @nota, @xml, @data, @chavenfe, 0, @cnpjdest, @nomedest, @valornfe, @numeronfe, @emissao, 'Welnozo Net')";
                dbcmd.Parameters.AddWithValue("@nome", cnpj + " " + nome);
                dbcmd.Parameters.AddWithValue("@nota", nota);
                dbcmd.Parameters.AddWithValue("@xml", xml ?? "");
                dbcmd.Parameters.AddWithValue("@data", data);
                dbcmd.Parameters.AddWithValue("@chavenfe", chavenfe ?? "");
                dbcmd.Parameters.AddWithValue("@cnpjdest", cnpjdest ?? "");
                dbcmd.Parameters.AddWithValue("@nomedest", nomedest ?? "");
                dbcmd.Parameters.AddWithValue("@valornfe", Math.Round(valornfe, 2));
                dbcmd.Parameters.AddWithValue("@numeronfe", numeronfe);
                dbcmd.Parameters.AddWithValue("@emissao", emissao);
                dbcmd.CommandType = CommandType.Text;
                long result = Convert.ToInt64(dbcmd.ExecuteNonQuery());
            }
            catch (NpgsqlException err)
            {
                throw new Exception("ERRO DE BANCO DE DADOS: " + err.Message.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception("ERRO RUNTIME: " + ex.Message.ToString());
            }
            finally
            {
                cnn.Close();
                cnn.Dispose();
            }
        }
        /// <summary>
        /// Creates each working folder that does not yet exist, including the per-CNPJ enviados
        /// folder, integradas and erros\notas. Directory.CreateDirectory also creates any missing
        /// parent folders.
        /// </summary>
        public void VerificaPastas()
        {
            this.PastaExiste(this.vPastaXMLEnvio);
            this.PastaExiste(this.vPastaXMLEnviados);
            this.PastaExiste(this.vPastaXMLRetorno);
            this.PastaExiste(this.vPastaXMLErro);
            this.PastaExiste(AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_eletronica" + "\\" + "integradas");
            this.PastaExiste(this.vPastaXMLLotes);
            this.PastaExiste(AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_eletronica" + "\\" + "erros" + "\\" + "notas");
        }
        private void PastaExiste(string diretorio)
        {
            if (!Directory.Exists(diretorio)) Directory.CreateDirectory(diretorio);
        }
        /// <summary>
        /// Moves archived XML files from month folders directly under enviados into
        /// enviados\&lt;CNPJ&gt;\&lt;month&gt;, taking the CNPJ from characters 6 to 19 of each
        /// file name. Only folders with six-character names are processed, so the
        /// fourteen-character CNPJ folders it creates are skipped on later runs. The copy
        /// overwrites, and the original is deleted only once the copy exists.
        /// </summary>
        private void OrganizarPastas()
        {

            string enviados = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_eletronica" + "\\" + "enviados";
            string CNPJ = Properties.Settings.Default.SettingCnpj;
            List<string> diretorios = new List<string>();
            try
            {
                foreach (string pasta in Directory.GetDirectories(enviados))
                {
                    foreach (string file in Directory.GetFiles(pasta))
                    {
                        string nome_pasta = new DirectoryInfo(Path.GetDirectoryName(file)).Name;

                        if (nome_pasta.Length == 6)
                        {
                            if (Path.GetExtension(file) == ".xml")
                            {

                                // Substring(6, 14) throws on names shorter than 20 characters; the
                                // outer catch then ends the whole pass silently.
                                string cnpj_arquivo = Path.GetFileName(file).Substring(6, 14);
                                string dir = System.IO.Path.Combine(enviados, cnpj_arquivo, new DirectoryInfo(Path.GetDirectoryName(file)).Name);
                                this.PastaExiste(dir);
                                System.IO.File.Copy(file, System.IO.Path.Combine(dir, System.IO.Path.GetFileName(file)), true);
                                if (File.Exists(System.IO.Path.Combine(dir, System.IO.Path.GetFileName(file))))
                                {
                                    try
                                    {
                                        File.Delete(file);
                                    }
                                    catch { }
                                }

                            }

                        }
                    }
                }
            }
            catch { }
        }
        #endregion
    }
}
