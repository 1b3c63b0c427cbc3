namespace DataDynamics.Reports.Extensibility.Definition.Components
{
	/// <summary>
	/// Summary description for ImageSizing.
	/// </summary>
	public enum ImageSizing
	{
		/// <summary>
		/// Resizes the image to fit.
		/// </summary>
		AutoSize,
		/// <summary>
		/// Declared without explicit values, so reordering these members changes their numbers.
		/// </summary>
		Fit,
		FitProportional,
		Clip
	}
}
