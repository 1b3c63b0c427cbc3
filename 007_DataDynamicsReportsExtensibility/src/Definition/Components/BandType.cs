namespace DataDynamics.Reports.Extensibility.Definition.Components
{
	/// <summary>
	/// Whether a banded list's header/footer band is written as its header or its footer.
	/// </summary>
	public enum BandType
	{
		HeaderBand,
		FooterBand
	}
}
