// Stand-in for the data center's conecta_prosolnet web service (SOAP 1.1, namespace
// http://tempuri.org/), written from its callers: the proxy src/wsConectaWelnozo/Reference.cs and
// src/Classes/comandos_sql.cs. It runs the SQL it is sent on the PostgreSQL named by --banco
// (Npgsql) and answers the way comandos_sql reads: banco_select / banco_select_multiplo give the
// DataSet (tables "Table", "Table1"... as a DataAdapter fills them) written with its schema and
// gzipped (BytesToDataSet reads it back); banco_scalar the first value; banco_update the rows
// changed; banco_update1 runs all its statements in one transaction. A failing statement answers a
// SOAP Fault with the PostgreSQL message, which PegaErro() then returns once.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Xml;
using Npgsql;

namespace Servidores
{
    public static class BancoDados
    {
        public const string Ns = "http://tempuri.org/";
        public static string StringConexao;

        static readonly object trava = new object();
        static string ultimoErro = "";

        // metodo: the first element of the SOAP body; returns the <metodo>Response element.
        public static string Responder(XmlElement cabecalho, XmlElement metodo, out string resumo)
        {
            XmlElement seguranca = XmlAjuda.Filho(cabecalho, "SegurancaAutenticadaWelnozoNet");
            if (XmlAjuda.Filho(seguranca, "Senha") == null)
                throw new FalhaCabecalho("Acesso negado: falta o cabecalho SegurancaAutenticadaWelnozoNet/Senha");

            string nome = metodo.LocalName;
            string resultado;
            if (nome == "PegaErro")
            {
                lock (trava)
                {
                    resultado = ultimoErro;
                    ultimoErro = "";
                }
                resumo = nome;
                return Resposta(nome, resultado);
            }

            string[] sql = Comandos(metodo);
            resumo = nome + " " + Resumir(sql);
            try
            {
                if (StringConexao == null)
                    throw new Exception("Servico de banco de dados sem banco: inicie o Servidores com --banco \"Host=...;Database=...;Username=...\"");
                switch (nome)
                {
                    case "banco_select":
                    case "banco_select_multiplo":
                        resultado = Convert.ToBase64String(Selecionar(sql));
                        break;
                    case "banco_scalar":
                        resultado = Escalar(sql[0]).ToString(CultureInfo.InvariantCulture);
                        break;
                    case "banco_update":
                    case "banco_update1":
                        resultado = Atualizar(sql).ToString(CultureInfo.InvariantCulture);
                        break;
                    default:
                        throw new Exception("Metodo desconhecido: " + nome);
                }
            }
            catch (Exception ex)
            {
                lock (trava)
                    ultimoErro = ex.Message;
                throw;
            }
            return Resposta(nome, resultado);
        }

        static string Resposta(string nome, string resultado)
        {
            return "<" + nome + "Response xmlns=\"" + Ns + "\"><" + nome + "Result>" + XmlAjuda.Esc(resultado) +
                "</" + nome + "Result></" + nome + "Response>";
        }

        // <sql>text</sql> or <sql><string>…</string>…</sql>
        static string[] Comandos(XmlElement metodo)
        {
            XmlElement sql = XmlAjuda.Filho(metodo, "sql");
            if (sql == null)
                throw new Exception("Falta o parametro sql");
            List<XmlElement> itens = XmlAjuda.Filhos(sql, "string");
            if (metodo.LocalName == "banco_select_multiplo" || metodo.LocalName == "banco_update1")
            {
                List<string> lista = new List<string>();
                foreach (XmlElement item in itens)
                    if (item.InnerText.Trim().TrimEnd(';').Trim() != "")
                        lista.Add(item.InnerText.Trim().TrimEnd(';'));
                if (lista.Count == 0)
                    throw new Exception("Nenhum comando SQL recebido");
                return lista.ToArray();
            }
            if (sql.InnerText.Trim() == "")
                throw new Exception("Comando SQL vazio");
            return new[] { sql.InnerText };
        }

        static NpgsqlConnection Abrir()
        {
            NpgsqlConnection con = new NpgsqlConnection(StringConexao);
            con.Open();
            return con;
        }

        static byte[] Selecionar(string[] sql)
        {
            DataSet ds = new DataSet();
            using (NpgsqlConnection con = Abrir())
            using (NpgsqlCommand cmd = new NpgsqlCommand(string.Join(";\n", sql), con))
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(cmd))
                da.Fill(ds);
            MemoryStream ms = new MemoryStream();
            using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress, true))
                ds.WriteXml(gz, XmlWriteMode.WriteSchema);
            return ms.ToArray();
        }

        static long Escalar(string sql)
        {
            using (NpgsqlConnection con = Abrir())
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, con))
            {
                object valor = cmd.ExecuteScalar();
                return valor == null || valor is DBNull ? 0 : Convert.ToInt64(valor, CultureInfo.InvariantCulture);
            }
        }

        static long Atualizar(string[] sql)
        {
            long total = 0;
            using (NpgsqlConnection con = Abrir())
            using (NpgsqlTransaction tr = con.BeginTransaction())
            {
                foreach (string comando in sql)
                {
                    using (NpgsqlCommand cmd = new NpgsqlCommand(comando, con, tr))
                    {
                        int n = cmd.ExecuteNonQuery();
                        if (n > 0) total += n;
                    }
                }
                tr.Commit();
            }
            return total;
        }

        static string Resumir(string[] sql)
        {
            string texto = string.Join(" ; ", sql).Replace("\r", " ").Replace("\n", " ");
            return texto.Length > 100 ? texto.Substring(0, 100) + "..." : texto;
        }
    }
}
