/*
 * Wraps an action and an optional predicate as a WPF ICommand, so views can bind gestures and
 * buttons to code-behind methods. Execute checks the predicate again, so calling it directly while
 * CanExecute is false does nothing.
 */
using System;
using System.Windows.Input;

namespace Flipbook.Commands
{
    public class DispatchCommand : ICommand
    {
        public event EventHandler CanExecuteChanged;

        private readonly Action<object> _executeAction;
        private readonly Predicate<object> _canExecutePredicate;

        public DispatchCommand(Action<object> executeAction) : this(executeAction, null)
        {            
        }

        public DispatchCommand(Action<object> executeAction, Predicate<object> canExecutePredicate)
        {
            _executeAction = executeAction;
            _canExecutePredicate = canExecutePredicate;
        }

        public void Execute(object parameter)
        {
            // A null predicate means the command can always run, and a null action makes Execute a
            // no-op even when running is allowed.
            if (_canExecutePredicate == null || _canExecutePredicate(parameter))
            {
                if (_executeAction != null)
                {
                    _executeAction(parameter);
                }
            }
        }

        public bool CanExecute(object parameter)
        {
            return _canExecutePredicate == null || _canExecutePredicate(parameter);
        }     
    }
}
