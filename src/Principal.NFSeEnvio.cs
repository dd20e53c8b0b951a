using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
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
            if (string.IsNullOrEmpty(recibo) || dtDadosEmpresa.Rows.Count == 0)
                return;

            nota_servico consulta_lote = new nota_servico();
            certificado certificado = new certificado();
            certificado.pega_certificado();
            consulta_lote.oCertificado = certificado.oCertificado;
            consulta_lote.mostrar_msgbox = false;
            consulta_lote.MunicipioPrestador = dtDadosEmpresa.Rows[0]["cidade"].ToString();
            consulta_lote.GeradorXML = gerador_nfse;
            DataRow[] parametro52 = dtParametro46_47_52AmbienteNFe.Select("item = 52");
            if (parametro52.Length > 0)
                consulta_lote.vAmbiente = Convert.ToInt32(parametro52[0]["campo_valor"]);
            consulta_lote.XMLRetorno = "";

            try
            {
                consulta_lote.consulta_processamento_lote(dtDadosEmpresa.Rows[0]["cgc_cic"].ToString(), dtDadosEmpresa.Rows[0]["inscricao_municipal"].ToString(), recibo);
            }
            catch (Exception ex)
            {
                consulta_lote.msg_erro = ex.Message;
            }

            string falha = !string.IsNullOrEmpty(consulta_lote.msg_erro) ? consulta_lote.msg_erro : consulta_lote.ErroRetorno;
            if (!string.IsNullOrEmpty(falha) || string.IsNullOrEmpty(consulta_lote.XMLRetorno))
            {
                // Sem resposta legível: o lote continua a ser consultado depois.
                listaErrosNFSe.Items.Add("RPS " + numero_rps + " - CONSULTA DO LOTE " + recibo + ": " + (string.IsNullOrEmpty(falha) ? "O SERVIDOR DA PREFEITURA NÃO RETORNOU NADA!" : falha));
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
                if (situacao.ParentNode == doc.DocumentElement)
                    situacao_lote = situacao.InnerText.Trim();
            }

            DataRow[] rows = dtNFSe.Select("numero_rps = " + numero_rps);

            if (numero_nfse > 0)
            {
                long retorno_update = ConsultaSQL.RetornaUpdate("UPDATE nota SET motivo_erro_retorno_nfe = '', numero = @numero, protocolo_nfe = @protocolo " +
                    "WHERE modelo_nota = 12 AND nota = @nota AND empresa_id = @empresa",
                    new Dictionary<string, object> { { "numero", numero_nfse }, { "protocolo", protocolo_nfse }, { "nota", numero_rps }, { "empresa", Empresa } });

                // O XML da NFS-e vai para a pasta dos enviados, no nome que o csNfse usa.
                if (comp_nfse != null && !string.IsNullOrEmpty(caminho_enviados))
                {
                    try
                    {
                        File.WriteAllText(caminho_enviados + "RPS_" + numero_rps + "_Nota" + numero_nfse + "_codVerificacao_" + protocolo_nfse.Replace("/", "") + ".xml", comp_nfse.OuterXml, Encoding.UTF8);
                    }
                    catch
                    {
                    }
                }

                esperar = false;
                if (rows.Length > 0)
                {
                    rows[0]["situacao_nfse"] = "FECHADA";
                    rows[0]["numero_nfse"] = numero_nfse;
                    rows[0]["protocolo_nfse"] = protocolo_nfse;
                    rows[0]["motivo_erro_retorno_nfse"] = "";
                }
                listaResultadoEnvioNFSe.Items.Add("RPS " + numero_rps + " - NFS-e " + numero_nfse + " GERADA. CÓDIGO DE VERIFICAÇÃO: " + protocolo_nfse);
                notifyIcon5.ShowBalloonTip(5000, "Informação", "RPS " + numero_rps + " PROTOCOLADO: NFS-e " + numero_nfse + ".", ToolTipIcon.Info);
            }
            else if (EmProcessamentoNFSe(codigo, mensagem, situacao_lote))
            {
                // Lote ainda não processado pela prefeitura: esperar continua true.
                listaResultadoEnvioNFSe.Items.Add("RPS " + numero_rps + " - LOTE " + recibo + " EM PROCESSAMENTO NA PREFEITURA.");
            }
            else
            {
                string motivo_erro_retorno = (codigo + "-" + mensagem + "\n" + correcao).Trim();
                if (motivo_erro_retorno == "-") motivo_erro_retorno = "LOTE " + recibo + " SEM NFS-e NA RESPOSTA DA PREFEITURA.";
                ConsultaSQL.RetornaUpdate("UPDATE nota SET motivo_erro_retorno_nfe = @motivo WHERE modelo_nota = 12 AND nota = @nota AND empresa_id = @empresa",
                    new Dictionary<string, object> { { "motivo", motivo_erro_retorno }, { "nota", numero_rps }, { "empresa", Empresa } });
                esperar = false;
                if (rows.Length > 0)
                {
                    rows[0]["situacao_nfse"] = "ERRO NA TRANSMISSÃO";
                    rows[0]["motivo_erro_retorno_nfse"] = motivo_erro_retorno;
                }
                listaErrosNFSe.Items.Add("RPS " + numero_rps + " - " + motivo_erro_retorno.Replace("\n", " "));
            }
            PintaGridNFSe();
        }

        private static bool EmProcessamentoNFSe(string codigo, string mensagem, string situacao_lote)
        {
            // Situação do lote (ABRASF): 1 não recebido, 2 não processado, 3 com erro, 4 processado.
            if (situacao_lote == "1" || situacao_lote == "2")
                return true;
            string texto = mensagem.ToUpperInvariant();
            return codigo == "E4" || codigo == "E92" || codigo == "A02" || texto.Contains("PROCESSAMENTO") || texto.Contains("NÃO FOI PROCESSADO") || texto.Contains("AINDA NÃO");
        }

        private static List<XmlElement> ElementosNFSe(XmlElement raiz, string nome)
        {
            List<XmlElement> achados = new List<XmlElement>();
            if (raiz == null)
                return achados;
            foreach (XmlNode no in raiz.GetElementsByTagName("*"))
            {
                if (no.LocalName == nome)
                    achados.Add((XmlElement)no);
            }
            return achados;
        }

        private static string FilhoNFSe(XmlElement pai, string nome)
        {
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
            if (situacao == "FECHADA" || situacao == "CANCELADA")
            {
                listaErrosNFSe.Items.Add("RPS " + numero_rps + " - JÁ ESTÁ " + situacao + ". NÃO FOI ENVIADO.");
                return false;
            }
            string xml = nota["xml_nfse"].ToString();
            if (string.IsNullOrEmpty(xml.Trim()))
            {
                listaErrosNFSe.Items.Add("RPS " + numero_rps + " - SEM XML PARA ENVIAR.");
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
            string erro = envio.msg_erro.Replace("-", "").Trim();
            if (erro != "")
            {
                listaErrosNFSe.Items.Add("RPS " + numero_rps + " - " + envio.msg_erro.Replace("\n", " "));
                return false;
            }
            listaResultadoEnvioNFSe.Items.Add("RPS " + numero_rps + " - ENVIADO À PREFEITURA.");
            return true;
        }

        private void AtualizaListaNFSe()
        {
            refazPesquisaNFSe();
        }

        private void btnEnviarNFSe_Click(object sender, EventArgs e)
        {
            gridNFSe.EndEdit();
            List<DataRow> marcadas = new List<DataRow>();
            foreach (DataGridViewRow linha in gridNFSe.Rows)
            {
                DataRowView nota = linha.DataBoundItem as DataRowView;
                object marcada = linha.Cells["selecionarNFSe"].Value;
                if (nota != null && marcada != null && marcada != DBNull.Value && Convert.ToBoolean(marcada))
                    marcadas.Add(nota.Row);
            }
            if (marcadas.Count == 0)
            {
                MessageBox.Show("SELECIONE AO MENOS UM RPS PARA ENVIAR!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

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
            AtualizaListaNFSe();
        }

        private void gridNFSe_CellClick_1(object sender, DataGridViewCellEventArgs e)
        {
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
                    AtualizaListaNFSe();
                    break;

                case "colCancelarNFSe":
                    if (nota["situacao_nfse"].ToString() != "FECHADA")
                    {
                        MessageBox.Show("SOMENTE UMA NFS-e FECHADA PODE SER CANCELADA!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    int numero_nfse = Convert.ToInt32(nota["numero_nfse"]);
                    if (MessageBox.Show("DESEJA CANCELAR A NFS-e " + numero_nfse + " (RPS " + numero_rps + ")?\n\nA VENDA SERÁ ESTORNADA.", "Cancelar NFS-e",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;

                    int caixa_id = nota["caixa_id"] == DBNull.Value ? 0 : Convert.ToInt32(nota["caixa_id"]);
                    int pedido = nota["pedido_nfse"] == DBNull.Value ? 0 : Convert.ToInt32(nota["pedido_nfse"]);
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
                        listaResultadoEnvioNFSe.Items.Add("NFS-e " + numero_nfse + " (RPS " + numero_rps + ") CANCELADA. VENDA ESTORNADA.");
                        MessageBox.Show("NFS-e " + numero_nfse + " CANCELADA NA PREFEITURA. A VENDA FOI ESTORNADA.", "Cancelar NFS-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        string erro = string.IsNullOrEmpty(cancelamento.msg_erro) ? "A PREFEITURA NÃO CONFIRMOU O CANCELAMENTO." : cancelamento.msg_erro;
                        listaErrosNFSe.Items.Add("NFS-e " + numero_nfse + " (RPS " + numero_rps + ") - " + erro.Replace("\n\n", " ").Replace("\n", " "));
                        MessageBox.Show(erro, "Cancelar NFS-e", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    AtualizaListaNFSe();
                    break;

                case "visualizar_xml_nfse":
                    MostraXmlNFSe("RPS " + numero_rps, nota["xml_nfse"].ToString());
                    break;

                case "visualizar_danfse":
                    MostraDanfse(nota);
                    break;
            }
        }

        private void MostraXmlNFSe(string titulo, string xml)
        {
            if (string.IsNullOrEmpty(xml.Trim()))
            {
                MessageBox.Show("ESTE RPS NÃO TEM XML.", titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string texto = xml;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                StringBuilder formatado = new StringBuilder();
                using (XmlWriter escritor = XmlWriter.Create(formatado, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true }))
                    doc.Save(escritor);
                texto = formatado.ToString();
            }
            catch (XmlException)
            {
            }

            using (Form janela = new Form())
            {
                janela.Text = "XML - " + titulo;
                janela.StartPosition = FormStartPosition.CenterParent;
                janela.Size = new Size(800, 600);
                TextBox caixa = new TextBox
                {
                    Multiline = true,
                    ReadOnly = true,
                    ScrollBars = ScrollBars.Both,
                    WordWrap = false,
                    Dock = DockStyle.Fill,
                    Font = new Font(FontFamily.GenericMonospace, 9),
                    Text = texto.Replace("\r\n", "\n").Replace("\n", "\r\n")
                };
                janela.Controls.Add(caixa);
                janela.ShowDialog(this);
            }
        }

        /// <summary>Visualização de impressão da NFS-e (ou do RPS, enquanto não houver NFS-e).</summary>
        private void MostraDanfse(DataRow nota)
        {
            DataRow empresa = dtDadosEmpresa.Rows.Count > 0 ? dtDadosEmpresa.Rows[0] : null;
            string discriminacao = "", valor_servico = "";
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(nota["xml_nfse"].ToString());
                foreach (XmlElement elemento in ElementosNFSe(doc.DocumentElement, "Discriminacao"))
                    discriminacao = elemento.InnerText.Trim();
                foreach (XmlElement elemento in ElementosNFSe(doc.DocumentElement, "ValorServicos"))
                    valor_servico = elemento.InnerText.Trim();
            }
            catch (XmlException)
            {
            }

            int numero_nfse = nota["numero_nfse"] == DBNull.Value ? 0 : Convert.ToInt32(nota["numero_nfse"]);
            List<string[]> linhas = new List<string[]>();
            linhas.Add(new[] { numero_nfse > 0 ? "NOTA FISCAL DE SERVIÇO ELETRÔNICA - NFS-e" : "RECIBO PROVISÓRIO DE SERVIÇO - RPS", "" });
            linhas.Add(new[] { "Número da NFS-e", numero_nfse > 0 ? numero_nfse.ToString() : "(ainda não gerada)" });
            linhas.Add(new[] { "Número do RPS", nota["numero_rps"].ToString() });
            linhas.Add(new[] { "Código de verificação", nota["protocolo_nfse"].ToString() });
            linhas.Add(new[] { "Data de emissão", nota["data_emissao_nfse"] == DBNull.Value ? "" : Convert.ToDateTime(nota["data_emissao_nfse"]).ToString("dd/MM/yyyy") });
            linhas.Add(new[] { "Situação", nota["situacao_nfse"].ToString() });
            linhas.Add(new[] { "PRESTADOR DE SERVIÇOS", "" });
            if (empresa != null)
            {
                linhas.Add(new[] { "Nome", empresa.Table.Columns.Contains("nome") ? empresa["nome"].ToString() : "" });
                linhas.Add(new[] { "CNPJ/CPF", empresa["cgc_cic"].ToString() });
                linhas.Add(new[] { "Inscrição municipal", empresa["inscricao_municipal"].ToString() });
                linhas.Add(new[] { "Município", empresa["cidade"].ToString() + (empresa.Table.Columns.Contains("uf") ? " - " + empresa["uf"] : "") });
            }
            linhas.Add(new[] { "TOMADOR DE SERVIÇOS", "" });
            linhas.Add(new[] { "Nome", nota["nome_nfse"].ToString() });
            linhas.Add(new[] { "CNPJ/CPF", nota["cgc_cic_nfse"].ToString() });
            linhas.Add(new[] { "DISCRIMINAÇÃO DOS SERVIÇOS", "" });
            linhas.Add(new[] { discriminacao, "" });
            double total = nota["total_nfse"] == DBNull.Value ? 0 : Convert.ToDouble(nota["total_nfse"]);
            linhas.Add(new[] { "VALOR TOTAL DA NOTA", "R$ " + total.ToString("N2", new System.Globalization.CultureInfo("pt-BR")) + (valor_servico != "" ? "  (serviços: " + valor_servico + ")" : "") });

            PrintDocument documento = new PrintDocument();
            documento.DocumentName = "NFS-e " + numero_nfse + " - RPS " + nota["numero_rps"];
            documento.PrintPage += delegate (object s, PrintPageEventArgs ev)
            {
                Font titulo = new Font("Arial", 12, FontStyle.Bold);
                Font secao = new Font("Arial", 10, FontStyle.Bold);
                Font normal = new Font("Arial", 10);
                float esquerda = ev.MarginBounds.Left, topo = ev.MarginBounds.Top, largura = ev.MarginBounds.Width;
                bool primeira = true;
                foreach (string[] linha in linhas)
                {
                    if (primeira)
                    {
                        ev.Graphics.DrawString(linha[0], titulo, Brushes.Black, esquerda, topo);
                        topo += 30;
                        primeira = false;
                    }
                    else if (linha[1] == "" && linha[0] == linha[0].ToUpperInvariant() && linha[0] != "")
                    {
                        topo += 8;
                        ev.Graphics.DrawLine(Pens.Black, esquerda, topo, esquerda + largura, topo);
                        ev.Graphics.DrawString(linha[0], secao, Brushes.Black, esquerda, topo + 4);
                        topo += 24;
                    }
                    else if (linha[1] == "")
                    {
                        RectangleF area = new RectangleF(esquerda, topo, largura, 200);
                        SizeF tamanho = ev.Graphics.MeasureString(linha[0], normal, (int)largura);
                        ev.Graphics.DrawString(linha[0], normal, Brushes.Black, area);
                        topo += tamanho.Height + 6;
                    }
                    else
                    {
                        ev.Graphics.DrawString(linha[0] + ":", normal, Brushes.Black, esquerda, topo);
                        ev.Graphics.DrawString(linha[1], normal, Brushes.Black, esquerda + 200, topo);
                        topo += 20;
                    }
                }
                ev.Graphics.DrawRectangle(Pens.Black, esquerda - 10, ev.MarginBounds.Top - 10, largura + 20, topo - ev.MarginBounds.Top + 20);
                ev.HasMorePages = false;
            };

            using (PrintPreviewDialog visualizacao = new PrintPreviewDialog())
            {
                visualizacao.Document = documento;
                visualizacao.Text = "DANFSE - " + documento.DocumentName;
                visualizacao.Width = 900;
                visualizacao.Height = 700;
                visualizacao.ShowDialog(this);
            }
        }
    }
}
