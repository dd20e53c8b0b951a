/*
 * Lists the company's product invoices (uso 6, modelo_nota 9) in gridNFe and holds helpers that
 * both tabs use. PesquisaNFe follows the NFS-e search, but it filters the situation in memory with
 * SituacaoNFe, which also picks the row colours in PintaGridNFe. AdicionaLinha, EscolheCliente,
 * AdicionaNaLista and MostraLista serve both tabs. The tab control handlers run each tab's period
 * search when the tab is opened and commit grid edits when it is left.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Meus_Controles;
using Microsoft.VisualBasic;

namespace MonitorFiscal
{
    public partial class Principal : Form_pai3
    {
        /// <summary>
        /// Same role as clienteNFSe, for this tab.
        /// </summary>
        private string clienteNFe = "";
        private Action refazPesquisaNFe = delegate { };

        /// <summary>
        /// Ends with "AND ", so the caller's condition completes the WHERE and PesquisaNFe appends
        /// the ORDER BY. curva_abc takes the first matching contact description, or null when none
        /// matches.
        /// </summary>
        private const string SqlNFe = "SELECT n.nota AS numero_nfe, n.nfe_chave_acesso AS arquivo_nfe, n.protocolo_nfe, n.status, n.estornada, n.resposta_situacao, " +
            "n.motivo_cancelamento, n.recibo_nfe, n.motivo_erro_retorno_nfe, n.data_emissao, d.cgc_cic, d.nome, n.xml, " +
            "(SELECT dc.descricao FROM diversos_contatos dc WHERE dc.empresa_id = d.record_id AND dc.tipo = 3 AND dc.local = 1 LIMIT 1) AS curva_abc, " +
            "n.record_id, n.pedido, n.total FROM nota n LEFT JOIN diversos d ON d.record_id = n.cliente_id " +
            "WHERE n.empresa_id = @empresa AND n.uso = 6 AND n.modelo_nota = 9 AND (@cliente = '' OR d.cgc_cic = @cliente) AND ";

        /// <summary>Situação da NF-e pela legenda da aba: AE, A, I, C, P ou R.</summary>
        public static string SituacaoNFe(DataRow nota)
        {
            // Checks run in order and the first hit wins. A resposta_situacao beginning with 102
            // beats everything, and cancellation beats an existing protocol. A note with both a
            // protocol and a motivo_cancelamento is therefore C, and one with only recibo_nfe is
            // P.
            if (nota["resposta_situacao"].ToString().StartsWith("102"))
                return "I";
            // status is cast to bool only when it is not null, so a null status on its own does
            // not mark the note cancelled.
            if ((nota["status"] != DBNull.Value && !(bool)nota["status"]) || nota["motivo_cancelamento"].ToString().Trim() != "")
                return "C";
            if (nota["protocolo_nfe"].ToString().Trim() != "")
                return "A";
            if (nota["motivo_erro_retorno_nfe"].ToString().Trim() != "")
                return "R";
            if (nota["recibo_nfe"].ToString().Trim() != "")
                return "P";
            return "AE";
        }

        private void PesquisaNFe(string filtro, Dictionary<string, object> parametros)
        {
            if (ConsultaSQL == null)
                return;
            refazPesquisaNFe = () => PesquisaNFe(filtro, parametros);
            parametros["empresa"] = Empresa;
            parametros["cliente"] = clienteNFe;
            try
            {
                DataTable resultado = ConsultaSQL.RetornaDataSet(SqlNFe + filtro + " ORDER BY n.nota", parametros).Tables[0];
                // The index maps to a code: 0 is AE, 5 is R, and the last, empty entry keeps every
                // row. The filter runs over the rows already fetched, not in SQL.
                string situacao = comboSituacaoNFe.SelectedIndex < 0 ? "" : new[] { "AE", "A", "I", "C", "P", "R", "" }[comboSituacaoNFe.SelectedIndex];
                dtNFe.Clear();
                foreach (DataRow nota in resultado.Rows)
                {
                    if (situacao == "" || SituacaoNFe(nota) == situacao)
                        AdicionaLinha(dtNFe, nota);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            PintaGridNFe();
        }

        /// <summary>
        /// Copies, by column name, only the destination's columns. Each name must exist in the
        /// query result or the DataRow indexer throws, so the dtNFe and dtNFSe columns must match
        /// the SQL aliases.
        /// </summary>
        private static void AdicionaLinha(DataTable destino, DataRow origem)
        {
            DataRow linha = destino.NewRow();
            foreach (DataColumn coluna in destino.Columns)
                linha[coluna] = origem[coluna.ColumnName];
            destino.Rows.Add(linha);
        }

        private void PintaGridNFe()
        {
            foreach (DataGridViewRow linha in gridNFe.Rows)
            {
                DataRowView nota = linha.DataBoundItem as DataRowView;
                if (nota == null)
                    continue;
                Color fundo, letra = Color.White;
                // Colours come from the same SituacaoNFe rule that the filter uses, so a list
                // filtered by situation shows one colour.
                switch (SituacaoNFe(nota.Row))
                {
                    case "A": fundo = Color.Green; break;
                    case "I": fundo = Color.Yellow; letra = Color.DodgerBlue; break;
                    case "C": fundo = Color.Red; break;
                    case "P": fundo = Color.DeepSkyBlue; break;
                    case "R": fundo = Color.Black; break;
                    default: fundo = Color.Peru; break;
                }
                linha.DefaultCellStyle.BackColor = fundo;
                linha.DefaultCellStyle.ForeColor = letra;
            }
            gridNFe.Invalidate();
            lblQuantidadeNFe.Text = dtNFe.Rows.Count.ToString();
        }

        private void btnPesquisarNFePeriodo_Click(object sender, EventArgs e)
        {
            PesquisaNFe("n.data_emissao BETWEEN @inicio AND @fim",
                new Dictionary<string, object> { { "inicio", dtInicioNFe.Value.Date }, { "fim", dtFimNFe.Value.Date } });
        }

        private void btnPesquisarNumeroNFe_Click(object sender, EventArgs e)
        {
            int numero;
            // Blank or non-numeric text leaves numero at 0, so the search looks for NF-e 0.
            int.TryParse(txtPesquisarNFe.Text.Trim(), out numero);
            PesquisaNFe("n.nota = @nota", new Dictionary<string, object> { { "nota", numero } });
        }

        private void txtPesquisarNFe_KeyPress(object sender, KeyPressEventArgs e)
        {
            SomenteNumeros(e);
        }

        private void txtPesquisarNFe_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnPesquisarNumeroNFe_Click(sender, e);
        }

        private void dtInicioNFe_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the range ordered the same way as the NFS-e pickers; the chained ValueChanged
            // stops after one step.
            if (dtInicioNFe.Value > dtFimNFe.Value)
                dtFimNFe.Value = dtInicioNFe.Value;
        }

        private void dtFimNFe_ValueChanged(object sender, EventArgs e)
        {
            if (dtFimNFe.Value < dtInicioNFe.Value)
                dtInicioNFe.Value = dtFimNFe.Value;
        }

        /// <summary>Pede o CNPJ/CPF de um cliente e devolve o nome dele, ou null.</summary>
        private string EscolheCliente(ref string cnpj)
        {
            // InputBox returns an empty string on cancel, so a cancel ends here like a blank
            // entry.
            string informado = Interaction.InputBox("Informe o CNPJ/CPF do cliente:", "Pesquisar cliente", "").Trim();
            if (informado == "" || ConsultaSQL == null)
                return null;
            DataTable cliente = ConsultaSQL.RetornaDataSet("SELECT nome FROM diversos WHERE cgc_cic = @cnpj",
                new Dictionary<string, object> { { "cnpj", informado } }).Tables[0];
            if (cliente.Rows.Count == 0)
            {
                MessageBox.Show("Cliente não encontrado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            // cnpj is written only after the client is found, so a failed lookup keeps the
            // previous filter.
            cnpj = informado;
            // If several rows share the CNPJ/CPF, the first name is used.
            return cliente.Rows[0]["nome"].ToString();
        }

        private void btnPesquisarClienteNFe_Click(object sender, EventArgs e)
        {
            string nome = EscolheCliente(ref clienteNFe);
            if (nome == null)
                return;
            lblCnpfCpfClienteNFe.Text = clienteNFe;
            lblNomeClienteNFe.Text = nome;
            // "TRUE" ignores the dates and lists every NF-e of the client.
            PesquisaNFe("TRUE", new Dictionary<string, object>());
        }

        private void btnExcluirClienteNFe_Click(object sender, EventArgs e)
        {
            clienteNFe = lblCnpfCpfClienteNFe.Text = lblNomeClienteNFe.Text = "";
            btnPesquisarNFePeriodo_Click(sender, e);
        }

        private void comboSituacaoNFe_SelectedValueChanged(object sender, EventArgs e)
        {
            // Searches with no date condition, so the new situation applies to notes from all
            // dates.
            PesquisaNFe("TRUE", new Dictionary<string, object>());
        }

        private void comboSituacaoNFe_Click(object sender, EventArgs e)
        {
            comboSituacaoNFe.DroppedDown = true;
        }

        private void chSelecionaTudoNFe_Click(object sender, EventArgs e)
        {
            // Uses the checkbox state after the click to tick or untick every row, then commits
            // the edit.
            foreach (DataGridViewRow linha in gridNFe.Rows)
                linha.Cells["selecionarNfe"].Value = chSelecionaTudoNFe.Checked;
            gridNFe.EndEdit();
        }

        private void gridNFe_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private void gridNFe_Click(object sender, EventArgs e)
        {
            gridNFe.EndEdit();
        }

        /// <summary>Põe o texto numa lista do rodapé e mostra a lista com o rótulo e o Limpar dela (o designer os esconde).</summary>
        private void AdicionaNaLista(ListBox lista, string texto)
        {
            lista.Items.Add(texto);
            MostraLista(lista);
        }

        /// <summary>A lista, o rótulo e o Limpar dela aparecem só enquanto a lista tem itens.</summary>
        private void MostraLista(ListBox lista)
        {
            // Any list other than the first three is treated as listaErrosNFSe, with label74 and
            // its clear button.
            Control rotulo = lista == listaResultadoEnvioNFe ? label70 : lista == listaErrosNFe ? label71 : lista == listaResultadoEnvioNFSe ? label75 : label74;
            Control limpar = lista == listaResultadoEnvioNFe ? btnLimparResultadoNFe : lista == listaErrosNFe ? btnLimparListaErrosNFe :
                lista == listaResultadoEnvioNFSe ? btnLimparResultadoNFSe : btnLimparListaErrosNFSe;
            // One chained assignment keeps the list, the label and the button at the same
            // visibility.
            lista.Visible = rotulo.Visible = limpar.Visible = lista.Items.Count > 0;
        }

        private void btnLimparResultadoNFe_Click(object sender, EventArgs e)
        {
            listaResultadoEnvioNFe.Items.Clear();
            MostraLista(listaResultadoEnvioNFe);
        }

        private void btnLimparListaErrosNFe_Click(object sender, EventArgs e)
        {
            listaErrosNFe.Items.Clear();
            MostraLista(listaErrosNFe);
        }

        private void flatTabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // Opening a tab runs its period search, so its grid reloads each time the tab is
            // chosen.
            if (e.TabPage == tabNFe)
                btnPesquisarNFePeriodo_Click(sender, e);
            else if (e.TabPage == tabNFSe)
                btnPesquisarNFSePeriodo_Click(sender, e);
        }

        private void flatTabControl1_Deselected(object sender, TabControlEventArgs e)
        {
            // Commits pending checkbox edits in both grids before a tab is left.
            gridNFe.EndEdit();
            gridNFSe.EndEdit();
        }

        private void flatTabControl1_Click(object sender, EventArgs e)
        {
            flatTabControl1.SelectedTab.Focus();
        }
    }
}
