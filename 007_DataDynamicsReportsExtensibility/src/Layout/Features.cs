namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// This enumeration holds the possible features that a targetdevice returns the device capabilities for.
	/// </summary>
	public enum Features
	{
		/// <summary>
		/// FeaturePagination specifies if device supports pagination
		/// </summary>
		FeaturePagination = 1,

		/// <summary>
		/// FeatureHeader specifies if device supports rendering the report header
		/// </summary>
		FeatureHeader = 2,

		/// <summary>
		/// FeatureFooter specifies if device supports rendering the report footer
		/// </summary>
		FeatureFooter = 3,

		/// <summary>
		/// FeatureInteractivity specifies if device supports rendering the interactivity for various report items in the report.
		/// </summary>
		FeatureInteractivity = 4,

		/// <summary>
		/// FeatureResolution specifies if device supports various resolutions.
		/// </summary>
		FeatureResoluton = 5,

		/// <summary>
		/// FeatureColumns specifies if device supports rendering the report in columns layout. 
		/// </summary>
		FeatureColumns = 6,

		/// <summary>
		/// FeatureInteractiveSorting specifies if device supports sorting interactively during report preview.
		/// </summary>
		FeatureInteractiveSorting = 7,
	}
}
