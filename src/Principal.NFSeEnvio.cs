/*
 * Sends RPS to the prefeitura, follows their batches and acts on single rows of gridNFSe. Sending
 * goes through EnviaLinhaNFSe, from the multi-row button or from the grid's send column, and both
 * paths end by calling refazPesquisaNFSe so the grid reloads from the database. ChamaConsultaLote
 * reads a batch reply with ElementosNFSe and FilhoNFSe. It updates the nota row, the matching
 * dtNFSe row and the result or error list, and sets esperar false once the batch is settled. The
 * XML readers match elements by local name, so replies with different prefixes parse alike.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Meus_Controles;
using MonitorFiscal.Classes;

namespace MonitorFiscal
{
    public partial class Principal : Form_pai3
    {
        /// <summary>
        /// Consulta o lote na prefeitura pelo protocolo (recibo) devolvido no envio e, quando a
        /// NFS-e já foi gerada, grava o número e o código de verificação na nota do RPS. Enquanto o
        /// lote estiver em processamento, esperar continua true e a consulta fica para depois.
        /// </summary>
        public void ChamaConsultaLote(string recibo, int numero_rps)
        {
            // Both early returns leave esperar untouched. The company row is needed by
            // NovaNotaServico and by the call below, which read Rows[0].
            if (string.IsNullOrEmpty(recibo) || dtDadosEmpresa.Rows.Count == 0)
                return;

            nota_servico consulta_lote = NovaNotaServico();
            try
            {
                consulta_lote.consulta_processamento_lote(dtDadosEmpresa.Rows[0]["cgc_cic"].ToString(), dtDadosEmpresa.Rows[0]["inscricao_municipal"].ToString(), recibo);
            }
            catch (Exception ex)
            {
                // Folding the exception into msg_erro sends it down the same failure path as an
                // error reported by the call.
                consulta_lote.msg_erro = ex.Message;
            }

            // msg_erro takes precedence; ErroRetorno is shown only when msg_erro is empty.
            string falha = !string.IsNullOrEmpty(consulta_lote.msg_erro) ? consulta_lote.msg_erro : consulta_lote.ErroRetorno;
            if (!string.IsNullOrEmpty(falha) || string.IsNullOrEmpty(consulta_lote.XMLRetorno))
            {
                // Sem resposta legível: o lote continua a ser consultado depois.
                AdicionaNaLista(listaErrosNFSe, "RPS " + numero_rps + " - CONSULTA DO LOTE " + recibo + ": " + (string.IsNullOrEmpty(falha) ? "O SERVIDOR DA PREFEITURA NÃO RETORNOU NADA!" : falha));
                return;
            }

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(consulta_lote.XMLRetorno);

            // Como o csNfse: fica com os valores do último elemento encontrado. Os nomes são lidos
            // sem prefixo, porque cada prefeitura usa os seus (ns4:, tc:, nenhum).
            string codigo = "", mensagem = "", correcao = "", protocolo_nfse = "", situacao_lote = "";
            int numero_nfse = 0;
            XmlElement comp_nfse = null;
            foreach (XmlElement mensagem_retorno in ElementosNFSe(doc.DocumentElement, "MensagemRetorno"))
            {
                codigo = FilhoNFSe(mensagem_retorno, "Codigo");
                mensagem = FilhoNFSe(mensagem_retorno, "Mensagem");
                correcao = FilhoNFSe(mensagem_retorno, "Correcao");
            }
            foreach (XmlElement inf_nfse in ElementosNFSe(doc.DocumentElement, "InfNfse"))
            {
                numero_nfse = Convert.ToInt32(FilhoNFSe(inf_nfse, "Numero"));
                protocolo_nfse = FilhoNFSe(inf_nfse, "CodigoVerificacao");
                // Walks up from InfNfse to the nearest CompNfse ancestor, so the saved file holds
                // the whole composite NFS-e. The loop stops at the document node, which is not an
                // XmlElement.
                for (XmlNode pai = inf_nfse.ParentNode; pai is XmlElement; pai = pai.ParentNode)
                {
                    if (pai.LocalName == "CompNfse")
                    {
                        comp_nfse = (XmlElement)pai;
                        break;
                    }
                }
            }
            foreach (XmlElement situacao in ElementosNFSe(doc.DocumentElement, "Situacao"))
            {
                // Only a Situacao directly under the root counts as the batch state; Situacao
                // elements nested deeper are ignored.
                if (situacao.ParentNode == doc.DocumentElement)
                    situacao_lote = situacao.InnerText.Trim();
            }

            // The RPS may not be in the current grid. Then rows is empty and only the database is
            // updated.
            DataRow[] rows = dtNFSe.Select("numero_rps = " + numero_rps);

            if (numero_nfse > 0)
            {
                // Setting numero above zero makes SqlNFSe classify the note as FECHADA on the next
                // search, unless its status is false.
                ConsultaSQL.RetornaUpdate("UPDATE nota SET motivo_erro_retorno_nfe = '', numero = @numero, protocolo_nfe = @protocolo " +
                    "WHERE modelo_nota = 12 AND nota = @nota AND empresa_id = @empresa",
                    new Dictionary<string, object> { { "numero", numero_nfse }, { "protocolo", protocolo_nfse }, { "nota", numero_rps }, { "empresa", Empresa } });

                // O XML da NFS-e vai para a pasta dos enviados, no nome que o csNfse usa.
                if (comp_nfse != null && !string.IsNullOrEmpty(caminho_enviados))
                {
                    try
                    {
                        // The path is a plain concatenation, so caminho_enviados needs a trailing
                        // separator. RPS 15, NFS-e 120 and code AB/12 give
                        // RPS_15_Nota120_codVerificacao_AB12.xml, because the slash is stripped.
                        // Write exceptions are swallowed, so the update and the messages still
                        // happen.
                        File.WriteAllText(caminho_enviados + "RPS_" + numero_rps + "_Nota" + numero_nfse + "_codVerificacao_" + protocolo_nfse.Replace("/", "") + ".xml", comp_nfse.OuterXml, Encoding.UTF8);
                    }
                    catch
                    {
                    }
                }

                esperar = false;
                if (rows.Length > 0)
                {
                    // Updates the grid row in place, so it shows the new state before any reload.
                    rows[0]["situacao_nfse"] = "FECHADA";
                    rows[0]["numero_nfse"] = numero_nfse;
                    rows[0]["protocolo_nfse"] = protocolo_nfse;
                    rows[0]["motivo_erro_retorno_nfse"] = "";
                }
                AdicionaNaLista(listaResultadoEnvioNFSe, "RPS " + numero_rps + " - NFS-e " + numero_nfse + " GERADA. CÓDIGO DE VERIFICAÇÃO: " + protocolo_nfse);
                notifyIcon5.ShowBalloonTip(5000, "Informação", "RPS " + numero_rps + " PROTOCOLADO: NFS-e " + numero_nfse + ".", ToolTipIcon.Info);
            }
            else if (EmProcessamentoNFSe(codigo, mensagem, situacao_lote))
            {
                // Lote ainda não processado pela prefeitura: esperar continua true.
                AdicionaNaLista(listaResultadoEnvioNFSe, "RPS " + numero_rps + " - LOTE " + recibo + " EM PROCESSAMENTO NA PREFEITURA.");
            }
            else
            {
                // Code E10, message X and no correction give "E10-X" once Trim drops the trailing
                // newline. With all three empty, only "-" is left, and the next line replaces it.
                string motivo_erro_retorno = (codigo + "-" + mensagem + "\n" + correcao).Trim();
                if (motivo_erro_retorno == "-") motivo_erro_retorno = "LOTE " + recibo + " SEM NFS-e NA RESPOSTA DA PREFEITURA.";
                // Only the error text is written. A non-empty motivo makes SqlNFSe report ERRO NA
                // TRANSMISSÃO while the note has no number.
                ConsultaSQL.RetornaUpdate("UPDATE nota SET motivo_erro_retorno_nfe = @motivo WHERE modelo_nota = 12 AND nota = @nota AND empresa_id = @empresa",
                    new Dictionary<string, object> { { "motivo", motivo_erro_retorno }, { "nota", numero_rps }, { "empresa", Empresa } });
                esperar = false;
                if (rows.Length > 0)
                {
                    rows[0]["situacao_nfse"] = "ERRO NA TRANSMISSÃO";
                    rows[0]["motivo_erro_retorno_nfse"] = motivo_erro_retorno;
                }
                // Newlines are flattened so the entry fits on one list line.
                AdicionaNaLista(listaErrosNFSe, "RPS " + numero_rps + " - " + motivo_erro_retorno.Replace("\n", " "));
            }
            // Recolours after any of the three outcomes; the failure return above skips this.
            PintaGridNFSe();
        }

        /// <summary>nota_servico pronta para a prefeitura da empresa: certificado, município, gerador e ambiente (item 52).</summary>
        private nota_servico NovaNotaServico()
        {
            nota_servico nfse = new nota_servico();
            certificado certificado = new certificado();
            certificado.pega_certificado();
            nfse.oCertificado = certificado.oCertificado;
            nfse.mostrar_msgbox = false;
            nfse.MunicipioPrestador = dtDadosEmpresa.Rows[0]["cidade"].ToString();
            nfse.GeradorXML = gerador_nfse;
            // Item 52 sets the environment. Without that row, vAmbiente keeps the value
            // nota_servico starts with.
            DataRow[] parametro52 = dtParametro46_47_52AmbienteNFe.Select("item = 52");
            if (parametro52.Length > 0)
                nfse.vAmbiente = Convert.ToInt32(parametro52[0]["campo_valor"]);
            // Starts empty, so callers can treat an empty XMLRetorno after a call as no reply.
            nfse.XMLRetorno = "";
            return nfse;
        }

        /// <summary>"Visualizar na Prefeitura": consulta na prefeitura a NFS-e do RPS (consulta_nfe_porRPS) e mostra o que ela respondeu.</summary>
        private void ConsultaNFSeNaPrefeitura(int numero_rps)
        {
            string resposta;
            try
            {
                // If no nota matches the RPS, Rows[0] throws and the catch shows that message
                // instead.
                DataTable nota = ConsultaSQL.RetornaDataSet("SELECT serie FROM nota WHERE empresa_id = @empresa AND uso = 12 AND nota = @nota",
                    new Dictionary<string, object> { { "empresa", Empresa }, { "nota", numero_rps } }).Tables[0];
                nota_servico consulta = NovaNotaServico();
                consulta.consulta_nfe_porRPS(numero_rps, dtDadosEmpresa.Rows[0]["cgc_cic"].ToString(), dtDadosEmpresa.Rows[0]["inscricao_municipal"].ToString(),
                    Convert.ToInt32(nota.Rows[0]["serie"]));
                string falha = !string.IsNullOrEmpty(consulta.msg_erro) ? consulta.msg_erro : consulta.ErroRetorno;
                // Priority order: a call failure, then an empty reply, then the text parsed from
                // the reply.
                resposta = !string.IsNullOrEmpty(falha) ? falha : string.IsNullOrEmpty(consulta.XMLRetorno) ? "O SERVIDOR DA PREFEITURA NÃO RETORNOU NADA!" :
                    RespostaConsultaNFSe(consulta.XMLRetorno);
            }
            catch (Exception ex)
            {
                resposta = ex.Message;
            }
            MessageBox.Show(resposta, "RPS " + numero_rps + " NA PREFEITURA", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// A NFS-e da resposta (ABRASF: InfNfse, cancelada com NfseCancelamento; São Paulo: ChaveNFe e
        /// StatusNFe "C") ou as mensagens de erro (MensagemRetorno; São Paulo: Erro).
        /// </summary>
        private static string RespostaConsultaNFSe(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            List<string> linhas = new List<string>();
            // One InfNfse numbered 45 with code ABC, plus a NfseCancelamento anywhere, yields
            // "NFS-e 45 - CÓDIGO DE VERIFICAÇÃO: ABC" and then "SITUAÇÃO: CANCELADA".
            foreach (XmlElement nfse in ElementosNFSe(doc.DocumentElement, "InfNfse"))
                linhas.Add("NFS-e " + FilhoNFSe(nfse, "Numero") + " - CÓDIGO DE VERIFICAÇÃO: " + FilhoNFSe(nfse, "CodigoVerificacao"));
            foreach (XmlElement nfse in ElementosNFSe(doc.DocumentElement, "ChaveNFe"))
                linhas.Add("NFS-e " + FilhoNFSe(nfse, "NumeroNFe") + " - CÓDIGO DE VERIFICAÇÃO: " + FilhoNFSe(nfse, "CodigoVerificacao"));
            // The situation line is added only when an NFS-e was found, and it covers the whole
            // reply, not each NFS-e.
            if (linhas.Count > 0)
                linhas.Add("SITUAÇÃO: " + (ElementosNFSe(doc.DocumentElement, "NfseCancelamento").Count > 0 ||
                    ElementosNFSe(doc.DocumentElement, "StatusNFe").Exists(s => s.InnerText.Trim() == "C") ? "CANCELADA" : "NORMAL"));
            // ABRASF messages carry Mensagem and São Paulo errors carry Descricao. The absent one
            // reads as empty, so both print in the same shape.
            foreach (XmlElement erro in ElementosNFSe(doc.DocumentElement, "MensagemRetorno").Concat(ElementosNFSe(doc.DocumentElement, "Erro")))
                linhas.Add(FilhoNFSe(erro, "Codigo") + " - " + FilhoNFSe(erro, "Mensagem") + FilhoNFSe(erro, "Descricao"));
            // If nothing is recognised, the result is an empty string.
            return string.Join("\n", linhas);
        }

        private static bool EmProcessamentoNFSe(string codigo, string mensagem, string situacao_lote)
        {
            // Situação do lote (ABRASF): 1 não recebido, 2 não processado, 3 com erro, 4 processado.
            if (situacao_lote == "1" || situacao_lote == "2")
                return true;
            // Upper-casing first makes the phrase tests case-insensitive. "Lote ainda não
            // processado" becomes text containing AINDA NÃO, so it counts as pending even without
            // situation 1 or 2.
            string texto = mensagem.ToUpperInvariant();
            return codigo == "E4" || codigo == "E92" || codigo == "A02" || texto.Contains("PROCESSAMENTO") || texto.Contains("NÃO FOI PROCESSADO") || texto.Contains("AINDA NÃO");
        }

        private static List<XmlElement> ElementosNFSe(XmlElement raiz, string nome)
        {
            List<XmlElement> achados = new List<XmlElement>();
            if (raiz == null)
                return achados;
            // GetElementsByTagName("*") yields descendants in document order, without the root
            // itself, so callers that keep the last match get the last one in the document.
            // Comparing LocalName ignores prefixes and namespaces.
            foreach (XmlNode no in raiz.GetElementsByTagName("*"))
            {
                if (no.LocalName == nome)
                    achados.Add((XmlElement)no);
            }
            return achados;
        }

        private static string FilhoNFSe(XmlElement pai, string nome)
        {
            // Looks only at direct children and returns the first match, trimmed, or an empty
            // string when there is none.
            foreach (XmlNode filho in pai.ChildNodes)
            {
                if (filho is XmlElement && filho.LocalName == nome)
                    return filho.InnerText.Trim();
            }
            return "";
        }

        /// <summary>Envia um RPS da lista; devolve false quando não foi enviado.</summary>
        private bool EnviaLinhaNFSe(DataRow nota)
        {
            int numero_rps = Convert.ToInt32(nota["numero_rps"]);
            string situacao = nota["situacao_nfse"].ToString();
            // Closed or cancelled notes are skipped before any call to the prefeitura.
            if (situacao == "FECHADA" || situacao == "CANCELADA")
            {
                AdicionaNaLista(listaErrosNFSe, "RPS " + numero_rps + " - JÁ ESTÁ " + situacao + ". NÃO FOI ENVIADO.");
                return false;
            }
            string xml = nota["xml_nfse"].ToString();
            if (string.IsNullOrEmpty(xml.Trim()))
            {
                AdicionaNaLista(listaErrosNFSe, "RPS " + numero_rps + " - SEM XML PARA ENVIAR.");
                return false;
            }

            csNfse envio = new csNfse();
            try
            {
                envio.EnviarRPS(numero_rps, xml);
            }
            catch (Exception ex)
            {
                envio.msg_erro = ex.Message;
            }
            // Dashes are removed before the test, so a msg_erro made only of dashes and spaces
            // counts as success. The full original text is what gets listed.
            string erro = envio.msg_erro.Replace("-", "").Trim();
            if (erro != "")
            {
                AdicionaNaLista(listaErrosNFSe, "RPS " + numero_rps + " - " + envio.msg_erro.Replace("\n", " "));
                return false;
            }
            AdicionaNaLista(listaResultadoEnvioNFSe, "RPS " + numero_rps + " - ENVIADO À PREFEITURA.");
            return true;
        }

        private void btnEnviarNFSe_Click(object sender, EventArgs e)
        {
            // Commits a checkbox still being edited, so its value is read below.
            gridNFSe.EndEdit();
            // Rows are collected first and sent afterwards, and the grid is reloaded only once,
            // after the loop.
            List<DataRow> marcadas = new List<DataRow>();
            foreach (DataGridViewRow linha in gridNFSe.Rows)
            {
                DataRowView nota = linha.DataBoundItem as DataRowView;
                object marcada = linha.Cells["selecionarNFSe"].Value;
                // Cells never ticked may hold null or DBNull, which are filtered out before
                // Convert.ToBoolean.
                if (nota != null && marcada != null && marcada != DBNull.Value && Convert.ToBoolean(marcada))
                    marcadas.Add(nota.Row);
            }
            if (marcadas.Count == 0)
            {
                MessageBox.Show("SELECIONE AO MENOS UM RPS PARA ENVIAR!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The finally block restores the cursor even if a send throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                foreach (DataRow nota in marcadas)
                    EnviaLinhaNFSe(nota);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            refazPesquisaNFSe();
        }

        private void gridNFSe_CellClick_1(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= gridNFSe.Rows.Count)
                return;
            DataRowView vista = gridNFSe.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (vista == null)
                return;
            DataRow nota = vista.Row;
            int numero_rps = Convert.ToInt32(nota["numero_rps"]);

            switch (gridNFSe.Columns[e.ColumnIndex].Name)
            {
                case "enviarNFSe":
                    Cursor = Cursors.WaitCursor;
                    try
                    {
                        EnviaLinhaNFSe(nota);
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                    }
                    refazPesquisaNFSe();
                    break;

                case "colCancelarNFSe":
                    // Only a FECHADA row has an NFS-e number to cancel.
                    if (nota["situacao_nfse"].ToString() != "FECHADA")
                    {
                        MessageBox.Show("SOMENTE UMA NFS-e FECHADA PODE SER CANCELADA!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    int numero_nfse = Convert.ToInt32(nota["numero_nfse"]);
                    // A null cash or order id is passed as 0; caixa_id is null when the query's
                    // subquery found no cash movement for the note.
                    int caixa_id = nota["caixa_id"] == DBNull.Value ? 0 : Convert.ToInt32(nota["caixa_id"]);
                    int pedido = nota["pedido_nfse"] == DBNull.Value ? 0 : Convert.ToInt32(nota["pedido_nfse"]);
                    if (MessageBox.Show("DESEJA CANCELAR A NFS-e " + numero_nfse + " (RPS " + numero_rps + ")?\n\nA VENDA SERÁ ESTORNADA.", "Cancelar NFS-e",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;

                    csNfse cancelamento = new csNfse();
                    bool cancelada;
                    try
                    {
                        cancelada = cancelamento.CancelaRPS(numero_nfse, numero_rps, caixa_id, pedido);
                    }
                    catch (Exception ex)
                    {
                        cancelada = false;
                        cancelamento.msg_erro = ex.Message;
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                    }

                    if (cancelada)
                    {
                        // E79 (NFS-e já cancelada) também conta como cancelamento: a mensagem da prefeitura vai junto.
                        string aviso = string.IsNullOrEmpty(cancelamento.msg_erro) ? "" : "\n\n" + cancelamento.msg_erro;
                        // Double newlines are replaced before single ones, so a blank line becomes
                        // one space rather than two.
                        AdicionaNaLista(listaResultadoEnvioNFSe, ("NFS-e " + numero_nfse + " (RPS " + numero_rps + ") CANCELADA. ESTORNO DA VENDA INICIADO." + aviso).Replace("\n\n", " ").Replace("\n", " "));
                        MessageBox.Show("NFS-e " + numero_nfse + " CANCELADA NA PREFEITURA. O SISTEMA IRÁ ESTORNAR A VENDA." + aviso, "Cancelar NFS-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // A false result with no message gets a fixed text, so the list never
                        // shows an empty reason.
                        string erro = string.IsNullOrEmpty(cancelamento.msg_erro) ? "A PREFEITURA NÃO CONFIRMOU O CANCELAMENTO." : cancelamento.msg_erro;
                        AdicionaNaLista(listaErrosNFSe, "NFS-e " + numero_nfse + " (RPS " + numero_rps + ") - " + erro.Replace("\n\n", " ").Replace("\n", " "));
                        MessageBox.Show(erro, "Cancelar NFS-e", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Reloads the last search from the database after either outcome.
                    refazPesquisaNFSe();
                    break;

                case "visualizar_xml_nfse":
                    MostraTexto("XML - RPS " + numero_rps, nota["xml_nfse"].ToString());
                    break;

                case "visualizar_danfse":
                    MostraDanfse(nota);
                    break;

                case "visualizar_prefeitura_nfse":
                    ConsultaNFSeNaPrefeitura(numero_rps);
                    break;
            }
        }

        /// <summary>Visualização de impressão da NFS-e (ou do RPS, enquanto não houver NFS-e).</summary>
        private void MostraDanfse(DataRow nota)
        {
            string discriminacao = "", valor_servico = "";
            try
            {
                XmlDocument doc = new XmlDocument();
                // Blank or malformed XML throws XmlException. The catch leaves discriminacao and
                // valor_servico empty, and the printout still goes out.
                doc.LoadXml(nota["xml_nfse"].ToString());
                // If several elements match, the last one in document order is kept.
                foreach (XmlElement elemento in ElementosNFSe(doc.DocumentElement, "Discriminacao"))
                    discriminacao = elemento.InnerText.Trim();
                foreach (XmlElement elemento in ElementosNFSe(doc.DocumentElement, "ValorServicos"))
                    valor_servico = elemento.InnerText.Trim();
            }
            catch (XmlException)
            {
            }
            DataRow empresa = dtDadosEmpresa.Rows[0];
            // A null or zero number prints the layout as an RPS, with "(ainda não gerada)" in
            // place of the NFS-e number.
            int numero_nfse = nota["numero_nfse"] == DBNull.Value ? 0 : Convert.ToInt32(nota["numero_nfse"]);
            ImprimeLinhas("DANFSE - NFS-e " + numero_nfse + " - RPS " + nota["numero_rps"], new List<string> {
                numero_nfse > 0 ? "NOTA FISCAL DE SERVIÇO ELETRÔNICA - NFS-e" : "RECIBO PROVISÓRIO DE SERVIÇO - RPS", "",
                "NFS-e Nº " + (numero_nfse > 0 ? numero_nfse.ToString() : "(ainda não gerada)") + "  RPS Nº " + nota["numero_rps"] +
                    "  EMISSÃO " + (nota["data_emissao_nfse"] == DBNull.Value ? "" : Convert.ToDateTime(nota["data_emissao_nfse"]).ToString("dd/MM/yyyy")),
                "CÓDIGO DE VERIFICAÇÃO: " + nota["protocolo_nfse"], "SITUAÇÃO: " + nota["situacao_nfse"], "",
                "PRESTADOR: " + empresa["nome"] + "  CNPJ/CPF " + empresa["cgc_cic"] + "  INSCRIÇÃO MUNICIPAL " + empresa["inscricao_municipal"],
                "  " + empresa["cidade"] + " - " + empresa["uf"], "",
                "TOMADOR: " + nota["nome_nfse"] + "  CNPJ/CPF " + nota["cgc_cic_nfse"], "",
                "DISCRIMINAÇÃO DOS SERVIÇOS:", "  " + discriminacao, "",
                "VALOR TOTAL DA NOTA: " + nota["total_nfse"] + (valor_servico != "" ? "  (SERVIÇOS: " + valor_servico + ")" : "") });
        }
    }
}
