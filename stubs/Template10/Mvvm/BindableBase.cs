// Stand-in for Template10.Mvvm.BindableBase: property change notification, raised on the UI thread.
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Template10.Common;

namespace Template10.Mvvm
{
    public abstract class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Stores the value and raises PropertyChanged when it differs; true when it changed.
        /// </summary>
        public virtual bool Set<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;
            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Raises PropertyChanged on the UI thread, so bound elements change there.
        /// </summary>
        public virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                DispatcherWrapper.Current().Dispatch(() => handler(this, new PropertyChangedEventArgs(propertyName)));
        }
    }
}
