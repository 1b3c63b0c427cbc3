/*
 * Describes a rendered report: page header, footer and body, naming and data-output settings,
 * culture, and page geometry as Length values. GetSectionRenderer takes a renderer Type and
 * returns an untyped object, so callers must cast the result to the type they asked for.
 */
using System;
using System.Globalization;
using DataDynamics.Reports.Extensibility.Definition.Components;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IReport : IServiceProvider
	{
		object GetSectionRenderer(Type rendererType);
		IPageSection PageHeader
		{
			get;
		}

		IPageSection PageFooter
		{
			get;
		}

		/// <summary>
		/// Is collections of controls where data is visualizing.
		/// </summary>
		IBody Body
		{
			get;
		}

		string Name
		{
			get;
		}

		string DataTransform
		{
			get;
		}

		string DataSchema
		{
			get;
		}

		string DataElementName
		{
			get;
		}

		string Version
		{
			get;
		}

		CultureInfo Culture
		{
			get;
		}

		DataElementStyle DataElementStyle
		{
			get;
		}

		/// <summary>
		/// Width is the report's own width and is separate from PageWidth and the four margins.
		/// </summary>
		Length Width
		{
			get;
		}

		Length PageWidth
		{
			get;
		}

		Length PageHeight
		{
			get;
		}

		Length LeftMargin
		{
			get;
		}

		Length TopMargin
		{
			get;
		}

		Length RightMargin
		{
			get;
		}

		Length BottomMargin
		{
			get;
		}

        bool IsLicensed();
	}
}
