// Stand-in for AvalonDock.DockingManager (AvalonDock 1.x, not served): the host of the panes. Its content
// is a ResizingPanel (or a pane); it lists the documents of its document panes and keeps the active one.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;

namespace AvalonDock
{
    public class DockingManager : ContentControl
    {
        private DocumentContent activeDocument;

        /// <summary>The documents open in the document panes, taken when asked (closing one while
        /// walking the list is safe).</summary>
        public ReadOnlyCollection<DocumentContent> Documents
        {
            get { return DocumentPanes(Content).SelectMany(p => p.Items.OfType<DocumentContent>()).ToList().AsReadOnly(); }
        }

        internal DocumentPane MainDocumentPane
        {
            get { return DocumentPanes(Content).FirstOrDefault(); }
        }

        public DocumentContent ActiveDocument
        {
            get { return activeDocument; }
            set
            {
                if (activeDocument == value)
                    return;
                DocumentContent old = activeDocument;
                activeDocument = value;
                old?.OnIsActiveContentChanged();
                value?.OnIsActiveContentChanged();
            }
        }

        private static IEnumerable<DocumentPane> DocumentPanes(object element)
        {
            if (element is DocumentPane pane)
                return new[] { pane };
            if (element is ResizingPanel panel)
                return panel.Children.Cast<object>().SelectMany(DocumentPanes);
            return Enumerable.Empty<DocumentPane>();
        }
    }
}
