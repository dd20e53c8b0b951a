/*
 * Builds, signs, checks and sends service-invoice XML requests to municipal web services. It picks
 * the layout, schema folder and SOAP client by GeradorXML (1, 2, 5 or 6), and the endpoint by
 * vAmbiente: 1 selects the production or P-suffixed clients, any other value the test or
 * H-suffixed ones. A public operation assembles a request string and Assinar signs it.
 * VerificaAssinaturaXml moves the outcome into XmlNfeDadosMsg or msg_erro, validar checks it
 * against an .xsd, and acessa_prefeitura sends it and keeps the reply in XMLRetorno. The steps
 * share only instance fields, so GeradorXML, vAmbiente and oCertificado must be set first, and
 * each step must follow the one that fills what it reads.
 */
using dataset;
using MonitorFiscal.ws4rCancelaH;
using MonitorFiscal.ws4rConsultaH;
using MonitorFiscal.ws4rEnvioH;
using MonitorFiscal.ws4rPCancelaP;
using MonitorFiscal.ws4rPConsultaP;
using MonitorFiscal.ws4rPEnvioP;
using MonitorFiscal.wsNFSeSP1;
using MonitorFiscal.wsNotaControl1;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace MonitorFiscal.Classes
{
    /// <summary>
    /// Holds one provider configuration plus the results of the last call. Status fields are not
    /// reset between operations, except where a branch clears msg_erro or Assinar resets
    /// vResultado. Read them right after the call that set them, before starting another operation
    /// on the same instance.
    /// </summary>
    public class nota_servico
    {
        #region "== DEFINIÇÕES WEBSERVICE GINFES == "
        /// <summary>
        /// Attached to every SOAP client before a send, and passed to Assinar and AssinaRPS.
        /// Assinar uses only its Subject to find the matching certificate in the current user's
        /// personal store, while AssinaRPS uses this object's own PrivateKey directly.
        /// </summary>
        public X509Certificate2 oCertificado { get; set; }
        /// <summary>
        /// Set by Assinar to the document it has just signed.
        /// </summary>
        XmlDocument XMLDoc;
        /// <summary>
        /// Status of the last Assinar call: 0 success, 1 certificate lookup threw, 2 no certificate
        /// with that subject, 3 loading or the tag search threw, 4 signing tag not found, 5 signing
        /// tag occurs more than once, 6 signature computation threw. Any value above 0 makes
        /// VerificaAssinaturaXml report an error.
        /// </summary>
        public int vResultado { get; private set; }
        /// <summary>
        /// Text matching vResultado. Each Assinar starts it as a success message, and the failing
        /// branch overwrites it; VerificaAssinaturaXml copies it into msg_erro.
        /// </summary>
        public string vResultadoString { get; private set; }
        /// <summary>
        /// Serialized signed document from the last successful Assinar. A failed run leaves the
        /// previous value in place, so it is meaningful only while vResultado is 0.
        /// </summary>
        public string vXMLStringAssinado { get; private set; }
        public string MunicipioPrestador { get; set; }
        /// <summary>
        /// Raw reply of the last web-service call made by acessa_prefeitura. It is not cleared
        /// before a call, so after a caught exception it still holds the earlier reply; check
        /// ErroRetorno before reading it.
        /// </summary>
        public string XMLRetorno { get; set; }
        /// <summary>
        /// Error gate for the public operations: each one transmits only while this is empty. Some
        /// branches clear it before building and others do not. An error left by an earlier call
        /// can therefore stop the next operation until the caller clears it.
        /// </summary>
        public string msg_erro { get; set; }
        /// <summary>
        /// The request text that validar parses and acessa_prefeitura sends. VerificaAssinaturaXml
        /// fills it after a successful signing; branches that send unsigned XML assign it directly.
        /// </summary>
        public string XmlNfeDadosMsg { get; set; }

        /// <summary>
        /// Schema error messages from validar, cleared at the start of every validar call. It is
        /// filled by the VALIDANDO checks and, when mostrar_msgbox is false, by the ENVIO_LOTE
        /// checks. Each failed check adds one message, the first schema error the reader met.
        /// </summary>
        public List<string> erros_validacao = new List<string>();

        /// <summary>
        /// 1 selects the production endpoints and the P clients; every other value, including 0,
        /// selects the test ones.
        /// </summary>
        public int vAmbiente { get; set; }

        /// <summary>
        /// Message of the exception caught in acessa_prefeitura. It is null after a call that
        /// finished without one.
        /// </summary>
        public string ErroRetorno { get; set; }

        /// <summary>
        /// Provider selector read by every switch in this class. Values 1, 2, 5 and 6 have
        /// branches. Any other value matches no case, so XmlToString returns null and validar
        /// returns false.
        /// </summary>
        public int GeradorXML { get; set; }

        /// <summary>
        /// When true, an ENVIO_LOTE schema failure shows a dialog; when false, the message goes to
        /// erros_validacao instead. Other validation failures and transmission errors show dialogs
        /// regardless of this flag.
        /// </summary>
        public bool mostrar_msgbox = true;

        /// <summary>
        /// SOAP clients are created once with the object and reused on every call.
        /// acessa_prefeitura picks the P or H variant by vAmbiente and adds oCertificado to the
        /// chosen client's ClientCertificates before each request.
        /// </summary>
        MonitorFiscal.WsNfseGinfesH.ServiceGinfesImplService wsGinfesH = new WsNfseGinfesH.ServiceGinfesImplService();
        MonitorFiscal.WsNfseGinfesP.ServiceGinfesImplService wsGinfesP = new WsNfseGinfesP.ServiceGinfesImplService();
        wsNotaControl1.Servicos wsNControl = new wsNotaControl1.Servicos();
        /// <summary>
        /// GeradorXML 5 has separate query, batch-send and cancel clients, one set per environment.
        /// acessa_prefeitura sets the Url of each on every call, but only for the client matching
        /// the current vAmbiente.
        /// </summary>
        MonitorFiscal.ws4rConsultaH.hConsultarNfsePorRps ws4RCosultaH = new ws4rConsultaH.hConsultarNfsePorRps();
        MonitorFiscal.ws4rEnvioH.hRecepcionarLoteRpsSincrono ws4REnvioH = new ws4rEnvioH.hRecepcionarLoteRpsSincrono();
        MonitorFiscal.ws4rCancelaH.hCancelarNfse ws4RCancelaH = new ws4rCancelaH.hCancelarNfse();

        MonitorFiscal.ws4rPConsultaP.ConsultarNfsePorRps ws4RPCosultaP = new ws4rPConsultaP.ConsultarNfsePorRps();
        MonitorFiscal.ws4rPEnvioP.RecepcionarLoteRpsSincrono ws4RPEnvioP = new ws4rPEnvioP.RecepcionarLoteRpsSincrono();
        MonitorFiscal.ws4rPCancelaP.CancelarNfse ws4RCancelaP = new ws4rPCancelaP.CancelarNfse();

        wsNFSeSP1.LoteNFe wsNfeSP = new wsNFSeSP1.LoteNFe();
        /// <summary>
        /// Passed as the version argument of every call made on wsNfeSP.
        /// </summary>
        int versaoNFeSP = 1;
        #endregion

        #region "== FUNÇÕES WEBSERVICE GINFES == "
        /// <summary>
        /// Does no setup of its own; every client comes from a field initializer. Set GeradorXML,
        /// vAmbiente and oCertificado before calling any operation.
        /// </summary>
        public nota_servico()
        {
        }

        /// <summary>
        /// Reads a whole generated file and returns the RPS fragment for the current GeradorXML,
        /// ready to be passed to enviar_lote. For 1, 2 and 6 it keeps the text from the first
        /// opening RPS tag through the end of the first matching closing tag. For 5 it keeps the
        /// whole file minus the exact lower-case UTF-8 declaration. Any other GeradorXML returns
        /// null. If either tag is missing, IndexOf gives -1 and Substring throws.
        /// </summary>
        public string XmlToString(string arquivoXML)
        {

            int posInicial = 0;
            int posFinal = 0;
            StreamReader objReader = null;
            string arq_string = null;

            switch (GeradorXML)
            {
                case (1):
                    {
                        // Carrega o Arquivo nfse.xml e joga na variavel string_xml
                        objReader = File.OpenText(arquivoXML);
                        arq_string = objReader.ReadToEnd();
                        objReader.Close();
                        // Example: the opening tag is found at index 38 and the closing tag at
                        // 410. The length is 410 + 12 - 38 = 384, so the result ends right after
                        // the 12-character closing tag. Only the first RPS is kept when the file
                        // holds several.
                        posInicial = arq_string.IndexOf("<tipos:Rps");
                        posFinal = arq_string.IndexOf("</tipos:Rps>");
                        arq_string = arq_string.Substring(posInicial, (posFinal + "</tipos:Rps>".Length) - posInicial);
                        break;
                    }
                case (2):
                    {
                        // Carrega o Arquivo nfse.xml e joga na variavel string_xml
                        objReader = File.OpenText(arquivoXML);
                        arq_string = objReader.ReadToEnd();
                        objReader.Close();
                        // Same cut as above, keyed on the unprefixed RPS tag used by the
                        // GeradorXML 2 layout; the closing tag is 6 characters long.
                        posInicial = arq_string.IndexOf("<RPS");
                        posFinal = arq_string.IndexOf("</RPS>");
                        arq_string = arq_string.Substring(posInicial, (posFinal + "</RPS>".Length) - posInicial);
                        break;
                    }
                case (5):
                    {
                        // Carrega o Arquivo nfse.xml e joga na variavel string_xml
                        objReader = File.OpenText(arquivoXML);
                        // Only this exact declaration, with lower-case utf-8, is removed. Any
                        // other spelling of the declaration stays in the returned text.
                        arq_string = objReader.ReadToEnd().Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                        objReader.Close();
                        break;
                    }
                case (6):
                    {
                        // Carrega o Arquivo nfse.xml e joga na variavel string_xml
                        objReader = File.OpenText(arquivoXML);
                        arq_string = objReader.ReadToEnd();
                        objReader.Close();
                        // Same cut for GeradorXML 6, keyed on the tc-prefixed tag. The fragment
                        // keeps its own tc namespace declaration, which gerar_lote strips before
                        // wrapping it.
                        posInicial = arq_string.IndexOf("<tc:Rps");
                        posFinal = arq_string.IndexOf("</tc:Rps>");
                        arq_string = arq_string.Substring(posInicial, (posFinal + "</tc:Rps>".Length) - posInicial);
                        break;
                    }
            }
            return arq_string;
        }


        /// <summary>
        /// Wraps the RPS fragment in the provider's batch envelope and signs it; the outcome goes
        /// to XmlNfeDadosMsg or msg_erro through VerificaAssinaturaXml. Nothing is transmitted
        /// here. Header values are concatenated as plain text without escaping. An ampersand or
        /// angle bracket in them makes the XML unparseable, and Assinar then reports code 3.
        /// </summary>
        void gerar_lote(string string_xml, string DtInicial, string DtFinal, string Qtde_rps, double TotalDeducao, double Total, string numero_lote, string cnpj, string inscricao_municipal)
        {
            string strXml = null;

            switch (GeradorXML)
            {
                #region "== TECNOSPEED == "
                case (1):
                    {
                        // The fragment's own declaration is removed, in its exact upper-case UTF-8
                        // form only. A second declaration inside the envelope would stop
                        // XmlDocument from loading the batch.
                        string_xml = string_xml.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "").Trim();

                        strXml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
                        // The default namespace is the send-batch schema, and the tipos prefix the
                        // shared types schema. The fragment's tipos-prefixed elements resolve
                        // through this root declaration.
                        strXml += "<EnviarLoteRpsEnvio xmlns:tipos=\"http://www.ginfes.com.br/tipos_v03.xsd\" xmlns=\"http://www.ginfes.com.br/servico_enviar_lote_rps_envio_v03.xsd\">";
                        strXml += "<LoteRps>";
                        strXml += "<tipos:NumeroLote>" + numero_lote + "</tipos:NumeroLote>";
                        strXml += "<tipos:Cnpj>" + cnpj + "</tipos:Cnpj>";
                        strXml += "<tipos:InscricaoMunicipal>" + inscricao_municipal + "</tipos:InscricaoMunicipal>";
                        strXml += "<tipos:QuantidadeRps>" + Qtde_rps + "</tipos:QuantidadeRps>";
                        strXml += "<tipos:ListaRps>";

                        strXml += string_xml;
                        strXml += "</tipos:ListaRps>";
                        strXml += "</LoteRps>";
                        strXml += "</EnviarLoteRpsEnvio>";

                        // Signing references the tipos:InfRps element, which must occur exactly
                        // once: zero gives code 4 and more than one gives code 5. A batch built
                        // from one XmlToString fragment meets this. The reference URI is taken
                        // from that element's attributes, and the signature is appended to the
                        // root.
                        Assinar(strXml, "tipos:InfRps", oCertificado);
                        VerificaAssinaturaXml();

                        break;
                    }
                #endregion
                #region "== SP - NFs-e (WebService MODELO 2 - SP) == "
                case (2):
                    {
                        // ToString("n2") follows the current culture. With dot grouping and comma
                        // decimals, 1234.5 gives "1.234,50"; it does not end in "00", so dots are
                        // dropped and the comma becomes a dot, giving "1234.50". 1234.0 gives
                        // "1.234,00", so the integer branch yields "1234". Only the last two
                        // characters are tested.
                        string vlrdeducao = (TotalDeducao.ToString("n2").EndsWith("00") == true) ? Convert.ToInt32(TotalDeducao).ToString().Replace(".", "") : TotalDeducao.ToString("n2").Replace(".", "").Replace(",", ".");

                        // Same conversion for the service total. Under that culture, 980.75
                        // becomes "980.75" and 980 becomes "980".
                        string vlrservicos = (Total.ToString("n2").EndsWith("00") == true) ? Convert.ToInt32(Total).ToString().Replace(".", "") : Total.ToString("n2").Replace(".", "").Replace(",", ".");

                        strXml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
                        strXml += "<PedidoEnvioRPS xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\">";
                        // The empty default namespace on Cabecalho takes it and its children out
                        // of the root namespace. The CNPJ comes from application settings, not
                        // from the cnpj argument.
                        strXml += "<Cabecalho Versao=\"1\" xmlns=\"\">";
                        strXml += "<CPFCNPJRemetente><CNPJ>" + MonitorFiscal.Properties.Settings.Default.SettingCnpj.Trim() + "</CNPJ></CPFCNPJRemetente>";

                        strXml += "</Cabecalho>";
                        strXml += string_xml;
                        strXml += "</PedidoEnvioRPS>";

                        // With an empty tag name, Assinar signs the whole document and appends the
                        // signature to the root, after the RPS fragment.
                        Assinar(strXml, "", oCertificado);
                        VerificaAssinaturaXml();

                        break;
                    }
                #endregion
                #region "== 4R - SISTEMAS (ABRASF - Padrão Nacional) == "
                case (5):
                    {
                        // Unlike branches 1 and 2, this one clears msg_erro before signing, so an
                        // error left by an earlier call does not block the send.
                        msg_erro = "";
                        strXml = "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>";
                        strXml += "<EnviarLoteRpsSincronoEnvio xmlns=\"http://www.abrasf.org.br/nfse.xsd\">";
                        // The batch number doubles as the Id attribute. Signing passes no tag
                        // name, though, so the reference covers the whole document rather than
                        // this Id.
                        strXml += "<LoteRps Id=\"" + numero_lote + "\" versao=\"2.00\">";
                        strXml += "<NumeroLote>" + numero_lote + "</NumeroLote>";
                        strXml += "<CpfCnpj>";
                        strXml += "<Cnpj>" + cnpj + "</Cnpj>";
                        strXml += " </CpfCnpj>";
                        strXml += "<InscricaoMunicipal>" + inscricao_municipal + "</InscricaoMunicipal>";
                        strXml += "<QuantidadeRps>" + Qtde_rps + "</QuantidadeRps>";
                        strXml += "<ListaRps>";
                        strXml += string_xml;
                        strXml += "</ListaRps>";
                        strXml += "</LoteRps>";
                        strXml += "</EnviarLoteRpsSincronoEnvio>";
                        Assinar(strXml, "", oCertificado);
                        VerificaAssinaturaXml();
                        break;
                    }
                #endregion
                #region "== NOTA CONTROL == "
                case (6):
                    {
                        // The fragment's own tc declaration is stripped because the envelope root
                        // declares the same prefix. The literal must match byte for byte,
                        // including the leading space, or the declaration stays.
                        string_xml = string_xml.Replace(" xmlns:tc=\"http://www.issnetonline.com.br/webserviceabrasf/vsd/tipos_complexos.xsd\"", "");

                        strXml = "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>";
                        strXml += "<EnviarLoteRpsEnvio xmlns:tc=\"http://www.issnetonline.com.br/webserviceabrasf/vsd/tipos_complexos.xsd\" xmlns=\"http://www.issnetonline.com.br/webserviceabrasf/vsd/servico_enviar_lote_rps_envio.xsd\">";
                        strXml += "<LoteRps>";
                        strXml += "<tc:NumeroLote>" + numero_lote + "</tc:NumeroLote>";
                        strXml += "<tc:CpfCnpj>";
                        // Exactly 14 characters is written as Cnpj; any other length, such as an
                        // 11-digit number, is written as Cpf. A null value throws here.
                        if (cnpj.Length == 14)//CNPJ
                        {
                            strXml += "<tc:Cnpj>" + cnpj + "</tc:Cnpj>";
                        }
                        else
                        {
                            strXml += "<tc:Cpf>" + cnpj + "</tc:Cpf>";
                        }
                        strXml += "</tc:CpfCnpj>";
                        strXml += "<tc:InscricaoMunicipal>" + inscricao_municipal + "</tc:InscricaoMunicipal>";
                        strXml += "<tc:QuantidadeRps>" + Qtde_rps + "</tc:QuantidadeRps>";
                        strXml += "<tc:ListaRps>";
                        strXml += string_xml;
                        strXml += "</tc:ListaRps>";
                        strXml += "</LoteRps>";
                        strXml += "</EnviarLoteRpsEnvio>";
                        msg_erro = "";
                        Assinar(strXml, "", oCertificado);
                        VerificaAssinaturaXml();
                        break;
                    }
                    #endregion
            }
        }

        /// <summary>
        /// Turns the status left by the latest Assinar into the shared fields: a nonzero vResultado
        /// becomes msg_erro, and success copies vXMLStringAssinado into XmlNfeDadosMsg. On failure
        /// XmlNfeDadosMsg keeps what it held before, so callers test msg_erro first. Call it
        /// straight after Assinar, since a later Assinar overwrites both inputs.
        /// </summary>
        void VerificaAssinaturaXml()
        {
            if (vResultado > 0)
            {
                msg_erro = "PROBLEMAS AO ASSINAR XML!\n\n[Erro]\n" + vResultadoString;
            }
            else
            {
                XmlNfeDadosMsg = vXMLStringAssinado;
            }
        }

        /// <summary>
        /// Sends XmlNfeDadosMsg to the service chosen by GeradorXML and tipo_acesso (ENVIO_LOTE,
        /// CONSULTA_LOTE, CANCELAR or CONSULTAR_RPS) and stores the reply text in XMLRetorno. Any
        /// other combination does nothing. Exceptions from the network, TLS or SOAP layers are
        /// caught once at the end. The message goes to ErroRetorno, and a dialog is shown even when
        /// mostrar_msgbox is false.
        /// </summary>
        void acessa_prefeitura(string tipo_acesso)
        {
            // Cleared first, so a null ErroRetorno after the call means no exception was caught
            // during this call.
            ErroRetorno = null;

            // A fresh WebProxy with no address and empty credentials is assigned to each client
            // used below. It replaces whatever proxy that client had before.
            WebProxy oProxy = new WebProxy();
            oProxy.Credentials = new NetworkCredential();

            try
            {

                switch (GeradorXML)
                {
                    #region "== TECNOSPEED == "
                    case (1):
                        {
                            wsGinfesH.Proxy = oProxy;
                            wsGinfesP.Proxy = oProxy;

                            // Every call in this branch except CancelarNfse takes this version 3
                            // header as its first argument; cancellation sends the data message
                            // alone.
                            string cabecalho = @"<tipos:cabecalho versao=""3"" xmlns:tipos=""http://www.ginfes.com.br/cabecalho_v03.xsd""><versaoDados>3</versaoDados></tipos:cabecalho>";
                            switch (tipo_acesso)
                            {
                                case ("ENVIO_LOTE"):
                                    {
                                        // The P client serves vAmbiente 1 and the H client every
                                        // other value. The same pattern repeats for each operation
                                        // in this branch.
                                        if (vAmbiente == 1)
                                        {
                                            wsGinfesP.ClientCertificates.Add(oCertificado);
                                            XMLRetorno = wsGinfesP.RecepcionarLoteRpsV3(cabecalho, XmlNfeDadosMsg);
                                        }
                                        else
                                        {
                                            wsGinfesH.ClientCertificates.Add(oCertificado);
                                            XMLRetorno = wsGinfesH.RecepcionarLoteRpsV3(cabecalho, XmlNfeDadosMsg);
                                        }

                                        break;
                                    }
                                case ("CONSULTA_LOTE"):
                                    {
                                        if (vAmbiente == 1)
                                        {
                                            wsGinfesP.ClientCertificates.Add(oCertificado);
                                            XMLRetorno = wsGinfesP.ConsultarLoteRpsV3(cabecalho, XmlNfeDadosMsg);
                                        }
                                        else
                                        {
                                            wsGinfesH.ClientCertificates.Add(oCertificado);
                                            XMLRetorno = wsGinfesH.ConsultarLoteRpsV3(cabecalho, XmlNfeDadosMsg);
                                        }
                                        break;
                                    }
                                case ("CANCELAR"):
                                    {
                                        if (vAmbiente == 1)
                                        {
                                            wsGinfesP.ClientCertificates.Add(oCertificado);
                                            XMLRetorno = wsGinfesP.CancelarNfse(XmlNfeDadosMsg);
                                        }
                                        else
                                        {
                                            wsGinfesH.ClientCertificates.Add(oCertificado);
                                            XMLRetorno = wsGinfesH.CancelarNfse(XmlNfeDadosMsg);
                                        }

                                        break;
                                    }
                                case ("CONSULTAR_RPS"):
                                    {
                                        if (vAmbiente == 1)
                                        {
                                            wsGinfesP.ClientCertificates.Add(oCertificado);
                                            XMLRetorno = wsGinfesP.ConsultarNfsePorRpsV3(cabecalho, XmlNfeDadosMsg);
                                        }
                                        else
                                        {
                                            wsGinfesH.ClientCertificates.Add(oCertificado);
                                            XMLRetorno = wsGinfesH.ConsultarNfsePorRpsV3(cabecalho, XmlNfeDadosMsg);
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    #endregion
                    #region "== SP - NFs-e (WebService MODELO 2 - SP) == "
                    case (2):
                        {
                            if (vAmbiente == 1)
                            {
                                wsNfeSP.Url = "https://nfe.prefeitura.sp.gov.br/ws/lotenfe.asmx?WSDL."; //url para o ambiente de produção.
                            }
                            else
                            {
                                wsNfeSP.Url = "https://testenfe.prefeitura.sp.gov.br/ws/lotenfe.asmx";  //url para o ambiente de homologação.
                            }

                            // The Url is reassigned on every call, so changing vAmbiente between
                            // calls takes effect on the next send. All four operations below use
                            // the same client and versaoNFeSP.
                            wsNfeSP.Proxy = oProxy;

                            switch (tipo_acesso)
                            {
                                case ("ENVIO_LOTE"):
                                    {
                                        wsNfeSP.ClientCertificates.Add(oCertificado);
                                        XMLRetorno = wsNfeSP.EnvioRPS(versaoNFeSP, XmlNfeDadosMsg);
                                        break;
                                    }
                                case ("CONSULTA_LOTE"):
                                    {
                                        wsNfeSP.ClientCertificates.Add(oCertificado);
                                        XMLRetorno = wsNfeSP.ConsultaLote(versaoNFeSP, XmlNfeDadosMsg);
                                        break;
                                    }
                                case ("CANCELAR"):
                                    {
                                        wsNfeSP.ClientCertificates.Add(oCertificado);
                                        XMLRetorno = wsNfeSP.CancelamentoNFe(versaoNFeSP, XmlNfeDadosMsg);
                                        break;
                                    }

                                case ("CONSULTAR_RPS"):
                                    {
                                        wsNfeSP.ClientCertificates.Add(oCertificado);
                                        XMLRetorno = wsNfeSP.ConsultaNFe(versaoNFeSP, XmlNfeDadosMsg);
                                        break;
                                    }

                            }


                            break;
                        }
                    #endregion
                    #region "== 4R - SISTEMAS == "
                    case (5):
                        {
                            // Each of the three operations has its own client pair. Only the
                            // client for the current vAmbiente gets its Url set, but both members
                            // of each pair get the proxy.
                            if (vAmbiente == 1)
                            {
                                ws4RPCosultaP.Url = "http://saomanuel.sistemas4r.com.br/abrasf/aconsultarnfseporrps.aspx?wsdl";
                            }
                            else
                            {
                                ws4RCosultaH.Url = "http://saomanuel.sistemas4r.com.br/abrasf/ahconsultarnfseporrps.aspx?wsdl";
                            }
                            ws4RCosultaH.Proxy = oProxy;
                            ws4RPCosultaP.Proxy = oProxy;



                            if (vAmbiente == 1)
                            {                          
                                ws4RPEnvioP.Url = "http://saomanuel.sistemas4r.com.br/abrasf/arecepcionarloterpssincrono.aspx?wsdl";
                            }
                            else
                            {
                                ws4REnvioH.Url = "http://saomanuel.sistemas4r.com.br/abrasf/ahrecepcionarloterpssincrono.aspx?wsdl";
                            }
                            ws4RPEnvioP.Proxy = oProxy;
                            ws4REnvioH.Proxy = oProxy;

                            

                            if (vAmbiente == 1)
                            {
                                ws4RCancelaP.Url = "http://saomanuel.sistemas4r.com.br/abrasf/acancelarnfse.aspx?wsdl";                      
                            }
                            else
                            {
                                ws4RCancelaH.Url = "http://saomanuel.sistemas4r.com.br/abrasf/ahcancelarnfse.aspx?wsdl";
                            }
                            ws4RCancelaP.Proxy = oProxy;
                            ws4RCancelaH.Proxy = oProxy;

                            switch (tipo_acesso)
                            {
                                case ("ENVIO_LOTE"):
                                    {
                                        if (vAmbiente == 1)
                                        {
                                            ws4RPEnvioP.ClientCertificates.Add(oCertificado);
                                            XMLRetorno = ws4RPEnvioP.Execute(XmlNfeDadosMsg);
                                        }
                                        else
                                        {
                                            ws4REnvioH.ClientCertificates.Add(oCertificado);
                                            XMLRetorno = ws4REnvioH.Execute(XmlNfeDadosMsg);
                                        }

                                        break;
                                    }
                                // CONSULTA_LOTE and CONSULTAR_RPS go to the same query client. The
                                // request that reaches it is whatever XmlNfeDadosMsg currently
                                // holds.
                                case ("CONSULTA_LOTE"):
                                    {
                                        if (vAmbiente == 1)
                                        {
                                            ws4RPCosultaP.ClientCertificates.Add(oCertificado);
                                            XMLRetorno = ws4RPCosultaP.Execute(XmlNfeDadosMsg);
                                        }
                                        else
                                        {
                                            ws4RCosultaH.ClientCertificates.Add(oCertificado);
                                            XMLRetorno = ws4RCosultaH.Execute(XmlNfeDadosMsg);
                                        }
                                        break;
                                    }
                                case ("CANCELAR"):
                                    {
                                        if (vAmbiente == 1)
                                        {
                                            ws4RCancelaP.ClientCertificates.Add(oCertificado);
                                            XMLRetorno = ws4RCancelaP.Execute(XmlNfeDadosMsg);
                                        }
                                        else
                                        {
                                            ws4RCancelaH.ClientCertificates.Add(oCertificado);
                                            XMLRetorno = ws4RCancelaH.Execute(XmlNfeDadosMsg);
                                        }
                                        break;
                                    }
                                case ("CONSULTAR_RPS"):
                                    {
                                        if (vAmbiente == 1)
                                        {
                                            ws4RPCosultaP.ClientCertificates.Add(oCertificado);
                                            XMLRetorno = ws4RPCosultaP.Execute(XmlNfeDadosMsg);
                                        }
                                        else
                                        {
                                            ws4RCosultaH.ClientCertificates.Add(oCertificado);
                                            XMLRetorno = ws4RCosultaH.Execute(XmlNfeDadosMsg);
                                        }

                                        break;
                                    }
                            }
                            break;

                        }
                    #endregion
                    #region "== NOTA CONTROL == "
                    case (6):
                        {


                            if (vAmbiente == 1)
                            {

                                wsNControl.Url = "http://www.issnetonline.com.br/webserviceabrasf/saovicente/servicos.asmx";

                            }
                            else
                            {
                                wsNControl.Url = "";

                            }


                            wsNControl.Proxy = oProxy;

                            switch (tipo_acesso)
                            {
                                case ("ENVIO_LOTE"):
                                    {
                                        wsNControl.ClientCertificates.Add(oCertificado);

                                        XMLRetorno = wsNControl.RecepcionarLoteRps(XmlNfeDadosMsg);
                                        // After the call returns, the sent request is written to
                                        // nota_servico\envio\xmlEnviado.xml under the program
                                        // folder, overwriting any earlier copy. If that folder is
                                        // missing, File.Create throws. The outer catch then sets
                                        // ErroRetorno even though XMLRetorno already holds the
                                        // reply.
                                        using (var fsSource = File.Create(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\envio\xmlEnviado.xml"))
                                        {
                                            StreamWriter escreve_txt = new StreamWriter(fsSource, Encoding.UTF8);
                                            escreve_txt.Write(XmlNfeDadosMsg);
                                            escreve_txt.Flush();
                                            escreve_txt.Close();
                                            fsSource.Close();
                                        }
                                        break;
                                    }
                                case ("CONSULTA_LOTE"):
                                    {
                                        wsNControl.ClientCertificates.Add(oCertificado);

                                        XMLRetorno = wsNControl.ConsultarLoteRps(XmlNfeDadosMsg);
                                        break;
                                    }
                                case ("CANCELAR"):
                                    {
                                        wsNControl.ClientCertificates.Add(oCertificado);

                                        XMLRetorno = wsNControl.CancelarNfse(XmlNfeDadosMsg);
                                        break;
                                    }

                                case ("CONSULTAR_RPS"):
                                    {
                                        wsNControl.ClientCertificates.Add(oCertificado);

                                        XMLRetorno = wsNControl.ConsultarNFSePorRPS(XmlNfeDadosMsg);
                                        break;
                                    }

                            }


                            break;
                        }
                        #endregion
                }
            }
            catch (System.Exception xcp)
            {
                // Because the exception stops here, callers never see it. They must read
                // ErroRetorno to tell a failed send from a successful one.
                ErroRetorno = xcp.Message;
                MessageBox.Show("ERRO AO TENTAR TRANSMITIR LOTE PARA A PREFEITURA DE SEU MUNICÍPIO!\n\n" + xcp.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }


        }

        #endregion

        #region "== WEBSERVICE TECNOSPEED == "
        /// <summary>
        /// Public entry for sending a batch. gerar_lote builds and signs it; it is transmitted only
        /// if msg_erro is then empty and the ENVIO_LOTE schema check passes. The reply lands in
        /// XMLRetorno and transport errors in ErroRetorno. A schema failure leaves both fields as
        /// earlier calls left them.
        /// </summary>
        public void enviar_lote(string string_xml, string DtInicial, string DtFinal, string Qtde_rps, Double TotalDeducao, Double Total, string numero_lote, string cnpj, string inscricao_municipal)
        {
            gerar_lote(string_xml, DtInicial, DtFinal, Qtde_rps, TotalDeducao, Total, numero_lote, cnpj, inscricao_municipal);
            if (string.IsNullOrEmpty(msg_erro))
            {
                if (validar("ENVIO_LOTE")) acessa_prefeitura("ENVIO_LOTE");
            }
        }

        /// <summary>
        /// Queries the processing status of a sent batch by its protocol number. The provider's
        /// query is built, signed for 1 and 5, sent unsigned for 6, and checked against the
        /// CONSULTA_LOTE schema before sending. GeradorXML 2 has no branch here, so strXml stays
        /// null. Assinar then returns a nonzero status, which VerificaAssinaturaXml turns into
        /// msg_erro.
        /// </summary>
        public void consulta_processamento_lote(string cnpj_, string inscricao_municipal_, string protocolo_)
        {
            string strXml = null;


            switch (GeradorXML)
            {
                #region "== TECNOSPEED == "
                case (1):
                    {
                        strXml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
                        // The ns3 and ns4 prefixes are declared on the root itself, so this
                        // request carries every namespace it needs.
                        strXml += "<ns3:ConsultarLoteRpsEnvio  xmlns:ns3=\"http://www.ginfes.com.br/servico_consultar_lote_rps_envio_v03.xsd\" xmlns:ns4=\"http://www.ginfes.com.br/tipos_v03.xsd\">";
                        strXml += "<ns3:Prestador>";
                        strXml += "<ns4:Cnpj>" + cnpj_ + "</ns4:Cnpj>";
                        strXml += "<ns4:InscricaoMunicipal>" + inscricao_municipal_ + "</ns4:InscricaoMunicipal>";
                        strXml += "</ns3:Prestador>";
                        strXml += "<ns3:Protocolo>" + protocolo_ + "</ns3:Protocolo>";
                        strXml += "</ns3:ConsultarLoteRpsEnvio>";

                        break;
                    }
                #endregion
                #region "== 4R - SISTEMAS == "
                case (5):
                    {
                        strXml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
                        // This branch declares the tc and ts prefixes and a default namespace, so
                        // Prestador and Protocolo are qualified by that default namespace.
                        strXml += "<ConsultarLoteRpsEnvio xmlns:tc=\"http://www.issnetonline.com.br/webserviceabrasf/vsd/tipos_complexos.xsd\" xmlns:ts=\"http://www.issnetonline.com.br/webserviceabrasf/vsd/tipos_simples.xsd\" xmlns=\"http://www.issnetonline.com.br/webserviceabrasf/vsd/servico_consultar_lote_rps_envio.xsd\">";
                        strXml += "<Prestador>";
                        strXml += "<tc:Cnpj>" + cnpj_ + "</tc:Cnpj>";
                        strXml += "<tc:InscricaoMunicipal>" + inscricao_municipal_ + "</tc:InscricaoMunicipal>";

                        strXml += "</Prestador>";
                        strXml += "<Protocolo>" + protocolo_ + "</Protocolo>";
                        strXml += "</ConsultarLoteRpsEnvio>";


                        break;
                    }
                #endregion

                #region "== NOTA CONTROL == "
                case (6):
                    {
                        strXml = "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>";
                        strXml += @"<ConsultarLoteRpsEnvio xmlns=""http://www.issnetonline.com.br/webserviceabrasf/vsd/servico_consultar_lote_rps_envio.xsd"" xmlns:ts=""http://www.issnetonline.com.br/webserviceabrasf/vsd/tipos_simples.xsd"" xmlns:tc=""http://www.issnetonline.com.br/webserviceabrasf/vsd/tipos_complexos.xsd"">";
                        strXml += "<Prestador>";
                        strXml += "<tc:CpfCnpj>";
                        // Exactly 14 characters becomes Cnpj, any other length Cpf, inside the
                        // tc:CpfCnpj wrapper this layout expects.
                        if (cnpj_.Length == 14)//CNPJ
                        {
                            strXml += "<tc:Cnpj>" + cnpj_ + "</tc:Cnpj>";
                        }
                        else
                        {
                            strXml += "<tc:Cpf>" + cnpj_ + "</tc:Cpf>";
                        }
                        strXml += "</tc:CpfCnpj>";
                        strXml += "<tc:InscricaoMunicipal>" + inscricao_municipal_ + "</tc:InscricaoMunicipal>";


                        strXml += "</Prestador>";
                        strXml += "<Protocolo>" + protocolo_ + "</Protocolo>";
                        strXml += "</ConsultarLoteRpsEnvio>";

                        try
                        {
                            // A copy of the request is written to
                            // nota_servico\envio\ConsultarLoteRpsEnvio.xml. Any error while
                            // writing it, such as a missing folder, is swallowed, so the query
                            // still goes out.
                            using (var fsSource = File.Create(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\envio\ConsultarLoteRpsEnvio.xml"))
                            {
                                StreamWriter escreve_txt = new StreamWriter(fsSource, Encoding.UTF8);
                                escreve_txt.Write(strXml);
                                escreve_txt.Flush();
                                escreve_txt.Close();
                                fsSource.Close();
                            }

                        }
                        catch
                        {

                        }

                        // Assigned directly because this branch skips Assinar. Without it,
                        // XmlNfeDadosMsg would still hold the previous request.
                        XmlNfeDadosMsg = strXml;
                        break;
                    }
                    #endregion
            }

            // Signing runs here for every GeradorXML except 6. msg_erro is not cleared in this
            // method, so an error from an earlier operation still stops the send below.
            if (GeradorXML != 6)
            {
                Assinar(strXml, "", oCertificado);
                VerificaAssinaturaXml();
            }

            if (string.IsNullOrEmpty(msg_erro))
            {
                if (validar("CONSULTA_LOTE")) acessa_prefeitura("CONSULTA_LOTE");
            }
        }

        /// <summary>
        /// Looks up the invoice issued for an RPS number and series, with the RPS type fixed at 1.
        /// The request is signed over the whole document for 1 and 2, signed for 5 with the "nao"
        /// marker, and sent unsigned for 6. It goes out without a validar check, unlike the other
        /// operations.
        /// </summary>
        public void consulta_nfe_porRPS(int rps, string cnpj_, string inscricao_municipal_, int serie)
        {
            string strXml = null;


            switch (GeradorXML)
            {
                #region "== TECNOSPEED == "
                case (1):
                    {
                        strXml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
                        strXml += "<ns3:ConsultarNfseRpsEnvio  xmlns:ns3=\"http://www.ginfes.com.br/servico_consultar_nfse_rps_envio_v03.xsd\" xmlns:ns4=\"http://www.ginfes.com.br/tipos_v03.xsd\">";
                        strXml += "<ns3:IdentificacaoRps>";
                        strXml += "<ns4:Numero>" + rps + "</ns4:Numero>";
                        strXml += "<ns4:Serie>" + serie + "</ns4:Serie>";
                        strXml += "<ns4:Tipo>1</ns4:Tipo>";
                        strXml += "</ns3:IdentificacaoRps>";
                        strXml += "<ns3:Prestador>";
                        strXml += "<ns4:Cnpj>" + cnpj_ + "</ns4:Cnpj>";
                        strXml += "<ns4:InscricaoMunicipal>" + inscricao_municipal_ + "</ns4:InscricaoMunicipal>";
                        strXml += "</ns3:Prestador>";
                        strXml += "</ns3:ConsultarNfseRpsEnvio>";

                        break;
                    }
                #endregion
                #region "== SP - NFs-e (WebService MODELO 2 - SP) == "
                case (2):
                    {
                        strXml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
                        // The root uses the p1 prefix, and no default namespace is declared.
                        // Cabecalho, Detalhe and their children are therefore written unqualified.
                        strXml += "<p1:PedidoConsultaNFe xmlns:p1=\"http://www.prefeitura.sp.gov.br/nfe\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">";
                        strXml += "<Cabecalho Versao=\"1\">";
                        strXml += "<CPFCNPJRemetente>";
                        strXml += "<CNPJ>" + cnpj_ + "</CNPJ>";
                        strXml += "</CPFCNPJRemetente>";
                        strXml += "</Cabecalho>";
                        strXml += "<Detalhe>";
                        strXml += "<ChaveRPS>";
                        strXml += "<InscricaoPrestador>" + inscricao_municipal_ + "</InscricaoPrestador>";
                        strXml += "<SerieRPS>" + serie + "</SerieRPS>";
                        strXml += "<NumeroRPS>" + rps + "</NumeroRPS>";
                        strXml += "</ChaveRPS>";
                        strXml += "</Detalhe>";
                        strXml += "</p1:PedidoConsultaNFe>";

                        break;
                    }
                #endregion
                #region "== 4R - SISTEMAS (ABRASF - Padrão Nacional) == "
                case (5):
                    {
                        strXml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
                        // Here the default namespace covers every element, and the CpfCnpj wrapper
                        // holds Cnpj for exactly 14 characters and Cpf otherwise.
                        strXml += "<ConsultarNfseRpsEnvio xmlns=\"http://www.abrasf.org.br/nfse.xsd\">";
                        strXml += "<IdentificacaoRps>";
                        strXml += "<Numero>" + rps + "</Numero>";
                        strXml += "<Serie>" + serie + "</Serie>";
                        strXml += "<Tipo>1</Tipo>";
                        strXml += "</IdentificacaoRps>";
                        strXml += "<Prestador>";
                        strXml += "<CpfCnpj>";
                        if (cnpj_.Length == 14)//CNPJ
                        {
                            strXml += "<Cnpj>" + cnpj_ + "</Cnpj>";
                        }
                        else
                        {
                            strXml += "<Cpf>" + cnpj_ + "</Cpf>";
                        }
                        strXml += "</CpfCnpj>";
                        strXml += "<InscricaoMunicipal>" + inscricao_municipal_ + "</InscricaoMunicipal>";
                        strXml += "</Prestador>";
                        strXml += "</ConsultarNfseRpsEnvio>";

                        break;
                    }
                #endregion
                #region "== NOTA CONTROL == "
                case (6):
                    {
                        strXml = "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>";
                        strXml += "<ConsultarNfseRpsEnvio xmlns=\"http://www.issnetonline.com.br/webserviceabrasf/vsd/servico_consultar_nfse_rps_envio.xsd\" xmlns:tc=\"http://www.issnetonline.com.br/webserviceabrasf/vsd/tipos_complexos.xsd\" xmlns:ts=\"http://www.issnetonline.com.br/webserviceabrasf/vsd/tipos_simples.xsd\">";
                        strXml += "<IdentificacaoRps>";
                        strXml += "<tc:Numero>" + rps + "</tc:Numero>";
                        strXml += "<tc:Serie>" + serie + "</tc:Serie>";
                        strXml += "<tc:Tipo>1</tc:Tipo>";
                        strXml += "</IdentificacaoRps>";
                        strXml += "<Prestador>";
                        strXml += "<tc:CpfCnpj>";
                        if (cnpj_.Length == 14)//CNPJ
                        {
                            strXml += "<tc:Cnpj>" + cnpj_ + "</tc:Cnpj>";
                        }
                        else
                        {
                            strXml += "<tc:Cpf>" + cnpj_ + "</tc:Cpf>";
                        }
                        strXml += "</tc:CpfCnpj>";
                        strXml += "<tc:InscricaoMunicipal>" + inscricao_municipal_ + "</tc:InscricaoMunicipal>";
                        strXml += "</Prestador>";
                        strXml += "</ConsultarNfseRpsEnvio>";

                        // Assigned directly because GeradorXML 6 is not signed below; otherwise
                        // the send would use the previous request.
                        XmlNfeDadosMsg = strXml;
                        break;
                    }
                    #endregion
            }
            if (GeradorXML != 6 && GeradorXML != 5)
            {
                // msg_erro is cleared before signing in both signed branches, so an earlier error
                // does not block this query. For GeradorXML 6 it is left as it was.
                msg_erro = "";
                Assinar(strXml, "", oCertificado);
                VerificaAssinaturaXml();
            }
            else if (GeradorXML == 5)
            {
                msg_erro = "";
                // For GeradorXML 5, Assinar treats "nao" like an empty tag name: the reference URI
                // is empty and the signature covers the whole document. Under any other
                // GeradorXML, Assinar would look for an element literally named nao and return
                // code 4.
                Assinar(strXml, "nao", oCertificado);
                VerificaAssinaturaXml();
            }
            if (string.IsNullOrEmpty(msg_erro))
            {
                // Sent without validar, so an invalid request is rejected only by the service, and
                // its reply lands in XMLRetorno.
                acessa_prefeitura("CONSULTAR_RPS");
            }
        }

        /// <summary>
        /// Cancels an issued invoice. monta_xml_cancelamento builds the request, and its return
        /// value becomes XmlNfeDadosMsg. Every GeradorXML other than 2 and 5 is then signed here,
        /// and every path runs the CANCELAR schema check before transmission. For 5 the request
        /// goes out unsigned. Failures before sending surface in msg_erro, and the service reply in
        /// XMLRetorno.
        /// </summary>
        public void cancelamento(string inscricao_municipal, string numero_nota, string cod_cidade, string motivo_cancelamento, string cnpj_)
        {
            XmlNfeDadosMsg = monta_xml_cancelamento(inscricao_municipal, numero_nota, cod_cidade, motivo_cancelamento, cnpj_);
            if (string.IsNullOrEmpty(msg_erro))
            {
                // São Paulo's (2) comes back from monta_xml_cancelamento already signed.
                if (GeradorXML != 5 && GeradorXML != 2)
                {
                    Assinar(XmlNfeDadosMsg, "", oCertificado);
                    VerificaAssinaturaXml();
                    if (string.IsNullOrEmpty(msg_erro))
                    {
                        if (validar("CANCELAR")) acessa_prefeitura("CANCELAR");
                    }
                }
                else
                {
                    if (validar("CANCELAR")) acessa_prefeitura("CANCELAR");
                }
            }
        }

        /// <summary>
        /// Returns the cancellation request text for the current GeradorXML, starting from a UTF-8
        /// declaration. Branch 6 replaces that declaration with an ISO-8859-1 one. A build error
        /// sets msg_erro to a fixed message and returns the text assembled so far. An unknown
        /// GeradorXML returns the bare declaration.
        /// </summary>
        string monta_xml_cancelamento(string inscricao_municipal, string numero_nota, string cod_cidade, string motivo_cancelamento, string cnpj_)
        {
            string strXml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";

            switch (GeradorXML)
            {
                #region "== TECNOSPEED == "
                case (1):
                    {
                        try
                        {
                            // The namespaces here are the unversioned ones, unlike the v03 URIs
                            // used by the send and query requests for this same GeradorXML.
                            strXml += "<CancelarNfseEnvio xmlns=\"http://www.ginfes.com.br/servico_cancelar_nfse_envio\" xmlns:tipos=\"http://www.ginfes.com.br/tipos\">";
                            strXml += "<Prestador>";
                            strXml += "<tipos:Cnpj>" + cnpj_ + "</tipos:Cnpj>";
                            strXml += "<tipos:InscricaoMunicipal>" + inscricao_municipal + "</tipos:InscricaoMunicipal>";
                            strXml += "</Prestador>";
                            strXml += "<NumeroNfse>" + numero_nota + "</NumeroNfse>";
                            strXml += "</CancelarNfseEnvio>";
                            XmlNfeDadosMsg = strXml;
                            Assinar(XmlNfeDadosMsg, "", oCertificado);
                            VerificaAssinaturaXml();
                            if (string.IsNullOrEmpty(msg_erro))
                            {
                                if (validar("CONSULTAR_RPS")) acessa_prefeitura("CONSULTAR_RPS");
                            }
                        }
                        catch
                        {
                            msg_erro = "PROBLEMAS AO MONTAR XML DE CANCELAMENTO!";
                        }
                        break;
                    }
                #endregion
                #region "== SP - NFs-e (WebService MODELO 2 - SP) == "
                case (2):
                    {
                        // The root uses the default namespace, and Cabecalho and Detalhe each
                        // reset it to empty, so their children are unqualified.
                        strXml += "<PedidoCancelamentoNFe xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\">";
                        strXml += "<Cabecalho Versao=\"1\" xmlns=\"\">";
                        strXml += "<CPFCNPJRemetente>";
                        strXml += "<CNPJ>" + MonitorFiscal.Properties.Settings.Default.SettingCnpj + "</CNPJ>";
                        strXml += "</CPFCNPJRemetente>";
                        strXml += "<transacao>true</transacao>"; //true:realizar o envio sincrono;false: efetua uma chamada assincrona e o processamento permanece em fila para ser realizado posteriormente.
                        strXml += "</Cabecalho>";



                        strXml += "<Detalhe xmlns=\"\">";

                        strXml += "<ChaveNFe>";
                        strXml += "<InscricaoPrestador>" + inscricao_municipal + "</InscricaoPrestador>";
                        strXml += "<NumeroNFe>" + numero_nota + "</NumeroNFe>";
                        strXml += "</ChaveNFe>";

                        // The cancellation signature covers the municipal registration left-padded
                        // with zeros to 8 characters plus the invoice number padded to 12.
                        // Example: "1234567" and "89" give "01234567000000000089". Longer inputs
                        // are not truncated, so the string then exceeds 20 characters.
                        string msg_assinatura = inscricao_municipal.PadLeft(8, '0') + numero_nota.PadLeft(12, '0');
                        // If AssinaRPS fails, it sets msg_erro and returns null. The element is
                        // then written empty, and the check below skips the XML signature.
                        string sAssinatura = AssinaRPS(oCertificado, msg_assinatura);

                        strXml += "<AssinaturaCancelamento>" + sAssinatura + "</AssinaturaCancelamento>";
                        strXml += "</Detalhe>";
                        strXml += "</PedidoCancelamentoNFe>";

                        // This branch checks vResultado itself instead of calling
                        // VerificaAssinaturaXml, so XmlNfeDadosMsg is not touched here. The signed
                        // text travels back only as the return value.
                        if (string.IsNullOrEmpty(msg_erro))
                        {
                            Assinar(strXml, "", oCertificado);
                            if (vResultado > 0)
                            {
                                msg_erro = "PROBLEMAS AO ASSINAR XML!\n\n[Erro]\n" + vResultadoString;
                            }
                            else
                            {
                                strXml = vXMLStringAssinado;
                            }
                        }

                        break;
                    }
                #endregion
                #region "== 4R - SISTEMAS (ABRASF - Padrão Nacional) == "
                case (5):
                    {
                        try
                        {
                            strXml += "<CancelarNfseEnvio xmlns=\"http://www.abrasf.org.br/nfse.xsd\">";
                            strXml += "<Pedido>";
                            // The Id is "cancela_" plus the invoice number, for example
                            // "cancela_152". The request leaves this method unsigned.
                            strXml += "<InfPedidoCancelamento Id=\"cancela_" + numero_nota + "\">";
                            strXml += "<IdentificacaoNfse>";
                            strXml += "<Numero>" + numero_nota + "</Numero>";
                            strXml += "<CpfCnpj>";
                            // Both Cpf and Cnpj elements are always written, with the unused one
                            // empty. Exactly 14 characters fills Cnpj; any other length fills Cpf.
                            if (cnpj_.Length == 14)//CNPJ
                            {
                                strXml += "<Cpf/>";
                                strXml += "<Cnpj>" + cnpj_ + "</Cnpj>";
                            }
                            else
                            {
                                strXml += "<Cpf>" + cnpj_ + "</Cpf>";
                                strXml += "<Cnpj/>";
                            }
                            strXml += "</CpfCnpj>";
                            strXml += "<InscricaoMunicipal>" + inscricao_municipal + "</InscricaoMunicipal>";
                            strXml += "<CodigoMunicipio>" + cod_cidade + "</CodigoMunicipio>";

                            strXml += "</IdentificacaoNfse>";
                            strXml += "<CodigoCancelamento>1</CodigoCancelamento>";
                            strXml += "</InfPedidoCancelamento>";
                            strXml += "</Pedido>";
                            strXml += "</CancelarNfseEnvio>";
                            XmlNfeDadosMsg = strXml;
                        }
                        catch
                        {
                            msg_erro = "PROBLEMAS AO MONTAR XML DE CANCELAMENTO!";
                        }
                        break;
                    }
                #endregion
                #region "== NOTA CONTROL == "
                case (6):
                    {
                        try
                        {
                            msg_erro = "";
                            // The UTF-8 declaration started above is discarded by assigning strXml
                            // afresh with an ISO-8859-1 declaration.
                            strXml = "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>";
                            strXml += "<p1:CancelarNfseEnvio xmlns:ts=\"http://www.issnetonline.com.br/webserviceabrasf/vsd/tipos_simples.xsd\" xmlns:tc=\"http://www.issnetonline.com.br/webserviceabrasf/vsd/tipos_complexos.xsd\" xmlns:p1=\"http://www.issnetonline.com.br/webserviceabrasf/vsd/servico_cancelar_nfse_envio.xsd\">";
                            strXml += "<Pedido>";
                            strXml += "<tc:InfPedidoCancelamento>";
                            strXml += "<tc:IdentificacaoNfse>";
                            strXml += "<tc:Numero>" + numero_nota + "</tc:Numero>";
                            // In this layout the Cnpj or Cpf element sits directly inside
                            // IdentificacaoNfse, with no CpfCnpj wrapper.
                            if (cnpj_.Length == 14)//CNPJ
                            {
                                strXml += "<tc:Cnpj>" + cnpj_ + "</tc:Cnpj>";
                            }
                            else
                            {
                                strXml += "<tc:Cpf>" + cnpj_ + "</tc:Cpf>";
                            }

                            strXml += "<tc:InscricaoMunicipal>" + inscricao_municipal + "</tc:InscricaoMunicipal>";
                            strXml += "<tc:CodigoMunicipio>" + cod_cidade + "</tc:CodigoMunicipio>";

                            strXml += "</tc:IdentificacaoNfse>";
                            strXml += "<tc:CodigoCancelamento>1</tc:CodigoCancelamento>";
                            strXml += "</tc:InfPedidoCancelamento>";
                            strXml += "</Pedido>";
                            strXml += "</p1:CancelarNfseEnvio>";
                            XmlNfeDadosMsg = strXml;
                            //assina o xml de envio
                            Assinar(XmlNfeDadosMsg, "", oCertificado);
                            VerificaAssinaturaXml();
                            if (string.IsNullOrEmpty(msg_erro))
                            {
                                if (validar("CONSULTAR_RPS")) acessa_prefeitura("CONSULTAR_RPS");

                            }
                        }
                        catch
                        {
                            msg_erro = "PROBLEMAS AO MONTAR XML DE CANCELAMENTO!";
                        }
                        break;
                    }
                    #endregion
            }
            return strXml;
        }

        /// <summary>
        /// Assembles, in the local strXml only, a query for an RPS by number, series and type 0 for
        /// GeradorXML 1, 5 or 6. Any other value leaves just the declaration.
        /// </summary>
        public void consultar_rps_pendente(string rps_, string serie_, string inscricao_municipal_, string cnpj_)
        {
            string strXml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";

            switch (GeradorXML)
            {
                #region "== TECNOSPEED == "
                case (1):

                    {
                        try
                        {
                            strXml += "<ConsultarNfseRpsEnvio xmlns=\"http://www.ginfes.com.br/servico_consultar_nfse_rps_envio\" xmlns:tipos=\"http://www.ginfes.com.br/tipos\">";
                            strXml += "<IdentificacaoRps>";
                            strXml += "<tipos:Numero>" + rps_ + "</tipos:Numero>";
                            strXml += "<tipos:Serie>" + serie_ + "</tipos:Serie>";
                            strXml += "<tipos:Tipo>0</tipos:Tipo>";
                            strXml += "</IdentificacaoRps>";
                            strXml += "<Prestador>";
                            strXml += "<tipos:Cnpj>" + cnpj_ + "</tipos:Cnpj>";
                            strXml += "<tipos:InscricaoMunicipal>" + inscricao_municipal_ + "</tipos:InscricaoMunicipal>";
                            strXml += "</Prestador>";
                            strXml += "</ConsultarNfseRpsEnvio>";
                        }

                        catch
                        {
                            msg_erro = "PROBLEMAS AO MONTAR XML DE CONSULTA!";
                        }
                        break;
                    }
                #endregion
                #region "== 4R - SISTEMAS (ABRASF - Padrão Nacional) == "
                case (5):
                    {
                        try
                        {
                            strXml += "<ConsultarNfseRpsEnvio xmlns=\"http://www.abrasf.org.br/nfse.xsd\">";
                            strXml += "<IdentificacaoRps>";
                            strXml += "<tipos:Numero>" + rps_ + "</tipos:Numero>";
                            strXml += "<tipos:Serie>" + serie_ + "</tipos:Serie>";
                            strXml += "<tipos:Tipo>0</tipos:Tipo>";
                            strXml += "</IdentificacaoRps>";
                            strXml += "<Prestador>";
                            strXml += "<tipos:Cnpj>" + cnpj_ + "</tipos:Cnpj>";
                            strXml += "<tipos:InscricaoMunicipal>" + inscricao_municipal_ + "</tipos:InscricaoMunicipal>";
                            strXml += "</Prestador>";
                            strXml += "</ConsultarNfseRpsEnvio>";
                        }
                        catch
                        {
                            msg_erro = "PROBLEMAS AO MONTAR XML DE CONSULTA!";
                        }
                        break;
                    }
                #endregion
                #region "== NOTA CONTROL == "
                case (6):
                    {
                        try
                        {
                            strXml += "<ConsultarNfseRpsEnvio xmlns:ts=\"http://www.issnetonline.com.br/webserviceabrasf/vsd/tipos_simples.xsd\"xmlns:tc=\"http://www.issnetonline.com.br/webserviceabrasf/vsd/tipos_complexos.xsd\"xmlns=\"http://www.issnetonline.com.br/webserviceabrasf/vsd/servico_consultar_nfse_rps_envio.xsd\">";
                            strXml += "<IdentificacaoRps>";
                            strXml += "<tipos:Numero>" + rps_ + "</tipos:Numero>";
                            strXml += "<tipos:Serie>" + serie_ + "</tipos:Serie>";
                            strXml += "<tipos:Tipo>0</tipos:Tipo>";
                            strXml += "</IdentificacaoRps>";
                            strXml += "<Prestador>";
                            strXml += "<tipos:Cnpj>" + cnpj_ + "</tipos:Cnpj>";
                            strXml += "<tipos:InscricaoMunicipal>" + inscricao_municipal_ + "</tipos:InscricaoMunicipal>";
                            strXml += "</Prestador>";
                            strXml += "</ConsultarNfseRpsEnvio>";
                        }
                        catch
                        {
                            msg_erro = "PROBLEMAS AO MONTAR XML DE CONSULTA!";
                        }
                        break;
                    }
                    #endregion
            }
        }

        /// <summary>
        /// Signs pArqXMLAssinar with an enveloped XML-DSig signature. It reports through vResultado
        /// and vResultadoString and, on success, vXMLStringAssinado; it does not throw, because
        /// every step is wrapped. pUri names the element whose attribute supplies the reference
        /// URI; empty, or "nao" when GeradorXML is 5, signs the whole document. The key comes from
        /// the current user's personal store, not from pCertificado.
        /// </summary>
        public void Assinar(string pArqXMLAssinar, string pUri, X509Certificate2 pCertificado)
        {
            string strAssinado = pArqXMLAssinar;
            // Status is reset on entry so an earlier call's error cannot carry into this one. Each
            // failure branch below overwrites both fields.
            vResultado = 0;
            vResultadoString = "ASSINATURA REALIZADA COM SUCESSO!";

            try
            {
                //Variáveis de uso Interno
                string strCertificado = "";
                if (pCertificado != null)
                {
                    // Only the Subject distinguished name of pCertificado is used. The store
                    // search below passes validOnly false, so expired or untrusted certificates
                    // with that exact subject also match, and the first match supplies the key.
                    strCertificado = pCertificado.Subject.ToString();
                }
                X509Certificate2 dCertificado = new X509Certificate2();
                X509Store dStore = new X509Store("MY", StoreLocation.CurrentUser);
                // OpenExistingOnly makes a missing store throw, which lands in the outer catch as
                // code 1.
                dStore.Open(OpenFlags.OpenExistingOnly);
                X509Certificate2Collection xCertCollection = dStore.Certificates;
                X509Certificate2Collection xCertFilterCollection = xCertCollection.Find(X509FindType.FindBySubjectDistinguishedName, strCertificado, false);
                //
                if (xCertFilterCollection.Count == 0)
                {
                    vResultado = 2;
                    vResultadoString = "PROBLEMAS COM O CERTIFICADO DIGITAL!";
                }
                else
                {
                    dCertificado = xCertFilterCollection[0];
                    string cert = dCertificado.GetKeyAlgorithm().ToString();

                    //Verifica se e um Arquivo XML
                    XmlDocument doc = new XmlDocument();
                    // Whitespace between elements is dropped on load. The signed output therefore
                    // differs in layout from the input, and only vXMLStringAssinado matches the
                    // signature.
                    doc.PreserveWhitespace = false;
                    try
                    {
                        doc.LoadXml(strAssinado);
                        // The two branches differ only in that GeradorXML 5 also treats "nao" as
                        // no tag. A tag name is matched as written, prefix included (for example
                        // "tipos:InfRps"), and must occur exactly once; otherwise code 4 or 5 is
                        // set and signing is skipped.
                        if (GeradorXML == 5)
                        {
                            // Pega o elemento a ser assinado
                            if (!string.IsNullOrEmpty(pUri) && pUri != "nao")
                            {
                                int qtdeElementos = doc.GetElementsByTagName(pUri).Count;
                                if (qtdeElementos == 0)
                                {
                                    vResultado = 4;
                                    vResultadoString = "A tag de assinatura " + pUri.Trim() + " NÃO EXISTE";

                                }
                                else if (qtdeElementos > 1)
                                {
                                    vResultado = 5;
                                    vResultadoString = "A tag de assinatura " + pUri.Trim() + " NÃO É ÚNICA";
                                }
                            }
                        }
                        else
                        {
                            // Pega o elemento a ser assinado
                            if (!string.IsNullOrEmpty(pUri))
                            {
                                int qtdeElementos = doc.GetElementsByTagName(pUri).Count;
                                if (qtdeElementos == 0)
                                {
                                    vResultado = 4;
                                    vResultadoString = "A tag de assinatura " + pUri.Trim() + " NÃO EXISTE";

                                }
                                else if (qtdeElementos > 1)
                                {
                                    vResultado = 5;
                                    vResultadoString = "A tag de assinatura " + pUri.Trim() + " NÃO É ÚNICA";
                                }
                            }
                        }



                        // Signing runs only when the tag checks left vResultado at 0. Codes 4 and
                        // 5 return without touching vXMLStringAssinado.
                        if (vResultado == 0)
                        {
                            try
                            {


                                // Cria o objeto que irá assinar o xml
                                SignedXml signedXml = new SignedXml(doc);
                                // Adiciona a chave privada em SignedXml
                                signedXml.SigningKey = dCertificado.PrivateKey;
                                // Recupera a refrência da assinatura
                                Reference reference = new Reference();

                                if (GeradorXML == 5)
                                {

                                    if (!string.IsNullOrEmpty(pUri) && pUri != "nao")
                                    {
                                        // For GeradorXML 5 only the Id attribute is used: an
                                        // element with Id="lote7" gives the URI "#lote7". An
                                        // element without Id leaves the URI at its default.
                                        System.Xml.XmlAttributeCollection elemAtributos = doc.GetElementsByTagName(pUri).Item(0).Attributes;
                                        foreach (XmlAttribute atributo in elemAtributos)
                                        {
                                            if (GeradorXML == 5)
                                            {
                                                if (atributo.Name == "Id") reference.Uri = "#" + atributo.InnerText;
                                            }
                                            else
                                            {
                                                reference.Uri = "#" + atributo.InnerText;
                                            }
                                        }
                                    }
                                    else
                                        reference.Uri = "";
                                }
                                else
                                {
                                    //
                                    if (!string.IsNullOrEmpty(pUri))
                                    {
                                        // Here every attribute is visited and the last one wins.
                                        // An element with only id="r1" gives "#r1". An element
                                        // with several attributes uses the last one's value
                                        // whatever its name, and one with none leaves the URI at
                                        // its default.
                                        System.Xml.XmlAttributeCollection elemAtributos = doc.GetElementsByTagName(pUri).Item(0).Attributes;
                                        foreach (XmlAttribute atributo in elemAtributos)
                                        {
                                            reference.Uri = "#" + atributo.InnerText;
                                        }
                                    }
                                    else
                                        reference.Uri = "";
                                }

                                // Define o tipo da assinatura 
                                XmlDsigEnvelopedSignatureTransform envelopedXsigantura = new XmlDsigEnvelopedSignatureTransform();
                                // Adiciona o atributo da assinatuta
                                reference.AddTransform(envelopedXsigantura);

                                // The enveloped transform removes the signature from the digest
                                // input, and inclusive C14N then fixes the serialization, applied
                                // in that order. Dropping or reordering them changes the digest
                                // the receiver recomputes.
                                XmlDsigC14NTransform c14 = new XmlDsigC14NTransform();
                                reference.AddTransform(c14);

                                signedXml.AddReference(reference);
                                // Passa-se o certificado para o KeyInfo
                                KeyInfo keyInfo = new KeyInfo();
                                // The signing certificate travels in KeyInfo as X509 data, so the
                                // receiver can check the signature against it.
                                keyInfo.AddClause(new KeyInfoX509Data(dCertificado));
                                signedXml.KeyInfo = keyInfo;
                                //Efetua a assinatura do arquivo
                                signedXml.ComputeSignature();
                                //captura a parte da assinatura.
                                XmlElement xmlDigitalSignature = signedXml.GetXml();

                                //insere a assinatura em um novo aquivo xml.
                                if (GeradorXML == 6)
                                    (doc.DocumentElement["Pedido"] ?? doc.DocumentElement).AppendChild(doc.ImportNode(xmlDigitalSignature, true));
                                else if (GeradorXML == 5)
                                {
                                    if (!string.IsNullOrEmpty(pUri) && pUri != "nao")
                                    {
                                        string pedido_ = doc.DocumentElement["LoteRps"].ChildNodes[4].ChildNodes[0].OuterXml;
                                        doc.DocumentElement.AppendChild(doc.ImportNode(xmlDigitalSignature, true));
                                    }
                                    else
                                    {
                                        doc.DocumentElement.AppendChild(doc.ImportNode(xmlDigitalSignature, true));
                                    }
                                }
                                else
                                    doc.DocumentElement.AppendChild(doc.ImportNode(xmlDigitalSignature, true));

                                // By now the signature has been appended as the last child of the
                                // root. For GeradorXML 6 it goes inside the root's Pedido element
                                // when one exists. The serialized document becomes
                                // vXMLStringAssinado.
                                XMLDoc = new XmlDocument();
                                XMLDoc.PreserveWhitespace = false;
                                XMLDoc = doc;
                                vXMLStringAssinado = XMLDoc.OuterXml;
                            }
                            catch (Exception ex)
                            {
                                // A certificate without a private key leaves SigningKey null, and
                                // ComputeSignature then throws into this catch as code 6 with the
                                // exception text.
                                vResultado = 6;
                                vResultadoString = "ERRO AO ASSINAR DOCUMENTO! - " + ex.Message;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Code 3 covers any exception raised after a certificate was found and
                        // outside the signing block, including a LoadXml failure on malformed or
                        // null input.
                        vResultado = 3;
                        vResultadoString = "XML NÃO FORMADO CORRETAMENTE! - " + ex.Message;
                    }

                }
            }
            catch (Exception ex)
            {
                // Code 1 covers exceptions from the certificate lookup itself. The exception text
                // is appended directly after the fixed message, without a separator.
                vResultado = 1;
                vResultadoString = "PROBLEMAS AO ACESSAR CERTIFICADO DIGITAL!" + ex.Message;
            }

        }

        /// <summary>
        /// Returns the Base64 RSA PKCS#1 v1.5 signature of the SHA-1 hash of the ASCII bytes of
        /// sAssinatura, using cert's own private key. Non-ASCII characters are encoded as '?'
        /// before hashing. On failure it writes msg_erro and returns null. It does not clear
        /// msg_erro on success.
        /// </summary>
        public string AssinaRPS(X509Certificate2 cert, string sAssinatura)
        {

            string sRetorno = null;
            try
            {

                System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
                RSACryptoServiceProvider key = new RSACryptoServiceProvider();
                // The key must be an RSACryptoServiceProvider. Any other key type makes the cast
                // yield null, and the formatter constructor then throws into the catch.
                key = cert.PrivateKey as RSACryptoServiceProvider;
                byte[] sArquivo = ascii.GetBytes(sAssinatura);
                RSAPKCS1SignatureFormatter assinar = new RSAPKCS1SignatureFormatter(key);
                SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
                byte[] hash = sha1.ComputeHash(sArquivo);
                // The formatter needs the hash name to place the SHA-1 identifier in the PKCS#1
                // padding; the hash itself is computed separately just above.
                assinar.SetHashAlgorithm("SHA1");

                sArquivo = assinar.CreateSignature(hash);
                sRetorno = Convert.ToBase64String(sArquivo);
            }
            catch (Exception e)
            {
                msg_erro = "PROBLEMAS COM A ASSINATURA!\n\n[Erro]\n" + e.Message;
            }
            return sRetorno;
        }

        /// <summary>
        /// Checks XmlNfeDadosMsg against one schema chosen by GeradorXML and tipo_ (ENVIO_LOTE,
        /// CONSULTA_LOTE, CANCELAR or VALIDANDO). It returns true only if the whole document reads
        /// without error; any other combination returns false with no message. XmlNfeDadosMsg is
        /// parsed before any try block, so null or malformed text throws to the caller.
        /// </summary>
        public bool validar(string tipo_)
        {
            bool bRetorno = false;
            // With ValidationType.Schema and no ValidationEventHandler, the reader throws on the
            // first schema error. Each call therefore reports at most one message.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ValidationType = ValidationType.Schema;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(XmlNfeDadosMsg);

            // Cleared on every call, so the list reflects only this validation.
            erros_validacao.Clear();


            switch (GeradorXML)
            {
                #region "== TECNOSPEED == "
                case (1):
                    {
                        switch (tipo_)
                        {
                            case ("ENVIO_LOTE"):
                                {
                                    #region "== TECNOSPEED == "
                                    try
                                    {
                                        // The schema path is under the program folder. A missing
                                        // or unreadable file throws inside the try and is reported
                                        // exactly like an invalid document. Schemas it imports are
                                        // resolved relative to its own location.
                                        settings.Schemas.Add(null, AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\schemas\ginfes\servico_enviar_lote_rps_envio_v03.xsd");
                                        XmlReader readerA = XmlReader.Create(new StringReader(doc.InnerXml), settings);
                                        // The empty loop reads the whole document; reading is what
                                        // drives schema validation, and reaching the end means no
                                        // error was found.
                                        while (readerA.Read())
                                        {

                                        }

                                        bRetorno = true;
                                    }
                                    catch (System.Exception xcp)
                                    {
                                        // mostrar_msgbox is consulted only in the ENVIO_LOTE
                                        // cases. The other send-time checks always show a dialog
                                        // and leave erros_validacao empty.
                                        if (mostrar_msgbox)
                                            MessageBox.Show("ERRO AO VALIDAR ARQUIVO DE LOTE!\n\n" + xcp.Message, "Erro na validação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        else
                                            erros_validacao.Add(xcp.Message);
                                        bRetorno = false;
                                    }
                                    #endregion
                                    break;
                                }
                            case ("CONSULTA_LOTE"):
                                {
                                    #region "== TECNOSPEED == "
                                    try
                                    {
                                        settings.Schemas.Add(null, AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\schemas\ginfes\servico_consultar_lote_rps_envio_v03.xsd");
                                        XmlReader readerA = XmlReader.Create(new StringReader(doc.InnerXml), settings);
                                        while (readerA.Read())
                                        {

                                        }
                                        bRetorno = true;
                                    }
                                    catch (System.Exception xcp)
                                    {
                                        MessageBox.Show("ERRO AO VALIDAR ARQUIVO DE CONSULTA DE LOTE!\n\n" + xcp.Message, "Erro na validação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        bRetorno = false;
                                    }
                                    #endregion
                                    break;
                                }
                            case ("CANCELAR"):
                                {
                                    #region "== TECNOSPEED == "
                                    try
                                    {
                                        settings.Schemas.Add(null, AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\schemas\ginfes\servico_cancelar_nfse_envio_v03.xsd");
                                        XmlReader readerA = XmlReader.Create(new StringReader(doc.InnerXml), settings);
                                        while (readerA.Read())
                                        {

                                        }
                                        bRetorno = true;
                                    }
                                    catch (System.Exception xcp)
                                    {
                                        MessageBox.Show("ERRO AO VALIDAR ARQUIVO DE CANCELAMENTO!\n\n" + xcp.Message, "Erro na validação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        bRetorno = false;
                                    }
                                    #endregion
                                    break;
                                }
                            // VALIDANDO is the only case that never shows a dialog. It validates
                            // against the provider's types schema and records the message in
                            // erros_validacao.
                            case ("VALIDANDO"):
                                {
                                    #region "== TECNOSPEED == "
                                    try
                                    {
                                        settings.Schemas.Add(null, AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\schemas\ginfes\tipos_v03.xsd");
                                        XmlReader readerA = XmlReader.Create(new StringReader(doc.InnerXml), settings);
                                        while (readerA.Read())
                                        {

                                        }
                                        bRetorno = true;
                                    }
                                    catch (Exception xcp)
                                    {
                                        erros_validacao.Add(xcp.Message);
                                        bRetorno = false;
                                    }
                                    #endregion
                                    break;
                                }
                        }
                        break;
                    }
                #endregion
                #region "== SP - NFs-e (WebService MODELO 2 - SP) == "
                case (2):
                    {
                        switch (tipo_)
                        {
                            case ("ENVIO_LOTE"):
                                {
                                    #region "== WebService 4RSistemas == "
                                    try
                                    {
                                        // GeradorXML 2 loads its schemas from the separate
                                        // schemasSP_nfse folder, one file per request type.
                                        settings.Schemas.Add(null, AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\schemasSP_nfse\PedidoEnvioRPS_v01.xsd");
                                        XmlReader readerA = XmlReader.Create(new StringReader(doc.InnerXml), settings);
                                        while (readerA.Read())
                                        {

                                        }
                                        bRetorno = true;
                                    }
                                    catch (System.Exception xcp)
                                    {
                                        if (mostrar_msgbox)
                                            MessageBox.Show("ERRO AO VALIDAR ARQUIVO DE LOTE!\n\n" + xcp.Message, "Erro na validação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        else
                                            erros_validacao.Add(xcp.Message);
                                        bRetorno = false;
                                    }
                                    #endregion
                                    break;
                                }
                            case ("CONSULTA_LOTE"):
                                {
                                    #region "== WebService 4RSistemas == "
                                    try
                                    {
                                        settings.Schemas.Add(null, AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\schemasSP_nfse\PedidoConsultaLote_v01.xsd");
                                        XmlReader readerA = XmlReader.Create(new StringReader(doc.InnerXml), settings);
                                        while (readerA.Read())
                                        {

                                        }
                                        bRetorno = true;
                                    }
                                    catch (System.Exception xcp)
                                    {
                                        MessageBox.Show("ERRO AO VALIDAR ARQUIVO DE CONSULTA DE LOTE!\n\n" + xcp.Message, "Erro na validação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        bRetorno = false;
                                    }
                                    #endregion
                                    break;
                                }
                            case ("CANCELAR"):
                                {
                                    #region "== WebService 4RSistemas == "
                                    try
                                    {
                                        settings.Schemas.Add(null, AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\schemasSP_nfse\PedidoCancelamentoNFe_v01.xsd");
                                        XmlReader readerA = XmlReader.Create(new StringReader(doc.InnerXml), settings);
                                        while (readerA.Read())
                                        {

                                        }
                                        bRetorno = true;
                                    }
                                    catch (System.Exception xcp)
                                    {
                                        MessageBox.Show("ERRO AO VALIDAR ARQUIVO DE CANCELAMENTO!\n\n" + xcp.Message, "Erro na validação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        bRetorno = false;
                                    }
                                    #endregion
                                    break;
                                }
                            case ("VALIDANDO"):
                                {
                                    #region "== WebService 4RSistemas == "
                                    try
                                    {
                                        settings.Schemas.Add(null, AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_servico\\schemasSP_nfse\\TiposNFe_v01.xsd");
                                        XmlReader readerA = XmlReader.Create(new StringReader(doc.InnerXml), settings);
                                        while (readerA.Read())
                                        {

                                        }
                                        bRetorno = true;
                                    }
                                    catch (Exception xcp)
                                    {
                                        erros_validacao.Add(xcp.Message);
                                        bRetorno = false;
                                    }
                                    #endregion
                                    break;
                                }
                        }
                        break;
                    }
                #endregion
                #region "== 4R - SISTEMAS (ABRASF - Padrão Nacional) == "
                case (5):
                    {
                        switch (tipo_)
                        {
                            case ("ENVIO_LOTE"):
                                {
                                    #region "== WebService 4RSistemas == "
                                    try
                                    {
                                        // For GeradorXML 5 the send, cancel and types checks use
                                        // one schema folder. The CONSULTA_LOTE check loads the
                                        // same file as GeradorXML 6.
                                        settings.Schemas.Add(null, AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\schemas\schemas_4rsistemas\servico_enviar_lote_rps_envio.xsd");
                                        XmlReader readerA = XmlReader.Create(new StringReader(doc.InnerXml), settings);
                                        while (readerA.Read())
                                        {

                                        }
                                        bRetorno = true;
                                    }
                                    catch (System.Exception xcp)
                                    {
                                        if (mostrar_msgbox)
                                            MessageBox.Show("ERRO AO VALIDAR ARQUIVO DE LOTE!\n\n" + xcp.Message, "Erro na validação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        else
                                            erros_validacao.Add(xcp.Message);
                                        bRetorno = false;
                                    }
                                    #endregion
                                    break;
                                }
                            case ("CONSULTA_LOTE"):
                                {
                                    #region "== WebService 4RSistemas == "
                                    try
                                    {
                                        settings.Schemas.Add(null, AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\schemas\nota_control\servico_consultar_lote_rps_envio.xsd");
                                        XmlReader readerA = XmlReader.Create(new StringReader(doc.InnerXml), settings);
                                        while (readerA.Read())
                                        {

                                        }
                                        bRetorno = true;
                                    }
                                    catch (System.Exception xcp)
                                    {
                                        MessageBox.Show("ERRO AO VALIDAR ARQUIVO DE CONSULTA DE LOTE!\n\n" + xcp.Message, "Erro na validação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        bRetorno = false;
                                    }
                                    #endregion
                                    break;
                                }
                            case ("CANCELAR"):
                                {
                                    #region "== WebService 4RSistemas == "
                                    try
                                    {
                                        settings.Schemas.Add(null, AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\schemas\schemas_4rsistemas\servico_cancelar_nfse_envio.xsd");
                                        XmlReader readerA = XmlReader.Create(new StringReader(doc.InnerXml), settings);
                                        while (readerA.Read())
                                        {

                                        }
                                        bRetorno = true;
                                    }
                                    catch (System.Exception xcp)
                                    {
                                        MessageBox.Show("ERRO AO VALIDAR ARQUIVO DE CANCELAMENTO!\n\n" + xcp.Message, "Erro na validação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        bRetorno = false;
                                    }
                                    #endregion
                                    break;
                                }
                            case ("VALIDANDO"):
                                {
                                    #region "== WebService 4RSistemas == "
                                    try
                                    {
                                        settings.Schemas.Add(null, AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\schemas\schemas_4rsistemas\tipos_complexos.xsd");
                                        XmlReader readerA = XmlReader.Create(new StringReader(doc.InnerXml), settings);
                                        while (readerA.Read())
                                        {

                                        }
                                        bRetorno = true;
                                    }
                                    catch (Exception xcp)
                                    {
                                        erros_validacao.Add(xcp.Message);
                                        bRetorno = false;
                                    }
                                    #endregion
                                    break;
                                }
                        }
                        break;
                    }
                #endregion
                #region "== NOTA CONTROL == "
                case (6):
                    {
                        switch (tipo_)
                        {
                            case ("ENVIO_LOTE"):
                                {
                                    #region "== WebService 4RSistemas == "
                                    try
                                    {
                                        // GeradorXML 6 loads every schema from the nota_control
                                        // folder, and each case adds exactly one file to a fresh
                                        // XmlReaderSettings.
                                        settings.Schemas.Add(null, AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\schemas\nota_control\servico_enviar_lote_rps_envio.xsd");
                                        XmlReader readerA = XmlReader.Create(new StringReader(doc.InnerXml), settings);
                                        while (readerA.Read())
                                        {

                                        }
                                        bRetorno = true;
                                    }
                                    catch (Exception xcp)
                                    {
                                        if (mostrar_msgbox)
                                            MessageBox.Show("ERRO AO VALIDAR ARQUIVO DE LOTE!\n\n" + xcp.Message, "Erro na validação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        else
                                            erros_validacao.Add(xcp.Message);
                                        bRetorno = false;
                                    }
                                    #endregion
                                    break;
                                }
                            case ("CONSULTA_LOTE"):
                                {
                                    #region "== WebService 4RSistemas == "
                                    try
                                    {
                                        settings.Schemas.Add(null, AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\schemas\nota_control\servico_consultar_lote_rps_envio.xsd");
                                        XmlReader readerA = XmlReader.Create(new StringReader(doc.InnerXml), settings);
                                        while (readerA.Read())
                                        {

                                        }
                                        bRetorno = true;
                                    }
                                    catch (System.Exception xcp)
                                    {
                                        MessageBox.Show("ERRO AO VALIDAR ARQUIVO DE CONSULTA DE LOTE!\n\n" + xcp.Message, "Erro na validação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        bRetorno = false;
                                    }
                                    #endregion
                                    break;
                                }
                            case ("CANCELAR"):
                                {
                                    #region "== WebService 4RSistemas == "
                                    try
                                    {
                                        settings.Schemas.Add(null, AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\schemas\nota_control\servico_cancelar_nfse_envio.xsd");
                                        XmlReader readerA = XmlReader.Create(new StringReader(doc.InnerXml), settings);
                                        while (readerA.Read())
                                        {

                                        }
                                        bRetorno = true;
                                    }
                                    catch (System.Exception xcp)
                                    {
                                        MessageBox.Show("ERRO AO VALIDAR ARQUIVO DE CANCELAMENTO!\n\n" + xcp.Message, "Erro na validação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        bRetorno = false;
                                    }
                                    #endregion
                                    break;
                                }
                            case ("VALIDANDO"):
                                {
                                    #region "== WebService 4RSistemas == "
                                    try
                                    {
                                        settings.Schemas.Add(null, AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\schemas\nota_control\tipos_complexos.xsd");
                                        XmlReader readerA = XmlReader.Create(new StringReader(doc.InnerXml), settings);
                                        while (readerA.Read())
                                        {

                                        }
                                        bRetorno = true;
                                    }
                                    catch (Exception xcp)
                                    {
                                        erros_validacao.Add(xcp.Message);
                                        bRetorno = false;
                                    }
                                    #endregion
                                    break;
                                }
                        }
                        break;


                        #endregion
                    }

            }
            // bRetorno starts false and becomes true only after a full read. An unmatched
            // GeradorXML or tipo_ therefore returns false.
            return bRetorno;

        }
        #endregion
    }
}
