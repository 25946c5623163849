// Stand-in for Prism.Commands.DelegateCommand / DelegateCommand<T> (Prism.Core): ICommand over delegates.
using System;
using System.Threading;
using System.Windows.Input;

namespace Prism.Commands
{
    /// <summary>
    /// Prism's ObservesProperty and ObservesCanExecute are missing, so CanExecuteChanged fires only
    /// through RaiseCanExecuteChanged.
    /// </summary>
    public abstract class DelegateCommandBase : ICommand
    {
        private readonly SynchronizationContext mSynchronizationContext;

        protected DelegateCommandBase()
        {
            mSynchronizationContext = SynchronizationContext.Current;
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>Raises CanExecuteChanged on the context the command was created on.</summary>
        public void RaiseCanExecuteChanged()
        {
            var handler = CanExecuteChanged;
            if (handler == null) return;
            if (mSynchronizationContext != null && mSynchronizationContext != SynchronizationContext.Current)
                mSynchronizationContext.Post(_ => handler(this, EventArgs.Empty), null);
            else
                handler(this, EventArgs.Empty);
        }

        protected abstract void Execute(object parameter);

        protected abstract bool CanExecute(object parameter);

        void ICommand.Execute(object parameter) => Execute(parameter);

        bool ICommand.CanExecute(object parameter) => CanExecute(parameter);
    }

    public class DelegateCommand : DelegateCommandBase
    {
        private readonly Action mExecuteMethod;
        private readonly Func<bool> mCanExecuteMethod;

        public DelegateCommand(Action executeMethod) : this(executeMethod, () => true)
        {
        }

        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
        {
            mExecuteMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            mCanExecuteMethod = canExecuteMethod ?? throw new ArgumentNullException(nameof(canExecuteMethod));
        }

        public void Execute() => mExecuteMethod();

        public bool CanExecute() => mCanExecuteMethod();

        protected override void Execute(object parameter) => Execute();

        protected override bool CanExecute(object parameter) => CanExecute();
    }

    /// <summary>
    /// Prism's constructor rejects a non-nullable value type for T. This stub accepts one, and a
    /// null parameter then makes the (T) unboxing casts throw NullReferenceException.
    /// </summary>
    public class DelegateCommand<T> : DelegateCommandBase
    {
        private readonly Action<T> mExecuteMethod;
        private readonly Func<T, bool> mCanExecuteMethod;

        public DelegateCommand(Action<T> executeMethod) : this(executeMethod, _ => true)
        {
        }

        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
        {
            mExecuteMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            mCanExecuteMethod = canExecuteMethod ?? throw new ArgumentNullException(nameof(canExecuteMethod));
        }

        public void Execute(T parameter) => mExecuteMethod(parameter);

        public bool CanExecute(T parameter) => mCanExecuteMethod(parameter);

        protected override void Execute(object parameter) => Execute((T)parameter);

        protected override bool CanExecute(object parameter) => CanExecute((T)parameter);
    }
}
