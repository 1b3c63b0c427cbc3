using System;

using DataDynamics.Reports.Extensibility.Definition.Components;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	/// <summary>
	/// Base contract for every rendered item: geometry, style, interactivity and event callbacks.
	/// </summary>
	public interface IReportItem : IRenderComponent, IServiceProvider
	{
		object GetRenderer(Type rendererType);

		#region Common properties

		/// <summary>
		/// The Name attribute must be specified and must be unique 
		/// within the scoping element (the Report for top-level report items).
		/// </summary>
		string Name
		{
			get;
		}

		/// <summary>
		/// Defines the name to used to when rendering the XML data.
		/// </summary>
		string DataElementName
		{
			get;
		}

		DataElementOutput DataElementOutput
		{
			get;
		}

		/// <summary>
		/// Top coordinate of container relative to top left corner of the topmost container.
		/// Mostly this is the page.
		/// </summary>
		Length TopFromRootContainer
		{
			get;
		}

		/// <summary>
		/// Top coordinate of container relative to top left corner of the parent container.
		/// </summary>
		Length Top
		{
			get;
		}

		/// <summary>
		/// Left coordinate of container in containing context
		/// </summary>
		Length Left
		{
			get;
		}

		/// <summary>
		/// Width of container
		/// </summary>
		Length Width
		{
			get;
		}

		/// <summary>
		/// Height of report item
		/// </summary>
		Length Height
		{
			get;
		}

		/// <summary>
		/// Bookmark 
		/// </summary>
		string Bookmark
		{
			get;
		}

		/// <summary>
		/// ToolTip
		/// </summary>
		string ToolTip
		{
			get;
		}

		string Label
		{
			get;
		}

		/// <summary>
		/// Z index
		/// </summary>
		int ZIndex
		{
			get;
		}

		/// <summary>
		/// Style
		/// </summary>
		IStyle Style
		{
			get;
		}

		/// <summary>
		/// Specifies whether this report item is hidden
		/// </summary>
		bool Hidden
		{
			get;
		}

		IAction Action
		{
			get;
		}

		/// <summary>
		/// The name of the text box in the report that will be a toggle
		/// for this report item.
		/// </summary>
		string ToggleItem
		{
			get;
		}

		/// <summary>
		/// Sets width and height together, as one pair.
		/// </summary>
		void SetSize(Length width, Length height);
		#endregion


		/// <summary>
		/// Initialize report item with context and properties
		/// </summary>
		/// <param name="dataContext"></param>
		/// <param name="properties"></param>
		void Initialize(IDataScope dataContext, IPropertyBag properties);

		/// <summary>
		/// Called when item is clicked.
		/// </summary>
		/// <param name="reportItem">The item that was clicked/</param>
		/// <param name="xPosition">Location where item was clicked. 0 if not known.</param>
		/// <param name="yPosition">Location where item was clicked. 0 if not known.</param>
		/// <param name="imageMapId">Location where item was clicked. For items with image maps. Null if not known or not an imge map.</param>
		ChangeResult OnClick(IReportItem reportItem, int xPosition, int yPosition, string imageMapId, MouseButton button);

		/// <summary>
		/// Called when item is double clicked.
		/// </summary>
		/// <param name="reportItem">The item that was double clicked/</param>
		/// <param name="xPosition">Location where item was clicked. 0 if not known.</param>
		/// <param name="yPosition">Location where item was clicked. 0 if not known.</param>
		/// <param name="imageMapId">Location where item was clicked. For items with image maps. Null if not known or not an imge map.</param>
		ChangeResult OnDoubleClick(IReportItem reportItem, int xPosition, int yPosition, string imageMapId, MouseButton button);

		/// <summary>
		/// Called when an item of changed.
		/// </summary>
		/// <param name="reportItem">The item that was changed.</param>
		/// <param name="newValues">New values.</param>
		ChangeResult OnValueChange(IReportItem reportItem, IValueCollection newValues);

		/// <summary>
		/// Called when an item is moved.
		/// </summary>
		/// <param name="reportItem">The item that is moving.</param>
		/// <param name="target">The target that is being moved onto.</param>
		ChangeResult OnMove(IReportItem reportItem, IReportItem target, int xPosition, int yPosition);

		/// <summary>
		/// Visibility decided at run time, as opposed to the static Hidden value.
		/// </summary>
		bool IsDynamicallyHidden
		{ get; }

	}

	/// <summary>
	/// Reserved for internal use.
	/// </summary>
	public enum MouseButton
	{
		/// <summary>
		/// Center is 3, equal to Left | Right, so these values are not independent bit flags.
		/// </summary>
		Left = 0x0001,
		Right = 0x0002,
		Center = 0x0003
	}
}
