/*
 * Adds property-change notification to a DependencyObject: subclasses call OnPropertyChanged with
 * a property name, which raises PropertyChanged with this object as sender when a handler is
 * attached.
 */
using Infragistics.Portable.Components;
using System.ComponentModel;

namespace Infragistics.Controls
{
    internal class DependencyObjectNotifier : DependencyObject, INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
