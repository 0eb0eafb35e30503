namespace Infragistics
{
    /// <summary>
    /// Content that a host can move, show, hide and destroy. Each public method hands on to its
    /// Core method, which a subclass implements.
    /// </summary>
    public abstract class BaseCustomContent
    {
        public abstract object NativeContent { get; }

        public abstract Portable.Size GetDesiredSize();

        public void UpdateRelativePosition(double x, double y)
        {
            UpdateRelativePositionCore(x, y);
        }

        public void UpdatePosition(double x, double y)
        {
            UpdatePositionCore(x, y);
        }

        public void EnsureShown()
        {
            EnsureShownCore();
        }

        public void EnsureHidden()
        {
            EnsureHiddenCore();
        }

        public void Destroy()
        {
            DestroyCore();
        }

        protected abstract void UpdateRelativePositionCore(double x, double y);

        protected abstract void UpdatePositionCore(double x, double y);

        protected abstract void EnsureShownCore();

        protected abstract void EnsureHiddenCore();

        protected abstract void DestroyCore();
    }
}
