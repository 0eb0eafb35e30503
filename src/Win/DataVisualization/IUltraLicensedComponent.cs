namespace Infragistics.Win.DataVisualization
{
    using System.ComponentModel;

    /// <summary>
    /// Interface which any licensable product class must implement.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public interface IUltraLicensedComponent
    {
		/// <summary>
        /// Reference to the license used by the class which implements this interface.
        /// </summary>
        UltraLicense License { get; }
    }
}
