using System;

namespace Infragistics.Portable.Runtime
{
    /// <summary>
    /// Marks a type whose names must be kept as they are written.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    internal sealed class DontObfuscateAttribute : Attribute
    {
    }
}
