using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MonitorFiscal.Tests
{
    public class ListaNFeTests : IDisposable
    {
        private readonly Principal janela = Janela.Entrar();

        public void Dispose()
        {
            janela.Close();
        }

        private int[] Numeros()
        {
            return janela.dtNFe.Rows.Cast<DataRow>().Select(r => (int)r["numero_nfe"]).ToArray();
        }

        [Fact]
        public void PeriodoTrazAsNotasDoIntervaloColoridasEContadas()
        {
            janela.Campo<DateTimePicker>("dtFimNFe").Value = new DateTime(2026, 12, 3);
            janela.Campo<DateTimePicker>("dtInicioNFe").Value = new DateTime(2026, 12, 2);
            janela.Evento("btnPesquisarNFePeriodo_Click");
            Assert.Equal(new[] { 2, 3 }, Numeros());
            Assert.Equal("2", janela.lblQuantidadeNFe.Text);
            DataGridView grid = janela.Campo<DataGridView>("gridNFe");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal(System.Drawing.Color.Green, grid.Rows[0].DefaultCellStyle.BackColor);
            Assert.Equal(System.Drawing.Color.Black, grid.Rows[1].DefaultCellStyle.BackColor);
        }

        [Fact]
        public void NumeroTrazSoAquelaNotaOuNenhuma()
        {
            janela.Campo<TextBox>("txtPesquisarNFe").Text = "3";
            janela.Evento("btnPesquisarNumeroNFe_Click");
            Assert.Equal(new[] { 3 }, Numeros());
            janela.Campo<TextBox>("txtPesquisarNFe").Text = "999";
            janela.Evento("btnPesquisarNumeroNFe_Click");
            Assert.Empty(Numeros());
            Assert.Equal("0", janela.lblQuantidadeNFe.Text);
        }

        [Fact]
        public void ClienteFiltraAteSerExcluido()
        {
            Janela.Responder(() => janela.Evento("btnPesquisarClienteNFe_Click"), "45723186000145");
            Assert.Equal(new[] { 1, 3 }, Numeros());
            Assert.Equal("ALFA EQUIPAMENTOS INDUSTRIAIS LTDA", janela.Campo<Label>("lblNomeClienteNFe").Text);
            janela.Campo<DateTimePicker>("dtInicioNFe").Value = new DateTime(2026, 12, 1);
            janela.Evento("btnExcluirClienteNFe_Click");
            Assert.Equal(new[] { 1, 2, 3, 4 }, Numeros());
        }

        [Fact]
        public void SituacaoEscolhidaFiltraPelaRegraDaLegenda()
        {
            ComboBox situacao = janela.Campo<ComboBox>("comboSituacaoNFe");
            string[] esperado = { "1", "2", "", "4", "", "3", "1,2,3,4" };
            for (int i = 0; i < situacao.Items.Count; i++)
            {
                situacao.SelectedIndex = i;
                Application.DoEvents();
                Assert.Equal(esperado[i], string.Join(",", Numeros()));
            }
        }
    }
}
