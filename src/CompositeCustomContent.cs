namespace Infragistics
{
    /// <summary>
    /// Content that holds child contents. Each public method hands on to its Core method.
    /// </summary>
    internal abstract class CompositeCustomContent : BaseCustomContent
    {
        public void AddChildContent(BaseCustomContent content)
        {
            AddChildContentCore(content);
        }

        public void RemoveChildContent(BaseCustomContent content)
        {
            RemoveChildContentCore(content);
        }

        public void RemoveChildContentAtIndex(int index)
        {
            RemoveChildContentAtIndexCore(index);
        }

        public void InsertChildContentAtIndex(BaseCustomContent content, int index)
        {
            InsertChildContentAtIndexCore(content, index);
        }

        public BaseCustomContent GetChildContentAtIndex(int index)
        {
            return GetChildContentAtIndexCore(index);
        }

        public int GetChildContentCount()
        {
            return GetChildContentCountCore();
        }

        protected abstract void AddChildContentCore(BaseCustomContent content);

        protected abstract void RemoveChildContentCore(BaseCustomContent content);

        protected abstract void RemoveChildContentAtIndexCore(int index);

        protected abstract void InsertChildContentAtIndexCore(BaseCustomContent content, int index);

        protected abstract BaseCustomContent GetChildContentAtIndexCore(int index);

        protected abstract int GetChildContentCountCore();
    }
}
