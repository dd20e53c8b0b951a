/*
 * Exercises background work against a local service stub: the version check, data-center login and
 * queries, the watched XML folder and the automatic send timer. The constructor points the server
 * address at the stub and Dispose resets all settings; xUnit builds a new instance for every test,
 * so each test starts from the same settings. Asynchronous work is awaited with Espera, which
 * keeps pumping Windows messages so worker completions and watcher events reach the window on the
 * test thread. Tests that change database rows snapshot or insert them first and restore or delete
 * them in finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using MonitorFiscal.Properties;
using Xunit;

namespace MonitorFiscal.Tests
{
    public class MonitoramentoTests : IDisposable
    {
        public MonitoramentoTests()
        {
            Settings.Default.endereco_servidores = "http://127.0.0.1:8085";
        }

        public void Dispose()
        {
            Settings.Default.Reset();
        }

        /// <summary>
        /// Polls pronto every 50 ms until it returns true or segundos pass; on timeout it returns
        /// without error, and the next assertion reports the failure.
        /// </summary>
        private static void Espera(Func<bool> pronto, int segundos = 20)
        {
            Stopwatch relogio = Stopwatch.StartNew();
            while (!pronto() && relogio.Elapsed.TotalSeconds < segundos)
            {
                // Without DoEvents, the UI-thread callbacks that the predicate waits for could not
                // run while the test thread sleeps.
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        [Fact]
        public void VerificacaoDeVersaoInformaAVersaoDoServidor()
        {
            Principal janela = Janela.Abrir();
            try
            {
                List<string> mensagens = Janela.Responder(() =>
                {
                    janela.Evento("picAtualizar_Click");
                    Espera(() => janela.versao_servidor != "" && !janela.Campo<System.ComponentModel.BackgroundWorker>("bgUpdate").IsBusy);
                    // A predicate that is never true turns Espera into a one-second message pump,
                    // giving the resulting message time to appear while Janela.Responder is still
                    // collecting.
                    Espera(() => false, 1);
                });
                Assert.Equal("1.0.1.0", janela.versao_servidor);
                Assert.Contains(mensagens, m => m.Contains("nova versão") && m.Contains("v 1.0.1.0"));
            }
            finally
            {
                janela.Close();
            }
        }

        [Fact]
        public void DataCenterEntraEPesquisaPeloServico()
        {
            // dataCenter: true logs in through the service rather than a local database, as the
            // banco_local and Url checks confirm.
            Principal janela = Janela.Entrar(dataCenter: true);
            try
            {
                Assert.False(janela.banco_local);
                Assert.Equal(1, janela.Empresa);
                Assert.Contains("127.0.0.1:8085", janela.ConsultaSQL.conecta.Url);
                janela.Campo<DateTimePicker>("dtInicioNFe").Value = new DateTime(2026, 12, 1);
                janela.Campo<DateTimePicker>("dtFimNFe").Value = new DateTime(2026, 12, 31);
                janela.Evento("btnPesquisarNFePeriodo_Click");
                // The whole of December returns six notes from the stub data, and narrowing to the
                // 2nd–3rd must drop this to two, showing the period reaches the query.
                Assert.Equal(6, janela.dtNFe.Rows.Count);
                janela.Campo<DateTimePicker>("dtInicioNFe").Value = new DateTime(2026, 12, 2);
                janela.Campo<DateTimePicker>("dtFimNFe").Value = new DateTime(2026, 12, 3);
                janela.Evento("btnPesquisarNFePeriodo_Click");
                Assert.Equal(2, janela.dtNFe.Rows.Count);
            }
            finally
            {
                janela.Close();
            }
        }

        [Fact]
        public void DataCenterComandoErradoMostraOErroDoServico()
        {
            Principal janela = Janela.Abrir();
            try
            {
                janela.banco_local = false;
                System.Data.DataSet ds = null;
                List<string> mensagens = Janela.Responder(() => ds = new Classes.comandos_sql().RetornaDataSet("SELECT * FROM nao_existe"));
                Assert.Contains(mensagens, m => m.Contains("nao_existe"));
                // A failing service command shows up as a message naming the bad table, and the
                // call still returns a DataSet whose first table is named "nulo" instead of
                // throwing.
                Assert.Equal("nulo", ds.Tables[0].TableName);
            }
            finally
            {
                janela.Close();
            }
        }
        [Fact]
        public void XmlCopiadoNaPastaMonitoradaEAutorizadoEGravadoPeloDataCenter()
        {
            // A GUID in the folder name keeps repeated runs from sharing a watched folder.
            string pasta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "monitor_nfe_" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(pasta);
            Settings.Default.certificado = "CN=EMPRESA EXEMPLO LTDA:11222333000181, O=EMPRESA EXEMPLO LTDA, C=BR";
            Settings.Default.servidor_contabilidade = "127.0.0.1";
            Settings.Default.monitora_nfe = "Sim";
            Settings.Default.pasta_nfe = pasta;
            Principal janela = Janela.Entrar(dataCenter: true);
            const string campos = "recibo_nfe, protocolo_nfe, nfe_chave_acesso, motivo_erro_retorno_nfe, resposta_situacao, xml, email";
            const string onde = " WHERE empresa_id = 1 AND uso = 6 AND modelo_nota = 9 AND nota = 5";
            // The row of note 5 is read before any change, so finally can write every one of these
            // columns back.
            System.Data.DataRow antes = janela.ConsultaSQL.RetornaDataSet("SELECT " + campos + " FROM nota" + onde).Tables[0].Rows[0];
            try
            {
                Assert.True(janela.Campo<System.IO.FileSystemWatcher>("fsw").EnableRaisingEvents);
                // Clearing receipt, protocol and error means a non-empty protocol afterwards can
                // only come from this run's authorization.
                janela.ConsultaSQL.RetornaUpdate("UPDATE nota SET recibo_nfe = '', protocolo_nfe = '', motivo_erro_retorno_nfe = ''" + onde);
                // Writing the stored XML into the watched folder is what raises the watcher event
                // that starts the send.
                System.IO.File.WriteAllText(System.IO.Path.Combine(pasta, "nfe5.xml"), antes["xml"].ToString());
                Func<string> protocolo = () => janela.ConsultaSQL.RetornaDataSet("SELECT protocolo_nfe FROM nota" + onde).Tables[0].Rows[0][0].ToString();
                Espera(() => protocolo() != "", 30);
                Assert.True(protocolo() != "", "Erros: " + string.Join(" | ", System.Linq.Enumerable.Cast<object>(janela.Campo<ListBox>("listaErrosNFe").Items)));
            }
            finally
            {
                // Restores all seven columns through parameters, so the XML text needs no quoting.
                janela.ConsultaSQL.RetornaUpdate("UPDATE nota SET recibo_nfe = @recibo_nfe, protocolo_nfe = @protocolo_nfe, nfe_chave_acesso = @nfe_chave_acesso, " +
                    "motivo_erro_retorno_nfe = @motivo_erro_retorno_nfe, resposta_situacao = @resposta_situacao, xml = @xml, email = @email" + onde,
                    new Dictionary<string, object> { { "recibo_nfe", antes["recibo_nfe"] }, { "protocolo_nfe", antes["protocolo_nfe"] }, { "nfe_chave_acesso", antes["nfe_chave_acesso"] },
                        { "motivo_erro_retorno_nfe", antes["motivo_erro_retorno_nfe"] }, { "resposta_situacao", antes["resposta_situacao"] }, { "xml", antes["xml"] }, { "email", antes["email"] } });
                janela.Close();
                System.IO.Directory.Delete(pasta, true);
            }
        }
    

        /// <summary>
        /// Builds an access key for numero from the 25-digit prefix, numero padded to nine digits,
        /// a "1", the eight-digit value numero * 10000000 + 827316 (70827316 for 7) and a check
        /// digit. The key has 44 digits only for numero 1 to 9; from 10 on, the last part has nine
        /// digits.
        /// </summary>
        private static string Chave(int numero)
        {
            string chave = "3526121122233300018155001" + numero.ToString().PadLeft(9, '0') + "1" + (numero * 10000000 + 827316);
            int soma = 0;
            for (int i = 0; i < chave.Length; i++)
                soma += (chave[chave.Length - 1 - i] - '0') * (i % 8 + 2);
            int resto = soma % 11;
            // A remainder of 0 or 1 gives check digit 0; any other remainder gives 11 minus it, so
            // 4 gives 7.
            return chave + (resto < 2 ? 0 : 11 - resto);
        }

        [Fact]
        public void EnvioAutomaticoMandaANotaPendenteSemClique()
        {
            Settings.Default.certificado = "CN=EMPRESA EXEMPLO LTDA:11222333000181, O=EMPRESA EXEMPLO LTDA, C=BR";
            Settings.Default.servidor_contabilidade = "127.0.0.1";
            Settings.Default.envio_xml_nfe = "Sim";
            Principal janela = Janela.Entrar();
            string chave = Chave(7);
            const string onde = " FROM nota WHERE empresa_id = 1 AND uso = 6 AND modelo_nota = 9 AND nota = 7";
            try
            {
                janela.ConsultaSQL.RetornaUpdate("INSERT INTO diversos (record_id, nome, cgc_cic) VALUES (77, 'CLIENTE DO ENVIO AUTOMATICO', '55555555000155')");
                // Copies note 2 as note 7 for client 77. In the XML it swaps the access key, the
                // note number and the code taken from positions 35–42 of the new key. onde.Replace
                // moves the filter to note 2 so the source row is selected.
                janela.ConsultaSQL.RetornaUpdate("INSERT INTO nota (empresa_id, uso, modelo_nota, nota, serie, numero, pedido, cliente_id, data_emissao, total, status, estornada, xml) " +
                    "SELECT empresa_id, uso, modelo_nota, 7, serie, numero, pedido, 77, data_emissao, total, true, false, replace(replace(replace(xml, @antiga, @nova), '<nNF>2</nNF>', '<nNF>7</nNF>'), '<cNF>17364025</cNF>', @cnf)" + onde.Replace("nota = 7", "nota = 2"),
                    new Dictionary<string, object> { { "antiga", "NFe35261211222333000181550010000000021173640253" }, { "nova", "NFe" + chave }, { "cnf", "<cNF>" + chave.Substring(35, 8) + "</cNF>" } });
                // clienteNFe is private, so reflection sets it to the CNPJ of the inserted client.
                typeof(Principal).GetField("clienteNFe", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(janela, "55555555000155");
                Assert.True(janela.Campo<Timer>("timer1").Enabled);
                // Calling the tick handler directly runs one timer cycle at once instead of
                // waiting for the interval.
                janela.Evento("timer1_Tick");
                Assert.True(janela.ConsultaSQL.RetornaDataSet("SELECT protocolo_nfe" + onde).Tables[0].Rows[0][0].ToString() != "",
                    string.Join(" | ", System.Linq.Enumerable.Cast<object>(janela.Campo<ListBox>("listaErrosNFe").Items)));
            }
            finally
            {
                // onde begins with FROM nota, so the DELETE prefix makes a full statement; the
                // client is removed in the same command.
                janela.ConsultaSQL.RetornaUpdate("DELETE" + onde + "; DELETE FROM diversos WHERE record_id = 77");
                janela.Close();
            }
        }
    }
}
