namespace DataDynamics.Reports.Imports.Access.AccessWrapper
{
	/// <summary>
	/// A picture on an Access report: the report's own picture or an image control.
	/// </summary>
	internal interface IAccessImage
	{
		/// <summary>
		/// Access's size mode: 0 clip, 1 stretch, 3 zoom.
		/// </summary>
		byte SizeMode { get; }

		/// <summary>
		/// The picture's path or name.
		/// </summary>
		string Picture { get; }

		/// <summary>
		/// 0 when the picture is embedded in the report, 1 when it is linked.
		/// </summary>
		byte PictureType { get; }
	}
}
