/*
 * Checks that DependencyObjectNotifier raises PropertyChanged with itself as sender and the
 * changed property name. A nested subclass makes the protected OnPropertyChanged callable from the
 * test.
 */
using System.ComponentModel;
using Infragistics.Controls;
using Xunit;

namespace Infragistics.Tests
{
    public class DependencyObjectNotifierTests
    {
        private class Notifier : DependencyObjectNotifier
        {
            public void Change(string name)
            {
                OnPropertyChanged(name);
            }
        }

        [Fact]
        public void OnPropertyChangedRaisesWithSenderAndName()
        {
            var notifier = new Notifier();
            // Raising a change before any handler is attached must pass without an exception.
            notifier.Change("Width");

            object sender = null;
            PropertyChangedEventArgs args = null;
            notifier.PropertyChanged += (s, e) => { sender = s; args = e; };
            notifier.Change("Height");

            Assert.Same(notifier, sender);
            // Only the change made after subscribing reaches the handler, so the name must be
            // Height.
            Assert.Equal("Height", args.PropertyName);
        }
    }
}
