// Stand-in for the AvalonDock package (Xceed.Wpf.AvalonDock), which is not served here. It holds
// only the members LivetPMS uses: a manager that shows its anchorable panes in order, the panes
// with their content ids, shown or hidden, and a serializer that writes and reads their layout
// (order and visibility) as XML. There is no docking, floating or resizing of panes.
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Xceed.Wpf.AvalonDock.Layout;

namespace Xceed.Wpf.AvalonDock
{
    /// <summary>
    /// Holds the anchorable panes declared inside it and shows them in their current order.
    /// </summary>
    public class DockingManager : ItemsControl
    {
    }
}

namespace Xceed.Wpf.AvalonDock.Layout
{
    /// <summary>
    /// A pane with a title (Header) and content; ContentId names it in a saved layout.
    /// </summary>
    public class LayoutAnchorable : HeaderedContentControl
    {
        public string ContentId { get; set; }

        /// <summary>
        /// True while the pane is hidden; a saved layout keeps it so.
        /// </summary>
        public bool IsHidden => Visibility != Visibility.Visible;

        public void Show()
        {
            Visibility = Visibility.Visible;
        }

        public void Hide()
        {
            Visibility = Visibility.Collapsed;
        }
    }
}

namespace Xceed.Wpf.AvalonDock.Layout.Serialization
{
    public class LayoutSerializationCallbackEventArgs : EventArgs
    {
        public LayoutSerializationCallbackEventArgs(LayoutAnchorable model)
        {
            Model = model;
        }

        /// <summary>
        /// The pane whose saved layout is being restored.
        /// </summary>
        public LayoutAnchorable Model { get; }
    }

    /// <summary>
    /// Writes the layout of a manager's panes as XML and applies such XML back to it.
    /// </summary>
    public class XmlLayoutSerializer
    {
        private readonly DockingManager manager;

        public XmlLayoutSerializer(DockingManager manager)
        {
            this.manager = manager ?? throw new ArgumentNullException(nameof(manager));
        }

        /// <summary>
        /// Raised for each saved pane found in the manager, before its layout is applied.
        /// </summary>
        public event EventHandler<LayoutSerializationCallbackEventArgs> LayoutSerializationCallback;

        /// <summary>
        /// Writes one element per pane, in the manager's order, with its content id and whether
        /// it is shown.
        /// </summary>
        public void Serialize(Stream stream)
        {
            var root = new XElement("LayoutRoot",
                manager.Items.OfType<LayoutAnchorable>().Select(x => new XElement("LayoutAnchorable",
                    new XAttribute("ContentId", x.ContentId ?? ""),
                    new XAttribute("IsVisible", x.Visibility == Visibility.Visible))));
            new XDocument(root).Save(stream);
        }

        /// <summary>
        /// Puts the panes named in the XML first, in its order, and shows or hides each as saved.
        /// Names the manager does not hold are skipped; panes the XML does not name keep their
        /// relative order after the others. Malformed XML throws and changes nothing.
        /// </summary>
        public void Deserialize(Stream stream)
        {
            var saved = XDocument.Load(stream).Root.Elements("LayoutAnchorable").ToList();
            int position = 0;
            foreach (var element in saved)
            {
                string id = (string)element.Attribute("ContentId");
                var pane = manager.Items.OfType<LayoutAnchorable>().FirstOrDefault(x => x.ContentId == id);
                if (pane == null)
                {
                    continue;
                }
                LayoutSerializationCallback?.Invoke(this, new LayoutSerializationCallbackEventArgs(pane));
                pane.Visibility = (bool?)element.Attribute("IsVisible") == false ? Visibility.Collapsed : Visibility.Visible;
                manager.Items.Remove(pane);
                manager.Items.Insert(position++, pane);
            }
        }
    }
}
