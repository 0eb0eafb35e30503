namespace Infragistics.Win.DataVisualization
{
	/// <summary>
	/// The types of products that can have their keys validated.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public enum ProductType
	{
		/// <summary>
		/// The license is for an Ultra assembly that will run in
		/// a windows forms client.
		/// </summary>
		WinFormsComponent = 0,

		/// <summary>
		/// The license is for an Ultra assembly that will run on
		/// an asp.net webpage.
		/// </summary>
		WebFormsComponent = 1
	}
}
