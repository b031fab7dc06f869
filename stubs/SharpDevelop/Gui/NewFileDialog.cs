// Plain stand-in for the SharpDevelop 4 host: the New File dialog; the host's file templates are not part of this stand-in, so it is an empty form.
using System.Windows.Forms;

namespace ICSharpCode.SharpDevelop.Gui
{
    public class NewFileDialog : Form
    {
        public NewFileDialog(string basePath)
        {
            Text = "New File";
        }
    }
}
