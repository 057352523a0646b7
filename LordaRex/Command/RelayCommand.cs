using System;
using System.Windows.Input;

namespace LordaRex.Command
{
    /// <summary>
    /// An ICommand that runs an Action. Without a canExecute function the command can always
    /// execute.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action mExecute;
        private readonly Func<bool> mCanExecute;

        #region ctor

        public RelayCommand(Action execute)
            : this(execute, null)
        {
        }

        public RelayCommand(Action execute, Func<bool> canExecute)
        {
            mExecute = execute;
            mCanExecute = canExecute;
        }

        #endregion

        #region ICommand Members

        /// <summary>
        /// The wizard raises no change itself, so the command is requeried whenever WPF suggests it.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return mCanExecute == null || mCanExecute();
        }

        public void Execute(object parameter)
        {
            mExecute();
        }

        #endregion
    }
}
