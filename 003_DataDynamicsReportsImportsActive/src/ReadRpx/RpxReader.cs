/*
 * Builds an in-memory report model from a layout XML file. The root element supplies the print
 * width, each child of Sections becomes a Section whose children each become a Control, and the
 * first child of DataSources supplies the data source type, SQL and connection string. Attributes
 * are matched by exact name and unknown ones are skipped. Numbers parse with the invariant culture
 * and enum names with Enum.Parse, so a malformed value throws and stops the read. The report given
 * to the constructor is filled in place, and the logger is handed to each Control created.
 */
using System.IO;
using System.Xml;
using DataDynamics.Reports.Extensibility.Rendering.Components.BandedList;

namespace DataDynamics.Reports.Imports.ActiveReports.ReadRpx
{
	/// <summary>
	/// RpxReader.
	/// </summary>
	internal class RpxReader
	{
	    /// <summary>
	    /// Private, so a reader can only be made with a report to fill and a logger.
	    /// </summary>
	    private RpxReader()
		{
		}

		public RpxReader(ArReport report, IMessageLogger messageLogger)
		{
			_report = report;
			_messageLogger = messageLogger;
		}

		public void ProcessRpxFile(FileInfo rpxFile)
		{
			XmlDocument doc = new XmlDocument();
			// With no resolver, loading does not fetch external DTDs or entities referenced by the
			// file.
			doc.XmlResolver = null;
			doc.Load(rpxFile.FullName);
			// If the root element has another name this returns null and ReadReport leaves the
			// report untouched.
			ReadReport(doc.SelectSingleNode("ActiveReportsLayout"));
		}

		private void ReadReport(XmlNode activeReport)
		{
			if (activeReport != null)
			{
				if (activeReport.Attributes["PrintWidth"] != null)
				{
					_report.PrintWidth = System.Convert.ToSingle(activeReport.Attributes["PrintWidth"].Value, System.Globalization.CultureInfo.InvariantCulture);
				}
				ReadSections(activeReport.SelectSingleNode("Sections"));
				ReadDataSource(activeReport.SelectSingleNode("DataSources"));
			}
		}

		private void ReadDataSource(XmlNode dataSources)
		{
			if (dataSources != null)
			{
				// Only the first child of DataSources is read; its element name becomes the data
				// source type and its attributes give the connection details.
				_report.DataSource.Type = dataSources.FirstChild.Name;
				foreach (XmlAttribute attr in dataSources.FirstChild.Attributes)
				{
					switch (attr.Name)
					{
						case "ConnectE":
							_report.DataSource.ConnectionString = ARUtils.DecryptDBString(attr.Value);
							break;
						case "SQL":
							_report.DataSource.SQL = attr.Value;
							break;
					}
				}
			}
		}

		private void ReadSections(XmlNode sections)
		{
			// Each child node becomes a Section appended in document order, so section order in
			// the file is kept in the report.
			foreach (XmlNode sectionNode in sections.ChildNodes)
			{
				Section section = new Section();
				ReadSectionAttributes(sectionNode, section);
				ReadControls(sectionNode,section);
				_report.Sections.Add(section);
			}
		}

		private void ReadControls(XmlNode sectionNode, Section section)
		{
			foreach (XmlNode controlNode in sectionNode.ChildNodes)
			{
				// Attributes are applied before the inner text because ReadControlInnerText
				// decides by the Type that ReadControlAttributes sets.
				Control control = new Control(_messageLogger);
				ReadControlAttributes(controlNode, control);
				ReadControlInnerText(controlNode, control);
				section.Controls.Add(control);
			}
		}
		private static void ReadSectionAttributes(XmlNode sectionNode, Section section)
		{
			// Attributes not listed below are ignored; boolean ones go through
			// RpxHelper.StringToBool, so they must be numeric strings such as "0" or "1".
			foreach (XmlAttribute attr in sectionNode.Attributes)
			{
				switch (attr.Name)
				{
					case "Type":
						section.Type = attr.Value;
						break;
					case "Name":
						section.Name = attr.Value;
						break;
					case "DataField":
						section.DataField = attr.Value;
						break;
					case "Height":
						section.Height = System.Convert.ToSingle(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
						break;
					case "CanGrow":
						section.CanGrow = RpxHelper.StringToBool(attr.Value);
						break;
					case "CanShrink":
						section.CanShrink = RpxHelper.StringToBool(attr.Value);
						break;
						case "KeepTogether":
						section.KeepTogether = RpxHelper.StringToBool(attr.Value);
						break;
					case "NewPage":
						// Enum.Parse is case-sensitive here and throws ArgumentException for a
						// name the enum does not define.
						section.NewPage = (NewPage)System.Enum.Parse(typeof(NewPage), attr.Value);
						break;
					case "GroupKeepTogether":
						section.GroupKeepTogether = (GroupKeepTogether)System.Enum.Parse(typeof(GroupKeepTogether), attr.Value);
						break;
					case "RepeatStyle":
						section.RepeatStyle = (RepeatStyle)System.Enum.Parse(typeof(RepeatStyle), attr.Value);
						break;
				}
			}
		}

		private void ReadControlAttributes(XmlNode controlNode, Control control)
		{
			foreach (XmlAttribute attr in controlNode.Attributes)
			{
				switch (attr.Name)
				{
					case "Type":
						control.Type = attr.Value;
						break;
					case "Name":
						control.Name = attr.Value;
						break;
					case "DataField":
						control.DataField = attr.Value;
						break;
					// Caption and Text both feed Text; if both appear, the one later in attribute
					// order wins.
					case "Caption": case "Text":
						control.Text = attr.Value;
						break;
					case "Left":
						control.Left = System.Convert.ToSingle(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
						break;
					case "Top":
						control.Top = System.Convert.ToSingle(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
						break;
					case "Width":
						control.Width = System.Convert.ToSingle(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
						break;
					case "Height":
						control.Height = System.Convert.ToSingle(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
						break;
					case "CanGrow":
						control.CanGrow = RpxHelper.StringToBool(attr.Value);
						break;
					case "CanShrink":
						control.CanShrink = RpxHelper.StringToBool(attr.Value);
						break;
					case "Visible":
						control.Visible = RpxHelper.StringToBool(attr.Value);
						break;
					case "OutputFormat":
						control.OutputFormat = attr.Value;
						break;
					case "BorderTopStyle":
						control.Border.TopStyle = (BorderLineStyle)System.Enum.Parse(typeof(BorderLineStyle), attr.Value);
						break;
					case "BorderBottomStyle":
						control.Border.BottomStyle = (BorderLineStyle)System.Enum.Parse(typeof(BorderLineStyle), attr.Value);
						break;
					case "BorderLeftStyle":
						control.Border.LeftStyle = (BorderLineStyle)System.Enum.Parse(typeof(BorderLineStyle), attr.Value);
						break;
					case "BorderRightStyle":
						control.Border.RightStyle = (BorderLineStyle)System.Enum.Parse(typeof(BorderLineStyle), attr.Value);
						break;
					case "BorderTopColor":
						control.Border.TopColor = RpxHelper.StringToColor(attr.Value);
						break;
					case "BorderBottomColor":
						control.Border.BottomColor = RpxHelper.StringToColor(attr.Value);
						break;
					case "BorderLeftColor":
						control.Border.LeftColor = RpxHelper.StringToColor(attr.Value);
						break;
					case "BorderRightColor":
						control.Border.RightColor = RpxHelper.StringToColor(attr.Value);
						break;
					// BackColor may also be set by a background-color entry in Style; whichever
					// attribute comes later overwrites the other.
					case "BackColor":
						control.BackColor =	RpxHelper.StringToColor(attr.Value);
						break;
					case "SummaryFunc":
						control.SummaryFunc = (SummaryFunc)System.Enum.Parse(typeof(SummaryFunc), attr.Value);
						break;
					case "SummaryGroup":
						control.SummaryGroup = attr.Value;
						break;
					case "SummaryRunning":
						control.SummaryRunning = (SummaryRunning)System.Enum.Parse(typeof(SummaryRunning), attr.Value);
						break;
					case "SummaryType":
						control.SummaryType = (SummaryType)System.Enum.Parse(typeof(SummaryType), attr.Value);
						break;
					// X1, X2, Y1 and Y2 are kept as endpoints and only used to build the box for
					// line controls below.
					case "X1":
						control.X1 = System.Convert.ToSingle(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
						break;
					case "X2":
						control.X2 = System.Convert.ToSingle(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
						break;
					case "Y1":
						control.Y1 = System.Convert.ToSingle(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
						break;
					case "Y2":
						control.Y2 = System.Convert.ToSingle(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
						break;
					case "LineStyle":
						control.LineStyle = (LineStyle)System.Enum.Parse(typeof(LineStyle), attr.Value);
						break;
					case "LineWeight":
						control.LineWeight = System.Convert.ToSingle(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
						break;
					case "LineColor":
						control.LineColor = RpxHelper.StringToColor(attr.Value);
						break;
					case "Style":
						ConvertStyle(attr.Value, control);
						break;
					case "ReportName":
						control.ReportName = attr.Value;
						break;
				}
			}
			// Runs after the loop so attribute order does not matter; it overwrites any Left, Top,
			// Width or Height read above. Example: X1=1, X2=4, Y1=2, Y2=2 gives Left 1, Width 3,
			// Top 2, Height 0; an end point left of or above the start gives a negative Width or
			// Height.
			if (control.Type == "AR.Line")
			{
				control.Left = control.X1;
				control.Width = control.X2 - control.X1;
				control.Top = control.Y1;
				control.Height = control.Y2 - control.Y1;
			}
		}

		private void ReadControlInnerText(XmlNode controlNode, Control control)
		{
			// Only image controls use their inner text, which ARUtils.HexStringToImage turns into
			// the control's Image.
			if (control.Type == "AR.Image" && controlNode.InnerText != null)
			{
				control.Image = ARUtils.HexStringToImage(controlNode.InnerText);
			}
		}

		private void ConvertStyle(string value, Control control)
		{
			// Style holds key and value pairs separated by semicolons, for example "color:
			// #FF0000; font-weight: bold"; blank entries, such as after a trailing semicolon, are
			// skipped.
			string[] styles = value.Split(';');

			foreach (string styleDef in styles)
			{
				if (!Helper.StringIsNullOrEmpty(styleDef.Trim(' ')))
				{
					// Splits into at most three pieces and uses only the first two; only leading
					// spaces are trimmed, so a key written as "color : red" keeps a trailing space
					// and matches no case.
					string[] styleDefPieces = styleDef.Split(new char[] { ':' }, 3);
					string sKey = styleDefPieces[0].TrimStart(' ');
					string sValue = styleDefPieces[1].TrimStart(' ');
					switch (sKey)
					{
						case "color":
							control.ForeColor = RpxHelper.StylesStringToColor(sValue);
							break;
						case "background-color":
							control.BackColor = RpxHelper.StylesStringToColor(sValue);
							break;
						case "text-decoration":
							// For example "underline line-through" sets both flags; these style
							// flags are only ever set to true, never cleared.
							string[] alternatives = sValue.Split(' ');
							foreach (string alternative in alternatives)
							{
								if (alternative == "underline")
									control.Font.Underline = true;
								if (alternative == "line-through")
									control.Font.StrikeThrough = true;
							}
							break;
						case "text-align":
							// Unlike the attribute enums above, these parse ignoring case, so
							// "center" and "Center" resolve to the same member.
							control.Alignment = (TextAlignment)System.Enum.Parse(typeof(TextAlignment), sValue, true);
							break;
						case "vertical-align":
							control.VerticalAlignment = (VerticalTextAlignment)System.Enum.Parse(typeof(VerticalTextAlignment), sValue, true);
							break;
						case "font-weight":
							// Only the exact value "bold" sets Bold; numeric weights or other
							// words leave the font unchanged.
							if (sValue =="bold")
								control.Font.Bold = true;
							break;
						case "font-style":
							if (sValue =="italic")
								control.Font.Italic = true;
							break;
						case "font-size":
							// The value text, units included, is handed as is to the explicit
							// conversion from string to Length.
							control.Font.Size = (DataDynamics.Reports.Extensibility.Definition.Components.Length) sValue;
							break;
						case "font-family":
							control.Font.FontName = sValue;
							break;
					}
				}
			}
		}

		/// <summary>
		/// Every Read method fills this report in place; the logger is only passed on to new
		/// Controls.
		/// </summary>
		private ArReport _report;
		private readonly IMessageLogger _messageLogger;

	}
}
