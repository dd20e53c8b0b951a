/*
 * Keeps the X509 certificate the program works with in oCertificado. It is filled either by an
 * exact subject-name lookup using the value stored in the application settings, or by a dialog
 * where the user picks a certificate. Both paths read the current user's personal store, opened
 * with OpenExistingOnly. When the dialog returns nothing, the main form's panels, timers and note
 * tables are reset and a tray balloon is shown instead.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace MonitorFiscal.Classes
{
    public class certificado
    {
        /// <summary>
        /// Stays null until a lookup succeeds; a lookup that finds nothing leaves any earlier value
        /// in place.
        /// </summary>
        public X509Certificate2 oCertificado { get; set; }

        public void pega_certificado()
        {
            X509Store store = new X509Store("MY", StoreLocation.CurrentUser);
            store.Open(OpenFlags.OpenExistingOnly);
            X509Certificate2Collection collection = store.Certificates;
            // Matches the full subject distinguished name from the settings, and with several
            // matches only the first is kept. Passing false means expired or otherwise invalid
            // certificates are returned too.
            X509Certificate2Collection collection1 = collection.Find(
                                                        X509FindType.FindBySubjectDistinguishedName,
                                                        Properties.Settings.Default.certificado,
                                                        false);
            if (collection1.Count == 0)
            {
            }
            else
            {
                oCertificado = collection1[0];
            }
        }

        public bool SelecionarCertificado()
        {
            X509Certificate2 x509 = new X509Certificate2();
            X509Store store = new X509Store("MY", StoreLocation.CurrentUser);
            store.Open(OpenFlags.OpenExistingOnly);
            X509Certificate2Collection collection = store.Certificates;
            // Narrowed in two passes: first the certificates valid at this moment, then only those
            // whose key usage includes digital signature.
            X509Certificate2Collection collection1 = collection.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
            X509Certificate2Collection collection2 = collection1.Find(X509FindType.FindByKeyUsage, X509KeyUsageFlags.DigitalSignature, false);
            X509Certificate2Collection collection3 = X509Certificate2UI.SelectFromCollection(collection2, "Certificado(s) Digital(is) disponível(is)", "Selecione o certificado digital para uso no sistema", X509SelectionFlag.SingleSelection);
            // Empty when the user cancels or nothing qualified. Everything that relies on a
            // certificate is switched off and cleared, and false tells the caller to stop.
            if (collection3.Count == 0)
            {
                Principal.principal.pnTopo.Visible = false;
                Principal.principal.lblCertificado.Text = "";
                Principal.principal.pnGeral.Visible = false;
                Principal.principal.timer1.Enabled = false;
                Principal.principal.timer2.Enabled = false;
                Principal.principal.timer5.Enabled = false;
                Principal.principal.lblQuantidadeNFe.Text = "0";
                Principal.principal.dtNFe.Clear();
                Principal.principal.dtNFSe.Clear();

                Principal.principal.notifyIcon5.Visible = true;
                Principal.principal.notifyIcon5.BalloonTipTitle = "Sistema Welnozo de Monitoramento Fiscal informa:";
                Principal.principal.notifyIcon5.BalloonTipText = "NENHUM CERTIFICADO DIGITAL FOI ALOCADO OU O MESMO ESTÁ COM PROBLEMAS!";
                Principal.principal.notifyIcon5.ShowBalloonTip(20000);
                return false;
            }
            x509 = collection3[0];
            oCertificado = x509;
            return true;
        }
    }
}
