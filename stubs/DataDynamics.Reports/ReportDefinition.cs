// Stand-in for the report engine: a report definition and its saving as XML.
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using DataDynamics.Reports.Expressions;
using DataDynamics.Reports.Extensibility.Definition.Components;
using DataDynamics.Reports.ReportObjectModel;

namespace DataDynamics.Reports
{
	public class ReportDefinition
	{
		private readonly Report _report = new Report();

		public Report Report
		{
			get { return _report; }
		}

		/// <summary>
		/// Writes the report's object tree: an element per object and per set property, named
		/// after the property; collections hold an element per item, named after its type.
		/// </summary>
		public void Save(FileInfo file)
		{
			new XDocument(ToXml("Report", _report)).Save(file.FullName);
		}

		/// <summary>
		/// Returns null for what is not set: null, false, zero, an undefined length, empty text,
		/// an empty collection, an object with nothing set.
		/// </summary>
		private static XElement ToXml(string name, object value)
		{
			if (value == null || value.Equals(false) || value.Equals(0))
				return null;
			if (value is string || value is ExpressionInfo || value is Length || value is Enum || value.GetType().IsPrimitive)
			{
				string text = value is IFormattable ? ((IFormattable)value).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : value.ToString();
				return text.Length == 0 ? null : new XElement(name, text);
			}
			XElement element = new XElement(name);
			if (value is IEnumerable)
			{
				foreach (object item in (IEnumerable)value)
					element.Add(ToXml(item.GetType().Name, item));
			}
			else
			{
				foreach (PropertyInfo property in value.GetType().GetProperties())
				{
					if (property.GetIndexParameters().Length > 0)
						continue;
					object propertyValue = property.GetValue(value, null);
					if (property.Name == "InnerXml" && propertyValue != null)
						element.Add(new XElement(property.Name, XElement.Parse((string)propertyValue)));
					else
						element.Add(ToXml(property.Name, propertyValue));
				}
			}
			return element.HasElements ? element : null;
		}
	}
}
