namespace Infragistics.Portable.Components
{
    /// <summary>
    /// The component that a rendering context draws for.
    /// </summary>
    internal class ComponentContainer
    {
    }
}
