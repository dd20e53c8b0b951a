// Stand-in for the outside Meus_Controles control library, written from its callers (the designer
// code of Principal, which inherits this window). The real library cannot be had.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Meus_Controles
{
    /// <summary>
    /// Base window: a band at the top (<see cref="panel1"/>) holding the title
    /// (<see cref="label_Controles"/>), and an information picture (<see cref="pic_info"/>),
    /// hidden until a window shows it. The derived window's designer code fills, sizes and
    /// orders them.
    /// </summary>
    public class Form_pai3 : Form
    {
        protected Panel panel1;
        protected PictureBox pic_info;
        protected Label label_Controles;

        public Form_pai3()
        {
            panel1 = new Panel();
            label_Controles = new Label();
            pic_info = new PictureBox();
            ((ISupportInitialize)pic_info).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();

            label_Controles.BackColor = Color.Transparent;
            label_Controles.Dock = DockStyle.Top;
            label_Controles.ForeColor = Color.White;
            label_Controles.Name = "label_Controles";
            label_Controles.TextAlign = ContentAlignment.MiddleCenter;

            panel1.BackColor = Color.DodgerBlue;
            panel1.Controls.Add(label_Controles);
            panel1.Dock = DockStyle.Top;
            panel1.Name = "panel1";

            pic_info.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pic_info.BackColor = Color.Transparent;
            pic_info.Image = SystemIcons.Information.ToBitmap();
            pic_info.Location = new Point(ClientSize.Width - 30, 6);
            pic_info.Name = "pic_info";
            pic_info.Size = new Size(24, 24);
            pic_info.SizeMode = PictureBoxSizeMode.Zoom;
            pic_info.Visible = false;

            Controls.Add(pic_info);
            Controls.Add(panel1);
            ((ISupportInitialize)pic_info).EndInit();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
