/*
 * Runs the NFS-e screen of the main window against the database and a local NFS-e server. Each
 * test copies a sale to a fresh RPS number, opens the window on the period that lists it, and then
 * fires the screen's button and grid-cell handlers directly. It then checks the grid, the messages
 * shown and the database rows. The one number held in rps, pedido and nrocomum ties together the
 * copied rows, the grid lookup and every SQL check. xUnit builds one instance per test, so the
 * constructor and Dispose frame each test. Tests that switch empresa.gerador_nfse or nota.xml
 * reopen the window afterwards and restore the company in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using Xunit;

namespace MonitorFiscal.Tests
{
    /// <summary>
    /// Envio, consulta de lote e cancelamento de RPS (gerador 1, Ginfes) contra o servidor substituto
    /// (stubs/inicia_servidores.sh). Cada teste copia a venda do RPS 2 do banco de exemplo para um
    /// RPS novo, com número próprio, ainda não enviado; assim não depende da ordem dos testes nem do
    /// que o servidor substituto já recebeu.
    /// </summary>
    public class EnvioNFSeTests : IDisposable
    {
        /// <summary>
        /// Used only by Valor, which opens a new connection for every query; the copied sale and
        /// all database checks go through it.
        /// </summary>
        private const string Conexao = "Host=127.0.0.1;Port=5432;Database=erp;Username=monitor;Password=monitor";
        /// <summary>
        /// Static so every test instance draws from one sequence. On .NET Framework a Random
        /// created without a seed is seeded from the clock, so instances created in quick
        /// succession could repeat the same numbers.
        /// </summary>
        private static readonly Random sorteio = new Random();
        /// <summary>
        /// Replaced by each call to Entra; the tests that reopen the window close the old one
        /// first.
        /// </summary>
        private Principal janela;
        /// <summary>
        /// All three hold the same value, set together by NovoRps. The copied rows use it as note
        /// number, order number and nrocomum, and every lookup and SQL check keys on it.
        /// </summary>
        private int rps, pedido, nrocomum;

        /// <summary>
        /// The settings are written first because Entra, the last step, opens the window with them.
        /// The sale is copied before the window opens so that the first period search already lists
        /// the new RPS.
        /// </summary>
        public EnvioNFSeTests()
        {
            Properties.Settings.Default.endereco_servidores = "http://127.0.0.1:8085";
            Properties.Settings.Default.certificado = "CN=EMPRESA EXEMPLO LTDA:11222333000181, O=EMPRESA EXEMPLO LTDA, C=BR";
            CopiaEsquemasParaOBaseDoExecutor();
            NovoRps();
            Entra();
        }

        private void NovoRps()
        {
            // The low five digits come from Random (10000 to 99998) and the rest from the clock's
            // last 14 bits times 100000; for example, 12345 + 7 * 100000 = 712345. The mask keeps
            // the factor between 0 and 16383 even when TickCount is negative. The largest sum,
            // 1,638,399,998, therefore stays under int.MaxValue, and repeated runs rarely reuse a
            // number.
            rps = pedido = nrocomum = sorteio.Next(10000, 99999) + (Environment.TickCount & 0x3FFF) * 100000;
            CopiaVendaDoRps2();
        }

        private void Entra()
        {
            // Every later Campo and Evento call acts on the window returned here. The period
            // search below fills gridNFSe, which LinhaDoRps scans.
            janela = Janela.Entrar();
            janela.Campo<DateTimePicker>("dtFimNFSe").Value = new DateTime(2026, 12, 31);
            janela.Campo<DateTimePicker>("dtInicioNFSe").Value = new DateTime(2026, 12, 1);
            janela.Evento("btnPesquisarNFSePeriodo_Click");
        }

        public void Dispose()
        {
            // Closes this test's window; the tests that reopen the window close the old one
            // themselves before calling Entra.
            janela.Close();
        }

        /// <summary>
        /// nota_servico.validar lê os esquemas em BaseDirectory + "nota_servico\\...". No programa o
        /// BaseDirectory termina com a barra; no executor de testes (Mono) não, e o caminho vira
        /// "...net48nota_servico/...": os esquemas são copiados também para lá.
        /// </summary>
        private static void CopiaEsquemasParaOBaseDoExecutor()
        {
            string base_ = AppDomain.CurrentDomain.BaseDirectory;
            // When the base folder already ends with a separator, the concatenated paths are
            // correct and nothing needs copying.
            if (base_.EndsWith("/") || base_.EndsWith("\\"))
                return;
            // Creates the envio folder under the concatenated name even when there is no .xsd
            // there to copy.
            System.IO.Directory.CreateDirectory(base_ + "nota_servico/envio");
            string origem = System.IO.Path.Combine(base_, "nota_servico");
            foreach (string arquivo in System.IO.Directory.GetFiles(origem, "*.xsd", System.IO.SearchOption.AllDirectories))
            {
                // Swaps the correctly joined prefix for the concatenated one. With base /b/net48,
                // the file /b/net48/nota_servico/envio/x.xsd keeps its tail /envio/x.xsd and lands
                // at /b/net48nota_servico/envio/x.xsd.
                string destino = base_ + "nota_servico" + arquivo.Substring(System.IO.Path.Combine(base_, "nota_servico").Length);
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(destino));
                // Overwrites, so a copy left by an earlier run does not make File.Copy throw.
                System.IO.File.Copy(arquivo, destino, true);
            }
        }

        /// <summary>
        /// Runs one command on a fresh connection and returns ExecuteScalar's result: the first
        /// column of the first row, or null when no row comes back. Callers cast the result
        /// straight to bool, int or string, so a missing or NULL value makes the cast throw.
        /// </summary>
        private static object Valor(string sql, params object[] parametros)
        {
            using (NpgsqlConnection con = new NpgsqlConnection(Conexao))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, con))
            {
                // Binds the arguments by position as p0, p1 and so on, which the SQL text refers
                // to as @p0, @p1.
                for (int i = 0; i < parametros.Length; i++)
                    cmd.Parameters.AddWithValue("p" + i, parametros[i]);
                con.Open();
                return cmd.ExecuteScalar();
            }
        }

        private void CopiaVendaDoRps2()
        {
            // Each entry has the form table#condition#assignments. The condition picks the rows of
            // the sale behind RPS 2 (order 2002, nrocomum 6002), and the assignments move the copy
            // to the new number. For nota, the assignments also clear numero, lote_nfe, recibo_nfe
            // and protocolo_nfe and rewrite the RPS number inside xml.
            string[] copias =
            {
                "pedido#empresa_id = 1 AND pedido = 2002#pedido = @p1, nrocomum = @p2",
                "pedido_item#empresa_id = 1 AND pedido = 2002#pedido = @p1",
                "nota#empresa_id = 1 AND uso = 12 AND nota = 2#nota = @p0, pedido = @p1, numero = 0, lote_nfe = 0, recibo_nfe = '', protocolo_nfe = '', " +
                    "nfe_chave_acesso = 'RPS' || @p0, xml = replace(replace(xml, '<tipos:Numero>2</tipos:Numero><tipos:Serie>', '<tipos:Numero>' || @p0 || '</tipos:Numero><tipos:Serie>'), 'RPS000000002', 'RPS' || @p0)",
                "nota_item#empresa_id = 1 AND uso = 12 AND nota = 2#nota = @p0",
                "caixa_movimento#empresa_id = 1 AND modelo_nota = 12 AND nota = 2#nota = @p0, pedido = @p1, nrocomum = @p2, titulo = @p1 || '/1'",
                "corrente#empresa_id = 1 AND pedido = 2002#pedido = @p1, nrocomum = @p2",
                "titulos#empresa_id = 1 AND nrocomum = 6002#nrocomum = @p2, titulo = @p1 || '/1'",
                "centro_custo_m#empresa_id = 1 AND nrocomum = 6002#nrocomum = @p2",
            };
            // Every entry gets the same three arguments, rps, pedido and nrocomum, as @p0, @p1 and
            // @p2, whether or not its assignments use all of them.
            foreach (string copia in copias)
            {
                string[] partes = copia.Split('#');
                // For each entry, the script copies the matching rows into a temporary table and
                // gives each copy a new record_id from the table's own serial sequence, so it does
                // not clash with the original. It then applies the assignments, inserts the copies
                // back and drops the temporary table so that the name copia is free again. Because
                // both sides use SELECT *, the copy keeps the source table's column order.
                Valor("CREATE TEMP TABLE copia AS SELECT * FROM " + partes[0] + " WHERE " + partes[1] + "; " +
                      "UPDATE copia SET record_id = nextval(pg_get_serial_sequence('" + partes[0] + "', 'record_id')), " + partes[2] + "; " +
                      "INSERT INTO " + partes[0] + " SELECT * FROM copia; DROP TABLE copia;", rps, pedido, nrocomum);
            }
        }

        private DataGridViewRow LinhaDoRps()
        {
            foreach (DataGridViewRow linha in janela.Campo<DataGridView>("gridNFSe").Rows)
            {
                DataRowView nota = linha.DataBoundItem as DataRowView;
                // Matches on numero_rps of the row's bound DataRowView. Rows with no bound item
                // are skipped, and a NULL numero_rps would make the int cast throw.
                if (nota != null && (int)nota["numero_rps"] == rps)
                    return linha;
            }
            // Thrown when the period search did not list the RPS.
            throw new Exception("RPS " + rps + " não está na lista.");
        }

        private List<string> Clica(string coluna, params string[] respostas)
        {
            DataGridView grid = janela.Campo<DataGridView>("gridNFSe");
            DataGridViewRow linha = LinhaDoRps();
            // Calls the grid's cell-click handler with the named column's index and the RPS row's
            // index, as a click on that cell would. It returns the list Janela.Responder gives
            // back, which the tests search for the messages shown.
            return Janela.Responder(() => janela.Evento("gridNFSe_CellClick_1", new DataGridViewCellEventArgs(grid.Columns[coluna].Index, linha.Index)), respostas);
        }

        private List<string> Itens(string lista)
        {
            // Reads the named ListBox's items as text; this is how the tests read listaErrosNFSe.
            return janela.Campo<ListBox>(lista).Items.Cast<object>().Select(i => i.ToString()).ToList();
        }

        private void EnviaPeloBotao()
        {
            // Ticks the RPS row's selecionarNFSe cell and then fires the send button. By contrast,
            // Clica("enviarNFSe") acts through one row's cell.
            LinhaDoRps().Cells["selecionarNFSe"].Value = true;
            Janela.Responder(() => janela.Evento("btnEnviarNFSe_Click"));
        }

        [Fact]
        public void EnvioGinfesFechaORpsComNumeroEProtocoloEAvancaOLote()
        {
            // Reads item 50 of empresa_parametro before sending so the lot number can be compared
            // afterwards.
            int lote = Convert.ToInt32(Valor("SELECT campo_valor FROM empresa_parametro WHERE empresa_id = 1 AND item = 50"));
            // A fresh copy must show as not yet sent; otherwise the send below would not be its
            // first.
            Assert.Equal("A SER ENVIADA", ((DataRowView)LinhaDoRps().DataBoundItem)["situacao_nfse"]);

            EnviaPeloBotao();

            // Checks the empty error list first, so a failed send is reported before the database
            // checks run.
            Assert.Empty(Itens("listaErrosNFSe"));
            int numero = Convert.ToInt32(Valor("SELECT numero FROM nota WHERE empresa_id = 1 AND modelo_nota = 12 AND nota = @p0", rps));
            string protocolo = (string)Valor("SELECT protocolo_nfe FROM nota WHERE empresa_id = 1 AND modelo_nota = 12 AND nota = @p0", rps);
            Assert.True(numero > 0);
            Assert.False(string.IsNullOrEmpty(protocolo));
            Assert.Equal("", (string)Valor("SELECT motivo_erro_retorno_nfe FROM nota WHERE empresa_id = 1 AND modelo_nota = 12 AND nota = @p0", rps));
            Assert.NotEqual("", (string)Valor("SELECT recibo_nfe FROM nota WHERE empresa_id = 1 AND modelo_nota = 12 AND nota = @p0", rps));
            // Only requires item 50 to grow; the generator 5 test asks for exactly one step.
            Assert.True(Convert.ToInt32(Valor("SELECT campo_valor FROM empresa_parametro WHERE empresa_id = 1 AND item = 50")) > lote);
            Assert.False(janela.esperar);

            DataRowView linha = (DataRowView)LinhaDoRps().DataBoundItem;
            Assert.Equal("FECHADA", linha["situacao_nfse"]);
            Assert.Equal(numero, (int)linha["numero_nfse"]);
            Assert.Equal(protocolo, linha["protocolo_nfse"]);
            Assert.Equal(System.Drawing.Color.DarkGreen, LinhaDoRps().DefaultCellStyle.BackColor);

            // Visualizar na Prefeitura: a consulta do RPS traz a NFS-e gerada.
            Assert.Contains(Clica("visualizar_prefeitura_nfse"), v => v.Contains("NFS-e " + numero + " - CÓDIGO DE VERIFICAÇÃO: " + protocolo) && v.Contains("SITUAÇÃO: NORMAL"));

            // Já fechada: não vai de novo.
            Clica("enviarNFSe");
            // On the second send of the same row, an error naming the RPS and FECHADA goes to
            // listaErrosNFSe.
            Assert.Contains(Itens("listaErrosNFSe"), i => i.Contains("RPS " + rps) && i.Contains("FECHADA"));
        }

        /// <summary>
        /// Polls every 100 ms for up to 20 seconds and calls Application.DoEvents between tries.
        /// This handles messages queued on the test's thread, such as form timer ticks, which would
        /// otherwise never run while the test waits. On timeout it returns silently, so each caller
        /// follows it with an Assert on the same value to report the failure.
        /// </summary>
        private void Aguarda(Func<bool> condicao)
        {
            DateTime limite = DateTime.Now.AddSeconds(20);
            while (!condicao() && DateTime.Now < limite)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Cancela a NFS-e fechada do RPS: a venda é estornada (pedido desfeito, estoque de volta). Depois
        /// pede o cancelamento de novo, como numa lista aberta antes do primeiro: a resposta da
        /// prefeitura (o código dado e a mensagem) aparece e nada mais é estornado.
        /// </summary>
        private void CancelaDuasVezes(string codigo, string mensagem)
        {
            // Reads stock record 1 before cancelling; the asserts below expect the reversal to add
            // exactly 20 units to it.
            decimal estoque = Convert.ToDecimal(Valor("SELECT quantidade FROM estoque WHERE record_id = 1"));
            List<string> vistas = Clica("colCancelarNFSe", "");
            Assert.Contains(vistas, v => v.Contains("DESEJA CANCELAR"));
            Assert.Contains(vistas, v => v.Contains("CANCELADA NA PREFEITURA"));

            // The reversal can finish after Clica returns, so the order and stock checks each wait
            // through Aguarda and are then asserted.
            Aguarda(() => !(bool)Valor("SELECT situacao FROM pedido WHERE empresa_id = 1 AND pedido = @p0", pedido));
            Assert.False((bool)Valor("SELECT situacao FROM pedido WHERE empresa_id = 1 AND pedido = @p0", pedido));
            Aguarda(() => Convert.ToDecimal(Valor("SELECT quantidade FROM estoque WHERE record_id = 1")) == estoque + 20);
            Assert.Equal(estoque + 20, Convert.ToDecimal(Valor("SELECT quantidade FROM estoque WHERE record_id = 1")));
            // A false nota.status is expected once the note is cancelled.
            Assert.False((bool)Valor("SELECT status FROM nota WHERE empresa_id = 1 AND modelo_nota = 12 AND nota = @p0", rps));
            Assert.Equal("CANCELADA", ((DataRowView)LinhaDoRps().DataBoundItem)["situacao_nfse"]);

            ((DataRowView)LinhaDoRps().DataBoundItem)["situacao_nfse"] = "FECHADA";
            // Only the grid's in-memory value was reset, and the note in the database stays
            // cancelled. This second request is therefore expected to return the given code and
            // message from the server.
            vistas = Clica("colCancelarNFSe", "");
            Assert.Contains(vistas, v => v.Contains(codigo) && v.Contains(mensagem));
            // A wrong second reversal could appear only after a delay, as the first one did; the
            // pause gives it time before the stock is compared again against the same +20.
            Thread.Sleep(1000);
            Assert.Equal(estoque + 20, Convert.ToDecimal(Valor("SELECT quantidade FROM estoque WHERE record_id = 1")));
        }

        [Fact]
        public void CancelamentoEstornaAVendaESegundoCancelamentoMostraOE79DaPrefeitura()
        {
            // Under generator 1, a click on the row's send cell is enough to reach FECHADA.
            Clica("enviarNFSe");
            Assert.Equal("FECHADA", ((DataRowView)LinhaDoRps().DataBoundItem)["situacao_nfse"]);
            // E79 is the code expected back for a note that is already cancelled.
            CancelaDuasVezes("E79", "Essa NFS-e já está cancelada");
            Assert.Contains(Clica("visualizar_prefeitura_nfse"), v => v.Contains("SITUAÇÃO: CANCELADA"));
        }

        /// <summary>
        /// O RPS da cópia no leiaute ABRASF 2.00 (Rps/InfDeclaracaoPrestacaoServico), o que o ERP grava
        /// em nota.xml para a 4R: nota_servico.gerar_lote põe o XML do RPS como está dentro da ListaRps
        /// do EnviarLoteRpsSincronoEnvio (namespace da ABRASF), sem declaração XML.
        /// </summary>
        private string RpsAbrasf2()
        {
            // The values must agree with each other: ValorIss 16.00 is ValorServicos 320.00 at an
            // Aliquota of 5.00 percent. The RPS number goes both in the Id attribute, after RPS,
            // and in IdentificacaoRps/Numero.
            return "<Rps><InfDeclaracaoPrestacaoServico Id=\"RPS" + rps + "\"><Rps><IdentificacaoRps><Numero>" + rps + "</Numero><Serie>1</Serie><Tipo>1</Tipo></IdentificacaoRps>" +
                "<DataEmissao>2026-12-08</DataEmissao><Status>1</Status></Rps><Competencia>2026-12-08</Competencia>" +
                "<Servico><Valores><ValorServicos>320.00</ValorServicos><ValorIss>16.00</ValorIss><Aliquota>5.00</Aliquota></Valores><IssRetido>2</IssRetido>" +
                "<ItemListaServico>14.02</ItemListaServico><Discriminacao>INSTALACAO DE REDE ESTRUTURADA x 1.00; CABO DE REDE CAT6 UTP AZUL x 20.00</Discriminacao>" +
                "<CodigoMunicipio>3543402</CodigoMunicipio><ExigibilidadeISS>1</ExigibilidadeISS></Servico>" +
                "<Prestador><CpfCnpj><Cnpj>11222333000181</Cnpj></CpfCnpj><InscricaoMunicipal>123456</InscricaoMunicipal></Prestador>" +
                "<Tomador><IdentificacaoTomador><CpfCnpj><Cnpj>45723186000145</Cnpj></CpfCnpj></IdentificacaoTomador><RazaoSocial>ALFA EQUIPAMENTOS INDUSTRIAIS LTDA</RazaoSocial>" +
                "<Endereco><Endereco>Rua Quinze de Novembro</Endereco><Numero>250</Numero><Bairro>Centro</Bairro><CodigoMunicipio>3550308</CodigoMunicipio><Uf>SP</Uf><Cep>01013001</Cep></Endereco>" +
                "<Contato><Email>compras@alfa-equipamentos.example</Email></Contato></Tomador>" +
                "<OptanteSimplesNacional>1</OptanteSimplesNacional><IncentivoFiscal>2</IncentivoFiscal></InfDeclaracaoPrestacaoServico></Rps>";
        }

        /// <summary>
        /// Gerador 5 (4R Sistemas, ABRASF 2.00): o envio é síncrono, o RPS fecha na hora com o número e
        /// o código de verificação da NFS-e, sem consulta de lote, e o lote (item 50) avança. O
        /// cancelamento (K02) estorna a venda; o segundo é recusado e o erro da prefeitura aparece.
        /// A empresa volta ao gerador 1 no fim, que é o que os outros testes esperam.
        /// </summary>
        [Fact]
        public void Envio4RFechaNaHoraECancelamentoEstornaAVenda()
        {
            // Switches the company to generator 5 in the database; the finally block puts
            // generator 1 back even when an assert fails.
            Valor("UPDATE empresa SET gerador_nfse = 5 WHERE empresa_id = 1");
            try
            {
                // The copy still holds the XML of RPS 2, so it is replaced with this layout before
                // the window loads the list.
                Valor("UPDATE nota SET xml = @p1 WHERE empresa_id = 1 AND uso = 12 AND nota = @p0", rps, RpsAbrasf2());
                // Reopens the window so it reads the new generator; the assert below checks that
                // the change took effect.
                janela.Close();
                Entra();
                Assert.Equal(5, janela.gerador_nfse);
                int lote = Convert.ToInt32(Valor("SELECT campo_valor FROM empresa_parametro WHERE empresa_id = 1 AND item = 50"));
                Assert.Equal("A SER ENVIADA", ((DataRowView)LinhaDoRps().DataBoundItem)["situacao_nfse"]);

                EnviaPeloBotao();

                Assert.Empty(Itens("listaErrosNFSe"));
                int numero = Convert.ToInt32(Valor("SELECT numero FROM nota WHERE empresa_id = 1 AND modelo_nota = 12 AND nota = @p0", rps));
                string protocolo = (string)Valor("SELECT protocolo_nfe FROM nota WHERE empresa_id = 1 AND modelo_nota = 12 AND nota = @p0", rps);
                Assert.True(numero > 0);
                Assert.False(string.IsNullOrEmpty(protocolo));
                // Both the note's lote_nfe and item 50 must equal the old value plus one, so this
                // synchronous send is checked to use exactly one lot.
                Assert.Equal(lote + 1, Convert.ToInt32(Valor("SELECT lote_nfe FROM nota WHERE empresa_id = 1 AND modelo_nota = 12 AND nota = @p0", rps)));
                Assert.NotEqual("", (string)Valor("SELECT recibo_nfe FROM nota WHERE empresa_id = 1 AND modelo_nota = 12 AND nota = @p0", rps));
                Assert.Equal(lote + 1, Convert.ToInt32(Valor("SELECT campo_valor FROM empresa_parametro WHERE empresa_id = 1 AND item = 50")));

                DataRowView linha = (DataRowView)LinhaDoRps().DataBoundItem;
                Assert.Equal("FECHADA", linha["situacao_nfse"]);
                Assert.Equal(numero, (int)linha["numero_nfse"]);
                Assert.Equal(protocolo, linha["protocolo_nfse"]);

                // Generator 5 also answers the repeated cancel with E79.
                CancelaDuasVezes("E79", "Essa NFS-e já está cancelada");
            }
            finally
            {
                Valor("UPDATE empresa SET gerador_nfse = 1 WHERE empresa_id = 1");
            }
        }

        /// <summary>O RPS no leiaute de São Paulo (elemento RPS, sem namespace), que gerar_lote põe no PedidoEnvioRPS.</summary>
        private string RpsSaoPaulo()
        {
            // AliquotaServicos is a fraction here (0.05), where the ABRASF 2.00 form writes 5.00;
            // ValorServicos is the same 320.00. The empty xmlns takes the element out of any
            // default namespace of the envelope it goes into.
            return "<RPS xmlns=\"\"><ChaveRPS><InscricaoPrestador>123456</InscricaoPrestador><SerieRPS>1</SerieRPS><NumeroRPS>" + rps + "</NumeroRPS></ChaveRPS>" +
                "<TipoRPS>RPS</TipoRPS><DataEmissao>2026-12-08</DataEmissao><StatusRPS>N</StatusRPS><TributacaoRPS>T</TributacaoRPS><ValorServicos>320.00</ValorServicos>" +
                "<ValorDeducoes>0</ValorDeducoes><CodigoServico>2919</CodigoServico><AliquotaServicos>0.05</AliquotaServicos><ISSRetido>false</ISSRetido>" +
                "<CPFCNPJTomador><CNPJ>45723186000145</CNPJ></CPFCNPJTomador><RazaoSocialTomador>ALFA EQUIPAMENTOS INDUSTRIAIS LTDA</RazaoSocialTomador>" +
                "<Discriminacao>INSTALACAO DE REDE ESTRUTURADA x 1.00; CABO DE REDE CAT6 UTP AZUL x 20.00</Discriminacao></RPS>";
        }

        /// <summary>O RPS do ISSNet/NotaControl (tc:Rps, ABRASF 1), que gerar_lote põe na tc:ListaRps do EnviarLoteRpsEnvio.</summary>
        private string RpsNotaControl()
        {
            // Every element carries the tc prefix bound in the root. Unlike the other two forms,
            // DataEmissao here includes a time of day.
            return "<tc:Rps xmlns:tc=\"http://www.issnetonline.com.br/webserviceabrasf/vsd/tipos_complexos.xsd\"><tc:InfRps><tc:IdentificacaoRps><tc:Numero>" + rps +
                "</tc:Numero><tc:Serie>1</tc:Serie><tc:Tipo>1</tc:Tipo></tc:IdentificacaoRps><tc:DataEmissao>2026-12-08T10:30:00</tc:DataEmissao>" +
                "<tc:NaturezaOperacao>1</tc:NaturezaOperacao><tc:OptanteSimplesNacional>1</tc:OptanteSimplesNacional><tc:IncentivadorCultural>2</tc:IncentivadorCultural>" +
                "<tc:Status>1</tc:Status><tc:Servico><tc:Valores><tc:ValorServicos>320.00</tc:ValorServicos></tc:Valores><tc:ItemListaServico>1402</tc:ItemListaServico>" +
                "<tc:Discriminacao>INSTALACAO DE REDE ESTRUTURADA x 1.00; CABO DE REDE CAT6 UTP AZUL x 20.00</tc:Discriminacao>" +
                "<tc:MunicipioPrestacaoServico>3543402</tc:MunicipioPrestacaoServico></tc:Servico><tc:Prestador><tc:CpfCnpj><tc:Cnpj>11222333000181</tc:Cnpj></tc:CpfCnpj>" +
                "<tc:InscricaoMunicipal>123456</tc:InscricaoMunicipal></tc:Prestador><tc:Tomador><tc:IdentificacaoTomador><tc:CpfCnpj><tc:Cnpj>45723186000145</tc:Cnpj>" +
                "</tc:CpfCnpj></tc:IdentificacaoTomador><tc:RazaoSocial>ALFA EQUIPAMENTOS INDUSTRIAIS LTDA</tc:RazaoSocial></tc:Tomador></tc:InfRps></tc:Rps>";
        }

        /// <summary>
        /// Gerador 2 (São Paulo): o envio fecha o RPS na hora. Gerador 6 (ISSNet/NotaControl, que só
        /// tem endereço de produção: item 52 = 1): o envio devolve o protocolo e a consulta do lote
        /// (timer3) fecha o RPS. Nos dois a prefeitura mostra a NFS-e pelo RPS e o cancelamento estorna
        /// a venda; o segundo cancelamento é recusado por São Paulo (904) e tomado como feito pelo
        /// ISSNet (E79). A empresa volta ao gerador 1 e à homologação no fim.
        /// </summary>
        [Fact]
        public void SaoPauloENotaControlEnviamConsultamECancelamComEstorno()
        {
            // One try covers both generators, so the finally block restores generator 1 and item
            // 52 = 2 whichever iteration fails.
            try
            {
                foreach (int gerador in new[] { 2, 6 })
                {
                    // Each generator gets its own fresh copy, because the previous RPS ends up
                    // cancelled.
                    NovoRps();
                    Valor("UPDATE empresa SET gerador_nfse = @p0 WHERE empresa_id = 1", gerador);
                    // Sets item 52 to 1 for generator 6 and to 2 otherwise; the finally block sets
                    // it back to 2.
                    Valor("UPDATE empresa_parametro SET campo_valor = @p0 WHERE empresa_id = 1 AND item = 52", gerador == 6 ? 1 : 2);
                    Valor("UPDATE nota SET xml = @p1 WHERE empresa_id = 1 AND uso = 12 AND nota = @p0", rps, gerador == 2 ? RpsSaoPaulo() : RpsNotaControl());
                    // Reopened after the database changes so the window reads the new generator
                    // and lists the new copy.
                    janela.Close();
                    Entra();

                    EnviaPeloBotao();
                    if (gerador == 6)
                    {
                        Assert.Equal("TRANSMITIDA - PROTOCOLANDO", ((DataRowView)LinhaDoRps().DataBoundItem)["situacao_nfse"]);
                        // Generator 6 stops at TRANSMITIDA - PROTOCOLANDO after the send, so the
                        // timer3 handler is fired directly to run the lot query instead of waiting
                        // for the timer.
                        janela.Evento("timer3_Tick");
                    }
                    DataRowView linha = (DataRowView)LinhaDoRps().DataBoundItem;
                    // Passes the error list as the Assert.True message, so a failure shows what
                    // the screen reported.
                    Assert.True("FECHADA" == (string)linha["situacao_nfse"], string.Join(" | ", Itens("listaErrosNFSe")));
                    int numero = Convert.ToInt32(Valor("SELECT numero FROM nota WHERE empresa_id = 1 AND modelo_nota = 12 AND nota = @p0", rps));
                    Assert.True(numero > 0);
                    // Compares the verification code against the protocol shown in the grid row.
                    Assert.Contains(Clica("visualizar_prefeitura_nfse"), v => v.Contains("NFS-e " + numero + " - CÓDIGO DE VERIFICAÇÃO: " + linha["protocolo_nfse"]));

                    // São Paulo is expected to refuse the repeat with 904 and a text containing
                    // "já cancelada"; generator 6 refuses it with E79.
                    if (gerador == 2)
                        CancelaDuasVezes("904", "já cancelada");
                    else
                        CancelaDuasVezes("E79", "Essa NFS-e já está cancelada");
                }
            }
            finally
            {
                Valor("UPDATE empresa SET gerador_nfse = 1 WHERE empresa_id = 1; UPDATE empresa_parametro SET campo_valor = 2 WHERE empresa_id = 1 AND item = 52");
            }
        }

        /// <summary>Com o título da venda já baixado, a NFS-e é cancelada na prefeitura, mas a venda não é estornada.</summary>
        [Fact]
        public void CancelamentoComTituloBaixadoNaoEstornaAVenda()
        {
            Clica("enviarNFSe");
            // Marks the sale's title as settled directly in the database, after the send and
            // before the cancel.
            Valor("UPDATE titulos SET baixas = 1, saldo = 100 WHERE empresa_id = 1 AND nrocomum = @p0", nrocomum);
            // The cancellation itself still succeeds at the server.
            Assert.Contains(Clica("colCancelarNFSe", ""), v => v.Contains("CANCELADA NA PREFEITURA"));

            // Here the wait is expected to run out. This gives a wrong reversal the full 20
            // seconds to appear before the asserts require the order and its title to keep
            // situacao true.
            Aguarda(() => !(bool)Valor("SELECT situacao FROM pedido WHERE empresa_id = 1 AND pedido = @p0", pedido));
            Assert.True((bool)Valor("SELECT situacao FROM pedido WHERE empresa_id = 1 AND pedido = @p0", pedido));
            Assert.True((bool)Valor("SELECT situacao FROM titulos WHERE empresa_id = 1 AND nrocomum = @p0", nrocomum));
        }

        [Fact]
        public void CancelamentoRecusadoNaConfirmacaoNaoFazNada()
        {
            // Clicks cancel on a fresh copy that was never sent, with no answers. Only the SOMENTE
            // UMA NFS-e FECHADA message is expected, and the order must keep situacao true.
            List<string> vistas = Clica("colCancelarNFSe");
            Assert.Contains(vistas, v => v.Contains("SOMENTE UMA NFS-e FECHADA"));
            Assert.True((bool)Valor("SELECT situacao FROM pedido WHERE empresa_id = 1 AND pedido = @p0", pedido));
        }

        [Fact]
        public void VisualizarXmlEDanfseAbremJanelas()
        {
            // Runs on a fresh copy that was never sent; the XML window's title must start with
            // "XML - RPS" and the number.
            List<string> vistas = Clica("visualizar_xml_nfse");
            Assert.Contains(vistas, v => v.StartsWith("XML - RPS " + rps));
            vistas = Clica("visualizar_danfse");
            Assert.Contains(vistas, v => v.Contains("DANFSE"));
        }
    }
}
