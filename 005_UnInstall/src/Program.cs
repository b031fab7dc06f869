/*
 * Asks the user to confirm an uninstall in an OK/Cancel warning box and, only on OK, has Windows
 * Installer remove one fixed product.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace UnInstall
{
    class Program
    {

        [STAThread]
        static void Main(string[] args)
        {
            string text = "金钱豹卸载提示";
            MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
            MessageBoxIcon icon = MessageBoxIcon.Exclamation;
            string message = "您确定要卸载金钱豹软件吗？";
            DialogResult dr = MessageBox.Show(message, text, buttons, icon);
            switch (dr)
            {
                case DialogResult.OK:
                    String DefPath = System.Environment.SystemDirectory;
                    // The /x switch uninstalls the product with this product code, and /qr shows
                    // reduced UI. The process is not awaited, so Main returns at once.
                    Process.Start(DefPath + @"\msiexec.exe", "/x {70563442-4E51-4BA6-ABB4-2E1323EFECC7} /qr");
                    break;
                // Cancel, or closing the box, does nothing.
                case DialogResult.Cancel:                  
                    break;
            }
        }
    }
}
