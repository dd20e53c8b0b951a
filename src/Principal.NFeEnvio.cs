/*
 * Runs the main form's NF-e work. Sending a note signs its stored XML, submits it to SEFAZ and
 * polls the receipt; on authorization it stores the nfeProc in a file and in the nota table, then
 * copies it to accounting and e-mail. Grid cells also register cancellation or correction events,
 * inutilize a number, consult the protocol, show the XML or preview a simplified DANFE, and the
 * status icons query the NF-e, NFC-e and CT-e services. Each operation builds a fresh
 * nota_eletronica through NovaNotaEletronica, reads the answer through Retorno and Valor, and
 * writes back through AtualizaNota. Results go to listaResultadoEnvioNFe or listaErrosNFe through
 * AdicionaNaLista.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Meus_Controles;
using MonitorFiscal.Classes;
using MonitorFiscal.Properties;

namespace MonitorFiscal
{
    public partial class Principal : Form_pai3
    {
        /// <summary>nota_eletronica pronta para a UF, o ambiente (item 46) e o certificado da empresa.</summary>
        private nota_eletronica NovaNotaEletronica()
        {
            // A null or blank versao_nfe falls back to "4.00". The state code comes from the uf
            // column of the first empresa row, so an empty dtDadosEmpresa throws here.
            nota_eletronica nfe = new nota_eletronica(string.IsNullOrEmpty(Settings.Default.versao_nfe) ? "4.00" : Settings.Default.versao_nfe);
            nfe.vUF = nfe.codigo_estado(dtDadosEmpresa.Rows[0]["uf"].ToString());
            DataRow[] ambiente = dtParametro46_47_52AmbienteNFe.Select("item = 46");
            // Without a parameter row for item 46 the ambiente defaults to 2, which is the NF-e
            // test environment in the tpAmb codes.
            nfe.vAmbiente = ambiente.Length > 0 ? Convert.ToInt32(ambiente[0]["campo_valor"]) : 2;
            certificado certificado = new certificado();
            // The certificate is loaded again on every call. It serves both for signing and as the
            // client certificate of the service calls in this file.
            certificado.pega_certificado();
            nfe.oCertificado = certificado.oCertificado;
            nfe.utilizar_ssl = Settings.Default.ssl_nfe;
            return nfe;
        }

        /// <summary>
        /// Returns the text of the first element with this tag anywhere in the document, in
        /// document order, or "" when there is none. Repeated tags are not told apart, so the
        /// caller gets whichever occurrence comes first.
        /// </summary>
        private static string Valor(XmlDocument doc, string elemento)
        {
            XmlNodeList nos = doc.GetElementsByTagName(elemento);
            return nos.Count > 0 ? nos[0].InnerText : "";
        }

        private static XmlDocument Retorno(nota_eletronica nfe)
        {
            // A null or empty vStrXmlRetorno yields an empty document, and Valor then returns ""
            // for every tag. Malformed XML throws XmlException, which the callers' catch blocks
            // report.
            XmlDocument doc = new XmlDocument();
            if (!string.IsNullOrEmpty(nfe.vStrXmlRetorno))
                doc.LoadXml(nfe.vStrXmlRetorno);
            return doc;
        }

        private void AtualizaNota(string campos, object numero, Dictionary<string, object> valores)
        {
            // Writes the empresa and nota parameters into the caller's dictionary, replacing
            // entries of the same name. numero must convert to an int: "000123" gives 123, while a
            // non-numeric value throws FormatException.
            valores["empresa"] = Empresa;
            valores["nota"] = Convert.ToInt32(numero);
            // campos is pasted into the SQL text, so it must be a fixed fragment, and every @name
            // it uses must exist in valores.
            ConsultaSQL.RetornaUpdate("UPDATE nota SET " + campos + " WHERE empresa_id = @empresa AND uso = 6 AND modelo_nota = 9 AND nota = @nota", valores);
        }

        /// <summary>Assina, envia o lote e consulta o recibo de uma NF-e da lista; grava o resultado em nota.</summary>
        private void EnviaNFe(DataRow nota)
        {
            string numero = nota["numero_nfe"].ToString();
            string situacao = SituacaoNFe(nota);
            // Notes already authorized, cancelled or inutilized are reported and never resent.
            if (situacao == "A" || situacao == "C" || situacao == "I")
            {
                AdicionaNaLista(listaErrosNFe, "NF-e " + numero + ": já " + (situacao == "A" ? "autorizada" : situacao == "C" ? "cancelada" : "inutilizada") + ", não é enviada de novo.");
                return;
            }
            try
            {
                nota_eletronica nfe = NovaNotaEletronica();
                // The working file is named after the number padded to nine digits, so 123 becomes
                // 000000123-nfe.xml. An earlier file with that name is overwritten.
                string arquivo = Path.Combine(nfe.vPastaXMLEnvio, numero.PadLeft(9, '0') + "-nfe.xml");
                File.WriteAllText(arquivo, nota["xml"].ToString());
                nfe.Assinar(arquivo, "infNFe", nfe.oCertificado);
                // Signing must succeed before anything is sent. A nonzero vResultado aborts with
                // its message and leaves the row untouched.
                if (nfe.vResultado != 0)
                    throw new Exception(nfe.vResultadoString);
                nfe.numero_nfe = Convert.ToInt32(numero);
                // Recepcao submits the signed XML. Its reply has to carry the nRec receipt,
                // because the next query needs it.
                nfe.Recepcao(nfe.vXMLStringAssinado, Convert.ToInt32(numero));
                XmlDocument recebido = Retorno(nfe);
                string recibo = Valor(recebido, "nRec");
                if (recibo == "")
                    throw new Exception(nfe.ErroRetorno ?? Valor(recebido, "cStat") + " - " + Valor(recebido, "xMotivo"));
                // The lot result for the receipt is read afterwards, again through vStrXmlRetorno.
                nfe.RetRecepcao(recibo);
                XmlDocument processado = Retorno(nfe);
                XmlNodeList protocolos = processado.GetElementsByTagName("infProt");
                // If no infProt comes back, the note has no protocol. The lot's own cStat and
                // xMotivo then become the error.
                if (protocolos.Count == 0)
                    throw new Exception(Valor(processado, "cStat") + " - " + Valor(processado, "xMotivo"));
                XmlElement infProt = (XmlElement)protocolos[0];
                string cStat = infProt["cStat"].InnerText, motivo = cStat + " - " + infProt["xMotivo"].InnerText;
                // Status 100 means authorized use. Any other status keeps the receipt and reason
                // in the row and skips every authorization step.
                if (cStat != "100")
                {
                    AtualizaNota("recibo_nfe = @recibo, motivo_erro_retorno_nfe = @motivo", nota["numero_nfe"],
                        new Dictionary<string, object> { { "recibo", recibo }, { "motivo", motivo } });
                    AdicionaNaLista(listaErrosNFe, "NF-e " + numero + ": " + motivo);
                    return;
                }
                string chave = infProt["chNFe"].InnerText, protocolo = infProt["nProt"].InnerText;
                // The signed string is cut at "<NFe", which drops anything before it, such as an
                // XML declaration. The NFe element and the whole protNFe (infProt's parent) are
                // then joined under one nfeProc root. If "<NFe" is missing, Substring throws and
                // the note is listed as an error.
                string nfeProc = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"" + nfe.cVersaoDados + "\">" +
                    nfe.vXMLStringAssinado.Substring(nfe.vXMLStringAssinado.IndexOf("<NFe")) + infProt.ParentNode.OuterXml + "</nfeProc>";
                Directory.CreateDirectory(nfe.vPastaXMLEnviados);
                // The proc file is named after the 44-digit access key, and the sent folder is
                // created first if it is missing.
                string arquivoProc = Path.Combine(nfe.vPastaXMLEnviados, chave + "-procNFe.xml");
                File.WriteAllText(arquivoProc, nfeProc);
                // The nfeProc replaces the row's xml, so later actions such as the DANFE read the
                // authorized document.
                AtualizaNota("recibo_nfe = @recibo, protocolo_nfe = @protocolo, nfe_chave_acesso = @chave, motivo_erro_retorno_nfe = '', xml = @xml", nota["numero_nfe"],
                    new Dictionary<string, object> { { "recibo", recibo }, { "protocolo", protocolo }, { "chave", chave }, { "xml", nfeProc } });
                AdicionaNaLista(listaResultadoEnvioNFe, "NF-e " + numero + ": " + motivo + " - protocolo " + protocolo);
                // This call has its own catch, so an accounting failure is listed while the note
                // still counts as authorized and saved.
                try
                {
                    nfe.InsereNotaContabilidade(Settings.Default.SettingCnpj, dtDadosEmpresa.Rows[0]["nome"].ToString(), Convert.ToInt32(numero), nfeProc, DateTime.Now, chave,
                        DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"), nota["cgc_cic"].ToString(), nota["nome"].ToString(), Convert.ToDouble(nota["total"]), Convert.ToInt32(numero),
                        Convert.ToDateTime(nota["data_emissao"]));
                }
                catch (Exception ex)
                {
                    AdicionaNaLista(listaErrosNFe, "NF-e " + numero + ": cópia para a contabilidade - " + ex.Message);
                }
                // curva_abc is used here as the recipient. The email flag is set only when that
                // field is filled and EnviarEmail returns true.
                if (nota["curva_abc"].ToString().Trim() != "" &&
                    utilitarios.EnviarEmail("NF-e " + numero, "Segue o XML da NF-e " + numero + ", chave " + chave + ".", true, nota["curva_abc"].ToString().Trim(), arquivoProc))
                    AtualizaNota("email = true", nota["numero_nfe"], new Dictionary<string, object>());
            }
            catch (Exception ex)
            {
                // A failure before the authorization update leaves the nota row as it was.
                AdicionaNaLista(listaErrosNFe, "NF-e " + numero + ": " + ex.Message);
            }
        }

        private void btnEnviarNFe_Click(object sender, EventArgs e)
        {
            // EndEdit commits a checkbox that is still being edited, so its new value is read
            // below.
            gridNFe.EndEdit();
            List<DataRow> marcadas = new List<DataRow>();
            foreach (DataGridViewRow linha in gridNFe.Rows)
            {
                // A cell that was never ticked holds null, and Convert.ToBoolean reads null as
                // false.
                if (Convert.ToBoolean(linha.Cells["selecionarNfe"].Value) && linha.DataBoundItem is DataRowView)
                    marcadas.Add(((DataRowView)linha.DataBoundItem).Row);
            }
            Cursor = Cursors.WaitCursor;
            // Notes are sent one after another on the UI thread, and the list is refreshed once,
            // after the last one.
            foreach (DataRow nota in marcadas)
                EnviaNFe(nota);
            Cursor = Cursors.Default;
            refazPesquisaNFe();
        }

        /// <summary>Chave da NF-e: a gravada na nota ou a do Id do infNFe do XML.</summary>
        private static string ChaveNFe(DataRow nota)
        {
            // A key stored in arquivo_nfe takes precedence. Otherwise the Id of the first infNFe
            // is used: "NFe" followed by 44 digits gives those 44 digits. An empty xml column
            // makes LoadXml throw.
            string chave = nota["arquivo_nfe"].ToString().Trim();
            if (chave == "")
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(nota["xml"].ToString());
                chave = ((XmlElement)doc.GetElementsByTagName("infNFe")[0]).GetAttribute("Id").Replace("NFe", "");
            }
            return chave;
        }

        private void gridNFe_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have a negative index, and rows without a DataRowView carry no nota,
            // so both are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(gridNFe.Rows[e.RowIndex].DataBoundItem is DataRowView))
                return;
            DataRow nota = ((DataRowView)gridNFe.Rows[e.RowIndex].DataBoundItem).Row;
            string numero = nota["numero_nfe"].ToString();
            // Send and event actions break out to the refresh at the end, while the view and
            // consult actions return without it.
            switch (gridNFe.Columns[e.ColumnIndex].Name)
            {
                case "enviarNFe":
                    EnviaNFe(nota);
                    break;
                case "ColCancelarNFe":
                    if (SituacaoNFe(nota) != "A")
                    {
                        MessageBox.Show("Só uma NF-e autorizada pode ser cancelada!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // 110111 is the cancellation event type and 110110 the correction letter.
                    EventoNFe(nota, "110111", "CANCELAMENTO DA NF-E " + numero);
                    break;
                case "cceNFe":
                    if (SituacaoNFe(nota) != "A")
                    {
                        MessageBox.Show("Só uma NF-e autorizada recebe carta de correção!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    EventoNFe(nota, "110110", "CARTA DE CORREÇÃO DA NF-E " + numero);
                    break;
                case "inutilizarNFe":
                    if (SituacaoNFe(nota) == "A" || SituacaoNFe(nota) == "C" || SituacaoNFe(nota) == "I")
                    {
                        MessageBox.Show("Só uma NF-e nunca autorizada pode ser inutilizada!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // "INUTILIZAR" is not an event type. EventoNFe checks for it to call the
                    // inutilization service instead.
                    EventoNFe(nota, "INUTILIZAR", "INUTILIZAÇÃO DA NF-E " + numero);
                    break;
                case "visualizar_receita_nfe":
                case "consultar_protocolo_nfe":
                    // ConsultaNFe writes its answer into the DataRow itself, so no new search is
                    // needed.
                    ConsultaNFe(nota);
                    return;
                case "visualizar_xml_nfe":
                    MostraTexto("XML da NF-e " + numero, nota["xml"].ToString());
                    return;
                case "visualizar_danfe":
                    MostraDanfe(nota);
                    return;
                default:
                    return;
            }
            // This runs only after the event dialog has closed, because ShowDialog blocks until
            // then.
            refazPesquisaNFe();
        }

        /// <summary>
        /// Pede a justificativa / correção no diálogo CancelarNFe (CANCELAR libera com 15 caracteres) e
        /// faz o evento (110111 cancelamento, 110110 carta de correção) ou a inutilização.
        /// </summary>
        private void EventoNFe(DataRow nota, string tipo, string titulo)
        {
            // Os valores saem da linha antes do diálogo: um timer pode refazer a lista enquanto ele está aberto.
            string numero = nota["numero_nfe"].ToString(), protocolo = nota["protocolo_nfe"].ToString(), chave = ChaveNFe(nota);
            CancelarNFe dialogo = new CancelarNFe();
            dialogo.lblNumeroNFeCancelar.Text = numero;
            dialogo.Text = titulo;
            // The whole exchange runs inside the confirm button's handler, and the dialog stays
            // open to show the answer.
            dialogo.btnCancelarNFe.Click += delegate
            {
                string texto = dialogo.txtJustificativaCancelamentoNFe.Text.Trim();
                string resultado;
                try
                {
                    nota_eletronica nfe = NovaNotaEletronica();
                    nfe.numero_nfe = Convert.ToInt32(numero);
                    if (tipo == "INUTILIZAR")
                    {
                        // CriarArqXMLInutilizacao põe o "ID" na frente.
                        string serie = chave.Substring(22, 3);
                        // The ID is the state code, two digits of the current year, the CNPJ,
                        // model 55, the series and the number as both start and end of the range.
                        // That adds up to 2+2+14+2+3+9+9 = 41 characters; for number 57 the range
                        // is 000000057 to 000000057. The series is read at offset 22 of the access
                        // key, after state, year-month, CNPJ and model (2+4+14+2).
                        string id = nfe.vUF + DateTime.Now.ToString("yy") + Settings.Default.SettingCnpj + "55" + serie + numero.PadLeft(9, '0') + numero.PadLeft(9, '0');
                        nfe.inutilizacao(id, serie, numero, numero, texto);
                        XmlDocument retorno = Retorno(nfe);
                        resultado = Valor(retorno, "cStat") + " - " + Valor(retorno, "xMotivo");
                        // Status 102 means the inutilization was accepted. Only then is the
                        // answer, with its protocol, stored in resposta_situacao.
                        if (Valor(retorno, "cStat") == "102")
                            AtualizaNota("resposta_situacao = @resposta", numero, new Dictionary<string, object> { { "resposta", resultado + " - protocolo " + Valor(retorno, "nProt") } });
                    }
                    else
                    {
                        nfe.Tipo_Cancelamento = 2;
                        nfe.evento(chave, 1, tipo, texto, Settings.Default.SettingCnpj, protocolo);
                        XmlDocument retorno = Retorno(nfe);
                        // When the lot is processed (status 128), the event's own status is in the
                        // first infEvento. Otherwise the lot's cStat and xMotivo are the result.
                        resultado = Valor(retorno, "cStat") == "128" ? ((XmlElement)retorno.GetElementsByTagName("infEvento")[0])["cStat"].InnerText + " - " +
                            ((XmlElement)retorno.GetElementsByTagName("infEvento")[0])["xMotivo"].InnerText : Valor(retorno, "cStat") + " - " + Valor(retorno, "xMotivo");
                        nfe.retorno_evento(Empresa.ToString());
                        // Status 135 or 155 means the event was registered. Only a registered
                        // cancellation marks the row with status false and the justification; a
                        // correction letter changes nothing in nota.
                        if ((resultado.StartsWith("135") || resultado.StartsWith("155")) && tipo == "110111")
                            AtualizaNota("status = false, motivo_cancelamento = @motivo", numero, new Dictionary<string, object> { { "motivo", texto } });
                    }
                }
                catch (Exception ex)
                {
                    resultado = ex.Message;
                }
                dialogo.listresultadocancelamentoNFe.Items.Add(resultado);
                // Success is recognised only by a 135, 155 or 102 prefix, so exception messages
                // and rejections go to the error list.
                AdicionaNaLista(resultado.StartsWith("135") || resultado.StartsWith("155") || resultado.StartsWith("102") ? listaResultadoEnvioNFe : listaErrosNFe, "NF-e " + numero + ": " + resultado);
                // Only one attempt is allowed per opening of the dialog.
                dialogo.btnCancelarNFe.Enabled = false;
            };
            dialogo.ShowDialog(this);
        }

        private void ConsultaNFe(DataRow nota)
        {
            string resultado;
            try
            {
                nota_eletronica nfe = NovaNotaEletronica();
                // The answer is stored both in the table and in the in-memory row, so the grid
                // shows it right away.
                nfe.Consulta(ChaveNFe(nota));
                XmlDocument retorno = Retorno(nfe);
                resultado = Valor(retorno, "cStat") + " - " + Valor(retorno, "xMotivo");
                AtualizaNota("resposta_situacao = @resposta", nota["numero_nfe"], new Dictionary<string, object> { { "resposta", resultado } });
                nota["resposta_situacao"] = resultado;
            }
            catch (Exception ex)
            {
                resultado = ex.Message;
            }
            // An exception message is listed and shown here just like a SEFAZ answer.
            AdicionaNaLista(listaResultadoEnvioNFe, "NF-e " + nota["numero_nfe"] + " na SEFAZ: " + resultado);
            MessageBox.Show(resultado, "Consulta na SEFAZ", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void MostraTexto(string titulo, string texto)
        {
            // The window is disposed after closing. The fixed-width font keeps the XML indentation
            // aligned.
            using (Form janela = new Form { Text = titulo, Width = 900, Height = 600, StartPosition = FormStartPosition.CenterParent })
            {
                janela.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = texto, Font = new Font("Courier New", 9) });
                janela.ShowDialog(this);
            }
        }

        /// <summary>DANFE simplificado: emitente, destinatário, chave, protocolo, itens e totais lidos do XML.</summary>
        private void MostraDanfe(DataRow nota)
        {
            XmlDocument doc = new XmlDocument();
            // After authorization this column holds the nfeProc. Valor takes the first match in
            // the whole document.
            doc.LoadXml(nota["xml"].ToString());
            List<string> linhas = new List<string> { "DANFE - DOCUMENTO AUXILIAR DA NOTA FISCAL ELETRÔNICA", "",
                "EMITENTE: " + Valor(doc, "xNome") + "  CNPJ " + Valor(doc, "CNPJ"),
                "NF-e Nº " + Valor(doc, "nNF") + "  SÉRIE " + Valor(doc, "serie") + "  EMISSÃO " + Valor(doc, "dhEmi"),
                "CHAVE DE ACESSO: " + ChaveNFe(nota), "PROTOCOLO DE AUTORIZAÇÃO: " + nota["protocolo_nfe"], "" };
            XmlNodeList dest = doc.GetElementsByTagName("dest");
            // dest is optional. The CPF is used when no CNPJ exists, and ?. turns a missing
            // element into empty text.
            if (dest.Count > 0)
                linhas.Add("DESTINATÁRIO: " + ((XmlElement)dest[0])["xNome"]?.InnerText + "  " + (((XmlElement)dest[0])["CNPJ"] ?? ((XmlElement)dest[0])["CPF"])?.InnerText);
            linhas.Add("");
            linhas.Add("ITENS:");
            foreach (XmlElement prod in doc.GetElementsByTagName("prod"))
                linhas.Add("  " + prod["cProd"]?.InnerText + "  " + prod["xProd"]?.InnerText + "  " + prod["qCom"]?.InnerText + " " + prod["uCom"]?.InnerText + "  x " + prod["vUnCom"]?.InnerText + " = " + prod["vProd"]?.InnerText);
            linhas.Add("");
            linhas.Add("VALOR DOS PRODUTOS: " + Valor(doc, "vProd") + "   VALOR TOTAL DA NOTA: " + Valor(doc, "vNF"));
            ImprimeLinhas("DANFE - NF-e " + nota["numero_nfe"], linhas);
        }

        private void ImprimeLinhas(string titulo, List<string> linhas)
        {
            PrintDocument documento = new PrintDocument();
            // Every line is drawn from the top margin down, one font height apart, on a single
            // page, because HasMorePages is never set. The font is created and disposed each time
            // the page is rendered.
            documento.PrintPage += delegate (object s, PrintPageEventArgs p)
            {
                using (Font fonte = new Font("Courier New", 9))
                {
                    float y = p.MarginBounds.Top;
                    foreach (string linha in linhas)
                    {
                        p.Graphics.DrawString(linha, fonte, Brushes.Black, p.MarginBounds.Left, y);
                        y += fonte.GetHeight(p.Graphics);
                    }
                }
            };
            using (PrintPreviewDialog previa = new PrintPreviewDialog { Document = documento, Text = titulo, Width = 900, Height = 700 })
                previa.ShowDialog(this);
        }

        private void MostraStatus(PictureBox ligado, PictureBox desligado, Label rotulo, Func<nota_eletronica, string> consulta)
        {
            string status;
            try
            {
                // An exception's message becomes the status text, so a failure shows the off icon
                // together with its reason.
                status = consulta(NovaNotaEletronica());
            }
            catch (Exception ex)
            {
                status = ex.Message;
            }
            // The check ignores case and accents, so "107 - Servico em Operacao" shows the on
            // icon.
            bool operando = status.ToUpper().Contains("EM OPERACAO") || status.ToUpper().Contains("EM OPERAÇÃO");
            ligado.Visible = operando;
            desligado.Visible = !operando;
            rotulo.Text = status;
        }

        private static string MotivoStatus(XmlNode retorno)
        {
            // Finds the first xMotivo at any depth, whatever its namespace. A reply without one
            // throws, and MostraStatus catches that.
            return retorno.SelectSingleNode(".//*[local-name()='xMotivo']").InnerText;
        }

        private void picchecarnfe_Click(object sender, EventArgs e)
        {
            MostraStatus(piconnfe, picoffnfe, lblstatusNFe, nfe => nfe.VerStatusServico());
        }

        private void picconsultaservidor_Click(object sender, EventArgs e)
        {
            // Both NF-e buttons switch the same icons but write to different labels.
            MostraStatus(piconnfe, picoffnfe, lbldispnfe, nfe => nfe.VerStatusServico());
        }

        /// <summary>Serviço de status da NFC-e: o mesmo consStatServ da NF-e, no ambiente da NFC-e (item 47).</summary>
        private void picdispnfce_Click(object sender, EventArgs e)
        {
            MostraStatus(piconnfce, picoffnfce, lbldispnfce, delegate (nota_eletronica nfe)
            {
                DataRow[] ambiente = dtParametro46_47_52AmbienteNFe.Select("item = 47");
                XmlDocument pedido = new XmlDocument();
                // The NFC-e environment comes from parameter item 47, defaulting to 2. The version
                // is fixed at 4.00 here instead of coming from versao_nfe.
                pedido.LoadXml("<consStatServ versao=\"4.00\" xmlns=\"http://www.portalfiscal.inf.br/nfe\"><tpAmb>" + (ambiente.Length > 0 ? ambiente[0]["campo_valor"] : 2) +
                    "</tpAmb><cUF>" + nfe.vUF + "</cUF><xServ>STATUS</xServ></consStatServ>");
                wsNFCeStatus4001.NFeStatusServico4 servico = new wsNFCeStatus4001.NFeStatusServico4();
                servico.ClientCertificates.Add(nfe.oCertificado);
                // The certificate from NovaNotaEletronica is attached to the call, and the reply's
                // xMotivo becomes the status.
                return MotivoStatus(servico.nfeStatusServicoNF(pedido.DocumentElement));
            });
        }

        /// <summary>Serviço de status do CT-e (consStatServCte 3.00, UF no cabeçalho cteCabecMsg).</summary>
        private void picdispcte_Click(object sender, EventArgs e)
        {
            MostraStatus(piconcte, picoffcte, lbldispcte, delegate (nota_eletronica nfe)
            {
                XmlDocument pedido = new XmlDocument();
                // The CT-e request reuses the NF-e environment from item 46, and it carries the
                // state code only in the cteCabecMsg header.
                pedido.LoadXml("<consStatServCte versao=\"3.00\" xmlns=\"http://www.portalfiscal.inf.br/cte\"><tpAmb>" + nfe.vAmbiente + "</tpAmb><xServ>STATUS</xServ></consStatServCte>");
                wsStatusCTe.CteStatusServico servico = new wsStatusCTe.CteStatusServico();
                servico.cteCabecMsgValue = new wsStatusCTe.cteCabecMsg { cUF = nfe.vUF.ToString(), versaoDados = "3.00" };
                servico.ClientCertificates.Add(nfe.oCertificado);
                return MotivoStatus(servico.cteStatusServicoCT(pedido.DocumentElement));
            });
        }
    }
}
