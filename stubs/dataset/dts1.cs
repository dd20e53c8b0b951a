// Stand-in for the ERP's outside "dataset" library, written from its callers in src/Classes
// (Estorno.cs, csNfse.cs, nota_servico.cs). The real library cannot be had.
using System.Data;

namespace dataset
{
    /// <summary>Cash and ledger tables: caixa_movimento, corrente, centro_custo_m.</summary>
    public class dts1 : DataSet
    {
        public dts1()
        {
            DataSetName = "dts1";
            Tables.Add(new caixa_movimentoDataTable());
            Tables.Add(new correnteDataTable());
            Tables.Add(new centro_custo_mDataTable());
        }

        public class caixa_movimentoDataTable : TabelaTipada<caixa_movimentoRow>
        {
            public caixa_movimentoDataTable() : base("caixa_movimento", b => new caixa_movimentoRow(b))
            {
                Coluna<int>("pedido");
                Coluna<int>("nota");
                Coluna<int>("modelo_nota");
            }
        }

        public class caixa_movimentoRow : DataRow
        {
            internal caixa_movimentoRow(DataRowBuilder builder) : base(builder) { }
        }

        public class correnteDataTable : TabelaTipada<correnteRow>
        {
            internal readonly DataColumn nrocomumColumn;

            public correnteDataTable() : base("corrente", b => new correnteRow(b))
            {
                Coluna<int>("record_id");
                nrocomumColumn = Coluna<int>("nrocomum");
            }
        }

        public class correnteRow : DataRow
        {
            internal correnteRow(DataRowBuilder builder) : base(builder) { }

            public int nrocomum
            {
                get
                {
                    object valor = this[((correnteDataTable)Table).nrocomumColumn];
                    if (valor is System.DBNull)
                        throw new StrongTypingException("The value for column 'nrocomum' in table 'corrente' is DBNull.", null);
                    return (int)valor;
                }
                set { this[((correnteDataTable)Table).nrocomumColumn] = value; }
            }
        }

        public class centro_custo_mDataTable : TabelaTipada<centro_custo_mRow>
        {
            public centro_custo_mDataTable() : base("centro_custo_m", b => new centro_custo_mRow(b))
            {
                Coluna<int>("empresa_id");
                Coluna<int>("nrocomum");
                Coluna<int>("tipo");
            }
        }

        public class centro_custo_mRow : DataRow
        {
            internal centro_custo_mRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
