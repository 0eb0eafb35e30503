using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Defines a standard DV Control
    /// </summary>
    [ToolboxItem(false)]
    public class DVBaseControl : Control
    {


        /// <summary>
        /// DVBaseControl constructor
        /// </summary>
        public DVBaseControl()
        {
            // Painting is done entirely in OnPaint with double buffering; Opaque means the
            // background is never erased first, so the render must cover the whole client area or
            // stale pixels show through.
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.Opaque |
                          ControlStyles.ResizeRedraw |
                          ControlStyles.Selectable |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer,
                          true);
          
            // Flags the control as pending and queues a repaint, so the first paint after the
            // handle exists will render.
            MakePending();
        }

        /// <summary>
        /// Gets the background image of this chart control. Setting it is not supported.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Drawing.Image" /> that determines the background image of this chart control.
        /// </returns>
        /// <exception cref="T:System.NotSupportedException">
        /// A value is assigned.
        /// </exception>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Image BackgroundImage
        {
            get { return base.BackgroundImage; }
            // Any assignment throws, including the designer's; the property is hidden from
            // serialization so generated form code never sets it.
            set { throw new System.NotSupportedException(); }
        }


        /// <summary>
        ///  Gets the background image layout as defined in the <see cref="T:System.Windows.Forms.ImageLayout" /> enumeration. Setting it is not supported in the <see cref="DVBaseControl"/>.
        ///  </summary>
        ///  
        ///  <returns>
        ///  One of the <see cref="T:System.Windows.Forms.ImageLayout" /> values. The default value is <see cref="F:System.Windows.Forms.ImageLayout.Tile" />.
        ///  </returns>
        ///  
        ///  <exception cref="T:System.NotSupportedException">
        ///  A value is assigned.
        ///  </exception>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ImageLayout BackgroundImageLayout
        {
            get { return base.BackgroundImageLayout; }
            // Any assignment throws, matching BackgroundImage; the inherited layout is still
            // readable.
            set { throw new System.NotSupportedException(); }
        }

        /// <summary>
        /// Shared by DefaultSize and ResetSize so a new control and a reset control both end up 400
        /// by 300.
        /// </summary>
        private static Size DEFAULT_CHART_SIZE = new Size(400, 300);

        /// <summary>
        /// Gets the default Size of the control.
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                return DEFAULT_CHART_SIZE;
            }
        }

        /// <summary>
        /// Resets the Size property to the default size.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetSize()
        {
          
            // Paired by name with Size so the designer's Reset command restores the default size.
            Size = DEFAULT_CHART_SIZE;
        }

        /// <summary>
        /// Dispose override. Performs cleanup.
        /// </summary>
        /// <param name="disposing">True when called from Dispose</param>
        protected override void Dispose(bool disposing)
        {
            // Teardown runs for both disposing and finalizer calls, then Control's own cleanup.
            Teardown();
            base.Dispose(disposing);
        }


        /// <summary>
        /// OnPaint override.
        /// </summary>
        /// <param name="pe">PaintEventArgs</param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // Paints that arrive before the handle is created skip rendering but still raise the
            // Paint event through the base call.
            if (Initialized)
            {
                // The paint Graphics is valid only for the duration of this call; any later use of
                // the stored value outside a paint is not backed by a live device context.
                Graphics = pe.Graphics;

                this.DoRender();
            }

            base.OnPaint(pe);
        
        }
       
 
        #region Initialization



        /// <summary>
        /// OnHandleCreated override.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);

            // Initialize runs after the base handler, so Initialized becomes true only once a
            // window handle exists.
            Initialize();
        }


        /// <summary>
        /// OnResize override.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnResize(System.EventArgs e)
        {
            // Resizes before the handle exists are not forwarded to the proxy, so the proxy keeps
            // its constructor-time size until one arrives afterwards.
            if (Initialized && Proxy != null)
            {
                Proxy.OnResize(ClientSize.Width, ClientSize.Height);
            }

            base.OnResize(e);
        }

        /// <summary>
        /// Marks the control as initialized
        /// </summary>
        protected virtual void Initialize()
        {
            Initialized = true;
        }


        /// <summary>
        /// Teardown. Performs cleanup.
        /// </summary>
        protected virtual void Teardown()
        {
            // Nulling the proxy after disposing makes repeated Teardown calls do nothing, and
            // stops later renders and resizes from reaching a disposed proxy.
            if (Proxy != null)
            {
                Proxy.Dispose();
                Proxy = null;
            }
        }
        #endregion //Initialization

        #region Rendering


        /// <summary>
        /// OnRender runs before the proxy draws, and any exception from either goes to
        /// OnRenderError instead of escaping the paint message.
        /// </summary>
        private void DoRender()
        {
            try
            {

                this.OnRender();

                if (Proxy != null)
                {


                    Proxy.OnRender();
                   
                   
                }
            }
            catch (Exception ex)
            {
                this.OnRenderError(ex);
            }
        }

        /// <summary>
        /// Called before the proxy renders the control.
        /// </summary>
        protected virtual void OnRender()
        {
        }

        /// <summary>
        /// OnRenderError. Called when rendering fails.
        /// </summary>
        /// <param name="ex">Error Details</param>
        protected virtual void OnRenderError(System.Exception ex)
        {
        }
        

        /// <summary>
        /// Invalidate only queues a repaint; Pending is set here and is not cleared anywhere in
        /// this class.
        /// </summary>
        internal void MakePending()
        {
            Pending = true;
            Invalidate();
        }

        /// <summary>
        /// Determines if the control has been initialized
        /// </summary>
        /// <remarks>
        /// <para class="body">Property is intrinsically browsable but is not intended for use in the designer or other user code. Value provided by property is subject to change and for UI developer should not be used to implement a functionality.</para>
        /// </remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        protected bool Initialized { get; set; }
        /// <summary>
        /// Determines if the control needs to repaint
        /// </summary>
        /// <remarks>
        /// <para class="body">Property is intrinsically browsable but is not intended for use in the designer or other user code. Value provided by property is subject to change and for UI developer should not be used to implement a functionality.</para>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Pending { get;  set; }


        /// <summary>
        /// Gets or sets the rendering proxy
        /// </summary>
        /// <remarks>
        /// <para class="body">Property is intrinsically browsable but is not intended for use in the designer or other user code. Value provided by property is subject to change and for UI developer should not be used to implement a functionality.</para>
        /// </remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal GDIComponentProxy Proxy { get; set; }

        /// <summary>
        /// Gets or sets the graphics object
        /// </summary>
        /// <remarks>
        /// <para class="body">Property is intrinsically browsable but is not intended for use in the designer or other user code. Value provided by property is subject to change and for UI developer should not be used to implement a functionality.</para>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Graphics Graphics { get; set; }


        #endregion //Rendering
  

      

    }
}
