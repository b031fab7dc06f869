// Stand-in for AvalonDock.ManagedContent (AvalonDock 1.x, not served): the base of documents and dockable
// contents. Each is a tab of its pane (Title is the tab header); it can be shown, activated and closed.
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace AvalonDock
{
    public abstract class ManagedContent : TabItem
    {
        private DockingManager manager;
        private ItemsControl pane;

        public string Title
        {
            get { return Header as string; }
            set { Header = value; }
        }

        /// <summary>The manager that shows this content: the one set or given to Show, else the one
        /// it sits in.</summary>
        public DockingManager DockingManager
        {
            get { return manager ?? (manager = FindManager()); }
            set { manager = value; }
        }

        public event EventHandler<CancelEventArgs> Closing;

        public event EventHandler Closed;

        public void Show()
        {
            Show(DockingManager);
        }

        /// <summary>Puts the content back into its pane (a new document goes to the manager's first
        /// document pane) and activates it.</summary>
        public void Show(DockingManager manager)
        {
            this.manager = manager;
            if (Parent == null)
                (pane ?? manager.MainDocumentPane).Items.Add(this);
            Activate();
        }

        public void Activate()
        {
            IsSelected = true;
            OnActivated();
        }

        /// <summary>Removes the content from its pane unless a Closing handler cancels; Closed follows.</summary>
        public void Close()
        {
            CancelEventArgs closing = new CancelEventArgs();
            Closing?.Invoke(this, closing);
            if (closing.Cancel)
                return;
            DockingManager owner = DockingManager;
            pane = Parent as ItemsControl ?? pane;
            IsSelected = false;
            pane?.Items.Remove(this);
            if (owner != null && owner.ActiveDocument == this)
                owner.ActiveDocument = null;
            Closed?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnSelected(RoutedEventArgs e)
        {
            base.OnSelected(e);
            OnActivated();
        }

        internal virtual void OnActivated()
        {
        }

        private DockingManager FindManager()
        {
            DependencyObject element = LogicalTreeHelper.GetParent(this);
            while (element != null && !(element is DockingManager))
                element = LogicalTreeHelper.GetParent(element);
            return (DockingManager)element;
        }
    }
}
