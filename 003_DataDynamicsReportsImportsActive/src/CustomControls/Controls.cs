/*
 * Converts controls read from an ActiveReports layout into report items of the report object
 * model: text boxes, rectangles, lines, images, charts and subreports. Each public Create method
 * first runs ConvertCommonProperties, which copies name, position, size, border and visibility and
 * also records the control name in _reportItemName. The later style and expression steps read that
 * name for warnings sent to the message logger, and pictures also use it as the embedded image
 * name. Labels, check boxes and text boxes all become text boxes, and only text boxes have their
 * summary settings rewritten into aggregate expressions. Enum values that have no mapping are
 * logged as warnings and become an empty string.
 */
using System;
using System.Globalization;
using System.Text;
using DataDynamics.Reports.Extensibility;
using DataDynamics.Reports.Extensibility.Definition.Components;
using DataDynamics.Reports.Extensibility.Rendering.Components;
using DataDynamics.Reports.Imports.ActiveReports.AssemblyResources;
using DataDynamics.Reports.Imports.ActiveReports.ReadRpx;
using DataDynamics.Reports.Expressions;
using DataDynamics.Reports.ReportObjectModel;


namespace DataDynamics.Reports.Imports.ActiveReports.CustomControls
{
	internal class Controls
	{
		/// <summary>
		/// Receives the warnings raised by every conversion step; it is set once in the
		/// constructor.
		/// </summary>
		IMessageLogger _messageLogger;
		/// <summary>
		/// Holds the name of the control last passed to ConvertCommonProperties. Calls for
		/// different controls must not interleave on one instance, or warnings and image names
		/// would carry the wrong name.
		/// </summary>
		string _reportItemName;

		public Controls(IMessageLogger messageLogger)
		{
			_messageLogger=messageLogger;
		}

		public TextBox CreateTextboxFromTextBox(Control arTextBox)
		{
			// Creating the common text box first stores the control name, which
			// ConvertToExpression on the next line uses for its messages.
			TextBox textBox=CreateCommonTextbox(arTextBox);
			textBox.Value=Helper.ConvertToExpression(arTextBox.DataField, _reportItemName, _messageLogger);
			// Must run after the data field conversion, because ConvertSummaries wraps the field
			// expression (e.g. "Fields!Amount.Value" becomes "=Sum(Fields!Amount.Value,
			// \"DataSet1\")").
			textBox.Value=ConvertSummaries(textBox.Value, arTextBox.SummaryFunc, arTextBox.SummaryGroup, arTextBox.SummaryRunning, arTextBox.SummaryType);
			// Falls back to the static text only when there is no data field and the value is
			// still the empty-string expression. A page-number or total-pages expression produced
			// by ConvertSummaries is kept, because it no longer equals that expression.
			if (Helper.StringIsNullOrEmpty(arTextBox.DataField) && textBox.Value.Expression=="\"\"")
			{
				textBox.Value=ExpressionInfo.FromString(arTextBox.Text);
			}
			textBox.Style.Color=ConvertColor(arTextBox.ForeColor);
			textBox.Style.BackgroundColor=ConvertColor(arTextBox.BackColor);
			ConvertFont(arTextBox.Font, textBox.Style);

			textBox.CanGrow=arTextBox.CanGrow;
			textBox.CanShrink=arTextBox.CanShrink;
			
			textBox.Style.TextAlign=ConvertAlignment(arTextBox.Alignment);
			textBox.Style.VerticalAlign=ConvertVerticalAlignment(arTextBox.VerticalAlignment);
			// The ActiveReports output format is translated before it is stored as a constant
			// format expression.
			textBox.Style.Format=ExpressionInfo.FromString(ARUtils.ConvertArFormat(arTextBox.OutputFormat));
			return textBox;
		}

		public TextBox CreateTextboxFromLabel(Control label)
		{
			TextBox textBox=CreateCommonTextbox(label);
			textBox.Value=ExpressionInfo.FromString(label.Text);
			textBox.Style.Color=ConvertColor(label.ForeColor);
			textBox.Style.BackgroundColor=ConvertColor(label.BackColor);
			ConvertFont(label.Font, textBox.Style);
			
			textBox.Style.TextAlign=ConvertAlignment(label.Alignment);
			textBox.Style.VerticalAlign=ConvertVerticalAlignment(label.VerticalAlignment);

			return textBox;
		}

		public TextBox CreateTextboxFromCheckBox(Control checkBox)
		{
			TextBox textBox=CreateCommonTextbox(checkBox);
			textBox.Value=Helper.ConvertToExpression(checkBox.DataField, _reportItemName, _messageLogger);

			// Any check box without a data field shows its text. Only value, colors and font are
			// copied; alignment and grow settings are not.
			if (Helper.StringIsNullOrEmpty(checkBox.DataField))
			{
				textBox.Value=ExpressionInfo.FromString(checkBox.Text);
			}

			textBox.Style.Color=ConvertColor(checkBox.ForeColor);
			textBox.Style.BackgroundColor=ConvertColor(checkBox.BackColor);
			ConvertFont(checkBox.Font, textBox.Style);

			return textBox;
		}

		public Rectangle CreateRectangleFromShape(Control shape)
		{
			Rectangle rectangle=new Rectangle();
			ConvertCommonProperties(shape, rectangle);
			// ConvertCommonProperties has already written the per-side border values, and the
			// shape's line settings are then written as the default border for all sides.
			ConvertLineStyle(rectangle.Style, shape.LineColor, shape.LineStyle, shape.LineWeight);
			rectangle.Style.BackgroundColor=ConvertColor(shape.BackColor);
			return rectangle;
		}

		public Line CreateLineFromLine(Control arLine)
		{
			Line line=new Line();
			ConvertCommonProperties(arLine, line);
			ConvertLineStyle(line.Style, arLine.LineColor, arLine.LineStyle, arLine.LineWeight);
			return line;
		}
		
		/// <summary>
		/// Keeps only name, position, size, border and visibility, so the item still occupies the
		/// control's area.
		/// </summary>
		public Rectangle CreateUnsupportedRectangle(Control arControl)
		{
			Rectangle rectangle=new Rectangle();
			ConvertCommonProperties(arControl, rectangle);
			return rectangle;
		}
		
		public Image CreateImageFromPicture(Control picture, EmbeddedImageCollection embeddedImages)
		{
			Image image=new Image();
			ConvertCommonProperties(picture, image);
			System.Drawing.Image img=null;
				
			string imageName;
			EmbeddedImage embeddedImage=new EmbeddedImage();
			img=picture.Image;
			if (img!=null)
			{
				System.IO.MemoryStream ms=new System.IO.MemoryStream();
				if (img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Bmp))
				{
					embeddedImage.MIMEType="image/bmp";
					img.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
				}
				else if (img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg))
				{
					embeddedImage.MIMEType="image/jpeg";
					img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
				}
				else if (img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png))
				{
					embeddedImage.MIMEType="image/png";
					img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
				}
				else
				{
					embeddedImage.MIMEType="image/bmp";
					img.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
				}
				embeddedImage.ImageData=Convert.ToBase64String(ms.ToArray());
				// The same cleaned name serves as both the embedded image name and the item's
				// value, which is how the image item refers to its embedded data.
				imageName=Helper.RemoveInvalidNameCharacters(_reportItemName);
				embeddedImage.Name=(string)ExpressionInfo.FromString(imageName);
				embeddedImages.Add(embeddedImage);
				image.Value=ExpressionInfo.FromString(imageName);
				image.Source=ImageSource.Embedded;
				image.MIMEType=ExpressionInfo.FromString(embeddedImage.MIMEType);
			}
			else
			{
				// With no image, the item keeps only its common properties and gets no source or
				// value.
				_messageLogger.LogImportMessage(MessageSeverity.Warning, Resources.ImageFormatNotSupported(_reportItemName));
			}
			return image;
		}

		public Chart CreateChartFromChart(Control chartControl)
		{
			// Only the common properties are converted; the chart's data and series are not.
			Chart chart=new Chart();
			ConvertCommonProperties(chartControl, chart);
			return chart;
		}

		public ReportItem CreateSubReportFromSubReport(Control arSubreport)
		{
			Subreport subreport=new Subreport();
			ConvertCommonProperties(arSubreport, subreport);
			if (Helper.StringIsNullOrEmpty(arSubreport.ReportName))
			{
				subreport.ReportName="empty";//If the Reportname wasn't set for some reason the size of the subreport cannot be set, so a non-existing reportname is set instead
			}
			else
			{
				subreport.ReportName=arSubreport.ReportName;
			}
			return subreport;
		}

		TextBox CreateCommonTextbox(Control arControl)
		{
			TextBox textBox=new TextBox();
			ConvertCommonProperties(arControl, textBox);
			return textBox;
		}

		void ConvertCommonProperties(Control arControl, ReportItem reportItem)
		{
			reportItem.Name=arControl.Name;
			// Recorded here so that every later step for this control can name it in warnings.
			_reportItemName=arControl.Name;
			// ActiveReports positions are in twips (1/1440 inch), so Top 1440 becomes 1 inch.
			reportItem.Top=Length.FromTwips(arControl.Top);
			reportItem.Height=Length.FromTwips(arControl.Height);
			reportItem.Left=Length.FromTwips(arControl.Left);
			reportItem.Width=Length.FromTwips(arControl.Width);
			ConvertBorder(arControl.Border, reportItem.Style);
			// Hidden is set only for invisible controls; visible ones keep the item's default
			// visibility.
			if (!arControl.Visible)
			{
				reportItem.Visibility.Hidden=ExpressionInfo.FromString("true");
			}
		}

		void ConvertFont(Font font, Reports.ReportObjectModel.Style style)
		{
			style.FontFamily=ExpressionInfo.FromString(font.FontName);
			// The invariant culture keeps the decimal point, so size 9.75 is written as "9.75" and
			// never as "9,75".
			style.FontSize=ExpressionInfo.FromString(font.Size.ToString(CultureInfo.InvariantCulture));
			if (font.Italic)
			{
				style.FontStyle=ExpressionInfo.FromString("Italic");
			}
			if (font.Underline)
			{
				style.TextDecoration=ExpressionInfo.FromString("Underline");
			}
			if (font.StrikeThrough)
			{
				style.TextDecoration=ExpressionInfo.FromString("LineThrough");
			}
			// A single decoration is kept: with both flags set, the strike-through from the block
			// above stays and a warning is logged.
			if (font.Underline && font.StrikeThrough)
			{
				style.TextDecoration=ExpressionInfo.FromString("LineThrough");
				_messageLogger.LogImportMessage(MessageSeverity.Warning, Resources.UnderlineAndStrikeout(_reportItemName));
			}
			if (font.Bold)
			{
				style.FontWeight=ExpressionInfo.FromString("Bold");
			}
		}

		/// <summary>
		/// Border width is derived from the line style, so only thick styles get a width and the
		/// other styles get an empty width.
		/// </summary>
		void ConvertBorder(Border border, Reports.ReportObjectModel.Style style)
		{
			style.BorderColor.Top=ConvertColor(border.TopColor);
			style.BorderStyle.Top=ConvertBorderStyle(border.TopStyle);
			style.BorderWidth.Top=ConvertBorderWidth(border.TopStyle);

			style.BorderColor.Bottom=ConvertColor(border.BottomColor);
			style.BorderStyle.Bottom=ConvertBorderStyle(border.BottomStyle);
			style.BorderWidth.Bottom=ConvertBorderWidth(border.BottomStyle);

			style.BorderColor.Left=ConvertColor(border.LeftColor);
			style.BorderStyle.Left=ConvertBorderStyle(border.LeftStyle);
			style.BorderWidth.Left=ConvertBorderWidth(border.LeftStyle);
			
			style.BorderColor.Right=ConvertColor(border.RightColor);
			style.BorderStyle.Right=ConvertBorderStyle(border.RightStyle);
			style.BorderWidth.Right=ConvertBorderWidth(border.RightStyle);
		}

		static ExpressionInfo ConvertColor(System.Drawing.Color color)
		{
			string colorString=System.Drawing.ColorTranslator.ToHtml(color);
			// An "rgb(r,g,b)" string becomes uppercase hex. For example, "rgb(255,128,0)" loses
			// "rgb(" and ")" to leave "255,128,0", which formats as "#ff8000" and then "#FF8000".
			// Any other string is passed through unchanged.
			if (colorString.StartsWith("rgb"))
			{
				colorString=colorString.Remove(0, 4);
				colorString=colorString.Remove(colorString.Length-1, 1);
				string[] splittedCode=colorString.Split(new char[]{','}, 3);
				colorString=string.Format(CultureInfo.InvariantCulture, "#{0:x2}{1:x2}{2:x2}", int.Parse(splittedCode[0], CultureInfo.InvariantCulture), int.Parse(splittedCode[1], CultureInfo.InvariantCulture), int.Parse(splittedCode[2], CultureInfo.InvariantCulture));
				colorString=colorString.ToUpper(CultureInfo.InvariantCulture);
			}
			return ExpressionInfo.FromString(colorString);
		}

		ExpressionInfo ConvertBorderStyle(BorderLineStyle borderLineStyle)
		{
			string retString;
			switch (borderLineStyle)
			{
				// No border gives an empty style expression.
				case BorderLineStyle.None:
					retString="";
					break;
				case BorderLineStyle.Solid:
					retString="Solid";
					break;
				case BorderLineStyle.Double:
					retString="Double";
					break;
				case BorderLineStyle.Dash:
				case BorderLineStyle.DashDot:
					retString="Dashed";
					break;
				case BorderLineStyle.Dot:
				case BorderLineStyle.DashDotDot:
					retString="Dotted";
					break;
				// Thick variants map to the same style as their thin forms, because
				// ConvertBorderWidth carries their thickness.
				case BorderLineStyle.ExtraThickSolid:
					retString="Solid";
					break;
				case BorderLineStyle.ThickSolid:
					retString="Solid";
					break;
				case BorderLineStyle.ThickDouble:
					retString="Double";
					break;
				case BorderLineStyle.ThickDash:
				case BorderLineStyle.ThickDashDot:
					retString="Dashed";
					break;
				case BorderLineStyle.ThickDot:
				case BorderLineStyle.ThickDashDotDot:
					retString="Dotted";
					break;
				default:
					retString="";
					_messageLogger.LogImportMessage(MessageSeverity.Warning, Resources.BorderStyleNotRecognized(_reportItemName));
					break;
			}
			return ExpressionInfo.FromString(retString);
		}
		
		ExpressionInfo ConvertBorderWidth(BorderLineStyle borderLineStyle)
		{
			// None and thin styles fall through with an empty width.
			string retString="";
			switch (borderLineStyle)
			{
				case BorderLineStyle.ThickSolid:
				case BorderLineStyle.ThickDouble:
				case BorderLineStyle.ThickDash:
				case BorderLineStyle.ThickDashDot:
				case BorderLineStyle.ThickDot:
				case BorderLineStyle.ThickDashDotDot:
					retString="2pt";
					break;
				case BorderLineStyle.ExtraThickSolid:
					retString="4pt";
					break;
			}
			return ExpressionInfo.FromString(retString);
		}

		void ConvertLineStyle(Reports.ReportObjectModel.Style style, System.Drawing.Color lineColor, LineStyle lineStyle, float lineWeight)
		{
			style.BorderColor.Default=ConvertColor(lineColor);
			
			// The line weight is read as pixels at 96 per inch and converted to points. Weight 1
			// gives 1/96 in, which is 0.75pt, and weight 3 gives 2.25pt.
			Length lengthInPixel=new Length(Convert.ToString(lineWeight/96f, CultureInfo.InvariantCulture)+"in");
			Length lengthInPoints=new Length(lengthInPixel.ToPoints().ToString(CultureInfo.InvariantCulture)+"pt");
			// The width is clamped to the range .25pt to 20pt. Weight 0 becomes .25pt, and weight
			// 96 (72pt) becomes 20pt.
			if (lengthInPoints<(Length)".25pt")
			{
				lengthInPoints=(Length)".25pt";
			}
			else if (lengthInPoints>(Length)"20pt")
			{
				lengthInPoints=(Length)"20pt";
			}
			
			style.BorderWidth.Default=ExpressionInfo.FromString(lengthInPoints.ToString(CultureInfo.InvariantCulture));
			string retStyle;
			switch (lineStyle)
			{
				// A transparent line becomes the "None" style, so no border is drawn.
				case LineStyle.Transparent:
					retStyle="None";
					break;
				case LineStyle.Solid:
					retStyle="Solid";
					break;
				case LineStyle.Dash:
				case LineStyle.DashDot:
					retStyle="Dashed";
					break;
				case LineStyle.Dot:
				case LineStyle.DashDotDot:
					retStyle="Dotted";
					break;
				default:
					retStyle="";
					_messageLogger.LogImportMessage(MessageSeverity.Warning, Resources.BorderStyleNotRecognized(_reportItemName));
					break;
			}
			style.BorderStyle.Default=ExpressionInfo.FromString(retStyle);
		}

		ExpressionInfo ConvertAlignment(TextAlignment textAlignment)
		{
			string retString;
			switch (textAlignment)
			{
				case TextAlignment.Left:
					retString="Left";
					break;
				case TextAlignment.Right:
					retString="Right";
					break;
				case TextAlignment.Center:
					retString="Center";
					break;
				// Unmapped alignments log a warning and leave an empty value.
				default:
					_messageLogger.LogImportMessage(MessageSeverity.Warning, Resources.AlignmentNotSupported("horizontal", textAlignment.ToString(CultureInfo.InvariantCulture), _reportItemName));
					retString="";
					break;
			}
			return ExpressionInfo.FromString(retString);
		}

		ExpressionInfo ConvertVerticalAlignment(VerticalTextAlignment textAlignment)
		{
			string retString;
			switch (textAlignment)
			{
				case VerticalTextAlignment.Top:
					retString="Top";
					break;
				case VerticalTextAlignment.Bottom:
					retString="Bottom";
					break;
				case VerticalTextAlignment.Middle:
					retString="Middle";
					break;
				default:
					_messageLogger.LogImportMessage(MessageSeverity.Warning, Resources.AlignmentNotSupported("vertical", textAlignment.ToString(CultureInfo.InvariantCulture), _reportItemName));
					retString="";
					break;
			}
			return ExpressionInfo.FromString(retString);
		}

		ExpressionInfo ConvertSummaries(ExpressionInfo dataField, SummaryFunc summaryFunc, string summaryGroup, SummaryRunning summaryRunning, SummaryType summaryType)
		{
			// Page counters are checked before the data-field test because they need no field.
			// Running over all gives the current page number, and no running gives the total page
			// count.
			if (summaryType==SummaryType.PageCount && summaryFunc==SummaryFunc.None && summaryRunning==SummaryRunning.All && Helper.StringIsNullOrEmpty(summaryGroup))
			{
				return ExpressionInfo.FromString("=Globals!PageNumber");
			}
			if (summaryType==SummaryType.PageCount && summaryFunc==SummaryFunc.None && summaryRunning==SummaryRunning.None && Helper.StringIsNullOrEmpty(summaryGroup))
			{
				return ExpressionInfo.FromString("=Globals!TotalPages");
			}
			
			// Values without a field reference, such as literal text, get no aggregate.
			if (dataField.Expression.IndexOf("Fields!")==-1)
			{
				return dataField;
			}

			if (summaryType==SummaryType.None)
			{
				return dataField;
			}
			
			// Distinct-value functions and page totals have no equivalent here, so they log a
			// warning and return the field unchanged.
			if (summaryFunc==SummaryFunc.DSum || summaryFunc==SummaryFunc.DAvg || summaryFunc==SummaryFunc.DVar || summaryFunc==SummaryFunc.DVarP || summaryFunc==SummaryFunc.DStdDev || summaryFunc==SummaryFunc.DStdDevP || summaryType==SummaryType.PageTotal)
			{
				_messageLogger.LogImportMessage(MessageSeverity.Warning, Resources.SummaryNotSupported(_reportItemName));
				return dataField;
			}

			bool useRunning=false;
			if (summaryRunning!=SummaryRunning.None)
			{
				useRunning=true;
			}

			// The field expression is appended as given. For example, SubTotal Sum over group
			// "GH1" gives "=Sum(Fields!X.Value, \"GH1\")", and running Sum over all gives
			// "=RunningValue(Fields!X.Value, Sum, \"DataSet1\")".
			StringBuilder sb=new StringBuilder();
			if (useRunning)
			{
				sb.Append("=RunningValue(");
			}
			else
			{
				sb.Append('=');
				sb.Append(summaryFunc.ToString(CultureInfo.InvariantCulture));
				sb.Append('(');
			}
			sb.Append(dataField.Expression);
			if (useRunning)
			{
				sb.Append(", ");
				sb.Append(summaryFunc.ToString(CultureInfo.InvariantCulture));
			}
			// A group scope is only added for subtotals; a grand total or a running summary over
			// all uses the data set name as its scope. The scope is a quoted string.
			if (!Helper.StringIsNullOrEmpty(summaryGroup) && summaryType==SummaryType.SubTotal)
			{
				sb.Append(", \"");
				sb.Append(summaryGroup);
				sb.Append('"');
			}
			else if (summaryType==SummaryType.GrandTotal || useRunning && summaryRunning==SummaryRunning.All)
			{
				sb.Append(", ");
				sb.Append("\"DataSet1\"");
			}
			
			sb.Append(')');
			
			return ExpressionInfo.FromString(sb.ToString());
		}

	}
}
