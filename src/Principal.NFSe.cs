/*
 * Lists the company's service invoices (NFS-e) in gridNFSe and runs the search controls of that
 * tab. Every search goes through PesquisaNFSe, which appends a caller's SQL condition to SqlNFSe
 * and adds the company, the client in clienteNFSe and the chosen situation. It then refills dtNFSe
 * and recolours the grid with PintaGridNFSe. PesquisaNFSe also stores itself, with its arguments,
 * in refazPesquisaNFSe, so later actions can repeat the last search.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Meus_Controles;

namespace MonitorFiscal
{
    public partial class Principal : Form_pai3
    {
        private string clienteNFSe = "";
        /// <summary>
        /// Starts as a no-op, so calling it before any search does nothing; PesquisaNFSe replaces
        /// it with a repeat of itself.
        /// </summary>
        private Action refazPesquisaNFSe = delegate { };

        private const string SqlNFSe = "SELECT * FROM (SELECT n.pedido AS pedido_nfse, n.numero AS numero_nfse, n.nota AS numero_rps, n.data_emissao AS data_emissao_nfse, " +
            "d.cgc_cic AS cgc_cic_nfse, d.nome AS nome_nfse, n.protocolo_nfe AS protocolo_nfse, n.motivo_erro_retorno_nfe AS motivo_erro_retorno_nfse, " +
            "n.total AS total_nfse, n.status AS status_nfse, n.estornada AS estornada_nfse, n.xml AS xml_nfse, n.record_id AS record_id_nfse, n.lote_nfe AS lote_nfse, " +
            "CASE WHEN n.status = false THEN 'CANCELADA' WHEN n.numero > 0 THEN 'FECHADA' WHEN COALESCE(n.motivo_erro_retorno_nfe, '') <> '' THEN 'ERRO NA TRANSMISSÃO' " +
            "WHEN COALESCE(n.recibo_nfe, '') <> '' THEN 'TRANSMITIDA - PROTOCOLANDO' ELSE 'A SER ENVIADA' END AS situacao_nfse, " +
            "(SELECT cm.caixa_id FROM caixa_movimento cm WHERE cm.empresa_id = n.empresa_id AND cm.nota = n.nota AND cm.modelo_nota = 12 LIMIT 1) AS caixa_id, " +
            "n.recibo_nfe AS recibo_nfse FROM nota n LEFT JOIN diversos d ON d.record_id = n.cliente_id " +
            "WHERE n.empresa_id = @empresa AND n.uso = 12 AND (@cliente = '' OR d.cgc_cic = @cliente) AND ";

        private static readonly string[] SituacoesNFSe = { "A SER ENVIADA", "FECHADA", "CANCELADA", "ERRO NA TRANSMISSÃO", "TRANSMITIDA - PROTOCOLANDO", "" };

        private void PesquisaNFSe(string filtro, Dictionary<string, object> parametros)
        {
            if (ConsultaSQL == null)
                return;
            // Captures the same filter and dictionary. empresa, cliente and situacao are rewritten
            // on each run, so a repeat uses the current client and combo choice.
            refazPesquisaNFSe = () => PesquisaNFSe(filtro, parametros);
            parametros["empresa"] = Empresa;
            parametros["cliente"] = clienteNFSe;
            parametros["situacao"] = comboSituacaoNFSe.SelectedIndex < 0 ? "" : SituacoesNFSe[comboSituacaoNFSe.SelectedIndex];
            try
            {
                // The situation test sits in the outer query because situacao_nfse is a column
                // alias, which the inner WHERE cannot reference.
                DataTable resultado = ConsultaSQL.RetornaDataSet(SqlNFSe + filtro + ") x WHERE (@situacao = '' OR situacao_nfse = @situacao) ORDER BY numero_rps", parametros).Tables[0];
                // Cleared only after the query returns; if the query throws, the previous rows
                // stay and are repainted below.
                dtNFSe.Clear();
                foreach (DataRow nota in resultado.Rows)
                    AdicionaLinha(dtNFSe, nota);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            PintaGridNFSe();
        }

        /// <summary>
        /// Colours each bound row by its situacao_nfse text. A SER ENVIADA and any unknown text
        /// fall to the Peru default, and only the protocol-pending case changes the white
        /// foreground.
        /// </summary>
        public void PintaGridNFSe()
        {
            foreach (DataGridViewRow linha in gridNFSe.Rows)
            {
                DataRowView nota = linha.DataBoundItem as DataRowView;
                if (nota == null)
                    continue;
                Color fundo, letra = Color.White;
                switch (nota["situacao_nfse"].ToString())
                {
                    case "FECHADA": fundo = Color.DarkGreen; break;
                    case "CANCELADA": fundo = Color.Red; break;
                    case "ERRO NA TRANSMISSÃO": fundo = Color.Black; break;
                    case "TRANSMITIDA - PROTOCOLANDO": fundo = Color.White; letra = Color.Gray; break;
                    default: fundo = Color.Peru; break;
                }
                linha.DefaultCellStyle.BackColor = fundo;
                linha.DefaultCellStyle.ForeColor = letra;
            }
            gridNFSe.Invalidate();
            lblQuantidadeNFSe.Text = dtNFSe.Rows.Count.ToString();
        }

        private void btnPesquisarNFSePeriodo_Click(object sender, EventArgs e)
        {
            PesquisaNFSe("n.data_emissao BETWEEN @inicio AND @fim",
                new Dictionary<string, object> { { "inicio", dtInicioNFSe.Value.Date }, { "fim", dtFimNFSe.Value.Date } });
        }

        private void btnPesquisarRPS_Click(object sender, EventArgs e)
        {
            int numero;
            // A blank or non-numeric entry leaves numero at 0, so the search looks for RPS 0.
            int.TryParse(txtPesquisarRPS.Text.Trim(), out numero);
            PesquisaNFSe("n.nota = @numero", new Dictionary<string, object> { { "numero", numero } });
        }

        private void btnPesquisarNFSe_Click(object sender, EventArgs e)
        {
            int numero;
            // Same parsing as the RPS search, but it matches n.numero, the NFS-e number that
            // ChamaConsultaLote stores.
            int.TryParse(txtPesquisarNFSe.Text.Trim(), out numero);
            PesquisaNFSe("n.numero = @numero", new Dictionary<string, object> { { "numero", numero } });
        }

        private void txtPesquisarRPS_KeyPress(object sender, KeyPressEventArgs e)
        {
            SomenteNumeros(e);
        }

        private void txtPesquisarNFSe_KeyPress(object sender, KeyPressEventArgs e)
        {
            SomenteNumeros(e);
        }

        private void txtPesquisarRPS_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnPesquisarRPS_Click(sender, e);
        }

        private void txtPesquisarNFSe_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnPesquisarNFSe_Click(sender, e);
        }

        private void dtInicioNFSe_ValueChanged(object sender, EventArgs e)
        {
            // Moving the other picker raises its own ValueChanged, whose condition is then false.
            // The pair stops after one step, and the start never passes the end.
            if (dtInicioNFSe.Value > dtFimNFSe.Value)
                dtFimNFSe.Value = dtInicioNFSe.Value;
        }

        private void dtFimNFSe_ValueChanged(object sender, EventArgs e)
        {
            if (dtFimNFSe.Value < dtInicioNFSe.Value)
                dtInicioNFSe.Value = dtFimNFSe.Value;
        }

        private void btnPesquisarClienteNFSe_Click(object sender, EventArgs e)
        {
            // A null name means the prompt was blank or the client was not found; clienteNFSe then
            // keeps its value.
            string nome = EscolheCliente(ref clienteNFSe);
            if (nome == null)
                return;
            lblCnpfCpfClienteNFSe.Text = clienteNFSe;
            lblNomeClienteNFSe.Text = nome;
            // "TRUE" adds no condition, so this lists every NFS-e of the client whatever the date
            // pickers show.
            PesquisaNFSe("TRUE", new Dictionary<string, object>());
        }

        private void btnExcluirClienteNFSe_Click(object sender, EventArgs e)
        {
            clienteNFSe = lblCnpfCpfClienteNFSe.Text = lblNomeClienteNFSe.Text = "";
            btnPesquisarNFSePeriodo_Click(sender, e);
        }

        private void comboSituacaoNFSe_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Searches with no date condition, so changing the situation lists matching notes from
            // all dates.
            PesquisaNFSe("TRUE", new Dictionary<string, object>());
        }

        private void comboSituacaoNFSe_Click(object sender, EventArgs e)
        {
            comboSituacaoNFSe.DroppedDown = true;
        }

        private void chSelecionaTudoNFSe_Click(object sender, EventArgs e)
        {
            gridNFSe.EndEdit();
        }

        private void chSelecionaTudoNFSe_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow linha in gridNFSe.Rows)
                linha.Cells["selecionarNFSe"].Value = chSelecionaTudoNFSe.Checked;
            gridNFSe.EndEdit();
        }

        private void gridNFSe_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Suppresses the grid's default error dialog for values its cells cannot show.
            e.ThrowException = false;
        }

        private void gridNFSe_Click(object sender, EventArgs e)
        {
            gridNFSe.EndEdit();
        }

        private void btnLimparResultadoNFSe_Click(object sender, EventArgs e)
        {
            listaResultadoEnvioNFSe.Items.Clear();
            // Hides the now-empty list, its label and its clear button.
            MostraLista(listaResultadoEnvioNFSe);
        }

        private void btnLimparListaErrosNFSe_Click(object sender, EventArgs e)
        {
            listaErrosNFSe.Items.Clear();
            MostraLista(listaErrosNFSe);
        }
    }
}
