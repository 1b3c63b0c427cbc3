/*
 * Describes how a metadata entry looks in its interactivity states: image and image source,
 * transparency, background color, tooltip and visibility. TooltipType None is 0, so it is the
 * default, and ImageSource numbers External, Embedded and Database as 0, 1 and 2.
 */
using DataDynamics.Reports.Extensibility.Drawing;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	#region Types
	#region Tooltip enum
	public enum TooltipType
	{
		/// <summary>
		/// No tooltip is shown
		/// </summary>
		None = 0x00000000,
		
		/// <summary>
		/// Tooltip
		/// </summary>
		Tooltip = 0x00000001,
		
		/// <summary>
		/// WINFORMS OR WPF only
		/// </summary>
		Balloon = 0x00000002,
	}
	#endregion
	#region ImageSource enum
	public enum ImageSource
	{
		External = 0,
		Embedded = 1,
		Database = 2
	}
	#endregion
	#endregion
	public interface IVisualAppearance
	{
		string Image
		{
			get;
		}

		ImageSource ImageSource
		{
			get;
		}

		float Transparency
		{
			get;
		}

		/// <summary>
		/// BackgroundColor and TooltipText are the only settable members of this interface.
		/// </summary>
		ColorEx BackgroundColor
		{
			get; set;
		}

		InteractivityStates InteractivityStates
		{
			get;
		}

		string TooltipText
		{
			get; set;
		}

		bool Visible
		{
			get;
		}

		TooltipType Tooltip
		{
			get;
		}
	}
}
