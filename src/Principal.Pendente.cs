using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Meus_Controles;

namespace MonitorFiscal
{
    public partial class Principal : Form_pai3
    {
        private void IniciaTimers()
        {
        }

        public void PintaGridNFSe()
        {
        }

        public void ChamaConsultaLote(string recibo, int numero_rps)
        {
        }

        private void bgUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void btnEnviarNFSe_Click(object sender, EventArgs e)
        {
        }

        private void btnEnviarNFe_Click(object sender, EventArgs e)
        {
        }

        private void btnExcluirClienteNFSe_Click(object sender, EventArgs e)
        {
        }

        private void btnExcluirClienteNFe_Click(object sender, EventArgs e)
        {
        }

        private void btnLimparListaErrosNFSe_Click(object sender, EventArgs e)
        {
        }

        private void btnLimparListaErrosNFe_Click(object sender, EventArgs e)
        {
        }

        private void btnLimparResultadoNFSe_Click(object sender, EventArgs e)
        {
        }

        private void btnLimparResultadoNFe_Click(object sender, EventArgs e)
        {
        }

        private void btnPesquisarClienteNFSe_Click(object sender, EventArgs e)
        {
        }

        private void btnPesquisarClienteNFe_Click(object sender, EventArgs e)
        {
        }

        private void btnPesquisarNFSePeriodo_Click(object sender, EventArgs e)
        {
        }

        private void btnPesquisarNFSe_Click(object sender, EventArgs e)
        {
        }

        private void btnPesquisarNFePeriodo_Click(object sender, EventArgs e)
        {
        }

        private void btnPesquisarNumeroNFe_Click(object sender, EventArgs e)
        {
        }

        private void btnPesquisarRPS_Click(object sender, EventArgs e)
        {
        }

        private void chSelecionaTudoNFSe_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chSelecionaTudoNFSe_Click(object sender, EventArgs e)
        {
        }

        private void chSelecionaTudoNFe_Click(object sender, EventArgs e)
        {
        }

        private void comboSituacaoNFSe_Click(object sender, EventArgs e)
        {
        }

        private void comboSituacaoNFSe_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboSituacaoNFe_Click(object sender, EventArgs e)
        {
        }

        private void comboSituacaoNFe_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        private void dtFimNFSe_ValueChanged(object sender, EventArgs e)
        {
        }

        private void dtFimNFe_ValueChanged(object sender, EventArgs e)
        {
        }

        private void dtInicioNFSe_ValueChanged(object sender, EventArgs e)
        {
        }

        private void dtInicioNFe_ValueChanged(object sender, EventArgs e)
        {
        }

        private void flatTabControl1_Click(object sender, EventArgs e)
        {
        }

        private void flatTabControl1_Deselected(object sender, TabControlEventArgs e)
        {
        }

        private void flatTabControl1_Selected(object sender, TabControlEventArgs e)
        {
        }

        private void fsw1_Changed_1(object sender, FileSystemEventArgs e)
        {
        }

        private void fsw1_Created_1(object sender, FileSystemEventArgs e)
        {
        }

        private void fsw_Changed(object sender, FileSystemEventArgs e)
        {
        }

        private void fsw_Created(object sender, FileSystemEventArgs e)
        {
        }

        private void gridNFSe_CellClick_1(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void gridNFSe_Click(object sender, EventArgs e)
        {
        }

        private void gridNFSe_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void gridNFe_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void gridNFe_Click(object sender, EventArgs e)
        {
        }

        private void gridNFe_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void picAtualizar_Click(object sender, EventArgs e)
        {
        }

        private void picDowngrade_Click(object sender, EventArgs e)
        {
        }

        private void picchecarnfe_Click(object sender, EventArgs e)
        {
        }

        private void picconsultaservidor_Click(object sender, EventArgs e)
        {
        }

        private void picdispcte_Click(object sender, EventArgs e)
        {
        }

        private void picdispnfce_Click(object sender, EventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
        }

        private void timer4_Tick(object sender, EventArgs e)
        {
        }

        private void timer5_Tick(object sender, EventArgs e)
        {
        }

        private void txtPesquisarNFSe_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtPesquisarNFSe_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        private void txtPesquisarNFe_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtPesquisarNFe_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        private void txtPesquisarRPS_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtPesquisarRPS_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }
    }
}
