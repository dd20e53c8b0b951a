// Stand-in for the ERP's outside "dataset" library, written from its callers in src/Classes
// (Estorno.cs, csNfse.cs, nota_servico.cs). The real library cannot be had.
using System;
using System.Configuration;
using System.Globalization;

namespace dataset
{
    /// <summary>Shared ERP routines: log switch, stock update SQL, error report.</summary>
    public class sql_padrao1
    {
        /// <summary>appSettings key of the running application that turns the company log off.</summary>
        public const string ChaveGeraLog = "gera_log";
        public const string ArquivoErros = "log_erros.txt";

        /// <summary>
        /// Whether changes are written to the company log (log_empresa). On unless the
        /// application's config has appSettings "gera_log" set to false, 0 or "N".
        /// </summary>
        public bool gera_log()
        {
            string valor = ConfigurationManager.AppSettings[ChaveGeraLog];
            if (string.IsNullOrWhiteSpace(valor))
                return true;
            valor = valor.Trim();
            bool ligado;
            if (bool.TryParse(valor, out ligado))
                return ligado;
            return !(valor == "0" || valor.Equals("N", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The UPDATE that moves the stock quantity of a product code.
        /// An item's movement takes stock off for a sale (operacao false) and puts it in for
        /// operacao true; a reversal (estorno true) does the opposite. So estorno of a sale gives
        /// "quantidade + q", estorno of operacao true gives "quantidade - q".
        /// </summary>
        /// <param name="codigo">Product code (estoque.codigo).</param>
        /// <param name="quantidade">Quantity moved.</param>
        /// <param name="operacao">The item's operacao: false = sale (saída), true = entrada.</param>
        /// <param name="estorno">True when the movement is being reversed.</param>
        /// <param name="casas_quantidade">Decimal places the quantity is rounded to.</param>
        public string Atualiza_estoque_String(string codigo, decimal quantidade, bool operacao, bool estorno, int casas_quantidade)
        {
            bool subtrai = operacao == estorno;
            decimal q = Math.Round(quantidade, casas_quantidade);
            return "UPDATE estoque SET quantidade = quantidade " + (subtrai ? "- " : "+ ") +
                   q.ToString(CultureInfo.InvariantCulture) +
                   " WHERE codigo = '" + (codigo ?? "").Trim().Replace("'", "''") + "'";
        }

        /// <summary>
        /// Reports an error: appends it, with its stack trace, to log_erros.txt in the
        /// application's folder.
        /// </summary>
        public void relata_erros(string classe, string mensagem, string metodo, string pilha)
        {
            string texto = ArquivoLog.Agora() + "\t" + ArquivoLog.UmaLinha(classe) + "." + ArquivoLog.UmaLinha(metodo) +
                           "\t" + ArquivoLog.UmaLinha(mensagem) + Environment.NewLine;
            if (!string.IsNullOrEmpty(pilha))
                texto += pilha.TrimEnd() + Environment.NewLine;
            ArquivoLog.Acrescenta(ArquivoErros, texto + Environment.NewLine);
        }
    }
}
