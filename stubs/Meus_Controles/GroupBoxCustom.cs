// Stand-in for the outside Meus_Controles control library, written from its callers (the designer
// code of Principal: groupBoxCustom1 and groupBoxCustom2). The real library cannot be had.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Meus_Controles
{
    /// <summary>
    /// Group box drawn as a rounded panel: body in <see cref="BackgroundColor"/> (or a gradient to
    /// <see cref="BackgroundGradientColor"/>), a <see cref="BorderColor"/> border, an optional
    /// shadow, and a title band (<see cref="GroupImage"/> and <see cref="GroupTitle"/>) painted in
    /// <see cref="CustomGroupBoxColor"/> when <see cref="PaintGroupBox"/> is on.
    /// </summary>
    public class GroupBoxCustom : GroupBox
    {
        public enum GroupBoxGradientMode
        {
            None,
            TopToBottom
        }

        private Color corFundo = Color.White;
        private Color corGradiente = Color.White;
        private GroupBoxGradientMode modoGradiente = GroupBoxGradientMode.None;
        private Color corBorda = Color.DarkGray;
        private float espessuraBorda = 1f;
        private Color corTitulo = Color.White;
        private Image imagem;
        private string titulo = "";
        private bool pintaTitulo;
        private int raio = 10;
        private Color corSombra = Color.DarkGray;
        private bool sombra;
        private int espessuraSombra = 3;

        public GroupBoxCustom()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        public Color BackgroundColor { get { return corFundo; } set { corFundo = value; Invalidate(); } }
        public Color BackgroundGradientColor { get { return corGradiente; } set { corGradiente = value; Invalidate(); } }
        public GroupBoxGradientMode BackgroundGradientMode { get { return modoGradiente; } set { modoGradiente = value; Invalidate(); } }
        public Color BorderColor { get { return corBorda; } set { corBorda = value; Invalidate(); } }
        public float BorderThickness { get { return espessuraBorda; } set { espessuraBorda = value; Invalidate(); } }
        public Color CustomGroupBoxColor { get { return corTitulo; } set { corTitulo = value; Invalidate(); } }
        public Image GroupImage { get { return imagem; } set { imagem = value; Invalidate(); } }
        public string GroupTitle { get { return titulo; } set { titulo = value ?? ""; Invalidate(); } }
        public bool PaintGroupBox { get { return pintaTitulo; } set { pintaTitulo = value; Invalidate(); } }
        public int RoundCorners { get { return raio; } set { raio = Math.Max(0, value); Invalidate(); } }
        public Color ShadowColor { get { return corSombra; } set { corSombra = value; Invalidate(); } }
        public bool ShadowControl { get { return sombra; } set { sombra = value; Invalidate(); } }
        public int ShadowThickness { get { return espessuraSombra; } set { espessuraSombra = Math.Max(0, value); Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int recuo = sombra ? espessuraSombra : 0;
            int meiaBorda = (int)Math.Ceiling(espessuraBorda / 2);
            Rectangle corpo = new Rectangle(meiaBorda, meiaBorda,
                Width - 1 - recuo - 2 * meiaBorda, Height - 1 - recuo - 2 * meiaBorda);
            if (corpo.Width <= 0 || corpo.Height <= 0)
                return;

            if (sombra && espessuraSombra > 0)
            {
                Rectangle r = corpo;
                r.Offset(espessuraSombra, espessuraSombra);
                using (GraphicsPath caminho = Arredondado(r, raio))
                using (SolidBrush pincel = new SolidBrush(corSombra))
                    g.FillPath(pincel, caminho);
            }

            using (GraphicsPath caminho = Arredondado(corpo, raio))
            {
                using (Brush pincel = modoGradiente == GroupBoxGradientMode.TopToBottom
                    ? (Brush)new LinearGradientBrush(corpo, corFundo, corGradiente, LinearGradientMode.Vertical)
                    : new SolidBrush(corFundo))
                    g.FillPath(pincel, caminho);

                int alturaTitulo = AlturaTitulo();
                if (alturaTitulo > 0)
                {
                    Rectangle faixa = new Rectangle(corpo.X, corpo.Y, corpo.Width, alturaTitulo);
                    if (pintaTitulo)
                    {
                        Region antes = g.Clip;
                        g.SetClip(caminho, CombineMode.Intersect);
                        using (SolidBrush pincel = new SolidBrush(corTitulo))
                            g.FillRectangle(pincel, faixa);
                        g.Clip = antes;
                    }
                    int x = faixa.X + Math.Max(raio / 2, 4);
                    if (imagem != null)
                    {
                        g.DrawImage(imagem, x, faixa.Y + (alturaTitulo - imagem.Height) / 2, imagem.Width, imagem.Height);
                        x += imagem.Width + 4;
                    }
                    Rectangle areaTexto = new Rectangle(x, faixa.Y, faixa.Right - x, alturaTitulo);
                    TextRenderer.DrawText(g, titulo, Font, areaTexto, ForeColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                }

                if (espessuraBorda > 0)
                    using (Pen borda = new Pen(corBorda, espessuraBorda))
                        g.DrawPath(borda, caminho);
            }
        }

        /// <summary>Height of the title band: none when there is neither title nor image.</summary>
        private int AlturaTitulo()
        {
            if (titulo.Length == 0 && imagem == null)
                return 0;
            int altura = titulo.Length > 0 ? Font.Height : 0;
            if (imagem != null)
                altura = Math.Max(altura, imagem.Height);
            return altura + 6;
        }

        private static GraphicsPath Arredondado(Rectangle r, int raio)
        {
            GraphicsPath caminho = new GraphicsPath();
            int d = Math.Min(2 * raio, Math.Min(r.Width, r.Height));
            if (d <= 0)
            {
                caminho.AddRectangle(r);
                return caminho;
            }
            caminho.AddArc(r.X, r.Y, d, d, 180, 90);
            caminho.AddArc(r.Right - d, r.Y, d, d, 270, 90);
            caminho.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
            caminho.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
            caminho.CloseFigure();
            return caminho;
        }
    }
}
