/*
 * A borderless dialog for cancelling an NF-e: it shows the note number, takes a justification, and
 * offers a daylight-saving checkbox, a result list and a cancel button, all exposed as public
 * fields. Typing in the justification box updates a counter of characters left out of 255. The
 * cancel button starts disabled and is enabled only once the text reaches 15 characters. Clicking
 * the picture box closes the form and restores the fields to their initial values.
 */
using Meus_Controles;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MonitorFiscal
{
    public class CancelarNFe : Form
    {
        private Panel pnCancelarNFe;
        public CheckBox chHorarioVerraoCancelamento;
        public TextBox txtJustificativaCancelamentoNFe;
        private Label label46;
        private Label label47;
        private Label label48;
        private Label lblCaracteres1;
        public Label lblNumeroNFeCancelar;
        private Label label51;
        private Panel panel17;
        public ListBox listresultadocancelamentoNFe;
        public BotaoGrad2 btnCancelarNFe;
        private Label label53;
        private Panel panel18;
        private Label label54;
        private PictureBox pictureBox6;

        private IContainer components = null;

        public CancelarNFe()
        {
            InitializeComponent();
            // Uses only Principal.principal's width and height, not its position; these values
            // hold because InitializeComponent sets StartPosition to Manual.
            Left = Principal.principal.Width / 2 - Width / 2;
            Top = Principal.principal.Height / 2 - Height / 2;
        }

        private void pictureBox6_Click(object sender, EventArgs e)
        {
            Close();
            // Restores the same initial values InitializeComponent sets, including the counter
            // text "255" and an unchecked box.
            lblNumeroNFeCancelar.Text = "";
            txtJustificativaCancelamentoNFe.Text = "";
            listresultadocancelamentoNFe.Items.Clear();
            lblCaracteres1.Text = "255";
            chHorarioVerraoCancelamento.Checked = false;
        }

        private void txtJustificativaCancelamentoNFe_TextChanged(object sender, EventArgs e)
        {
            int caracteres_restantes = 255;
            string justificativa = txtJustificativaCancelamentoNFe.Text;
            for (int i = 0; i < justificativa.Length; i++)
            {
                caracteres_restantes--;
            }
            // The loop leaves caracteres_restantes = 255 - justificativa length, so 240 or less
            // means at least 15 characters; e.g. 15 characters give 240 and enable the button, 14
            // give 241. MaxLength 255 keeps caracteres_restantes from going below zero.
            if (caracteres_restantes <= 240)
            {
                btnCancelarNFe.Enabled = true;
            }
            else
            {
                btnCancelarNFe.Enabled = false;
            }
            lblCaracteres1.Text = caracteres_restantes.ToString();
        }

        private void pnCancelarNFe_Paint(object sender, PaintEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components owns btnCancelarNFe, which was constructed with this container, so
            // disposing it releases that button too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CancelarNFe));
            pnCancelarNFe = new System.Windows.Forms.Panel();
            chHorarioVerraoCancelamento = new System.Windows.Forms.CheckBox();
            txtJustificativaCancelamentoNFe = new System.Windows.Forms.TextBox();
            label46 = new System.Windows.Forms.Label();
            label47 = new System.Windows.Forms.Label();
            label48 = new System.Windows.Forms.Label();
            lblCaracteres1 = new System.Windows.Forms.Label();
            lblNumeroNFeCancelar = new System.Windows.Forms.Label();
            label51 = new System.Windows.Forms.Label();
            panel17 = new System.Windows.Forms.Panel();
            listresultadocancelamentoNFe = new System.Windows.Forms.ListBox();
            btnCancelarNFe = new BotaoGrad2(components);
            label53 = new System.Windows.Forms.Label();
            panel18 = new System.Windows.Forms.Panel();
            label54 = new System.Windows.Forms.Label();
            pictureBox6 = new System.Windows.Forms.PictureBox();
            pnCancelarNFe.SuspendLayout();
            panel17.SuspendLayout();
            panel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox6).BeginInit();
            SuspendLayout();
            //
            // pnCancelarNFe
            //
            pnCancelarNFe.BackColor = System.Drawing.Color.White;
            pnCancelarNFe.Controls.Add(chHorarioVerraoCancelamento);
            pnCancelarNFe.Controls.Add(txtJustificativaCancelamentoNFe);
            pnCancelarNFe.Controls.Add(label46);
            pnCancelarNFe.Controls.Add(label47);
            pnCancelarNFe.Controls.Add(label48);
            pnCancelarNFe.Controls.Add(lblCaracteres1);
            pnCancelarNFe.Controls.Add(lblNumeroNFeCancelar);
            pnCancelarNFe.Controls.Add(label51);
            pnCancelarNFe.Controls.Add(panel17);
            pnCancelarNFe.Controls.Add(panel18);
            pnCancelarNFe.Dock = System.Windows.Forms.DockStyle.Fill;
            pnCancelarNFe.Location = new System.Drawing.Point(0, 0);
            pnCancelarNFe.Name = "pnCancelarNFe";
            pnCancelarNFe.Size = new System.Drawing.Size(593, 361);
            pnCancelarNFe.TabIndex = 342;
            pnCancelarNFe.Paint += new System.Windows.Forms.PaintEventHandler(pnCancelarNFe_Paint);
            //
            // chHorarioVerraoCancelamento
            //
            chHorarioVerraoCancelamento.BackColor = System.Drawing.Color.DodgerBlue;
            chHorarioVerraoCancelamento.Font = new System.Drawing.Font("Verdana", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            chHorarioVerraoCancelamento.ForeColor = System.Drawing.Color.White;
            chHorarioVerraoCancelamento.Location = new System.Drawing.Point(397, 78);
            chHorarioVerraoCancelamento.Name = "chHorarioVerraoCancelamento";
            chHorarioVerraoCancelamento.Size = new System.Drawing.Size(182, 22);
            chHorarioVerraoCancelamento.TabIndex = 4042;
            chHorarioVerraoCancelamento.Text = "Horário de Verão";
            chHorarioVerraoCancelamento.UseVisualStyleBackColor = false;
            //
            // txtJustificativaCancelamentoNFe
            //
            txtJustificativaCancelamentoNFe.BackColor = System.Drawing.Color.DodgerBlue;
            txtJustificativaCancelamentoNFe.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtJustificativaCancelamentoNFe.Font = new System.Drawing.Font("Verdana", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtJustificativaCancelamentoNFe.ForeColor = System.Drawing.Color.White;
            txtJustificativaCancelamentoNFe.Location = new System.Drawing.Point(14, 139);
            txtJustificativaCancelamentoNFe.MaxLength = 255;
            txtJustificativaCancelamentoNFe.Multiline = true;
            txtJustificativaCancelamentoNFe.Name = "txtJustificativaCancelamentoNFe";
            txtJustificativaCancelamentoNFe.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtJustificativaCancelamentoNFe.Size = new System.Drawing.Size(565, 97);
            txtJustificativaCancelamentoNFe.TabIndex = 4036;
            txtJustificativaCancelamentoNFe.TextChanged += new System.EventHandler(txtJustificativaCancelamentoNFe_TextChanged);
            //
            // label46
            //
            label46.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            label46.AutoSize = true;
            label46.Font = new System.Drawing.Font("Verdana", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label46.ForeColor = System.Drawing.Color.DodgerBlue;
            label46.Location = new System.Drawing.Point(12, 119);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(111, 18);
            label46.TabIndex = 4040;
            label46.Text = "Justificativa";
            //
            // label47
            //
            label47.AutoSize = true;
            label47.BackColor = System.Drawing.Color.Transparent;
            label47.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label47.ForeColor = System.Drawing.Color.DodgerBlue;
            label47.Location = new System.Drawing.Point(485, 236);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(100, 16);
            label47.TabIndex = 4039;
            label47.Text = "caractere(s)";
            //
            // label48
            //
            label48.AutoSize = true;
            label48.BackColor = System.Drawing.Color.Transparent;
            label48.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label48.ForeColor = System.Drawing.Color.DodgerBlue;
            label48.Location = new System.Drawing.Point(357, 236);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(77, 16);
            label48.TabIndex = 4038;
            label48.Text = "Resta(m)";
            //
            // lblCaracteres1
            //
            lblCaracteres1.BackColor = System.Drawing.Color.Transparent;
            lblCaracteres1.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCaracteres1.ForeColor = System.Drawing.Color.Red;
            lblCaracteres1.Location = new System.Drawing.Point(440, 236);
            lblCaracteres1.Name = "lblCaracteres1";
            lblCaracteres1.Size = new System.Drawing.Size(43, 16);
            lblCaracteres1.TabIndex = 4037;
            lblCaracteres1.Text = "255";
            lblCaracteres1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblNumeroNFeCancelar
            //
            lblNumeroNFeCancelar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lblNumeroNFeCancelar.BackColor = System.Drawing.Color.DodgerBlue;
            lblNumeroNFeCancelar.Font = new System.Drawing.Font("Verdana", 18f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblNumeroNFeCancelar.ForeColor = System.Drawing.Color.White;
            lblNumeroNFeCancelar.Location = new System.Drawing.Point(16, 68);
            lblNumeroNFeCancelar.Name = "lblNumeroNFeCancelar";
            lblNumeroNFeCancelar.Size = new System.Drawing.Size(197, 40);
            lblNumeroNFeCancelar.TabIndex = 4035;
            lblNumeroNFeCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label51
            //
            label51.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            label51.AutoSize = true;
            label51.Font = new System.Drawing.Font("Verdana", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label51.ForeColor = System.Drawing.Color.DodgerBlue;
            label51.Location = new System.Drawing.Point(12, 48);
            label51.Name = "label51";
            label51.Size = new System.Drawing.Size(77, 18);
            label51.TabIndex = 4034;
            label51.Text = "Nº NF-e";
            //
            // panel17
            //
            panel17.Anchor = System.Windows.Forms.AnchorStyles.None;
            panel17.BackColor = System.Drawing.Color.White;
            panel17.Controls.Add(listresultadocancelamentoNFe);
            panel17.Controls.Add(btnCancelarNFe);
            panel17.Controls.Add(label53);
            panel17.ImeMode = System.Windows.Forms.ImeMode.Off;
            panel17.Location = new System.Drawing.Point(5, 259);
            panel17.Name = "panel17";
            panel17.Size = new System.Drawing.Size(583, 93);
            panel17.TabIndex = 342;
            //
            // listresultadocancelamentoNFe
            //
            listresultadocancelamentoNFe.BackColor = System.Drawing.Color.DodgerBlue;
            listresultadocancelamentoNFe.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            listresultadocancelamentoNFe.ForeColor = System.Drawing.Color.White;
            listresultadocancelamentoNFe.FormattingEnabled = true;
            listresultadocancelamentoNFe.ItemHeight = 16;
            listresultadocancelamentoNFe.Location = new System.Drawing.Point(4, 20);
            listresultadocancelamentoNFe.Name = "listresultadocancelamentoNFe";
            listresultadocancelamentoNFe.Size = new System.Drawing.Size(432, 68);
            listresultadocancelamentoNFe.TabIndex = 4045;
            //
            // btnCancelarNFe
            //
            btnCancelarNFe.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancelarNFe.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnCancelarNFe.BackgroundImage");
            btnCancelarNFe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnCancelarNFe.CorClique = System.Drawing.Color.LightYellow;
            btnCancelarNFe.CorFim = System.Drawing.Color.DodgerBlue;
            btnCancelarNFe.CorFocus = System.Drawing.Color.Bisque;
            btnCancelarNFe.CorHover = System.Drawing.Color.LightCoral;
            btnCancelarNFe.CorInicio = System.Drawing.Color.DodgerBlue;
            btnCancelarNFe.CorPadrao = System.Drawing.Color.DodgerBlue;
            btnCancelarNFe.Cursor = System.Windows.Forms.Cursors.Hand;
            btnCancelarNFe.Degrade = true;
            btnCancelarNFe.Enabled = false;
            btnCancelarNFe.Font = new System.Drawing.Font("Candara", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnCancelarNFe.ForeColor = System.Drawing.Color.White;
            btnCancelarNFe.Image = (System.Drawing.Image)resources.GetObject("btnCancelarNFe.Image");
            btnCancelarNFe.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnCancelarNFe.Location = new System.Drawing.Point(483, 1);
            btnCancelarNFe.Name = "btnCancelarNFe";
            btnCancelarNFe.Size = new System.Drawing.Size(97, 90);
            btnCancelarNFe.TabIndex = 6;
            btnCancelarNFe.Text = "CANCELAR";
            btnCancelarNFe.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnCancelarNFe.UseVisualStyleBackColor = true;
            //
            // label53
            //
            label53.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            label53.AutoSize = true;
            label53.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label53.ForeColor = System.Drawing.Color.DodgerBlue;
            label53.Location = new System.Drawing.Point(3, 5);
            label53.Name = "label53";
            label53.Size = new System.Drawing.Size(146, 16);
            label53.TabIndex = 4044;
            label53.Text = "Resultado do envio";
            //
            // panel18
            //
            panel18.BackColor = System.Drawing.Color.Red;
            panel18.Controls.Add(label54);
            panel18.Controls.Add(pictureBox6);
            panel18.Dock = System.Windows.Forms.DockStyle.Top;
            panel18.Location = new System.Drawing.Point(0, 0);
            panel18.Name = "panel18";
            panel18.Size = new System.Drawing.Size(593, 34);
            panel18.TabIndex = 341;
            //
            // label54
            //
            label54.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label54.Font = new System.Drawing.Font("Verdana", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label54.ForeColor = System.Drawing.Color.White;
            label54.Location = new System.Drawing.Point(234, 7);
            label54.Name = "label54";
            label54.Size = new System.Drawing.Size(141, 23);
            label54.TabIndex = 11;
            label54.Text = "Cancelar NF-e";
            //
            // pictureBox6
            //
            pictureBox6.BackColor = System.Drawing.Color.Transparent;
            pictureBox6.Cursor = System.Windows.Forms.Cursors.Hand;
            pictureBox6.Dock = System.Windows.Forms.DockStyle.Right;
            pictureBox6.Image = (System.Drawing.Image)resources.GetObject("pictureBox6.Image");
            pictureBox6.Location = new System.Drawing.Point(560, 0);
            pictureBox6.Name = "pictureBox6";
            pictureBox6.Size = new System.Drawing.Size(33, 34);
            pictureBox6.TabIndex = 331;
            pictureBox6.TabStop = false;
            pictureBox6.Click += new System.EventHandler(pictureBox6_Click);
            //
            // CancelarNFe
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(593, 361);
            Controls.Add(pnCancelarNFe);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "CancelarNFe";
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            pnCancelarNFe.ResumeLayout(false);
            pnCancelarNFe.PerformLayout();
            panel17.ResumeLayout(false);
            panel17.PerformLayout();
            panel18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox6).EndInit();
            ResumeLayout(false);
        }
    }
}
