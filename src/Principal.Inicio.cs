/*
 * Shared state and lifecycle of the main form. The constructor publishes the instance in the
 * static principal, which utilitarios.EnviarEmail uses for notices. Principal_Shown lays out and
 * fills the configuration panel before login. Closing stops the timers, folder watchers and tray
 * icons, and minimizing hides the window to the tray. btnAcessar_Click fills the public fields at
 * login, and the monitoring code reads them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Meus_Controles;
using MonitorFiscal.Classes;

namespace MonitorFiscal
{
    public partial class Principal : Form_pai3
    {
        /// <summary>
        /// The last constructed form; it is assigned before InitializeComponent.
        /// </summary>
        public static Principal principal;

        public int Empresa;
        public string StrSQL;
        public comandos_sql ConsultaSQL;
        public DataTable dtDadosEmpresa = new DataTable();
        public DataTable dtParametro46_47_52AmbienteNFe = new DataTable();
        public int gerador_nfse;
        /// <summary>
        /// Mirrors the rbManual radio; updated when settings load, on save and at login.
        /// </summary>
        public bool banco_local = true;
        /// <summary>
        /// Read by timer3_Tick, which consults lots only while this is true and clears it first.
        /// </summary>
        public bool esperar;
        public bool nota_cancelada;
        /// <summary>
        /// Set at login to the CNPJ's sent folder, including a trailing separator.
        /// </summary>
        public string caminho_enviados;

        public Principal()
        {
            principal = this;
            InitializeComponent();
            // O Mono liga bsNFe/bsNFSe ao terminar a inicialização deles, antes de o DataSet ds
            // receber dtNFe/dtNFSe: trocar o DataMember faz a ligação de novo, já com as tabelas.
            bsNFe.DataMember = bsNFSe.DataMember = "";
            bsNFe.DataMember = "dtNFe";
            bsNFSe.DataMember = "dtNFSe";
        }

        private void Principal_Shown(object sender, EventArgs e)
        {
            // Order matters: the panel is laid out first, then filled from settings, then made
            // visible further down.
            ArrumaPainelBanco();
            CarregaConfiguracao();
            lblVersaoSistema.Text = "v " + Application.ProductVersion;
            // Called directly so the clock shows at once instead of after the first tick.
            relogio_Tick(sender, e);
            picConfiguraString.Visible = true;
            pnConfiguracao.Visible = true;
            txtCnpjCpf.Focus();
        }

        private void relogio_Tick(object sender, EventArgs e)
        {
            lblHora.Text = DateTime.Now.ToString("HH:mm:ss");
            lblData.Text = DateTime.Now.ToString("dd/MM/yyyy");
        }

        private void picConfiguraString_Click(object sender, EventArgs e)
        {
            pnConfig.Visible = !pnConfig.Visible;
            // The database panel stays visible while the config panel is open, and also before
            // login, while pnGeral is hidden.
            pnConfiguracao.Visible = pnConfig.Visible || !pnGeral.Visible;
            if (pnConfig.Visible)
                pnConfig.BringToFront();
        }

        private void pictureBox5_Click(object sender, EventArgs e)
        {
            pnConfig.Visible = false;
        }

        private void pissair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Principal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops every timer and both watchers so no tick or file event runs while the form
            // closes. The tray icons are hidden so they don't stay in the notification area.
            timer1.Enabled = timer2.Enabled = timer3.Enabled = timer4.Enabled = timer5.Enabled = relogio.Enabled = false;
            fsw.EnableRaisingEvents = fsw1.EnableRaisingEvents = false;
            notifyIcon1.Visible = notifyIcon2.Visible = notifyIcon3.Visible = notifyIcon4.Visible = notifyIcon5.Visible = false;
        }

        private void Principal_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                // Minimizing hides the window and shows notifyIcon1; clicking that icon restores
                // the window maximized.
                Hide();
                notifyIcon1.Visible = true;
            }
        }

        private void notifyIcon1_Click(object sender, EventArgs e)
        {
            Show();
            WindowState = FormWindowState.Maximized;
            Activate();
        }
    }
}
