/*
 * Exercises the NF-e list after login. Period, number and client searches replace dtNFe's rows and
 * update the count label. The situation combo filters by the sigla that Principal.SituacaoNFe
 * derives from each row. Clicks on the XML and DANFE grid columns open dialogs whose titles are
 * captured. Numeros reads numero_nfe as int, so each expected array also fixes the row order.
 */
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
            // A two-day period is expected to return notes 2 and 3 in that order, with the first
            // grid line green.
            janela.Campo<DateTimePicker>("dtFimNFe").Value = new DateTime(2026, 12, 3);
            janela.Campo<DateTimePicker>("dtInicioNFe").Value = new DateTime(2026, 12, 2);
            janela.Evento("btnPesquisarNFePeriodo_Click");
            Assert.Equal(new[] { 2, 3 }, Numeros());
            Assert.Equal("2", janela.lblQuantidadeNFe.Text);
            DataGridView grid = janela.Campo<DataGridView>("gridNFe");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal(System.Drawing.Color.Green, grid.Rows[0].DefaultCellStyle.BackColor);
        }

        [Fact]
        public void NumeroTrazSoAquelaNotaOuNenhuma()
        {
            janela.Campo<TextBox>("txtPesquisarNFe").Text = "3";
            janela.Evento("btnPesquisarNumeroNFe_Click");
            Assert.Equal(new[] { 3 }, Numeros());
            // A number with no note must empty the table and reset the count label to 0 instead of
            // keeping the previous result.
            janela.Campo<TextBox>("txtPesquisarNFe").Text = "999";
            janela.Evento("btnPesquisarNumeroNFe_Click");
            Assert.Empty(Numeros());
            Assert.Equal("0", janela.lblQuantidadeNFe.Text);
        }

        [Fact]
        public void ClienteFiltraAteSerExcluido()
        {
            Janela.Responder(() => janela.Evento("btnPesquisarClienteNFe_Click"), "45723186000145");
            // Only this client's notes 1, 3, 5 and 6 are expected. After the exclude handler and
            // an earlier start date, all six return.
            Assert.Equal(new[] { 1, 3, 5, 6 }, Numeros());
            Assert.Equal("ALFA EQUIPAMENTOS INDUSTRIAIS LTDA", janela.Campo<Label>("lblNomeClienteNFe").Text);
            janela.Campo<DateTimePicker>("dtInicioNFe").Value = new DateTime(2026, 12, 1);
            janela.Evento("btnExcluirClienteNFe_Click");
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, Numeros());
        }

        [Fact]
        public void SituacaoEscolhidaFiltraPelaRegraDaLegenda()
        {
            ComboBox situacao = janela.Campo<ComboBox>("comboSituacaoNFe");
            // The siglas must follow the combo's item order. The index after the last one is
            // expected to show all notes.
            string[] siglas = { "AE", "A", "I", "C", "P", "R" };
            int total = 0;
            for (int i = 0; i < siglas.Length; i++)
            {
                situacao.SelectedIndex = i;
                Application.DoEvents();
                Assert.All(janela.dtNFe.Rows.Cast<DataRow>(), r => Assert.Equal(siglas[i], Principal.SituacaoNFe(r)));
                // The per-situation counts must add up to the six notes listed when no situation
                // filter applies.
                total += janela.dtNFe.Rows.Count;
            }
            situacao.SelectedIndex = siglas.Length;
            Application.DoEvents();
            Assert.Equal(6, janela.dtNFe.Rows.Count);
            Assert.Equal(6, total);
        }
    

        [Fact]
        public void RegraDaSituacaoSegueAOrdemDaLegenda()
        {
            Func<string, bool, string, string, string, string, string> situacao = (resposta, status, cancelamento, protocolo, erro, recibo) =>
            {
                // NewRow gives a row with the table's columns but does not add it, so dtNFe keeps
                // its contents.
                DataRow nota = janela.dtNFe.NewRow();
                nota["resposta_situacao"] = resposta;
                nota["status"] = status;
                nota["motivo_cancelamento"] = cancelamento;
                nota["protocolo_nfe"] = protocolo;
                nota["motivo_erro_retorno_nfe"] = erro;
                nota["recibo_nfe"] = recibo;
                return Principal.SituacaoNFe(nota);
            };
            // These cases trace the precedence. An inutilização reply wins even with status true.
            // Status false or a cancellation reason gives C even with a protocol. After that, a
            // protocol gives A, a return error gives R, a receipt alone gives P, and no data gives
            // AE.
            Assert.Equal("I", situacao("102 - Inutilizacao de numero homologado", true, "", "", "", ""));
            Assert.Equal("C", situacao("", false, "", "135000", "", "351"));
            Assert.Equal("C", situacao("", true, "erro de digitação", "135000", "", "351"));
            Assert.Equal("A", situacao("", true, "", "135000", "", "351"));
            Assert.Equal("R", situacao("", true, "", "", "225 - Rejeicao", "351"));
            Assert.Equal("P", situacao("", true, "", "", "", "351"));
            Assert.Equal("AE", situacao("", true, "", "", "", ""));
        }
    

        [Fact]
        public void XmlEDanfeAbremParaUmaLinha()
        {
            janela.Campo<TextBox>("txtPesquisarNFe").Text = "2";
            janela.Evento("btnPesquisarNumeroNFe_Click");
            DataGridView grid = janela.Campo<DataGridView>("gridNFe");
            var vistas = Janela.Responder(() =>
            {
                // Row 0 is the only row left by the number search. The XML click and then the
                // DANFE click each open one dialog, which is recorded as its title, a colon and
                // its message text.
                janela.Evento("gridNFe_CellClick", new DataGridViewCellEventArgs(grid.Columns["visualizar_xml_nfe"].Index, 0));
                janela.Evento("gridNFe_CellClick", new DataGridViewCellEventArgs(grid.Columns["visualizar_danfe"].Index, 0));
            });
            Assert.Equal(new[] { "XML da NF-e 2: ", "DANFE - NF-e 2: " }, vistas);
        }
    }
}
