/*
 * Runs SQL for the program through one of two paths, chosen by the main form's banco_local flag:
 * directly against a PostgreSQL server through Npgsql, or through the web service client conecta.
 * The constructor prepares only the chosen path. For the local path it builds connString from the
 * form's fields. For the remote path it probes two servers over TCP and points conecta at the one
 * that answers. Local calls open a new connection each time and close it in finally. Remote
 * results arrive as GZip-compressed XML, which BytesToDataSet turns back into a DataSet.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Ionic.Zlib;
using System.IO;
using System.Net.Sockets;
using System.Net;
using System.Net.NetworkInformation;


namespace MonitorFiscal.Classes
{
    public class comandos_sql
    {
        
        public NpgsqlTransaction transaction;
        /// <summary>
        /// Only the local branch of the constructor fills this, so it stays null when banco_local
        /// is false.
        /// </summary>
        public string connString = null;
        /// <summary>
        /// Each local call replaces this with a new connection and disposes it before returning, so
        /// between calls it holds a disposed object.
        /// </summary>
        public NpgsqlConnection con = new NpgsqlConnection();
        public wsConectaWelnozo.conecta_prosolnet conecta = new wsConectaWelnozo.conecta_prosolnet();
        /// <summary>
        /// Applied as CommandTimeout on the commands that set it, which Npgsql reads as seconds.
        /// </summary>
        public int Timeout = 9000000;
        
        public comandos_sql()
        {
            //CONECTA WELNOZO WEBSERVICE//
            var proxy = new System.Net.WebProxy();
            proxy.Credentials = new System.Net.NetworkCredential();
            conecta.Proxy = proxy;
            string Endereco = "";
            int Porta = 0;
            Socket sock = null;
            
            // Remote mode probes the first server and, on SocketException, the second. It then
            // attaches the service credentials and a 20-second timeout.
            if (!Principal.principal.banco_local)
            {
                #region Conectando na internet
                try
                {
                    //----url prosolnet------------//
                    //----IP-----//
                    Endereco = "servidor1.example";
                    //------PORTA---------//
                    Porta = 2020;
                    // The probe goes to whatever RedirecionaUrl returns, with host and port read
                    // back from that Uri, so a redirection changes which endpoint is tested.
                    Uri destino = new Uri(utilitarios.RedirecionaUrl("http://" + Endereco + ":" + Porta));
                    Endereco = destino.Host;
                    Porta = destino.Port;
                    var addresses = Dns.GetHostAddresses(Endereco);
                    // Only the first address DNS returns is tried.
                    IPAddress startWithIp = addresses[0];
                    //---------SOCKET----------//
                    sock = new System.Net.Sockets.Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    IAsyncResult result = sock.BeginConnect(startWithIp, Porta, null, null);

                    // Waits at most 1000 ms for the connection. The socket is only a reachability
                    // test, carries no data and is closed in finally.
                    bool success = result.AsyncWaitHandle.WaitOne(1000, true);

                    if (success)
                    {
                        conecta.Url = "http://servidor1.example:2020/conecta_prosolnet.asmx";
                    }
                    else
                    {
                        // A timed-out probe is turned into a SocketException, so a slow server and
                        // a refusing one take the same fallback path.
                        throw new SocketException();
                    }
                }
                catch (SocketException ex1)
                {
                    // The fallback server is probed the same way, also with a 1000 ms limit.
                    try
                    {
                        //----url prosolnet2------------//
                        //----IP-----//
                        Endereco = "servidor2.example";
                        //------PORTA---------//
                        Porta = 443;
                        Uri destino = new Uri(utilitarios.RedirecionaUrl("http://" + Endereco + ":" + Porta));
                        Endereco = destino.Host;
                        Porta = destino.Port;
                        var addresses = Dns.GetHostAddresses(Endereco);
                        IPAddress startWithIp = addresses[0];
                        //---------SOCKET----------//
                        sock = new System.Net.Sockets.Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        IAsyncResult result = sock.BeginConnect(startWithIp, Porta, null, null);

                        bool success = result.AsyncWaitHandle.WaitOne(1000, true);

                        if (success)
                        {
                            conecta.Url = "https://servidor2.example/conecta_prosolnet.asmx";
                        }
                    }
                    catch (SocketException ex2)
                    {
                        // When both probes fail, only this message box reports it. The constructor
                        // goes on, conecta keeps whatever Url it already had, and the object is
                        // still created.
                        MessageBox.Show("Servidor fora do ar!\nServidor1:" + ex1.Message + "\nServidor2:" + ex2.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // sock holds the last socket created, so after a fallback this closes the
                    // second probe's socket.
                    if (sock != null)
                        sock.Close();
                }
                //----CONFIGURA SEGURANÇA DO WEB SERVICE------//
                wsConectaWelnozo.SegurancaAutenticadaWelnozoNet seguranca = new wsConectaWelnozo.SegurancaAutenticadaWelnozoNet();
                seguranca.Senha = "SENHA_DO_SERVICO".ToString();
                conecta.SegurancaAutenticadaWelnozoNetValue = seguranca;
                // This is 20 seconds, but every remote query below raises conecta.Timeout to
                // 9000000 before calling the service.
                conecta.Timeout = 20000;
                #endregion
            }
            //config banco local
            if (Principal.principal.banco_local)
            {
                // Built once from the trimmed form fields, so later edits to those fields only
                // take effect in a new comandos_sql.
                connString = "DATABASE=" + Principal.principal.txtBaseDados.Text.Trim();
                connString += ";SERVER=" + Principal.principal.txtIP.Text.Trim();
                connString += ";PORT=" + Principal.principal.txtPorta.Text.Trim();
                connString += ";UID=" + Principal.principal.txtUsurio.Text.Trim();
                connString += ";PASSWORD=" + Principal.principal.txtSenhaUsuario.Text.Trim();
                if (Principal.principal.chSSL.Checked)
                    connString += ";SslMode=Require";
                // With Pooling=False, each Open below makes a new physical connection, which fits
                // the open-per-call pattern of these methods.
                connString += ";ClientEncoding=UNICODE;Pooling=False;TrustServerCertificate=true";
            }
        }
        /// <summary>
        /// Runs one query and returns its tables. In local mode every failure is rethrown as a
        /// plain Exception with a message for the user. In remote mode a failure is shown in a
        /// message box and a DataSet with one empty table is returned instead.
        /// </summary>
        public DataSet RetornaDataSet(string str_)
        {
            if (Principal.principal.banco_local)
            {
                con = new NpgsqlConnection(connString);
                NpgsqlCommand cmd = new NpgsqlCommand();
                try
                {
                    DataSet ds = new DataSet();
                    con.Open();
                    cmd.Connection = con;
                    cmd.CommandText = str_;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandTimeout = Timeout;
                    NpgsqlDataAdapter da = new NpgsqlDataAdapter();
                    da.SelectCommand = cmd;
                    da.Fill(ds);
                    return ds;
                }
                catch (TimeoutException ex)
                {
                    throw new Exception("Ocorreu um erro de conexão!\n\nComo resolver?\n\n-Tente Novamente!\n-Verifique se o cabo de rede está conectado.\n-Verifique com seu técnico responsável se a rede de sua empresa está normal.\n-Entre em contato com o seu provedor de internet para verificar se sua empresa está conectada à internet.");
                }
                catch (NpgsqlException ex)
                {
                    // A connection failure is recognised only by this message text; any other
                    // database error keeps its own message behind a prefix.
                    if (ex.Message.ToString().Contains("Failed to establish a connection to"))
                        throw new Exception("Ocorreu um erro de conexão!\n\nComo resolver?\n\n-Tente Novamente!\n-Verifique se o cabo de rede está conectado.\n-Verifique com seu técnico responsável se a rede de sua empresa está normal.\n-Entre em contato com o seu provedor de internet para verificar se sua empresa está conectada à internet.");
                    else
                        throw new Exception("ERRO BANCO DE DADOS: " + ex.Message.ToString());
                }
                catch (Exception ex)
                {
                    throw new Exception("ERRO RUNTIME: " + ex.Message.ToString());
                }
                finally
                {
                    con.Close();
                    con.Dispose();
                    cmd.Dispose();

                }
            }
            else
            {
                try
                {
                    conecta.Timeout = 9000000;
                    DataSet ds = new DataSet("ds");
                    // banco_select returns compressed bytes, and Merge copies the decoded tables
                    // into the named DataSet. If decoding gives null, Merge throws and control
                    // goes to the catch below.
                    ds.Merge(BytesToDataSet(conecta.banco_select(str_)));
                    if (ds == null)
                    {
                        ds = new DataSet();
                        DataTable dtResult = ds.Tables.Add("nulo");
                    }
                    // AcceptChanges marks the merged rows Unchanged, so the caller sees no pending
                    // edits.
                    ds.AcceptChanges();
                    return ds;
                }
                catch (Exception ex)
                {
                    // Errors whose message contains dataSet are not shown; either way the method
                    // falls through to the empty result.
                    if (!ex.Message.Contains("dataSet"))
                        MessageBox.Show(ex.Message + "\n" + conecta.PegaErro(), "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // The fallback is one empty table named nulo, so callers can read Tables[0]
                // without a null check.
                DataSet ds1 = new DataSet("ds");
                ds1 = new DataSet();
                DataTable dt = ds1.Tables.Add("nulo");
                return ds1;
            }
        }
        /// <summary>
        /// Joins the statements with ';' and sends them as one command. The adapter adds one table
        /// for each statement that returns rows, named Table, Table1 and so on.
        /// </summary>
        public DataSet RetornaDataSet(List<string> str_)
        {
            if (Principal.principal.banco_local)
            {
                con = new NpgsqlConnection(connString);
                NpgsqlCommand cmd = new NpgsqlCommand();
                try
                {
                    DataSet ds = new DataSet();
                    con.Open();
                    cmd.Connection = con;
                    cmd.CommandText = string.Join(";", str_);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandTimeout = Timeout;
                    NpgsqlDataAdapter da = new NpgsqlDataAdapter();
                    da.SelectCommand = cmd;
                    // With Upsert, incoming values overwrite the current version of any row that
                    // matches on primary key.
                    da.FillLoadOption = LoadOption.Upsert;
                    da.Fill(ds);
                    return ds;
                }
                catch (TimeoutException ex)
                {
                    throw new Exception("Ocorreu um erro de conexão!\n\nComo resolver?\n\n-Tente Novamente!\n-Verifique se o cabo de rede está conectado.\n-Verifique com seu técnico responsável se a rede de sua empresa está normal.\n-Entre em contato com o seu provedor de internet para verificar se sua empresa está conectada à internet.");
                }
                catch (PostgresException ex)
                {
                    if (ex.MessageText.ToString().Contains("Failed to establish a connection to"))
                        throw new Exception("Ocorreu um erro de conexão!\n\nComo resolver?\n\n-Tente Novamente!\n-Verifique se o cabo de rede está conectado.\n-Verifique com seu técnico responsável se a rede de sua empresa está normal.\n-Entre em contato com o seu provedor de internet para verificar se sua empresa está conectada à internet.");
                    else
                        throw new Exception("ERRO BANCO DE DADOS: " + ex.Message.ToString());
                }
                catch (Exception ex)
                {
                    throw new Exception("ERRO RUNTIME: " + ex.Message.ToString());
                }
                finally
                {
                    con.Close();
                    con.Dispose();
                    cmd.Dispose();

                }
            }
            else
            {
                // There is no try here, so a service failure reaches the caller. Bytes that cannot
                // be decoded give the single nulo table instead.
                conecta.Timeout = 9000000;
                DataSet ds = new DataSet("ds");
                DataSet recebido = BytesToDataSet(conecta.banco_select_multiplo(str_.ToArray()));
                if (recebido == null)
                {
                    ds = new DataSet();
                    DataTable dtResult = ds.Tables.Add("nulo");
                }
                else
                    ds.Merge(recebido);
                ds.AcceptChanges();
                return ds;
            }
        }
        /// <summary>
        /// Always goes through the web service, whatever banco_local is set to, with the same
        /// decoding and nulo fallback as the list overload of RetornaDataSet.
        /// </summary>
        public DataSet Retorna_versao(string str_)
        {
                conecta.Timeout = 9000000;
                DataSet ds = new DataSet("ds");
                DataSet recebido = BytesToDataSet(conecta.banco_select(str_));
                if (recebido == null)
                {
                    ds = new DataSet();
                    DataTable dtResult = ds.Tables.Add("nulo");
                }
                else
                    ds.Merge(recebido);
                ds.AcceptChanges();
                return ds;
        }
        /// <summary>
        /// Returns the first column of the first row as a long. If the query has no rows,
        /// ExecuteScalar gives null and Convert.ToInt64 turns it into 0; a non-numeric value is
        /// rethrown with the ERRO RUNTIME prefix.
        /// </summary>
        public long RetornaScalar(string str_)
        {
            if (Principal.principal.banco_local)
            {
                con = new NpgsqlConnection(connString);
                try
                {
                    if (con.State != System.Data.ConnectionState.Open)
                    {
                        con.Open();
                    }
                    IDbCommand dbcmd = con.CreateCommand();
                    dbcmd.CommandText = str_;
                    dbcmd.CommandType = System.Data.CommandType.Text;
                    // Timeout is not applied to this command, so it keeps the provider's default
                    // command timeout.
                    return Convert.ToInt64(dbcmd.ExecuteScalar());
                }
                catch (NpgsqlException ex)
                {
                    throw new Exception("ERRO BANCO DE DADOS: " + ex.Message.ToString());
                }
                catch (Exception ex)
                {
                    throw new Exception("ERRO RUNTIME: " + ex.Message.ToString());
                }
                finally
                {
                    con.Close();
                    con.Dispose();
                }
            }
            else
            {
                conecta.Timeout = 9000000;
                // There is no try around this call, so service errors reach the caller unchanged.
                return conecta.banco_scalar(str_);
            }

        }
        /// <summary>
        /// Returns the affected-row count from ExecuteNonQuery. total starts at 0, so it equals
        /// that count. In remote mode a failure shows a message box and gives 0, which looks the
        /// same as a statement that changed no rows.
        /// </summary>
        public long RetornaUpdate(string str_)
        {
            if (Principal.principal.banco_local)
            {
                con = new NpgsqlConnection(connString);
                long executados = 0;
                long total = 0;
                try
                {
                    if (con.State != System.Data.ConnectionState.Open)
                    {
                        con.Open();
                    }
                    IDbCommand dbcmd = con.CreateCommand();
                    dbcmd.CommandText = str_;
                    dbcmd.CommandType = System.Data.CommandType.Text;
                    executados = Convert.ToInt64(dbcmd.ExecuteNonQuery());
                    total = total + executados;
                    return total;
                }
                catch (NpgsqlException ex)
                {
                    throw new Exception("ERRO BANCO DE DADOS: " + ex.Message.ToString());
                }
                catch (Exception ex)
                {
                    throw new Exception("ERRO RUNTIME: " + ex.Message.ToString());
                }
                finally
                {
                    con.Close();
                    con.Dispose();
                }
            }
            else
            {
                try
                {
                    conecta.Timeout = 9000000;
                    return conecta.banco_update(str_);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "\n" + conecta.PegaErro(), "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return 0;
            }
        }
        /// <summary>
        /// In local mode Npgsql reports the rows affected by all the joined statements together.
        /// For example, an UPDATE touching 3 rows followed by a DELETE of 2 gives 5.
        /// </summary>
        public long RetornaUpdate(List<string> str_Consultas)
        {
            if (Principal.principal.banco_local)
            {
                con = new NpgsqlConnection(connString);
                long executados = 0;
                long total = 0;
                try
                {
                    if (con.State != System.Data.ConnectionState.Open)
                    {
                        con.Open();
                    }
                    IDbCommand dbcmd = con.CreateCommand();
                    dbcmd.CommandText = string.Join(";", str_Consultas);
                    dbcmd.CommandType = System.Data.CommandType.Text;
                    executados = Convert.ToInt64(dbcmd.ExecuteNonQuery());
                    total = total + executados;
                    return total;
                }
                catch (NpgsqlException ex)
                {
                    throw new Exception("ERRO BANCO DE DADOS: " + ex.Message.ToString());
                }
                catch (Exception ex)
                {
                    throw new Exception("ERRO RUNTIME: " + ex.Message.ToString());
                }
                finally
                {
                    con.Close();
                    con.Dispose();
                }
            }
            else
            {
                conecta.Timeout = 9000000;
                // There is no try here, so a service failure reaches the caller rather than a
                // message box.
                return conecta.banco_update1(str_Consultas.ToArray());
            }
        }
        /// <summary>
        /// Each key must match a placeholder in str_. Local mode binds the values as Npgsql
        /// parameters; remote mode goes through ComValores and the plain-text overload.
        /// </summary>
        public long RetornaUpdate(string str_, Dictionary<string, object> parametros)
        {
            if (!Principal.principal.banco_local)
                return RetornaUpdate(ComValores(str_, parametros));
            con = new NpgsqlConnection(connString);
            try
            {
                if (con.State != System.Data.ConnectionState.Open)
                {
                    con.Open();
                }
                NpgsqlCommand dbcmd = con.CreateCommand();
                dbcmd.CommandType = System.Data.CommandType.Text;
                dbcmd.CommandText = str_;
                dbcmd.CommandType = System.Data.CommandType.Text;
                dbcmd.CommandTimeout = Timeout;
                foreach (var item in parametros)
                {
                    // The parameter type is inferred from each value's .NET type.
                    dbcmd.Parameters.AddWithValue(item.Key.ToString(), item.Value);
                }
                dbcmd.CommandText = str_;
                return Convert.ToInt64(dbcmd.ExecuteNonQuery());
            }
            catch (NpgsqlException ex)
            {
                throw new Exception("ERRO BANCO DE DADOS: " + ex.Message.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception("ERRO RUNTIME: " + ex.Message.ToString());
            }
            finally
            {
                con.Close();
                con.Dispose();
            }
        }
        /// <summary>
        /// The parameter overload of the query method. Remote mode inlines the values through
        /// ComValores and uses the plain-text RetornaDataSet, so it gets that method's
        /// message-box-and-nulo behaviour.
        /// </summary>
        public DataSet RetornaDataSet(string str_, Dictionary<string, object> parametros)
        {
            if (!Principal.principal.banco_local)
                return RetornaDataSet(ComValores(str_, parametros));
            con = new NpgsqlConnection(connString);
            try
            {
                if (con.State != System.Data.ConnectionState.Open)
                {
                    con.Open();
                }
                NpgsqlCommand dbcmd = con.CreateCommand();
                dbcmd.CommandType = System.Data.CommandType.Text;
                dbcmd.CommandTimeout = Timeout;
                foreach (var item in parametros)
                {
                    dbcmd.Parameters.AddWithValue(item.Key.ToString(), item.Value);
                }
                // Setting the text after adding the parameters is harmless, because nothing runs
                // until Fill.
                dbcmd.CommandText = str_;
                DataSet ds = new DataSet();
                NpgsqlDataAdapter da = new NpgsqlDataAdapter(dbcmd);
                da.Fill(ds);
                return ds;
            }
            catch (NpgsqlException ex)
            {
                throw new Exception("ERRO BANCO DE DADOS: " + ex.Message.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception("ERRO RUNTIME: " + ex.Message.ToString());
            }
            finally
            {
                con.Close();
                con.Dispose();
            }
        }
        /// <summary>O serviço do data center recebe só o texto do comando: os parâmetros vão nele como literais.</summary>
        private static string ComValores(string str_, Dictionary<string, object> parametros)
        {
            foreach (var item in parametros)
            {
                // Strings are quoted, with embedded quotes doubled, so O'Neil becomes 'O''Neil'. A
                // DateTime becomes a quoted invariant 'yyyy-MM-dd HH:mm:ss' literal. Anything else
                // is written unquoted in invariant culture, so 1.5 stays 1.5 under a comma-decimal
                // culture, and null becomes empty text.
                string valor = item.Value is string ? "'" + item.Value.ToString().Replace("'", "''") + "'" : item.Value is DateTime ? "'" + ((DateTime)item.Value).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'" : Convert.ToString(item.Value, System.Globalization.CultureInfo.InvariantCulture);
                // \b stops @id from also replacing the start of @idade. $ is doubled because
                // Regex.Replace treats it as a substitution marker in the replacement.
                str_ = System.Text.RegularExpressions.Regex.Replace(str_, "@" + item.Key + @"\b", valor.Replace("$", "$$"));
            }
            return str_;
        }
        /// <summary>
        /// Same as the parameterised RetornaUpdate, but it always uses connString directly and
        /// ignores banco_local.
        /// </summary>
        public long RetornaUpdateErros(string str_, Dictionary<string, object> parametros)
        {
            con = new NpgsqlConnection(connString);
            try
            {
                if (con.State != System.Data.ConnectionState.Open)
                {
                    con.Open();
                }
                NpgsqlCommand dbcmd = con.CreateCommand();
                dbcmd.CommandType = System.Data.CommandType.Text;
                dbcmd.CommandText = str_;
                dbcmd.CommandType = System.Data.CommandType.Text;
                dbcmd.CommandTimeout = Timeout;
                foreach (var item in parametros)
                {
                    dbcmd.Parameters.AddWithValue(item.Key.ToString(), item.Value);
                }
                dbcmd.CommandText = str_;
                return Convert.ToInt64(dbcmd.ExecuteNonQuery());
            }
            catch (NpgsqlException ex)
            {
                throw new Exception("ERRO BANCO DE DADOS: " + ex.Message.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception("ERRO RUNTIME: " + ex.Message.ToString());
            }
            finally
            {
                con.Close();
                con.Dispose();
            }
        }
        /// <summary>
        /// GZip-decompresses the bytes, then reads XML that carries its own schema, so column types
        /// come back as they were sent. Any failure, including null input, makes this return null
        /// instead of throwing.
        /// </summary>
        public static DataSet BytesToDataSet(Byte[] data)
        {
            try
            {
                MemoryStream ms = new MemoryStream(data);
                GZipStream gs = new GZipStream(ms, CompressionMode.Decompress);
                DataSet dsBinary = new DataSet();
                dsBinary.ReadXml(gs, XmlReadMode.ReadSchema);
                gs.Close();
                ms.Close();
                return dsBinary;
            }
            catch
            {
                return null;
            }
        }

    }
}
