// Stand-in for the report engine: the report, its body, page header and footer, and its data.
using System.Collections.ObjectModel;
using DataDynamics.Reports.Expressions;
using DataDynamics.Reports.Extensibility.Definition.Components;

namespace DataDynamics.Reports.ReportObjectModel
{
	public class Report
	{
		public Report()
		{
			Body = new Body();
			Width = TopMargin = BottomMargin = LeftMargin = RightMargin = PageWidth = PageHeight = Length.Empty;
			DataSources = new Collection<DataSource>();
			DataSets = new Collection<DataSet>();
			EmbeddedImages = new EmbeddedImageCollection();
			ReportParameters = new Collection<ReportParameter>();
		}

		public string Name { get; set; }
		public Body Body { get; private set; }
		public PageHeaderFooter PageHeader { get; set; }
		public PageHeaderFooter PageFooter { get; set; }
		public Length Width { get; set; }
		public Length TopMargin { get; set; }
		public Length BottomMargin { get; set; }
		public Length LeftMargin { get; set; }
		public Length RightMargin { get; set; }
		public Length PageWidth { get; set; }
		public Length PageHeight { get; set; }
		public Collection<DataSource> DataSources { get; private set; }
		public Collection<DataSet> DataSets { get; private set; }
		public EmbeddedImageCollection EmbeddedImages { get; private set; }
		public Collection<ReportParameter> ReportParameters { get; private set; }
	}

	public class ReportParameter
	{
		public string Name { get; set; }
		public bool Nullable { get; set; }
		public string Prompt { get; set; }
	}

	public class Body
	{
		public Body()
		{
			ReportItems = new ReportItemCollection();
			Height = ColumnSpacing = Length.Empty;
			Style = new Style();
		}

		public ReportItemCollection ReportItems { get; private set; }
		public Length Height { get; set; }
		public Style Style { get; private set; }
		public int Columns { get; set; }
		public Length ColumnSpacing { get; set; }
	}

	public class PageHeaderFooter
	{
		public PageHeaderFooter()
		{
			ReportItems = new ReportItemCollection();
			Height = Length.Empty;
			Style = new Style();
		}

		public Length Height { get; set; }
		public bool PrintOnFirstPage { get; set; }
		public bool PrintOnLastPage { get; set; }
		public ReportItemCollection ReportItems { get; private set; }
		public Style Style { get; private set; }
	}

	public class EmbeddedImage
	{
		public string Name { get; set; }
		public string MIMEType { get; set; }
		/// <summary>
		/// The image bytes in Base64.
		/// </summary>
		public string ImageData { get; set; }
	}

	public class EmbeddedImageCollection : Collection<EmbeddedImage>
	{
	}

	public class DataSource
	{
		public DataSource()
		{
			ConnectionProperties = new ConnectionProperties();
		}

		public string Name { get; set; }
		public ConnectionProperties ConnectionProperties { get; private set; }
	}

	public class ConnectionProperties
	{
		public string DataProvider { get; set; }
		public ExpressionInfo ConnectString { get; set; }
	}

	public class DataSet
	{
		public DataSet()
		{
			Query = new Query();
			Fields = new Collection<Field>();
		}

		public string Name { get; set; }
		public Query Query { get; private set; }
		public Collection<Field> Fields { get; private set; }
	}

	public class Query
	{
		public Query()
		{
			QueryParameters = new Collection<QueryParameter>();
		}

		public string DataSourceName { get; set; }
		public ExpressionInfo CommandText { get; set; }
		public Collection<QueryParameter> QueryParameters { get; private set; }
	}

	public class QueryParameter
	{
		public string Name { get; set; }
		public ExpressionInfo Value { get; set; }
	}

	/// <summary>
	/// A field of a data set: the name reports use, the column it reads, or a value it computes.
	/// </summary>
	public class Field
	{
		public Field(string name, string dataField, ExpressionInfo value)
		{
			Name = name;
			DataField = dataField;
			Value = value;
		}

		public string Name { get; private set; }
		public string DataField { get; private set; }
		public ExpressionInfo Value { get; private set; }
	}
}
