// Stand-in for the ERP's outside "dataset" library, written from its callers in src/Classes
// (Estorno.cs, csNfse.cs, nota_servico.cs). The real library cannot be had.
using System;
using System.Data;

namespace dataset
{
    /// <summary>Fiscal note table: nota.</summary>
    public class dts3 : DataSet
    {
        public dts3()
        {
            DataSetName = "dts3";
            Tables.Add(new notaDataTable());
        }

        public class notaDataTable : TabelaTipada<notaRow>
        {
            public notaDataTable() : base("nota", b => new notaRow(b))
            {
                // hora_saida comes first: estorno drops every column from index 1 on and
                // then merges "SELECT CAST(hora_saida AS interval) AS hora_saida, * FROM nota".
                Coluna<TimeSpan>("hora_saida");
                Coluna<bool>("status");
                Coluna<int>("numero");
                Coluna<string>("protocolo_nfe");
                Coluna<int>("uso");
                Coluna<string>("nfe_chave_acesso");
            }
        }

        public class notaRow : DataRow
        {
            internal notaRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
