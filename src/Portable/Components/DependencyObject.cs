namespace Infragistics.Portable.Components
{
    /// <summary>
    /// Base of the objects that take part in property change notification.
    /// </summary>
    internal class DependencyObject
    {
    }
}
