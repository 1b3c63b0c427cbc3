namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// Represents collapsible layout area
	/// </summary>
	public interface ILayoutAreaCollapsible : ILayoutArea
	{
		///<summary>
		///Manipulate the postion of child areas after Layout is done i.e. set Visible to true/false
		///</summary>
		void ProcessDescendants();

		/// <summary>
		/// Return visibility
		/// </summary>
		bool Visible
		{
			// Meaningful only after ProcessDescendants has run.
			get;
		}
	}
}
