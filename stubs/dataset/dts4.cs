// Stand-in for the ERP's outside "dataset" library, written from its callers in src/Classes
// (Estorno.cs, csNfse.cs, nota_servico.cs). The real library cannot be had.
using System.Data;

namespace dataset
{
    /// <summary>Order and bill tables: pedido, pedido_item, titulos.</summary>
    public class dts4 : DataSet
    {
        public dts4()
        {
            DataSetName = "dts4";
            Tables.Add(new pedidoDataTable());
            Tables.Add(new pedido_itemDataTable());
            Tables.Add(new titulosDataTable());
        }

        public class pedidoDataTable : TabelaTipada<pedidoRow>
        {
            public pedidoDataTable() : base("pedido", b => new pedidoRow(b))
            {
                Coluna<int>("pedido");
                Coluna<bool>("situacao");
                Coluna<bool>("em_uso");
                Coluna<bool>("caixa");
                Coluna<int>("n_os");
                Coluna<int>("nrocomum");
            }
        }

        public class pedidoRow : DataRow
        {
            internal pedidoRow(DataRowBuilder builder) : base(builder) { }
        }

        public class pedido_itemDataTable : TabelaTipada<pedido_itemRow>
        {
            public pedido_itemDataTable() : base("pedido_item", b => new pedido_itemRow(b))
            {
                Coluna<int>("estoque_id");
                Coluna<string>("codigo");
                Coluna<decimal>("quantidade");
                Coluna<bool>("operacao");
                Coluna<bool>("atualizou_estoque");
                Coluna<int>("tipo_produto");
                Coluna<int>("centro_custo");
                // estorno selects e.situacao (the stock item's) beside p.*: false = in the bin.
                Coluna<bool>("situacao");
            }
        }

        public class pedido_itemRow : DataRow
        {
            internal pedido_itemRow(DataRowBuilder builder) : base(builder) { }
        }

        public class titulosDataTable : TabelaTipada<titulosRow>
        {
            public titulosDataTable() : base("titulos", b => new titulosRow(b))
            {
                Coluna<int>("record_id");
                Coluna<int>("baixas");
                Coluna<bool>("situacao");
            }
        }

        public class titulosRow : DataRow
        {
            internal titulosRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
