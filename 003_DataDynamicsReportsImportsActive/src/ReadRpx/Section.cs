/*
 * Holds the settings read from one section element of a layout file, together with the controls
 * placed in it; RpxReader sets the properties from the element's attributes and appends each child
 * control to Controls.
 */
using DataDynamics.Reports.Extensibility.Rendering.Components.BandedList;

namespace DataDynamics.Reports.Imports.ActiveReports.ReadRpx
{
	/// <summary>
	/// Section.
	/// </summary>
	internal class Section
	{
		public Section()
		{
			// CanGrow defaults to true, so a section without a CanGrow attribute stays growable;
			// CanShrink and KeepTogether default to false and the enum properties to their zero
			// value.
			_canGrow = true;
			// Created here and exposed without a setter, so callers always add to this same
			// collection instead of replacing it.
			_controls = new ControlCollection(); 
		}

		public string Type
		{
			get { return _type; }
			set { _type = value; }
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public string DataField
		{
			get { return _dataField; }
			set { _dataField = value; }
		}

		public float Height
		{
			get { return _height; }
			set { _height = value; }
		}

		public bool CanGrow
		{
			get { return _canGrow; }
			set { _canGrow = value; }
		}

		public bool CanShrink
		{
			get { return _canShrink; }
			set { _canShrink = value; }
		}

		public bool KeepTogether
		{
			get { return _keepTogether; }
			set { _keepTogether = value; }
		}

		public NewPage NewPage
		{
			get { return _newPage; }
			set { _newPage = value; }
		}

		public GroupKeepTogether GroupKeepTogether
		{
			get { return _groupKeepTogether; }
			set { _groupKeepTogether = value; }
		}
		/// <summary>
		/// Repeat style for the section.
		/// </summary>
		public RepeatStyle RepeatStyle
		{
			get { return _repeatStyle; }
			set { _repeatStyle = value; }
		}

		/// <summary>
		/// Collection of the controls in this section.
		/// </summary>
		public ControlCollection Controls
		{
			get { return _controls; }
		}

		private string _type;
		private string _name;
		private string _dataField;
		private float _height;
		private bool _canGrow;
		private bool _canShrink;
		private bool _keepTogether;
		private NewPage _newPage;
		private GroupKeepTogether _groupKeepTogether;
		private RepeatStyle _repeatStyle;
		private ControlCollection _controls;
	}
}
