namespace Infragistics.Win.DataVisualization
{
    using System.ComponentModel;

    /// <summary>
    /// The licence that a licensed component holds.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class UltraLicense : License
    {
    }
}
