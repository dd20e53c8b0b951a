// Stand-in for the SEFAZ NF-e 4.00 web services (NFeStatusServico4, NFeAutorizacao4,
// NFeRetAutorizacao4, NFeRecepcaoEvento4, NFeInutilizacao4, NFeConsultaProtocolo4; the NFC-e status
// service takes the same consStatServ) and the CT-e 3.00 status service (CteStatusServico), written from
// the program's callers: the requests that src/Classes/nota_eletronica.cs builds and the way it and
// the window read the replies. The replies keep the element order of the NF-e 4.00 layouts
// (retorno_evento reads retEnvEvento's 7th child, retEvento). Everything it answers is computed from
// the request and from what it has received before, kept in memory while it runs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Servidores
{
    /// <summary>
    /// Answers each NF-e or CT-e message under one lock, picking the handler by the local name of
    /// the first element inside nfeDadosMsg, and builds every reply by string concatenation. An
    /// enviNFe gets a recibo, and each NF-e's protNFe is stored with its lote so that a later
    /// consReciNFe can replay it. Authorised notas are kept by chave, and events, voided ranges and
    /// consSitNFe all read and update that same state.
    /// </summary>
    public static class Sefaz
    {
        const string NsNfe = "http://www.portalfiscal.inf.br/nfe";
        const string NsDsig = "http://www.w3.org/2000/09/xmldsig#";
        const string VerAplic = "STANDIN_NFE_4.00";

        class Nota
        {
            public string Chave, NRec, NProt, ProtNFe;
            public bool Cancelada;
            public readonly HashSet<string> Eventos = new HashSet<string>();        // tpEvento + nSeqEvento
            public readonly List<string> ProcEventos = new List<string>();          // procEventoNFe of each registered event
        }

        class Lote
        {
            public string CUF, DhRecbto;
            public readonly List<string> ProtNFe = new List<string>();
        }

        class Inutilizacao
        {
            public string Cnpj, Ano, Mod, Serie;
            public long Ini, Fim;
        }

        static readonly object trava = new object();
        static readonly Dictionary<string, Nota> notas = new Dictionary<string, Nota>();
        static readonly Dictionary<string, Lote> lotes = new Dictionary<string, Lote>();
        static readonly List<Inutilizacao> inutilizacoes = new List<Inutilizacao>();
        // Sequences of recibos and protocolos. They start from the clock so that numbers issued before a
        // restart (and kept in the program's database) are not issued again for another document.
        static long seqRecibo = (DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 1500000000L) * 100;
        static long seqProtocolo = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 1500000000L;

        // dadosMsg: the nfeDadosMsg (cteDadosMsg) element; returns the nfeResultMsg (cteStatusServicoCTResult)
        // element for the SOAP body. The CT-e's UF comes in the cteCabecMsg header.
        public static string Responder(XmlElement cabecalho, XmlElement dadosMsg, out string resumo)
        {
            XmlElement pedido = XmlAjuda.Filho(dadosMsg, null);
            if (pedido == null)
                throw new Exception("nfeDadosMsg vazio");
            string retorno;
            lock (trava)
            {
                switch (pedido.LocalName)
                {
                    // Always answers 107. The real status service reports its actual state and can
                    // answer 108 or 109 when it is paralysed.
                    case "consStatServ": retorno = Status(pedido); break;
                    case "consStatServCte": retorno = StatusCTe(pedido, XmlAjuda.Texto(cabecalho, "cteCabecMsg/cUF")); break;
                    // indSinc is never read, so every well-formed lote gets 103 and a recibo, and
                    // its NF-e are judged right away. As a result, consReciNFe here never answers
                    // 105 (lote em processamento), which the real service can, and retEnviNFe
                    // never carries a protNFe.
                    case "enviNFe": retorno = Autorizacao(pedido); break;
                    case "consReciNFe": retorno = RetAutorizacao(pedido); break;
                    case "envEvento": retorno = Evento(pedido); break;
                    case "inutNFe": retorno = Inutilizar(pedido); break;
                    case "consSitNFe": retorno = ConsultaSituacao(pedido); break;
                    default: throw new Exception("Mensagem nao atendida pelos servicos NF-e: " + pedido.LocalName);
                }
            }
            resumo = pedido.LocalName + " -> " + Resumo(retorno);
            string resultado = dadosMsg.LocalName == "cteDadosMsg" ? "cteStatusServicoCTResult" : "nfeResultMsg";
            return "<" + resultado + " xmlns=\"" + XmlAjuda.Esc(dadosMsg.NamespaceURI) + "\">" + retorno + "</" + resultado + ">";
        }

        // ---- NFeStatusServico4 ------------------------------------------------------------------
        static string Status(XmlElement p)
        {
            return "<retConsStatServ xmlns=\"" + NsNfe + "\" versao=\"4.00\">" +
                XmlAjuda.E("tpAmb", XmlAjuda.Texto(p, "tpAmb")) + XmlAjuda.E("verAplic", VerAplic) +
                XmlAjuda.E("cStat", "107") + XmlAjuda.E("xMotivo", "Servico em Operacao") +
                XmlAjuda.E("cUF", XmlAjuda.Texto(p, "cUF")) + XmlAjuda.E("dhRecbto", Agora()) +
                "</retConsStatServ>";
        }

        // ---- CteStatusServico ----------------------------------------------------------------------
        static string StatusCTe(XmlElement p, string cUF)
        {
            return "<retConsStatServCte xmlns=\"http://www.portalfiscal.inf.br/cte\" versao=\"3.00\">" +
                XmlAjuda.E("tpAmb", XmlAjuda.Texto(p, "tpAmb")) + XmlAjuda.E("verAplic", "STANDIN_CTE_3.00") +
                XmlAjuda.E("cStat", "107") + XmlAjuda.E("xMotivo", "Servico em Operacao") +
                XmlAjuda.E("cUF", cUF) + XmlAjuda.E("dhRecbto", Agora()) + XmlAjuda.E("tMed", "1") +
                "</retConsStatServCte>";
        }

        // ---- NFeAutorizacao4: the lote gets a recibo; each NF-e is judged now and the answer kept --
        static string Autorizacao(XmlElement p)
        {
            string dh = Agora();
            List<XmlElement> nfes = XmlAjuda.Filhos(p, "NFe");
            XmlElement ide0 = nfes.Count > 0 ? XmlAjuda.Filho(XmlAjuda.Filho(nfes[0], "infNFe"), "ide") : null;
            string tpAmb = XmlAjuda.Texto(ide0, "tpAmb") ?? "";
            string cUF = XmlAjuda.Texto(ide0, "cUF") ?? "";

            if (nfes.Count == 0 || nfes.Count > 50 || XmlAjuda.Texto(p, "idLote") == null || ide0 == null)
                return RetEnviNFe(tpAmb, "225", "Rejeicao: Falha no Schema XML do lote de NFe", cUF, dh, null);

            string nRec = cUF.PadLeft(2, '0') + "1" + (++seqRecibo).ToString("D12");
            Lote lote = new Lote { CUF = cUF, DhRecbto = dh };
            foreach (XmlElement nfe in nfes)
                lote.ProtNFe.Add(JulgarNFe(nfe, nRec, dh));
            lotes[nRec] = lote;
            return RetEnviNFe(tpAmb, "103", "Lote recebido com sucesso", cUF, dh, nRec);
        }

        static string RetEnviNFe(string tpAmb, string cStat, string xMotivo, string cUF, string dh, string nRec)
        {
            return "<retEnviNFe xmlns=\"" + NsNfe + "\" versao=\"4.00\">" +
                XmlAjuda.E("tpAmb", tpAmb) + XmlAjuda.E("verAplic", VerAplic) + XmlAjuda.E("cStat", cStat) +
                XmlAjuda.E("xMotivo", xMotivo) + XmlAjuda.E("cUF", cUF) + XmlAjuda.E("dhRecbto", dh) +
                (nRec == null ? "" : "<infRec>" + XmlAjuda.E("nRec", nRec) + XmlAjuda.E("tMed", "1") + "</infRec>") +
                "</retEnviNFe>";
        }

        static string JulgarNFe(XmlElement nfe, string nRec, string dh)
        {
            XmlElement inf = XmlAjuda.Filho(nfe, "infNFe");
            string id = inf == null ? "" : inf.GetAttribute("Id");
            string chave = id.StartsWith("NFe") ? id.Substring(3) : id;
            XmlElement ide = XmlAjuda.Filho(inf, "ide");
            XmlElement emit = XmlAjuda.Filho(inf, "emit");
            string tpAmb = XmlAjuda.Texto(ide, "tpAmb") ?? "";

            // Only the Id pattern, the presence of ide and emit, and a non-empty CNPJ or CPF are
            // checked. The real service validates the whole schema and its business rules,
            // including that the chave's fields match the ide content; none of that happens here.
            bool bemFormada = inf != null && Regex.IsMatch(id, "^NFe[0-9]{44}$") && ide != null && emit != null &&
                (XmlAjuda.Texto(emit, "CNPJ") ?? XmlAjuda.Texto(emit, "CPF") ?? "") != "";
            string digVal = null;
            Assinatura assinatura = bemFormada ? ConfereAssinatura(nfe, id, out digVal) : Assinatura.Ausente;
            if (!bemFormada || assinatura == Assinatura.Ausente)
                return ProtNFe(tpAmb, chave, dh, null, null, "225", "Rejeicao: Falha no Schema XML do lote de NFe");
            if (assinatura == Assinatura.Invalida)
                return ProtNFe(tpAmb, chave, dh, null, null, "297", "Rejeicao: Assinatura difere do calculado");
            if (inutilizacoes.Exists(i => NaFaixa(i, chave)))
                return ProtNFe(tpAmb, chave, dh, null, digVal, "206", "Rejeicao: NF-e ja esta inutilizada na Base de dados da SEFAZ");
            Nota anterior;
            if (notas.TryGetValue(chave, out anterior))
                return ProtNFe(tpAmb, chave, dh, null, digVal, "204", "Rejeicao: Duplicidade de NF-e [nRec:" + anterior.NRec + "]");

            string nProt = NovoProtocolo(chave.Substring(0, 2));
            string prot = ProtNFe(tpAmb, chave, dh, nProt, digVal, "100", "Autorizado o uso da NF-e");
            notas[chave] = new Nota { Chave = chave, NRec = nRec, NProt = nProt, ProtNFe = prot };
            return prot;
        }

        static string ProtNFe(string tpAmb, string chave, string dh, string nProt, string digVal, string cStat, string xMotivo)
        {
            return "<protNFe versao=\"4.00\"><infProt" + (nProt == null ? "" : " Id=\"ID" + nProt + "\"") + ">" +
                XmlAjuda.E("tpAmb", tpAmb) + XmlAjuda.E("verAplic", VerAplic) + XmlAjuda.E("chNFe", chave) +
                XmlAjuda.E("dhRecbto", dh) + (nProt == null ? "" : XmlAjuda.E("nProt", nProt)) +
                (digVal == null ? "" : XmlAjuda.E("digVal", digVal)) +
                XmlAjuda.E("cStat", cStat) + XmlAjuda.E("xMotivo", xMotivo) + "</infProt></protNFe>";
        }

        // ---- NFeRetAutorizacao4 --------------------------------------------------------------------
        static string RetAutorizacao(XmlElement p)
        {
            string nRec = XmlAjuda.Texto(p, "nRec") ?? "";
            Lote lote;
            bool achou = lotes.TryGetValue(nRec, out lote);
            StringBuilder sb = new StringBuilder();
            sb.Append("<retConsReciNFe xmlns=\"" + NsNfe + "\" versao=\"4.00\">");
            sb.Append(XmlAjuda.E("tpAmb", XmlAjuda.Texto(p, "tpAmb")) + XmlAjuda.E("verAplic", VerAplic) + XmlAjuda.E("nRec", nRec));
            if (achou)
            {
                sb.Append(XmlAjuda.E("cStat", "104") + XmlAjuda.E("xMotivo", "Lote processado") +
                    XmlAjuda.E("cUF", lote.CUF) + XmlAjuda.E("dhRecbto", lote.DhRecbto));
                foreach (string prot in lote.ProtNFe)
                    sb.Append(prot);
            }
            else
            {
                sb.Append(XmlAjuda.E("cStat", "106") + XmlAjuda.E("xMotivo", "Lote nao localizado") +
                    XmlAjuda.E("cUF", nRec.Length >= 2 ? nRec.Substring(0, 2) : "") + XmlAjuda.E("dhRecbto", Agora()));
            }
            sb.Append("</retConsReciNFe>");
            return sb.ToString();
        }

        // ---- NFeRecepcaoEvento4: 110111 cancelamento, 110110 carta de correcao ----------------------
        static string Evento(XmlElement p)
        {
            List<XmlElement> eventos = XmlAjuda.Filhos(p, "evento");
            XmlElement inf0 = eventos.Count > 0 ? XmlAjuda.Filho(eventos[0], "infEvento") : null;
            string tpAmb = XmlAjuda.Texto(inf0, "tpAmb") ?? "";
            string cOrgao = XmlAjuda.Texto(inf0, "cOrgao") ?? "";
            StringBuilder sb = new StringBuilder();
            sb.Append("<retEnvEvento xmlns=\"" + NsNfe + "\" versao=\"1.00\">");
            sb.Append(XmlAjuda.E("idLote", XmlAjuda.Texto(p, "idLote")) + XmlAjuda.E("tpAmb", tpAmb) +
                XmlAjuda.E("verAplic", VerAplic) + XmlAjuda.E("cOrgao", cOrgao));
            if (eventos.Count == 0 || eventos.Count > 20 || inf0 == null)
            {
                sb.Append(XmlAjuda.E("cStat", "215") + XmlAjuda.E("xMotivo", "Rejeicao: Falha no schema XML"));
            }
            else
            {
                sb.Append(XmlAjuda.E("cStat", "128") + XmlAjuda.E("xMotivo", "Lote de Evento Processado"));
                foreach (XmlElement ev in eventos)
                    sb.Append(JulgarEvento(ev));
            }
            sb.Append("</retEnvEvento>");
            return sb.ToString();
        }

        static string JulgarEvento(XmlElement ev)
        {
            XmlElement inf = XmlAjuda.Filho(ev, "infEvento");
            string id = inf == null ? "" : inf.GetAttribute("Id");
            string tpAmb = XmlAjuda.Texto(inf, "tpAmb") ?? "";
            string cOrgao = XmlAjuda.Texto(inf, "cOrgao") ?? "";
            string chave = XmlAjuda.Texto(inf, "chNFe") ?? "";
            string tpEvento = XmlAjuda.Texto(inf, "tpEvento") ?? "";
            string nSeq = XmlAjuda.Texto(inf, "nSeqEvento") ?? "";
            string xEvento = XmlAjuda.Texto(inf, "detEvento/descEvento") ?? "";
            string dh = Agora();

            string digVal;
            Assinatura assinatura = inf == null || id == "" ? Assinatura.Ausente : ConfereAssinatura(ev, id, out digVal);
            Nota nota;
            notas.TryGetValue(chave, out nota);
            string cStat, xMotivo;
            if (assinatura == Assinatura.Ausente || !Regex.IsMatch(chave, "^[0-9]{44}$") || !Regex.IsMatch(nSeq, "^[0-9]{1,2}$"))
            { cStat = "215"; xMotivo = "Rejeicao: Falha no schema XML"; }
            else if (assinatura == Assinatura.Invalida)
            { cStat = "297"; xMotivo = "Rejeicao: Assinatura difere do calculado"; }
            else if (tpEvento != "110111" && tpEvento != "110110")
            { cStat = "491"; xMotivo = "Rejeicao: O tpEvento informado invalido"; }
            else if (nota == null)
            { cStat = "217"; xMotivo = "Rejeicao: NF-e nao consta na base de dados da SEFAZ"; }
            else if (nota.Eventos.Contains(tpEvento + int.Parse(nSeq)) || (tpEvento == "110111" && nota.Cancelada))
            { cStat = "573"; xMotivo = "Rejeicao: Duplicidade de evento"; }
            else if (nota.Cancelada)
            { cStat = "218"; xMotivo = "Rejeicao: NF-e ja esta cancelada na base de dados da SEFAZ [nProt:" + nota.NProt + "]"; }
            else if (tpEvento == "110111" && XmlAjuda.Texto(inf, "detEvento/nProt") != nota.NProt)
            { cStat = "222"; xMotivo = "Rejeicao: Protocolo de Autorizacao de Uso difere do cadastrado"; }
            else
            { cStat = "135"; xMotivo = "Evento registrado e vinculado a NF-e"; }

            string nProt = cStat == "135" ? NovoProtocolo(cOrgao) : null;
            string ret = "<retEvento versao=\"1.00\"><infEvento" + (nProt == null ? "" : " Id=\"ID" + nProt + "\"") + ">" +
                XmlAjuda.E("tpAmb", tpAmb) + XmlAjuda.E("verAplic", VerAplic) + XmlAjuda.E("cOrgao", cOrgao) +
                XmlAjuda.E("cStat", cStat) + XmlAjuda.E("xMotivo", xMotivo) + XmlAjuda.E("chNFe", chave) +
                XmlAjuda.E("tpEvento", tpEvento) + XmlAjuda.E("xEvento", xEvento) + XmlAjuda.E("nSeqEvento", nSeq) +
                XmlAjuda.E("dhRegEvento", dh) + (nProt == null ? "" : XmlAjuda.E("nProt", nProt)) +
                "</infEvento></retEvento>";
            if (nProt != null)
            {
                nota.Eventos.Add(tpEvento + int.Parse(nSeq));
                if (tpEvento == "110111")
                    nota.Cancelada = true;
                nota.ProcEventos.Add("<procEventoNFe versao=\"1.00\">" + ev.OuterXml + ret + "</procEventoNFe>");
            }
            return ret;
        }

        // ---- NFeInutilizacao4 -------------------------------------------------------------------
        static string Inutilizar(XmlElement p)
        {
            XmlElement inf = XmlAjuda.Filho(p, "infInut");
            string id = inf == null ? "" : inf.GetAttribute("Id");
            string tpAmb = XmlAjuda.Texto(inf, "tpAmb") ?? "";
            string cUF = XmlAjuda.Texto(inf, "cUF") ?? "";
            Inutilizacao faixa = new Inutilizacao
            {
                Cnpj = XmlAjuda.Texto(inf, "CNPJ") ?? "",
                Ano = XmlAjuda.Texto(inf, "ano") ?? "",
                Mod = XmlAjuda.Texto(inf, "mod") ?? "",
                Serie = XmlAjuda.Texto(inf, "serie") ?? "",
            };
            bool numeros = long.TryParse(XmlAjuda.Texto(inf, "nNFIni"), out faixa.Ini) & long.TryParse(XmlAjuda.Texto(inf, "nNFFin"), out faixa.Fim);
            string digVal;
            Assinatura assinatura = inf == null || id == "" ? Assinatura.Ausente : ConfereAssinatura(p, id, out digVal);
            string cStat, xMotivo;
            // xJust is never read. The real service requires the justification, while here a range
            // with no justification can still be accepted.
            if (assinatura == Assinatura.Ausente || !numeros || faixa.Cnpj == "")
            { cStat = "225"; xMotivo = "Rejeicao: Falha no Schema XML da NFe"; }
            else if (assinatura == Assinatura.Invalida)
            { cStat = "297"; xMotivo = "Rejeicao: Assinatura difere do calculado"; }
            else if (id != "ID" + cUF.PadLeft(2, '0') + faixa.Ano + faixa.Cnpj + faixa.Mod + faixa.Serie.PadLeft(3, '0') + faixa.Ini.ToString("D9") + faixa.Fim.ToString("D9"))
            { cStat = "225"; xMotivo = "Rejeicao: Falha no Schema XML da NFe (Id do infInut difere de ID + cUF + ano + CNPJ + mod + serie + nNFIni + nNFFin)"; }
            else if (inutilizacoes.Exists(i => i.Cnpj == faixa.Cnpj && i.Ano == faixa.Ano && i.Mod == faixa.Mod && i.Serie == faixa.Serie &&
                                               i.Ini <= faixa.Fim && faixa.Ini <= i.Fim))
            { cStat = "256"; xMotivo = "Rejeicao: Uma NF-e da faixa ja esta inutilizada na Base de dados da SEFAZ"; }
            else if (NumeroUsado(faixa))
            { cStat = "241"; xMotivo = "Rejeicao: Um numero da faixa ja foi utilizado"; }
            else
            { cStat = "102"; xMotivo = "Inutilizacao de numero homologado"; }

            string nProt = null;
            if (cStat == "102")
            {
                nProt = NovoProtocolo(cUF);
                inutilizacoes.Add(faixa);
            }
            return "<retInutNFe xmlns=\"" + NsNfe + "\" versao=\"4.00\"><infInut" + (nProt == null ? "" : " Id=\"ID" + nProt + "\"") + ">" +
                XmlAjuda.E("tpAmb", tpAmb) + XmlAjuda.E("verAplic", VerAplic) + XmlAjuda.E("cStat", cStat) +
                XmlAjuda.E("xMotivo", xMotivo) + XmlAjuda.E("cUF", cUF) + XmlAjuda.E("ano", faixa.Ano) +
                XmlAjuda.E("CNPJ", faixa.Cnpj) + XmlAjuda.E("mod", faixa.Mod) + XmlAjuda.E("serie", faixa.Serie) +
                XmlAjuda.E("nNFIni", XmlAjuda.Texto(inf, "nNFIni")) + XmlAjuda.E("nNFFin", XmlAjuda.Texto(inf, "nNFFin")) +
                XmlAjuda.E("dhRecbto", Agora()) + (nProt == null ? "" : XmlAjuda.E("nProt", nProt)) +
                "</infInut></retInutNFe>";
        }

        // An authorised NF-e of the same CNPJ, model and series inside the range.
        static bool NumeroUsado(Inutilizacao f)
        {
            foreach (Nota n in notas.Values)
                if (NaFaixa(f, n.Chave)) return true;
            return false;
        }

        // The chave (44 digits) holds the CNPJ, model, series and number: do they fall in the voided range?
        static bool NaFaixa(Inutilizacao f, string c)
        {
            int serie;
            long nNF = long.Parse(c.Substring(25, 9));
            return c.Substring(6, 14) == f.Cnpj && c.Substring(20, 2) == f.Mod &&
                int.TryParse(f.Serie, out serie) && int.Parse(c.Substring(22, 3)) == serie && nNF >= f.Ini && nNF <= f.Fim;
        }

        // ---- NFeConsultaProtocolo4 --------------------------------------------------------------
        static string ConsultaSituacao(XmlElement p)
        {
            string chave = XmlAjuda.Texto(p, "chNFe") ?? "";
            Nota nota;
            notas.TryGetValue(chave, out nota);
            string cStat = nota == null ? "217" : nota.Cancelada ? "101" : "100";
            string xMotivo = nota == null ? "Rejeicao: NF-e nao consta na base de dados da SEFAZ"
                : nota.Cancelada ? "Cancelamento de NF-e homologado" : "Autorizado o uso da NF-e";
            StringBuilder sb = new StringBuilder();
            sb.Append("<retConsSitNFe xmlns=\"" + NsNfe + "\" versao=\"4.00\">");
            sb.Append(XmlAjuda.E("tpAmb", XmlAjuda.Texto(p, "tpAmb")) + XmlAjuda.E("verAplic", VerAplic) +
                XmlAjuda.E("cStat", cStat) + XmlAjuda.E("xMotivo", xMotivo) +
                XmlAjuda.E("cUF", chave.Length >= 2 ? chave.Substring(0, 2) : "") + XmlAjuda.E("dhRecbto", Agora()) +
                XmlAjuda.E("chNFe", chave));
            if (nota != null)
            {
                sb.Append(nota.ProtNFe);
                foreach (string proc in nota.ProcEventos)
                    sb.Append(proc);
            }
            sb.Append("</retConsSitNFe>");
            return sb.ToString();
        }

        // ---- Signature ------------------------------------------------------------------------
        enum Assinatura { Valida, Ausente, Invalida }

        // Checks the ds:Signature child of pai: one Reference to #id, signed by the certificate in its KeyInfo.
        static Assinatura ConfereAssinatura(XmlElement pai, string id, out string digVal)
        {
            digVal = null;
            if (XmlAjuda.Filho(pai, "Signature") == null)
                return Assinatura.Ausente;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.PreserveWhitespace = true;
                doc.LoadXml(pai.OuterXml);
                XmlElement sig = null;
                foreach (XmlNode n in doc.DocumentElement.ChildNodes)
                    if (n is XmlElement && n.LocalName == "Signature" && n.NamespaceURI == NsDsig)
                        sig = (XmlElement)n;
                if (sig == null)
                    return Assinatura.Invalida;
                SignedXml sx = new SignedXml(doc);
                sx.LoadXml(sig);
                if (sx.SignedInfo.References.Count != 1 || ((Reference)sx.SignedInfo.References[0]).Uri != "#" + id)
                    return Assinatura.Invalida;
                X509Certificate2 cert = Certificado(sx);
                // Passing true to CheckSignature verifies only the signature against the
                // certificate's key. The certificate's chain, validity dates and revocation are
                // not checked, and neither is whether its CNPJ matches the emitter; the real
                // service rejects on each of these.
                if (cert == null || !sx.CheckSignature(cert, true))
                    return Assinatura.Invalida;
                digVal = Convert.ToBase64String(((Reference)sx.SignedInfo.References[0]).DigestValue);
                return Assinatura.Valida;
            }
            catch (Exception)
            {
                return Assinatura.Invalida;
            }
        }

        // The certificate in the signature's KeyInfo (X509Data), or null.
        internal static X509Certificate2 Certificado(SignedXml sx)
        {
            X509Certificate2 cert = null;
            foreach (KeyInfoClause clausula in sx.KeyInfo)
            {
                KeyInfoX509Data dados = clausula as KeyInfoX509Data;
                if (dados != null && dados.Certificates != null && dados.Certificates.Count > 0)
                    cert = new X509Certificate2((X509Certificate)dados.Certificates[0]);
            }
            return cert;
        }

        // ---- Helpers --------------------------------------------------------------------------
        // nProt: 1 (autorizador) + cUF + yy + sequence of 10 digits = 15 digits.
        static string NovoProtocolo(string cUF)
        {
            return "1" + cUF.PadLeft(2, '0').Substring(0, 2) + DateTime.Now.ToString("yy") + (++seqProtocolo).ToString("D10");
        }

        static string Agora()
        {
            return DateTimeOffset.Now.ToString("yyyy-MM-dd'T'HH:mm:sszzz", CultureInfo.InvariantCulture);
        }

        static string Resumo(string retorno)
        {
            MatchCollection m = Regex.Matches(retorno, "<cStat>([0-9]+)</cStat>");
            StringBuilder sb = new StringBuilder("cStat");
            foreach (Match x in m)
                sb.Append(" " + x.Groups[1].Value);
            Match rec = Regex.Match(retorno, "<nRec>([0-9]+)</nRec>");
            if (rec.Success) sb.Append(" nRec " + rec.Groups[1].Value);
            return sb.ToString();
        }
    }
}
