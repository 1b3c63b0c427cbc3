namespace DataDynamics.Reports.Imports.Access.AccessWrapper
{
	/// <summary>
	/// Access's view in which an object is opened.
	/// </summary>
	internal enum acView
	{
		acViewNormal = 0,
		acViewDesign = 1,
		acViewPreview = 2
	}

	/// <summary>
	/// Access's database object types.
	/// </summary>
	internal enum acObjectType
	{
		acTable = 0,
		acQuery = 1,
		acForm = 2,
		acReport = 3
	}

	/// <summary>
	/// Whether Access saves an object as it closes it.
	/// </summary>
	internal enum acCloseSave
	{
		acSavePrompt = 0,
		acSaveYes = 1,
		acSaveNo = 2
	}

	/// <summary>
	/// Access's control type numbers (the ControlType property) of the controls imported.
	/// </summary>
	internal enum ControlID : byte
	{
		Label = 100,
		Rectangle = 101,
		Line = 102,
		Image = 103,
		TextBox = 109,
		Subform = 112,
		PageBreak = 118
	}
}
