using System;
using System.Reflection;
using System.Windows.Forms;

namespace MonitorFiscal.Tests
{
    /// <summary>Abre a janela principal como o programa faz e dá acesso aos seus controles.</summary>
    public static class Janela
    {
        public static Principal Abrir()
        {
            Principal janela = new Principal();
            janela.WindowState = FormWindowState.Normal;
            janela.Show();
            Application.DoEvents();
            return janela;
        }

        public static T Campo<T>(this Principal janela, string nome)
        {
            return (T)typeof(Principal).GetField(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(janela);
        }

        public static void Evento(this Principal janela, string manipulador, EventArgs e = null)
        {
            MethodInfo metodo = typeof(Principal).GetMethod(manipulador, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            metodo.Invoke(janela, new object[] { janela, e ?? EventArgs.Empty });
            Application.DoEvents();
        }
    }
}
