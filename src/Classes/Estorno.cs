/*
 * Reverses a sales order or an issued note after checking that the reversal is allowed. Each
 * constructor does a first lookup on the calling thread and then calls Executar, which starts two
 * BackgroundWorkers together: bgW1 loads the order, its cash movements and the note, and bgW2
 * loads the order items, ledger entries, bills, referenced purchase-note balances and the quantity
 * precision. Each completion handler counts into bgConcluido, and the second one to finish runs
 * ConsistenciasEstornoVenda. That method either reports every reason collected or calls
 * RealizaAlteracoesEstornoVenda, which builds one list of SQL statements, sends it in a single
 * RetornaUpdate call, and then writes the optional company log and the e-mail. ValidarEstorno is a
 * separate check on paid bills that a caller runs on its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Globalization;
using System.IO;

using System.Windows.Forms;
using System.ComponentModel;

using dataset;

namespace MonitorFiscal.Classes
{
    class estorno
    {
        /// <summary>
        /// Row 0 of dtPedido is the order that every later step reads. The note constructor fills
        /// it on the calling thread; otherwise bgW1 fills it.
        /// </summary>
        dts4.pedidoDataTable dtPedido = new dts4.pedidoDataTable();
        dts4.pedido_itemDataTable dtItemPedido = new dts4.pedido_itemDataTable();
        dts3.notaDataTable dtNota = new dts3.notaDataTable();
        dts1.caixa_movimentoDataTable dtCaixaM = new dts1.caixa_movimentoDataTable();
        dts1.correnteDataTable dtCorrente = new dts1.correnteDataTable();
        dts4.titulosDataTable dtTitulos = new dts4.titulosDataTable();
        dts1.centro_custo_mDataTable dtCentroCusto = new dts1.centro_custo_mDataTable();
        /// <summary>
        /// The constructors and bgW1 run their queries through Consulta, while bgW2 uses Consulta2,
        /// so each of the two parallel workers has its own comandos_sql.
        /// </summary>
        comandos_sql Consulta = new comandos_sql();
        comandos_sql Consulta2 = new comandos_sql();
        String strConsulta = "";
        /// <summary>
        /// Nota is kept as text and turned into a SQL number by NotaSql. bgW1 overwrites it with
        /// the note of the first cash movement it finds.
        /// </summary>
        String Nota = "", Formulario;
        Int32 Modelo_Nota;
        Int32 Empresa;
        Int32 IDCaixa;
        /// <summary>
        /// bgConcluido counts the workers that have finished. The checks run only when it reaches
        /// 2.
        /// </summary>
        Int32 bgConcluido = 0;
        /// <summary>
        /// erros_bg gathers the exception messages of both workers. It becomes the start of
        /// mensagem_erro, so any worker failure blocks the reversal.
        /// </summary>
        String erros_bg = "";
        Int32 Pedido = 0;
        /// <summary>
        /// casas_quantidade is the number of decimal places used when rounding item quantities for
        /// the stock statements. It defaults to 2 and bgW2 replaces it with empresa_parametro item
        /// 53 when that row exists.
        /// </summary>
        Int32 casas_quantidade = 2;
        StringBuilder mensagem_erro;
        BackgroundWorker bgW1 = new BackgroundWorker();
        BackgroundWorker bgW2 = new BackgroundWorker();
        /// <summary>
        /// nfe_servico_SemPedido is set when a model 12 note has no order. When it is set, the
        /// workers load cash movements and ledger entries by note number instead of by order, and
        /// every order, item and stock step is skipped.
        /// </summary>
        bool gera_log = false, nfe_servico_SemPedido = false, nota_fatura = false;
        /// <summary>
        /// TableEstoqueLogs receives its columns in Executar only when gera_log is set. It holds
        /// one row per returned stock item so the change can be logged after the batch.
        /// </summary>
        DataTable TableEstoqueLogs = new DataTable();
        /// <summary>
        /// dtNotasCoprasRef holds the mensagens row of tipo '18' for the order. Its descricao lists
        /// the purchase-note items whose saldo is given back.
        /// </summary>
        DataTable dtNotasCoprasRef = new DataTable();
        sql_padrao1 sql_padrao_ = new sql_padrao1();
        log_empresa log_ = new log_empresa();
        /// <summary>
        /// strConsultas collects every update and delete for the reversal, so all of them go to the
        /// database in the one RetornaUpdate call.
        /// </summary>
        List<string> strConsultas = new List<string>();
        /// <summary>
        /// Note-based entry point. It finds the order linked to the note through caixa_movimento
        /// for the same note number, company and model. If that order is found and is already
        /// reversed (situacao false), it only shows a balloon. Otherwise it runs the workers, and
        /// it also runs them when no order is found.
        /// </summary>
        public estorno(string formulario, string nota, Int32 modelo_nota, Int32 empresa, Int32 idCaixa, Int32 pedido)
        {
            Nota = nota;
            Modelo_Nota = modelo_nota;
            Empresa = empresa;
            IDCaixa = idCaixa;
            Formulario = formulario;
            Pedido = pedido;

            dtPedido.Rows.Clear();
            // The seller's name comes from diversos through the empresa_clientes row with
            // tipo_cadastro 4 whose numero matches pedido.vendedor. DISTINCT folds the several
            // cash movements of one order into a single row.
            strConsulta = @"SELECT DISTINCT p.*, ca.modelo_nota ,ca.cupom,ca.nota,d.nome,d.cgc_cic,d1.nome AS nome_vendedor, ca.pedido FROM pedido p,
            caixa_movimento ca,diversos d,diversos d1,empresa_clientes ec WHERE p.pedido = ca.pedido AND (ca.nota = " + NotaSql() +
            ") AND (ca.empresa_id = " + Empresa + ") AND (p.empresa_id = ca.empresa_id) AND (ec.empresa_id = ca.empresa_id) AND " +
            "(d.record_id = p.cliente_id) AND (ec.numero = p.vendedor) AND (d1.record_id = ec.cliente_id) AND (ec.tipo_cadastro = 4) " +
            " AND (p.uso = 1) AND ca.modelo_nota=" + modelo_nota + "";
            // MissingSchemaAction.Add lets the typed table take the extra joined columns, such as
            // nome_vendedor and cupom, which later code reads by name.
            dtPedido.Merge(Consulta.RetornaDataSet(strConsulta).Tables[0], true, MissingSchemaAction.Add);

            // Pedido is replaced by the order that belongs to the note, so bgW2's item, ledger and
            // message queries use that order rather than the constructor argument.
            if (dtPedido.Rows.Count > 0)
                Pedido = Convert.ToInt32(dtPedido.Rows[0]["pedido"]);

            // A model 12 note without an order switches both workers to the note-based queries.
            if ((Modelo_Nota == 12) && (dtPedido.Rows.Count == 0))
                nfe_servico_SemPedido = true;

            if ((Modelo_Nota == 20) && (dtPedido.Rows.Count == 0))
            {
                nota_fatura = true;
            }          

            if (dtPedido.Rows.Count > 0)
            {
                // A true situacao means the order is still active and can be reversed. False is
                // treated as already reversed.
                if (Convert.ToBoolean(dtPedido.Rows[0]["situacao"]))
                {
                    bgW1.DoWork += new DoWorkEventHandler(bgW1_DoWork);
                    bgW1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgW1_RunWorkerCompleted);
                    bgW2.DoWork += new DoWorkEventHandler(bgW2_DoWork);
                    bgW2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgW2_RunWorkerCompleted);
                    Executar();
                }
                else
                    Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Informação", "O PEDIDO JÁ FOI ESTORNADO!", ToolTipIcon.Info);
            }
            else
            {
                bgW1.DoWork += new DoWorkEventHandler(bgW1_DoWork);
                bgW1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgW1_RunWorkerCompleted);
                bgW2.DoWork += new DoWorkEventHandler(bgW2_DoWork);
                bgW2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgW2_RunWorkerCompleted);
                Executar();
            }
        }
        /// <summary>
        /// Order-based entry point. dtPedido stays empty here, so bgW1 loads the order by Pedido.
        /// </summary>
        public estorno(string formulario, Int32 pedido, Int32 empresa, Int32 idCaixa)//estorno de pedidos
        {
            Pedido = pedido;
            Empresa = empresa;
            IDCaixa = idCaixa;
            Formulario = formulario;

            // This query returns a row only when the order exists and is already reversed. An
            // order that is not found at all still goes on to the workers.
            DataTable dt_ = Consulta.RetornaDataSet("SELECT situacao FROM pedido WHERE uso = 1 AND pedido = " + pedido + " AND empresa_id = " + Empresa + " AND situacao = false").Tables[0];

            if (dt_.Rows.Count > 0)            
                Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Informação", "O PEDIDO JÁ FOI ESTORNADO!", ToolTipIcon.Info);            
            else
            {
                bgW1.DoWork += new DoWorkEventHandler(bgW1_DoWork);
                bgW1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgW1_RunWorkerCompleted);
                bgW2.DoWork += new DoWorkEventHandler(bgW2_DoWork);
                bgW2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgW2_RunWorkerCompleted);
                Executar();
            }
        }
        /// <summary>
        /// Parses Nota as a 64-bit integer and writes it back without leading zeros, so "000456"
        /// becomes 456 in the SQL. Text that is not a number throws FormatException in the calling
        /// thread or worker.
        /// </summary>
        private string NotaSql()
        {
            return Convert.ToInt64(Nota).ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// The log columns are added on every call, so a second call on the same instance would
        /// throw on the duplicate column names. Each constructor calls this method once.
        /// </summary>
        public void Executar()
        {
            gera_log = sql_padrao_.gera_log();
            if (gera_log)
            {                
                TableEstoqueLogs.Columns.Add("estoque_id", typeof(int));
                TableEstoqueLogs.Columns.Add("codigo", typeof(string));
                TableEstoqueLogs.Columns.Add("sinal", typeof(string));
                TableEstoqueLogs.Columns.Add("quantidade", typeof(double));
            }

            // The two workers run at the same time, with no order between them. Only the
            // completion count ties their results together.
            bgW1.RunWorkerAsync();
            bgW2.RunWorkerAsync();
        }
        /// <summary>
        /// Fills dtPedido when it is still empty, then dtCaixaM, then dtNota. It also sets Nota and
        /// Modelo_Nota from the first cash movement.
        /// </summary>
        private void bgW1_DoWork(object sender, DoWorkEventArgs e)
        {
            // This branch is reached on the order-based path, and on the note path when no order
            // was found. Either way it loads the order by Pedido together with the customer and
            // seller names.
            if (dtPedido.Rows.Count == 0)
            {
                dtPedido.Rows.Clear();
                strConsulta = @"SELECT p.*, d.nome, d.cgc_cic, d1.nome AS nome_vendedor, ec.numero FROM pedido p, empresa_clientes ec, diversos d1, diversos d WHERE
                p.empresa_id = ec.empresa_id AND p.vendedor = ec.numero AND ec.cliente_id = d1.record_id AND p.cliente_id = d.record_id AND (p.empresa_id = " + Empresa +
                ") AND (p.uso = 1) AND (p.pedido = " + Pedido + ") AND (ec.tipo_cadastro = 4)";
                dtPedido.Merge(Consulta.RetornaDataSet(strConsulta).Tables[0], true, MissingSchemaAction.Add);
            }
            if (nfe_servico_SemPedido)
            {
                dtCaixaM.Rows.Clear();
                // tabelasitens table 25 supplies the payment description, matched by item =
                // caixa_movimento.tipo.
                strConsulta = @"SELECT c.*,t.descricao AS forma_pagamento FROM caixa_movimento c, tabelasitens t WHERE c.nota = " + NotaSql() + " AND (empresa_id = " + Empresa + ") AND (t.tabela_id = 25) AND (t.item = c.tipo) AND c.uso = 1 AND c.modelo_nota=12";
                dtCaixaM.Merge(Consulta.RetornaDataSet(strConsulta).Tables[0], true, MissingSchemaAction.Add);
            }
            else
            {
                dtCaixaM.Rows.Clear();
                // This path needs an order row. If dtPedido is empty, Rows[0] throws inside the
                // worker, and the completed handler keeps that error, which blocks the reversal.
                strConsulta = @"SELECT c.*,t.descricao AS forma_pagamento FROM caixa_movimento c, tabelasitens t WHERE " +
                    "(pedido = " + dtPedido.Rows[0]["pedido"].ToString() + ") AND (empresa_id = " + Empresa + ") AND (t.tabela_id = 25) AND (t.item = c.tipo) AND (c.pedido >0) AND c.uso = 1";
                dtCaixaM.Merge(Consulta.RetornaDataSet(strConsulta).Tables[0], true, MissingSchemaAction.Add);
            }

            // The first cash movement decides which note is checked and reversed. For example, an
            // order reversed through the order constructor gets its note number and model from
            // here.
            if (dtCaixaM.Rows.Count > 0)
            {
                Nota = dtCaixaM.Rows[0]["nota"].ToString();
                Modelo_Nota = Convert.ToInt32(dtCaixaM.Rows[0]["modelo_nota"].ToString());

                // The uso filter for the note defaults to in (1,2). Model 9 uses uso 6, and models
                // 12, 20, 21 and 22 each use uso equal to the model number.
                string uso = " in (1,2)";
                if (Modelo_Nota == 9)
                    uso = "= 6";
                else if (Modelo_Nota == 12)
                    uso = "= 12";
                else if(Modelo_Nota == 20)
                    uso = "= 20";
                else if(Modelo_Nota == 21)
                    uso = "= 21";
                else if (Modelo_Nota == 22)
                    uso = "= 22";

                // Drops every column except the first, so the Merge below with
                // MissingSchemaAction.Add rebuilds them from the query's own columns, including
                // hora_saida cast to interval.
                for (int i = dtNota.Columns.Count - 1; i >= 1; i--)
                {
                    dtNota.Columns.Remove(dtNota.Columns[i].ColumnName);
                }

                dtNota.Rows.Clear();
                strConsulta = "SELECT CAST(hora_saida AS interval) as hora_saida, * FROM nota WHERE empresa_id = " + Empresa + " AND nota = " + dtCaixaM.Rows[0]["nota"] +
                                " AND modelo_nota = " + dtCaixaM.Rows[0]["modelo_nota"] + " and uso " + uso.ToString();
                dtNota.Merge(Consulta.RetornaDataSet(strConsulta).Tables[0], true, MissingSchemaAction.Add);
            }
            else
            {
                // When there is no cash movement, only models 12 and 20 look up the note directly,
                // by the constructor's note number and with uso equal to the model. Other models
                // leave dtNota empty.
                if ((Modelo_Nota == 12) || (Modelo_Nota == 20))
                {
                    dtNota.Rows.Clear();
                    strConsulta = "SELECT CAST(hora_saida AS interval) as hora_saida, * FROM nota WHERE empresa_id = " + Empresa + " AND nota = " + NotaSql() + " AND modelo_nota = " + Modelo_Nota +
                                    " and uso = " + Modelo_Nota + "";
                    dtNota.Merge(Consulta.RetornaDataSet(strConsulta).Tables[0], true, MissingSchemaAction.Add);
                }
            }
        }
        private void bgW1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A worker that failed left its tables incomplete: its error blocks the reversal.
            if (e.Error != null) erros_bg += e.Error.Message + "\n";
            bgConcluido += 1;
            // Only the handler that brings the count to 2 starts the checks, so they always see
            // the tables of both workers.
            if (bgConcluido == 2) ConsistenciasEstornoVenda();
        }
        /// <summary>
        /// Loads items, ledger entries, bills, the purchase-note reference and the precision
        /// parameter. On the note-based path dtItemPedido stays empty, so no item check or stock
        /// step applies.
        /// </summary>
        private void bgW2_DoWork(object sender, DoWorkEventArgs e)
        {
            // Its own query text: bgW1 runs at the same time and writes the strConsulta field.
            String strConsulta;
            if (nfe_servico_SemPedido) {
                dtCorrente.Rows.Clear();
                // Ledger entries are reached through the cash movements of the note that share
                // their nrocomum. Only active entries with historico 1, 2 or 3 are loaded.
                strConsulta = "SELECT "+
                              " DISTINCT c.* FROM corrente c, caixa_movimento cx WHERE " +
                              " c.empresa_id = " + Empresa +
                              " AND cx.nota = "+NotaSql()+
                              " AND " +
                              " cx.empresa_id = c.empresa_id and cx.nrocomum = c.nrocomum AND c.situacao = true" +
                              " AND c.historico_id in (1,2,3) and cx.uso = 1 and cx.modelo_nota = " + Modelo_Nota + "";
                dtCorrente.Merge(Consulta2.RetornaDataSet(strConsulta).Tables[0], true, MissingSchemaAction.Add);
            }
            else
            {   
                dtItemPedido.Clear();
                // The join with estoque brings in the stock row's situacao, which the checks use
                // to detect items in the trash. Rows are kept in item order.
                strConsulta = @"SELECT p.*,e.icmsv,e.aliquota, e.situacao FROM pedido_item p,estoque e WHERE (p.empresa_id=" + Empresa + ") AND (p.uso=1) AND (p.pedido=" + Pedido + ") AND p.estoque_id = e.record_id ORDER BY item";
                dtItemPedido.Merge(Consulta2.RetornaDataSet(strConsulta).Tables[0], true, MissingSchemaAction.Add);


                dtCorrente.Rows.Clear();
                // The order path also takes historico 20. Only active entries (situacao true) are
                // loaded, and these are the ones the batch later deactivates.
                strConsulta = @"SELECT c.* FROM corrente c,pedido p WHERE c.empresa_id = " + Empresa + " AND c.pedido = " + Pedido + " AND p.uso = 1 AND p.pedido = c.pedido " +
                                " AND p.empresa_id = c.empresa_id AND c.situacao = true AND c.historico_id in (1,2,3,20)";
                dtCorrente.Merge(Consulta2.RetornaDataSet(strConsulta).Tables[0], true, MissingSchemaAction.Add);
            }

            if (dtCorrente.Rows.Count > 0)
            {
                
                // Builds a comma list of the distinct nrocomum values. For example, entries with
                // nrocomum 7, 7 and 9 give "7,9," and the Substring below removes the trailing
                // comma to leave "7,9".
                var nrocomuns = dtCorrente.AsQueryable().Distinct().Select(corrente => corrente.nrocomum);
                String ids = "";
                foreach (Int64 i in nrocomuns.Distinct())
                {
                    Int32 id = ((Int32)i);
                    ids = ids + id.ToString() + ",";
                }
                ids = ids.Substring(0, ids.Length - 1);

                
                dtTitulos.Clear();
                // Only active bills are loaded. These are the ones checked for payments and later
                // deactivated.
                dtTitulos.Merge(Consulta2.RetornaDataSet("SELECT * FROM titulos WHERE empresa_id = " + Empresa + " AND nrocomum in (" + ids + ") AND situacao = true").Tables[0], true, MissingSchemaAction.Add);
            }



            dtNotasCoprasRef.Rows.Clear();
            // Descriptions that are just "|" are left out, so a loaded row always has item text to
            // parse.
            dtNotasCoprasRef.Merge(Consulta2.RetornaDataSet("SELECT * FROM mensagens WHERE empresa_id = " + Empresa + " and tipo = '18' AND descricao not in ('|') and numero = " + Pedido).Tables[0], true, MissingSchemaAction.Add);

            DataTable dtConfig = new DataTable();

            dtConfig.Merge(Consulta2.RetornaDataSet("SELECT campo_valor FROM empresa_parametro WHERE item = 53 AND empresa_id = " + Empresa).Tables[0], true, MissingSchemaAction.Add);

            if (dtConfig.Rows.Count > 0)
            {
                // This value becomes the rounding precision for the stock quantities in the batch.
                casas_quantidade = Convert.ToInt32(dtConfig.Rows[0]["campo_valor"]);
            }

        }
        private void bgW2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null) erros_bg += e.Error.Message + "\n";
            bgConcluido += 1;
            if (bgConcluido == 2) ConsistenciasEstornoVenda();
        }
        /// <summary>
        /// Starts from the worker errors and adds one line for each blocking check. Each check also
        /// shows its own balloon. Any text at the end stops the reversal.
        /// </summary>
        private void ConsistenciasEstornoVenda()
        {
            mensagem_erro = new StringBuilder(erros_bg);

            if (!nfe_servico_SemPedido && dtPedido.Rows.Count > 0)
            {
                // An order still open on the sales screen (em_uso) blocks the reversal.
                if (Convert.ToBoolean(dtPedido.Rows[0]["em_uso"]))
                {
                    Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Informação", "O PEDIDO ESTÁ EM USO. PARA LIBERA-LO, FECHE A TELA DO PEDIDO DE VENDAS OU ACESSE O MENU LIBERA PEDIDO!", ToolTipIcon.Info);
                    mensagem_erro.AppendLine("PEDIDO EM USO.");
                }
            }

            for (int i = 0; i < dtTitulos.Rows.Count; i++)
            {
                // The first active bill with baixas > 0 blocks the reversal. break stops the loop
                // after that one message.
                if (Convert.ToInt32(dtTitulos.Rows[i]["baixas"]) > 0 && Convert.ToBoolean(dtTitulos.Rows[i]["situacao"]))
                {
                    Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Informação", "NÃO É POSSÍVEL ESTORNAR, POIS JÁ FOI DADO BAIXA NOS TÍTULOS DO PEDIDO. ESTORNE OS TÍTULOS BAIXADOS DESTE PEDIDO!", ToolTipIcon.Info);
                    mensagem_erro.AppendLine("TÍTULOS DO PEDIDO JÁ BAIXADOS.");
                    break;
                }
            }
            for (int i = 0; i < dtItemPedido.Rows.Count; i++)
            {
                // An item whose stock row has situacao false blocks the reversal. This uses the
                // estoque situacao column brought in by bgW2.
                if (!(Boolean)dtItemPedido.Rows[i]["situacao"])
                {
                    Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Informação", "NÃO É POSSÍVEL ESTORNAR, POIS EXISTE(M) ITEM(S) NA LIXEIRA. VERIFIQUE!", ToolTipIcon.Info);
                    mensagem_erro.AppendLine("ITEM(S) NA LIXEIRA.");
                    break;
                }
            }
            // The service note checks only warn: the NFS-e is cancelled at the city before the
            // reversal is asked for, so here it is always transmitted and cancelled already.
            if (Modelo_Nota == 12)
            {
                // A missing model 12 note only shows the cash-date balloon and adds nothing to
                // mensagem_erro.
                if (dtNota.Rows.Count > 0)
                {
                    // The forms Ns_02_00 and Ns_04_00 skip the status and transmission warnings.
                    if (Formulario != "Ns_02_00" && Formulario != "Ns_04_00")
                    {
                        if (!(Boolean)dtNota.Rows[0]["status"]) Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Informação", "NÃO É POSSÍVEL ESTORNAR A NFS-E, POIS A MESMA ESTÁ CANCELADA!", ToolTipIcon.Info);
                        else
                        {
                            // Both messages need a numero above 0. They differ only in whether
                            // protocolo_nfe is filled.
                            if (Convert.ToInt32(dtNota.Rows[0]["numero"].ToString()) > 0 && !String.IsNullOrEmpty(dtNota.Rows[0]["protocolo_nfe"].ToString())) Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Informação", "NÃO É POSSÍVEL ESTORNAR A NFS-E, POIS A MESMA JÁ FOI TRANSMITIDA PARA A PREFEITURA DE SEU MUNICÍPIO!", ToolTipIcon.Info);
                            if (Convert.ToInt32(dtNota.Rows[0]["numero"].ToString()) > 0 && String.IsNullOrEmpty(dtNota.Rows[0]["protocolo_nfe"].ToString())) Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Informação", "NÃO É POSSÍVEL ESTORNAR A NFS-E, POIS A MESMA JÁ´FOI TRANSMITIDA PARA A PREFEITURA DE SEU MUNICÍPIO, MAS NÃO POSSUI O CÓDIGO DE VERIFICAÇÃO. ENTRE EM CONTATO COM A WELNOZO!", ToolTipIcon.Info);
                        }
                    }
                }
                else
                {
                    Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Informação", "NÃO É POSSÍVEL ESTORNAR, POIS O CAIXA ATUAL NÃO CONFERE COM A DATA DA EMISSÃO DA NFS-E!", ToolTipIcon.Info);
                }
            }
            else
            {
                if (Modelo_Nota == 9)
                {
                    if (dtNota.Rows.Count > 0)
                    {
                        // A model 9 note with a protocol and status true blocks the reversal.
                        if (dtNota.Rows[0]["protocolo_nfe"].ToString() != String.Empty & (Boolean)dtNota.Rows[0]["status"])
                        {
                            Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Informação", "NÃO É POSSÍVEL ESTORNAR O PEDIDO SELECIONADO, POIS A NF-E JÁ FOI ENVIADA PARA A SEFAZ!", ToolTipIcon.Info);
                            mensagem_erro.AppendLine("NF-E JÁ ENVIADA PARA A SEFAZ.");
                        }
                        // Only the form Ge_81_00 may reverse a model 9 note whose status is
                        // already false. Every other form is blocked.
                        if (Formulario != "Ge_81_00")
                        {
                            if (!(Boolean)dtNota.Rows[0]["status"])
                            {
                                Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Informação", "NÃO É POSSÍVEL ESTORNAR A NF-E, POIS A MESMA JÁ FOI CANCELADA!", ToolTipIcon.Info);
                                mensagem_erro.AppendLine("NF-E CANCELADA.");
                            }
                        }
                    }
                }
            }

            if (dtNota.Rows.Count > 0)
            {
                // This check runs for any model: a loaded note with uso 22 and status true blocks
                // the reversal.
                if (dtNota.Rows[0]["uso"].ToString() == "22" && Convert.ToBoolean(dtNota.Rows[0]["status"].ToString()))
                {
                    Principal.principal.notifyIcon5.ShowBalloonTip(10000, "Informação", "NÃO É POSSÍVEL ESTORNAR O PEDIDO COM CF-E VINCULADO. VOCÊ PODERÁ CANCELAR ESTE CF-E EM DUAS SITUAÇÕES: CASO ESTE CF-E TENHA SIDO EMITIDO A 30 MINUTOS ATRÁS OU ESTE PEDIDO SEJA PERTENÇA AO ÚLTIMO CF-E EMITIDO!", ToolTipIcon.Info);
                    mensagem_erro.AppendLine("CF-E VINCULADO.");
                }

            }

            // Every collected reason is shown in one balloon, and the batch is not built. An empty
            // builder means every check passed.
            if (!String.IsNullOrEmpty(mensagem_erro.ToString()))
            {
                Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Informação", "NÃO É POSSÍVEL ESTORNAR!\n" + mensagem_erro, ToolTipIcon.Info);

                TrataFormularios();
            }
            else
                RealizaAlteracoesEstornoVenda();
        }
        /// <summary>
        /// Queues note, order, item, lot, ledger, bill, cash, service-order, stock, purchase-note
        /// and cost-split statements, sends them in one call, then deletes the send file, writes
        /// the logs and sends the e-mail. Any exception before the log step ends in the catch with
        /// a message box.
        /// </summary>
        private void RealizaAlteracoesEstornoVenda()
        {            
            TableEstoqueLogs.Clear();

            DataRow newRow;

            comandos_sql estornar = new comandos_sql();

            comandos_sql retorna = new comandos_sql();

            String sql = null;
            try
            {
                if (dtNota.Rows.Count > 0)
                {
                    // Both updates filter by the uso of the loaded note, so they hit the same note
                    // the checks looked at.
                    strConsultas.Add("Update nota set estornada = true where nota =" + NotaSql() + " and empresa_id =" + Empresa + " and modelo_nota = " + Modelo_Nota + " and uso =" + Convert.ToInt32(dtNota.Rows[0]["uso"]) + "");
                    strConsultas.Add("Update nota_item set atualizou_estoque = false where empresa_id = "+ Empresa+" and uso =" + Convert.ToInt32(dtNota.Rows[0]["uso"]) + " and nota = " + NotaSql() + " and modelo_nota = "+ Modelo_Nota +"");
                }

                if (!nfe_servico_SemPedido)
                {
                    // Reopens the order. emissao and lancamento become today, and entrega moves to
                    // now only if it is already past. The date text comes from DateTime.ToString
                    // in the current culture, with a midnight time part.
                    strConsultas.Add("update pedido set situacao = false, entregue = false, caixa = false, emissao = '" + DateTime.Now.Date + "' , entrega =  CASE WHEN entrega<now() then now() else entrega end, lancamento ='" +
                                      DateTime.Now.Date + "', em_uso = false, atualizou_estoque = false where pedido =" + dtPedido.Rows[0]["pedido"] + " and empresa_id =" + Empresa + " and uso = 1");

                    strConsultas.Add("update pedido_item set atualizou_estoque = false,trigger =false where empresa_id = " + Empresa + " and pedido =" + Pedido + " and uso = 1");


                    // Adds the lot quantity updates for items that carry lots. See
                    // atualizaProdutoLote.
                    strConsultas.AddRange(atualizaProdutoLote());
                }

                

                //atualizar corrente
                string in_corrente = null, in_titulos = null;
                // in_corrente starts as null, and C# treats null + string as the string alone. For
                // example, ids 10 and 11 give "10,11,", which is trimmed to "10,11" below. With no
                // rows it stays null and no statement is added.
                for (int w = 0; w < dtCorrente.Rows.Count; w++)
                    in_corrente += dtCorrente.Rows[w]["record_id"] + ",";

                if (dtCorrente.Rows.Count > 0)
                {
                    in_corrente = in_corrente.Substring(0, in_corrente.Length - 1);
                    strConsultas.Add("update corrente set situacao = false where record_id in(" + in_corrente + ")");
                }


                for (int w = 0; w < dtTitulos.Rows.Count; w++)
                    in_titulos += dtTitulos.Rows[w]["record_id"] + ",";

                if (dtTitulos.Rows.Count > 0)
                {
                    in_titulos = in_titulos.Substring(0, in_titulos.Length - 1);
                    strConsultas.Add("update titulos set situacao = false where record_id in(" + in_titulos + ")");
                }

                // An IDCaixa of -1 skips detaching the cash movements. Models 12 and 20 detach
                // only when movements were loaded, matched by note when there is no order and by
                // order otherwise. Every other model detaches by order.
                if (IDCaixa != -1)
                {
                    if (Modelo_Nota == 12 || Modelo_Nota == 20)
                    {
                        if (dtCaixaM.Rows.Count > 0)
                        {
                            if (nfe_servico_SemPedido)
                            {
                                strConsultas.Add("update caixa_movimento set caixa_id = -1 where empresa_id = " + Empresa + " and nota = " + NotaSql() + "" +
                                " and uso = 1 and modelo_nota = " + Modelo_Nota + "");
                            }
                            else
                            {
                                strConsultas.Add("update caixa_movimento set caixa_id = -1, pedido = " + dtPedido.Rows[0]["pedido"] + " where empresa_id = " + Empresa + " and pedido = " + dtPedido.Rows[0]["pedido"] + "" +
                                    " and uso = 1 and modelo_nota = " + Modelo_Nota + "");
                            }
                        }
                    }
                    else
                    {
                        strConsultas.Add("update caixa_movimento set caixa_id = -1, pedido = " + dtPedido.Rows[0]["pedido"] + " where empresa_id = " + Empresa + " and pedido = " + dtPedido.Rows[0]["pedido"] + "" +
                            " and uso = 1 and modelo_nota = " + Modelo_Nota + "");
                    }
                }

                if (dtPedido.Rows.Count > 0)
                {
                    // For an order linked to a service order, the form Ge_81_00 sets that service
                    // order's situacao to 1 with the cancellation text, and other forms set 0 with
                    // an empty text.
                    if (dtPedido.Rows[0]["n_os"].ToString() != "0")
                    {
                        Int32 situacao_ = (Formulario == "Ge_81_00" ? 1 : 0);
                        String obs_ = (Formulario == "Ge_81_00" ? "Nota fiscal cancelada" : "");

                        strConsultas.Add("Update ordem_servico set situacao = " + situacao_ + ", motivo_cancelamento = '" + obs_ + "' WHERE n_os = " + dtPedido.Rows[0]["n_os"].ToString() + " AND empresa_id =" + Empresa);

                        // Zeroing n_os in memory changes the stock loop below. With n_os 0, every
                        // sale item gets a stock statement. With n_os above 0, only items with
                        // centro_custo 99 do.
                        if (Formulario == "Ge_81_00")
                            dtPedido.Rows[0]["n_os"] = 0;
                    }
                }


                if (!nfe_servico_SemPedido)
                {
                    for (int x = 0; x < dtItemPedido.Rows.Count; x++)
                    {
                        // Only items that had moved stock (atualizou_estoque) and have
                        // tipo_produto 1 get a stock statement and a log row.
                        if ((Boolean)dtItemPedido.Rows[x]["atualizou_estoque"])
                        {
                            if (Convert.ToInt32(dtItemPedido.Rows[x]["tipo_produto"]) == 1)
                            {
                                newRow = TableEstoqueLogs.NewRow();

                                if (!(Boolean)dtItemPedido.Rows[x]["operacao"]) //VENDA
                                {
                                    if(Convert.ToInt32(dtPedido.Rows[0]["n_os"]) > 0) 
                                    {
                                        if(Convert.ToInt32(dtItemPedido.Rows[x]["centro_custo"]) == 99)
                                        {
                                            // The quantity is rounded to casas_quantidade with
                                            // Math.Round on decimal. For example, 1.23456 with 3
                                            // places gives 1.235. The log row rounds the same
                                            // value to 2 places, giving 1.23.
                                            strConsultas.Add(sql_padrao_.Atualiza_estoque_String(dtItemPedido.Rows[x]["codigo"].ToString(), Math.Round(Convert.ToDecimal(dtItemPedido.Rows[x]["quantidade"]), casas_quantidade), false, true, casas_quantidade));
                                        }
                                    }
                                    else
                                    {
                                        strConsultas.Add(sql_padrao_.Atualiza_estoque_String(dtItemPedido.Rows[x]["codigo"].ToString(), Math.Round(Convert.ToDecimal(dtItemPedido.Rows[x]["quantidade"]), casas_quantidade), false, true, casas_quantidade));
                                    }
                                    

                                    if (gera_log)
                                    {
                                        newRow["estoque_id"] = Convert.ToInt32(dtItemPedido.Rows[x]["estoque_id"]);
                                        newRow["codigo"] = dtItemPedido.Rows[x]["codigo"].ToString().Trim();
                                        newRow["sinal"] = "+";
                                        newRow["quantidade"] = Math.Round(Convert.ToDouble(dtItemPedido.Rows[x]["quantidade"]), 2);
                                    }
                                }
                                else
                                {
                                    // Items whose operacao is true get the opposite flag in
                                    // Atualiza_estoque_String and the "-" sign in the log.
                                    strConsultas.Add(sql_padrao_.Atualiza_estoque_String(dtItemPedido.Rows[x]["codigo"].ToString(), Math.Round(Convert.ToDecimal(dtItemPedido.Rows[x]["quantidade"]), casas_quantidade), true, true, casas_quantidade));

                                    if (gera_log)
                                    {
                                        newRow["estoque_id"] = Convert.ToInt32(dtItemPedido.Rows[x]["estoque_id"]);
                                        newRow["codigo"] = dtItemPedido.Rows[x]["codigo"].ToString().Trim();
                                        newRow["sinal"] = "-";
                                        newRow["quantidade"] = Math.Round(Convert.ToDouble(dtItemPedido.Rows[x]["quantidade"]), 2);
                                    }
                                }

                                // A row is added for each qualifying item whatever gera_log is.
                                // Rows are read only in the log step.
                                TableEstoqueLogs.Rows.Add(newRow);
                            }
                        }
                    }
                }

                if (dtNotasCoprasRef.Rows.Count > 0)
                {
                    // descricao holds segments split by '|' with fields split by ';'. Field 0 is
                    // the nota_item record id and field 3 is an amount written with '.' for
                    // thousands and ',' for decimals. For example, "1.234,50" becomes "1234.50",
                    // and 1234.50 is added back to that item's saldo.
                    var vs = dtNotasCoprasRef.Rows[0]["descricao"].ToString().Split('|');
                    foreach (var s in vs)
                    {
                        var det = s.Split(';');
                        if (det.Length > 2)
                        {
                            Int32 id_item = Convert.ToInt32(det[0]);
                            if (id_item > 0)
                            {
                                decimal saldo_item = Decimal.Parse(det[3].ToString().Replace(".", "").Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture);
                                strConsultas.Add("UPDATE nota_item SET saldo = saldo + " + saldo_item.ToString(CultureInfo.InvariantCulture) + "  WHERE record_id = " + id_item);
                            }
                        }

                    }

                    // Removes the pedido_item rows with uso 23 and teto 16 whose produto holds
                    // this order number as text.
                    strConsultas.Add("DELETE  FROM pedido_item WHERE uso = 23 AND teto = 16 and produto = '" + Pedido + "' and empresa_id = " + Empresa + "");
                }
                //deletar rateio
                if (dtPedido.Rows.Count > 0)
                {
                    // The cost-split rows are keyed by the order's nrocomum when caixa is true and
                    // by the order number otherwise. Both values come from the row loaded before
                    // the batch.
                    if (Convert.ToBoolean(dtPedido.Rows[0]["caixa"]))
                    {
                        strConsultas.Add("DELETE FROM centro_custo_m WHERE empresa_id = " + Empresa + " AND nrocomum = " + dtPedido.Rows[0]["nrocomum"] + " AND tipo = 2 ");
                    }
                    else
                    {
                        strConsultas.Add("DELETE FROM centro_custo_m WHERE empresa_id = " + Empresa + " AND nrocomum = " + dtPedido.Rows[0]["pedido"] + " AND tipo = 2 ");
                    }
                }

                //Sessão NF-e
                FileInfo arquivo_envio = null;
                // For models 9 and 12, looks for the XML send file whose name, without "-nfe.xml"
                // or "-env-RPS.xml", equals the note's access key. If several files match, the
                // last one wins. A missing folder makes GetFiles throw before RetornaUpdate, so
                // nothing is saved.
                if (dtCaixaM.Rows.Count > 0)
                {
                    if (dtCaixaM.Rows[0]["modelo_nota"].ToString() == "9" || dtCaixaM.Rows[0]["modelo_nota"].ToString() == "12")
                    {
                        DirectoryInfo folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory + "\\nota_eletronica\\envio");
                        if (Modelo_Nota == 12)
                            folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory + "\\nota_servico\\envio");
                        FileInfo[] files = folder.GetFiles();
                        String nome_arquivo = "";
                        foreach (var file in files)
                        {
                            if (Modelo_Nota == 9)
                                nome_arquivo = file.Name.ToString().Replace("-nfe.xml", "");
                            else if (Modelo_Nota == 12)
                                nome_arquivo = file.Name.ToString().Replace("-env-RPS.xml", "");
                            if (dtNota.Rows.Count > 0)
                            {
                                if (dtNota.Rows[0]["nfe_chave_acesso"].ToString() == nome_arquivo)
                                {
                                    // The file is deleted only after the batch at RetornaUpdate
                                    // is saved, so a failed reversal keeps it.
                                    arquivo_envio = file;
                                }
                            }
                        }
                    }
                }

                // The whole statement list goes to the database in one call. An exception here
                // skips the file delete, the logs and the e-mail.
                estornar.RetornaUpdate(strConsultas);
                if (arquivo_envio != null) arquivo_envio.Delete();

                // The log step has its own try, so a log failure after a saved batch only shows
                // the partial-success balloon and the method continues to the e-mail.
                if (gera_log)
                {
                    try
                    {
                        //Log Nota
                        if (dtNota.Rows.Count > 0)
                        {
                            log_.Inserir("UPDATE", "nota", 0, String.Empty, Formulario + "-E", Nota, "[estornada]->True");
                            //Log Nota Itens
                            sql = "SELECT * FROM nota_item WHERE empresa_id = " + Empresa + " and uso = 6 and nota = " + NotaSql() + " and modelo_nota = " + Modelo_Nota;
                            var dtbNotaItens = retorna.RetornaDataSet(sql).Tables[0];
                            if (dtbNotaItens.Rows.Count > 0)
                            {
                                for (int i = 0; i < dtbNotaItens.Rows.Count; i++)
                                {
                                    log_.Inserir("UPDATE", "nota_item", Convert.ToInt32(dtbNotaItens.Rows[i]["record_id"]), String.Empty, Formulario + "-E", Nota,
                                    "(codigo=" + dtbNotaItens.Rows[i]["codigo"].ToString() + ") [atualizou_estoque]->False");
                                }
                            }
                        }

                        //Log Pedido
                        String fieldsChanged = "[situacao]->False [caixa]->False [emissao]->" + DateTime.Now.Date.ToShortDateString() +
                                               " [entrega]->" + DateTime.Now.Date.ToShortDateString() + " [lancamento]->" + 
                                               DateTime.Now.Date.ToShortDateString() + " [em_uso]->false [atualizou_estoque]->False";
                        log_.Inserir("UPDATE", "pedido", 0, String.Empty, Formulario + "-E", Pedido.ToString(), fieldsChanged);


                        //Log Pedido Itens
                        sql = "SELECT * FROM pedido_item WHERE empresa_id = " + Empresa + " and pedido =" + Pedido + " and uso = 1";
                        var dtbPedidoItens = retorna.RetornaDataSet(sql).Tables[0];
                        if (dtbPedidoItens.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtbPedidoItens.Rows.Count; i++)
                            {
                                log_.Inserir("UPDATE", "pedido_item", Convert.ToInt32(dtbPedidoItens.Rows[i]["record_id"]), String.Empty, Formulario + "-E", Pedido.ToString(),
                                "(codigo=" + dtbPedidoItens.Rows[i]["codigo"].ToString() + ") [atualizou_estoque]->False");
                            }
                        }


                        if (dtCorrente.Rows.Count > 0)
                        {
                            // The record ids joined for the batch are reused here, so the log
                            // covers exactly the entries that were deactivated.
                            sql = "SELECT * FROM corrente where record_id in(" + in_corrente + ")";
                            var dtbCorrente = retorna.RetornaDataSet(sql).Tables[0];
                            if (dtbCorrente.Rows.Count > 0)
                            {
                                for (int i = 0; i < dtbCorrente.Rows.Count; i++)
                                {
                                    log_.Inserir("UPDATE", "corrente", Convert.ToInt32(dtbCorrente.Rows[i]["record_id"]), String.Empty, Formulario + "-E", Pedido.ToString(),
                                    "(nome_conta=" + dtbCorrente.Rows[i]["nome_conta"].ToString() + ") [situacao]->False");
                                }
                            }
                        }

                        if (dtTitulos.Rows.Count > 0)
                        {

                            //Log Titulos Baixados
                            sql = "SELECT * FROM titulos where record_id in(" + in_titulos + ")";
                            var dtbTitulo = retorna.RetornaDataSet(sql).Tables[0];
                            if (dtbTitulo.Rows.Count > 0)
                            {
                                for (int i = 0; i < dtbTitulo.Rows.Count; i++)
                                {
                                    log_.Inserir("UPDATE", "titulos", Convert.ToInt32(dtbTitulo.Rows[i]["record_id"]), String.Empty, Formulario + "-E", Pedido.ToString(),
                                    "(titulo=" + dtbTitulo.Rows[i]["titulo"].ToString() + ") [situacao]->False");
                                }
                            }
                        }

                        // The cash movement log is written only when there is an order, with the
                        // same filter as the update.
                        if (IDCaixa != -1)
                        {
                            if (dtPedido.Rows.Count > 0)
                            {
                                //Log Caixa_movimento
                                sql = "SELECT * FROM caixa_movimento where empresa_id = " + Empresa + " and pedido = " + dtPedido.Rows[0]["pedido"] +
                                      " and uso = 1 and modelo_nota = " + Modelo_Nota;
                                var dtbCaixaMovimento = retorna.RetornaDataSet(sql).Tables[0];
                                if (dtbCaixaMovimento.Rows.Count > 0)
                                {
                                    fieldsChanged = "[caixa_id]->-1 [pedido]->" + dtPedido.Rows[0]["pedido"].ToString();
                                    for (int i = 0; i < dtbCaixaMovimento.Rows.Count; i++)
                                    {
                                        log_.Inserir("UPDATE", "caixa_movimento", Convert.ToInt32(dtbCaixaMovimento.Rows[i]["record_id"]), String.Empty, Formulario + "-E", Pedido.ToString(),
                                        "(nome_conta=" + dtbCaixaMovimento.Rows[i]["nome_conta"].ToString() + ") " + fieldsChanged);
                                    }
                                }
                            }
                        }

                        if (TableEstoqueLogs.Rows.Count > 0)
                        {
                            for (int x = 0; x < TableEstoqueLogs.Rows.Count; x++)
                            {
                                // Each stock log line carries the sign chosen in the item loop and
                                // the quantity formatted with "n2", for example "+1.23".
                                log_.Inserir("UPDATE", "estoque", Convert.ToInt32(TableEstoqueLogs.Rows[x]["estoque_id"]), String.Empty, Formulario + "-E", Pedido.ToString(),
                                "(codigo=" + TableEstoqueLogs.Rows[x]["codigo"].ToString() + ") [quantidade]->" + TableEstoqueLogs.Rows[x]["sinal"].ToString() + Convert.ToDouble(TableEstoqueLogs.Rows[x]["quantidade"]).ToString("n2"));
                            }
                        }
                    }
                    catch
                    {
                        Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Informação", "ESTORNO REALIZADO COM SUCESSO, PORÉM HOUVE PROBLEMAS AO SALVAR LOGS DA EMPRESA!", ToolTipIcon.Info);
                    }
                }


                //enviar e-mail
                string titulo = "", mensagem = "";

                // The subject and body follow the model of the first cash movement: 12, 9, 1 or 0.
                // Any other model, or no cash movement at all, leaves both empty, and EnviarEmail
                // is still called with them.
                if (dtCaixaM.Rows.Count > 0)
                {
                    if (dtCaixaM.Rows[0]["modelo_nota"].ToString() == "12")
                    {
                        titulo = "Nota de Serviço";
                        mensagem = "* Pedido de venda: " + dtCaixaM.Rows[0]["pedido"] + " Nota de Serviço: " + dtCaixaM.Rows[0]["nota"] + "  estornado em " + DateTime.Now.ToString("dd/MM/yyyy") + " às " + DateTime.Now.ToString("HH:mm:ss");
                    }
                    else if (dtCaixaM.Rows[0]["modelo_nota"].ToString() == "9")
                    {
                        titulo = "Nota de Venda";
                        mensagem = "* Pedido de venda: " + dtCaixaM.Rows[0]["pedido"] + " NF-e: " + dtCaixaM.Rows[0]["nota"] + "  estornado em " + DateTime.Now.ToString("dd/MM/yyyy") + " às " + DateTime.Now.ToString("HH:mm:ss");
                    }
                    else if (dtCaixaM.Rows[0]["modelo_nota"].ToString() == "1")
                    {
                        titulo = "Nota de Venda";
                        mensagem = "* Pedido de venda: " + dtCaixaM.Rows[0]["pedido"] + " NF: " + dtCaixaM.Rows[0]["nota"] + "  estornado em " + DateTime.Now.ToString("dd/MM/yyyy") + " às " + DateTime.Now.ToString("HH:mm:ss");
                    }
                    else if (dtCaixaM.Rows[0]["modelo_nota"].ToString() == "0")
                    {
                        titulo = "Pedido de Venda";
                        mensagem = "* Pedido de venda: " + dtCaixaM.Rows[0]["pedido"] + "  estornado em " + DateTime.Now.ToString("dd/MM/yyyy") + " às " + DateTime.Now.ToString("HH:mm:ss");
                    }

                }

                utilitarios.EnviarEmail(titulo, mensagem, true);

                Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Informação", "ESTORNO REALIZADO COM SUCESSO!", ToolTipIcon.Info);

                // TrataFormularios is called at each end point: after blocked checks, after
                // success, and in the catch.
                TrataFormularios();
            }
            catch (Exception ex)
            {
                TrataFormularios();

                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
		
		/// <summary>
		/// Returns one produtos_lote update per lot entry of the order's items. The lotes field
		/// holds entries separated by '|', with fields separated by ';': field 1 is the quantity in
		/// invariant format and field 4 is the lot record id. operacao true subtracts the quantity
		/// and false adds it. For example, "2.5;…;…;…;31" on an item with operacao false adds 2.5
		/// to lot 31.
		/// </summary>
		public List<string> atualizaProdutoLote()
        {
            List<string> strconsulta_ = new List<string>();
            comandos_sql retorna = new comandos_sql();

            DataTable PedidoItens = new DataTable();
            PedidoItens.Merge(retorna.RetornaDataSet("SELECT codigo, lotes, operacao FROM pedido_item WHERE uso = 1 AND empresa_id = " + Empresa + " AND pedido = " + Pedido + " AND lotes <> '' ").Tables[0], true, MissingSchemaAction.Add);
            for (Int32 i = 0; i < PedidoItens.Rows.Count; i++)
            {
                string[] lotes = PedidoItens.Rows[i]["lotes"].ToString().Split('|');
                foreach (string lote in lotes)
                {
                    // Empty segments, such as the one after a trailing '|', are skipped.
                    if (!string.IsNullOrEmpty(lote))
                    {
                        string[] lote_ = lote.Split(';');
                        decimal quantidade_lote = Decimal.Parse(lote_[1], NumberStyles.Float, CultureInfo.InvariantCulture);
                        Int64 id_lote = Convert.ToInt64(lote_[4]);
                        strconsulta_.Add("UPDATE produtos_lote SET quantidade = quantidade " + (Convert.ToBoolean(PedidoItens.Rows[i]["operacao"].ToString()) == true ? "- " : "+ ") + quantidade_lote.ToString(CultureInfo.InvariantCulture) + " WHERE record_id = " + id_lote + "");
                    }
                }
            }
            return strconsulta_;
        }

        public void TrataFormularios()
        {
        }
        /// <summary>
        /// Throws when any active bill reached through the order's uso 14 cash movements, and
        /// ledger entries with contra false on the same nrocomum, has saldo below valor, meaning it
        /// is partly paid. For example, valor 100 with saldo 40 throws, while saldo 100 passes. A
        /// pedido that is not a number also throws, and that error is shown and passed on as well.
        /// </summary>
        public void ValidarEstorno(string pedido)
        {
            try
            {
                string sql = "SELECT distinct " +
                               " t.saldo, "+
                               " t.titulo, " +
                               " t.valor, " +
                               " t.record_id as id_titulo, t.nrocomum FROM " +
                               " titulos t, " +
                               " corrente c, " +
                               " caixa_movimento cx " +
                               " WHERE "+
                               " t.empresa_id ="+Empresa+
                               " AND "+
                               " t.empresa_id = c.empresa_id " +
                               " AND "+
                               " c.nrocomum = t.nrocomum " +
                               " AND "+
                               " c.contra=false "+
                               " AND "+
                               " t.situacao = true" +
                               " AND " +
                               " cx.empresa_id = t.empresa_id" +
                               " AND" +
                               " cx.uso = 14" +
                               " AND " +
                               " cx.pedido = "+Convert.ToInt64(pedido)+
                               " AND cx.pedido = c.pedido" +
                               " AND cx.titulo = t.titulo";
                // The query uses Consulta, the same object bgW1 uses, so this method should not
                // run while the workers are active.
                DataTable dt = Consulta.RetornaDataSet(sql).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if ((Convert.ToDouble(dt.Rows[i]["saldo"]) < Convert.ToDouble(dt.Rows[i]["valor"]))){
                            // The exception is shown just below and passed on, so the caller
                            // can stop the reversal.
                            throw new Exception("NÃO É POSSÍVEL ESTORNAR O PEDIDO, POIS O MESMO JÁ POSSUI TÍTULO BAIXADO!");
                        }
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                throw;
            }
            
        }
    }
}
