/*
 * Automated sending, lot consultation and status checks after login. IniciaTimers points the two
 * FileSystemWatchers at the configured folders and starts five timers. Each tick first checks the
 * shared trabalhando_timer flag and ConsultaSQL, and returns if the flag is set or no login
 * exists. XML files appearing in a watched folder are read once, matched to a note by key or
 * number, marked in the grid by SelecionaLinhas, and sent through the Send button's handler.
 * bgUpdate compares the server's newest version with the running one on a worker thread and
 * reports back on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Meus_Controles;
using MonitorFiscal.Classes;
using MonitorFiscal.Properties;

namespace MonitorFiscal
{
    public partial class Principal : Form_pai3
    {
        /// <summary>Arquivos XML das pastas monitoradas que já foram enviados (um envio por arquivo).</summary>
        private readonly HashSet<string> arquivos_tratados = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Set while any timer's work runs. Every tick checks it, so a tick that overlaps another
        /// is skipped, not queued.
        /// </summary>
        private bool trabalhando_timer;
        /// <summary>
        /// Minutes counted by timer5 since IniciaTimers reset it; compared by modulo with each
        /// list's interval.
        /// </summary>
        private int minutos_pesquisa;

        /// <summary>Versão mais nova encontrada pela última verificação (vazia se nenhuma).</summary>
        public string versao_servidor = "";

        /// <summary>"5 minutos" -> 5; sem número, 5.</summary>
        private static int Minutos(string texto)
        {
            // Uses the first run of digits: "10 minutos" gives 10. Null, no digits or 0 all give
            // 5, so an interval is never zero.
            Match numero = Regex.Match(texto ?? "", @"\d+");
            int minutos = numero.Success ? Convert.ToInt32(numero.Value) : 5;
            return minutos > 0 ? minutos : 5;
        }

        private static bool Monitora(string sim_nao, string pasta)
        {
            // Watching needs "Sim", a non-empty path and an existing folder; otherwise that
            // watcher stays off.
            return sim_nao == "Sim" && !string.IsNullOrEmpty(pasta) && Directory.Exists(pasta);
        }

        /// <summary>
        /// Depois do login: aponta as pastas monitoradas, ajusta os intervalos pelos minutos da
        /// configuração e liga os timers.
        /// timer1: envio automático de NF-e; timer2: envio automático de NFS-e; timer3: consulta
        /// dos lotes pendentes (esperar); timer4: status do serviço da NF-e; timer5: pesquisa
        /// periódica das listas quando a pasta não é monitorada (a cada minuto).
        /// </summary>
        private void IniciaTimers()
        {
            Settings s = Settings.Default;
            // Both watchers are switched off first, so a folder that is no longer monitored stops
            // raising events when this runs again at the next login.
            fsw.EnableRaisingEvents = fsw1.EnableRaisingEvents = false;
            if (Monitora(s.monitora_nfe, s.pasta_nfe))
            {
                fsw.Path = s.pasta_nfe;
                fsw.EnableRaisingEvents = true;
            }
            if (Monitora(s.monitora_nfse, s.pasta_nfse))
            {
                fsw1.Path = s.pasta_nfse;
                fsw1.EnableRaisingEvents = true;
            }
            // Minutes become milliseconds; for example, "5 minutos" gives 300000.
            timer1.Interval = Minutos(s.minutos_envio_nfe) * 60000;
            timer2.Interval = Minutos(s.minutos_envio_nfse) * 60000;
            timer5.Interval = 60000;
            minutos_pesquisa = 0;
            timer1.Enabled = s.envio_xml_nfe == "Sim";
            timer2.Enabled = s.envio_xml_nfse == "Sim";
            // timer5 runs when at least one list isn't set to "Sim"; each tick then decides per
            // list.
            timer5.Enabled = s.monitora_nfe != "Sim" || s.monitora_nfse != "Sim";
            timer3.Enabled = true;
            // The status check runs only once a certificate has been chosen.
            timer4.Enabled = !string.IsNullOrEmpty(s.certificado);
        }

        /// <summary>Envio automático das NF-e a serem enviadas.</summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Re-reads the setting on each tick, so turning automatic sending off and saving takes
            // effect without restarting the timer.
            if (trabalhando_timer || ConsultaSQL == null || Settings.Default.envio_xml_nfe != "Sim")
                return;
            trabalhando_timer = true;
            try
            {
                // Loads notes with no protocol, no receipt and no return error, then marks only
                // those whose SituacaoNFe is "AE". The send handler runs only if at least one was
                // marked.
                PesquisaNFe("COALESCE(n.protocolo_nfe, '') = '' AND COALESCE(n.recibo_nfe, '') = '' AND COALESCE(n.motivo_erro_retorno_nfe, '') = ''",
                    new Dictionary<string, object>());
                if (SelecionaLinhas(gridNFe, "selecionarNfe", delegate (DataRow nota) { return SituacaoNFe(nota) == "AE"; }) > 0)
                    btnEnviarNFe_Click(sender, e);
            }
            catch (Exception ex)
            {
                AdicionaNaLista(listaErrosNFe, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " - ENVIO AUTOMÁTICO: " + ex.Message);
            }
            finally
            {
                // Cleared in finally, so an exception never leaves every timer blocked.
                trabalhando_timer = false;
            }
        }

        /// <summary>Envio automático dos RPS a serem enviados.</summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (trabalhando_timer || ConsultaSQL == null || Settings.Default.envio_xml_nfse != "Sim")
                return;
            trabalhando_timer = true;
            try
            {
                PesquisaNFSe("COALESCE(n.recibo_nfe, '') = '' AND COALESCE(n.motivo_erro_retorno_nfe, '') = ''", new Dictionary<string, object>());
                // Only rows whose situacao_nfse is "A SER ENVIADA" are marked for sending.
                if (SelecionaLinhas(gridNFSe, "selecionarNFSe", delegate (DataRow nota) { return nota["situacao_nfse"].ToString() == "A SER ENVIADA"; }) > 0)
                    btnEnviarNFSe_Click(sender, e);
            }
            catch (Exception ex)
            {
                AdicionaNaLista(listaErrosNFSe, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " - ENVIO AUTOMÁTICO: " + ex.Message);
            }
            finally
            {
                trabalhando_timer = false;
            }
        }

        /// <summary>Quando um RPS foi transmitido (esperar), consulta os lotes que estão protocolando.</summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            if (!esperar || trabalhando_timer || ConsultaSQL == null)
                return;
            // esperar is cleared before the work, so a failed consultation is not retried until
            // something sets it again.
            esperar = false;
            trabalhando_timer = true;
            try
            {
                // Loads notes that already have a receipt. ChamaConsultaLote is called with the
                // receipt and RPS number of each one still 'TRANSMITIDA - PROTOCOLANDO', and then
                // the period list is refreshed.
                PesquisaNFSe("COALESCE(n.recibo_nfe, '') <> ''", new Dictionary<string, object>());
                foreach (DataRow nota in dtNFSe.Select("situacao_nfse = 'TRANSMITIDA - PROTOCOLANDO'"))
                    ChamaConsultaLote(nota["recibo_nfse"].ToString(), Convert.ToInt32(nota["numero_rps"]));
                btnPesquisarNFSePeriodo_Click(sender, e);
            }
            catch (Exception ex)
            {
                AdicionaNaLista(listaErrosNFSe, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " - CONSULTA DE LOTE: " + ex.Message);
            }
            finally
            {
                trabalhando_timer = false;
            }
        }

        /// <summary>Status do serviço de NF-e da SEFAZ.</summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            if (trabalhando_timer || ConsultaSQL == null)
                return;
            trabalhando_timer = true;
            try
            {
                // No catch here: an exception from the status check leaves the tick after finally
                // clears the flag.
                picchecarnfe_Click(sender, e);
            }
            finally
            {
                trabalhando_timer = false;
            }
        }

        /// <summary>Sem pasta monitorada, pesquisa a lista a cada N minutos.</summary>
        private void timer5_Tick(object sender, EventArgs e)
        {
            if (trabalhando_timer || ConsultaSQL == null)
                return;
            trabalhando_timer = true;
            try
            {
                // Example: with 3 minutes for NF-e and 5 for NFS-e, NF-e is searched at minutes 3,
                // 6, 9 and NFS-e at 5, 10, 15; at minute 15 both are searched.
                minutos_pesquisa++;
                Settings s = Settings.Default;
                if (s.monitora_nfe != "Sim" && minutos_pesquisa % Minutos(s.minutos_nao_monitora_nfe) == 0)
                    btnPesquisarNFePeriodo_Click(sender, e);
                if (s.monitora_nfse != "Sim" && minutos_pesquisa % Minutos(s.minutos_nao_monitora_nfse) == 0)
                    btnPesquisarNFSePeriodo_Click(sender, e);
            }
            finally
            {
                trabalhando_timer = false;
            }
        }

        /// <summary>Marca na grade só as linhas aceitas pelo filtro; devolve quantas.</summary>
        private int SelecionaLinhas(DataGridView grade, string coluna, Predicate<DataRow> filtro)
        {
            int selecionadas = 0;
            // Every row is written: accepted rows get true and all others false, which clears
            // earlier marks. Rows without a DataRowView, such as the new-row placeholder, are
            // never marked.
            foreach (DataGridViewRow linha in grade.Rows)
            {
                DataRowView nota = linha.DataBoundItem as DataRowView;
                bool marca = nota != null && filtro(nota.Row);
                linha.Cells[coluna].Value = marca;
                if (marca)
                    selecionadas++;
            }
            // Commits any pending cell edit in the grid.
            grade.EndEdit();
            return selecionadas;
        }

        /// <summary>Lê o XML que apareceu na pasta; null enquanto ele ainda está sendo gravado.</summary>
        private XmlDocument LeArquivoNovo(string caminho)
        {
            // Non-XML names and paths already sent are ignored. Created and Changed can both fire
            // for one file, and the set keeps the second event from sending it again.
            if (!string.Equals(Path.GetExtension(caminho), ".xml", StringComparison.OrdinalIgnoreCase) || arquivos_tratados.Contains(caminho))
                return null;
            try
            {
                XmlDocument xml = new XmlDocument();
                // Loading fails while the file is still being written or is incomplete. Null is
                // returned and the path isn't recorded, so a later Changed event retries it.
                xml.Load(caminho);
                arquivos_tratados.Add(caminho);
                return xml;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static string PrimeiroValor(XmlDocument xml, string nome)
        {
            // The "*" namespace finds the tag whatever namespace the document uses; an absent tag
            // gives an empty string.
            XmlNodeList nos = xml.GetElementsByTagName(nome, "*");
            return nos.Count > 0 ? nos[0].InnerText.Trim() : "";
        }

        /// <summary>NF-e da pasta: acha a nota pela chave (infNFe/@Id) ou pelo nNF e envia como o botão Enviar.</summary>
        private void TrataArquivoNFe(string caminho)
        {
            XmlDocument xml = LeArquivoNovo(caminho);
            if (xml == null || ConsultaSQL == null)
                return;
            XmlNodeList inf = xml.GetElementsByTagName("infNFe", "*");
            // The Id attribute with "NFe" removed is used as the access key; an absent attribute
            // gives an empty key.
            string chave = inf.Count > 0 && inf[0].Attributes["Id"] != null ? inf[0].Attributes["Id"].Value.Replace("NFe", "") : "";
            int numero;
            // Without a numeric nNF, the number comes from Substring(25, 9) of a 44-character key.
            // If neither works, TryParse leaves numero at 0.
            if (!int.TryParse(PrimeiroValor(xml, "nNF"), out numero) && chave.Length == 44)
                int.TryParse(chave.Substring(25, 9), out numero);
            // Searches by note number, or also by access key when one was found.
            PesquisaNFe("(n.nota = @nota OR (@chave <> '' AND n.nfe_chave_acesso = @chave))",
                new Dictionary<string, object> { { "nota", numero }, { "chave", chave } });
            if (SelecionaLinhas(gridNFe, "selecionarNfe", delegate (DataRow nota)
                {
                    // A grid row qualifies when its arquivo_nfe without "NFe" equals the key, or
                    // when its numero_nfe equals the number.
                    return (chave != "" && nota["arquivo_nfe"].ToString().Replace("NFe", "") == chave) || Convert.ToInt32(nota["numero_nfe"]) == numero;
                }) == 0)
            {
                // With no match, the file name is logged and nothing is sent.
                AdicionaNaLista(listaErrosNFe, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " - NENHUMA NF-E ENCONTRADA PARA O ARQUIVO " + Path.GetFileName(caminho));
                return;
            }
            btnEnviarNFe_Click(this, EventArgs.Empty);
        }

        /// <summary>RPS da pasta: acha a nota pelo número do RPS e envia como o botão Enviar.</summary>
        private void TrataArquivoNFSe(string caminho)
        {
            XmlDocument xml = LeArquivoNovo(caminho);
            if (xml == null || ConsultaSQL == null)
                return;
            int numero = 0;
            XmlNodeList identificacao = xml.GetElementsByTagName("IdentificacaoRps", "*");
            if (identificacao.Count > 0)
                int.TryParse(identificacao[0].FirstChild == null ? "" : identificacao[0].FirstChild.InnerText.Trim(), out numero);
            if (numero == 0)
            {
                XmlNodeList inf = xml.GetElementsByTagName("InfRps", "*");
                if (inf.Count > 0 && inf[0].Attributes["Id"] != null)
                    int.TryParse(Regex.Replace(inf[0].Attributes["Id"].Value, @"\D", ""), out numero);
            }
            PesquisaNFSe("n.nota = @numero", new Dictionary<string, object> { { "numero", numero } });
            if (SelecionaLinhas(gridNFSe, "selecionarNFSe", delegate (DataRow nota) { return Convert.ToInt32(nota["numero_rps"]) == numero; }) == 0)
            {
                AdicionaNaLista(listaErrosNFSe, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " - NENHUM RPS ENCONTRADO PARA O ARQUIVO " + Path.GetFileName(caminho));
                return;
            }
            btnEnviarNFSe_Click(this, EventArgs.Empty);
        }

        private void fsw_Created(object sender, FileSystemEventArgs e)
        {
            // Created and Changed both route here; LeArquivoNovo keeps the same file from being
            // sent twice.
            TrataArquivoNFe(e.FullPath);
        }

        private void fsw_Changed(object sender, FileSystemEventArgs e)
        {
            TrataArquivoNFe(e.FullPath);
        }

        private void fsw1_Created_1(object sender, FileSystemEventArgs e)
        {
            // Same routing for the NFS-e folder.
            TrataArquivoNFSe(e.FullPath);
        }

        private void fsw1_Changed_1(object sender, FileSystemEventArgs e)
        {
            TrataArquivoNFSe(e.FullPath);
        }

        private void picAtualizar_Click(object sender, EventArgs e)
        {
            // A check that is already running isn't started again.
            if (bgUpdate.IsBusy)
                return;
            Cursor = Cursors.WaitCursor;
            // The query object is created on the UI thread and passed to the worker as its
            // argument.
            bgUpdate.RunWorkerAsync(new comandos_sql());
        }

        private void picDowngrade_Click(object sender, EventArgs e)
        {
            // The downgrade icon runs the same version check.
            picAtualizar_Click(sender, e);
        }

        /// <summary>
        /// Pergunta ao serviço do data center a versão mais nova (tabela versao_sistema), compara
        /// com a versão em execução e informa o usuário. Nada é baixado.
        /// </summary>
        private void bgUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            string mensagem;
            MessageBoxIcon icone = MessageBoxIcon.Information;
            try
            {
                // Falls back to a new comandos_sql if the argument isn't one.
                comandos_sql consulta = e.Argument as comandos_sql ?? new comandos_sql();
                // Sets the service authentication header only if none is set yet.
                if (consulta.conecta.SegurancaAutenticadaWelnozoNetValue == null)
                    consulta.conecta.SegurancaAutenticadaWelnozoNetValue = new wsConectaWelnozo.SegurancaAutenticadaWelnozoNet { Senha = "SENHA_DO_SERVICO" };
                DataSet ds = consulta.Retorna_versao("SELECT versao, data FROM versao_sistema ORDER BY data DESC, versao DESC LIMIT 1");
                // An empty answer, or one without a versao column, becomes an error shown as a
                // warning.
                if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0 || !ds.Tables[0].Columns.Contains("versao"))
                    throw new Exception("O servidor não informou a versão do sistema.");
                versao_servidor = ds.Tables[0].Rows[0]["versao"].ToString().Trim();
                Version atual = new Version(Application.ProductVersion);
                Version nova = new Version(versao_servidor);
                if (nova > atual)
                    mensagem = "Há uma nova versão do sistema: v " + versao_servidor + " (em uso: v " + Application.ProductVersion + ").\nEntre em contato com o suporte para atualizar.";
                else if (nova < atual)
                    mensagem = "A versão em uso (v " + Application.ProductVersion + ") é mais nova que a do servidor (v " + versao_servidor + ").";
                else
                    mensagem = "O sistema está atualizado: v " + versao_servidor + ".";
            }
            catch (Exception ex)
            {
                mensagem = "Não foi possível verificar a versão do sistema:\n" + ex.Message;
                icone = MessageBoxIcon.Warning;
            }
            // DoWork runs on a worker thread, so the cursor reset and message box go through
            // BeginInvoke to the UI thread.
            BeginInvoke((MethodInvoker)delegate
            {
                Cursor = Cursors.Default;
                MessageBox.Show(mensagem, "Versão do sistema", MessageBoxButtons.OK, icone);
            });
        }
    }
}
