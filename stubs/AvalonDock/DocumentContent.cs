// Stand-in for AvalonDock.DocumentContent (AvalonDock 1.x, not served): a document tab of a DocumentPane;
// the manager keeps one document active and tells the documents whose state changes.
using System;
using System.Windows;

namespace AvalonDock
{
    public class DocumentContent : ManagedContent
    {
        public Size FloatingWindowSize { get; set; }

        public bool IsActiveDocument
        {
            get { return DockingManager != null && DockingManager.ActiveDocument == this; }
        }

        public event EventHandler IsActiveContentChanged;

        internal void OnIsActiveContentChanged()
        {
            IsActiveContentChanged?.Invoke(this, EventArgs.Empty);
        }

        internal override void OnActivated()
        {
            if (DockingManager != null)
                DockingManager.ActiveDocument = this;
        }
    }
}
