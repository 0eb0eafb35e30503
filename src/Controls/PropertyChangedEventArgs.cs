/*
 * Extends the standard property-change arguments with the property's old and new values, which are
 * set once in the constructor and read-only from outside.
 */
using System.ComponentModel;

namespace Infragistics.Controls
{
    internal class PropertyChangedEventArgs<T> : PropertyChangedEventArgs
    {
        public PropertyChangedEventArgs(string propertyName, T oldValue, T newValue)
            : base(propertyName)
        {
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        public T OldValue { get; private set; }

        public T NewValue { get; private set; }
    }
}
