// Stand-in for the report engine: the report items a definition holds.
using System.Collections.ObjectModel;
using DataDynamics.Reports.Expressions;
using DataDynamics.Reports.Extensibility.Definition.Components;
using DataDynamics.Reports.Extensibility.Rendering.Components;

namespace DataDynamics.Reports.ReportObjectModel
{
	public abstract class ReportItem
	{
		protected ReportItem()
		{
			Top = Left = Width = Height = Length.Empty;
			Style = new Style();
			Visibility = new Visibility();
		}

		public string Name { get; set; }
		public Length Top { get; set; }
		public Length Left { get; set; }
		public Length Width { get; set; }
		public Length Height { get; set; }
		public Style Style { get; set; }
		public Visibility Visibility { get; private set; }
		public int ZIndex { get; set; }
	}

	public class ReportItemCollection : Collection<ReportItem>
	{
	}

	public class Visibility
	{
		public ExpressionInfo Hidden { get; set; }
	}

	public class TextBox : ReportItem
	{
		public ExpressionInfo Value { get; set; }
		public bool CanGrow { get; set; }
		public bool CanShrink { get; set; }
	}

	public class Rectangle : ReportItem
	{
		public Rectangle()
		{
			ReportItems = new ReportItemCollection();
		}

		/// <summary>
		/// The name of the item whose pages this rectangle repeats on.
		/// </summary>
		public string RepeatWith { get; set; }
		public ReportItemCollection ReportItems { get; private set; }
		public bool PageBreakAtStart { get; set; }
		public bool PageBreakAtEnd { get; set; }
	}

	/// <summary>
	/// Repeats its report items once per row, or per group where it has a grouping.
	/// </summary>
	public class List : ReportItem
	{
		public List()
		{
			Grouping = new Grouping();
			Sorting = new SortByCollection();
			ReportItems = new ReportItemCollection();
		}

		public string DataSetName { get; set; }
		public Grouping Grouping { get; private set; }
		public SortByCollection Sorting { get; private set; }
		public bool KeepTogether { get; set; }
		public ReportItemCollection ReportItems { get; private set; }
		public bool PageBreakAtStart { get; set; }
		public bool PageBreakAtEnd { get; set; }
	}

	public class Line : ReportItem
	{
	}

	public class Chart : ReportItem
	{
	}

	public class Image : ReportItem
	{
		public ExpressionInfo Value { get; set; }
		public ExpressionInfo MIMEType { get; set; }
		public ImageSource Source { get; set; }
		public ImageSizing Sizing { get; set; }
	}

	public class Subreport : ReportItem
	{
		public string ReportName { get; set; }
	}

	/// <summary>
	/// An item the engine leaves to an extension named by Type, configured by InnerXml.
	/// </summary>
	public class CustomReportItem : ReportItem
	{
		public CustomReportItem()
		{
			ReportItems = new ReportItemCollection();
		}

		public string Type { get; set; }
		public ReportItemCollection ReportItems { get; private set; }
		public CustomData CustomData { get; set; }
		public string InnerXml { get; set; }
	}

	public class CustomData
	{
		public CustomData()
		{
			DataRowGroupings = new Collection<DataGrouping>();
		}

		public string DataSetName { get; set; }
		public Collection<DataGrouping> DataRowGroupings { get; private set; }
	}

	public class DataGrouping
	{
		public DataGrouping()
		{
			Grouping = new Grouping();
			Sorting = new SortByCollection();
			ReportItems = new ReportItemCollection();
			DataGroupings = new Collection<DataGrouping>();
		}

		public Grouping Grouping { get; private set; }
		public SortByCollection Sorting { get; private set; }
		public ReportItemCollection ReportItems { get; private set; }
		public Collection<DataGrouping> DataGroupings { get; private set; }
	}

	public class Grouping
	{
		public Grouping()
		{
			GroupExpressions = new Collection<ExpressionInfo>();
		}

		public string Name { get; set; }
		public Collection<ExpressionInfo> GroupExpressions { get; private set; }
	}

	public class SortBy
	{
		public ExpressionInfo SortExpression { get; set; }
		public SortByDirection Direction { get; set; }
	}

	public enum SortByDirection
	{
		Ascending,
		Descending
	}

	public class SortByCollection : Collection<SortBy>
	{
	}
}
