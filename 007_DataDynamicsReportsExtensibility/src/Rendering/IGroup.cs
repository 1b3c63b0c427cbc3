/*
 * Gives a read-only view of a report group: its names, data element output mode, page-break and
 * hidden flags, label text and value, a custom string and custom properties.
 */
using DataDynamics.Reports.Extensibility.Rendering.Components;

namespace DataDynamics.Reports.Extensibility.Rendering
{
	/// <summary>
	/// Represents a group in the report.
	/// </summary>
	public interface IGroup
	{
		string Name { get; }

		string DataCollectionName { get; }

		string DataElementName { get; }

		DataElementOutput DataElementOutput { get;}

		bool PageBreakAtEnd { get; }

		bool PageBreakAtStart { get; }

		bool Hidden { get; }

		string Label { get; }

		object LabelValue { get; }

		string Custom { get; }

		CustomPropertyCollection CustomProperties { get; }
	}
}
