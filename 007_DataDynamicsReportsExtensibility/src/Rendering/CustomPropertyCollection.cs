/*
 * Keeps an append-only list of custom properties that can be read by position or by name, and that
 * accepts duplicate names.
 */
using System.Collections.Generic;
using System.Globalization;

namespace DataDynamics.Reports.Extensibility.Rendering
{
	public sealed class CustomPropertyCollection
	{
		private readonly List<CustomProperty> _properties = new List<CustomProperty>();

		public void Add ( CustomProperty property )
		{
			_properties.Add ( property );
		}

		public void Add ( string propertyName, object propertyValue )
		{
			_properties.Add ( new CustomProperty ( propertyName, propertyValue ) );
		}

		public int Count
		{
			get
			{
				return _properties.Count;
			}
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException for any index outside 0 to Count - 1, as List
		/// indexing does.
		/// </summary>
		public CustomProperty this [ int index ]
		{
			get
			{
				return _properties [ index ];
			}
		}

		/// <summary>
		/// Scans the list in order and returns the first property whose name matches exactly,
		/// case-sensitive under the invariant culture, or null if none matches. Later duplicates
		/// can be reached only by index, and a null name matches a property whose name is also
		/// null.
		/// </summary>
		public CustomProperty this [ string propertyName ]
		{
			get
			{
				foreach ( CustomProperty property in _properties )
					if ( 0 == string.Compare ( propertyName, property.Name, ignoreCase: false, culture: CultureInfo.InvariantCulture ) )
						return property;

				return null;
			}
		}
	}
}
