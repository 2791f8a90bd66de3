using System;
using System.Windows.Input;
using System.Windows.Threading;

namespace BaseApplication.Interface.Commanding
{
    /// <summary>
    /// Provides command support
    /// </summary>
    public class DelegateCommand : ICommand
    {
        /// <summary>
        /// Execution delegate
        /// </summary>
        private readonly Action _executeMethod;

        /// <summary>
        /// Can execute delegate
        /// </summary>
        private readonly Func<bool> _canExecuteMethod;

        /// <summary>
        /// Initializes a new instance of the DelegateCommand class.
        /// </summary>
        /// <param name="executeMethod">Execute method.</param>
        /// <param name="canExecuteMethod">Can execute method.</param>
        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
        {
            // Neither delegate is checked for null here; a null canExecuteMethod means always
            // executable.
            _executeMethod = executeMethod;
            _canExecuteMethod = canExecuteMethod;
        }

        /// <summary>
        /// Initializes a new instance of the DelegateCommand class.
        /// </summary>
        /// <param name="executeMethod">Execute method.</param>
        public DelegateCommand(Action executeMethod)
        {
            _executeMethod = executeMethod;
            _canExecuteMethod = null;
        }

        #region ICommand

        /// <summary>
        /// Raised when can execute has changed
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Executes the delegate.
        /// </summary>
        /// <param name="parameter">Parameter of the method.</param>
        public void Execute(object parameter)
        {
            // A call while CanExecute is false does nothing and reports nothing.
            if (CanExecute(parameter))
            {
                _executeMethod();
            }
        }

        /// <summary>
        /// Determines whether this instance can execute the execute method.
        /// </summary>
        /// <param name="parameter">Parameter if the method.</param>
        /// <returns>Returns true if can execute method can be executed, otherwise false.</returns>
        public bool CanExecute(object parameter)
        {
            return _canExecuteMethod == null || _canExecuteMethod();
        }

        /// <summary>
        /// Raises the CanExecuteChanged event.
        /// </summary>
        public virtual void RaiseCanExecuteChanged()
        {
            var handler = CanExecuteChanged;

            if (handler != null)
            {
                // Queued on the dispatcher of the calling thread, so handlers run later and only
                // if that thread pumps a dispatcher loop; call this from the UI thread.
                Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => handler(this, EventArgs.Empty)));
            }
        }

        #endregion
    }
}
