/*
 * Exercises the NFS-e list after logging in to the local sample database. Searches by period, RPS
 * number, NFS-e number and client each replace dtNFSe's rows, and the situation combo both filters
 * the rows and colours the grid lines. Each test reads the result as the array of numero_rps
 * values, so the expected sets depend on the sample notes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MonitorFiscal.Tests
{
    public class ListaNFSeTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test starts from its own logged-in window,
        /// which Dispose closes.
        /// </summary>
        private readonly Principal janela = Janela.Entrar();

        public void Dispose()
        {
            janela.Close();
        }

        private int[] Rps()
        {
            return janela.dtNFSe.Rows.Cast<DataRow>().Select(r => (int)r["numero_rps"]).ToArray();
        }

        [Fact]
        public void PeriodoRpsENumeroDaNFSeTrazemSoAsNotasPedidas()
        {
            // The end date is set before the start, and both are the same day, so the search
            // covers a single day where only RPS 3 is expected.
            janela.Campo<DateTimePicker>("dtFimNFSe").Value = new DateTime(2026, 12, 9);
            janela.Campo<DateTimePicker>("dtInicioNFSe").Value = new DateTime(2026, 12, 9);
            janela.Evento("btnPesquisarNFSePeriodo_Click");
            Assert.Equal(new[] { 3 }, Rps());
            Assert.Equal(System.Drawing.Color.Black, janela.Campo<DataGridView>("gridNFSe").Rows[0].DefaultCellStyle.BackColor);

            janela.Campo<TextBox>("txtPesquisarRPS").Text = "1";
            janela.Evento("btnPesquisarRPS_Click");
            Assert.Equal(new[] { 1 }, Rps());

            janela.Campo<TextBox>("txtPesquisarNFSe").Text = "15";
            janela.Evento("btnPesquisarNFSe_Click");
            Assert.Equal(new[] { 2 }, Rps());
            // The count label follows the last search, here the single note returned by the NFS-e
            // number.
            Assert.Equal("1", janela.Campo<Label>("lblQuantidadeNFSe").Text);
        }

        [Fact]
        public void ClienteEscolhidoFiltraAteSerExcluido()
        {
            // Responder queues the document number so the client search dialog is filled and
            // confirmed without user input.
            Janela.Responder(() => janela.Evento("btnPesquisarClienteNFSe_Click"), "12345678909");
            Assert.Equal(new[] { 3 }, Rps());
            Assert.Equal("MARIA APARECIDA DOS SANTOS", janela.Campo<Label>("lblNomeClienteNFSe").Text);
            // Moving the start back widens the period so that, once the client filter is removed,
            // notes of other clients (RPS 1 and 2) reappear.
            janela.Campo<DateTimePicker>("dtInicioNFSe").Value = new DateTime(2026, 12, 7);
            janela.Evento("btnExcluirClienteNFSe_Click");
            Assert.Contains(1, Rps());
            Assert.Contains(2, Rps());
        }

        [Fact]
        public void SituacaoEscolhidaFiltraEPintaPelaLegenda()
        {
            ComboBox situacao = janela.Campo<ComboBox>("comboSituacaoNFSe");
            string[] situacoes = { "A SER ENVIADA", "FECHADA", "CANCELADA", "ERRO NA TRANSMISSÃO", "TRANSMITIDA - PROTOCOLANDO" };
            System.Drawing.Color[] cores = { System.Drawing.Color.Peru, System.Drawing.Color.DarkGreen, System.Drawing.Color.Red, System.Drawing.Color.Black, System.Drawing.Color.White };
            // The combo index, situacoes and cores line up; for example, index 2 expects every row
            // CANCELADA and every grid line red. An empty result passes Assert.All trivially.
            for (int i = 0; i < situacoes.Length; i++)
            {
                situacao.SelectedIndex = i;
                Application.DoEvents();
                Assert.All(janela.dtNFSe.Rows.Cast<DataRow>(), r => Assert.Equal(situacoes[i], r["situacao_nfse"]));
                Assert.All(janela.Campo<DataGridView>("gridNFSe").Rows.Cast<DataGridViewRow>(), l => Assert.Equal(cores[i], l.DefaultCellStyle.BackColor));
            }
            situacao.SelectedIndex = 1;
            Application.DoEvents();
            Assert.Contains(2, Rps());
        }
    }
}
