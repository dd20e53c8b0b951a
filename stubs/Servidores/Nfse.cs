// Stand-in for the city NFS-e web services that MonitorFiscal calls: Ginfes (GeradorXML 1),
// São Paulo's LoteNFe (2), 4R Sistemas ABRASF 2 (5) and ISSNet/NotaControl (6).
// Written from the program's callers (src/Classes/nota_servico.cs builds the requests,
// src/Classes/csNfse.cs parses the replies) and from the proxies in src/WsNfseGinfes*, src/wsNFSeSP1,
// src/ws4r* and src/wsNotaControl1; not from the real services.
//
// Nfse.Responder takes the whole SOAP request and returns the whole SOAP 1.1 reply. The provider
// is told by the namespace of the operation element in the Body, the operation by its name (4R:
// by the root element of the message in Entrada, since the program sends ConsultarLoteRpsEnvio to
// the ConsultarNfsePorRps service). What it answers is kept in memory, per provider and per
// prestador (CNPJ/CPF): each RPS received gets the prestador's next NFS-e number and a
// verification code computed from the data; lotes are kept by protocol; a cancelled NFS-e stays
// cancelled. A malformed request or an unknown operation throws, and the caller answers a SOAP
// Fault.
//
// Reply codes: E10, E46, E71, E78, E79, E86, E89 and E160 are ABRASF's (same meaning): a second
// cancel of an NFS-e this service already cancelled answers E79 ("Essa NFS-e já está cancelada"),
// which csNfse.CancelaRPS takes as a confirmed cancellation. K02 is the code csNfse expects from 4R
// for a done cancellation. The São Paulo codes (901 structure, 902 RPS already sent, 903 not found,
// 904 already cancelled) are this stand-in's own; a refused São Paulo cancel carries its text in
// Erro/Mensagem, where csNfse.CancelaRPS reads it.
//
// Every message that carries an XML signature (ds:Signature) is verified against the certificate in
// its KeyInfo; one that does not verify is refused with a SOAP Fault before it is looked at.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace Servidores
{
    public static class Nfse
    {
        const string NsSoap = "http://schemas.xmlsoap.org/soap/envelope/";
        const string NsGinfesP = "http://producao.ginfes.com.br";
        const string NsGinfesH = "http://homologacao.ginfes.com.br";
        const string NsSp = "http://www.prefeitura.sp.gov.br/nfe";
        const string Ns4R = "Abrasf2";
        const string NsIssNet = "http://www.issnetonline.com.br/webservice/nfd";

        const string GinfesTiposV3 = "http://www.ginfes.com.br/tipos_v03.xsd";
        const string GinfesTipos = "http://www.ginfes.com.br/tipos";
        const string Abrasf2 = "http://www.abrasf.org.br/nfse.xsd";
        const string IssVsd = "http://www.issnetonline.com.br/webserviceabrasf/vsd/";
        const string IssTc = IssVsd + "tipos_complexos.xsd";

        const string Declaracao = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
        const string SpEstrutura = "901", SpRpsRepetido = "902", SpNaoEncontrado = "903", SpJaCancelada = "904";

        class Nota
        {
            public string Documento, Inscricao, RpsNumero, RpsSerie, RpsTipo, NumeroLote, CodigoMunicipio = "";
            public long Numero;
            public string Codigo;
            public DateTime Emissao;
            public DateTime? Cancelada;
        }

        class Lote
        {
            public string Numero, Protocolo;
            public DateTime Recebimento;
            public List<Nota> Notas = new List<Nota>();
            public List<Msg> Erros = new List<Msg>();
        }

        class Msg
        {
            public string Codigo, Mensagem, Correcao;
            public Msg(string codigo, string mensagem, string correcao) { Codigo = codigo; Mensagem = mensagem; Correcao = correcao; }
        }

        class Rps
        {
            public string Numero, Serie, Tipo, Inscricao;
        }

        class Prestador
        {
            public long UltimaNfse;
            public Dictionary<string, Nota> PorRps = new Dictionary<string, Nota>();
            public Dictionary<long, Nota> PorNumero = new Dictionary<long, Nota>();
            public Dictionary<string, Lote> PorProtocolo = new Dictionary<string, Lote>();
            public Dictionary<string, Lote> PorLote = new Dictionary<string, Lote>();
        }

        static readonly object trava = new object();
        /// <summary>
        /// All issued NFS-e, lotes and numbering live only in this static dictionary, so they
        /// vanish when the process ends and each prestador's numbering starts again at 1; the real
        /// city services keep what they issued, so a consult or cancel of an NFS-e issued before a
        /// restart is answered E78/E89/903 here but not there.
        /// </summary>
        static readonly Dictionary<string, Prestador> prestadores = new Dictionary<string, Prestador>();
        static int lotesRecebidos;

        public static string Responder(string corpo, string soapAction)
        {
            lock (trava)
            {
                XmlDocument envelope = new XmlDocument();
                envelope.LoadXml(corpo);
                XmlElement operacao = Filho(Filho(envelope.DocumentElement, "Body"), null);
                if (operacao == null)
                    throw new Exception("Envelope SOAP sem operação no Body");
                string ns = operacao.NamespaceURI;
                string conteudo;
                if (ns == NsGinfesP || ns == NsGinfesH)
                    conteudo = Ginfes(operacao);
                else if (ns == NsSp)
                    conteudo = SaoPaulo(operacao);
                else if (ns == Ns4R)
                    conteudo = QuatroR(operacao);
                else if (ns == NsIssNet)
                    conteudo = IssNet(operacao);
                else
                    throw new Exception("Serviço NFS-e desconhecido: {" + ns + "}" + operacao.LocalName +
                        (string.IsNullOrEmpty(soapAction) ? "" : " (SOAPAction " + soapAction + ")"));
                return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + NsSoap +
                    "\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>" +
                    conteudo + "</soap:Body></soap:Envelope>";
            }
        }

        // ===================== Ginfes (wrapped rpc-like: arg0/arg1 in, <return> out, unqualified) =====================

        static string Ginfes(XmlElement operacao)
        {
            string metodo = operacao.LocalName;
            string retorno;
            switch (metodo)
            {
                case "RecepcionarLoteRpsV3": retorno = GinfesEnviarLote(Mensagem(operacao, "arg1")); break;
                case "ConsultarLoteRpsV3": retorno = GinfesConsultarLote(Mensagem(operacao, "arg1")); break;
                case "ConsultarNfsePorRpsV3": retorno = GinfesConsultarRps(Mensagem(operacao, "arg1")); break;
                case "CancelarNfse": retorno = GinfesCancelar(Mensagem(operacao, "arg0")); break;
                default: throw new Exception("Operação Ginfes não atendida: " + metodo);
            }
            return "<ns2:" + metodo + "Response xmlns:ns2=\"" + operacao.NamespaceURI + "\"><return>" + Esc(retorno) +
                "</return></ns2:" + metodo + "Response>";
        }

        // csNfse.EnviarRPS reads ns2:MensagemRetorno/ns2:Codigo,Mensagem,Correcao (errors) or
        // ns3:EnviarLoteRpsResposta/ns3:NumeroLote,ns3:Protocolo, by prefixed name.
        static string GinfesEnviarLote(XmlDocument msg)
        {
            string abre = "<ns3:EnviarLoteRpsResposta xmlns:ns2=\"" + GinfesTiposV3 +
                "\" xmlns:ns3=\"http://www.ginfes.com.br/servico_enviar_lote_rps_resposta_v03.xsd\">";
            List<Rps> rps = RpsAbrasf(msg);
            Msg erro = ErroDeEstrutura(msg, rps);
            if (erro != null)
                return Declaracao + abre + "<ns3:ListaMensagemRetorno>" + MensagemXml(erro, "ns2:", "") +
                    "</ns3:ListaMensagemRetorno></ns3:EnviarLoteRpsResposta>";
            Lote lote = Receber("ginfes", msg, rps, TextoLocal(msg, "NumeroLote"), false);
            return Declaracao + abre + E("ns3:NumeroLote", lote.Numero) + E("ns3:DataRecebimento", Data(lote.Recebimento)) +
                E("ns3:Protocolo", lote.Protocolo) + "</ns3:EnviarLoteRpsResposta>";
        }

        static string GinfesConsultarLote(XmlDocument msg)
        {
            string abre = "<ns3:ConsultarLoteRpsResposta xmlns:ns3=\"http://www.ginfes.com.br/servico_consultar_lote_rps_resposta_v03.xsd\" xmlns:ns4=\"" +
                GinfesTiposV3 + "\">";
            string fecha = "</ns3:ConsultarLoteRpsResposta>";
            Lote lote = AcharLote("ginfes", msg);
            if (lote == null)
                return Declaracao + abre + Lista("ns3:", "ns4:", "", ProtocoloInexistente()) + fecha;
            if (lote.Erros.Count > 0)
                return Declaracao + abre + Lista("ns3:", "ns4:", "", lote.Erros.ToArray()) + fecha;
            StringBuilder s = new StringBuilder(Declaracao + abre + "<ns3:ListaNfse>");
            foreach (Nota n in lote.Notas)
                s.Append("<ns3:CompNfse>" + NfseAbrasf1(n, "ns4:", "") + "</ns3:CompNfse>");
            return s.Append("</ns3:ListaNfse>" + fecha).ToString();
        }

        static string GinfesConsultarRps(XmlDocument msg)
        {
            string abre = "<ns3:ConsultarNfseRpsResposta xmlns:ns3=\"http://www.ginfes.com.br/servico_consultar_nfse_rps_resposta_v03.xsd\" xmlns:ns4=\"" +
                GinfesTiposV3 + "\">";
            string fecha = "</ns3:ConsultarNfseRpsResposta>";
            Nota n = AcharPorRps("ginfes", msg);
            if (n == null)
                return Declaracao + abre + Lista("ns3:", "ns4:", "", RpsSemNfse(msg)) + fecha;
            return Declaracao + abre + "<ns3:CompNfse>" + NfseAbrasf1(n, "ns4:", "") + "</ns3:CompNfse>" + fecha;
        }

        // csNfse.CancelaRPS (DataSet): table CancelarNfseResposta, column Sucesso == "true"; otherwise
        // table MensagemRetorno, columns Codigo, Mensagem, Correcao.
        static string GinfesCancelar(XmlDocument msg)
        {
            string abre = "<CancelarNfseResposta xmlns=\"http://www.ginfes.com.br/servico_cancelar_nfse_resposta\" xmlns:tipos=\"" + GinfesTipos + "\">";
            Nota n;
            Msg erro = Cancelar("ginfes", msg, TextoLocal(msg, "NumeroNfse"), out n);
            if (erro != null)
                return Declaracao + abre + "<Sucesso>false</Sucesso>" + MensagemXml(erro, "tipos:", "") + "</CancelarNfseResposta>";
            return Declaracao + abre + "<Sucesso>true</Sucesso>" + E("DataHora", Data(n.Cancelada.Value)) + "</CancelarNfseResposta>";
        }

        // ===================== São Paulo (VersaoSchema + MensagemXML in, RetornoXML out) =====================

        static string SaoPaulo(XmlElement operacao)
        {
            string nome = operacao.LocalName;
            XmlDocument msg = Mensagem(operacao, "MensagemXML");
            string retorno;
            switch (nome)
            {
                case "EnvioRPSRequest": retorno = SpEnvioRps(msg); break;
                case "ConsultaNFeRequest": retorno = SpConsultaNFe(msg); break;
                case "ConsultaLoteRequest": retorno = SpConsultaLote(msg); break;
                case "CancelamentoNFeRequest": retorno = SpCancelamento(msg); break;
                default: throw new Exception("Operação de São Paulo não atendida: " + nome);
            }
            string resposta = nome.Substring(0, nome.Length - "Request".Length) + "Response";
            return "<" + resposta + " xmlns=\"" + NsSp + "\"><RetornoXML>" + Esc(retorno) + "</RetornoXML></" + resposta + ">";
        }

        static string SpAbre(string raiz, bool sucesso)
        {
            return Declaracao + "<" + raiz + " xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"" +
                NsSp + "\"><Cabecalho Versao=\"1\" xmlns=\"\"><Sucesso>" + (sucesso ? "true" : "false") + "</Sucesso></Cabecalho>";
        }

        // csNfse reads the text of an error as Descricao (EnvioRPS) and as Mensagem (cancelamento).
        static string SpErro(Msg m, string chave, string texto = "Descricao")
        {
            return "<Erro xmlns=\"\">" + E("Codigo", m.Codigo) + E(texto, m.Mensagem) + chave + "</Erro>";
        }

        static string SpChaveRps(Nota n)
        {
            return "<ChaveRPS>" + E("InscricaoPrestador", n.Inscricao) + E("SerieRPS", n.RpsSerie) + E("NumeroRPS", n.RpsNumero) + "</ChaveRPS>";
        }

        static string SpChaveNFe(Nota n)
        {
            return "<ChaveNFe>" + E("InscricaoPrestador", n.Inscricao) + E("NumeroNFe", n.Numero.ToString()) +
                E("CodigoVerificacao", n.Codigo) + "</ChaveNFe>";
        }

        // csNfse.EnviarRPS reads Cabecalho's Sucesso, then ChaveNFe/NumeroNFe,CodigoVerificacao or
        // Erro/Codigo,Descricao.
        static string SpEnvioRps(XmlDocument msg)
        {
            List<Rps> rps = new List<Rps>();
            foreach (XmlElement r in PorNome(msg, "RPS"))
            {
                XmlElement chave = Filho(r, "ChaveRPS");
                rps.Add(new Rps
                {
                    Numero = Texto(chave, "NumeroRPS"),
                    Serie = Texto(chave, "SerieRPS"),
                    Tipo = Texto(r, "TipoRPS"),
                    Inscricao = Texto(chave, "InscricaoPrestador")
                });
            }
            Msg erro = ErroDeEstrutura(msg, rps);
            if (erro != null)
                return SpAbre("RetornoEnvioRPS", false) + SpErro(new Msg(SpEstrutura, erro.Mensagem, ""), "") + "</RetornoEnvioRPS>";
            Prestador p = Obter("sp", msg, true);
            Lote lote = Receber("sp", msg, rps, (p.PorLote.Count + 1).ToString(), true);
            if (lote.Erros.Count > 0)
            {
                StringBuilder e = new StringBuilder(SpAbre("RetornoEnvioRPS", false));
                foreach (Msg m in lote.Erros)
                    e.Append(SpErro(new Msg(SpRpsRepetido, m.Mensagem, ""), ""));
                return e.Append("</RetornoEnvioRPS>").ToString();
            }
            StringBuilder s = new StringBuilder(SpAbre("RetornoEnvioRPS", true));
            foreach (Nota n in lote.Notas)
                s.Append("<ChaveNFeRPS xmlns=\"\">" + SpChaveNFe(n) + SpChaveRps(n) + "</ChaveNFeRPS>");
            return s.Append("</RetornoEnvioRPS>").ToString();
        }

        static string SpNFe(Nota n)
        {
            return "<NFe xmlns=\"\">" + SpChaveNFe(n) + E("DataEmissaoNFe", Data(n.Emissao)) + E("NumeroLote", n.NumeroLote) +
                SpChaveRps(n) + E("TipoRPS", n.RpsTipo) + "<CPFCNPJPrestador>" + E(n.Documento.Length == 11 ? "CPF" : "CNPJ", n.Documento) +
                "</CPFCNPJPrestador>" + E("StatusNFe", n.Cancelada == null ? "N" : "C") +
                (n.Cancelada == null ? "" : E("DataCancelamento", Data(n.Cancelada.Value))) + "</NFe>";
        }

        static string SpConsultaNFe(XmlDocument msg)
        {
            Prestador p = Obter("sp", msg, false);
            StringBuilder achadas = new StringBuilder();
            StringBuilder erros = new StringBuilder();
            foreach (XmlElement detalhe in PorNome(msg, "Detalhe"))
            {
                XmlElement chaveRps = Filho(detalhe, "ChaveRPS");
                Nota n = null;
                if (chaveRps != null)
                {
                    if (p != null) p.PorRps.TryGetValue(ChaveRps(Texto(chaveRps, "NumeroRPS"), Texto(chaveRps, "SerieRPS")), out n);
                    if (n == null)
                        erros.Append(SpErro(new Msg(SpNaoEncontrado, "RPS não encontrado: não existe NFS-e emitida para o RPS " +
                            Texto(chaveRps, "NumeroRPS") + " série " + Texto(chaveRps, "SerieRPS") + ".", ""), "<ChaveRPS>" + E("InscricaoPrestador", Texto(chaveRps, "InscricaoPrestador")) +
                            E("SerieRPS", Texto(chaveRps, "SerieRPS")) + E("NumeroRPS", Texto(chaveRps, "NumeroRPS")) + "</ChaveRPS>"));
                }
                else
                {
                    XmlElement chaveNfe = Filho(detalhe, "ChaveNFe");
                    n = AcharPorNumero(p, Texto(chaveNfe, "NumeroNFe"));
                    if (n == null)
                        erros.Append(SpErro(new Msg(SpNaoEncontrado, "NFS-e não encontrada: " + Texto(chaveNfe, "NumeroNFe") + ".", ""), ""));
                }
                if (n != null) achadas.Append(SpNFe(n));
            }
            if (erros.Length > 0 || achadas.Length == 0)
            {
                if (erros.Length == 0) erros.Append(SpErro(new Msg(SpEstrutura, "Pedido de consulta sem Detalhe.", ""), ""));
                return SpAbre("RetornoConsulta", false) + erros + "</RetornoConsulta>";
            }
            return SpAbre("RetornoConsulta", true) + achadas + "</RetornoConsulta>";
        }

        static string SpConsultaLote(XmlDocument msg)
        {
            Prestador p = Obter("sp", msg, false);
            string numero = NumeroLimpo(TextoLocal(msg, "NumeroLote"));
            Lote lote = null;
            if (p != null && numero != null) p.PorLote.TryGetValue(numero, out lote);
            if (lote == null)
                return SpAbre("RetornoConsulta", false) + SpErro(new Msg(SpNaoEncontrado, "Lote " + numero + " não encontrado.", ""), "") + "</RetornoConsulta>";
            StringBuilder s = new StringBuilder(SpAbre("RetornoConsulta", true));
            foreach (Nota n in lote.Notas)
                s.Append(SpNFe(n));
            return s.Append("</RetornoConsulta>").ToString();
        }

        // csNfse.CancelaRPS (DataSet): table Cabecalho, column Sucesso; otherwise table Erro.
        // With transacao true (what the program sends) nothing is cancelled when one NFS-e fails.
        static string SpCancelamento(XmlDocument msg)
        {
            Prestador p = Obter("sp", msg, false);
            List<Nota> notas = new List<Nota>();
            StringBuilder erros = new StringBuilder();
            foreach (XmlElement detalhe in PorNome(msg, "Detalhe"))
            {
                XmlElement chave = Filho(detalhe, "ChaveNFe");
                string numero = Texto(chave, "NumeroNFe");
                Nota n = AcharPorNumero(p, numero);
                string chaveXml = chave == null ? "" : "<ChaveNFe>" + E("InscricaoPrestador", Texto(chave, "InscricaoPrestador")) +
                    E("NumeroNFe", numero) + "</ChaveNFe>";
                if (n == null)
                    erros.Append(SpErro(new Msg(SpNaoEncontrado, "NFS-e não encontrada: " + numero + ".", ""), chaveXml, "Mensagem"));
                else if (n.Cancelada != null)
                    erros.Append(SpErro(new Msg(SpJaCancelada, "NFS-e " + numero + " já cancelada em " +
                        n.Cancelada.Value.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "; pedido de cancelamento recusado.", ""), chaveXml, "Mensagem"));
                else
                    notas.Add(n);
            }
            if (erros.Length == 0 && notas.Count == 0)
                erros.Append(SpErro(new Msg(SpEstrutura, "Pedido de cancelamento sem Detalhe.", ""), "", "Mensagem"));
            if (erros.Length > 0)
                return SpAbre("RetornoCancelamentoNFe", false) + erros + "</RetornoCancelamentoNFe>";
            DateTime agora = Agora();
            foreach (Nota n in notas)
                n.Cancelada = agora;
            return SpAbre("RetornoCancelamentoNFe", true) + "</RetornoCancelamentoNFe>";
        }

        // ===================== 4R Sistemas (ABRASF 2.00: Entrada in, Resposta out) =====================

        static string QuatroR(XmlElement operacao)
        {
            XmlDocument msg = Mensagem(operacao, "Entrada");
            string retorno;
            switch (msg.DocumentElement.LocalName)
            {
                case "EnviarLoteRpsSincronoEnvio": retorno = QuatroREnviarLote(msg); break;
                case "ConsultarNfseRpsEnvio": retorno = QuatroRConsultarRps(msg); break;
                case "ConsultarLoteRpsEnvio": retorno = QuatroRConsultarLote(msg); break;
                case "CancelarNfseEnvio": retorno = QuatroRCancelar(msg); break;
                default: throw new Exception("Mensagem 4R não atendida: " + msg.DocumentElement.LocalName + " em " + operacao.LocalName);
            }
            return "<" + operacao.LocalName + "Response xmlns=\"" + Ns4R + "\"><Resposta>" + Esc(retorno) + "</Resposta></" +
                operacao.LocalName + "Response>";
        }

        static string Abre2(string raiz)
        {
            return Declaracao + "<" + raiz + " xmlns=\"" + Abrasf2 + "\">";
        }

        // csNfse.EnviarRPS reads MensagemRetorno/Codigo,Mensagem; InfNfse/Numero,CodigoVerificacao;
        // EnviarLoteRpsSincronoResposta/NumeroLote,Protocolo; and saves CompNfse.
        static string QuatroREnviarLote(XmlDocument msg)
        {
            List<Rps> rps = RpsAbrasf(msg);
            Msg erro = ErroDeEstrutura(msg, rps);
            string numeroLote = TextoLocal(msg, "NumeroLote");
            if (erro != null)
                return Abre2("EnviarLoteRpsSincronoResposta") + Lista("", "", "", erro) + "</EnviarLoteRpsSincronoResposta>";
            Lote lote = Receber("4r", msg, rps, numeroLote, true);
            if (lote.Erros.Count > 0)
                return Abre2("EnviarLoteRpsSincronoResposta") + E("NumeroLote", numeroLote) + Lista("", "", "", lote.Erros.ToArray()) +
                    "</EnviarLoteRpsSincronoResposta>";
            StringBuilder s = new StringBuilder(Abre2("EnviarLoteRpsSincronoResposta") + E("NumeroLote", lote.Numero) +
                E("DataRecebimento", Data(lote.Recebimento)) + E("Protocolo", lote.Protocolo) + "<ListaNfse>");
            foreach (Nota n in lote.Notas)
                s.Append(CompNfse2(n));
            return s.Append("</ListaNfse></EnviarLoteRpsSincronoResposta>").ToString();
        }

        static string QuatroRConsultarRps(XmlDocument msg)
        {
            Nota n = AcharPorRps("4r", msg);
            if (n == null)
                return Abre2("ConsultarNfseRpsResposta") + Lista("", "", "", RpsSemNfse(msg)) + "</ConsultarNfseRpsResposta>";
            return Abre2("ConsultarNfseRpsResposta") + CompNfse2(n) + "</ConsultarNfseRpsResposta>";
        }

        static string QuatroRConsultarLote(XmlDocument msg)
        {
            Lote lote = AcharLote("4r", msg);
            if (lote == null)
                return Abre2("ConsultarLoteRpsResposta") + Lista("", "", "", ProtocoloInexistente()) + "</ConsultarLoteRpsResposta>";
            if (lote.Erros.Count > 0)
                return Abre2("ConsultarLoteRpsResposta") + E("Situacao", "3") + Lista("", "", "", lote.Erros.ToArray()) + "</ConsultarLoteRpsResposta>";
            StringBuilder s = new StringBuilder(Abre2("ConsultarLoteRpsResposta") + E("Situacao", "4") + "<ListaNfse>");
            foreach (Nota n in lote.Notas)
                s.Append(CompNfse2(n));
            return s.Append("</ListaNfse></ConsultarLoteRpsResposta>").ToString();
        }

        // csNfse.CancelaRPS (DataSet): table MensagemRetorno, row 0: Codigo "K02" = cancelled,
        // anything else is shown with Mensagem and Correcao.
        static string QuatroRCancelar(XmlDocument msg)
        {
            XmlElement ident = PrimeiroPorNome(msg, "IdentificacaoNfse");
            Nota n;
            Msg erro = Cancelar("4r", msg, Texto(ident, "Numero"), out n);
            if (erro != null)
                return Abre2("CancelarNfseResposta") + Lista("", "", "", erro) + "</CancelarNfseResposta>";
            return Abre2("CancelarNfseResposta") + "<RetCancelamento>" + Cancelamento2(n) + "</RetCancelamento>" +
                Lista("", "", "", new Msg("K02", "NFS-e " + n.Numero + " cancelada com sucesso.", "")) + "</CancelarNfseResposta>";
        }

        static string CpfCnpj(string documento)
        {
            return "<CpfCnpj>" + E(documento.Length == 11 ? "Cpf" : "Cnpj", documento) + "</CpfCnpj>";
        }

        static string Cancelamento2(Nota n)
        {
            return "<NfseCancelamento><Confirmacao><Pedido><InfPedidoCancelamento Id=\"cancela_" + n.Numero + "\"><IdentificacaoNfse>" +
                E("Numero", n.Numero.ToString()) + CpfCnpj(n.Documento) + E("InscricaoMunicipal", n.Inscricao) +
                E("CodigoMunicipio", n.CodigoMunicipio) + "</IdentificacaoNfse>" + E("CodigoCancelamento", "1") +
                "</InfPedidoCancelamento></Pedido>" + E("DataHora", Data(n.Cancelada.Value)) + "</Confirmacao></NfseCancelamento>";
        }

        static string CompNfse2(Nota n)
        {
            return "<CompNfse><Nfse versao=\"2.00\"><InfNfse Id=\"nfse" + n.Numero + "\">" + E("Numero", n.Numero.ToString()) +
                E("CodigoVerificacao", n.Codigo) + E("DataEmissao", Data(n.Emissao)) +
                "<DeclaracaoPrestacaoServico><InfDeclaracaoPrestacaoServico><Rps><IdentificacaoRps>" + E("Numero", n.RpsNumero) +
                E("Serie", n.RpsSerie) + E("Tipo", n.RpsTipo) + "</IdentificacaoRps></Rps><Prestador>" + CpfCnpj(n.Documento) +
                E("InscricaoMunicipal", n.Inscricao) + "</Prestador></InfDeclaracaoPrestacaoServico></DeclaracaoPrestacaoServico></InfNfse></Nfse>" +
                (n.Cancelada == null ? "" : Cancelamento2(n)) + "</CompNfse>";
        }

        // ===================== ISSNet / NotaControl (xml in, <Method>Result out) =====================

        static string IssNet(XmlElement operacao)
        {
            string metodo = operacao.LocalName;
            XmlDocument msg = Mensagem(operacao, "xml");
            string retorno;
            switch (metodo)
            {
                case "RecepcionarLoteRps": retorno = IssEnviarLote(msg); break;
                case "ConsultarLoteRps": retorno = IssConsultarLote(msg); break;
                case "ConsultarNFSePorRPS": retorno = IssConsultarRps(msg); break;
                case "CancelarNfse": retorno = IssCancelar(msg); break;
                default: throw new Exception("Operação ISSNet não atendida: " + metodo);
            }
            return "<" + metodo + "Response xmlns=\"" + NsIssNet + "\"><" + metodo + "Result>" + Esc(retorno) + "</" + metodo +
                "Result></" + metodo + "Response>";
        }

        // The program reads these by unprefixed names (EnviarLoteRpsResposta, Codigo, NumeroLote...),
        // so the tipos_complexos elements are written with a default namespace, not with tc:.
        static string AbreIss(string raiz, string arquivo)
        {
            return Declaracao + "<" + raiz + " xmlns=\"" + IssVsd + arquivo + "\">";
        }

        static string IssEnviarLote(XmlDocument msg)
        {
            string abre = AbreIss("EnviarLoteRpsResposta", "servico_enviar_lote_rps_resposta.xsd");
            List<Rps> rps = RpsAbrasf(msg);
            Msg erro = ErroDeEstrutura(msg, rps);
            if (erro != null)
                return abre + Lista("", "", " xmlns=\"" + IssTc + "\"", erro) + "</EnviarLoteRpsResposta>";
            Lote lote = Receber("issnet", msg, rps, TextoLocal(msg, "NumeroLote"), false);
            return abre + E("NumeroLote", lote.Numero) + E("DataRecebimento", Data(lote.Recebimento)) + E("Protocolo", lote.Protocolo) +
                "</EnviarLoteRpsResposta>";
        }

        static string IssConsultarLote(XmlDocument msg)
        {
            string abre = AbreIss("ConsultarLoteRpsResposta", "servico_consultar_lote_rps_resposta.xsd");
            string tc = " xmlns=\"" + IssTc + "\"";
            Lote lote = AcharLote("issnet", msg);
            if (lote == null)
                return abre + Lista("", "", tc, ProtocoloInexistente()) + "</ConsultarLoteRpsResposta>";
            if (lote.Erros.Count > 0)
                return abre + Lista("", "", tc, lote.Erros.ToArray()) + "</ConsultarLoteRpsResposta>";
            StringBuilder s = new StringBuilder(abre + "<ListaNfse>");
            foreach (Nota n in lote.Notas)
                s.Append("<CompNfse>" + NfseAbrasf1(n, "", tc) + "</CompNfse>");
            return s.Append("</ListaNfse></ConsultarLoteRpsResposta>").ToString();
        }

        static string IssConsultarRps(XmlDocument msg)
        {
            string abre = AbreIss("ConsultarNfseRpsResposta", "servico_consultar_nfse_rps_resposta.xsd");
            string tc = " xmlns=\"" + IssTc + "\"";
            Nota n = AcharPorRps("issnet", msg);
            if (n == null)
                return abre + Lista("", "", tc, RpsSemNfse(msg)) + "</ConsultarNfseRpsResposta>";
            return abre + "<CompNfse>" + NfseAbrasf1(n, "", tc) + "</CompNfse></ConsultarNfseRpsResposta>";
        }

        // csNfse.CancelaRPS (DataSet): table infConfirmacaoCancelamento, column Sucesso == "1";
        // otherwise table MensagemRetorno (Codigo, Mensagem, Correcao).
        static string IssCancelar(XmlDocument msg)
        {
            string abre = AbreIss("CancelarNfseResposta", "servico_cancelar_nfse_resposta.xsd");
            XmlElement ident = PrimeiroPorNome(msg, "IdentificacaoNfse");
            Nota n;
            Msg erro = Cancelar("issnet", msg, Texto(ident, "Numero"), out n);
            if (erro != null)
                return abre + Lista("", "", " xmlns=\"" + IssTc + "\"", erro) + "</CancelarNfseResposta>";
            return abre + "<Cancelamento><Confirmacao xmlns=\"" + IssTc + "\" Id=\"cancela_" + n.Numero + "\"><Pedido><InfPedidoCancelamento><IdentificacaoNfse>" +
                E("Numero", n.Numero.ToString()) + E(n.Documento.Length == 11 ? "Cpf" : "Cnpj", n.Documento) +
                E("InscricaoMunicipal", n.Inscricao) + E("CodigoMunicipio", n.CodigoMunicipio) + "</IdentificacaoNfse>" +
                E("CodigoCancelamento", "1") + "</InfPedidoCancelamento></Pedido><InfConfirmacaoCancelamento>" + E("Sucesso", "1") +
                E("DataHora", Data(n.Cancelada.Value)) + "</InfConfirmacaoCancelamento></Confirmacao></Cancelamento></CancelarNfseResposta>";
        }

        // ===================== shared ABRASF 1 pieces (Ginfes with ns4:, ISSNet with a default namespace) =====================

        static string NfseAbrasf1(Nota n, string px, string xmlns)
        {
            string doc = E(px + (n.Documento.Length == 11 ? "Cpf" : "Cnpj"), n.Documento);
            string s = "<" + px + "Nfse" + xmlns + "><" + px + "InfNfse Id=\"nfse" + n.Numero + "\">" + E(px + "Numero", n.Numero.ToString()) +
                E(px + "CodigoVerificacao", n.Codigo) + E(px + "DataEmissao", Data(n.Emissao)) + "<" + px + "IdentificacaoRps>" +
                E(px + "Numero", n.RpsNumero) + E(px + "Serie", n.RpsSerie) + E(px + "Tipo", n.RpsTipo) + "</" + px + "IdentificacaoRps>" +
                "<" + px + "PrestadorServico><" + px + "IdentificacaoPrestador>" + doc + E(px + "InscricaoMunicipal", n.Inscricao) +
                "</" + px + "IdentificacaoPrestador></" + px + "PrestadorServico></" + px + "InfNfse></" + px + "Nfse>";
            if (n.Cancelada != null)
                s += "<" + px + "NfseCancelamento" + xmlns + "><" + px + "Confirmacao><" + px + "Pedido><" + px + "InfPedidoCancelamento><" +
                    px + "IdentificacaoNfse>" + E(px + "Numero", n.Numero.ToString()) + doc + E(px + "InscricaoMunicipal", n.Inscricao) +
                    E(px + "CodigoMunicipio", n.CodigoMunicipio) + "</" + px + "IdentificacaoNfse>" + E(px + "CodigoCancelamento", "1") +
                    "</" + px + "InfPedidoCancelamento></" + px + "Pedido>" + E(px + "DataHoraCancelamento", Data(n.Cancelada.Value)) +
                    "</" + px + "Confirmacao></" + px + "NfseCancelamento>";
            return s;
        }

        static string MensagemXml(Msg m, string px, string xmlns)
        {
            return "<" + px + "MensagemRetorno" + xmlns + ">" + E(px + "Codigo", m.Codigo) + E(px + "Mensagem", m.Mensagem) +
                E(px + "Correcao", m.Correcao) + "</" + px + "MensagemRetorno>";
        }

        // <ListaMensagemRetorno> in the reply's namespace (pxLista), the messages in the types' one.
        static string Lista(string pxLista, string pxMsg, string xmlnsMsg, params Msg[] mensagens)
        {
            StringBuilder s = new StringBuilder("<" + pxLista + "ListaMensagemRetorno>");
            foreach (Msg m in mensagens)
                s.Append(MensagemXml(m, pxMsg, xmlnsMsg));
            return s.Append("</" + pxLista + "ListaMensagemRetorno>").ToString();
        }

        static Msg ProtocoloInexistente()
        {
            return new Msg("E86", "Número do protocolo de recebimento do lote inexistente na base de dados.",
                "Confira se o lote foi enviado e informe o número correto do protocolo de recebimento.");
        }

        static Msg RpsSemNfse(XmlDocument msg)
        {
            XmlElement ident = PrimeiroPorNome(msg, "IdentificacaoRps");
            return new Msg("E89", "Não existe na base de dados uma NFS-e emitida para o número de RPS informado (RPS " +
                Texto(ident, "Numero") + " série " + Texto(ident, "Serie") + ").", "Informe o número correto do RPS.");
        }

        // ===================== state =====================

        // Every RPS of a lote is checked first; a lote with any error issues nothing.
        static Lote Receber(string provedor, XmlDocument msg, List<Rps> rps, string numeroLote, bool sincrono)
        {
            Prestador p = Obter(provedor, msg, true);
            string documento = Documento(msg);
            string inscricao = TextoLocal(msg, "InscricaoMunicipal") ?? "";
            DateTime agora = Agora();
            // The lote is turned into NFS-e at once, even for the asynchronous Ginfes and ISSNet
            // services, so a later ConsultarLoteRps never answers that the lote is still waiting
            // to be processed, as a real asynchronous service can.
            lotesRecebidos++;
            Lote lote = new Lote
            {
                Numero = NumeroLimpo(numeroLote) ?? "",
                Protocolo = agora.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + lotesRecebidos.ToString("D6", CultureInfo.InvariantCulture),
                Recebimento = agora
            };
            HashSet<string> vistos = new HashSet<string>();
            foreach (Rps r in rps)
            {
                string chave = ChaveRps(r.Numero, r.Serie);
                if (!vistos.Add(chave))
                    lote.Erros.Add(new Msg("E71", "RPS em duplicidade no arquivo enviado (RPS " + r.Numero + " série " + r.Serie + ").",
                        "Remova do arquivo o registro de RPS excedente."));
                else if (p.PorRps.ContainsKey(chave))
                    lote.Erros.Add(new Msg("E10", "RPS já informado (RPS " + r.Numero + " série " + r.Serie + ", NFS-e " + p.PorRps[chave].Numero + ").",
                        "Para essa Inscrição Municipal/CNPJ já existe um RPS informado com o mesmo número, série e tipo."));
            }
            if (lote.Erros.Count == 0)
            {
                foreach (Rps r in rps)
                {
                    Nota n = new Nota
                    {
                        Documento = documento,
                        Inscricao = r.Inscricao ?? inscricao,
                        RpsNumero = NumeroLimpo(r.Numero),
                        RpsSerie = (r.Serie ?? "").Trim(),
                        RpsTipo = string.IsNullOrEmpty(r.Tipo) ? "1" : r.Tipo,
                        NumeroLote = lote.Numero,
                        Numero = ++p.UltimaNfse,
                        Emissao = agora
                    };
                    n.Codigo = CodigoVerificacao(provedor + "|" + documento + "|" + n.Numero + "|" + n.RpsNumero + "|" + n.RpsSerie + "|" +
                        lote.Protocolo);
                    p.PorRps[ChaveRps(n.RpsNumero, n.RpsSerie)] = n;
                    p.PorNumero[n.Numero] = n;
                    lote.Notas.Add(n);
                }
            }
            if (lote.Erros.Count == 0 || !sincrono)
            {
                p.PorProtocolo[lote.Protocolo] = lote;
                p.PorLote[lote.Numero] = lote;
            }
            return lote;
        }

        static Msg Cancelar(string provedor, XmlDocument msg, string numero, out Nota n)
        {
            n = AcharPorNumero(Obter(provedor, msg, false), numero);
            if (n == null)
                return new Msg("E78", "Número da NFS-e inexistente na base de dados para o prestador de serviço pesquisado (NFS-e " + numero + ").",
                    "Informe o número correto da NFS-e.");
            if (n.Cancelada != null)
                return new Msg("E79", "Essa NFS-e já está cancelada (NFS-e " + n.Numero + ", cancelada em " +
                    n.Cancelada.Value.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + ").",
                    "Confirme e informe novamente os dados da NFS-e que deseja cancelar.");
            n.Cancelada = Agora();
            n.CodigoMunicipio = TextoLocal(msg, "CodigoMunicipio") ?? "";
            return null;
        }

        /// <summary>
        /// Only two things are checked here, a filled-in CNPJ/CPF and at least one IdentificacaoRps
        /// or RPS; the real NFS-e services also validate the message against their XML schemas and
        /// refuse a message that does not fit, where this stub accepts it and reads what it finds
        /// by local name.
        /// </summary>
        static Msg ErroDeEstrutura(XmlDocument msg, List<Rps> rps)
        {
            if (string.IsNullOrEmpty(Documento(msg)))
                return new Msg("E46", "CNPJ do prestador não informado.", "Informe o CNPJ do prestador.");
            if (rps.Count == 0)
                return new Msg("E160", "Arquivo enviado fora da estrutura do arquivo XML de entrada: o lote não tem RPS.",
                    "Envie um arquivo dentro do schema do arquivo XML de entrada.");
            return null;
        }

        static Prestador Obter(string provedor, XmlDocument msg, bool criar)
        {
            string chave = provedor + "|" + Documento(msg);
            Prestador p;
            if (!prestadores.TryGetValue(chave, out p) && criar)
                prestadores[chave] = p = new Prestador();
            return p;
        }

        static Lote AcharLote(string provedor, XmlDocument msg)
        {
            Prestador p = Obter(provedor, msg, false);
            string protocolo = (TextoLocal(msg, "Protocolo") ?? "").Trim();
            Lote lote = null;
            if (p != null) p.PorProtocolo.TryGetValue(protocolo, out lote);
            return lote;
        }

        static Nota AcharPorRps(string provedor, XmlDocument msg)
        {
            Prestador p = Obter(provedor, msg, false);
            XmlElement ident = PrimeiroPorNome(msg, "IdentificacaoRps");
            Nota n = null;
            if (p != null && ident != null) p.PorRps.TryGetValue(ChaveRps(Texto(ident, "Numero"), Texto(ident, "Serie")), out n);
            return n;
        }

        static Nota AcharPorNumero(Prestador p, string numero)
        {
            long valor;
            Nota n = null;
            if (p != null && long.TryParse((numero ?? "").Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out valor))
                p.PorNumero.TryGetValue(valor, out n);
            return n;
        }

        // ===================== reading the messages =====================

        static XmlDocument Mensagem(XmlElement operacao, string parametro)
        {
            XmlElement arg = Filho(operacao, parametro);
            if (arg == null || arg.InnerText.Trim() == "")
                throw new Exception(operacao.LocalName + " sem o parâmetro " + parametro);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(arg.InnerText.Trim());
            ConfereAssinatura(doc);
            return doc;
        }

        // A message carries at most one signature: one signed twice does not fit the schemas.
        static void ConfereAssinatura(XmlDocument msg)
        {
            XmlNodeList assinaturas = msg.GetElementsByTagName("Signature", "http://www.w3.org/2000/09/xmldsig#");
            if (assinaturas.Count == 0)
                return;
            if (assinaturas.Count > 1)
                throw new Exception("Mensagem com " + assinaturas.Count + " assinaturas: o esquema admite uma só.");
            SignedXml sx = new SignedXml(msg);
            sx.LoadXml((XmlElement)assinaturas[0]);
            System.Security.Cryptography.X509Certificates.X509Certificate2 cert = Sefaz.Certificado(sx);
            // With verifySignatureOnly true, SignedXml.CheckSignature checks only the signature
            // against the key of the certificate, not its chain, expiry or revocation, and nothing
            // here ties the certificate to the prestador's CNPJ; the real NFS-e services also
            // check the certificate, so a message refused there for its certificate can pass here.
            if (cert == null || !sx.CheckSignature(cert, true))
                throw new Exception("Assinatura digital inválida: a mensagem foi alterada depois de assinada ou não confere com o certificado da assinatura.");
        }

        // The RPS of an ABRASF lote: every IdentificacaoRps (Ginfes and ISSNet InfRps, 4R Rps).
        static List<Rps> RpsAbrasf(XmlDocument msg)
        {
            List<Rps> lista = new List<Rps>();
            foreach (XmlElement ident in PorNome(msg, "IdentificacaoRps"))
                lista.Add(new Rps { Numero = Texto(ident, "Numero"), Serie = Texto(ident, "Serie"), Tipo = Texto(ident, "Tipo") });
            return lista;
        }

        // The prestador: the first CNPJ/CPF filled in (lote, Prestador or Cabecalho come before the
        // RPS and the tomador in every message the program sends), digits only.
        static string Documento(XmlDocument msg)
        {
            foreach (XmlElement e in PorNome(msg, "*"))
            {
                string nome = e.LocalName.ToUpperInvariant();
                if ((nome == "CNPJ" || nome == "CPF") && e.InnerText.Trim() != "")
                {
                    StringBuilder digitos = new StringBuilder();
                    foreach (char c in e.InnerText)
                        if (char.IsDigit(c)) digitos.Append(c);
                    return digitos.ToString();
                }
            }
            return "";
        }

        static List<XmlElement> PorNome(XmlDocument msg, string nomeLocal)
        {
            List<XmlElement> lista = new List<XmlElement>();
            foreach (XmlNode n in msg.SelectNodes(nomeLocal == "*" ? "//*" : "//*[local-name()='" + nomeLocal + "']"))
                lista.Add((XmlElement)n);
            return lista;
        }

        static XmlElement PrimeiroPorNome(XmlDocument msg, string nomeLocal)
        {
            List<XmlElement> lista = PorNome(msg, nomeLocal);
            return lista.Count == 0 ? null : lista[0];
        }

        static string TextoLocal(XmlDocument msg, string nomeLocal)
        {
            XmlElement e = PrimeiroPorNome(msg, nomeLocal);
            return e == null ? null : e.InnerText.Trim();
        }

        static XmlElement Filho(XmlNode pai, string nomeLocal)
        {
            if (pai == null) return null;
            foreach (XmlNode n in pai.ChildNodes)
                if (n is XmlElement && (nomeLocal == null || n.LocalName == nomeLocal))
                    return (XmlElement)n;
            return null;
        }

        static string Texto(XmlNode pai, string nomeLocal)
        {
            XmlElement e = Filho(pai, nomeLocal);
            return e == null ? null : e.InnerText.Trim();
        }

        // ===================== values =====================

        static string ChaveRps(string numero, string serie)
        {
            return NumeroLimpo(numero) + "|" + (serie ?? "").Trim();
        }

        // "0042" and "42" are the same RPS or lote number.
        static string NumeroLimpo(string numero)
        {
            if (numero == null) return null;
            numero = numero.Trim();
            long valor;
            return long.TryParse(numero, NumberStyles.None, CultureInfo.InvariantCulture, out valor) ? valor.ToString(CultureInfo.InvariantCulture) : numero;
        }

        static DateTime Agora()
        {
            DateTime d = DateTime.Now;
            return new DateTime(d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second);
        }

        static string Data(DateTime d)
        {
            return d.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
        }

        // Eight characters from a SHA-1 of the data of the NFS-e (no 0/O/1/I, no '/').
        static string CodigoVerificacao(string dados)
        {
            const string alfabeto = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            byte[] hash;
            using (SHA1 sha = SHA1.Create())
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(dados));
            StringBuilder s = new StringBuilder();
            for (int i = 0; i < 8; i++)
                s.Append(alfabeto[hash[i] % alfabeto.Length]);
            return s.ToString();
        }

        static string Esc(string texto)
        {
            if (texto == null) return "";
            return texto.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        static string E(string nome, string texto)
        {
            return "<" + nome + ">" + Esc(texto) + "</" + nome + ">";
        }
    }
}
