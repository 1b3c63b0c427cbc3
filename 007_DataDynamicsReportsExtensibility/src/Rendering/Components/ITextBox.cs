/*
 * Declares a text box report item with its data element style, value, grow and shrink flags,
 * content string, characteristics and rotation angle.
 */
using System;

using DataDynamics.Reports.Extensibility.Layout;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface ITextBox : 
		DataDynamics.Reports.Extensibility.Rendering.Components.IReportItem, 
		DataDynamics.Reports.Extensibility.Rendering.Components.IRenderComponent, 
		IServiceProvider
	{
		DataElementStyle DataElementStyle
		{
			get;
		}

		/// <summary>
		/// Get the underlying value of this text box
		/// </summary>
		object Value
		{
			get;
		}

		bool CanGrow
		{
			get;
		}

		bool CanShrink
		{
			get;
		}

		/// <summary>
		/// Value is untyped while ContentValue is a string, so both the raw value and its text form
		/// can be read.
		/// </summary>
		string ContentValue
		{
			get;
		}

		Characteristics Characteristics
		{
			get;
		}

		float Angle
		{
			get;
		}
	}
}
