namespace DataDynamics.Reports.Extensibility.Definition.Components
{
	public enum LayoutDirection
	{
		/// <summary>
		/// Left to Right
		/// </summary>
		Ltr,
		/// <summary>
		/// Right to Left
		/// </summary>
		Rtl
	}
}
