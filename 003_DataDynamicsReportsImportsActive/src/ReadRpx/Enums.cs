namespace DataDynamics.Reports.Imports.ActiveReports.ReadRpx
{
	/// <summary>
	/// Where a section breaks the page.
	/// </summary>
	internal enum NewPage
	{
		None,
		Before,
		After,
		BeforeAfter
	}

	/// <summary>
	/// When a group header is printed again.
	/// </summary>
	internal enum RepeatStyle
	{
		None,
		OnPage,
		All,
		OnPageIncludeNoDetail
	}

	internal enum BorderLineStyle
	{
		None,
		Solid,
		Dash,
		Dot,
		DashDot,
		DashDotDot,
		Double,
		ThickSolid,
		ThickDash,
		ThickDot,
		ThickDashDot,
		ThickDashDotDot,
		ThickDouble,
		ExtraThickSolid
	}

	internal enum LineStyle
	{
		Transparent,
		Solid,
		Dash,
		Dot,
		DashDot,
		DashDotDot
	}

	internal enum TextAlignment
	{
		Left,
		Right,
		Center,
		Justify
	}

	internal enum VerticalTextAlignment
	{
		Top,
		Middle,
		Bottom
	}

	/// <summary>
	/// The aggregate a summary field computes; the D forms count distinct values only.
	/// </summary>
	internal enum SummaryFunc
	{
		None,
		Sum,
		Avg,
		Count,
		Min,
		Max,
		Var,
		VarP,
		StdDev,
		StdDevP,
		DSum,
		DAvg,
		DVar,
		DVarP,
		DStdDev,
		DStdDevP
	}

	/// <summary>
	/// Whether a summary accumulates: not at all, within its group, or over the whole report.
	/// </summary>
	internal enum SummaryRunning
	{
		None,
		Group,
		All
	}

	internal enum SummaryType
	{
		None,
		GrandTotal,
		SubTotal,
		PageCount,
		PageTotal
	}
}
