/*
 * Sets up the look, layout and event wiring of the form's top bar (CNPJ/CPF and password fields,
 * header icons) and of two hidden panels: a settings panel and a database connection panel. It
 * only configures controls that must already exist as fields of Principal, so it has to run after
 * they are constructed. Otherwise the first property access throws a NullReferenceException. One
 * method does all the work. It loads images and icons from the form's resources, sizes and places
 * each control, nests controls into panels and tab pages, and attaches their events to handlers on
 * the same class. The settings panel holds a five-page tab control for NF-e and NFS-e folder
 * monitoring, automatic sending, and e-mail settings. Two timers, a file watcher and three tray
 * icons are also set up here. Every handler is added with +=, so calling the method a second time
 * would run each handler twice per event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dataset = System.Data; // Para corrigir dependência entre "System.Data.dll" e "dataset.dll"
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Net.Mail;
using Meus_Controles;
using Npgsql;
using Ionic.Zip;
using System.Drawing;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Web;

namespace MonitorFiscal
{
    public partial class Principal : Form_pai3
    {
        /// <summary>
        /// Configures the controls in parent-before-child blocks. Each block sets a control's
        /// appearance, position and handlers, then adds its children with Controls.Add. Nothing
        /// here creates a control, so every field it touches must already hold an instance. The
        /// panels and tab pages it fills stay hidden until other code makes pnConfig or
        /// pnConfiguracao visible.
        /// </summary>
        private void InitializeComponentConfiguracao()
        {
            // The resource manager is tied to the Principal type, so GetObject looks up keys in
            // that form's embedded resources. Each key has the form "controlName.Property", for
            // example "btnTestarConexao.Image". ResourceManager.GetObject returns null for a key
            // it cannot find, so a renamed control whose key is not renamed with it ends up with
            // no image rather than an error.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Principal));
            // The connection test button is configured here, but it is only placed on screen at
            // the end of the method, when groupBoxCustom2 adds it. Its Location of (17, 36) is
            // therefore measured inside that group box, not inside the form.
            this.btnTestarConexao.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTestarConexao.BackgroundImage")));
            this.btnTestarConexao.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTestarConexao.CorClique = System.Drawing.Color.LightYellow;
            this.btnTestarConexao.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnTestarConexao.CorFocus = System.Drawing.Color.Bisque;
            this.btnTestarConexao.CorHover = System.Drawing.Color.LightCoral;
            this.btnTestarConexao.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnTestarConexao.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnTestarConexao.Degrade = true;
            // The 18-point bold font is repeated on most large buttons and labels in the top bar.
            // Changing the look means editing each control separately, because no shared font
            // object is used.
            this.btnTestarConexao.Font = new System.Drawing.Font("Candara", 18F, System.Drawing.FontStyle.Bold);
            this.btnTestarConexao.ForeColor = System.Drawing.Color.White;
            this.btnTestarConexao.Image = ((System.Drawing.Image)(resources.GetObject("btnTestarConexao.Image")));
            this.btnTestarConexao.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // The button is 242 by 39 pixels and holds an image aligned to the left plus the text.
            // A longer caption could run into the image, because the text alignment is left at its
            // default.
            this.btnTestarConexao.Location = new System.Drawing.Point(17, 36);
            this.btnTestarConexao.Name = "btnTestarConexao";
            this.btnTestarConexao.Size = new System.Drawing.Size(242, 39);
            this.btnTestarConexao.TabIndex = 35;
            this.btnTestarConexao.Text = "Testar Conexão";
            // SetToolTip links this hover text to the button through the single toolTip1
            // component. Calling it again for the same control replaces the text instead of adding
            // a second tip.
            this.toolTip1.SetToolTip(this.btnTestarConexao, "Clique aqui para testar a conexão");
            this.btnTestarConexao.UseVisualStyleBackColor = true;

            // Anchoring to Top and Right keeps the exit icon a fixed distance from the form's
            // right edge when the window is resized. The other header icons use the same
            // anchoring: picAtualizar at x 1130, picDowngrade at x 1163, pissair at x 1193 and
            // pictureBox2 at x 1093. Together they form a row that moves as one.
            this.pissair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pissair.BackColor = System.Drawing.Color.Transparent;
            this.pissair.Cursor = System.Windows.Forms.Cursors.Hand;
            // A PictureBox shows ErrorImage when loading its image fails. The image is set
            // directly from resources on the next line, so the error image only matters if other
            // code later loads a picture from a file or location.
            this.pissair.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pissair.ErrorImage")));
            this.pissair.Image = ((System.Drawing.Image)(resources.GetObject("pissair.Image")));
            this.pissair.Location = new System.Drawing.Point(1193, 46);
            this.pissair.Name = "pissair";
            this.pissair.Size = new System.Drawing.Size(68, 61);
            // CenterImage draws the bitmap at its own size in the middle of the 68 by 61 box,
            // without scaling. picDowngrade further down uses StretchImage instead, so its picture
            // is scaled to its 24 by 23 box.
            this.pissair.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pissair.TabIndex = 338;
            // TabStop false keeps the clickable picture out of keyboard Tab navigation. The exit
            // action can therefore only be reached with the mouse through the Click handler below.
            this.pissair.TabStop = false;
            this.toolTip1.SetToolTip(this.pissair, "Clique aqui para sair do sistema");
            // Clicking the picture calls pissair_Click on this form. The handler is attached only
            // once, as long as the method itself runs only once.
            this.pissair.Click += new System.EventHandler(this.pissair_Click);

            // This folder-picker button sits on the "Monitorar NF-e" tab page, as the Controls.Add
            // calls further down show. Its position is measured inside that page, and the Top and
            // Bottom anchors keep its distances to both page edges fixed when the page is resized.
            this.btnDiretorioNFe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnDiretorioNFe.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDiretorioNFe.BackgroundImage")));
            this.btnDiretorioNFe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDiretorioNFe.CorClique = System.Drawing.Color.LightYellow;
            this.btnDiretorioNFe.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnDiretorioNFe.CorFocus = System.Drawing.Color.Bisque;
            this.btnDiretorioNFe.CorHover = System.Drawing.Color.LightCoral;
            this.btnDiretorioNFe.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnDiretorioNFe.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnDiretorioNFe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDiretorioNFe.Degrade = true;
            // The button starts disabled, so clicking it does nothing until other code sets
            // Enabled to true. The folder text box next to it, txtPastaNFe, also starts disabled.
            this.btnDiretorioNFe.Enabled = false;
            this.btnDiretorioNFe.Font = new System.Drawing.Font("Candara", 18F, System.Drawing.FontStyle.Bold);
            this.btnDiretorioNFe.ForeColor = System.Drawing.Color.White;
            this.btnDiretorioNFe.Image = ((System.Drawing.Image)(resources.GetObject("btnDiretorioNFe.Image")));
            // btnDiretorioNFSe uses the same coordinates (646, 126). The two buttons do not
            // collide because they sit on different tab pages, and only one page is shown at a
            // time.
            this.btnDiretorioNFe.Location = new System.Drawing.Point(646, 126);
            this.btnDiretorioNFe.Name = "btnDiretorioNFe";
            this.btnDiretorioNFe.Size = new System.Drawing.Size(51, 48);
            this.btnDiretorioNFe.TabIndex = 18;
            this.btnDiretorioNFe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnDiretorioNFe, "Clique aqui para escolher o diretório onde será salvo o arquivo .welnozo");
            this.btnDiretorioNFe.UseVisualStyleBackColor = true;
            // The NF-e folder button uses btnDiretorio_Click, while the NFS-e button below uses
            // btnDiretorioNFSe_Click_1. The two document types are therefore handled by separate
            // code paths.
            this.btnDiretorioNFe.Click += new System.EventHandler(this.btnDiretorio_Click);

            // Unlike the NF-e button, this one sets no gradient or hover colours here. Its look
            // comes only from BackColor and the image.
            this.btnDiretorioNFSe.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnDiretorioNFSe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDiretorioNFSe.Image = ((System.Drawing.Image)(resources.GetObject("btnDiretorioNFSe.Image")));
            this.btnDiretorioNFSe.Location = new System.Drawing.Point(646, 126);
            this.btnDiretorioNFSe.Name = "btnDiretorioNFSe";
            this.btnDiretorioNFSe.Size = new System.Drawing.Size(51, 48);
            this.btnDiretorioNFSe.TabIndex = 4050;
            this.toolTip1.SetToolTip(this.btnDiretorioNFSe, "Clique aqui para escolher o diretório onde será salvo o arquivo .welnozo");
            // With UseVisualStyleBackColor false, the DodgerBlue BackColor set above is painted
            // instead of the system's themed button background. Setting it back to true would let
            // visual styles override that colour.
            this.btnDiretorioNFSe.UseVisualStyleBackColor = false;
            this.btnDiretorioNFSe.Click += new System.EventHandler(this.btnDiretorioNFSe_Click_1);

            // The update and downgrade icons are both 24 by 23 pixels at y 65. They sit 33 pixels
            // apart (1130 and 1163) and share the Top and Right anchoring with the exit icon, so
            // all three keep their spacing on resize.
            this.picAtualizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picAtualizar.BackColor = System.Drawing.Color.Transparent;
            this.picAtualizar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAtualizar.ErrorImage = ((System.Drawing.Image)(resources.GetObject("picAtualizar.ErrorImage")));
            this.picAtualizar.Image = ((System.Drawing.Image)(resources.GetObject("picAtualizar.Image")));
            this.picAtualizar.Location = new System.Drawing.Point(1130, 65);
            this.picAtualizar.Name = "picAtualizar";
            this.picAtualizar.Size = new System.Drawing.Size(24, 23);
            this.picAtualizar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picAtualizar.TabIndex = 4044;
            this.picAtualizar.TabStop = false;
            this.toolTip1.SetToolTip(this.picAtualizar, "Clique aqui para atualizar o sistema");
            // The update and downgrade pictures call different handlers, picAtualizar_Click and
            // picDowngrade_Click.
            this.picAtualizar.Click += new System.EventHandler(this.picAtualizar_Click);

            this.picDowngrade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picDowngrade.BackColor = System.Drawing.Color.Transparent;
            this.picDowngrade.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDowngrade.ErrorImage = ((System.Drawing.Image)(resources.GetObject("picDowngrade.ErrorImage")));
            this.picDowngrade.Image = ((System.Drawing.Image)(resources.GetObject("picDowngrade.Image")));
            this.picDowngrade.Location = new System.Drawing.Point(1163, 65);
            this.picDowngrade.Name = "picDowngrade";
            this.picDowngrade.Size = new System.Drawing.Size(24, 23);
            this.picDowngrade.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picDowngrade.TabIndex = 4045;
            this.picDowngrade.TabStop = false;
            this.toolTip1.SetToolTip(this.picDowngrade, "Clique aqui para atualizar o sistema");
            this.picDowngrade.Click += new System.EventHandler(this.picDowngrade_Click);

            // Anchoring to Top and Bottom without Left or Right keeps the label's distances to
            // both the top and bottom edges of its parent fixed, so it can grow taller when the
            // parent grows. Horizontally it keeps its offset from the left edge.
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label1.Font = new System.Drawing.Font("Candara", 18F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(129, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 29);
            this.label1.TabIndex = 9;
            this.label1.Text = "CNPJ/CPF:";

            // The CNPJ/CPF box takes at most 14 typed or pasted characters through MaxLength. That
            // is exactly the digit count of a CNPJ with no punctuation; a CPF has 11 digits.
            // MaxLength does not limit text assigned in code, so Text set from elsewhere can be
            // longer.
            this.txtCnpjCpf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.txtCnpjCpf.BackColor = System.Drawing.Color.DodgerBlue;
            this.txtCnpjCpf.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Bold);
            // FromArgb with three arguments builds an opaque colour from red 255, green 255 and
            // blue 192, a pale yellow. The byte casts only keep each value within 0 to 255. The
            // same colour is used for text on every DodgerBlue input in this method.
            this.txtCnpjCpf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtCnpjCpf.Location = new System.Drawing.Point(239, 64);
            this.txtCnpjCpf.MaxLength = 14;
            // Multiline is set so the box can take the 35-pixel height given in Size. A
            // single-line TextBox gets its height from its font and ignores a taller Size.
            this.txtCnpjCpf.Multiline = true;
            this.txtCnpjCpf.Name = "txtCnpjCpf";
            this.txtCnpjCpf.Size = new System.Drawing.Size(275, 35);
            this.txtCnpjCpf.TabIndex = 16;
            this.txtCnpjCpf.Text = "12345678000199";
            // The handlers are attached after Text is assigned, so that initial assignment does
            // not raise TextChanged. Moving these lines above the Text assignment would make
            // txtCnpjCpf_TextChanged run once during setup.
            this.txtCnpjCpf.TextChanged += new System.EventHandler(this.txtCnpjCpf_TextChanged);
            this.txtCnpjCpf.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCnpjCpf_KeyPress);
            // PreviewKeyDown fires before KeyDown and also for keys such as Tab and the arrows.
            // KeyPress fires only for keys that produce a character. The two handlers therefore
            // see different kinds of key input.
            this.txtCnpjCpf.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCnpjCpf_PreviewKeyDown);

            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label2.Font = new System.Drawing.Font("Candara", 18F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(520, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 29);
            this.label2.TabIndex = 10;
            this.label2.Text = "SENHA:";

            // AnchorStyles.None makes the box keep its relative position inside the parent when
            // the parent resizes, rather than a fixed distance to any edge. txtPastaNFe below uses
            // the same setting.
            this.txtSenha.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtSenha.BackColor = System.Drawing.Color.DodgerBlue;
            // The password box uses 24-point Verdana, larger than the 18-point CNPJ/CPF box beside
            // it, while both are 35 pixels tall.
            this.txtSenha.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Bold);
            this.txtSenha.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtSenha.Location = new System.Drawing.Point(609, 64);
            this.txtSenha.Multiline = true;
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.PasswordChar = '*';
            this.txtSenha.Size = new System.Drawing.Size(321, 35);
            this.txtSenha.TabIndex = 17;
            this.txtSenha.Text = "SENHA_PADRAO";
            // As with the CNPJ/CPF box, the TextChanged handler is attached after Text is
            // assigned, so setting the initial text does not call txtSenha_TextChanged.
            this.txtSenha.TextChanged += new System.EventHandler(this.txtSenha_TextChanged);

            // pictureBox2 has no click handler and is excluded from Tab navigation, so it only
            // displays its resource image at the top right. It is anchored like the icons below
            // it.
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(1093, 6);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(170, 50);
            this.pictureBox2.TabIndex = 333;
            this.pictureBox2.TabStop = false;

            // The interval is in milliseconds: 500000 ms is 500 seconds, or 8 minutes 20 seconds
            // between Tick events. Enabled is not set here, and a Windows Forms timer starts
            // disabled, so timer1 only ticks once other code starts it.
            this.timer1.Interval = 500000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

            // The watcher looks at the folder in its Path property, which is not set in this
            // method, together with all of that folder's subfolders because IncludeSubdirectories
            // is true.
            this.fsw.EnableRaisingEvents = true;
            this.fsw.IncludeSubdirectories = true;
            // With SynchronizingObject set to the form, the watcher raises its events on the
            // form's UI thread. The Changed and Created handlers can then touch controls directly
            // without Invoke.
            this.fsw.SynchronizingObject = this;
            this.fsw.Changed += new System.IO.FileSystemEventHandler(this.fsw_Changed);
            // Both Created and Changed are handled. Writing a new file often raises Created
            // followed by one or more Changed events, so the two handlers may run several times
            // for a single file.
            this.fsw.Created += new System.IO.FileSystemEventHandler(this.fsw_Created);
            
            // pnConfig is the settings panel, 749 by 366 pixels, anchored to the top right. It
            // starts hidden, so the tab control and save button inside it are only reachable once
            // other code shows the panel.
            this.pnConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnConfig.BackColor = System.Drawing.Color.Gainsboro;
            // Docked children are laid out in reverse order of adding. panel9 (added last, Dock
            // Top, 34 tall) takes the top first. flatTabControl2 (Dock Top) goes below it at y 34
            // and fills to y 306. panel14 (Dock Bottom, 10 tall) sits at y 356, since 366 minus 10
            // is 356. Reordering these Add calls changes which strip ends up on top.
            this.pnConfig.Controls.Add(this.panel14);
            this.pnConfig.Controls.Add(this.btnSalvarConfiguracao);
            this.pnConfig.Controls.Add(this.flatTabControl2);
            this.pnConfig.Controls.Add(this.panel9);
            this.pnConfig.Location = new System.Drawing.Point(74, 342);
            this.pnConfig.Name = "pnConfig";
            this.pnConfig.Size = new System.Drawing.Size(749, 366);
            this.pnConfig.TabIndex = 339;
            this.pnConfig.Visible = false;

            // panel14 is a 10-pixel DodgerBlue strip docked to the bottom of the settings panel.
            // Its Location is recomputed by docking, so the (0, 356) written here only matches the
            // layout and is not what positions it.
            this.panel14.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel14.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel14.Location = new System.Drawing.Point(0, 356);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(749, 10);
            this.panel14.TabIndex = 343;

            // The five pages are added in this order: Monitorar NF-e, NF-e, Monitorar NFS-e,
            // NFS-e, E-mail. Their TabIndex values 0, 1, 3, 4 and 2 do not change the order shown.
            // They only affect keyboard focus order, so the E-mail page appears last even though
            // its TabIndex is 2.
            this.flatTabControl2.Controls.Add(this.monitorarNFe);
            this.flatTabControl2.Controls.Add(this.NFe1);
            this.flatTabControl2.Controls.Add(this.monitorarNFSe);
            this.flatTabControl2.Controls.Add(this.NFSe1);
            this.flatTabControl2.Controls.Add(this.Email);
            this.flatTabControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.flatTabControl2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.flatTabControl2.Location = new System.Drawing.Point(0, 34);
            this.flatTabControl2.myBackColor = System.Drawing.SystemColors.Control;
            this.flatTabControl2.Name = "flatTabControl2";
            // SelectedIndex 0 opens the settings on the first page added, "Monitorar NF-e".
            this.flatTabControl2.SelectedIndex = 0;
            this.flatTabControl2.Size = new System.Drawing.Size(749, 272);
            this.flatTabControl2.TabIndex = 341;
            this.flatTabControl2.Selected += new System.Windows.Forms.TabControlEventHandler(this.flatTabControl2_Selected);
            // On a tab switch, Deselected fires for the page being left before Selected fires for
            // the new page. Any state set in the Deselected handler is therefore already in place
            // when the Selected handler runs.
            this.flatTabControl2.Deselected += new System.Windows.Forms.TabControlEventHandler(this.flatTabControl2_Deselected);

            // Each of the four document pages uses the same frame: a 29-pixel DodgerBlue title bar
            // docked Top, a 10-pixel grey spacer docked Top under it, a 10-pixel DodgerBlue strip
            // docked Bottom, and two 10-pixel grey side strips placed by hand. The page is 741 by
            // 243 with 3 pixels of padding.
            this.monitorarNFe.BackColor = System.Drawing.Color.White;
            // The title bar panel10 is added after panel15, so it docks first at y 3. panel15 then
            // docks under it at y 32 (3 plus 29), which matches the Location written below.
            this.monitorarNFe.Controls.Add(this.panel18);
            this.monitorarNFe.Controls.Add(this.panel17);
            this.monitorarNFe.Controls.Add(this.panel15);
            this.monitorarNFe.Controls.Add(this.lblMinutosNaoMonitoraNFe);
            this.monitorarNFe.Controls.Add(this.comboMinutoNaoMonitoraNFe);
            this.monitorarNFe.Controls.Add(this.label36);
            this.monitorarNFe.Controls.Add(this.label35);
            this.monitorarNFe.Controls.Add(this.comboMonitoraNfeSimNao);
            this.monitorarNFe.Controls.Add(this.panel12);
            this.monitorarNFe.Controls.Add(this.panel10);
            this.monitorarNFe.Controls.Add(this.txtPastaNFe);
            this.monitorarNFe.Controls.Add(this.btnDiretorioNFe);
            this.monitorarNFe.Controls.Add(this.label9);
            this.monitorarNFe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.monitorarNFe.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.monitorarNFe.ForeColor = System.Drawing.Color.DodgerBlue;
            this.monitorarNFe.Location = new System.Drawing.Point(4, 25);
            this.monitorarNFe.Name = "monitorarNFe";
            this.monitorarNFe.Padding = new System.Windows.Forms.Padding(3);
            this.monitorarNFe.Size = new System.Drawing.Size(741, 243);
            this.monitorarNFe.TabIndex = 0;
            this.monitorarNFe.Text = "Monitorar NF-e";

            // The side strips are not docked. They are placed at x 727 and x 3, from y 44 down 184
            // pixels to y 228, which is just above the bottom strip that starts at y 230 (243
            // minus 3 padding minus 10).
            this.panel18.BackColor = System.Drawing.Color.Gainsboro;
            this.panel18.Location = new System.Drawing.Point(727, 44);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(10, 184);
            this.panel18.TabIndex = 4038;

            this.panel17.BackColor = System.Drawing.Color.Gainsboro;
            this.panel17.Location = new System.Drawing.Point(3, 44);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(10, 184);
            this.panel17.TabIndex = 4037;

            this.panel15.BackColor = System.Drawing.Color.Gainsboro;
            this.panel15.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel15.Location = new System.Drawing.Point(3, 32);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(735, 10);
            this.panel15.TabIndex = 4036;

            // The "search every" label and the minute combo next to it start hidden. Nothing in
            // this method shows them, so they stay hidden until other code changes their Visible
            // property.
            this.lblMinutosNaoMonitoraNFe.AutoSize = true;
            this.lblMinutosNaoMonitoraNFe.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.lblMinutosNaoMonitoraNFe.Location = new System.Drawing.Point(363, 69);
            this.lblMinutosNaoMonitoraNFe.Name = "lblMinutosNaoMonitoraNFe";
            this.lblMinutosNaoMonitoraNFe.Size = new System.Drawing.Size(204, 18);
            this.lblMinutosNaoMonitoraNFe.TabIndex = 4035;
            this.lblMinutosNaoMonitoraNFe.Text = "Pesquisar NF-e a cada";
            this.lblMinutosNaoMonitoraNFe.Visible = false;

            this.comboMinutoNaoMonitoraNFe.BackColor = System.Drawing.Color.DodgerBlue;
            this.comboMinutoNaoMonitoraNFe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboMinutoNaoMonitoraNFe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMinutoNaoMonitoraNFe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboMinutoNaoMonitoraNFe.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.comboMinutoNaoMonitoraNFe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.comboMinutoNaoMonitoraNFe.FormattingEnabled = true;
            // The list offers six intervals, from 5 to 30 minutes in steps of 5. With DropDownList
            // the user can only pick one of these entries, not type a value. SelectedIndex is not
            // set here, so the combo starts with no selection (index -1).
            this.comboMinutoNaoMonitoraNFe.Items.AddRange(new object[] {
            "5 minutos",
            "10 minutos",
            "15 minutos",
            "20 minutos",
            "25 minutos",
            "30 minutos"});
            this.comboMinutoNaoMonitoraNFe.Location = new System.Drawing.Point(568, 66);
            this.comboMinutoNaoMonitoraNFe.Name = "comboMinutoNaoMonitoraNFe";
            this.comboMinutoNaoMonitoraNFe.Size = new System.Drawing.Size(148, 26);
            this.comboMinutoNaoMonitoraNFe.TabIndex = 4034;
            this.comboMinutoNaoMonitoraNFe.Visible = false;

            this.label36.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label36.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label36.Location = new System.Drawing.Point(16, 69);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(184, 18);
            this.label36.TabIndex = 4033;
            this.label36.Text = "Monitorar diretório?";

            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label35.Location = new System.Drawing.Point(15, 49);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(0, 18);
            this.label35.TabIndex = 4032;

            // The Sim/Não combo has "Sim" at index 0 and "Não" at index 1. Code reading
            // SelectedIndex must follow that order. Its SelectedIndexChanged handler runs for user
            // choices and also whenever code sets SelectedIndex or SelectedItem.
            this.comboMonitoraNfeSimNao.BackColor = System.Drawing.Color.DodgerBlue;
            this.comboMonitoraNfeSimNao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboMonitoraNfeSimNao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMonitoraNfeSimNao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboMonitoraNfeSimNao.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.comboMonitoraNfeSimNao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.comboMonitoraNfeSimNao.FormattingEnabled = true;
            this.comboMonitoraNfeSimNao.Items.AddRange(new object[] {
            "Sim",
            "Não"});
            this.comboMonitoraNfeSimNao.Location = new System.Drawing.Point(201, 66);
            this.comboMonitoraNfeSimNao.Name = "comboMonitoraNfeSimNao";
            this.comboMonitoraNfeSimNao.Size = new System.Drawing.Size(74, 26);
            this.comboMonitoraNfeSimNao.TabIndex = 4031;
            this.comboMonitoraNfeSimNao.SelectedIndexChanged += new System.EventHandler(this.comboMonitoraNfeSimNao_SelectedIndexChanged);

            this.panel12.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel12.Location = new System.Drawing.Point(3, 230);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(735, 10);
            this.panel12.TabIndex = 22;

            // panel10 is the page's title bar, holding label28. The label is centred by its fixed
            // x of 314 rather than by alignment, so a longer title or a page resize will not
            // re-centre it.
            this.panel10.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel10.Controls.Add(this.label28);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(3, 3);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(735, 29);
            this.panel10.TabIndex = 21;

            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label28.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label28.ForeColor = System.Drawing.Color.White;
            this.label28.Location = new System.Drawing.Point(314, 5);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(147, 29);
            this.label28.TabIndex = 12;
            this.label28.Text = "Monitorar NF-e";

            // The NF-e folder box is disabled, so the user cannot type in it. Its text has to be
            // filled in by code, presumably after a folder is chosen through btnDiretorioNFe.
            this.txtPastaNFe.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtPastaNFe.BackColor = System.Drawing.Color.DodgerBlue;
            this.txtPastaNFe.Enabled = false;
            this.txtPastaNFe.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Bold);
            this.txtPastaNFe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtPastaNFe.Location = new System.Drawing.Point(44, 131);
            this.txtPastaNFe.Multiline = true;
            this.txtPastaNFe.Name = "txtPastaNFe";
            this.txtPastaNFe.Size = new System.Drawing.Size(598, 38);
            this.txtPastaNFe.TabIndex = 20;

            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label9.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label9.Location = new System.Drawing.Point(42, 114);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(85, 18);
            this.label9.TabIndex = 19;
            this.label9.Text = "Diretório";

            // The NF-e page holds the XML version choice, an SSL check box, the Sim/Não choice for
            // automatic sending and the interval combo. It has the same frame of title bar,
            // spacer, bottom strip and side strips as the monitoring page.
            this.NFe1.BackColor = System.Drawing.Color.Gainsboro;
            this.NFe1.Controls.Add(this.panel39);
            this.NFe1.Controls.Add(this.panel20);
            // panel11, the title bar, is added last among the docked panels here too. That is why
            // it docks first at y 3, and panel19 docks under it at y 32.
            this.NFe1.Controls.Add(this.panel19);
            this.NFe1.Controls.Add(this.panel13);
            this.NFe1.Controls.Add(this.lblMinutosEnviaNFe);
            this.NFe1.Controls.Add(this.label31);
            this.NFe1.Controls.Add(this.label30);
            this.NFe1.Controls.Add(this.comboMinutosEnvioNFe);
            this.NFe1.Controls.Add(this.label32);
            this.NFe1.Controls.Add(this.comboVersaoNFe);
            this.NFe1.Controls.Add(this.comboEnvioXmlNFe);
            this.NFe1.Controls.Add(this.chSSL1NFe);
            this.NFe1.Controls.Add(this.panel11);
            this.NFe1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NFe1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.NFe1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.NFe1.Location = new System.Drawing.Point(4, 25);
            this.NFe1.Name = "NFe1";
            this.NFe1.Padding = new System.Windows.Forms.Padding(3);
            this.NFe1.Size = new System.Drawing.Size(741, 243);
            this.NFe1.TabIndex = 1;
            this.NFe1.Text = "NF-e";

            this.panel39.BackColor = System.Drawing.Color.Gainsboro;
            this.panel39.Location = new System.Drawing.Point(727, 44);
            this.panel39.Name = "panel39";
            this.panel39.Size = new System.Drawing.Size(10, 184);
            this.panel39.TabIndex = 4039;

            this.panel20.BackColor = System.Drawing.Color.Gainsboro;
            this.panel20.Location = new System.Drawing.Point(3, 44);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(10, 184);
            this.panel20.TabIndex = 4038;

            this.panel19.BackColor = System.Drawing.Color.Gainsboro;
            this.panel19.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel19.Location = new System.Drawing.Point(3, 32);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(735, 10);
            this.panel19.TabIndex = 4037;

            this.panel13.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel13.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel13.Location = new System.Drawing.Point(3, 230);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(735, 10);
            this.panel13.TabIndex = 4032;

            this.lblMinutosEnviaNFe.AutoSize = true;
            this.lblMinutosEnviaNFe.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.lblMinutosEnviaNFe.Location = new System.Drawing.Point(274, 156);
            this.lblMinutosEnviaNFe.Name = "lblMinutosEnviaNFe";
            this.lblMinutosEnviaNFe.Size = new System.Drawing.Size(67, 18);
            this.lblMinutosEnviaNFe.TabIndex = 4031;
            this.lblMinutosEnviaNFe.Text = "A cada";

            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label31.Location = new System.Drawing.Point(120, 113);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(473, 18);
            this.label31.TabIndex = 4030;
            this.label31.Text = "Deseja enviar NF-e para a SEFAZ, automaticamente?";

            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label30.Location = new System.Drawing.Point(201, 65);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(145, 18);
            this.label30.TabIndex = 4029;
            this.label30.Text = "Versão do XML:";

            // The send-interval combo offers the same six 5-to-30-minute entries as the monitoring
            // combo and also starts hidden. Its entries are separate copies, so changing one list
            // does not change the others.
            this.comboMinutosEnvioNFe.BackColor = System.Drawing.Color.DodgerBlue;
            this.comboMinutosEnvioNFe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboMinutosEnvioNFe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMinutosEnvioNFe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboMinutosEnvioNFe.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.comboMinutosEnvioNFe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.comboMinutosEnvioNFe.FormattingEnabled = true;
            this.comboMinutosEnvioNFe.Items.AddRange(new object[] {
            "5 minutos",
            "10 minutos",
            "15 minutos",
            "20 minutos",
            "25 minutos",
            "30 minutos"});
            this.comboMinutosEnvioNFe.Location = new System.Drawing.Point(341, 153);
            this.comboMinutosEnvioNFe.Name = "comboMinutosEnvioNFe";
            this.comboMinutosEnvioNFe.Size = new System.Drawing.Size(148, 26);
            this.comboMinutosEnvioNFe.TabIndex = 4026;
            this.comboMinutosEnvioNFe.Visible = false;

            this.label32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label32.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label32.Location = new System.Drawing.Point(-32768, 143);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(67, 18);
            this.label32.TabIndex = 4025;
            this.label32.Text = "A cada";

            // The version combo has a single entry, "4.00", and no SelectedIndex set here. It
            // shows nothing selected until code or the user picks that entry.
            this.comboVersaoNFe.BackColor = System.Drawing.Color.DodgerBlue;
            this.comboVersaoNFe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboVersaoNFe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboVersaoNFe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboVersaoNFe.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.comboVersaoNFe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.comboVersaoNFe.FormattingEnabled = true;
            this.comboVersaoNFe.Items.AddRange(new object[] {
            "4.00"});
            this.comboVersaoNFe.Location = new System.Drawing.Point(345, 62);
            this.comboVersaoNFe.Name = "comboVersaoNFe";
            this.comboVersaoNFe.Size = new System.Drawing.Size(84, 26);
            this.comboVersaoNFe.TabIndex = 4024;

            // The automatic-send combo has Sim at index 0 and Não at index 1, like the monitoring
            // combo. Besides SelectedIndexChanged it also handles Click, which fires when the
            // combo is clicked even if the selection does not change.
            this.comboEnvioXmlNFe.BackColor = System.Drawing.Color.DodgerBlue;
            this.comboEnvioXmlNFe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboEnvioXmlNFe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEnvioXmlNFe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboEnvioXmlNFe.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.comboEnvioXmlNFe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.comboEnvioXmlNFe.FormattingEnabled = true;
            this.comboEnvioXmlNFe.Items.AddRange(new object[] {
            "Sim",
            "Não"});
            this.comboEnvioXmlNFe.Location = new System.Drawing.Point(593, 110);
            this.comboEnvioXmlNFe.Name = "comboEnvioXmlNFe";
            this.comboEnvioXmlNFe.Size = new System.Drawing.Size(74, 26);
            this.comboEnvioXmlNFe.TabIndex = 4023;
            this.comboEnvioXmlNFe.SelectedIndexChanged += new System.EventHandler(this.comboEnvioXml_SelectedIndexChanged);
            this.comboEnvioXmlNFe.Click += new System.EventHandler(this.comboEnvioXml_Click);

            // The SSL check box's state is only set by the user or by other code; no Checked value
            // is given here. It sits at x 476 on the same row as the version combo.
            this.chSSL1NFe.BackColor = System.Drawing.Color.DodgerBlue;
            this.chSSL1NFe.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.chSSL1NFe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.chSSL1NFe.Location = new System.Drawing.Point(476, 64);
            this.chSSL1NFe.Name = "chSSL1NFe";
            this.chSSL1NFe.Size = new System.Drawing.Size(59, 22);
            this.chSSL1NFe.TabIndex = 25;
            this.chSSL1NFe.Text = "SSL";
            this.chSSL1NFe.UseVisualStyleBackColor = false;

            this.panel11.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel11.Controls.Add(this.label29);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(3, 3);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(735, 29);
            this.panel11.TabIndex = 22;

            this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label29.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label29.ForeColor = System.Drawing.Color.White;
            this.label29.Location = new System.Drawing.Point(348, 5);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(59, 29);
            this.label29.TabIndex = 12;
            this.label29.Text = "NF-e";

            // This page sets no Font or Cursor. Both are ambient properties, so the page takes
            // them from flatTabControl2: bold 8.25-point Verdana and the default cursor. The NF-e
            // pages, in contrast, set a hand cursor.
            this.monitorarNFSe.BackColor = System.Drawing.Color.Gainsboro;
            // btnDiretorioNFSe, configured near the top of the method, is placed on this page at
            // the same coordinates the NF-e folder button uses on its own page.
            this.monitorarNFSe.Controls.Add(this.btnDiretorioNFSe);
            this.monitorarNFSe.Controls.Add(this.label50);
            this.monitorarNFSe.Controls.Add(this.txtPastaNFSe);
            this.monitorarNFSe.Controls.Add(this.comboMinutoNaoMonitoraNFSe);
            this.monitorarNFSe.Controls.Add(this.lblMinutosNaoMonitoraNFse);
            this.monitorarNFSe.Controls.Add(this.comboMonitoraNfseSimNao);
            this.monitorarNFSe.Controls.Add(this.label48);
            this.monitorarNFSe.Controls.Add(this.panel24);
            this.monitorarNFSe.Controls.Add(this.panel40);
            this.monitorarNFSe.Controls.Add(this.panel41);
            this.monitorarNFSe.Controls.Add(this.panel42);
            this.monitorarNFSe.Controls.Add(this.panel43);
            this.monitorarNFSe.ForeColor = System.Drawing.Color.DodgerBlue;
            this.monitorarNFSe.Location = new System.Drawing.Point(4, 25);
            this.monitorarNFSe.Name = "monitorarNFSe";
            this.monitorarNFSe.Padding = new System.Windows.Forms.Padding(3);
            this.monitorarNFSe.Size = new System.Drawing.Size(741, 243);
            this.monitorarNFSe.TabIndex = 3;
            this.monitorarNFSe.Text = "Monitorar NFS-e";

            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label50.Location = new System.Drawing.Point(42, 114);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(85, 18);
            this.label50.TabIndex = 4049;
            this.label50.Text = "Diretório";

            // The NFS-e folder box is also disabled and sized 598 by 38 at (44, 131), matching
            // txtPastaNFe. It keeps the default Top and Left anchors rather than None.
            this.txtPastaNFSe.BackColor = System.Drawing.Color.DodgerBlue;
            this.txtPastaNFSe.Enabled = false;
            this.txtPastaNFSe.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Bold);
            this.txtPastaNFSe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtPastaNFSe.Location = new System.Drawing.Point(44, 131);
            this.txtPastaNFSe.Multiline = true;
            this.txtPastaNFSe.Name = "txtPastaNFSe";
            this.txtPastaNFSe.Size = new System.Drawing.Size(598, 38);
            this.txtPastaNFSe.TabIndex = 4048;

            this.comboMinutoNaoMonitoraNFSe.BackColor = System.Drawing.Color.DodgerBlue;
            this.comboMinutoNaoMonitoraNFSe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboMinutoNaoMonitoraNFSe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMinutoNaoMonitoraNFSe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboMinutoNaoMonitoraNFSe.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.comboMinutoNaoMonitoraNFSe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.comboMinutoNaoMonitoraNFSe.FormattingEnabled = true;
            this.comboMinutoNaoMonitoraNFSe.Items.AddRange(new object[] {
            "5 minutos",
            "10 minutos",
            "15 minutos",
            "20 minutos",
            "25 minutos",
            "30 minutos"});
            this.comboMinutoNaoMonitoraNFSe.Location = new System.Drawing.Point(568, 66);
            this.comboMinutoNaoMonitoraNFSe.Name = "comboMinutoNaoMonitoraNFSe";
            this.comboMinutoNaoMonitoraNFSe.Size = new System.Drawing.Size(148, 26);
            this.comboMinutoNaoMonitoraNFSe.TabIndex = 4047;
            this.comboMinutoNaoMonitoraNFSe.Visible = false;

            this.lblMinutosNaoMonitoraNFse.AutoSize = true;
            this.lblMinutosNaoMonitoraNFse.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.lblMinutosNaoMonitoraNFse.Location = new System.Drawing.Point(351, 69);
            this.lblMinutosNaoMonitoraNFse.Name = "lblMinutosNaoMonitoraNFse";
            this.lblMinutosNaoMonitoraNFse.Size = new System.Drawing.Size(215, 18);
            this.lblMinutosNaoMonitoraNFse.TabIndex = 4046;
            this.lblMinutosNaoMonitoraNFse.Text = "Pesquisar NFS-e a cada";
            this.lblMinutosNaoMonitoraNFse.Visible = false;

            // The NFS-e Sim/Não combo uses the same index order as its NF-e counterpart, but its
            // own handler, comboMonitoraNfseSimNao_SelectedIndexChanged_1.
            this.comboMonitoraNfseSimNao.BackColor = System.Drawing.Color.DodgerBlue;
            this.comboMonitoraNfseSimNao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboMonitoraNfseSimNao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMonitoraNfseSimNao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboMonitoraNfseSimNao.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.comboMonitoraNfseSimNao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.comboMonitoraNfseSimNao.FormattingEnabled = true;
            this.comboMonitoraNfseSimNao.Items.AddRange(new object[] {
            "Sim",
            "Não"});
            this.comboMonitoraNfseSimNao.Location = new System.Drawing.Point(201, 66);
            this.comboMonitoraNfseSimNao.Name = "comboMonitoraNfseSimNao";
            this.comboMonitoraNfseSimNao.Size = new System.Drawing.Size(74, 26);
            this.comboMonitoraNfseSimNao.TabIndex = 4045;
            this.comboMonitoraNfseSimNao.SelectedIndexChanged += new System.EventHandler(this.comboMonitoraNfseSimNao_SelectedIndexChanged_1);

            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label48.Location = new System.Drawing.Point(16, 69);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(184, 18);
            this.label48.TabIndex = 4044;
            this.label48.Text = "Monitorar diretório?";

            this.panel24.BackColor = System.Drawing.Color.Gainsboro;
            this.panel24.Location = new System.Drawing.Point(727, 44);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(10, 184);
            this.panel24.TabIndex = 4043;

            this.panel40.BackColor = System.Drawing.Color.Gainsboro;
            this.panel40.Location = new System.Drawing.Point(3, 44);
            this.panel40.Name = "panel40";
            this.panel40.Size = new System.Drawing.Size(10, 184);
            this.panel40.TabIndex = 4042;

            this.panel41.BackColor = System.Drawing.Color.Gainsboro;
            this.panel41.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel41.Location = new System.Drawing.Point(3, 32);
            this.panel41.Name = "panel41";
            this.panel41.Size = new System.Drawing.Size(735, 10);
            this.panel41.TabIndex = 4041;

            this.panel42.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel42.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel42.Location = new System.Drawing.Point(3, 230);
            this.panel42.Name = "panel42";
            this.panel42.Size = new System.Drawing.Size(735, 10);
            this.panel42.TabIndex = 4040;

            // panel43 is added last of this page's docked panels, so it takes the top position at
            // y 3 and panel41 docks under it at y 32.
            this.panel43.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel43.Controls.Add(this.label44);
            this.panel43.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel43.Location = new System.Drawing.Point(3, 3);
            this.panel43.Name = "panel43";
            this.panel43.Size = new System.Drawing.Size(735, 29);
            this.panel43.TabIndex = 4039;

            this.label44.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label44.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label44.ForeColor = System.Drawing.Color.White;
            this.label44.Location = new System.Drawing.Point(305, 5);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(154, 29);
            this.label44.TabIndex = 12;
            this.label44.Text = "Monitorar NFS-e";

            // The NFS-e page mirrors the NF-e page but has no version combo. Its SSL check box,
            // chSSL1NFSe, starts hidden.
            this.NFSe1.BackColor = System.Drawing.Color.Gainsboro;
            this.NFSe1.Controls.Add(this.panel44);
            this.NFSe1.Controls.Add(this.panel45);
            this.NFSe1.Controls.Add(this.panel46);
            this.NFSe1.Controls.Add(this.panel47);
            this.NFSe1.Controls.Add(this.lblMinutosEnviaNFSe);
            this.NFSe1.Controls.Add(this.label52);
            this.NFSe1.Controls.Add(this.comboMinutosEnvioNFSe);
            this.NFSe1.Controls.Add(this.comboEnvioXmlNFSe);
            this.NFSe1.Controls.Add(this.chSSL1NFSe);
            this.NFSe1.Controls.Add(this.panel48);
            this.NFSe1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.NFSe1.Location = new System.Drawing.Point(4, 25);
            this.NFSe1.Name = "NFSe1";
            this.NFSe1.Padding = new System.Windows.Forms.Padding(3);
            this.NFSe1.Size = new System.Drawing.Size(741, 243);
            this.NFSe1.TabIndex = 4;
            this.NFSe1.Text = "NFS-e";

            this.panel44.BackColor = System.Drawing.Color.Gainsboro;
            this.panel44.Location = new System.Drawing.Point(727, 44);
            this.panel44.Name = "panel44";
            this.panel44.Size = new System.Drawing.Size(10, 184);
            this.panel44.TabIndex = 4051;

            this.panel45.BackColor = System.Drawing.Color.Gainsboro;
            this.panel45.Location = new System.Drawing.Point(3, 44);
            this.panel45.Name = "panel45";
            this.panel45.Size = new System.Drawing.Size(10, 184);
            this.panel45.TabIndex = 4050;

            this.panel46.BackColor = System.Drawing.Color.Gainsboro;
            this.panel46.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel46.Location = new System.Drawing.Point(3, 32);
            this.panel46.Name = "panel46";
            this.panel46.Size = new System.Drawing.Size(735, 10);
            this.panel46.TabIndex = 4049;

            this.panel47.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel47.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel47.Location = new System.Drawing.Point(3, 230);
            this.panel47.Name = "panel47";
            this.panel47.Size = new System.Drawing.Size(735, 10);
            this.panel47.TabIndex = 4048;

            this.lblMinutosEnviaNFSe.AutoSize = true;
            this.lblMinutosEnviaNFSe.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.lblMinutosEnviaNFSe.Location = new System.Drawing.Point(274, 156);
            this.lblMinutosEnviaNFSe.Name = "lblMinutosEnviaNFSe";
            this.lblMinutosEnviaNFSe.Size = new System.Drawing.Size(67, 18);
            this.lblMinutosEnviaNFSe.TabIndex = 4047;
            this.lblMinutosEnviaNFSe.Text = "A cada";

            // The question label is wider than its NF-e counterpart (519 versus 473 pixels)
            // because its text is longer. It starts at x 74 so that it still ends at x 593, where
            // the Sim/Não combo begins.
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label52.Location = new System.Drawing.Point(74, 113);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(519, 18);
            this.label52.TabIndex = 4046;
            this.label52.Text = "Deseja enviar NFS-e para a Prefeitura, automaticamente?";

            this.comboMinutosEnvioNFSe.BackColor = System.Drawing.Color.DodgerBlue;
            this.comboMinutosEnvioNFSe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboMinutosEnvioNFSe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMinutosEnvioNFSe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboMinutosEnvioNFSe.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.comboMinutosEnvioNFSe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.comboMinutosEnvioNFSe.FormattingEnabled = true;
            this.comboMinutosEnvioNFSe.Items.AddRange(new object[] {
            "5 minutos",
            "10 minutos",
            "15 minutos",
            "20 minutos",
            "25 minutos",
            "30 minutos"});
            this.comboMinutosEnvioNFSe.Location = new System.Drawing.Point(341, 153);
            this.comboMinutosEnvioNFSe.Name = "comboMinutosEnvioNFSe";
            this.comboMinutosEnvioNFSe.Size = new System.Drawing.Size(148, 26);
            this.comboMinutosEnvioNFSe.TabIndex = 4044;
            this.comboMinutosEnvioNFSe.Visible = false;

            // Only SelectedIndexChanged is handled on the NFS-e send combo. The NF-e send combo
            // also reacts to Click.
            this.comboEnvioXmlNFSe.BackColor = System.Drawing.Color.DodgerBlue;
            this.comboEnvioXmlNFSe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboEnvioXmlNFSe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEnvioXmlNFSe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboEnvioXmlNFSe.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.comboEnvioXmlNFSe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.comboEnvioXmlNFSe.FormattingEnabled = true;
            this.comboEnvioXmlNFSe.Items.AddRange(new object[] {
            "Sim",
            "Não"});
            this.comboEnvioXmlNFSe.Location = new System.Drawing.Point(593, 110);
            this.comboEnvioXmlNFSe.Name = "comboEnvioXmlNFSe";
            this.comboEnvioXmlNFSe.Size = new System.Drawing.Size(74, 26);
            this.comboEnvioXmlNFSe.TabIndex = 4042;
            this.comboEnvioXmlNFSe.SelectedIndexChanged += new System.EventHandler(this.comboEnvioXmlNFSe_SelectedIndexChanged);

            this.chSSL1NFSe.BackColor = System.Drawing.Color.DodgerBlue;
            this.chSSL1NFSe.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.chSSL1NFSe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.chSSL1NFSe.Location = new System.Drawing.Point(354, 62);
            this.chSSL1NFSe.Name = "chSSL1NFSe";
            this.chSSL1NFSe.Size = new System.Drawing.Size(59, 22);
            this.chSSL1NFSe.TabIndex = 4041;
            this.chSSL1NFSe.Text = "SSL";
            this.chSSL1NFSe.UseVisualStyleBackColor = false;
            // Hidden at start. Its Checked state can still be read by code even while the user
            // cannot see or change it.
            this.chSSL1NFSe.Visible = false;

            this.panel48.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel48.Controls.Add(this.label54);
            this.panel48.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel48.Location = new System.Drawing.Point(3, 3);
            this.panel48.Name = "panel48";
            this.panel48.Size = new System.Drawing.Size(735, 29);
            this.panel48.TabIndex = 4040;

            this.label54.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label54.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label54.ForeColor = System.Drawing.Color.White;
            this.label54.Location = new System.Drawing.Point(348, 5);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(70, 29);
            this.label54.TabIndex = 12;
            this.label54.Text = "NFS-e";

            // The E-mail page has no Padding and uses no docking. Its header panel16 (44 tall at y
            // 3) and bottom strip panel21 (at y 230) are placed by Location alone, so they do not
            // adjust if the page size changes.
            this.Email.BackColor = System.Drawing.Color.Gainsboro;
            this.Email.Controls.Add(this.txtSenhaEmail);
            this.Email.Controls.Add(this.txtUsuarioEmail);
            this.Email.Controls.Add(this.txtPortaEmail);
            this.Email.Controls.Add(this.txtSmtp);
            this.Email.Controls.Add(this.txtEmail);
            this.Email.Controls.Add(this.lbl78);
            this.Email.Controls.Add(this.label63);
            this.Email.Controls.Add(this.chSSLEmail);
            this.Email.Controls.Add(this.label62);
            this.Email.Controls.Add(this.label59);
            this.Email.Controls.Add(this.label57);
            this.Email.Controls.Add(this.panel21);
            this.Email.Controls.Add(this.panel16);
            this.Email.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Email.ForeColor = System.Drawing.Color.DodgerBlue;
            this.Email.Location = new System.Drawing.Point(4, 25);
            this.Email.Name = "Email";
            this.Email.Size = new System.Drawing.Size(741, 243);
            this.Email.TabIndex = 2;
            this.Email.Text = "E-mail";

            // The e-mail password box has no TextChanged handler here. Its value is only read when
            // other code asks for it.
            this.txtSenhaEmail.BackColor = System.Drawing.Color.DodgerBlue;
            this.txtSenhaEmail.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Bold);
            this.txtSenhaEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtSenhaEmail.Location = new System.Drawing.Point(510, 187);
            this.txtSenhaEmail.Multiline = true;
            this.txtSenhaEmail.Name = "txtSenhaEmail";
            this.txtSenhaEmail.PasswordChar = '*';
            this.txtSenhaEmail.Size = new System.Drawing.Size(222, 38);
            this.txtSenhaEmail.TabIndex = 4043;

            this.txtUsuarioEmail.BackColor = System.Drawing.Color.DodgerBlue;
            this.txtUsuarioEmail.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Bold);
            this.txtUsuarioEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtUsuarioEmail.Location = new System.Drawing.Point(10, 187);
            this.txtUsuarioEmail.Multiline = true;
            this.txtUsuarioEmail.Name = "txtUsuarioEmail";
            this.txtUsuarioEmail.Size = new System.Drawing.Size(494, 38);
            this.txtUsuarioEmail.TabIndex = 4041;

            // The SMTP port is typed as text in txtPortaEmail, so code that uses it must turn the
            // text into a number. The KeyPress handler is the only input hook attached here.
            this.txtPortaEmail.BackColor = System.Drawing.Color.DodgerBlue;
            this.txtPortaEmail.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Bold);
            this.txtPortaEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtPortaEmail.Location = new System.Drawing.Point(507, 127);
            this.txtPortaEmail.Multiline = true;
            this.txtPortaEmail.Name = "txtPortaEmail";
            this.txtPortaEmail.Size = new System.Drawing.Size(132, 38);
            this.txtPortaEmail.TabIndex = 4038;
            this.txtPortaEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPortaEmail_KeyPress);

            // The SMTP server box and the port box share the row at y 127 and are split as 494 and
            // 132 pixels wide. The SSL check box for e-mail sits to their right at x 647.
            this.txtSmtp.BackColor = System.Drawing.Color.DodgerBlue;
            this.txtSmtp.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Bold);
            this.txtSmtp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtSmtp.Location = new System.Drawing.Point(8, 127);
            this.txtSmtp.Multiline = true;
            this.txtSmtp.Name = "txtSmtp";
            this.txtSmtp.Size = new System.Drawing.Size(494, 38);
            this.txtSmtp.TabIndex = 4036;

            // The sender address box spans 629 pixels at y 67, under the label "Seu e-mail", and
            // has no handlers attached here.
            this.txtEmail.BackColor = System.Drawing.Color.DodgerBlue;
            this.txtEmail.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Bold);
            this.txtEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtEmail.Location = new System.Drawing.Point(8, 67);
            this.txtEmail.Multiline = true;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(629, 38);
            this.txtEmail.TabIndex = 4034;

            this.lbl78.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.lbl78.Location = new System.Drawing.Point(508, 168);
            this.lbl78.Name = "lbl78";
            this.lbl78.Size = new System.Drawing.Size(76, 23);
            this.lbl78.TabIndex = 4044;
            this.lbl78.Text = "Senha";

            this.label63.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label63.Location = new System.Drawing.Point(7, 168);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(76, 23);
            this.label63.TabIndex = 4042;
            this.label63.Text = "Usuário";

            // chSSLEmail is separate from the NF-e and NFS-e SSL boxes, so the e-mail connection's
            // SSL choice is stored independently.
            this.chSSLEmail.BackColor = System.Drawing.Color.DodgerBlue;
            this.chSSLEmail.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.chSSLEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.chSSLEmail.Location = new System.Drawing.Point(647, 135);
            this.chSSLEmail.Name = "chSSLEmail";
            this.chSSLEmail.Size = new System.Drawing.Size(59, 22);
            this.chSSLEmail.TabIndex = 4040;
            this.chSSLEmail.Text = "SSL";
            this.chSSLEmail.UseVisualStyleBackColor = false;

            this.label62.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label62.Location = new System.Drawing.Point(504, 108);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(126, 23);
            this.label62.TabIndex = 4039;
            this.label62.Text = "Nº da Porta";

            this.label59.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label59.Location = new System.Drawing.Point(5, 108);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(180, 23);
            this.label59.TabIndex = 4037;
            this.label59.Text = "Protocolo de SMTP";

            this.label57.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label57.Location = new System.Drawing.Point(5, 48);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(531, 23);
            this.label57.TabIndex = 4035;
            this.label57.Text = "Seu e-mail";

            this.panel21.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel21.Location = new System.Drawing.Point(3, 230);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(734, 10);
            this.panel21.TabIndex = 4033;

            this.panel16.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel16.Controls.Add(this.label56);
            this.panel16.Location = new System.Drawing.Point(3, 3);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(734, 44);
            this.panel16.TabIndex = 23;

            // The header text is built from two literals joined with +. With TextAlign
            // MiddleCenter it is centred both ways inside the 708 by 41 label, wrapping onto a
            // second line if it does not fit on one.
            this.label56.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label56.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.label56.ForeColor = System.Drawing.Color.White;
            this.label56.Location = new System.Drawing.Point(15, 3);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(708, 41);
            this.label56.TabIndex = 12;
            this.label56.Text = "Preencha os campos abaixo para a configuração do envio dos documentos fiscais ao " +
    "cliente/destinatário";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // panel9 is the settings panel's 34-pixel title bar. It docks first at the top of
            // pnConfig because it was added there last, which pushes the tab control down to y 34.
            this.panel9.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel9.Controls.Add(this.label17);
            this.panel9.Controls.Add(this.pictureBox5);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(749, 34);
            this.panel9.TabIndex = 340;

            // Anchoring the title label only to the Right keeps its distance to the right edge
            // fixed, and it is centred vertically in its parent because neither Top nor Bottom is
            // set.
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label17.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(323, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(141, 28);
            this.label17.TabIndex = 11;
            this.label17.Text = "Configurações";

            // Docked Right inside the 749-pixel title bar, the 33-pixel icon sits at x 716 (749
            // minus 33). Its Click handler is the only handler attached on the settings title bar.
            this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox5.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(716, 0);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(33, 34);
            this.pictureBox5.TabIndex = 331;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);

            // notifyIcon1 is made visible here, so the tray icon and its hover text appear as soon
            // as this method runs. A click on it calls notifyIcon1_Click.
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Sistema Welnozo de Monitoramento Fiscal";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);

            // notifyIcon2 and notifyIcon3 get an icon and the Info balloon style, but Visible is
            // not set here. They do not show in the tray until other code makes them visible.
            this.notifyIcon2.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon2.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon2.Icon")));
            this.notifyIcon3.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon3.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon3.Icon")));

            // timer2 ticks every 1000 ms, once per second, once it is started. Like timer1 it is
            // not enabled in this method.
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);

            // pnConfiguracao holds the database connection settings: address, database, port,
            // user, password, an SSL box and the connection test group. It starts hidden and uses
            // AnchorStyles.None, so it keeps its relative position in the form when the window
            // resizes.
            this.pnConfiguracao.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnConfiguracao.BackColor = System.Drawing.Color.Gainsboro;
            // The children are added here, but only groupBoxCustom2 is configured further down in
            // this method.
            this.pnConfiguracao.Controls.Add(this.groupBoxCustom2);
            this.pnConfiguracao.Controls.Add(this.txtSenhaUsuario);
            this.pnConfiguracao.Controls.Add(this.txtUsurio);
            this.pnConfiguracao.Controls.Add(this.txtPorta);
            this.pnConfiguracao.Controls.Add(this.txtBaseDados);
            this.pnConfiguracao.Controls.Add(this.txtIP);
            this.pnConfiguracao.Controls.Add(this.label15);
            this.pnConfiguracao.Controls.Add(this.label14);
            this.pnConfiguracao.Controls.Add(this.chSSL);
            this.pnConfiguracao.Controls.Add(this.label13);
            this.pnConfiguracao.Controls.Add(this.label12);
            this.pnConfiguracao.Controls.Add(this.groupBoxCustom1);
            this.pnConfiguracao.Controls.Add(this.label10);
            this.pnConfiguracao.Controls.Add(this.panel8);
            this.pnConfiguracao.Location = new System.Drawing.Point(253, -4);
            this.pnConfiguracao.Name = "pnConfiguracao";
            this.pnConfiguracao.Size = new System.Drawing.Size(145, 37);
            this.pnConfiguracao.TabIndex = 337;
            this.pnConfiguracao.Visible = false;

            // groupBoxCustom2 is the custom group box that holds the connection test button. Its
            // background, gradient and border all use DodgerBlue, and it is anchored only to the
            // Left.
            this.groupBoxCustom2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.groupBoxCustom2.BackgroundColor = System.Drawing.Color.DodgerBlue;
            this.groupBoxCustom2.BackgroundGradientColor = System.Drawing.Color.DodgerBlue;
            this.groupBoxCustom2.BackgroundGradientMode = Meus_Controles.GroupBoxCustom.GroupBoxGradientMode.TopToBottom;
            this.groupBoxCustom2.BorderColor = System.Drawing.Color.DodgerBlue;
            this.groupBoxCustom2.BorderThickness = 1F;
            // This is the point where btnTestarConexao gets a parent. Its Location of (17, 36),
            // set at the start of the method, is measured inside this group box.
            this.groupBoxCustom2.Controls.Add(this.btnTestarConexao);
            this.groupBoxCustom2.CustomGroupBoxColor = System.Drawing.Color.White;
            this.groupBoxCustom2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupBoxCustom2.ForeColor = System.Drawing.Color.DodgerBlue;
            this.groupBoxCustom2.GroupImage = null;
            this.groupBoxCustom2.GroupTitle = "";
            this.groupBoxCustom2.Location = new System.Drawing.Point(415, -49);
        }
    }
}
