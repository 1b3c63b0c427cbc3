/*
 * Lists text rendering hints; SystemDefault is zero and the others run from one to five.
 */
namespace DataDynamics.Reports.Extensibility.Drawing
{
	public enum TextRenderingHintEx
	{
		AntiAlias = 4,
		AntiAliasGridFit = 3,
		ClearTypeGridFit = 5,
		SingleBitPerPixel = 2,
		SingleBitPerPixelGridFit = 1,
		SystemDefault = 0
	}
}
