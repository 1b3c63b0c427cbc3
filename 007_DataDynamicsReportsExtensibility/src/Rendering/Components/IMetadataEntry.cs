/*
 * Declares a metadata entry with a shape and per-state appearances, together with the enums it
 * uses. InteractivityStates is a flags enum whose bits combine, so StateNormal | StateDown is 5.
 * MetadataType separates text contents from blob contents.
 */
using System;

using DataDynamics.Reports.Extensibility.Drawing;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	#region Types
	#region InteractivityStates enum
	[FlagsAttribute]
	public enum InteractivityStates : int
	{
		StateNormal = 0x00000001,
		StateRollover = 0x00000002,
		StateDown = 0x00000004
	}
	#endregion
	#region MetadataType enum
	public enum MetadataType
	{
		MetaText = 0x00000001,
		MetaBlob = 0x00000002
	}
	#endregion
	#endregion

	public interface IMetadataEntry
	{
		RectangleFEx VisualRectangle 
		{
			get;
		}
		
		string Name
		{
			get;
			set;
		}

		string ID
		{
			get;
		}

		object Contents
		{
			get;
		}

		MetadataType ContentType
		{
			get;
		}

		IVisualShape VisualShape
		{
			get;
		}

		/// <summary>
		/// GetAppearance reads the appearance for one state, and SetAppearances supplies
		/// appearances as an array.
		/// </summary>
		IVisualAppearance GetAppearance(InteractivityStates state);

		void SetAppearances(IVisualAppearance[] appearances);
	}
}
