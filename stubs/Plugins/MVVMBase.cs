// Replacement of the MVVMBase library (not served here): property-change notification and a
// delegate command, the members this app calls.
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Input;

namespace MVVMBase
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Notifies a change of the property the expression names, as in OnPropertyChanged(() => Text).</summary>
        protected void OnPropertyChanged<T>(Expression<Func<T>> property) =>
            RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);

        public void RaisePropertyChanged(string propertyName) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}

namespace MVVMBase.Commands
{
    public class MvvmCommand : ICommand
    {
        readonly Action<object> execute;
        readonly Predicate<object> canExecute;

        public MvvmCommand(Action<object> execute, Predicate<object> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        /// <summary>Never raised: whether a command can run is asked each time.</summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => canExecute == null || canExecute(parameter);

        public void Execute(object parameter) => execute(parameter);
    }
}
