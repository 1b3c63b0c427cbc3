// Stand-in for the report engine: the report, its body, page header and footer, and its data.
using System.Collections.ObjectModel;
using DataDynamics.Reports.Extensibility.Definition.Components;

namespace DataDynamics.Reports.ReportObjectModel
{
	public class Report
	{
		public Report()
		{
			Body = new Body();
			Width = Length.Empty;
			DataSources = new Collection<DataSource>();
			DataSets = new Collection<DataSet>();
			EmbeddedImages = new EmbeddedImageCollection();
		}

		public string Name { get; set; }
		public Body Body { get; private set; }
		public PageHeaderFooter PageHeader { get; set; }
		public PageHeaderFooter PageFooter { get; set; }
		public Length Width { get; set; }
		public Collection<DataSource> DataSources { get; private set; }
		public Collection<DataSet> DataSets { get; private set; }
		public EmbeddedImageCollection EmbeddedImages { get; private set; }
	}

	public class Body
	{
		public Body()
		{
			ReportItems = new ReportItemCollection();
			Height = Length.Empty;
			Style = new Style();
		}

		public ReportItemCollection ReportItems { get; private set; }
		public Length Height { get; set; }
		public Style Style { get; private set; }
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
		public string ConnectString { get; set; }
	}

	public class DataSet
	{
		public DataSet()
		{
			Query = new Query();
		}

		public string Name { get; set; }
		public Query Query { get; private set; }
	}

	public class Query
	{
		public string DataSourceName { get; set; }
		public string CommandText { get; set; }
	}
}
