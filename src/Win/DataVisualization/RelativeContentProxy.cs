/*
 * Groups child contents inside one WinForms panel, which is exposed as the native content. Each
 * child's native content must be a Control, since adds, inserts and removes cast it and mirror the
 * change in the panel's controls. A separate list keeps the child objects themselves for index
 * lookups and counts. Showing, hiding and absolute positioning act on the panel, relative
 * positioning and destroy do nothing, and the desired size is always zero.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Infragistics.Win.DataVisualization
{
    internal class RelativeContentProxy : CompositeCustomContent
    {
        private Panel Panel { get; set; }
		private List<BaseCustomContent> Content
		{ get; set; }

        public RelativeContentProxy()
        {
            this.Panel = new Panel();
			this.Content = new List<BaseCustomContent>();
		}

        protected override void AddChildContentCore(BaseCustomContent content)
        {
            this.Panel.Controls.Add((Control)content.NativeContent);
			this.Content.Add(content);
        }

        protected override void RemoveChildContentCore(BaseCustomContent content)
        {
			this.Panel.Controls.Remove((Control)content.NativeContent);
			this.Content.Remove(content);
		}

		/// <summary>
		/// Removes the same index from both collections, so it relies on the panel's controls and
		/// the list staying in the same order.
		/// </summary>
		protected override void RemoveChildContentAtIndexCore(int index)
		{
			this.Panel.Controls.RemoveAt(index);
			this.Content.RemoveAt(index);
		}

		protected override void InsertChildContentAtIndexCore(BaseCustomContent content, int index)
        {
			this.Panel.Controls.Add((Control)content.NativeContent);
			// Controls.Add appends at the end, so SetChildIndex moves the control to the requested
			// index to match the list insert.
			this.Panel.Controls.SetChildIndex((Control)content.NativeContent, index);
			this.Content.Insert(index, content);
        }

        protected override BaseCustomContent GetChildContentAtIndexCore(int index)
        {
            return this.Content[index];
        }

        protected override int GetChildContentCountCore()
        {
            return this.Content.Count;
        }

        protected override void UpdateRelativePositionCore(double x, double y)
        {
		}

        protected override void UpdatePositionCore(double x, double y)
        {
			// Coordinates are truncated toward zero, so 10.7 becomes 10 and -2.5 becomes -2.
			this.Panel.Location = new System.Drawing.Point((int)x, (int)y);
		}

        protected override void EnsureShownCore()
        {
			this.Panel.Show();
			
		}

        protected override void EnsureHiddenCore()
        {
			this.Panel.Hide();
        }

        protected override void DestroyCore()
        {
            
        }

        public override object NativeContent
        {
            get
            {
				return this.Panel;
            }
        }

        public override Portable.Size GetDesiredSize()
        {
			return new Portable.Size(0d,0d);
        }
	}
}
