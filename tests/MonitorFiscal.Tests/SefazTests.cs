/*
 * Runs NF-e operations against the local test SEFAZ by clicking cells of the NF-e grid: send,
 * correction letter, protocol query, cancellation and number voiding, plus the service status
 * check. Each test gets a fresh instance whose constructor sets the server and certificate, logs
 * in and searches from 1 December 2026, so dtNFe and the grid are filled. Dispose closes the
 * window and resets the settings. Results are read back from the result and error lists, from the
 * note's situation and from the database.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MonitorFiscal.Properties;
using Xunit;

namespace MonitorFiscal.Tests
{
    /// <summary>NF-e na SEFAZ de teste (stubs/Servidores em 127.0.0.1:8085).</summary>
    public class SefazTests : IDisposable
    {
        private readonly Principal janela;

        public SefazTests()
        {
            Settings.Default.endereco_servidores = "http://127.0.0.1:8085";
            Settings.Default.servidor_contabilidade = "127.0.0.1";
            Settings.Default.certificado = "CN=EMPRESA EXEMPLO LTDA:11222333000181, O=EMPRESA EXEMPLO LTDA, C=BR";
            janela = Janela.Entrar();
            janela.Campo<DateTimePicker>("dtInicioNFe").Value = new DateTime(2026, 12, 1);
            janela.Evento("btnPesquisarNFePeriodo_Click");
        }

        public void Dispose()
        {
            janela.Close();
            Settings.Default.Reset();
        }

        private DataRow Nota(int numero)
        {
            // First throws when no loaded row has that numero_nfe, so the note must fall inside
            // the searched period.
            return janela.dtNFe.Rows.Cast<DataRow>().First(r => r["numero_nfe"].Equals(numero));
        }

        private string Lista(string nome)
        {
            // Joins the items with newlines; an empty list gives an empty string, which the send
            // test checks for.
            return string.Join("\n", janela.Campo<ListBox>(nome).Items.Cast<object>());
        }

        private System.Collections.Generic.List<string> Clica(string coluna, int numero, params string[] respostas)
        {
            DataGridView grid = janela.Campo<DataGridView>("gridNFe");
            // The row is found through its bound DataRowView, so it matches even if the grid order
            // differs from dtNFe.
            int linha = grid.Rows.Cast<DataGridViewRow>().First(l => ((DataRowView)l.DataBoundItem)["numero_nfe"].Equals(numero)).Index;
            // respostas go to Janela.Responder together with the click; the tests pass correction
            // and justification texts this way.
            return Janela.Responder(() => janela.Evento("gridNFe_CellClick", new DataGridViewCellEventArgs(grid.Columns[coluna].Index, linha)), respostas);
        }

        [Fact]
        public void StatusDoServicoApareceNoRotulo()
        {
            janela.Evento("picchecarnfe_Click");
            Assert.Contains("Servico em Operacao", janela.Campo<Label>("lblstatusNFe").Text);
            Assert.True(janela.Campo<PictureBox>("piconnfe").Visible);
        }

        [Fact]
        public void EnviaCorrigeConsultaECancelaUmaVezSo()
        {
            // Mail goes to a local SMTP port; after the send, the note's email column must be
            // true.
            Settings.Default.smtp = "127.0.0.1";
            Settings.Default.porta_email = "2525";
            Settings.Default.email = "fiscal@empresa-exemplo.com.br";
            Settings.Default.envio_xml_nfe = "Não";
            Clica("enviarNFe", 1);
            Assert.True(Lista("listaErrosNFe") == "", Lista("listaErrosNFe"));
            Assert.Equal("A", Principal.SituacaoNFe(Nota(1)));
            string chave = Nota(1)["arquivo_nfe"].ToString();
            // The authorized XML is expected in the sent folder under the access key with the
            // -procNFe.xml suffix.
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(new Classes.nota_eletronica().vPastaXMLEnviados, chave + "-procNFe.xml")));
            Assert.True((bool)janela.ConsultaSQL.RetornaDataSet("SELECT email FROM nota WHERE uso = 6 AND nota = 1").Tables[0].Rows[0][0], "XML não enviado por e-mail");

            Clica("cceNFe", 1, "Onde se le caixa leia-se pacote com 10");
            // Only the last line of the result list is checked, so entries left by the earlier
            // send do not count.
            Assert.Contains("135", Lista("listaResultadoEnvioNFe").Split('\n').Last());
            // The correction letter must be logged exactly once in atividade_economica, with
            // situacao 26 and the key as the message.
            Assert.Equal(1, janela.ConsultaSQL.RetornaDataSet("SELECT * FROM atividade_economica WHERE situacao = 26 AND mensagem = @chave",
                new System.Collections.Generic.Dictionary<string, object> { { "chave", chave } }).Tables[0].Rows.Count);

            var consulta = Clica("consultar_protocolo_nfe", 1);
            Assert.Contains(consulta, m => m.Contains("100"));

            Clica("ColCancelarNFe", 1, "Cliente desistiu da compra do produto");
            Assert.Equal("C", Principal.SituacaoNFe(Nota(1)));
            // Cancelling the same note a second time must be refused with the message checked
            // below.
            var segunda = Clica("ColCancelarNFe", 1, "Cliente desistiu da compra do produto");
            Assert.Contains(segunda, m => m.Contains("Só uma NF-e autorizada"));
        }

        [Fact]
        public void XmlQuebradoERejeitadoComAMensagemDaSefazNaListaVisivel()
        {
            ListBox erros = janela.Campo<ListBox>("listaErrosNFe");
            // The error list starts hidden and becomes visible together with label71 and the clear
            // button after the rejection.
            Assert.False(erros.Visible);
            Clica("enviarNFe", 6);
            Assert.Contains("225", Lista("listaErrosNFe"));
            Assert.Equal("R", Principal.SituacaoNFe(Nota(6)));
            Assert.True(erros.Visible && janela.Campo<Label>("label71").Visible && janela.Campo<Control>("btnLimparListaErrosNFe").Visible);
            janela.Evento("btnLimparListaErrosNFe_Click");
            // The clear handler hides the list and its label and empties the list.
            Assert.False(erros.Visible || janela.Campo<Label>("label71").Visible);
            Assert.Empty(erros.Items);
        }

        [Fact]
        public void InutilizaUmNumeroNuncaAutorizadoQueDepoisERecusadoNoEnvio()
        {
            Clica("inutilizarNFe", 3, "Numero pulado por falha no sistema");
            Assert.Contains("102", Lista("listaResultadoEnvioNFe"));
            Assert.Equal("I", Principal.SituacaoNFe(Nota(3)));

            // A nota volta a "a ser enviada" no banco: a SEFAZ recusa o número inutilizado.
            janela.ConsultaSQL.RetornaUpdate("UPDATE nota SET resposta_situacao = '', recibo_nfe = '', motivo_erro_retorno_nfe = '' WHERE uso = 6 AND nota = 3");
            // Searching again reloads dtNFe and the grid so the reset columns are in place before
            // the new send.
            janela.Evento("btnPesquisarNFePeriodo_Click");
            Clica("enviarNFe", 3);
            Assert.Contains("NF-e 3: 206", Lista("listaErrosNFe"));
        }
    }
}
