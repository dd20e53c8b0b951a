/*
 * Drives the main window through login and configuration and checks what it loads and shows. A
 * good login must fill the company and parameter data and show the panels. A wrong password must
 * leave the window empty and produce a warning message. The configuration test saves through the
 * button handler, reloads the settings store and opens a second window, so the values must come
 * back from the persisted settings.
 */
using System.Windows.Forms;
using MonitorFiscal.Properties;
using Xunit;

namespace MonitorFiscal.Tests
{
    public class LoginTests
    {
        [Fact]
        public void EntrarCarregaEmpresaParametrosEMostraOsPaineis()
        {
            // Janela.Entrar returns a window that has already logged in; Close sits in finally so
            // it runs even when an assertion fails.
            Principal janela = Janela.Entrar();
            try
            {
                Assert.Equal(1, janela.Empresa);
                Assert.Equal(1, janela.gerador_nfse);
                Assert.Equal(3, janela.dtParametro46_47_52AmbienteNFe.Rows.Count);
                Assert.Equal(Janela.Cnpj, Settings.Default.SettingCnpj);
                Assert.True(janela.pnGeral.Visible);
                Assert.True(janela.pnTopo.Visible);
                Assert.Equal("H", janela.Campo<Label>("lblambientenfe").Text);
                // Passes when either grid has rows or when the query object exists, so a login
                // that loads an empty period still counts.
                Assert.True(janela.dtNFe.Rows.Count + janela.dtNFSe.Rows.Count > 0 || janela.ConsultaSQL != null);
            }
            finally
            {
                janela.Close();
            }
        }

        [Fact]
        public void SenhaErradaAvisaENaoCarregaNada()
        {
            Principal janela = null;
            // The window is assigned inside the lambda, so the outer variable holds it once
            // Janela.Responder returns the messages it collected.
            var mensagens = Janela.Responder(() => janela = Janela.Entrar("errada"));
            try
            {
                Assert.Contains(mensagens, m => m.Contains("senha inválidos"));
                // After a rejected login there is no query object, the company table stays empty
                // and the main panel stays hidden.
                Assert.Null(janela.ConsultaSQL);
                Assert.Equal(0, janela.dtDadosEmpresa.Rows.Count);
                Assert.False(janela.pnGeral.Visible);
            }
            finally
            {
                janela.Close();
            }
        }

        [Fact]
        public void ConfiguracaoSalvaVoltaAoAbrirDeNovo()
        {
            Principal janela = Janela.Abrir();
            janela.Campo<ComboBox>("comboMonitoraNfeSimNao").Text = "Sim";
            janela.Campo<TextBox>("txtSmtp").Text = "127.0.0.1";
            janela.txtBaseDados.Text = "erp";
            janela.Campo<RadioButton>("rbAutomatico").Checked = true;
            janela.Evento("btnSalvarConfiguracao_Click");
            janela.Close();
            // Reload rereads the stored settings, so the second window sees what was persisted
            // rather than values still held in memory.
            Settings.Default.Reload();

            Principal nova = Janela.Abrir();
            try
            {
                Assert.Equal("Sim", nova.Campo<ComboBox>("comboMonitoraNfeSimNao").Text);
                Assert.Equal("127.0.0.1", nova.Campo<TextBox>("txtSmtp").Text);
                Assert.Equal("erp", nova.txtBaseDados.Text);
                Assert.True(nova.Campo<RadioButton>("rbAutomatico").Checked);
                Assert.False(nova.banco_local);
            }
            finally
            {
                // Reset restores the default settings so the saved values do not carry into other
                // tests.
                Settings.Default.Reset();
                nova.Close();
            }
        }
    }
}
