// Plain stand-in for the SharpDevelop 4 host: the workbench, with its open views.
using System.Collections.Generic;

namespace ICSharpCode.SharpDevelop.Gui
{
    public class DefaultWorkbench
    {
        public DefaultWorkbench()
        {
            ViewContentCollection = new List<IViewContent>();
        }

        public IList<IViewContent> ViewContentCollection { get; private set; }

        public IViewContent ActiveViewContent { get; set; }

        public void ShowView(IViewContent content)
        {
            ViewContentCollection.Add(content);
            ActiveViewContent = content;
        }
    }
}
