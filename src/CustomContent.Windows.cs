/*
 * Holds one piece of native content and replaces it on every UpdateContent with whatever the
 * subclass's UpdateContentCore returns; NativeContent always reports that latest object.
 */
namespace Infragistics
{
    public abstract class CustomContent : BaseCustomContent
    {
		protected abstract object UpdateContentCore(object currentData, object currentContent, CustomContentUpdateInfo updateInfo);

        public CustomContent()
        {
			this.CurrentContent = null;
        }

		public object CurrentContent { get; set; }

		public virtual void UpdateContent(object currentData, CustomContentUpdateInfo updateInfo)
		{
			// The previous content is passed in, so a subclass may reuse it instead of building a
			// new object.
			this.CurrentContent = UpdateContentCore(currentData, CurrentContent, updateInfo);
		}

		public override object NativeContent
		{
			get
			{
				return this.CurrentContent;
			}
		}
	}
}
