// Stand-in for Template10.Mvvm.DelegateCommand: an ICommand over an action and an optional
// can-execute check.
using System;
using System.Windows.Input;

namespace Template10.Mvvm
{
    public class DelegateCommand : ICommand
    {
        readonly Action execute;
        readonly Func<bool> canExecute;

        public DelegateCommand(Action execute, Func<bool> canexecute = null)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            canExecute = canexecute ?? (() => true);
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Asks the can-execute check; the parameter is ignored.
        /// </summary>
        public bool CanExecute(object parameter = null) => canExecute();

        /// <summary>
        /// Runs the action when the can-execute check allows it.
        /// </summary>
        public void Execute(object parameter = null)
        {
            if (CanExecute(parameter))
                execute();
        }

        /// <summary>
        /// Tells the bound controls to ask CanExecute again.
        /// </summary>
        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }
}
