/*
 * Declares a dictionary of metadata entries that is itself an entry, so dictionaries can nest.
 * Entries are looked up by id string, by position or by name, and AreaFromPoint finds the entry at
 * a point. Add, Merge and Remove change the contents. The members marked new restate the inherited
 * entry properties, so calls made through an IMetadataDictionary reference bind to these
 * declarations rather than to the base ones.
 */
using System.Collections;

using DataDynamics.Reports.Extensibility.Drawing;
using DataDynamics.Reports.Extensibility.Layout;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IMetadataDictionary : DataDynamics.Reports.Extensibility.Rendering.Components.IMetadataDictionaryEntry
	{
		int Count
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.IMetadataDictionaryEntry this[string id]
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.IMetadataDictionaryEntry this[int index]
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.IMetadataDictionaryEntry FindEntryByName(string name);

		DataDynamics.Reports.Extensibility.Rendering.Components.IMetadataDictionaryEntry AreaFromPoint(DataDynamics.Reports.Extensibility.Drawing.PointFEx fromPoint);

		void Add(DataDynamics.Reports.Extensibility.Rendering.Components.IMetadataDictionaryEntry entry);

		/// <summary>
		/// The allowDuplicate flag is the only difference from the one-argument Add.
		/// </summary>
		void Add(DataDynamics.Reports.Extensibility.Rendering.Components.IMetadataDictionaryEntry entry, bool allowDuplicate);

		/// <summary>
		/// Merge takes two entries: the entry to merge and the entry it is merged with.
		/// </summary>
		void Merge(DataDynamics.Reports.Extensibility.Rendering.Components.IMetadataDictionaryEntry entry, DataDynamics.Reports.Extensibility.Rendering.Components.IMetadataDictionaryEntry mergeWith);

		void Remove(string id);

		IEnumerator GetEnumerator();

		new object Contents
		{
			get;
		}

		new string Name
		{
			get;
			set;
		}

		new string ID
		{
			get;
		}

		new RectangleFEx VisualRectangle
		{
			get;
		}

		new ILayoutArea LayoutArea
		{
			get; set;
		}

		new DataDynamics.Reports.Extensibility.Rendering.Components.IReportItem ReportItem
		{
			get;
		}
	}
}
