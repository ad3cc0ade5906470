// Stand-in for Prism 6 (Prism.Core): the shared part of Prism.Commands.DelegateCommand and DelegateCommand<T>.
using System;
using System.Threading;
using System.Windows.Input;

namespace Prism.Commands
{
    /// <summary>
    /// ICommand whose CanExecuteChanged is raised on demand. The event is raised in the
    /// synchronization context the command was created in (the UI thread for view models), so
    /// RaiseCanExecuteChanged may be called from any thread.
    /// </summary>
    public abstract class DelegateCommandBase : ICommand
    {
        private readonly SynchronizationContext synchronizationContext;

        protected DelegateCommandBase()
        {
            synchronizationContext = SynchronizationContext.Current;
        }

        public event EventHandler CanExecuteChanged;

        public abstract bool CanExecute(object parameter);

        public abstract void Execute(object parameter);

        public void RaiseCanExecuteChanged()
        {
            if (synchronizationContext != null && synchronizationContext != SynchronizationContext.Current)
            {
                synchronizationContext.Post(state => OnCanExecuteChanged(), null);
            }
            else
            {
                OnCanExecuteChanged();
            }
        }

        protected virtual void OnCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
