/*
 * Checks the Windows Forms content wrappers through the controls they expose as NativeContent.
 * RelativeContentProxy holds child RenderingContainers and mirrors their native controls in its
 * Panel. RenderingContainer wraps one control and its rendering context. Each test calls the
 * wrapper and then asserts the effect on the wrapped control.
 */
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.DataVisualization;
using Xunit;

namespace Infragistics.Tests
{
    public class ContentTests
    {
        [Fact]
        public void RelativeContentProxyKeepsItsPanelInTheOrderOfItsContent()
        {
            var proxy = new RelativeContentProxy();
            var panel = (Panel)proxy.NativeContent;
            var first = new RenderingContainer();
            var second = new RenderingContainer();
            var third = new RenderingContainer();

            proxy.AddChildContent(first);
            proxy.AddChildContent(second);
            // Inserting at index 0 after two adds must put third first, both in the proxy's own
            // list and among the panel's Controls. The panel order therefore follows the content
            // order, not the order of the calls.
            proxy.InsertChildContentAtIndex(third, 0);

            Assert.Equal(3, proxy.GetChildContentCount());
            Assert.Same(third, proxy.GetChildContentAtIndex(0));
            Assert.Same(second, proxy.GetChildContentAtIndex(2));
            Assert.Equal(new[] { third.NativeContent, first.NativeContent, second.NativeContent }, panel.Controls.Cast<Control>());

            // Removing first by reference and then the item at index 0, which is now third, leaves
            // only second in both lists.
            proxy.RemoveChildContent(first);
            proxy.RemoveChildContentAtIndex(0);

            Assert.Same(second, proxy.GetChildContentAtIndex(0));
            Assert.Equal(new[] { second.NativeContent }, panel.Controls.Cast<Control>());
        }

        [Fact]
        public void RelativeContentProxyMovesShowsAndHidesItsPanel()
        {
            var proxy = new RelativeContentProxy();
            var panel = (Panel)proxy.NativeContent;

            // Fractional positions are truncated toward zero, so 10.9 and 20.2 become the point
            // (10, 20).
            proxy.UpdatePosition(10.9, 20.2);
            Assert.Equal(new System.Drawing.Point(10, 20), panel.Location);

            proxy.EnsureHidden();
            Assert.False(panel.Visible);
            proxy.EnsureShown();
            Assert.True(panel.Visible);

            // A proxy with no content reports a desired size of zero in both dimensions.
            Assert.Equal(0, proxy.GetDesiredSize().Width);
            Assert.Equal(0, proxy.GetDesiredSize().Height);
        }

        [Fact]
        public void RenderingContainerSizesPlacesShowsAndHidesItsControl()
        {
            var container = new RenderingContainer();
            var control = (Control)container.NativeContent;

            container.SetSize(120, 80);
            Assert.Equal(120, container.GetDesiredSize().Width);
            Assert.Equal(80, container.GetDesiredSize().Height);

            // The container turns its relative position into the control's left and top Margin,
            // truncated the same way to 3 and 4.
            container.UpdateRelativePosition(3.7, 4.2);
            Assert.Equal(new Padding(3, 4, 0, 0), control.Margin);

            container.EnsureHidden();
            Assert.False(control.Visible);
            container.EnsureShown();
            Assert.True(control.Visible);

            // Updating the content must keep the same native control rather than replace it.
            container.UpdateContent(new object(), new CustomContentUpdateInfo());
            Assert.Same(control, container.NativeContent);

            // After Destroy, the container's rendering context must report that it should no
            // longer render.
            container.Destroy();
            Assert.False(container.GetRenderingContext().ShouldRender);
        }
    }
}
