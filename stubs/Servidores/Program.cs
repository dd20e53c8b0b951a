// Stand-in for the outside servers MonitorFiscal calls: the SEFAZ NF-e 4.00 web services, the
// cities' NFS-e web services and the data center's conecta_prosolnet database service. Written
// from the program's callers (src/Classes/nota_eletronica.cs, csNfse.cs, nota_servico.cs,
// comandos_sql.cs and the proxies in src/ws*/Reference.cs), not from the real services.
// It listens on http://127.0.0.1:<porta>/ only. The program reaches it when the setting
// endereco_servidores points its web-service addresses here; the path stays the real one, so the
// request is routed by its SOAP body, not by its path.
//
//   mono Servidores.exe [--porta 8085] [--banco "Host=127.0.0.1;Port=5432;Database=...;Username=...;Password=..."]
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace Servidores
{
    /// <summary>
    /// Accepts HTTP requests on one local port, one thread-pool work item per request, and reads
    /// each POST body as a SOAP 1.1 or 1.2 envelope. The first element inside Body picks the
    /// handler: Sefaz, BancoDados or Nfse. The reply goes back in an envelope of the request's SOAP
    /// version. Any exception becomes a SOAP fault with status 500, and every request ends in one
    /// console log line.
    /// </summary>
    public static class Program
    {
        const string NsSoap11 = "http://schemas.xmlsoap.org/soap/envelope/";
        const string NsSoap12 = "http://www.w3.org/2003/05/soap-envelope";
        static readonly object travaLog = new object();

        public static int Main(string[] args)
        {
            int porta = 8085;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--porta" && i + 1 < args.Length)
                    porta = int.Parse(args[++i]);
                else if (args[i] == "--banco" && i + 1 < args.Length)
                    BancoDados.StringConexao = args[++i];
                else
                {
                    Console.Error.WriteLine("uso: Servidores.exe [--porta 8085] [--banco \"Host=...;Port=...;Database=...;Username=...;Password=...\"]");
                    return 2;
                }
            }

            HttpListener ouvinte = new HttpListener();
            // Plain HTTP with no client certificate, so no caller is identified. The real SEFAZ
            // web services run over HTTPS and require a client certificate in the TLS handshake.
            ouvinte.Prefixes.Add("http://127.0.0.1:" + porta + "/");
            ouvinte.Start();
            Console.WriteLine("Servidores: ouvindo em http://127.0.0.1:" + porta + "/" +
                (BancoDados.StringConexao == null ? " (sem --banco: o servico de banco de dados responde com falha)" : ""));
            while (true)
            {
                HttpListenerContext contexto = ouvinte.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Atender(contexto));
            }
        }

        static void Atender(HttpListenerContext contexto)
        {
            HttpListenerRequest pedido = contexto.Request;
            string servico = "-";
            string resumo = "";
            int status = 200;
            bool soap12 = (pedido.ContentType ?? "").StartsWith("application/soap+xml", StringComparison.OrdinalIgnoreCase);
            string resposta;
            try
            {
                if (pedido.HttpMethod != "POST")
                {
                    // Lets a script see that the server is up.
                    Responder(contexto, 200, "text/plain; charset=utf-8", "Servidores: use POST com um envelope SOAP\n");
                    Log(pedido, "-", "", 200);
                    return;
                }
                string corpo;
                using (StreamReader leitor = new StreamReader(pedido.InputStream, pedido.ContentEncoding ?? Encoding.UTF8))
                    corpo = leitor.ReadToEnd();

                XmlDocument envelope = new XmlDocument();
                envelope.PreserveWhitespace = true;
                envelope.LoadXml(corpo);
                XmlElement raiz = envelope.DocumentElement;
                if (raiz.LocalName != "Envelope" || (raiz.NamespaceURI != NsSoap11 && raiz.NamespaceURI != NsSoap12))
                    throw new Exception("O pedido nao e um envelope SOAP");
                soap12 = raiz.NamespaceURI == NsSoap12;
                XmlElement cabecalho = XmlAjuda.Filho(raiz, "Header");
                XmlElement body = XmlAjuda.Filho(raiz, "Body");
                XmlElement primeiro = body == null ? null : XmlAjuda.Filho(body, null);
                if (primeiro == null)
                    throw new Exception("O envelope SOAP nao tem Body");

                if ((primeiro.LocalName == "nfeDadosMsg" || primeiro.LocalName == "cteDadosMsg") && primeiro.NamespaceURI.StartsWith("http://www.portalfiscal.inf.br/"))
                {
                    servico = "Sefaz";
                    resposta = Envelope(soap12, Sefaz.Responder(cabecalho, primeiro, out resumo));
                }
                else if (primeiro.NamespaceURI == BancoDados.Ns)
                {
                    servico = "BancoDados";
                    resposta = Envelope(soap12, BancoDados.Responder(cabecalho, primeiro, out resumo));
                }
                else
                {
                    servico = "Nfse";
                    resumo = primeiro.LocalName;
                    resposta = Nfse.Responder(corpo, AcaoSoap(pedido));
                    if (System.Text.RegularExpressions.Regex.IsMatch(resposta, "<([A-Za-z0-9_]+:)?Fault[ />]"))
                        status = 500;
                }
            }
            catch (Exception ex)
            {
                status = 500;
                resumo = "falha: " + ex.Message;
                resposta = Falha(soap12, ex.Message, !(ex is FalhaCabecalho));
            }
            try
            {
                Responder(contexto, status, soap12 ? "application/soap+xml; charset=utf-8" : "text/xml; charset=utf-8", resposta);
            }
            catch (Exception ex)
            {
                resumo += " (resposta nao entregue: " + ex.Message + ")";
            }
            Log(pedido, servico, resumo, status);
        }

        static void Responder(HttpListenerContext contexto, int status, string tipo, string texto)
        {
            byte[] bytes = new UTF8Encoding(false).GetBytes(texto);
            contexto.Response.StatusCode = status;
            contexto.Response.ContentType = tipo;
            contexto.Response.ContentLength64 = bytes.Length;
            contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
            contexto.Response.OutputStream.Close();
        }

        static void Log(HttpListenerRequest pedido, string servico, string resumo, int status)
        {
            string linha = DateTime.Now.ToString("HH:mm:ss") + " " + pedido.HttpMethod + " " + pedido.Url.AbsolutePath +
                " " + servico + " " + status + " " + resumo.Replace("\r", " ").Replace("\n", " ");
            lock (travaLog)
                Console.WriteLine(linha);
        }

        // SOAP 1.1 sends the action in the SOAPAction header, SOAP 1.2 in the action parameter of Content-Type.
        static string AcaoSoap(HttpListenerRequest pedido)
        {
            string acao = pedido.Headers["SOAPAction"];
            if (acao == null)
            {
                foreach (string parte in (pedido.ContentType ?? "").Split(';'))
                {
                    string p = parte.Trim();
                    if (p.StartsWith("action=", StringComparison.OrdinalIgnoreCase))
                        acao = p.Substring(7);
                }
            }
            return (acao ?? "").Trim().Trim('"');
        }

        static string Envelope(bool soap12, string conteudoBody)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + (soap12 ? NsSoap12 : NsSoap11) +
                "\"><soap:Body>" + conteudoBody + "</soap:Body></soap:Envelope>";
        }

        // A fault about the body carries a (here empty) detail element; one about a SOAP header has none,
        // and the client then raises SoapHeaderException.
        static string Falha(bool soap12, string mensagem, bool doCorpo)
        {
            string texto = XmlAjuda.Esc(mensagem);
            if (soap12)
                return Envelope(true, "<soap:Fault><soap:Code><soap:Value>soap:Receiver</soap:Value></soap:Code>" +
                    "<soap:Reason><soap:Text xml:lang=\"pt-BR\">" + texto + "</soap:Text></soap:Reason>" +
                    (doCorpo ? "<soap:Detail />" : "") + "</soap:Fault>");
            return Envelope(false, "<soap:Fault><faultcode>soap:" + (doCorpo ? "Server" : "Client") + "</faultcode><faultstring>" + texto +
                "</faultstring>" + (doCorpo ? "<detail />" : "") + "</soap:Fault>");
        }
    }

    // A request refused because of its SOAP header.
    public class FalhaCabecalho : Exception
    {
        public FalhaCabecalho(string mensagem) : base(mensagem) { }
    }

    // Small helpers to read and write the XML of the requests and replies.
    static class XmlAjuda
    {
        // First child element with this local name (any namespace); null name = first child element.
        public static XmlElement Filho(XmlNode pai, string nome)
        {
            if (pai == null) return null;
            foreach (XmlNode n in pai.ChildNodes)
                if (n is XmlElement && (nome == null || n.LocalName == nome))
                    return (XmlElement)n;
            return null;
        }

        public static System.Collections.Generic.List<XmlElement> Filhos(XmlNode pai, string nome)
        {
            var lista = new System.Collections.Generic.List<XmlElement>();
            if (pai != null)
                foreach (XmlNode n in pai.ChildNodes)
                    if (n is XmlElement && n.LocalName == nome)
                        lista.Add((XmlElement)n);
            return lista;
        }

        // Text of the element at a path of local names ("ide/cUF"); null when it is missing.
        public static string Texto(XmlNode pai, string caminho)
        {
            XmlNode atual = pai;
            foreach (string nome in caminho.Split('/'))
            {
                atual = Filho(atual, nome);
                if (atual == null) return null;
            }
            return atual.InnerText.Trim();
        }

        public static string Esc(string texto)
        {
            if (texto == null) return "";
            return texto.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        // <nome>texto</nome>
        public static string E(string nome, string texto)
        {
            return "<" + nome + ">" + Esc(texto) + "</" + nome + ">";
        }
    }
}
