using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MonitorFiscal.Tests
{
    /// <summary>Abre a janela principal como o programa faz e dá acesso aos seus controles.</summary>
    public static class Janela
    {
        public const string Cnpj = "11222333000181";
        public const string Senha = "teste123";

        public static Principal Abrir()
        {
            Principal janela = new Principal();
            janela.WindowState = FormWindowState.Normal;
            RespondeDialogos(janela);
            janela.Show();
            Application.DoEvents();
            return janela;
        }

        /// <summary>Abre a janela, aponta o banco local (stubs/prepara_banco.sh) e entra com a empresa de exemplo.</summary>
        public static Principal Entrar(string senha = Senha, bool dataCenter = false)
        {
            Principal janela = Abrir();
            janela.Campo<RadioButton>(dataCenter ? "rbAutomatico" : "rbManual").Checked = true;
            janela.txtIP.Text = "127.0.0.1";
            janela.txtPorta.Text = "5432";
            janela.txtBaseDados.Text = "erp";
            janela.txtUsurio.Text = "monitor";
            janela.txtSenhaUsuario.Text = "monitor";
            janela.Campo<TextBox>("txtCnpjCpf").Text = Cnpj;
            janela.Campo<TextBox>("txtSenha").Text = senha;
            janela.Evento("btnAcessar_Click");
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

        private static readonly List<string> vistas = new List<string>();
        private static readonly Queue<string> respostas = new Queue<string>();

        /// <summary>
        /// Enquanto a janela está aberta, responde às janelas modais que se abrirem (caixas de
        /// mensagem, InputBox, diálogos): preenche a primeira caixa de texto com a próxima resposta,
        /// confirma e guarda o título e o texto. Assim nenhum teste fica parado num diálogo.
        /// </summary>
        private static void RespondeDialogos(Principal janela)
        {
            Timer relogio = new Timer { Interval = 100 };
            relogio.Tick += delegate
            {
                foreach (Form aberta in Application.OpenForms)
                {
                    if (!aberta.Modal || aberta is Principal)
                        continue;
                    FieldInfo texto = aberta.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    vistas.Add(aberta.Text + ": " + (texto != null ? texto.GetValue(aberta) : ""));
                    TextBox caixa = Procura<TextBox>(aberta);
                    if (caixa != null && respostas.Count > 0)
                        caixa.Text = respostas.Dequeue();
                    Button confirma = aberta.AcceptButton as Button ?? Procura<Button>(aberta);
                    if (confirma != null && confirma.Enabled && caixa != null && aberta.AcceptButton == null)
                        confirma.PerformClick();
                    if (aberta.AcceptButton != null)
                        aberta.AcceptButton.PerformClick();
                    if (aberta.Visible)
                    {
                        aberta.DialogResult = DialogResult.OK;
                        aberta.Close();
                    }
                    break;
                }
            };
            relogio.Start();
            janela.Disposed += delegate { relogio.Dispose(); };
        }

        /// <summary>Faz a ação dando as respostas, na ordem, aos diálogos que ela abrir; devolve o que eles mostraram.</summary>
        public static List<string> Responder(Action acao, params string[] dadas)
        {
            vistas.Clear();
            respostas.Clear();
            foreach (string resposta in dadas)
                respostas.Enqueue(resposta);
            acao();
            return new List<string>(vistas);
        }

        private static T Procura<T>(Control pai) where T : Control
        {
            foreach (Control filho in pai.Controls)
            {
                T achado = filho as T ?? Procura<T>(filho);
                if (achado != null)
                    return achado;
            }
            return null;
        }
    }
}
