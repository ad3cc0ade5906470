// Stand-in for Prism 6 (Prism.Core): Prism.Commands.DelegateCommand and DelegateCommand<T>.
using System;

namespace Prism.Commands
{
    /// <summary>
    /// Command without a parameter; it can always execute unless a canExecute function is given.
    /// </summary>
    public class DelegateCommand : DelegateCommandBase
    {
        private readonly Action executeMethod;
        private readonly Func<bool> canExecuteMethod;

        public DelegateCommand(Action executeMethod)
            : this(executeMethod, null)
        {
        }

        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
        {
            this.executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            this.canExecuteMethod = canExecuteMethod;
        }

        public override bool CanExecute(object parameter)
        {
            return canExecuteMethod == null || canExecuteMethod();
        }

        public override void Execute(object parameter)
        {
            executeMethod();
        }
    }

    /// <summary>
    /// Command whose parameter is cast to T (a reference type or a nullable value type, so a null
    /// parameter passes through).
    /// </summary>
    public class DelegateCommand<T> : DelegateCommandBase
    {
        private readonly Action<T> executeMethod;
        private readonly Func<T, bool> canExecuteMethod;

        public DelegateCommand(Action<T> executeMethod)
            : this(executeMethod, null)
        {
        }

        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
        {
            this.executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            this.canExecuteMethod = canExecuteMethod;
        }

        public override bool CanExecute(object parameter)
        {
            return canExecuteMethod == null || canExecuteMethod((T)parameter);
        }

        public override void Execute(object parameter)
        {
            executeMethod((T)parameter);
        }
    }
}
