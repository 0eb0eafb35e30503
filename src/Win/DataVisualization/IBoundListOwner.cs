namespace Infragistics.Win.DataVisualization
{
    using System.Windows.Forms;
    using System.ComponentModel;

    /// <summary>
    /// Interface to be implemented by objects that will be bound to a <see cref="BoundDataSource"/>.
    /// </summary>
    internal interface IBoundListOwner
    {
        /// <summary>
        /// Gets the owning control.
        /// </summary>
        Control Control { get; }

        /// <summary>
        /// Gets a value indicating whether the chart is done being initialized and ready to display data.
        /// </summary>
        bool IsReady { get; }

        /// <summary>
        /// Gets a value indicating whether the chart is in visual studio designer.
        /// </summary>
        bool IsDesignMode { get; }

        /// <summary>
        /// Event handler for when the list changes.
        /// </summary>
        /// <param name="sender">Object that raised the change.</param>
        /// <param name="e">Event arguments about the change.</param>
        void ListChanged(object sender, ListChangedEventArgs e);

        /// <summary>
        /// Event handler for when data is ready to be populated.
        /// </summary>
        void PopulateBoundItems();
    }
}
