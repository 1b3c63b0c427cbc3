namespace DataDynamics.Reports.Extensibility.Rendering
{
	/// <summary>
	/// Expose Report Item Properties. The Rendering Engine will expose an instance of IPropertyBag via its service interface.
	/// </summary>
	public interface IPropertyBag
	{
		/// <summary>
		/// This method is used by the Devices to get the value of properties stored in the Report Item. As IReport or IReportItem, all reside in the Rendering Engine's Data Model, the device needs to get request the engine to get some properties in the model. E.g. get the Value property of a TextBox item.
		/// </summary>
		/// <param name="name">the name of property.</param>
		object GetValue ( string name );

		/// <summary>
		/// This method is used by the Devices to get the content stored in a ReportItem. Today, the method supports getting the text, image and chart content. This method will be extended to cover more complex elements in the reports such as sub-reports in the future.
		/// </summary>
		/// <param name="name">the name of property.</param>
		object GetPropertyContent ( string name );
	}
}
