namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public enum DataElementOutput
	{
		/// <summary>
		/// Output is the default value (0).
		/// </summary>
		Output,
		/// <summary>
		/// No element (or, also, no attribute) for Data will be rendered if NoOutput.
		/// </summary>
		NoOutput,
		/// <summary>
		/// Only the reportitems will be rendered.
		/// </summary>
		ContentsOnly
	}

	/// <summary>
	/// Chooses whether a style is written as an attribute or as an element.
	/// </summary>
	public enum DataElementStyle
	{
		/// <summary>
		/// Style is to be rendered as an attribute of the element to which it belongs
		/// </summary>
		AttributeNormal,

		/// <summary>
		/// Style should be rendered as an element of the report to which it belongs
		/// </summary>
		ElementNormal
	}
}
