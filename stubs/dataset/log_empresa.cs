// Stand-in for the ERP's outside "dataset" library, written from its callers in src/Classes
// (Estorno.cs, csNfse.cs, nota_servico.cs). The real library cannot be had.
using System.Globalization;

namespace dataset
{
    /// <summary>
    /// The company's change log. This library cannot reach the program's database settings,
    /// so each entry is one tab-separated line in log_empresa.txt in the application's folder:
    /// date/time, operation, table, record, user, form, document, change.
    /// </summary>
    public class log_empresa
    {
        public const string Arquivo = "log_empresa.txt";

        /// <param name="operacao">UPDATE, INSERT, DELETE…</param>
        /// <param name="tabela">The table changed.</param>
        /// <param name="registro">The record_id changed (0 when the change is by document).</param>
        /// <param name="usuario">Who made the change (empty when unknown).</param>
        /// <param name="formulario">The form (screen) that made it; estorno passes "Form-E".</param>
        /// <param name="documento">The note or order number.</param>
        /// <param name="alteracao">The fields changed, as "[campo]->valor …".</param>
        public void Inserir(string operacao, string tabela, int registro, string usuario, string formulario, string documento, string alteracao)
        {
            string linha = string.Join("\t",
                ArquivoLog.Agora(),
                ArquivoLog.UmaLinha(operacao),
                ArquivoLog.UmaLinha(tabela),
                registro.ToString(CultureInfo.InvariantCulture),
                ArquivoLog.UmaLinha(usuario),
                ArquivoLog.UmaLinha(formulario),
                ArquivoLog.UmaLinha(documento),
                ArquivoLog.UmaLinha(alteracao));
            ArquivoLog.Acrescenta(Arquivo, linha + System.Environment.NewLine);
        }
    }
}
