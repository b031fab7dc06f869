/*
 * Makes sure one server certificate is in the current user's trusted root store, and installs it
 * from the application's cert folder when it is missing. CheckCertAndAutoInstall runs the check
 * first, which sets the shared flag, and installs only if the flag is still false. It shows any
 * exception from either step in a message box.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Windows;

namespace LordaZa
{
    public class CertInstallHelp
    {
        /// <summary>
        /// 证书是否已存在
        /// </summary>
        public static bool certCunZaiBool;

        /// <summary>
        /// 检查证书，不存在时自动安装
        /// </summary>
        public static void CheckCertAndAutoInstall()
        {
            try
            {
                // CertCheck must run first, because the install decision reads only the flag it
                // sets.
                CertCheck();
                if (!certCunZaiBool)
                {
                    MessageBox.Show("The server certificate is not installed and will be installed now.", "Certificate");
                    CertInstall();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public static void CertCheck()
        {
            X509Store store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            foreach (X509Certificate2 cert in store.Certificates)
            {
                if (string.Equals(cert.Subject, "CN=trade-server.example"))
                {
                    // The flag is only ever set to true and never reset, so a later check still
                    // reports the certificate as present even after it is removed.
                    certCunZaiBool = true;
                }
            }
            store.Close();
        }

        public static void CertInstall()
        {
            // The certificate file is found from the application start path. A missing file throws
            // here, and the exception reaches the message box only when this is called through
            // CheckCertAndAutoInstall.
            X509Certificate2 cert = new X509Certificate2(Window1.jqbAppStartPath + @"\cert\server.cer");
            X509Store store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(cert);
            store.Close();
        }
    }
}
