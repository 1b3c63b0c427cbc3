using DataDynamics.Reports.Extensibility.Definition.Components;
using DataDynamics.Reports.ReportObjectModel;
using DataDynamics.Reports.Imports.ActiveReports.AssemblyResources;
using DataDynamics.Reports.Imports.ActiveReports.ReadRpx;

namespace DataDynamics.Reports.Imports.ActiveReports.CustomControls
{
	/// <summary>
	/// Subclasses must assign _band and _messageLogger before BuildBand runs; both are used without
	/// null checks.
	/// </summary>
	internal abstract class BandBuilder
	{
		
	
		
		protected Band	_band;
		protected EmbeddedImageCollection _embeddedImages;
		protected IMessageLogger _messageLogger;

		#region BuildBand(DataDynamics.Reports.Imports.ActiveReports.ReadRpx.Section section)
		public virtual void BuildBand(DataDynamics.Reports.Imports.ActiveReports.ReadRpx.Section section,DataDynamics.Reports.ReportObjectModel.EmbeddedImageCollection embeddedImages)
		{
			//Convert ARs twips height into our pix setting by asking the Length class to give us the unit 
			//value in inches
            float arHeight = ARUtils.ProcessValue(section.Height,"Height",section.Name, _messageLogger);
			// The section height is read as twips and converted into a Length before it is stored
			// on the band.
			_band.Height = Length.FromTwips(arHeight, Length.Unit.Inch);
			_band.CanGrow = section.CanGrow;
			_band.CanShrink = section.CanShrink;
			// This is stored before CopyControls because picture controls read _embeddedImages
			// while they are translated.
			_embeddedImages = embeddedImages;
			//now loop through controls and implement them.
			CopyControls(section,_band.ReportItems);
		}
		#endregion

		#region Band
		/// <summary>
		/// Gets the Band object being built by this builder.
		/// </summary>
		public Band Band
		{
			get
			{
				return _band;
			}
		}
		#endregion //Band

		#region CopyControls(
        /// <summary>
        /// This method copies all the controls from an ActiveReport Section to a
        /// parentContainer
        /// </summary>
        /// <param name="section">The Section object that contains the controls to copy.</param>
        /// <param name="parentContainer">The collection of ReportItems in the new Band.</param>
		private void CopyControls(DataDynamics.Reports.Imports.ActiveReports.ReadRpx.Section section,DataDynamics.Reports.ReportObjectModel.ReportItemCollection parentContainer)
		{			
			//Set parentContainer's ZIndex here too.
			int zCounter = 0;

			// Items are added in the section's control order, and that order also sets their
			// ZIndex.
			foreach(Control control in section.Controls)
			{
				//Prevents Null Exceptions if the Control can't be translated.
				ReportItem reportItem = null;				
				// A new translator is created for each control, so no state carries over between
				// controls.
				Controls controlTranslator = new Controls(_messageLogger);
								
				// Type names are matched exactly and case-sensitively; any unknown name falls to
				// the default branch.
				switch(control.Type)
				{
					case "AR.Field":
						reportItem = controlTranslator.CreateTextboxFromTextBox(control);
						break;

					case "AR.Label":
						reportItem = controlTranslator.CreateTextboxFromLabel(control);
						break;

					case "AR.CheckBox":
						// The checkbox still produces a textbox, and the warning records that it
						// was not fully carried over.
						reportItem = controlTranslator.CreateTextboxFromCheckBox(control);

						LogUnsupportedControl(control.Name);

						break;
                    case "AR.Shape":
						reportItem = controlTranslator.CreateRectangleFromShape(control);
						break;
					case "AR.Line":
						reportItem = controlTranslator.CreateLineFromLine(control);
						break;
					case "AR.PageBreak":
						// A page break becomes a placeholder rectangle so the item still takes up
						// its position.
						reportItem = controlTranslator.CreateUnsupportedRectangle(control);
						LogUnsupportedControl(control.Name);
						break;
					case "AR.ChartControl":
                        reportItem = controlTranslator.CreateChartFromChart(control);
						LogUnsupportedControl(control.Name);
						break;
					case "AR.Subreport":
                        reportItem = controlTranslator.CreateSubReportFromSubReport(control);
						LogUnsupportedControl(control.Name);
						break;
					case "AR.Image":
                        reportItem = controlTranslator.CreateImageFromPicture(control, _embeddedImages);
						break;
					// RTF controls produce no item and no warning, so they disappear silently from
					// the band.
					case "AR.RTF":
						break;

					default:
                        reportItem = controlTranslator.CreateUnsupportedRectangle(control);
                        LogUnsupportedControl(control.Name);
                        break;

				}
				// A null item is not added and does not advance zCounter.
				if(reportItem != null)
				{
					// The first added item keeps its default ZIndex and later items get 1, 2, 3
					// and so on; for example, three items give default, 1, 2.
					if(zCounter	> 0)
						reportItem.ZIndex = zCounter;

					zCounter++;

					parentContainer.Add(reportItem);
				}

			}
		}
		#endregion

		#region LogUnsupportedControl
		/// <summary>
		/// Posts a warning to the ReportImport messaging system 
		/// about an unsupported control type.
		/// </summary>
		/// <param name="controlName">The SectionReport control name that is being posted.</param>
		private void LogUnsupportedControl(string controlName)
		{
			_messageLogger.LogImportMessage(MessageSeverity.Warning, Resources.ControlTypeNotImported(controlName));
		}
		#endregion //LogUnsupportedControl
		
	}
}
