// Stand-in for the ERP's outside "dataset" library, written from its callers in src/Classes
// (Estorno.cs, csNfse.cs, nota_servico.cs). The real library cannot be had.
using System;
using System.Data;

namespace dataset
{
    /// <summary>
    /// What every typed table of dts1, dts3 and dts4 shares: its name, its typed rows and the
    /// way it declares columns. The tables are filled with DataTable.Merge from PostgreSQL
    /// results, so each declared column has the .NET type Npgsql gives the database column
    /// (integer → int, numeric → decimal, boolean → bool, text → string, interval → TimeSpan).
    /// </summary>
    public abstract class TabelaTipada<TRow> : TypedTableBase<TRow> where TRow : DataRow
    {
        private readonly Func<DataRowBuilder, TRow> criaLinha;

        protected TabelaTipada(string nome, Func<DataRowBuilder, TRow> criaLinha)
        {
            TableName = nome;
            this.criaLinha = criaLinha;
        }

        /// <summary>Adds a column of type T that accepts DBNull.</summary>
        protected DataColumn Coluna<T>(string nome)
        {
            return Columns.Add(nome, typeof(T));
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return criaLinha(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(TRow);
        }
    }
}
