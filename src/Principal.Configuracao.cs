/*
 * Configuration panel and company login of the main form. CarregaConfiguracao copies
 * Settings.Default into the controls, and btnSalvarConfiguracao_Click copies them back in the same
 * order and saves. The Sim/Não combos show or hide dependent fields through SelectedIndexChanged
 * handlers, which flatTabControl2_Selected replays. btnAcessar_Click checks the CNPJ/CPF and
 * password against the empresa table, fills the shared fields ConsultaSQL, dtDadosEmpresa,
 * Empresa, dtParametro46_47_52AmbienteNFe and gerador_nfse, prepares the sent-files folder, shows
 * environments and certificate, and then starts the timers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Meus_Controles;
using MonitorFiscal.Classes;
using MonitorFiscal.Properties;

namespace MonitorFiscal
{
    public partial class Principal : Form_pai3
    {
        /// <summary>
        /// pnConfiguracao vem do designer encolhido (145x37 dentro de panel1, com os campos fora da
        /// área): passa para a janela, acima de pnConfig e com a largura dele, com um campo por linha.
        /// </summary>
        private void ArrumaPainelBanco()
        {
            // Children get Top|Left so moving and resizing the panel below doesn't shift or
            // stretch them through their designer anchors.
            foreach (Control filho in pnConfiguracao.Controls)
                filho.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            // Re-parents the panel from panel1 to the form, so the bounds below are in form
            // coordinates, 4 pixels under panel1.
            Controls.Add(pnConfiguracao);
            pnConfiguracao.Anchor = pnConfig.Anchor;
            pnConfiguracao.SetBounds(pnConfig.Left, panel1.Bottom + 4, pnConfig.Width, 220);
            // rotulos and campos are paired by index, so both arrays must keep the same length and
            // order.
            Label[] rotulos = { label10, label12, label13, label14, label15 };
            TextBox[] campos = { txtIP, txtBaseDados, txtPorta, txtUsurio, txtSenhaUsuario };
            for (int i = 0; i < campos.Length; i++)
            {
                // Rows start at y=32 and are 36 pixels apart. The fifth pair (i=4) lands at
                // 32+144=176, inside the 220-pixel panel height.
                rotulos[i].SetBounds(10, 32 + i * 36, 190, 30);
                campos[i].Location = new Point(205, 32 + i * 36);
            }
            // The SSL box sits on the port row, 10 pixels to the right of the port field.
            chSSL.Location = new Point(txtPorta.Right + 10, txtPorta.Top);
            // Both group boxes are right-aligned 10 pixels from the panel edge, the second 10
            // pixels below the first. They use the width set by SetBounds above, so they must come
            // after it.
            groupBoxCustom1.Location = new Point(pnConfiguracao.Width - groupBoxCustom1.Width - 10, 32);
            // Os dois rádios ficam um sob o outro, abaixo da borda de cima do grupo.
            rbManual.Anchor = rbAutomatico.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            rbManual.Location = new Point(12, 12);
            rbAutomatico.Location = new Point(12, 40);
            groupBoxCustom2.Location = new Point(pnConfiguracao.Width - groupBoxCustom2.Width - 10, groupBoxCustom1.Bottom + 10);
            // Puts the panel above the form's other controls so controls added earlier don't cover
            // it.
            pnConfiguracao.BringToFront();
        }

        /// <summary>
        /// Both radios follow banco_local, so exactly one ends up checked. The form field
        /// banco_local is set too, so code running before a save sees the stored choice.
        /// </summary>
        private void CarregaConfiguracao()
        {
            Settings s = Settings.Default;
            rbManual.Checked = s.banco_local;
            rbAutomatico.Checked = !s.banco_local;
            txtIP.Text = s.ip;
            txtPorta.Text = s.porta;
            txtBaseDados.Text = s.base_dados;
            txtUsurio.Text = s.usuario;
            txtSenhaUsuario.Text = s.senha_usuario;
            chSSL.Checked = s.ssl;
            comboMonitoraNfeSimNao.Text = s.monitora_nfe;
            txtPastaNFe.Text = s.pasta_nfe;
            comboMinutoNaoMonitoraNFe.Text = s.minutos_nao_monitora_nfe;
            comboMinutosEnvioNFe.Text = s.minutos_envio_nfe;
            comboVersaoNFe.Text = s.versao_nfe;
            comboEnvioXmlNFe.Text = s.envio_xml_nfe;
            chSSL1NFe.Checked = s.ssl_nfe;
            comboMonitoraNfseSimNao.Text = s.monitora_nfse;
            txtPastaNFSe.Text = s.pasta_nfse;
            comboMinutoNaoMonitoraNFSe.Text = s.minutos_nao_monitora_nfse;
            comboMinutosEnvioNFSe.Text = s.minutos_envio_nfse;
            comboEnvioXmlNFSe.Text = s.envio_xml_nfse;
            chSSL1NFSe.Checked = s.ssl_nfse;
            txtEmail.Text = s.email;
            txtSmtp.Text = s.smtp;
            txtPortaEmail.Text = s.porta_email;
            txtUsuarioEmail.Text = s.usuario_email;
            txtSenhaEmail.Text = s.senha_email;
            chSSLEmail.Checked = s.ssl_email;
            banco_local = s.banco_local;
        }

        /// <summary>
        /// Addresses, names and folders are trimmed but passwords are not, so their spaces are
        /// kept. The form's banco_local is updated along with the setting.
        /// </summary>
        private void btnSalvarConfiguracao_Click(object sender, EventArgs e)
        {
            Settings s = Settings.Default;
            s.banco_local = banco_local = rbManual.Checked;
            s.ip = txtIP.Text.Trim();
            s.porta = txtPorta.Text.Trim();
            s.base_dados = txtBaseDados.Text.Trim();
            s.usuario = txtUsurio.Text.Trim();
            s.senha_usuario = txtSenhaUsuario.Text;
            s.ssl = chSSL.Checked;
            s.monitora_nfe = comboMonitoraNfeSimNao.Text;
            s.pasta_nfe = txtPastaNFe.Text.Trim();
            s.minutos_nao_monitora_nfe = comboMinutoNaoMonitoraNFe.Text;
            s.minutos_envio_nfe = comboMinutosEnvioNFe.Text;
            s.versao_nfe = comboVersaoNFe.Text;
            s.envio_xml_nfe = comboEnvioXmlNFe.Text;
            s.ssl_nfe = chSSL1NFe.Checked;
            s.monitora_nfse = comboMonitoraNfseSimNao.Text;
            s.pasta_nfse = txtPastaNFSe.Text.Trim();
            s.minutos_nao_monitora_nfse = comboMinutoNaoMonitoraNFSe.Text;
            s.minutos_envio_nfse = comboMinutosEnvioNFSe.Text;
            s.envio_xml_nfse = comboEnvioXmlNFSe.Text;
            s.ssl_nfse = chSSL1NFSe.Checked;
            s.email = txtEmail.Text.Trim();
            s.smtp = txtSmtp.Text.Trim();
            s.porta_email = txtPortaEmail.Text.Trim();
            s.usuario_email = txtUsuarioEmail.Text.Trim();
            s.senha_email = txtSenhaEmail.Text;
            s.ssl_email = chSSLEmail.Checked;
            // Save persists the values. Without it, changes would last only until the program
            // closes.
            s.Save();
            // The confirmation balloon uses notifyIcon5, the same tray icon other notices in the
            // form use.
            notifyIcon5.ShowBalloonTip(5000, "Informação", "CONFIGURAÇÃO SALVA COM SUCESSO!", ToolTipIcon.Info);
        }

        private void comboMonitoraNfeSimNao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the exact text "Sim" enables the folder field and its button. Any other value
            // disables them and shows the minutes-without-monitoring combo instead, which timer5
            // uses to poll the list.
            bool monitora = comboMonitoraNfeSimNao.Text == "Sim";
            txtPastaNFe.Enabled = btnDiretorioNFe.Enabled = monitora;
            comboMinutoNaoMonitoraNFe.Visible = lblMinutosNaoMonitoraNFe.Visible = !monitora;
        }

        private void comboMonitoraNfseSimNao_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Same rule for the NFS-e folder and its minutes combo.
            bool monitora = comboMonitoraNfseSimNao.Text == "Sim";
            txtPastaNFSe.Enabled = btnDiretorioNFSe.Enabled = monitora;
            comboMinutoNaoMonitoraNFSe.Visible = lblMinutosNaoMonitoraNFse.Visible = !monitora;
        }

        private void comboEnvioXml_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sending interval shows only while automatic XML sending is "Sim"; once saved,
            // its value sets timer1's interval.
            comboMinutosEnvioNFe.Visible = lblMinutosEnviaNFe.Visible = comboEnvioXmlNFe.Text == "Sim";
        }

        private void comboEnvioXml_Click(object sender, EventArgs e)
        {
            // Opens the list on a plain click, so a choice can be made without using the arrow.
            comboEnvioXmlNFe.DroppedDown = true;
        }

        private void comboEnvioXmlNFSe_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboMinutosEnvioNFSe.Visible = lblMinutosEnviaNFSe.Visible = comboEnvioXmlNFSe.Text == "Sim";
        }

        private void btnDiretorio_Click(object sender, EventArgs e)
        {
            EscolheDiretorio(txtPastaNFe);
        }

        private void btnDiretorioNFSe_Click_1(object sender, EventArgs e)
        {
            EscolheDiretorio(txtPastaNFSe);
        }

        /// <summary>
        /// The dialog starts at the folder already typed. Cancel leaves the field unchanged, and
        /// the using disposes the dialog.
        /// </summary>
        private void EscolheDiretorio(TextBox destino)
        {
            using (FolderBrowserDialog dialogo = new FolderBrowserDialog())
            {
                dialogo.SelectedPath = destino.Text;
                if (dialogo.ShowDialog(this) == DialogResult.OK)
                    destino.Text = dialogo.SelectedPath;
            }
        }

        private void txtPortaEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
            SomenteNumeros(e);
        }

        private static void SomenteNumeros(KeyPressEventArgs e)
        {
            // Marking the key as handled drops it. Digits and control characters such as Backspace
            // pass through; everything else typed is discarded.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        /// <summary>
        /// Replays the four visibility handlers whenever a tab is selected, so the dependent fields
        /// match the current combo values, including those filled in by CarregaConfiguracao.
        /// </summary>
        private void flatTabControl2_Selected(object sender, TabControlEventArgs e)
        {
            comboMonitoraNfeSimNao_SelectedIndexChanged(sender, e);
            comboMonitoraNfseSimNao_SelectedIndexChanged_1(sender, e);
            comboEnvioXml_SelectedIndexChanged(sender, e);
            comboEnvioXmlNFSe_SelectedIndexChanged(sender, e);
        }

        private void flatTabControl2_Deselected(object sender, TabControlEventArgs e)
        {
            // Leaving a tab while the configuration panel is open moves focus to the save button.
            if (pnConfig.Visible)
                btnSalvarConfiguracao.Focus();
        }

        private void txtCnpjCpf_KeyPress(object sender, KeyPressEventArgs e)
        {
            SomenteNumeros(e);
        }

        private void txtCnpjCpf_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Enter in the CNPJ/CPF field runs the login, just like clicking Acessar.
            if (e.KeyCode == Keys.Enter)
                btnAcessar_Click(sender, e);
        }

        private void txtCnpjCpf_TextChanged(object sender, EventArgs e)
        {
            // The button is enabled only with a non-blank CNPJ/CPF and a non-empty password. The
            // password isn't trimmed, so one made of spaces counts.
            btnAcessar.Enabled = txtCnpjCpf.Text.Trim() != "" && txtSenha.Text != "";
        }

        private void txtSenha_TextChanged(object sender, EventArgs e)
        {
            // Shares the check above, so a change in either field refreshes the button.
            txtCnpjCpf_TextChanged(sender, e);
        }

        private void btnAcessar_Click(object sender, EventArgs e)
        {
            string cnpj = txtCnpjCpf.Text.Trim();
            // Checked again here because the Enter key path calls this handler even while the
            // button is disabled.
            if (cnpj == "" || txtSenha.Text == "")
            {
                MessageBox.Show("Informe o CNPJ/CPF e a senha da empresa!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Taken from the radio on screen rather than the saved settings, and set before the
            // query object is created.
            banco_local = rbManual.Checked;
            try
            {
                comandos_sql consulta = new comandos_sql();
                // Parameterized query; both the CNPJ/CPF and the password must match a row.
                DataTable dtEmpresa = consulta.RetornaDataSet("SELECT * FROM empresa WHERE cgc_cic = @cnpj AND senha = @senha",
                    new Dictionary<string, object> { { "cnpj", cnpj }, { "senha", txtSenha.Text } }).Tables[0];
                if (dtEmpresa.Rows.Count == 0)
                {
                    MessageBox.Show("CNPJ/CPF ou senha inválidos!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The shared fields are assigned only after a company row is found. The timers
                // check ConsultaSQL for null before doing any work.
                ConsultaSQL = consulta;
                dtDadosEmpresa = dtEmpresa;
                // When several rows match, the first one decides the company id.
                Empresa = Convert.ToInt32(dtEmpresa.Rows[0]["empresa_id"]);
                // Loads parameters 46, 47 and 52, which MostraAmbiente reads below to show each
                // environment.
                dtParametro46_47_52AmbienteNFe = ConsultaSQL.RetornaDataSet("SELECT item, campo_valor FROM empresa_parametro WHERE empresa_id = @empresa AND item IN (46, 47, 52)",
                    new Dictionary<string, object> { { "empresa", Empresa } }).Tables[0];
                gerador_nfse = Convert.ToInt32(dtEmpresa.Rows[0]["gerador_nfse"]);
            }
            catch (Exception ex)
            {
                // Database or conversion errors stop the login here, before the CNPJ is saved,
                // folders are created or timers start.
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The CNPJ/CPF is stored only after a successful login.
            Settings.Default.SettingCnpj = cnpj;
            Settings.Default.Save();
            // Sent files go to nota_servico/enviados/<CNPJ> under the program folder. The trailing
            // separator lets a file name be appended directly, and CreateDirectory does nothing if
            // the folder already exists.
            caminho_enviados = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "nota_servico", "enviados", cnpj) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(caminho_enviados);
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "nota_servico", "envio"));

            MostraAmbiente(lblambientenfe, 46);
            MostraAmbiente(lblambientenfce, 47);
            MostraAmbiente(lblambientenfse, 52);
            MostraCertificado();
            pnConfiguracao.Visible = pnConfig.Visible = false;
            pnTopo.Visible = pnGeral.Visible = true;
            // Timers start only here, once ConsultaSQL is set. Both lists are then searched once.
            IniciaTimers();
            btnPesquisarNFePeriodo_Click(sender, e);
            btnPesquisarNFSePeriodo_Click(sender, e);
        }

        private void MostraAmbiente(Label rotulo, int item)
        {
            // Looks up the row for this item; a trimmed campo_valor of "1" means production. For
            // example, item 46 with " 1 " shows a green P, while any other value or a missing row
            // shows a red H.
            DataRow[] parametro = dtParametro46_47_52AmbienteNFe.Select("item = " + item);
            bool producao = parametro.Length > 0 && parametro[0]["campo_valor"].ToString().Trim() == "1";
            rotulo.Text = producao ? "P" : "H";
            rotulo.ForeColor = producao ? Color.Green : Color.Red;
        }

        private void MostraCertificado()
        {
            // After pega_certificado, a null oCertificado is treated as no usable certificate: the
            // label is cleared and a warning is shown.
            certificado certificado = new certificado();
            certificado.pega_certificado();
            if (certificado.oCertificado == null)
            {
                lblCertificado.Text = "";
                notifyIcon5.ShowBalloonTip(5000, "Informação", "NENHUM CERTIFICADO DIGITAL FOI ALOCADO OU O MESMO ESTÁ COM PROBLEMAS!", ToolTipIcon.Warning);
                return;
            }
            // The validity date is looked up with the saved certificado setting, not with the
            // loaded object.
            lblCertificado.Text = certificado.oCertificado.Subject + "\nVálido até: " +
                new nota_eletronica().retorna_data_validade_certificado(Settings.Default.certificado);
        }

        private void picCertificado_Click(object sender, EventArgs e)
        {
            certificado certificado = new certificado();
            try
            {
                // A false result leaves the settings and the label unchanged.
                if (!certificado.SelecionarCertificado())
                    return;
            }
            catch (NotImplementedException ex)
            {
                // Only NotImplementedException is caught, and it is shown as selection being
                // unavailable on Mono. Other exceptions reach the caller.
                MessageBox.Show("A seleção de certificado digital não está disponível neste sistema (Mono): " + ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The stored subject is what MostraCertificado later passes to
            // retorna_data_validade_certificado.
            Settings.Default.certificado = certificado.oCertificado.Subject;
            Settings.Default.Save();
            MostraCertificado();
        }
    }
}
