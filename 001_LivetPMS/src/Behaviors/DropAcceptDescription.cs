using System;
using System.Windows;

namespace LivetPMS.Behaviors
{
    /// <summary>
    /// Describes a drop target for a view model: the view's drag-and-drop handling passes its
    /// DragOver and Drop events on through OnDragOver and OnDrop to whoever subscribed here.
    /// </summary>
    public class DropAcceptDescription
    {
        public event Action<DragEventArgs> DragOver;

        public event Action<DragEventArgs> DragDrop;

        public void OnDragOver(DragEventArgs dragEventArgs)
        {
            DragOver?.Invoke(dragEventArgs);
        }

        public void OnDrop(DragEventArgs dragEventArgs)
        {
            DragDrop?.Invoke(dragEventArgs);
        }
    }
}
