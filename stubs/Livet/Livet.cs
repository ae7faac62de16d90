// Stand-in for the Livet package (MVVM base classes), which is not served here. It holds only the
// members LivetPMS uses: change notification, view models with a messenger, commands, a
// collection that raises its changes on a dispatcher, and the window messages. It uses nothing
// from the WPF presentation assemblies, only WindowsBase's Dispatcher.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Input;
using System.Windows.Threading;
using Livet.Messaging;

namespace Livet
{
    /// <summary>
    /// Base for objects that tell bindings about property changes. It has no public properties,
    /// so XML written from a subclass holds only the subclass's own values.
    /// </summary>
    public class NotificationObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged; without an argument the calling member's name is used.
        /// </summary>
        protected void RaisePropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// A view model: a notification object with a messenger to its view, disposed with the view.
    /// </summary>
    public class ViewModel : NotificationObject, IDisposable
    {
        public InteractionMessenger Messenger { get; } = new InteractionMessenger();

        /// <summary>
        /// Detaches the view from the messenger, so no message reaches it afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Messenger.Detach();
            }
        }
    }

    /// <summary>
    /// Holds the dispatcher of the UI thread; the application sets it at start-up.
    /// </summary>
    public static class DispatcherHelper
    {
        public static Dispatcher UIDispatcher { get; set; }
    }

    /// <summary>
    /// A list whose changes are made, and their CollectionChanged and PropertyChanged raised, on
    /// the dispatcher given at construction. A change asked for on another thread waits until the
    /// dispatcher has made it. With no dispatcher, everything runs on the calling thread.
    /// </summary>
    public class DispatcherCollection<T> : Collection<T>, INotifyCollectionChanged, INotifyPropertyChanged
    {
        private readonly Dispatcher dispatcher;

        public DispatcherCollection(Dispatcher dispatcher)
        {
            this.dispatcher = dispatcher;
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        protected override void InsertItem(int index, T item)
        {
            OnDispatcher(() =>
            {
                base.InsertItem(index, item);
                Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index), true);
            });
        }

        protected override void RemoveItem(int index)
        {
            OnDispatcher(() =>
            {
                T item = this[index];
                base.RemoveItem(index);
                Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index), true);
            });
        }

        protected override void SetItem(int index, T item)
        {
            OnDispatcher(() =>
            {
                T old = this[index];
                base.SetItem(index, item);
                Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, item, old, index), false);
            });
        }

        protected override void ClearItems()
        {
            OnDispatcher(() =>
            {
                base.ClearItems();
                Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset), true);
            });
        }

        private void Raise(NotifyCollectionChangedEventArgs e, bool countChanged)
        {
            if (countChanged)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Count"));
            }
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item[]"));
            CollectionChanged?.Invoke(this, e);
        }

        private void OnDispatcher(Action change)
        {
            if (dispatcher == null || dispatcher.CheckAccess())
            {
                change();
                return;
            }
            // BeginInvoke and a wait rather than Invoke: Mono's WindowsBase has no working
            // synchronous Invoke. A failed change throws here, on the caller's thread.
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                dispatcher.BeginInvoke(DispatcherPriority.Send, (Action)(() =>
                {
                    try
                    {
                        change();
                    }
                    catch (Exception ex)
                    {
                        error = ExceptionDispatchInfo.Capture(ex);
                    }
                    finally
                    {
                        done.Set();
                    }
                }));
                done.Wait();
            }
            error?.Throw();
        }
    }
}

namespace Livet.Commands
{
    /// <summary>
    /// A command that runs an action, optionally guarded by a condition.
    /// </summary>
    public class ViewModelCommand : ICommand
    {
        private readonly Action execute;
        private readonly Func<bool> canExecute;

        public ViewModelCommand(Action execute) : this(execute, null)
        {
        }

        public ViewModelCommand(Action execute, Func<bool> canExecute)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return canExecute == null || canExecute();
        }

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
            {
                execute();
            }
        }

        /// <summary>
        /// Tells bound controls to ask CanExecute again.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace Livet.Messaging
{
    /// <summary>
    /// A message from a view model to its view; the key says which view action handles it.
    /// </summary>
    public class InteractionMessage
    {
        public InteractionMessage(string messageKey)
        {
            MessageKey = messageKey;
        }

        public string MessageKey { get; }
    }

    /// <summary>
    /// Asks the view to show another view for the given view model.
    /// </summary>
    public class TransitionMessage : InteractionMessage
    {
        public TransitionMessage(ViewModel transitionViewModel, string messageKey) : base(messageKey)
        {
            TransitionViewModel = transitionViewModel;
        }

        public ViewModel TransitionViewModel { get; }
    }

    /// <summary>
    /// Carries messages from a view model to the handlers its view attached. Raise returns only
    /// after every handler has run, so a handler that shows a modal window blocks the caller until
    /// that window closes. With no handler attached, a message is dropped.
    /// </summary>
    public class InteractionMessenger
    {
        private readonly List<Action<InteractionMessage>> handlers = new List<Action<InteractionMessage>>();

        /// <summary>
        /// Attaches a view-side handler; it receives every message raised afterwards.
        /// </summary>
        public void Attach(Action<InteractionMessage> handler)
        {
            lock (handlers)
            {
                handlers.Add(handler);
            }
        }

        public void Raise(InteractionMessage message)
        {
            Action<InteractionMessage>[] current;
            lock (handlers)
            {
                current = handlers.ToArray();
            }
            foreach (var handler in current)
            {
                handler(message);
            }
        }

        internal void Detach()
        {
            lock (handlers)
            {
                handlers.Clear();
            }
        }
    }
}

namespace Livet.Messaging.Windows
{
    /// <summary>
    /// What a WindowActionMessage asks the window to do.
    /// </summary>
    public enum WindowAction
    {
        Close
    }

    /// <summary>
    /// Asks the view's window to perform an action, such as closing.
    /// </summary>
    public class WindowActionMessage : InteractionMessage
    {
        public WindowActionMessage(WindowAction action, string messageKey) : base(messageKey)
        {
            Action = action;
        }

        public WindowAction Action { get; }
    }
}

// LivetPMS imports these two namespaces but uses none of their types. A namespace from another
// assembly exists for the compiler only when that assembly declares a type in it.
namespace Livet.Messaging.IO
{
    internal static class NamespaceHolder
    {
    }
}

namespace Livet.EventListeners
{
    internal static class NamespaceHolder
    {
    }
}
