namespace DataDynamics.Reports.Extensibility.Layout.Areas
{
	/// <summary>
	/// LayoutPageSectionType defines the way a page header/body/footer should be recognized by different device
	/// during laying out the report pages.
	/// </summary>
	public enum LayoutPageSectionType : byte
	{
		/// <summary>
		/// header
		/// </summary>
		SectionHeader,
		/// <summary>
		/// body
		/// </summary>
		SectionBody,
		/// <summary>
		/// footer
		/// </summary>
		SectionFooter
	}
}
