// Stand-in for the outside Meus_Controles control library, written from its callers (the designer
// code of Principal: gridNFe and gridNFSe). The real library cannot be had.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace Meus_Controles
{
    /// <summary>
    /// Grid with gradient column and row headers, an alternating row colour, upper-case typing,
    /// and columns (named by column Name or DataPropertyName) kept decimal or whole-number.
    /// </summary>
    public class Grid3 : DataGridView
    {
        private Color corAlternada = Color.Empty;
        private Color corCabecalhoInicial = Color.DodgerBlue;
        private Color corCabecalhoFinal = Color.Lavender;
        private Color corTextoCabecalho = Color.White;
        private Color corLinhaInicial = Color.Lavender;
        private Color corLinhaFinal = Color.DodgerBlue;
        private string[] colunasDecimais;
        private string[] colunasNumericas;
        private TextBox caixaEdicao;

        public Grid3()
        {
            DoubleBuffered = true;
        }

        /// <summary>Back colour of every other row (rows whose own style sets a colour keep it).</summary>
        public Color AlternateRowColor
        {
            get { return corAlternada; }
            set
            {
                corAlternada = value;
                AplicaCorAlternada();
            }
        }

        /// <summary>Top colour of the column headers' gradient.</summary>
        public Color ColumnHeaderCor_Inicial
        {
            get { return corCabecalhoInicial; }
            set { corCabecalhoInicial = value; Invalidate(); }
        }

        /// <summary>Bottom colour of the column headers' gradient.</summary>
        public Color ColumnHeaderCor_Final
        {
            get { return corCabecalhoFinal; }
            set { corCabecalhoFinal = value; Invalidate(); }
        }

        /// <summary>Text colour of the column headers.</summary>
        public Color ColumnHeaderForeColor
        {
            get { return corTextoCabecalho; }
            set { corTextoCabecalho = value; Invalidate(); }
        }

        /// <summary>Left colour of the row headers' gradient.</summary>
        public Color RowHeaderCor_Inicial
        {
            get { return corLinhaInicial; }
            set { corLinhaInicial = value; Invalidate(); }
        }

        /// <summary>Right colour of the row headers' gradient.</summary>
        public Color RowHeaderCor_Final
        {
            get { return corLinhaFinal; }
            set { corLinhaFinal = value; Invalidate(); }
        }

        /// <summary>Columns shown with two decimals and typed as decimal numbers only.</summary>
        public string[] colunas_decimais
        {
            get { return colunasDecimais; }
            set
            {
                colunasDecimais = value;
                foreach (DataGridViewColumn coluna in Columns)
                    FormataColuna(coluna);
            }
        }

        /// <summary>Columns typed as whole numbers only (digits).</summary>
        public string[] colunas_numerico
        {
            get { return colunasNumericas; }
            set
            {
                colunasNumericas = value;
                foreach (DataGridViewColumn coluna in Columns)
                    FormataColuna(coluna);
            }
        }

        /// <summary>Text typed into cells is turned to upper case.</summary>
        public bool texto_maiusculo { get; set; }

        private void AplicaCorAlternada()
        {
            if (corAlternada != Color.Empty && AlternatingRowsDefaultCellStyle.BackColor != corAlternada)
                AlternatingRowsDefaultCellStyle.BackColor = corAlternada;
        }

        protected override void OnAlternatingRowsDefaultCellStyleChanged(EventArgs e)
        {
            AplicaCorAlternada();
            base.OnAlternatingRowsDefaultCellStyleChanged(e);
        }

        private static bool Contem(string[] nomes, DataGridViewColumn coluna)
        {
            if (nomes == null)
                return false;
            foreach (string nome in nomes)
                if (string.Equals(nome, coluna.Name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(nome, coluna.DataPropertyName, StringComparison.OrdinalIgnoreCase))
                    return true;
            return false;
        }

        private void FormataColuna(DataGridViewColumn coluna)
        {
            if (Contem(colunasDecimais, coluna))
            {
                coluna.DefaultCellStyle.Format = "N2";
                coluna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (Contem(colunasNumericas, coluna))
                coluna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            FormataColuna(e.Column);
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            if (caixaEdicao != null)
                caixaEdicao.KeyPress -= caixaEdicao_KeyPress;
            caixaEdicao = e.Control as TextBox;
            if (caixaEdicao == null)
                return;
            caixaEdicao.CharacterCasing = texto_maiusculo ? CharacterCasing.Upper : CharacterCasing.Normal;
            caixaEdicao.KeyPress += caixaEdicao_KeyPress;
        }

        private void caixaEdicao_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (CurrentCell == null || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
                return;
            DataGridViewColumn coluna = Columns[CurrentCell.ColumnIndex];
            if (Contem(colunasNumericas, coluna))
                e.Handled = true;
            else if (Contem(colunasDecimais, coluna))
            {
                string separador = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                TextBox caixa = (TextBox)sender;
                if (e.KeyChar == '.' || e.KeyChar == ',')
                {
                    // Either key gives the culture's separator, once.
                    e.Handled = true;
                    if (!caixa.Text.Contains(separador))
                        caixa.SelectedText = separador;
                }
                else if (e.KeyChar == '-')
                    e.Handled = caixa.SelectionStart != 0 || caixa.Text.Contains("-");
                else
                    e.Handled = true;
            }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || (e.RowIndex >= 0 && e.ColumnIndex >= 0))
                return;
            Rectangle r = e.CellBounds;
            if (r.Width <= 0 || r.Height <= 0)
                return;

            bool cabecalhoColuna = e.RowIndex < 0;
            Color inicio = cabecalhoColuna ? corCabecalhoInicial : corLinhaInicial;
            Color fim = cabecalhoColuna ? corCabecalhoFinal : corLinhaFinal;
            LinearGradientMode modo = cabecalhoColuna ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal;

            // Colours with transparency are laid over the cells' own back colour.
            using (SolidBrush fundo = new SolidBrush(DefaultCellStyle.BackColor.A == 255 ? DefaultCellStyle.BackColor : Color.White))
                e.Graphics.FillRectangle(fundo, r);
            using (LinearGradientBrush pincel = new LinearGradientBrush(r, inicio, fim, modo))
                e.Graphics.FillRectangle(pincel, r);

            if (cabecalhoColuna)
                e.CellStyle.ForeColor = corTextoCabecalho;
            e.Paint(r, DataGridViewPaintParts.All
                & ~(DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground));
            e.Handled = true;
        }
    }
}
