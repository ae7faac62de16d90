using System;
using System.Windows;
using Livet;
using Livet.Messaging;
using Livet.Messaging.Windows;

namespace LivetPMS.Views
{
    /// <summary>
    /// Joins a view model's Messenger to the window that shows it, as Livet's message actions in
    /// XAML would: a WindowActionMessage closes the window, and every other message goes to the
    /// handler the window gives.
    /// </summary>
    public static class ViewMessenger
    {
        /// <summary>
        /// Attaches the window to the view model, without showing it.
        /// </summary>
        public static void Attach(Window window, ViewModel viewModel, Action<InteractionMessage> other = null)
        {
            window.DataContext = viewModel;
            viewModel.Messenger.Attach(message => window.Dispatcher.Invoke(new Action(() =>
            {
                if (message is WindowActionMessage action && action.Action == WindowAction.Close)
                {
                    window.Close();
                }
                else
                {
                    other?.Invoke(message);
                }
            })));
        }

        /// <summary>
        /// Attaches the window to the view model and shows it over the owner; a modal window
        /// returns only when it is closed.
        /// </summary>
        public static void Show(Window window, ViewModel viewModel, Window owner, bool modal, Action<InteractionMessage> other = null)
        {
            Attach(window, viewModel, other);
            if (owner != null && owner.IsLoaded)
            {
                window.Owner = owner;
            }
            if (modal)
            {
                window.ShowDialog();
            }
            else
            {
                window.Show();
            }
        }
    }
}
