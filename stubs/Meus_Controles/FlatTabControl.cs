// Stand-in for the outside Meus_Controles control library, written from its callers (the designer
// code of Principal). The real library cannot be had.
using System.Drawing;
using System.Windows.Forms;

namespace Meus_Controles
{
    /// <summary>
    /// Tab control drawn flat: the strip behind the tabs is filled with <see cref="myBackColor"/>,
    /// tabs are plain rectangles of that colour, and the selected one takes its page's colour so it
    /// joins the page.
    /// </summary>
    public class FlatTabControl : TabControl
    {
        private Color corFundo = SystemColors.Control;

        public FlatTabControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>Colour of the area behind the tabs and of the unselected tabs.</summary>
        public Color myBackColor
        {
            get { return corFundo; }
            set { corFundo = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (SolidBrush fundo = new SolidBrush(corFundo))
                g.FillRectangle(fundo, ClientRectangle);
            if (TabCount == 0)
                return;

            Color corBorda = ControlPaint.Dark(corFundo);
            Rectangle pagina = DisplayRectangle;
            pagina.Inflate(1, 1);
            using (Pen borda = new Pen(corBorda))
                g.DrawRectangle(borda, pagina.X, pagina.Y, pagina.Width - 1, pagina.Height - 1);

            for (int i = 0; i < TabCount; i++)
                DesenhaAba(g, i, corBorda);
        }

        private void DesenhaAba(Graphics g, int indice, Color corBorda)
        {
            TabPage aba = TabPages[indice];
            Rectangle r = GetTabRect(indice);
            bool selecionada = indice == SelectedIndex;
            if (!selecionada)
            {
                r.Y += 2;
                r.Height -= 2;
            }

            Color corAba = corFundo;
            if (selecionada)
                corAba = aba.BackColor.A == 255 ? aba.BackColor : SystemColors.Window;
            using (SolidBrush pincel = new SolidBrush(corAba))
                g.FillRectangle(pincel, r);
            using (Pen borda = new Pen(corBorda))
                g.DrawRectangle(borda, r.X, r.Y, r.Width - 1, r.Height - 1);

            if (selecionada)
            {
                // The selected tab: a line of the page's text colour on top, and open onto its page.
                using (SolidBrush marca = new SolidBrush(aba.ForeColor))
                    g.FillRectangle(marca, r.X, r.Y, r.Width, 2);
                if (Alignment == TabAlignment.Top)
                    using (Pen junta = new Pen(corAba))
                        g.DrawLine(junta, r.Left + 1, r.Bottom, r.Right - 2, r.Bottom);
            }

            Color corTexto = aba.Enabled && Enabled ? aba.ForeColor : SystemColors.GrayText;
            TextRenderer.DrawText(g, aba.Text, Font, r, corTexto,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter
                | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }
    }
}
