/*
 * Static helpers used by the main form. RemoverAcentos strips diacritics by decomposing the text
 * and dropping combining marks. EnviarEmail sends a message with the SMTP values in
 * Settings.Default and reports failures through the form in Principal.principal. RedirecionaUrl
 * moves a web service address onto the host in endereco_servidores. EnviarEmail and RedirecionaUrl
 * read the settings on every call, so values saved on the configuration screen apply to the next
 * call.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.Mail;
using System.Text;
using MonitorFiscal.Properties;

namespace MonitorFiscal.Classes
{
    public static class utilitarios
    {
        public static string RemoverAcentos(string texto)
        {
            // Null or empty input is returned as it came, so null stays null.
            if (string.IsNullOrEmpty(texto))
                return texto;
            StringBuilder sb = new StringBuilder();
            // FormD splits an accented letter into its base letter plus a combining mark. For
            // example, "ç" becomes "c" followed by a NonSpacingMark, which is skipped below,
            // leaving "c".
            foreach (char c in texto.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            }
            // Recomposes what remains so the result is in composed form again.
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Envia a mensagem pelo servidor SMTP da aba E-mail para o e-mail configurado nela
        /// (ou para o destinatário informado). Sem servidor ou e-mail configurado nada é enviado.
        /// </summary>
        public static bool EnviarEmail(string titulo, string mensagem, bool exibir_erro, string destinatario = null, string anexo = null)
        {
            Settings s = Settings.Default;
            // The sender is the configured address, so both it and the SMTP host are required.
            // Without them false is returned and no notice is shown.
            if (string.IsNullOrEmpty(s.smtp) || string.IsNullOrEmpty(s.email))
                return false;
            try
            {
                // An empty destinatario sends to the configured address itself. An empty
                // porta_email means port 25. A non-numeric port makes Convert.ToInt32 throw, and
                // the catch below handles it. The using blocks dispose the message, its
                // attachments and the client.
                using (MailMessage email = new MailMessage(s.email, string.IsNullOrEmpty(destinatario) ? s.email : destinatario, titulo, mensagem))
                using (SmtpClient smtp = new SmtpClient(s.smtp, string.IsNullOrEmpty(s.porta_email) ? 25 : Convert.ToInt32(s.porta_email)))
                {
                    if (!string.IsNullOrEmpty(anexo))
                        email.Attachments.Add(new Attachment(anexo));
                    smtp.EnableSsl = s.ssl_email;
                    // Credentials are set only when a user name is configured; otherwise the
                    // client is left without them.
                    if (!string.IsNullOrEmpty(s.usuario_email))
                        smtp.Credentials = new NetworkCredential(s.usuario_email, s.senha_email);
                    smtp.Send(email);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Connection, authentication, port and attachment errors all end here. The balloon
                // goes through the static Principal.principal, so the main form must already
                // exist.
                if (exibir_erro)
                    Principal.principal.notifyIcon5.ShowBalloonTip(5000, "Informação", "NÃO FOI POSSÍVEL ENVIAR O E-MAIL: " + ex.Message, System.Windows.Forms.ToolTipIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// Com a configuração endereco_servidores preenchida (ex.: http://127.0.0.1:8085), troca o
        /// esquema, o servidor e a porta do endereço de um web service por ela.
        /// </summary>
        public static string RedirecionaUrl(string url)
        {
            // With no endereco_servidores configured, the address is returned unchanged.
            if (string.IsNullOrEmpty(url) || string.IsNullOrWhiteSpace(Settings.Default.endereco_servidores))
                return url;
            // The setting must be an absolute URI; the Uri constructor throws otherwise, and the
            // exception reaches the caller.
            Uri destino = new Uri(Settings.Default.endereco_servidores);
            UriBuilder endereco = new UriBuilder(url);
            endereco.Scheme = destino.Scheme;
            endereco.Host = destino.Host;
            endereco.Port = destino.Port;
            return endereco.Uri.ToString();
        }
    }
}
