namespace Infragistics.Win.DataVisualization
{
	/// <summary>
    /// Flags used to specify drawing options for text.
	/// </summary>
	[System.Flags]
    internal enum GdiDrawStringFlags
	{
		/// <summary>
		/// No draw string flags.
		/// </summary>
		None				= 0x0,

        /// <summary>
        /// Indicates that string should be drawn vertically rather than horizontally.
        /// </summary>
        DirectionVertical	= 0x1,

        /// <summary>
        /// Indicates the the string is being drawn while printing.
        /// </summary>
        IsPrinting			= 0x2,

        /// <summary>
        /// Indicates the string should be drawn using GDI+.
        /// </summary>
        GDIPlus				= 0x4,

        /// <summary>
        /// Indicates the string should be drawn using GDI.
        /// </summary>
        GDI					= 0x8,

        /// <summary>
        /// Indicates there should be no additional padding added around text.
        /// </summary>
        NoPadding			= 0x10,

        /// <summary>
        /// Indicates the string should be drawn using theme settings.
        /// </summary>
        Themed				= 0x20,

        /// <summary>
        /// Indicates the string should be drawn using themed settings, including glow effects.
        /// </summary>
        ThemedWithGlow		= 0x40,
    }
}
