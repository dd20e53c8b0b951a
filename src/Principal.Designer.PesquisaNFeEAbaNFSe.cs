using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;
using System.Web.Services.Protocols;
using Ionic.Zip;

namespace MonitorFiscal
{
    public partial class Principal : Meus_Controles.Form_pai3
    {
        private void InitializeComponentPesquisaNFeEAbaNFSe()
        {
            // This loads the images and NullValue objects stored in the form's resources, keyed as
            // "controlName.Property". GetObject returns null for a missing key, so renaming a
            // control without its resource entry leaves it without an image rather than failing.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Principal));
            this.btnEnviarNFe.Location = new System.Drawing.Point(1135, 4);
            this.btnEnviarNFe.Name = "btnEnviarNFe";
            this.btnEnviarNFe.Size = new System.Drawing.Size(104, 131);
            this.btnEnviarNFe.TabIndex = 6;
            this.btnEnviarNFe.Text = "ENVIAR";
            this.btnEnviarNFe.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnEnviarNFe, "Clique aqui para enviar a NF-e para a SEFAZ");
            this.btnEnviarNFe.UseVisualStyleBackColor = true;
            this.btnEnviarNFe.Click += new System.EventHandler(this.btnEnviarNFe_Click);

            // Anchored to Top and Bottom only, the button's height stretches with a taller parent.
            // With neither Left nor Right set, it moves by half of any change in the parent's
            // width instead of keeping a fixed edge distance.
            this.btnLimparResultadoNFe.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom)));
            this.btnLimparResultadoNFe.BackgroundImage = ((Image)(resources.GetObject("btnLimparResultadoNFe.BackgroundImage")));
            this.btnLimparResultadoNFe.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnLimparResultadoNFe.CorClique = System.Drawing.Color.LightYellow;
            this.btnLimparResultadoNFe.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnLimparResultadoNFe.CorFocus = System.Drawing.Color.Bisque;
            this.btnLimparResultadoNFe.CorHover = System.Drawing.Color.LightCoral;
            this.btnLimparResultadoNFe.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnLimparResultadoNFe.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnLimparResultadoNFe.Cursor = Cursors.Hand;
            this.btnLimparResultadoNFe.Degrade = true;
            // The last argument is GDI character set 0 (ANSI), the value every font here uses.
            this.btnLimparResultadoNFe.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLimparResultadoNFe.ForeColor = Color.White;
            this.btnLimparResultadoNFe.Image = ((Image)(resources.GetObject("btnLimparResultadoNFe.Image")));
            this.btnLimparResultadoNFe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLimparResultadoNFe.Location = new System.Drawing.Point(489, 10);
            this.btnLimparResultadoNFe.Name = "btnLimparResultadoNFe";
            this.btnLimparResultadoNFe.Size = new System.Drawing.Size(78, 22);
            this.btnLimparResultadoNFe.TabIndex = 4023;
            this.btnLimparResultadoNFe.Text = "Limpar";
            this.btnLimparResultadoNFe.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.toolTip1.SetToolTip(this.btnLimparResultadoNFe, "Clique aqui para realizar a pesquisa");
            this.btnLimparResultadoNFe.UseVisualStyleBackColor = true;
            // Starts hidden, so it cannot be clicked until code sets Visible to true.
            this.btnLimparResultadoNFe.Visible = false;
            this.btnLimparResultadoNFe.Click += new System.EventHandler(this.btnLimparResultadoNFe_Click);

            this.btnLimparListaErrosNFe.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom)));
            this.btnLimparListaErrosNFe.BackgroundImage = ((Image)(resources.GetObject("btnLimparListaErrosNFe.BackgroundImage")));
            this.btnLimparListaErrosNFe.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnLimparListaErrosNFe.CorClique = System.Drawing.Color.LightYellow;
            this.btnLimparListaErrosNFe.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnLimparListaErrosNFe.CorFocus = System.Drawing.Color.Bisque;
            this.btnLimparListaErrosNFe.CorHover = System.Drawing.Color.LightCoral;
            this.btnLimparListaErrosNFe.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnLimparListaErrosNFe.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnLimparListaErrosNFe.Cursor = Cursors.Hand;
            this.btnLimparListaErrosNFe.Degrade = true;
            this.btnLimparListaErrosNFe.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLimparListaErrosNFe.ForeColor = Color.White;
            this.btnLimparListaErrosNFe.Image = ((Image)(resources.GetObject("btnLimparListaErrosNFe.Image")));
            this.btnLimparListaErrosNFe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLimparListaErrosNFe.Location = new System.Drawing.Point(1051, 9);
            this.btnLimparListaErrosNFe.Name = "btnLimparListaErrosNFe";
            this.btnLimparListaErrosNFe.Size = new System.Drawing.Size(78, 22);
            this.btnLimparListaErrosNFe.TabIndex = 4049;
            this.btnLimparListaErrosNFe.Text = "Limpar";
            this.btnLimparListaErrosNFe.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.toolTip1.SetToolTip(this.btnLimparListaErrosNFe, "Clique aqui para realizar a pesquisa");
            this.btnLimparListaErrosNFe.UseVisualStyleBackColor = true;
            // Starts hidden as well and needs Visible set to true before it can be clicked.
            this.btnLimparListaErrosNFe.Visible = false;
            this.btnLimparListaErrosNFe.Click += new System.EventHandler(this.btnLimparListaErrosNFe_Click);

            this.pnTopoNFe.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnTopoNFe.BorderStyle = BorderStyle.Fixed3D;
            this.pnTopoNFe.Controls.Add(this.pnPesquisaClienteNFe);
            this.pnTopoNFe.Controls.Add(this.pnPeriodoNFe);
            // The four panels sit side by side at x 2–169, 173–642, 648–982 and 1004–1236. All of
            // them fit inside the 1240 px client width that the 3D border leaves of the 1244 px
            // bar.
            this.pnTopoNFe.Controls.Add(this.pnPesquisaNFe);
            this.pnTopoNFe.Controls.Add(this.pnFiltroSituacaoNFe);
            // Docked to the top, the bar takes the full width of its parent. The Location and the
            // 1244 width are replaced at layout; only the 89 px height is kept.
            this.pnTopoNFe.Dock = DockStyle.Top;
            this.pnTopoNFe.Location = new System.Drawing.Point(0, 0);
            this.pnTopoNFe.Name = "pnTopoNFe";
            this.pnTopoNFe.Size = new System.Drawing.Size(1244, 89);
            this.pnTopoNFe.TabIndex = 20;

            this.pnPesquisaClienteNFe.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnPesquisaClienteNFe.BorderStyle = BorderStyle.Fixed3D;
            this.pnPesquisaClienteNFe.Controls.Add(this.lblNomeClienteNFe);
            this.pnPesquisaClienteNFe.Controls.Add(this.btnExcluirClienteNFe);
            this.pnPesquisaClienteNFe.Controls.Add(this.btnPesquisarClienteNFe);
            this.pnPesquisaClienteNFe.Controls.Add(this.lblCnpfCpfClienteNFe);
            this.pnPesquisaClienteNFe.Controls.Add(this.label68);
            this.pnPesquisaClienteNFe.Controls.Add(this.label69);
            this.pnPesquisaClienteNFe.Location = new System.Drawing.Point(173, 3);
            this.pnPesquisaClienteNFe.Name = "pnPesquisaClienteNFe";
            this.pnPesquisaClienteNFe.Size = new System.Drawing.Size(469, 78);
            this.pnPesquisaClienteNFe.TabIndex = 4052;

            this.lblNomeClienteNFe.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom)));
            this.lblNomeClienteNFe.BackColor = System.Drawing.Color.DodgerBlue;
            this.lblNomeClienteNFe.BorderStyle = BorderStyle.Fixed3D;
            this.lblNomeClienteNFe.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The three-argument FromArgb takes red, green and blue with full alpha, giving the
            // pale yellow used for values on the blue panels.
            this.lblNomeClienteNFe.ForeColor = Color.FromArgb(255, 255, 192);
            this.lblNomeClienteNFe.Location = new System.Drawing.Point(1, 49);
            this.lblNomeClienteNFe.Name = "lblNomeClienteNFe";
            this.lblNomeClienteNFe.Size = new System.Drawing.Size(459, 23);
            this.lblNomeClienteNFe.TabIndex = 4046;
            this.lblNomeClienteNFe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.btnExcluirClienteNFe.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom)));
            this.btnExcluirClienteNFe.BackgroundImage = ((Image)(resources.GetObject("btnExcluirClienteNFe.BackgroundImage")));
            this.btnExcluirClienteNFe.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnExcluirClienteNFe.CorClique = System.Drawing.Color.LightYellow;
            this.btnExcluirClienteNFe.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnExcluirClienteNFe.CorFocus = System.Drawing.Color.Bisque;
            this.btnExcluirClienteNFe.CorHover = System.Drawing.Color.LightCoral;
            this.btnExcluirClienteNFe.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnExcluirClienteNFe.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnExcluirClienteNFe.Cursor = Cursors.Hand;
            this.btnExcluirClienteNFe.Degrade = true;
            this.btnExcluirClienteNFe.Font = new System.Drawing.Font("Candara", 18.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExcluirClienteNFe.ForeColor = Color.White;
            this.btnExcluirClienteNFe.Image = ((Image)(resources.GetObject("btnExcluirClienteNFe.Image")));
            this.btnExcluirClienteNFe.Location = new System.Drawing.Point(2, 23);
            this.btnExcluirClienteNFe.Name = "btnExcluirClienteNFe";
            this.btnExcluirClienteNFe.Size = new System.Drawing.Size(29, 26);
            this.btnExcluirClienteNFe.TabIndex = 4044;
            this.btnExcluirClienteNFe.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.toolTip1.SetToolTip(this.btnExcluirClienteNFe, "Clique aqui para excluir");
            this.btnExcluirClienteNFe.UseVisualStyleBackColor = true;
            this.btnExcluirClienteNFe.Click += new System.EventHandler(this.btnExcluirClienteNFe_Click);

            this.btnPesquisarClienteNFe.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom)));
            this.btnPesquisarClienteNFe.BackgroundImage = ((Image)(resources.GetObject("btnPesquisarClienteNFe.BackgroundImage")));
            this.btnPesquisarClienteNFe.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnPesquisarClienteNFe.CorClique = System.Drawing.Color.LightYellow;
            this.btnPesquisarClienteNFe.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnPesquisarClienteNFe.CorFocus = System.Drawing.Color.Bisque;
            this.btnPesquisarClienteNFe.CorHover = System.Drawing.Color.LightCoral;
            this.btnPesquisarClienteNFe.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnPesquisarClienteNFe.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnPesquisarClienteNFe.Cursor = Cursors.Hand;
            this.btnPesquisarClienteNFe.Degrade = true;
            this.btnPesquisarClienteNFe.Font = new System.Drawing.Font("Candara", 18.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPesquisarClienteNFe.ForeColor = Color.White;
            this.btnPesquisarClienteNFe.Image = ((Image)(resources.GetObject("btnPesquisarClienteNFe.Image")));
            this.btnPesquisarClienteNFe.Location = new System.Drawing.Point(29, 23);
            this.btnPesquisarClienteNFe.Name = "btnPesquisarClienteNFe";
            this.btnPesquisarClienteNFe.Size = new System.Drawing.Size(29, 26);
            this.btnPesquisarClienteNFe.TabIndex = 4043;
            this.btnPesquisarClienteNFe.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.toolTip1.SetToolTip(this.btnPesquisarClienteNFe, "Clique aqui para realizar a pesquisa");
            this.btnPesquisarClienteNFe.UseVisualStyleBackColor = true;
            this.btnPesquisarClienteNFe.Click += new System.EventHandler(this.btnPesquisarClienteNFe_Click);

            this.lblCnpfCpfClienteNFe.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom)));
            this.lblCnpfCpfClienteNFe.BackColor = System.Drawing.Color.DodgerBlue;
            this.lblCnpfCpfClienteNFe.BorderStyle = BorderStyle.Fixed3D;
            this.lblCnpfCpfClienteNFe.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCnpfCpfClienteNFe.ForeColor = Color.FromArgb(255, 255, 192);
            this.lblCnpfCpfClienteNFe.Location = new System.Drawing.Point(141, 25);
            this.lblCnpfCpfClienteNFe.Name = "lblCnpfCpfClienteNFe";
            this.lblCnpfCpfClienteNFe.Size = new System.Drawing.Size(254, 23);
            this.lblCnpfCpfClienteNFe.TabIndex = 4041;
            // Tag starts as the string "0", not the integer 0, so Tag.Equals(0) is false. Compare
            // it as text or parse it first.
            this.lblCnpfCpfClienteNFe.Tag = "0";
            this.lblCnpfCpfClienteNFe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.label68.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom)));
            this.label68.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label68.ForeColor = Color.White;
            this.label68.Location = new System.Drawing.Point(62, 27);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(88, 22);
            this.label68.TabIndex = 4042;
            this.label68.Text = "Cnpj/Cpf:";

            this.label69.BackColor = System.Drawing.Color.White;
            this.label69.Dock = DockStyle.Top;
            this.label69.Font = new System.Drawing.Font("Verdana", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label69.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label69.Location = new System.Drawing.Point(0, 0);
            this.label69.Name = "label69";
            // Width 465 is the panel's 469 less the 2 px Fixed3D border on each side. The same 4
            // px difference holds for label5 (334 → 330), label3 (232 → 228) and label16 (167 →
            // 163).
            this.label69.Size = new System.Drawing.Size(465, 20);
            this.label69.TabIndex = 2;
            this.label69.Text = " Pesquisar por Cliente";
            this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.pnPeriodoNFe.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnPeriodoNFe.BorderStyle = BorderStyle.Fixed3D;
            this.pnPeriodoNFe.Controls.Add(this.picseta);
            this.pnPeriodoNFe.Controls.Add(this.btnPesquisarNFePeriodo);
            this.pnPeriodoNFe.Controls.Add(this.panel2);
            this.pnPeriodoNFe.Controls.Add(this.panel4);
            this.pnPeriodoNFe.Controls.Add(this.label5);
            this.pnPeriodoNFe.Location = new System.Drawing.Point(648, 3);
            this.pnPeriodoNFe.Name = "pnPeriodoNFe";
            this.pnPeriodoNFe.Size = new System.Drawing.Size(334, 78);
            this.pnPeriodoNFe.TabIndex = 4051;

            this.picseta.Anchor = AnchorStyles.Right;
            this.picseta.Cursor = Cursors.Hand;
            this.picseta.Image = ((Image)(resources.GetObject("picseta.Image")));
            this.picseta.Location = new System.Drawing.Point(287, 36);
            this.picseta.Name = "picseta";
            this.picseta.Size = new System.Drawing.Size(36, 32);
            this.picseta.TabIndex = 235;
            this.picseta.TabStop = false;
            this.toolTip1.SetToolTip(this.picseta, "Clique aqui para consultar a disponibilidade dos servidores da SEFAZ");
            // Starts hidden, so its tooltip cannot appear until it is made visible.
            this.picseta.Visible = false;

            this.btnPesquisarNFePeriodo.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom)));
            this.btnPesquisarNFePeriodo.BackgroundImage = ((Image)(resources.GetObject("btnPesquisarNFePeriodo.BackgroundImage")));
            this.btnPesquisarNFePeriodo.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnPesquisarNFePeriodo.CorClique = System.Drawing.Color.LightYellow;
            this.btnPesquisarNFePeriodo.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnPesquisarNFePeriodo.CorFocus = System.Drawing.Color.Bisque;
            this.btnPesquisarNFePeriodo.CorHover = System.Drawing.Color.LightCoral;
            this.btnPesquisarNFePeriodo.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnPesquisarNFePeriodo.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnPesquisarNFePeriodo.Cursor = Cursors.Hand;
            this.btnPesquisarNFePeriodo.Degrade = true;
            this.btnPesquisarNFePeriodo.Font = new System.Drawing.Font("Candara", 18.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPesquisarNFePeriodo.ForeColor = Color.White;
            this.btnPesquisarNFePeriodo.Image = ((Image)(resources.GetObject("btnPesquisarNFePeriodo.Image")));
            this.btnPesquisarNFePeriodo.Location = new System.Drawing.Point(232, 36);
            this.btnPesquisarNFePeriodo.Name = "btnPesquisarNFePeriodo";
            this.btnPesquisarNFePeriodo.Size = new System.Drawing.Size(44, 35);
            this.btnPesquisarNFePeriodo.TabIndex = 21;
            this.btnPesquisarNFePeriodo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.toolTip1.SetToolTip(this.btnPesquisarNFePeriodo, "Clique aqui para realizar a pesquisa");
            this.btnPesquisarNFePeriodo.UseVisualStyleBackColor = true;
            this.btnPesquisarNFePeriodo.Click += new System.EventHandler(this.btnPesquisarNFePeriodo_Click);

            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.dtInicioNFe);
            this.panel2.Location = new System.Drawing.Point(5, 23);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(109, 46);
            this.panel2.TabIndex = 6;

            this.panel5.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel5.Controls.Add(this.label6);
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(109, 15);
            this.panel5.TabIndex = 6;

            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = Color.White;
            this.label6.Location = new System.Drawing.Point(11, 2);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Data Inicial";

            this.panel3.BackColor = System.Drawing.Color.Navy;
            this.panel3.Controls.Add(this.label7);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(109, 15);
            this.panel3.TabIndex = 6;

            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = Color.White;
            this.label7.Location = new System.Drawing.Point(23, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Data Inicial";

            this.dtInicioNFe.Cursor = Cursors.Hand;
            this.dtInicioNFe.Format = DateTimePickerFormat.Short;
            this.dtInicioNFe.Location = new System.Drawing.Point(2, 20);
            this.dtInicioNFe.Name = "dtInicioNFe";
            this.dtInicioNFe.Size = new System.Drawing.Size(105, 21);
            this.dtInicioNFe.TabIndex = 3;
            // ValueChanged fires for changes made from code as well as by the user, so assigning
            // Value while the form loads runs this handler.
            this.dtInicioNFe.ValueChanged += new System.EventHandler(this.dtInicioNFe_ValueChanged);

            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.dtFimNFe);
            this.panel4.Location = new System.Drawing.Point(120, 23);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(109, 46);
            this.panel4.TabIndex = 7;

            this.panel6.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel6.Controls.Add(this.label8);
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(109, 15);
            this.panel6.TabIndex = 8;

            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = Color.White;
            this.label8.Location = new System.Drawing.Point(18, 2);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(73, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "Data Final";

            this.dtFimNFe.Cursor = Cursors.Hand;
            this.dtFimNFe.Format = DateTimePickerFormat.Short;
            this.dtFimNFe.Location = new System.Drawing.Point(2, 20);
            this.dtFimNFe.Name = "dtFimNFe";
            this.dtFimNFe.Size = new System.Drawing.Size(105, 21);
            this.dtFimNFe.TabIndex = 6;
            // Same rule as dtInicioNFe: setting Value from code also runs the handler.
            this.dtFimNFe.ValueChanged += new System.EventHandler(this.dtFimNFe_ValueChanged);

            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Dock = DockStyle.Top;
            this.label5.Font = new System.Drawing.Font("Verdana", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(330, 20);
            this.label5.TabIndex = 2;
            // The eight leading spaces, with MiddleLeft alignment, indent the title. Trimming the
            // string moves it to the panel's left edge.
            this.label5.Text = "        Período de Geração da NF-e";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // Anchored Right only, this panel keeps its 4 px gap to the bar's right edge (1240 −
            // 1236) as the window widens, while the other three stay at their left positions. With
            // neither Top nor Bottom set, it keeps its vertical position relative to the bar's
            // height.
            this.pnPesquisaNFe.Anchor = AnchorStyles.Right;
            this.pnPesquisaNFe.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnPesquisaNFe.BorderStyle = BorderStyle.Fixed3D;
            this.pnPesquisaNFe.Controls.Add(this.txtPesquisarNFe);
            this.pnPesquisaNFe.Controls.Add(this.btnPesquisarNFe);
            this.pnPesquisaNFe.Controls.Add(this.label4);
            this.pnPesquisaNFe.Controls.Add(this.label3);
            this.pnPesquisaNFe.Location = new System.Drawing.Point(1004, 3);
            this.pnPesquisaNFe.Name = "pnPesquisaNFe";
            this.pnPesquisaNFe.Size = new System.Drawing.Size(232, 78);
            this.pnPesquisaNFe.TabIndex = 4050;

            this.txtPesquisarNFe.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom)));
            this.txtPesquisarNFe.BackColor = System.Drawing.Color.DodgerBlue;
            this.txtPesquisarNFe.Font = new System.Drawing.Font("Verdana", 18.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPesquisarNFe.ForeColor = Color.FromArgb(255, 255, 192);
            this.txtPesquisarNFe.Location = new System.Drawing.Point(34, 36);
            this.txtPesquisarNFe.MaxLength = 99999999;
            // Multiline is what lets the height be set to 35 px; a single-line box takes its
            // height from its font.
            this.txtPesquisarNFe.Multiline = true;
            this.txtPesquisarNFe.Name = "txtPesquisarNFe";
            this.txtPesquisarNFe.Size = new System.Drawing.Size(143, 35);
            this.txtPesquisarNFe.TabIndex = 21;
            this.toolTip1.SetToolTip(this.txtPesquisarNFe, "Digite o número da NF-e e pressione a tecla TAB ou ENTER de seu teclado para pesquisa");
            this.txtPesquisarNFe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPesquisarNFe_KeyPress);
            // Tab normally moves focus before any KeyPress is raised, so a Tab typed here reaches
            // PreviewKeyDown but never KeyPress.
            this.txtPesquisarNFe.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPesquisarNFe_PreviewKeyDown);

            this.btnPesquisarNFe.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom)));
            this.btnPesquisarNFe.BackgroundImage = ((Image)(resources.GetObject("btnPesquisarNFe.BackgroundImage")));
            this.btnPesquisarNFe.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnPesquisarNFe.CorClique = System.Drawing.Color.LightYellow;
            this.btnPesquisarNFe.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnPesquisarNFe.CorFocus = System.Drawing.Color.Bisque;
            this.btnPesquisarNFe.CorHover = System.Drawing.Color.LightCoral;
            this.btnPesquisarNFe.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnPesquisarNFe.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnPesquisarNFe.Cursor = Cursors.Hand;
            this.btnPesquisarNFe.Degrade = true;
            this.btnPesquisarNFe.Font = new System.Drawing.Font("Candara", 18.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPesquisarNFe.ForeColor = Color.White;
            this.btnPesquisarNFe.Image = ((Image)(resources.GetObject("btnPesquisarNFe.Image")));
            this.btnPesquisarNFe.Location = new System.Drawing.Point(180, 36);
            this.btnPesquisarNFe.Name = "btnPesquisarNFe";
            this.btnPesquisarNFe.Size = new System.Drawing.Size(44, 35);
            // Within pnPesquisaNFe, this button (20) comes before txtPesquisarNFe (21) in tab
            // order. TabIndex is compared only among siblings, so large values such as 4050 just
            // sort last among their own siblings.
            this.btnPesquisarNFe.TabIndex = 20;
            this.btnPesquisarNFe.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.toolTip1.SetToolTip(this.btnPesquisarNFe, "Clique aqui para realizar a pesquisa");
            this.btnPesquisarNFe.UseVisualStyleBackColor = true;
            this.btnPesquisarNFe.Click += new System.EventHandler(this.btnPesquisarNumeroNFe_Click);

            this.label4.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom)));
            this.label4.Font = new System.Drawing.Font("Verdana", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.White;
            this.label4.Location = new System.Drawing.Point(0, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 29);
            this.label4.TabIndex = 19;
            this.label4.Text = "Nº:";

            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Dock = DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Verdana", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(228, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = " Pesquisar por Nº NF-e";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.pnFiltroSituacaoNFe.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnFiltroSituacaoNFe.BorderStyle = BorderStyle.Fixed3D;
            this.pnFiltroSituacaoNFe.Controls.Add(this.comboSituacaoNFe);
            this.pnFiltroSituacaoNFe.Controls.Add(this.label16);
            this.pnFiltroSituacaoNFe.Location = new System.Drawing.Point(2, 3);
            this.pnFiltroSituacaoNFe.Name = "pnFiltroSituacaoNFe";
            this.pnFiltroSituacaoNFe.Size = new System.Drawing.Size(167, 78);
            this.pnFiltroSituacaoNFe.TabIndex = 4049;

            this.comboSituacaoNFe.BackColor = System.Drawing.Color.DodgerBlue;
            this.comboSituacaoNFe.Cursor = Cursors.Hand;
            // DropDownList accepts only the listed items, so SelectedIndex is always -1 or 0 to 6.
            // Items are positional: "A ser enviada" is 0 and "-Todas-" is 6. Inserting or
            // reordering entries shifts every index after the change.
            this.comboSituacaoNFe.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboSituacaoNFe.FlatStyle = FlatStyle.Flat;
            this.comboSituacaoNFe.Font = new System.Drawing.Font("Verdana", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboSituacaoNFe.ForeColor = Color.FromArgb(255, 255, 192);
            this.comboSituacaoNFe.FormattingEnabled = true;
            this.comboSituacaoNFe.Items.AddRange(new object[] {
            "A ser enviada",
            "Autorizada",
            "Inutilizada",
            "Cancelada",
            "Pendente",
            "Rejeitada",
            "-Todas-"});
            this.comboSituacaoNFe.Location = new System.Drawing.Point(5, 40);
            this.comboSituacaoNFe.Name = "comboSituacaoNFe";
            this.comboSituacaoNFe.Size = new System.Drawing.Size(152, 26);
            this.comboSituacaoNFe.TabIndex = 4023;
            // SelectedValueChanged also fires when SelectedIndex or SelectedItem is set from code,
            // so assigning a default selection runs the handler too.
            this.comboSituacaoNFe.SelectedValueChanged += new System.EventHandler(this.comboSituacaoNFe_SelectedValueChanged);
            this.comboSituacaoNFe.Click += new System.EventHandler(this.comboSituacaoNFe_Click);

            this.label16.BackColor = System.Drawing.Color.White;
            this.label16.Dock = DockStyle.Top;
            this.label16.Font = new System.Drawing.Font("Verdana", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label16.Location = new System.Drawing.Point(0, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(163, 20);
            this.label16.TabIndex = 2;
            this.label16.Text = "Situação da NF-e";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.tabNFSe.BackColor = System.Drawing.Color.Gainsboro;
            this.tabNFSe.Controls.Add(this.pnNFSe);
            // Child controls that do not set their own Cursor inherit this one, so the whole NFS-e
            // page shows the hand cursor unless a child overrides it.
            this.tabNFSe.Cursor = Cursors.Hand;
            this.tabNFSe.ForeColor = System.Drawing.Color.DodgerBlue;
            this.tabNFSe.Location = new System.Drawing.Point(4, 25);
            this.tabNFSe.Name = "tabNFSe";
            this.tabNFSe.Size = new System.Drawing.Size(1250, 458);
            this.tabNFSe.TabIndex = 9;
            this.tabNFSe.Text = "NFS-e";

            this.pnNFSe.BackColor = System.Drawing.Color.Gainsboro;
            // Docking runs in reverse order of the Controls collection, so the control added last
            // docks first. pnTopoNFSe, pnRodapeNFSe, panel25 and panel49 claim their edges before
            // gridNFSe. The grid is added first, so its Fill gets only the space left over. If it
            // were added later, the edge panels would overlap it.
            this.pnNFSe.Controls.Add(this.gridNFSe);
            this.pnNFSe.Controls.Add(this.panel49);
            this.pnNFSe.Controls.Add(this.panel25);
            this.pnNFSe.Controls.Add(this.pnRodapeNFSe);
            this.pnNFSe.Controls.Add(this.pnTopoNFSe);
            this.pnNFSe.Dock = DockStyle.Fill;
            this.pnNFSe.Location = new System.Drawing.Point(0, 0);
            this.pnNFSe.Name = "pnNFSe";
            this.pnNFSe.Size = new System.Drawing.Size(1250, 458);
            this.pnNFSe.TabIndex = 19;

            this.gridNFSe.AllowUserToAddRows = false;
            this.gridNFSe.AllowUserToDeleteRows = false;
            this.gridNFSe.AlternateRowColor = System.Drawing.Color.AliceBlue;
            DataGridViewCellStyle dataGridViewCellStyle42 = new DataGridViewCellStyle();
            dataGridViewCellStyle42.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle42.Font = new System.Drawing.Font("Verdana", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // This style applies to odd-indexed rows (1, 3, 5, ...) and outranks each column's
            // DefaultCellStyle. On those rows, its AliceBlue background and Verdana 12 font
            // replace what the column styles set.
            this.gridNFSe.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle42;
            // This must be false before DataSource is assigned below. Otherwise binding adds a
            // generated column for each dtNFSe field next to the columns listed here.
            this.gridNFSe.AutoGenerateColumns = false;
            // Every visible column sets its own AutoSizeMode to AllCells, and that overrides this
            // grid-wide Fill. Fill reaches only columns left at NotSet, which here are the hidden
            // ones. On AllCells columns, the Width values assigned below are replaced by the
            // measured content width.
            this.gridNFSe.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Row heights are measured from every cell's content, so the template height of 30 is
            // only a starting value. Each data change re-measures the rows, and that cost grows
            // with the row count.
            this.gridNFSe.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.gridNFSe.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.gridNFSe.BorderStyle = BorderStyle.None;
            this.gridNFSe.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
            this.gridNFSe.ColumnHeaderCor_Inicial = System.Drawing.Color.DodgerBlue;
            this.gridNFSe.ColumnHeaderForeColor = Color.White;

            DataGridViewCellStyle dataGridViewCellStyle43 = new DataGridViewCellStyle();
            dataGridViewCellStyle43.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle43.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle43.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle43.ForeColor = Color.White;
            dataGridViewCellStyle43.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle43.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle43.WrapMode = DataGridViewTriState.True;
            this.gridNFSe.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle43;
            this.gridNFSe.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // The order in AddRange is the display order. Each Name is the key for Cells["..."],
            // and a lookup by a name that no longer exists throws. Hidden columns keep their bound
            // values, so their cells can still be read by Name even though they are never drawn.
            this.gridNFSe.Columns.AddRange(new DataGridViewColumn[] {
            selecionarNFSe,
            enviarNFSe,
            colCancelarNFSe,
            visualizar_xml_nfse,
            visualizar_danfse,
            pedido_nfse,
            numero_nfse,
            numero_rps,
            data_emissao_nfse,
            cgc_cic_nfse,
            nome_nfse,
            protocolo_nfse,
            total_nfse,
            status_nfse,
            motivo_erro_retorno_nfse,
            estornada_nfse,
            xml_nfse,
            record_id_nfse,
            visualizar_prefeitura_nfse,
            pedidonfseDataGridViewTextBoxColumn,
            numeronfseDataGridViewTextBoxColumn,
            numerorpsDataGridViewTextBoxColumn,
            protocolonfseDataGridViewTextBoxColumn,
            motivoerroretornonfseDataGridViewTextBoxColumn,
            situacao_nfse,
            lote_nfse,
            caixa_id,
            recibo_nfse});
            this.gridNFSe.colunas_decimais = null;
            this.gridNFSe.colunas_numerico = null;
            this.gridNFSe.DataSource = this.bsNFSe;
            DataGridViewCellStyle dataGridViewCellStyle44 = new DataGridViewCellStyle();
            dataGridViewCellStyle44.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle44.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle44.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle44.ForeColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle44.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle44.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle44.WrapMode = DataGridViewTriState.False;
            this.gridNFSe.DefaultCellStyle = dataGridViewCellStyle44;
            this.gridNFSe.Dock = DockStyle.Fill;
            // This must stay false for the colors in ColumnHeadersDefaultCellStyle and
            // RowHeadersDefaultCellStyle to show. With visual styles on, the system theme draws
            // the headers instead.
            this.gridNFSe.EnableHeadersVisualStyles = false;
            this.gridNFSe.GridColor = System.Drawing.Color.DodgerBlue;
            // Under Fill docking these bounds are recomputed at layout. As last laid out, the grid
            // spans y 133 to 133 + 152 = 285, which is exactly where panel49 begins (285 + 34 =
            // 319).
            this.gridNFSe.Location = new System.Drawing.Point(0, 133);
            this.gridNFSe.Name = "gridNFSe";
            this.gridNFSe.RowHeaderCor_Final = System.Drawing.Color.DodgerBlue;
            this.gridNFSe.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
            DataGridViewCellStyle dataGridViewCellStyle45 = new DataGridViewCellStyle();
            dataGridViewCellStyle45.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle45.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle45.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle45.ForeColor = Color.White;
            dataGridViewCellStyle45.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle45.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle45.WrapMode = DataGridViewTriState.True;
            this.gridNFSe.RowHeadersDefaultCellStyle = dataGridViewCellStyle45;
            this.gridNFSe.RowHeadersWidth = 23;
            this.gridNFSe.RowTemplate.Height = 30;
            this.gridNFSe.Size = new System.Drawing.Size(1250, 152);
            this.gridNFSe.TabIndex = 4024;
            this.gridNFSe.texto_maiusculo = true;
            // CellClick also fires for header cells: RowIndex is -1 for a column header, and
            // ColumnIndex is -1 for a row header. Any row or column indexing in the handler has to
            // exclude those cases.
            this.gridNFSe.CellClick += new DataGridViewCellEventHandler(this.gridNFSe_CellClick_1);
            // While a handler is attached, formatting and commit errors go to it instead of the
            // grid's default error dialog. Without a handler, the dialog appears for every bad
            // value.
            this.gridNFSe.DataError += new DataGridViewDataErrorEventHandler(this.gridNFSe_DataError);
            // Click is raised in addition to CellClick when a cell is clicked, so the two handlers
            // can both run for one mouse click.
            this.gridNFSe.Click += new EventHandler(this.gridNFSe_Click);



            this.selecionarNFSe.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.selecionarNFSe.DataPropertyName = "selecionarNFSe";
            DataGridViewCellStyle dataGridViewCellStyle46 = new DataGridViewCellStyle();
            dataGridViewCellStyle46.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle46.BackColor = Color.Transparent;
            dataGridViewCellStyle46.Font = new System.Drawing.Font("Verdana", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle46.ForeColor = Color.Transparent;
            // A null or DBNull in the bound field is displayed as false rather than as an empty or
            // undetermined value.
            dataGridViewCellStyle46.NullValue = false;
            dataGridViewCellStyle46.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle46.SelectionForeColor = Color.Transparent;
            this.selecionarNFSe.DefaultCellStyle = dataGridViewCellStyle46;
            this.selecionarNFSe.HeaderText = "Selecionar";
            this.selecionarNFSe.Name = "selecionarNFSe";
            this.selecionarNFSe.Width = 82;

            this.enviarNFSe.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.enviarNFSe.DataPropertyName = "enviarNFSe";
            DataGridViewCellStyle dataGridViewCellStyle47 = new DataGridViewCellStyle();
            dataGridViewCellStyle47.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle47.BackColor = Color.Transparent;
            dataGridViewCellStyle47.ForeColor = Color.Transparent;
            // The resource key keeps its own number ("dataGridViewCellStyle137") and does not
            // follow this local variable's name. It must match the entry in the form's resources,
            // or GetObject returns null and the cell loses its null-value image. The same applies
            // to the other NullValue keys below.
            dataGridViewCellStyle47.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle137.NullValue")));
            dataGridViewCellStyle47.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle47.SelectionForeColor = Color.Transparent;
            this.enviarNFSe.DefaultCellStyle = dataGridViewCellStyle47;
            this.enviarNFSe.HeaderText = "Enviar";
            this.enviarNFSe.Image = ((Image)(resources.GetObject("enviarNFSe.Image")));
            this.enviarNFSe.Name = "enviarNFSe";
            this.enviarNFSe.Width = 55;

            this.colCancelarNFSe.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colCancelarNFSe.DataPropertyName = "colCancelarNFSe";
            DataGridViewCellStyle dataGridViewCellStyle48 = new DataGridViewCellStyle();
            dataGridViewCellStyle48.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle48.BackColor = Color.Transparent;
            dataGridViewCellStyle48.ForeColor = Color.Transparent;
            dataGridViewCellStyle48.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle138.NullValue")));
            dataGridViewCellStyle48.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle48.SelectionForeColor = Color.Transparent;
            this.colCancelarNFSe.DefaultCellStyle = dataGridViewCellStyle48;
            this.colCancelarNFSe.HeaderText = "Cancelar";
            this.colCancelarNFSe.Image = ((Image)(resources.GetObject("colCancelarNFSe.Image")));
            this.colCancelarNFSe.Name = "colCancelarNFSe";
            this.colCancelarNFSe.Width = 70;

            // This column has no DataPropertyName, so it is not filled from dtNFSe. What its cells
            // show comes from the column Image and the style's NullValue, not from the data.
            this.visualizar_xml_nfse.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            DataGridViewCellStyle dataGridViewCellStyle49 = new DataGridViewCellStyle();
            dataGridViewCellStyle49.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle49.BackColor = Color.Transparent;
            dataGridViewCellStyle49.ForeColor = Color.Transparent;
            dataGridViewCellStyle49.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle139.NullValue")));
            dataGridViewCellStyle49.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle49.SelectionForeColor = Color.Transparent;
            this.visualizar_xml_nfse.DefaultCellStyle = dataGridViewCellStyle49;
            this.visualizar_xml_nfse.HeaderText = "Visualizar XML";
            this.visualizar_xml_nfse.Image = ((Image)(resources.GetObject("visualizar_xml_nfse.Image")));
            this.visualizar_xml_nfse.Name = "visualizar_xml_nfse";
            this.visualizar_xml_nfse.Resizable = DataGridViewTriState.True;
            this.visualizar_xml_nfse.SortMode = DataGridViewColumnSortMode.Automatic;
            this.visualizar_xml_nfse.Width = 114;

            this.visualizar_danfse.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            DataGridViewCellStyle dataGridViewCellStyle50 = new DataGridViewCellStyle();
            dataGridViewCellStyle50.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle50.BackColor = Color.Transparent;
            dataGridViewCellStyle50.ForeColor = Color.Transparent;
            dataGridViewCellStyle50.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle140.NullValue")));
            dataGridViewCellStyle50.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle50.SelectionForeColor = Color.Transparent;
            this.visualizar_danfse.DefaultCellStyle = dataGridViewCellStyle50;
            this.visualizar_danfse.HeaderText = "Visualizar DANFSE";
            this.visualizar_danfse.Image = ((Image)(resources.GetObject("visualizar_danfse.Image")));
            this.visualizar_danfse.Name = "visualizar_danfse";
            this.visualizar_danfse.Visible = false;

            this.pedido_nfse.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.pedido_nfse.DataPropertyName = "pedido_nfse";
            DataGridViewCellStyle dataGridViewCellStyle51 = new DataGridViewCellStyle();
            dataGridViewCellStyle51.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle51.BackColor = Color.Transparent;
            dataGridViewCellStyle51.Font = new System.Drawing.Font("Verdana", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle51.ForeColor = Color.Transparent;
            dataGridViewCellStyle51.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle51.SelectionForeColor = Color.Transparent;
            this.pedido_nfse.DefaultCellStyle = dataGridViewCellStyle51;
            this.pedido_nfse.HeaderText = "Nº do Pedido";
            this.pedido_nfse.Name = "pedido_nfse";
            // The data columns are ReadOnly, but selecionarNFSe is not, which makes the selection
            // cell the one cell the user can edit directly.
            this.pedido_nfse.ReadOnly = true;
            this.pedido_nfse.Width = 106;

            this.numero_nfse.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.numero_nfse.DataPropertyName = "numero_nfse";
            DataGridViewCellStyle dataGridViewCellStyle52 = new DataGridViewCellStyle();
            dataGridViewCellStyle52.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle52.BackColor = Color.Transparent;
            dataGridViewCellStyle52.Font = new System.Drawing.Font("Verdana", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle52.ForeColor = Color.Transparent;
            dataGridViewCellStyle52.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle52.SelectionForeColor = Color.Transparent;
            this.numero_nfse.DefaultCellStyle = dataGridViewCellStyle52;
            this.numero_nfse.HeaderText = "Nº da NFS-e";
            this.numero_nfse.Name = "numero_nfse";
            this.numero_nfse.ReadOnly = true;
            this.numero_nfse.Width = 102;

            this.numero_rps.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.numero_rps.DataPropertyName = "numero_rps";
            DataGridViewCellStyle dataGridViewCellStyle53 = new DataGridViewCellStyle();
            dataGridViewCellStyle53.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle53.BackColor = Color.Transparent;
            dataGridViewCellStyle53.Font = new System.Drawing.Font("Verdana", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle53.ForeColor = Color.Transparent;
            dataGridViewCellStyle53.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle53.SelectionForeColor = Color.Transparent;
            this.numero_rps.DefaultCellStyle = dataGridViewCellStyle53;
            this.numero_rps.HeaderText = "Nº do RPS";
            this.numero_rps.Name = "numero_rps";
            this.numero_rps.ReadOnly = true;
            this.numero_rps.Width = 88;

            this.data_emissao_nfse.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.data_emissao_nfse.DataPropertyName = "data_emissao_nfse";
            DataGridViewCellStyle dataGridViewCellStyle54 = new DataGridViewCellStyle();
            dataGridViewCellStyle54.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle54.BackColor = Color.Transparent;
            dataGridViewCellStyle54.Font = new System.Drawing.Font("Verdana", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle54.ForeColor = Color.Transparent;
            dataGridViewCellStyle54.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle54.SelectionForeColor = Color.Transparent;
            this.data_emissao_nfse.DefaultCellStyle = dataGridViewCellStyle54;
            this.data_emissao_nfse.HeaderText = "Data da Geração";
            this.data_emissao_nfse.Name = "data_emissao_nfse";
            this.data_emissao_nfse.ReadOnly = true;
            this.data_emissao_nfse.Width = 128;

            this.cgc_cic_nfse.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.cgc_cic_nfse.DataPropertyName = "cgc_cic_nfse";
            DataGridViewCellStyle dataGridViewCellStyle55 = new DataGridViewCellStyle();
            dataGridViewCellStyle55.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle55.BackColor = Color.Transparent;
            dataGridViewCellStyle55.Font = new System.Drawing.Font("Verdana", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle55.ForeColor = Color.Transparent;
            dataGridViewCellStyle55.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle55.SelectionForeColor = Color.Transparent;
            this.cgc_cic_nfse.DefaultCellStyle = dataGridViewCellStyle55;
            this.cgc_cic_nfse.HeaderText = "Cnpj/Cpf";
            this.cgc_cic_nfse.Name = "cgc_cic_nfse";
            this.cgc_cic_nfse.ReadOnly = true;
            this.cgc_cic_nfse.Width = 90;

            this.nome_nfse.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.nome_nfse.DataPropertyName = "nome_nfse";
            DataGridViewCellStyle dataGridViewCellStyle56 = new DataGridViewCellStyle();
            dataGridViewCellStyle56.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle56.BackColor = Color.Transparent;
            dataGridViewCellStyle56.Font = new System.Drawing.Font("Verdana", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle56.ForeColor = Color.Transparent;
            dataGridViewCellStyle56.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle56.SelectionForeColor = Color.Transparent;
            this.nome_nfse.DefaultCellStyle = dataGridViewCellStyle56;
            this.nome_nfse.HeaderText = "Cliente";
            this.nome_nfse.Name = "nome_nfse";
            this.nome_nfse.ReadOnly = true;
            this.nome_nfse.Width = 77;

            this.protocolo_nfse.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.protocolo_nfse.DataPropertyName = "protocolo_nfse";
            DataGridViewCellStyle dataGridViewCellStyle57 = new DataGridViewCellStyle();
            dataGridViewCellStyle57.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle57.BackColor = Color.Transparent;
            dataGridViewCellStyle57.Font = new System.Drawing.Font("Verdana", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle57.ForeColor = Color.Transparent;
            dataGridViewCellStyle57.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle57.SelectionForeColor = Color.Transparent;
            this.protocolo_nfse.DefaultCellStyle = dataGridViewCellStyle57;
            this.protocolo_nfse.HeaderText = "Código de Verificação";
            this.protocolo_nfse.Name = "protocolo_nfse";
            this.protocolo_nfse.ReadOnly = true;
            this.protocolo_nfse.Width = 158;

            this.total_nfse.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.total_nfse.DataPropertyName = "total_nfse";
            DataGridViewCellStyle dataGridViewCellStyle58 = new DataGridViewCellStyle();
            dataGridViewCellStyle58.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle58.BackColor = Color.Transparent;
            dataGridViewCellStyle58.Font = new System.Drawing.Font("Verdana", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle58.ForeColor = Color.Transparent;
            // N2 formats a numeric value with group separators and two decimals in the current
            // culture. For example, 1234.5 shows as "1.234,50" under pt-BR and "1,234.50" under
            // en-US. A value bound as text is shown unformatted.
            dataGridViewCellStyle58.Format = "N2";
            dataGridViewCellStyle58.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle58.SelectionForeColor = Color.Transparent;
            this.total_nfse.DefaultCellStyle = dataGridViewCellStyle58;
            this.total_nfse.HeaderText = "Total da NFS-e";
            this.total_nfse.Name = "total_nfse";
            this.total_nfse.ReadOnly = true;
            this.total_nfse.Width = 117;

            this.status_nfse.DataPropertyName = "status_nfse";
            this.status_nfse.HeaderText = "status";
            this.status_nfse.Name = "status_nfse";
            this.status_nfse.Visible = false;

            this.motivo_erro_retorno_nfse.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.motivo_erro_retorno_nfse.DataPropertyName = "motivo_erro_retorno_nfse";
            DataGridViewCellStyle dataGridViewCellStyle59 = new DataGridViewCellStyle();
            dataGridViewCellStyle59.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle59.BackColor = Color.Transparent;
            dataGridViewCellStyle59.Font = new System.Drawing.Font("Verdana", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle59.ForeColor = Color.Transparent;
            dataGridViewCellStyle59.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle59.SelectionForeColor = Color.Transparent;
            this.motivo_erro_retorno_nfse.DefaultCellStyle = dataGridViewCellStyle59;
            this.motivo_erro_retorno_nfse.HeaderText = "Motivo da Rejeição";
            this.motivo_erro_retorno_nfse.Name = "motivo_erro_retorno_nfse";
            this.motivo_erro_retorno_nfse.ReadOnly = true;
            this.motivo_erro_retorno_nfse.Width = 141;

            this.estornada_nfse.DataPropertyName = "estornada_nfse";
            this.estornada_nfse.HeaderText = "estornada";
            this.estornada_nfse.Name = "estornada_nfse";
            this.estornada_nfse.Visible = false;

            this.xml_nfse.DataPropertyName = "xml_nfse";
            this.xml_nfse.HeaderText = "xml";
            this.xml_nfse.Name = "xml_nfse";
            this.xml_nfse.Visible = false;

            // This column is hidden but bound, so each row's record_id_nfse value stays readable
            // through its cells.
            this.record_id_nfse.DataPropertyName = "record_id_nfse";
            this.record_id_nfse.HeaderText = "record_id";
            this.record_id_nfse.Name = "record_id_nfse";
            this.record_id_nfse.Visible = false;

            this.visualizar_prefeitura_nfse.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.visualizar_prefeitura_nfse.DataPropertyName = "visualizar_prefeitura_nfse";
            DataGridViewCellStyle dataGridViewCellStyle60 = new DataGridViewCellStyle();
            dataGridViewCellStyle60.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle60.BackColor = Color.Transparent;
            dataGridViewCellStyle60.ForeColor = Color.Transparent;
            dataGridViewCellStyle60.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle150.NullValue")));
            dataGridViewCellStyle60.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle60.SelectionForeColor = Color.Transparent;
            this.visualizar_prefeitura_nfse.DefaultCellStyle = dataGridViewCellStyle60;
            this.visualizar_prefeitura_nfse.HeaderText = "Visualizar na Prefeitura";
            this.visualizar_prefeitura_nfse.Image = ((Image)(resources.GetObject("visualizar_prefeitura_nfse.Image")));
            this.visualizar_prefeitura_nfse.Name = "visualizar_prefeitura_nfse";
            this.visualizar_prefeitura_nfse.Resizable = DataGridViewTriState.True;
            this.visualizar_prefeitura_nfse.SortMode = DataGridViewColumnSortMode.Automatic;
            this.visualizar_prefeitura_nfse.Width = 169;

            // This column binds the same pedido_nfse field as the visible pedido_nfse column,
            // under another Name, so reading either column gives the same value. The four hidden
            // columns that follow repeat this pattern for their fields.
            this.pedidonfseDataGridViewTextBoxColumn.DataPropertyName = "pedido_nfse";
            this.pedidonfseDataGridViewTextBoxColumn.HeaderText = "pedido_nfse";
            this.pedidonfseDataGridViewTextBoxColumn.Name = "pedidonfseDataGridViewTextBoxColumn";
            this.pedidonfseDataGridViewTextBoxColumn.Visible = false;

            this.numeronfseDataGridViewTextBoxColumn.DataPropertyName = "numero_nfse";
            this.numeronfseDataGridViewTextBoxColumn.HeaderText = "numero_nfse";
            this.numeronfseDataGridViewTextBoxColumn.Name = "numeronfseDataGridViewTextBoxColumn";
            this.numeronfseDataGridViewTextBoxColumn.Visible = false;

            this.numerorpsDataGridViewTextBoxColumn.DataPropertyName = "numero_rps";
            this.numerorpsDataGridViewTextBoxColumn.HeaderText = "numero_rps";
            this.numerorpsDataGridViewTextBoxColumn.Name = "numerorpsDataGridViewTextBoxColumn";
            this.numerorpsDataGridViewTextBoxColumn.Visible = false;

            this.protocolonfseDataGridViewTextBoxColumn.DataPropertyName = "protocolo_nfse";
            DataGridViewCellStyle dataGridViewCellStyle61 = new DataGridViewCellStyle();
            dataGridViewCellStyle61.BackColor = Color.Transparent;
            dataGridViewCellStyle61.Font = new System.Drawing.Font("Verdana", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle61.ForeColor = Color.Transparent;
            dataGridViewCellStyle61.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle61.SelectionForeColor = Color.Transparent;
            this.protocolonfseDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle61;
            this.protocolonfseDataGridViewTextBoxColumn.HeaderText = "Código de Verificação";
            this.protocolonfseDataGridViewTextBoxColumn.Name = "protocolonfseDataGridViewTextBoxColumn";
            this.protocolonfseDataGridViewTextBoxColumn.Visible = false;

            this.motivoerroretornonfseDataGridViewTextBoxColumn.DataPropertyName = "motivo_erro_retorno_nfse";
            this.motivoerroretornonfseDataGridViewTextBoxColumn.HeaderText = "motivo_erro_retorno_nfse";
            this.motivoerroretornonfseDataGridViewTextBoxColumn.Name = "motivoerroretornonfseDataGridViewTextBoxColumn";
            this.motivoerroretornonfseDataGridViewTextBoxColumn.Visible = false;

            this.situacao_nfse.DataPropertyName = "situacao_nfse";
            this.situacao_nfse.HeaderText = "situacao_nfse";
            this.situacao_nfse.Name = "situacao_nfse";
            this.situacao_nfse.Visible = false;

            this.lote_nfse.DataPropertyName = "lote_nfse";
            this.lote_nfse.HeaderText = "lote_nfse";
            this.lote_nfse.Name = "lote_nfse";
            this.lote_nfse.Visible = false;

            this.caixa_id.DataPropertyName = "caixa_id";
            this.caixa_id.HeaderText = "caixa_id";
            this.caixa_id.Name = "caixa_id";
            this.caixa_id.Visible = false;

            this.recibo_nfse.DataPropertyName = "recibo_nfse";
            this.recibo_nfse.HeaderText = "ReciboNFSe";
            this.recibo_nfse.Name = "recibo_nfse";
            this.recibo_nfse.Visible = false;

            //
            // bsNFSe
            //
            this.bsNFSe.AllowNew = true;
            // "dtNFSe" must name a table in ds, and each DataPropertyName above must match one of
            // its columns. A name that does not match leaves that grid column unbound and empty,
            // with no error raised.
            this.bsNFSe.DataMember = "dtNFSe";
            this.bsNFSe.DataSource = this.ds;

            this.panel49.Controls.Add(this.label73);
            this.panel49.Controls.Add(this.lblQuantidadeNFSe);
            this.panel49.Dock = DockStyle.Bottom;
            this.panel49.Location = new System.Drawing.Point(0, 285);
            this.panel49.Name = "panel49";
            this.panel49.Size = new System.Drawing.Size(1250, 34);
            this.panel49.TabIndex = 4023;

            // Anchored Bottom and Right inside the bottom-docked panel49, the caption follows the
            // right edge as the page widens. lblQuantidadeNFSe uses the same anchors, so the pair
            // keeps its 9 px spacing.
            this.label73.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("Verdana", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label73.Location = new System.Drawing.Point(1028, 4);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(221, 18);
            this.label73.TabIndex = 4022;
            this.label73.Text = "NFS-e(s) Encontrada(s)";
            this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.lblQuantidadeNFSe.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lblQuantidadeNFSe.Font = new System.Drawing.Font("Verdana", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuantidadeNFSe.ForeColor = Color.Red;
            // The count ends at x 621 + 398 = 1019 and is right-aligned, 9 px before label73 at
            // 1028, so the number reads directly in front of "NFS-e(s) Encontrada(s)".
            this.lblQuantidadeNFSe.Location = new System.Drawing.Point(621, 4);
            this.lblQuantidadeNFSe.Name = "lblQuantidadeNFSe";
            this.lblQuantidadeNFSe.Size = new System.Drawing.Size(398, 18);
            this.lblQuantidadeNFSe.TabIndex = 456;
            this.lblQuantidadeNFSe.Text = "0";
            this.lblQuantidadeNFSe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.panel25.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel25.Controls.Add(this.label51);
            this.panel25.Controls.Add(this.label53);
            this.panel25.Controls.Add(this.label40);
            this.panel25.Controls.Add(this.label41);
            this.panel25.Controls.Add(this.label38);
            this.panel25.Controls.Add(this.label39);
            this.panel25.Controls.Add(this.panel38);
            this.panel25.Controls.Add(this.panel37);
            this.panel25.Controls.Add(this.chSelecionaTudoNFSe);
            this.panel25.Controls.Add(this.label77);
            this.panel25.Controls.Add(this.label79);
            this.panel25.Controls.Add(this.label83);
        }
    }
}
