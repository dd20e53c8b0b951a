// Stand-in for the ERP's outside "dataset" library, written from its callers in src/Classes
// (Estorno.cs, csNfse.cs, nota_servico.cs). The real library cannot be had.
using System;
using System.IO;
using System.Text;

namespace dataset
{
    /// <summary>Appends text to a file in the running application's folder.</summary>
    internal static class ArquivoLog
    {
        private static readonly object trava = new object();

        internal static void Acrescenta(string nomeArquivo, string texto)
        {
            string caminho = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, nomeArquivo);
            lock (trava)
                File.AppendAllText(caminho, texto, new UTF8Encoding(false));
        }

        /// <summary>Keeps a field on one line, so that each call writes exactly one line.</summary>
        internal static string UmaLinha(string valor)
        {
            return (valor ?? "").Replace("\r", " ").Replace("\n", " ").Replace("\t", " ");
        }

        internal static string Agora()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
