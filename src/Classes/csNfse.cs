/*
 * Cancels and sends RPS documents through a nota_servico client that is set up with the company
 * certificate, and records the outcome of each reply from the municipality. Both methods read
 * shared state on Principal.principal: company data from row 0, the environment from company
 * parameter 52, and the layout code gerador_nfse. They branch on that layout code (1, 2, 5 or 6)
 * because each layout names its reply elements differently. CancelaRPS loads the reply into a
 * DataSet. On a confirmed cancellation it marks the nota row inactive and starts a reversal
 * through estorno. EnviarRPS takes the next lot number from company parameter 50, sends the batch,
 * parses the reply with XmlDocument, and then updates the dtNFSe grid row, the nota table and the
 * lot counter. Both methods report through msg_erro, which they overwrite, and through tray
 * balloon tips.
 */
using System;
using System.Linq;
using System.Text;

using System.Drawing.Printing;

using System.Windows.Forms;

using System.IO;

using System.Data;
using System.Data.SqlClient;

using System.Xml;
using dataset;


namespace MonitorFiscal.Classes
{
    /// <summary>
    /// Keeps no state apart from its three public string fields. Every other input comes from
    /// Principal.principal, so dtDadosEmpresa (row 0), dtParametro46_47_52AmbienteNFe and dtNFSe
    /// must be loaded before either method runs.
    /// </summary>
    public class csNfse
    {
        /// <summary>
        /// Returns true when the reply confirms the cancellation or carries code E79; both cases
        /// start a reversal. Returns false after a client error, a refusal, an unreadable reply or
        /// an unmatched layout code. In those cases msg_erro holds the reason, but it is empty for
        /// an unmatched layout code and when only nfse.ErroRetorno was set. numero_nfse selects the
        /// note at the municipality and in the nota table. numero_rps, caixa_id and pedido are
        /// passed only to estorno.
        /// </summary>
        public bool CancelaRPS(int numero_nfse, int numero_rps, int caixa_id, int pedido)
        {
            // The wait cursor is set back to Arrow both in the finally block and before the last
            // return, so every exit restores it.
            Principal.principal.Cursor = Cursors.WaitCursor;
            nota_servico nfse = new nota_servico();
            certificado certificado = new certificado();
            // pega_certificado fills oCertificado, so it has to run before that value is handed to
            // nfse on the next line.
            certificado.pega_certificado();
            nfse.oCertificado = certificado.oCertificado;
            // Throws IndexOutOfRange if dtDadosEmpresa has no rows. That happens outside any try,
            // so the exception reaches the caller.
            nfse.MunicipioPrestador = Principal.principal.dtDadosEmpresa.Rows[0]["cidade"].ToString();
            nfse.GeradorXML = Principal.principal.gerador_nfse;

            // Parameter 52 sets the environment. When that row is absent, vAmbiente keeps whatever
            // value nota_servico already held.
            DataRow[] parametro52 = Principal.principal.dtParametro46_47_52AmbienteNFe.Select("item = 52");
            if (parametro52.Length > 0)
            {
                nfse.vAmbiente = Convert.ToInt32(parametro52[0]["campo_valor"]);
            }
            // Cleared before the call so that a message left by an earlier call on this instance
            // can't be read as this call's result.
            msg_erro = "";
            // The empty fourth argument is passed as is. The municipal registration, the
            // municipality code and cgc_cic all come from row 0 of dtDadosEmpresa.
            nfse.cancelamento(Principal.principal.dtDadosEmpresa.Rows[0]["inscricao_municipal"].ToString(), numero_nfse.ToString(), Principal.principal.dtDadosEmpresa.Rows[0]["codigo_municipio"].ToString(), "", Principal.principal.dtDadosEmpresa.Rows[0]["cgc_cic"].ToString());
            msg_erro = nfse.msg_erro;

            // If either field is set, parsing is skipped and the method returns false. msg_erro
            // then holds nfse.msg_erro, which may be empty when only ErroRetorno was filled.
            if (string.IsNullOrEmpty(msg_erro) & string.IsNullOrEmpty(nfse.ErroRetorno))
            {
                DataSet dt = new DataSet();

                try
                {
                    // ReadXml turns each repeating XML element into a DataTable named after the
                    // element. The lookups below index those tables by name and take row 0. An
                    // unreadable reply, a missing table or row throws, and the catch below turns
                    // that into a false result.
                    XmlTextReader xmlFile = new XmlTextReader(new StringReader(nfse.XMLRetorno));
                    dt.ReadXml(xmlFile);

                    // Switches on the layout code copied into nfse. A value other than 1, 2, 5 or
                    // 6 matches no case, leaves msg_erro empty, and ends in the final return
                    // false.
                    switch (nfse.GeradorXML)
                    {
                        case 1:
                            // Compared as text, so only the exact lowercase string "true" counts
                            // as success in this layout.
                            if (dt.Tables["CancelarNfseResposta"].Rows[0]["Sucesso"].ToString() == "true")
                            {
                                //Atualiza banco de dados
                                long retorno_banco = Principal.principal.ConsultaSQL.RetornaUpdate("UPDATE nota SET status = false WHERE uso = 12 AND empresa_id =  " + Principal.principal.Empresa + " AND numero = " + numero_nfse);
                                Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Atenção", "O RPS FOI CANCELADO NA PREFEITURA DE SEU MUNICÍPIO. O SISTEMA IRÁ ESTORNA-LO!", ToolTipIcon.Warning);
                                // Only the construction is used and the instance is not kept, so
                                // any work estorno does must be started by its constructor. The 12
                                // passed here matches the uso value in the update above.
                                estorno estorna = new estorno("MonitorFiscal", numero_rps.ToString(), 12, Principal.principal.Empresa, caixa_id, pedido);
                                // Only the true paths set nota_cancelada on the main form; this
                                // method never sets it back to false.
                                Principal.principal.nota_cancelada = true;
                                return true;
                            }
                            else
                            {
                                // Reads only the first MensagemRetorno row, so later messages in
                                // the same reply are ignored. A reply without this table throws,
                                // and the catch turns that into false.
                                string codigo = dt.Tables["MensagemRetorno"].Rows[0]["Codigo"].ToString();
                                string mensagem = dt.Tables["MensagemRetorno"].Rows[0]["Mensagem"].ToString();
                                string correcao = dt.Tables["MensagemRetorno"].Rows[0]["Correcao"].ToString();

                                msg_erro = "Código: " + codigo + "\n\n" +
                                           "Mensagem: " + mensagem + "\n\n" +
                                           "Correção: " + correcao;

                                // E79 takes the success path but skips the nota status update that
                                // a confirmed cancellation makes. It then starts the reversal and
                                // returns true.
                                if (codigo == "E79")
                                {
                                    Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Atenção", "O RPS FOI CANCELADO NA PREFEITURA DE SEU MUNICÍPIO. O SISTEMA IRÁ ESTORNA-LO!", ToolTipIcon.Warning);
                                    estorno estorna = new estorno("MonitorFiscal", numero_rps.ToString(), 12, Principal.principal.Empresa, caixa_id, pedido);
                                    Principal.principal.nota_cancelada = true;
                                    return true;
                                }
                                else
                                {
                                    Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Atenção", codigo + "-" + mensagem + "\n" + correcao, ToolTipIcon.Warning);
                                    return false;
                                }
                            }

                        case 2:
                            // Convert.ToBoolean accepts "true" or "false" in any letter case. Any
                            // other text throws FormatException, which the catch turns into false.
                            if (Convert.ToBoolean(dt.Tables["Cabecalho"].Rows[0]["Sucesso"]))
                            {
                                //Atualiza banco de dados
                                long retorno_banco = Principal.principal.ConsultaSQL.RetornaUpdate("UPDATE nota SET status = false WHERE uso = 12 AND empresa_id =  " + Principal.principal.Empresa + " AND numero = " + numero_nfse);
                                Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Atenção", "O RPS FOI CANCELADO NA PREFEITURA DE SEU MUNICÍPIO. O SISTEMA IRÁ ESTORNA-LO!", ToolTipIcon.Warning);
                                estorno estorna = new estorno("MonitorFiscal", numero_rps.ToString(), 12, Principal.principal.Empresa, caixa_id, pedido);
                                Principal.principal.nota_cancelada = true;
                                return true;
                            }
                            else
                            {
                                // The error table in this layout has no Correcao column, so the
                                // composed message has only two parts.
                                string codigo = dt.Tables["Erro"].Rows[0]["Codigo"].ToString();
                                string mensagem = dt.Tables["Erro"].Rows[0]["Mensagem"].ToString();

                                msg_erro = "Código: " + codigo + "\n\n" +
                                           "Mensagem: " + mensagem;

                                Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Atenção", codigo + "-" + mensagem, ToolTipIcon.Warning);
                                return false;
                            }
                        case 5:
                            // In this layout success is shown by the code K02 rather than by a
                            // flag. The lowercase "codigo" still finds the "Codigo" column,
                            // because DataColumnCollection falls back to a case-insensitive match.
                            if (dt.Tables["MensagemRetorno"].Rows[0]["codigo"].ToString() == "K02")
                            {
                                //Atualiza banco de dados
                                long retorno_banco = Principal.principal.ConsultaSQL.RetornaUpdate("UPDATE nota SET status = false WHERE uso = 12 AND empresa_id =  " + Principal.principal.Empresa + " AND numero = " + numero_nfse);
                                Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Atenção", "O RPS FOI CANCELADO NA PREFEITURA DE SEU MUNICÍPIO. O SISTEMA IRÁ ESTORNA-LO!", ToolTipIcon.Warning);
                                estorno estorna = new estorno("MonitorFiscal", numero_rps.ToString(), 12, Principal.principal.Empresa, caixa_id, pedido);
                                Principal.principal.nota_cancelada = true;
                                return true;
                            }
                            else
                            {
                                string codigo = dt.Tables["MensagemRetorno"].Rows[0]["Codigo"].ToString();
                                string mensagem = dt.Tables["MensagemRetorno"].Rows[0]["Mensagem"].ToString();
                                string correcao = dt.Tables["MensagemRetorno"].Rows[0]["Correcao"].ToString();

                                msg_erro = "Código: " + codigo + "\n\n" +
                                           "Mensagem: " + mensagem + "\n\n" +
                                           "Correção: " + correcao;

                                if (codigo == "E79")
                                {
                                    Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Atenção", "O RPS FOI CANCELADO NA PREFEITURA DE SEU MUNICÍPIO. O SISTEMA IRÁ ESTORNA-LO!", ToolTipIcon.Warning);
                                    estorno estorna = new estorno("MonitorFiscal", numero_rps.ToString(), 12, Principal.principal.Empresa, caixa_id, pedido);
                                    Principal.principal.nota_cancelada = true;
                                    return true;
                                }
                                else
                                {
                                    Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Atenção", codigo + "-" + mensagem + "\n" + correcao, ToolTipIcon.Warning);
                                    return false;
                                }
                            }

                        case 6:
                            //gerar o arquivo xml de erro
                            using (FileStream arquivo = File.Create(AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_servico\\envio\\xmlCancelamento.xml"))
                            {
                                StreamWriter escreve_txt = new StreamWriter(arquivo, Encoding.UTF8);
                                escreve_txt.Write(nfse.XMLRetorno);
                                escreve_txt.Flush();

                                escreve_txt.Close();
                                arquivo.Close();
                            }

                            // Contains guards the lookup, so a reply without a confirmation table
                            // falls through to the message check instead of throwing.
                            if (dt.Tables.Contains("infConfirmacaoCancelamento"))
                            {
                                // Here success is the text "1". Any other Sucesso value also falls
                                // through to the MensagemRetorno check below.
                                if (dt.Tables["infConfirmacaoCancelamento"].Rows[0]["Sucesso"].ToString() == "1")
                                {
                                    //Atualiza banco de dados
                                    long retorno_banco = Principal.principal.ConsultaSQL.RetornaUpdate("UPDATE nota SET status = false WHERE uso = 12 AND empresa_id =  " + Principal.principal.Empresa + " AND numero = " + numero_nfse);

                                    Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Atenção", "O RPS FOI CANCELADO NA PREFEITURA DE SEU MUNICÍPIO. O SISTEMA IRÁ ESTORNA-LO!", ToolTipIcon.Warning);
                                    estorno estorna = new estorno("MonitorFiscal", numero_rps.ToString(), 12, Principal.principal.Empresa, caixa_id, pedido);
                                    Principal.principal.nota_cancelada = true;
                                    return true;
                                }
                            }

                            if(dt.Tables.Contains("MensagemRetorno"))
                            {
                                string codigo = dt.Tables["MensagemRetorno"].Rows[0]["Codigo"].ToString();
                                string mensagem = dt.Tables["MensagemRetorno"].Rows[0]["Mensagem"].ToString();
                                string correcao = dt.Tables["MensagemRetorno"].Rows[0]["Correcao"].ToString();

                                msg_erro = "Código: " + codigo + "\n\n" +
                                           "Mensagem: " + mensagem + "\n\n" +
                                           "Correção: " + correcao;

                                if (codigo == "E79")
                                {
                                    Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Atenção", "O RPS FOI CANCELADO NA PREFEITURA DE SEU MUNICÍPIO. O SISTEMA IRÁ ESTORNA-LO!", ToolTipIcon.Warning);
                                    estorno estorna = new estorno("MonitorFiscal", numero_rps.ToString(), 12, Principal.principal.Empresa, caixa_id, pedido);
                                    Principal.principal.nota_cancelada = true;
                                    return true;
                                }
                                else
                                {
                                    Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Atenção", codigo + "-" + mensagem + "\n" + correcao, ToolTipIcon.Warning);
                                    return false;
                                }
                            }
                            else
                            {
                                // Neither table is present, so the method returns false with
                                // msg_erro still empty and the caller gets no reason text.
                                return false;
                            }
                    }
                }
                catch (Exception ex)
                {
                    // Logs the class name, message and stack trace through sql_padrao1 before
                    // msg_erro is replaced. The user sees only the fixed prefix plus ex.Message.
                    sql_padrao1 sql_Local = new sql_padrao1();
                    sql_Local.relata_erros(this.GetType().Name, ex.Message, "CancelaRPS()", ex.StackTrace);
                    msg_erro = "PROBLEMAS AO LER ARQUIVO DE RETORNO DO ARQUIVO DE CANCELAMENTO!" + "\n\n[Erro]\n" + ex.Message;
                }
                finally
                {
                    // finally also runs on each return inside the try, so the cursor is restored
                    // on the success paths too.
                    Principal.principal.Cursor = Cursors.Arrow;
                }
            }

            Principal.principal.Cursor = Cursors.Arrow;

            return false;
        }
        /// <summary>
        /// Sends xml as one batch under the next lot number. It then updates dtNFSe, the nota table
        /// and parameter 50 according to the layout code. It returns nothing; the outcome is left
        /// in msg_erro, in the grid row's situacao_nfse and in balloon tips. An exception from
        /// enviar_lote or from parsing the reply is not caught here and reaches the caller.
        /// </summary>
        public void EnviarRPS(int numero_rps, string xml)
        {
            msg_erro = "";
            // Cleared at the start of each call; nothing later in this class writes it.
            nome_arquivo_pendente = "";
            nota_servico nfse = new nota_servico();
            certificado certificado = new certificado();
            certificado.pega_certificado();
            nfse.oCertificado = certificado.oCertificado;

            nfse.mostrar_msgbox = false;

            int lote = -1;
            // Any failure here is swallowed and leaves lote at -1, which the check below reports.
            // That covers a missing item-50 row, a null value or non-numeric text. A stored
            // negative number is treated the same way.
            try
            {
                Principal.principal.StrSQL = "SELECT campo_valor FROM empresa_parametro WHERE item = 50 AND empresa_id=" + Principal.principal.Empresa;
                lote = Convert.ToInt32(Principal.principal.ConsultaSQL.RetornaDataSet(Principal.principal.StrSQL).Tables[0].Rows[0]["campo_valor"]);
            }
            catch
            { }
            // With no valid lot nothing is sent and the grid is not repainted. Only the balloon at
            // the end reports the problem.
            if (lote < 0)
            {
                msg_erro = "PARÂMETRO 50 QUE DEFINE A SEQUÊNCIA DO NÚMERO DE LOTE DO RPS NÃO CONSTA NA RELAÇÃO DE PARÂMETROS DA EMPRESA. ENTRE EM CONTATO COM A WELNOZO!";
            }
            else
            {
                nfse.MunicipioPrestador = Principal.principal.dtDadosEmpresa.Rows[0]["cidade"].ToString();
                DataRow[] parametro52 = Principal.principal.dtParametro46_47_52AmbienteNFe.Select("item = 52");
                if (parametro52.Length > 0)
                {
                    nfse.vAmbiente = Convert.ToInt32(parametro52[0]["campo_valor"]);
                }
                nfse.XMLRetorno = "";

                nfse.GeradorXML = Principal.principal.gerador_nfse;
                msg_erro = "";
                // Parameter 50 holds the last lot used, so the lot sent is one more: a stored 41
                // sends lot 42. The new value is written back only on the paths that update item
                // 50 below.
                lote++;
                // Both date arguments are DateTime.Now in the current culture's default format.
                // "1", 0 and 0 are fixed values, and the company's cgc_cic and municipal
                // registration come from row 0 of dtDadosEmpresa.
                nfse.enviar_lote(xml, DateTime.Now.ToString(), DateTime.Now.ToString(), "1", 0, 0, lote.ToString(), Principal.principal.dtDadosEmpresa.Rows[0]["cgc_cic"].ToString(), Principal.principal.dtDadosEmpresa.Rows[0]["inscricao_municipal"].ToString());

                // An empty reply skips all parsing; the else branch still advances parameter 50.
                if (!string.IsNullOrEmpty(nfse.XMLRetorno))
                {
                    XmlDocument doc = new XmlDocument();
                    // LoadXml throws on a malformed reply, and nothing in this method catches
                    // that.
                    doc.LoadXml(nfse.XMLRetorno);
                    string codigo = "", mensagem = "", correcao = "", recibo = "";
                    long numero_nfse = 0;
                    string protocolo_nfse = "";
                    bool retorno_nota = false;
                    string numLote = "";

                    // Each case fills codigo, mensagem and correcao on a refusal, or recibo,
                    // numero_nfse and protocolo_nfse on acceptance. The loops keep the values from
                    // the last matching element. For a layout code outside 1, 2, 5 and 6 all of
                    // these stay empty and the later switches match no case, so only motivo, lote
                    // and recibo of an existing grid row change.
                    switch (Principal.principal.gerador_nfse)
                    {
                        case 1:
                            // GetElementsByTagName compares the qualified name literally, so these
                            // replies must use exactly the ns2 and ns3 prefixes. Indexing [0] on a
                            // missing child gives null, and reading InnerText then throws.
                            XmlNodeList xmlTags4 = doc.GetElementsByTagName("ns2:MensagemRetorno");
                            foreach (XmlNode node4 in xmlTags4)
                            {
                                XmlElement element4 = (XmlElement)node4;
                                codigo = element4.GetElementsByTagName("ns2:Codigo")[0].InnerText;
                                mensagem = element4.GetElementsByTagName("ns2:Mensagem")[0].InnerText;
                                correcao = element4.GetElementsByTagName("ns2:Correcao")[0].InnerText;
                            }
                            // The lot reply is read only when no error code was found. recibo
                            // takes the Protocolo value, which is later used to query the lot.
                            if (string.IsNullOrEmpty(codigo))
                            {
                                xmlTags4 = doc.GetElementsByTagName("ns3:EnviarLoteRpsResposta");
                                foreach (XmlNode node4 in xmlTags4)
                                {
                                    XmlElement element4 = (XmlElement)node4;
                                    numLote = element4.GetElementsByTagName("ns3:NumeroLote")[0].InnerText;
                                    recibo = element4.GetElementsByTagName("ns3:Protocolo")[0].InnerText;
                                }
                            }
                            break;
                        case 2:
                            XmlNodeList xmlTags5 = doc.GetElementsByTagName("Cabecalho");
                            foreach (XmlNode node5 in xmlTags5)
                            {
                                XmlElement element5 = (XmlElement)node5;
                                // The last Cabecalho element decides. If there is none,
                                // retorno_nota stays false.
                                retorno_nota = Convert.ToBoolean(element5.GetElementsByTagName("Sucesso")[0].InnerText);
                            }

                            // This layout answers synchronously: on success the reply already
                            // carries the note number and the verification code.
                            if (retorno_nota)
                            {
                                xmlTags5 = doc.GetElementsByTagName("ChaveNFe");
                                foreach (XmlNode node5 in xmlTags5)
                                {
                                    XmlElement element5 = (XmlElement)node5;
                                    numero_nfse = Convert.ToInt64(element5.GetElementsByTagName("NumeroNFe")[0].InnerText);
                                    protocolo_nfse = element5.GetElementsByTagName("CodigoVerificacao")[0].InnerText;
                                }
                            }
                            else
                            {
                                xmlTags5 = doc.GetElementsByTagName("Erro");
                                foreach (XmlNode node5 in xmlTags5)
                                {
                                    XmlElement element5 = (XmlElement)node5;
                                    codigo = element5.GetElementsByTagName("Codigo")[0].InnerText;
                                    // Descricao fills mensagem. This layout gives no correction
                                    // text, so correcao stays empty.
                                    mensagem = element5.GetElementsByTagName("Descricao")[0].InnerText;
                                }
                            }
                            break;
                        case 5:
                            XmlNodeList xmlTags6 = doc.GetElementsByTagName("MensagemRetorno");
                            foreach (XmlNode node6 in xmlTags6)
                            {
                                XmlElement element6 = (XmlElement)node6;
                                codigo = element6.GetElementsByTagName("Codigo")[0].InnerText;
                                mensagem = element6.GetElementsByTagName("Mensagem")[0].InnerText;
                            }

                            xmlTags6 = doc.GetElementsByTagName("InfNfse");
                            foreach (XmlNode node6 in xmlTags6)
                            {
                                XmlElement element6 = (XmlElement)node6;
                                // Convert.ToInt32 limits the note number to the int range even
                                // though numero_nfse is a long, so a larger value throws
                                // OverflowException.
                                numero_nfse = Convert.ToInt32(element6.GetElementsByTagName("Numero")[0].InnerText);
                                protocolo_nfse = element6.GetElementsByTagName("CodigoVerificacao")[0].InnerText;
                            }

                            // In this layout E2 is handled exactly like no code. The same holds in
                            // the status and database updates that follow.
                            if (string.IsNullOrEmpty(codigo) || codigo == "E2")
                            {
                                xmlTags6 = doc.GetElementsByTagName("EnviarLoteRpsSincronoResposta");
                                foreach (XmlNode node6 in xmlTags6)
                                {
                                    XmlElement element6 = (XmlElement)node6;
                                    numLote = element6.GetElementsByTagName("NumeroLote")[0].InnerText;
                                    recibo = element6.GetElementsByTagName("Protocolo")[0].InnerText;
                                }
                            }
                            break;
                        case 6:
                            XmlNodeList xmlTags9 = doc.GetElementsByTagName("EnviarLoteRpsResposta");
                            codigo = "";
                            // The try ends the loop at the first missing child. If Codigo and
                            // Mensagem are present but Correcao is not, codigo and mensagem keep
                            // their text and correcao stays empty. If Codigo itself is missing,
                            // codigo stays empty and the lot and protocol are read next.
                            try
                            {
                                foreach (XmlNode node9 in xmlTags9)
                                {
                                    XmlElement element9 = (XmlElement)node9;
                                    codigo = element9.GetElementsByTagName("Codigo")[0].InnerText;
                                    mensagem = element9.GetElementsByTagName("Mensagem")[0].InnerText;
                                    correcao = element9.GetElementsByTagName("Correcao")[0].InnerText;
                                }
                            }
                            catch
                            {
                            }
                            if (string.IsNullOrEmpty(codigo))
                            {
                                xmlTags9 = doc.GetElementsByTagName("EnviarLoteRpsResposta");
                                foreach (XmlNode node9 in xmlTags9)
                                {
                                    XmlElement element9 = (XmlElement)node9;
                                    numLote = element9.GetElementsByTagName("NumeroLote")[0].InnerText;
                                    recibo = element9.GetElementsByTagName("Protocolo")[0].InnerText;
                                }
                            }
                            break;
                    }

                    //atualiza nota
                    comandos_sql atualiza = new comandos_sql();

                    // Finds the grid row for this RPS in the shared dtNFSe table by its numero_rps
                    // column.
                    DataRow[] rows = Principal.principal.dtNFSe.Select("numero_rps = " + numero_rps);
                    if (rows.Length == 0)
                    {
                        DataTable dtNota = new DataTable();
                        dtNota.Merge(Principal.principal.ConsultaSQL.RetornaDataSet("SELECT n.nota, n.numero,n.data_emissao as emissao, n.serie, n.lote_nfe, n.recibo_nfe, d.nome as tomador, n.total, de.cidade, dc.descricao as email, n.motivo_erro_retorno_nfe, n.protocolo_nfe,n.status,n.email as email_enviado " +
                                                                                " FROM nota n, diversos d LEFT JOIN diversos_contatos dc ON d.record_id = dc.empresa_id, diversos_enderecos de " +
                                                                                " WHERE d.record_id = n.cliente_id AND d.record_id  = de.empresa_id AND de.tipo_endereco = 1 AND " +
                                                                                " dc.tipo = 3 and dc.local = 1  AND n.empresa_id = " + Principal.principal.Empresa + " AND n.uso = 12 and nota = " + numero_rps + " ORDER BY nota DESC").Tables[0]);

                        rows = Principal.principal.dtNFSe.Select("numero_rps = " + numero_rps);

                        // In this branch only the row's motivo and situacao are set. lote_nfse and
                        // recibo_nfse are left as they were.
                        if (rows.Length > 0)
                        {
                            if (!string.IsNullOrEmpty(codigo)) rows[0]["motivo_erro_retorno_nfse"] = codigo + "-" + mensagem + "\n" + correcao;

                            if (string.IsNullOrEmpty(codigo) || codigo == "E2")
                            {
                                switch (Principal.principal.gerador_nfse)
                                {
                                    case 1:
                                        rows[0]["situacao_nfse"] = "TRANSMITIDA - PROTOCOLANDO";
                                        break;
                                    case 2:
                                        rows[0]["situacao_nfse"] = "FECHADA";
                                        rows[0]["numero_nfse"] = numero_nfse;
                                        rows[0]["protocolo_nfse"] = protocolo_nfse;
                                        break;
                                    case 5:
                                        rows[0]["situacao_nfse"] = "FECHADA";
                                        rows[0]["numero_nfse"] = numero_nfse;
                                        rows[0]["protocolo_nfse"] = protocolo_nfse;
                                        break;
                                    case 6:
                                        rows[0]["situacao_nfse"] = "TRANSMITIDA - PROTOCOLANDO";
                                        break;
                                }
                            }
                            else
                                rows[0]["situacao_nfse"] = "ERRO NA TRANSMISSÃO";
                        }
                    }
                    else
                    {
                        // Clears any earlier error text when the reply carried no code.
                        if (codigo != "")
                            rows[0]["motivo_erro_retorno_nfse"] = codigo + "-" + mensagem + "\n" + correcao;
                        else
                            rows[0]["motivo_erro_retorno_nfse"] = "";

                        // The grid row gets the incremented lot even on paths that do not write it
                        // to parameter 50.
                        rows[0]["lote_nfse"] = lote;
                        rows[0]["recibo_nfse"] = recibo;
                        if (string.IsNullOrEmpty(codigo) || codigo == "E2")
                        {
                            // Layouts 2 and 5 close the note at once. Layouts 1 and 6 still need
                            // the lot query, so they stay at TRANSMITIDA - PROTOCOLANDO.
                            switch (Principal.principal.gerador_nfse)
                            {
                                case 2:
                                    rows[0]["situacao_nfse"] = "FECHADA";
                                    rows[0]["numero_nfse"] = numero_nfse;
                                    rows[0]["protocolo_nfse"] = protocolo_nfse;
                                    break;
                                case 1:
                                    rows[0]["situacao_nfse"] = "TRANSMITIDA - PROTOCOLANDO";
                                    break;
                                case 5:
                                    rows[0]["situacao_nfse"] = "FECHADA";
                                    rows[0]["numero_nfse"] = numero_nfse;
                                    rows[0]["protocolo_nfse"] = protocolo_nfse;
                                    break;
                                case 6:
                                    rows[0]["situacao_nfse"] = "TRANSMITIDA - PROTOCOLANDO";
                                    break;
                            }
                        }
                        else
                            rows[0]["situacao_nfse"] = "ERRO NA TRANSMISSÃO";
                    }

                    // Database writes for each layout. The grid row above is already updated in
                    // memory, whatever happens here.
                    switch (Principal.principal.gerador_nfse)
                    {
                        // This layout never writes parameter 50, so the next call computes the
                        // same lot number again.
                        case 2:
                            if (retorno_nota)
                            {
                                Principal.principal.StrSQL = "UPDATE nota SET motivo_erro_retorno_nfe = '', numero=" + numero_nfse + ",protocolo_nfe='" + protocolo_nfse.Replace("'", "''") + "'  WHERE modelo_nota=12 AND nota=" + numero_rps + " AND empresa_id= " + Principal.principal.Empresa;
                                long retorno_update = Principal.principal.ConsultaSQL.RetornaUpdate(Principal.principal.StrSQL);
                            }
                            else
                            {
                                // Trim drops the trailing newline when correcao is empty. Single
                                // quotes are doubled so the text stays inside its SQL string
                                // literal.
                                string motivo_erro_retorno = (codigo + "-" + mensagem + "\n" + correcao).Trim();
                                Principal.principal.StrSQL = "UPDATE nota SET motivo_erro_retorno_nfe = '" + motivo_erro_retorno.Replace("'", "''") + "'  WHERE modelo_nota=12 AND nota=" + numero_rps + " AND empresa_id= " + Principal.principal.Empresa;
                                long retorno_update = Principal.principal.ConsultaSQL.RetornaUpdate(Principal.principal.StrSQL);
                            }
                            break;
                        case 1:
                            //atualiza número do lote no banco
                            if (codigo == "E315")
                                msg_erro = "PROBLEMAS DE CRL DO CERTIFICADO DIGITAL. VERIFIQUE SE O SEU CERTIFICADO NÃO ESTÁ DESATUALIZADO, OU PASSOU DO PRAZO OU ESTÁ OBSOLETO!";
                            else
                            {
                                if (!string.IsNullOrEmpty(codigo))
                                    msg_erro = codigo + "-" + mensagem + "\n" + correcao;
                                else
                                    msg_erro = "";
                            }

                            // Only an accepted send stores the lot in parameter 50 and starts the
                            // lot query. A refused send leaves parameter 50 unchanged, so the next
                            // attempt reuses this lot number.
                            if (string.IsNullOrEmpty(codigo))
                            {
                                Principal.principal.StrSQL = "UPDATE empresa_parametro SET campo_valor=" + lote + " WHERE item=50 AND empresa_id=" + Principal.principal.Empresa;
                                long retorno_update = Principal.principal.ConsultaSQL.RetornaUpdate(Principal.principal.StrSQL);
                                //motivo do erro 

                                string motivo_erro_retorno = (codigo + "-" + mensagem + "\n" + correcao).Trim();
                                // When no MensagemRetorno was found all three parts are empty, so
                                // the text is "-\n". Trim turns that into "-", and it is stored as
                                // an empty string.
                                if (motivo_erro_retorno == "-") motivo_erro_retorno = "";
                                //atualiza a nota com os descritivos
                                Principal.principal.StrSQL = "UPDATE nota SET lote_nfe =" + lote + ", recibo_nfe = '" + recibo.Replace("'", "''") + "', motivo_erro_retorno_nfe = '" + motivo_erro_retorno.Replace("'", "''") + "'  WHERE modelo_nota=12 AND nota=" + numero_rps + " AND empresa_id= " + Principal.principal.Empresa;
                                retorno_update = Principal.principal.ConsultaSQL.RetornaUpdate(Principal.principal.StrSQL);

                                //faz a consulta do lote para protocolar
                                Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Informação", "RPS TRANSMITIDO COM SUCESSO. TENTANDO PROTOCOLAR. AGUARDE!", ToolTipIcon.Info);
                                // esperar is raised on the main form before ChamaConsultaLote is
                                // called with the protocol from the reply and the RPS number.
                                Principal.principal.esperar = true;

                                Principal.principal.ChamaConsultaLote(recibo, numero_rps);
                            }
                            break;
                        case 5:
                            //atualiza número do lote no banco
                            if (codigo == "E315")
                                msg_erro = "PROBLEMAS DE CRL DO CERTIFICADO DIGITAL. VERIFIQUE SE O SEU CERTIFICADO NÃO ESTÁ DESATUALIZADO, OU PASSOU DO PRAZO OU ESTÁ OBSOLETO!";
                            else
                            {
                                if (!string.IsNullOrEmpty(codigo))
                                    msg_erro = codigo + "-" + mensagem + "\n" + correcao;
                                else
                                    msg_erro = "";
                            }

                            // Parameter 50 is written here before the code is checked, so a
                            // refused send still uses up the lot number.
                            Principal.principal.StrSQL = "UPDATE empresa_parametro SET campo_valor=" + lote + " WHERE item=50 AND empresa_id=" + Principal.principal.Empresa;
                            long retorno_update2 = Principal.principal.ConsultaSQL.RetornaUpdate(Principal.principal.StrSQL);

                            if (string.IsNullOrEmpty(codigo) || codigo == "E2")
                            {
                                //gerar o arquivo xml de retorno de envio de nota
                                XmlNodeList comp_nfse = doc.GetElementsByTagName("CompNfse");

                                // Example: RPS 15, note 230 and verification code AB/12 give
                                // RPS_15_Nota230_codVerificacao_AB12.xml. Only "/" is removed from
                                // the code, and File.Create overwrites a file with the same name.
                                using (FileStream arquivo = File.Create(Principal.principal.caminho_enviados + "RPS_" + numero_rps + "_Nota" + numero_nfse + "_codVerificacao_" + protocolo_nfse.Replace("/", "") + ".xml"))
                                {
                                    StreamWriter escreve_txt = new StreamWriter(arquivo, Encoding.UTF8);
                                    // Only the first CompNfse element is saved. If the reply has
                                    // none, comp_nfse[0] is null, and this call throws after
                                    // File.Create has already made the file.
                                    escreve_txt.Write(comp_nfse[0].OuterXml);
                                    escreve_txt.Flush();

                                    escreve_txt.Close();
                                    arquivo.Close();
                                }

                                // For E2 the stored text keeps the code, "E2-" followed by the
                                // message, while the note is still saved with its number and
                                // verification code.
                                string motivo_erro_retorno = (codigo + "-" + mensagem + "\n" + correcao).Trim();
                                if (motivo_erro_retorno == "-") motivo_erro_retorno = "";
                                //atualiza a nota com os descritivos
                                Principal.principal.StrSQL = "UPDATE nota SET numero=" + numero_nfse + ",protocolo_nfe='" + protocolo_nfse.Replace("'", "''") + "', lote_nfe =" + lote + ", recibo_nfe = '" + recibo.Replace("'", "''") + "', motivo_erro_retorno_nfe = '" + motivo_erro_retorno.Replace("'", "''") + "'  WHERE modelo_nota=12 AND nota=" + numero_rps + " AND empresa_id= " + Principal.principal.Empresa;
                                retorno_update2 = Principal.principal.ConsultaSQL.RetornaUpdate(Principal.principal.StrSQL);
                                Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Informação", "RPS TRANSMITDO COM SUCESSO. AGUARDE!", ToolTipIcon.Info);
                                Principal.principal.esperar = true;
                            }
                            else
                            {
                                // MessageBox.Show blocks until the user dismisses it. msg_erro is
                                // shown again as a balloon at the end of the method.
                                MessageBox.Show(codigo + " - " + mensagem + "\n" + correcao);
                            }
                            break;
                        case 6:
                            //atualiza número do lote no banco
                            if (codigo == "E315")
                                msg_erro = "PROBLEMAS DE CRL DO CERTIFICADO DIGITAL. VERIFIQUE SE O SEU CERTIFICADO NÃO ESTÁ DESATUALIZADO, OU PASSOU DO PRAZO OU ESTÁ OBSOLETO!";
                            else
                            {
                                if (!string.IsNullOrEmpty(codigo))
                                    msg_erro = codigo + "-" + mensagem + "\n" + correcao;
                                else
                                    msg_erro = "";
                            }

                            // Same flow as layout 1, except that no lot query starts here and a
                            // refusal also opens a message box.
                            if (string.IsNullOrEmpty(codigo))
                            {
                                Principal.principal.StrSQL = "UPDATE empresa_parametro SET campo_valor=" + lote + " WHERE item=50 AND empresa_id=" + Principal.principal.Empresa;
                                long retorno_update = Principal.principal.ConsultaSQL.RetornaUpdate(Principal.principal.StrSQL);
                                //motivo do erro 

                                string motivo_erro_retorno = (codigo + "-" + mensagem + "\n" + correcao).Trim();
                                if (motivo_erro_retorno == "-") motivo_erro_retorno = "";
                                //atualiza a nota com os descritivos
                                Principal.principal.StrSQL = "UPDATE nota SET lote_nfe =" + lote + ", recibo_nfe = '" + recibo.Replace("'", "''") + "', motivo_erro_retorno_nfe = '" + motivo_erro_retorno.Replace("'", "''") + "'  WHERE modelo_nota=12 AND nota=" + numero_rps + " AND empresa_id= " + Principal.principal.Empresa;
                                retorno_update = Principal.principal.ConsultaSQL.RetornaUpdate(Principal.principal.StrSQL);

                                Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Informação", "RPS TRANSMITIDO COM SUCESSO. TENTANDO PROTOCOLAR. AGUARDE!", ToolTipIcon.Info);
                                Principal.principal.esperar = true;
                            }
                            else
                            {
                                MessageBox.Show(codigo + " - " + mensagem + "\n" + correcao);
                            }
                            break;
                    }
                }
                else
                {
                    // An empty reply still advances parameter 50, so the lot number is used up
                    // even though nothing came back.
                    Principal.principal.StrSQL = "UPDATE empresa_parametro SET campo_valor=" + lote + " WHERE item=50 AND empresa_id=" + Principal.principal.Empresa;
                    long retorno_update = Principal.principal.ConsultaSQL.RetornaUpdate(Principal.principal.StrSQL);

                    Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Informação", "O SERVIDOR DA PREFEITURA NÃO RETORNOU NADA!", ToolTipIcon.Info);
                }
                // Repaints the grid after every send that passed the lot check, including the
                // empty-reply path.
                Principal.principal.PintaGridNFSe();
            }

            // Hyphens are removed before the test, so a message made only of "-" and whitespace
            // shows no balloon. The missing-parameter-50 message is also shown through this
            // balloon.
            if (!string.IsNullOrEmpty(msg_erro.Replace("-", "").Trim())) Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Informação", msg_erro, ToolTipIcon.Info);
        }

        /// <summary>
        /// Result text of the last call on this instance. Each public method overwrites it at the
        /// start, and callers read it after the call returns.
        /// </summary>
        public string msg_erro = "";
        public string msg_erro_fecha = "";
        /// <summary>
        /// Cleared at the start of EnviarRPS; nothing else in this class writes it.
        /// </summary>
        public string nome_arquivo_pendente = "";
    }
}
