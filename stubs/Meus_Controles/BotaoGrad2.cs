// Stand-in for the outside Meus_Controles control library, written from its callers (the designer
// code of Principal and CancelarNFe). The real library cannot be had.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Meus_Controles
{
    /// <summary>
    /// Button painted in colour: a gradient from <see cref="CorInicio"/> to <see cref="CorFim"/>
    /// when <see cref="Degrade"/> is on, else plain <see cref="CorPadrao"/>; <see cref="CorHover"/>
    /// under the mouse, <see cref="CorClique"/> while pressed, a <see cref="CorFocus"/> frame when
    /// it has the focus. Background image, image and text are laid out as on a Button.
    /// </summary>
    public class BotaoGrad2 : Button
    {
        private Color corClique = Color.LightYellow;
        private Color corFim = Color.DodgerBlue;
        private Color corFocus = Color.Bisque;
        private Color corHover = Color.LightCoral;
        private Color corInicio = Color.DodgerBlue;
        private Color corPadrao = Color.DodgerBlue;
        private bool degrade = true;
        private bool mouseSobre;
        private bool pressionado;

        public BotaoGrad2(IContainer container)
        {
            if (container != null)
                container.Add(this);
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public Color CorClique { get { return corClique; } set { corClique = value; Invalidate(); } }
        public Color CorFim { get { return corFim; } set { corFim = value; Invalidate(); } }
        public Color CorFocus { get { return corFocus; } set { corFocus = value; Invalidate(); } }
        public Color CorHover { get { return corHover; } set { corHover = value; Invalidate(); } }
        public Color CorInicio { get { return corInicio; } set { corInicio = value; Invalidate(); } }
        public Color CorPadrao { get { return corPadrao; } set { corPadrao = value; Invalidate(); } }
        public bool Degrade { get { return degrade; } set { degrade = value; Invalidate(); } }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            mouseSobre = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            mouseSobre = false;
            pressionado = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                pressionado = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressionado = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            Invalidate();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(System.EventArgs e)
        {
            Invalidate();
            base.OnLostFocus(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = ClientRectangle;
            if (r.Width <= 0 || r.Height <= 0)
                return;

            // Top and bottom colours for the state the button is in.
            Color topo = degrade ? corInicio : corPadrao;
            if (!Enabled)
                topo = Color.Silver;
            else if (pressionado)
                topo = corClique;
            else if (mouseSobre)
                topo = corHover;
            Color baixo = degrade && Enabled ? corFim : topo;

            using (LinearGradientBrush pincel = new LinearGradientBrush(r, topo, baixo, LinearGradientMode.Vertical))
                g.FillRectangle(pincel, r);

            DesenhaImagemDeFundo(g, r);

            if (Image != null)
            {
                Image imagem = Image;
                Rectangle ri = Alinha(imagem.Size, Rectangle.Inflate(r, -3, -3), ImageAlign);
                if (Enabled)
                    g.DrawImage(imagem, ri);
                else
                    ControlPaint.DrawImageDisabled(g, imagem, ri.X, ri.Y, Color.Transparent);
            }

            TextRenderer.DrawText(g, Text, Font, Rectangle.Inflate(r, -3, -3),
                Enabled ? ForeColor : SystemColors.GrayText, FormatoTexto(TextAlign));

            Color corBorda = Focused ? corFocus : ControlPaint.Dark(baixo);
            float espessura = Focused ? 2f : 1f;
            using (Pen borda = new Pen(corBorda, espessura) { Alignment = PenAlignment.Inset })
                g.DrawRectangle(borda, r.X, r.Y, r.Width - 1, r.Height - 1);
        }

        private void DesenhaImagemDeFundo(Graphics g, Rectangle r)
        {
            Image fundo = BackgroundImage;
            if (fundo == null)
                return;
            switch (BackgroundImageLayout)
            {
                case ImageLayout.Stretch:
                    g.DrawImage(fundo, r);
                    break;
                case ImageLayout.Zoom:
                    float escala = System.Math.Min((float)r.Width / fundo.Width, (float)r.Height / fundo.Height);
                    Size tamanho = new Size((int)(fundo.Width * escala), (int)(fundo.Height * escala));
                    g.DrawImage(fundo, Alinha(tamanho, r, ContentAlignment.MiddleCenter));
                    break;
                case ImageLayout.Center:
                    g.DrawImage(fundo, Alinha(fundo.Size, r, ContentAlignment.MiddleCenter));
                    break;
                case ImageLayout.Tile:
                    using (TextureBrush textura = new TextureBrush(fundo))
                        g.FillRectangle(textura, r);
                    break;
                default:
                    g.DrawImage(fundo, new Rectangle(r.Location, fundo.Size));
                    break;
            }
        }

        /// <summary>Where a thing of the given size sits in the area for the alignment.</summary>
        private static Rectangle Alinha(Size tamanho, Rectangle area, ContentAlignment alinhamento)
        {
            int x = area.X, y = area.Y;
            if ((alinhamento & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                x += (area.Width - tamanho.Width) / 2;
            else if ((alinhamento & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                x += area.Width - tamanho.Width;
            if ((alinhamento & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
                y += (area.Height - tamanho.Height) / 2;
            else if ((alinhamento & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
                y += area.Height - tamanho.Height;
            return new Rectangle(new Point(x, y), tamanho);
        }

        private TextFormatFlags FormatoTexto(ContentAlignment alinhamento)
        {
            TextFormatFlags f = TextFormatFlags.WordBreak;
            if ((alinhamento & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                f |= TextFormatFlags.HorizontalCenter;
            else if ((alinhamento & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                f |= TextFormatFlags.Right;
            if ((alinhamento & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
                f |= TextFormatFlags.VerticalCenter;
            else if ((alinhamento & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
                f |= TextFormatFlags.Bottom;
            if (!ShowKeyboardCues)
                f |= TextFormatFlags.HidePrefix;
            if (!UseMnemonic)
                f |= TextFormatFlags.NoPrefix;
            return f;
        }
    }
}
