// Stand-in for the host framework's HSUCF.WPF.Core and HSUCF.WPF.Controls (not part of the
// plug-in): only the members the plug-in calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Input;

namespace HSUCF.WPF.Core
{
    /// <summary>
    /// Bindable base: each value is stored under the name of the property its lambda names.
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> mValues = new Dictionary<string, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        protected T GetValue<T>(Expression<Func<T>> property)
        {
            object value;
            return mValues.TryGetValue(NameOf(property), out value) ? (T)value : default(T);
        }

        protected void SetValue<T>(Expression<Func<T>> property, T value, bool notify = true)
        {
            string name = NameOf(property);
            mValues[name] = value;
            if (notify && PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        private static string NameOf<T>(Expression<Func<T>> property)
        {
            return ((MemberExpression)property.Body).Member.Name;
        }
    }

    public class RelayCommand : ICommand
    {
        private readonly Action mExecute;
        private readonly Func<bool> mCanExecute;

        public RelayCommand(Action execute, Func<bool> canExecute = null)
        {
            mExecute = execute;
            mCanExecute = canExecute;
        }

        // WPF requeries CanExecute itself; nothing raises this here.
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return mCanExecute == null || mCanExecute();
        }

        public void Execute(object parameter)
        {
            mExecute();
        }
    }

    public class HsException : Exception
    {
        public HsException(string message) : base(message)
        {
        }
    }
}

namespace HSUCF.WPF.Controls
{
    /// <summary>
    /// The host shows a message box; with no screen the text goes to the console.
    /// </summary>
    public static class HsMessageBox
    {
        public static void Show(string text)
        {
            Console.WriteLine(text);
        }
    }
}
