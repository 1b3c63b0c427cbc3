namespace DataDynamics.Reports.Extensibility.Drawing
{
	/// <summary>
	/// Summary description for GraphicsUnitEx.
	/// </summary>
	public enum GraphicsUnitEx
	{
		/// <summary>
		/// World coordinate (non-physical unit).
		/// </summary>
		World,
		/// <summary>
		/// Variable 	Variable unit of measure used when getting or setting the PageUnit property.
		/// </summary>
		Display,
		/// <summary>
		/// One device pixel.
		/// </summary>
		Pixel,
		/// <summary>
		/// A typographic point (1/72 inch.
		/// </summary>
		Point,
		/// <summary>
		/// An inch.
		/// </summary>
		Inch,
		/// <summary>
		/// 1/300 inch
		/// </summary>
		Document,
		/// <summary>
		/// 1/100 millimeter
		/// </summary>
		Millimeter,
	}
}
