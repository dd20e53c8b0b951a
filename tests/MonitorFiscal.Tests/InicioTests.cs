/*
 * Checks the main window's start state and tray behaviour. Opening through Janela.Abrir must show
 * only the connection setup and login controls, with today's date and the version. A tray click
 * must bring a hidden window back, and the exit handler must close it and stop its clock timer.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace MonitorFiscal.Tests
{
    public class InicioTests
    {
        [Fact]
        public void AoAbrirMostraConfiguracaoELoginSemPaineisDaEmpresa()
        {
            Principal janela = Janela.Abrir();
            try
            {
                Assert.Same(janela, Principal.principal);
                Assert.True(janela.Campo<PictureBox>("picConfiguraString").Visible);
                Assert.True(janela.Campo<Panel>("pnConfiguracao").Visible);
                Assert.True(janela.Campo<TextBox>("txtCnpjCpf").Visible);
                Assert.False(janela.pnGeral.Visible);
                Assert.False(janela.pnTopo.Visible);
                Assert.Equal(DateTime.Now.ToString("dd/MM/yyyy"), janela.Campo<Label>("lblData").Text);
                Assert.StartsWith("v 1.0", janela.Campo<Label>("lblVersaoSistema").Text);
            }
            finally
            {
                janela.Close();
            }
        }
    

        [Fact]
        public void CliqueNaBandejaTrazAJanelaESairFecha()
        {
            Principal janela = Janela.Abrir();
            bool fechou = false;
            janela.FormClosed += delegate { fechou = true; };
            // Hiding first means the later Visible check can only pass if the tray handler shows
            // the window again.
            janela.Hide();
            janela.Evento("notifyIcon1_Click");
            Assert.True(janela.Visible);
            // There is no finally here because the exit handler closes the window itself, which
            // the FormClosed flag confirms.
            janela.Evento("pissair_Click");
            Assert.True(fechou);
            Assert.False(janela.Campo<Timer>("relogio").Enabled);
        }
    }
}
