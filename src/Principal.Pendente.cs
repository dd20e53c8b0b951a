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

        private void gridNFe_CellClick(object sender, DataGridViewCellEventArgs e)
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

    }
}
