/*
 * Adds to custom content a contract for supplying a rendering context and resizing;
 * EnsureRefreshed does nothing unless overridden.
 */
using System.Runtime.CompilerServices;

namespace Infragistics
{
    internal abstract class CustomRenderingContainer : CustomContent
    {

        public abstract RenderingContext GetRenderingContext();

        public virtual void EnsureRefreshed()
        {
            
        }

        public abstract void SetSize(int newWidth, int newHeight);
    }
}
